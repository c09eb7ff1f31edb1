#region Using directives
using System;

using System.IO;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using System.Linq;
using System.Text;
using System.Windows.Forms;
#endregion

namespace XmlStorage
{
	internal static class XmlFileStore
	{
		// <summary>
		// Saves data to a specified location.
		// </summary>
		// <param name="path">The path to save to.</param>
		// <param name="objectToSerialize">The object to serialize.</param>
		// <returns>Returns false on a exception.</returns>
		public static bool SaveXml(string path, object objectToSerialize) {
			System.IO.FileStream fileStream = null;
			try {
				// Serialized in memory first, so a failing serializer leaves the saved file as it was.
				var serialized = new System.IO.MemoryStream();
				using(System.IO.StreamWriter writer = new System.IO.StreamWriter(serialized, System.Text.Encoding.UTF8)) {
					var serializer = new XmlSerializer(objectToSerialize.GetType());
					serializer.Serialize(writer, objectToSerialize);
				}
				try
				{
					File.Delete (path);
				}
				catch {
				}
				using(System.IO.FileStream stream = fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create)) {
					byte[] bytes = serialized.ToArray();
					stream.Write(bytes, 0, bytes.Length);
				}
				return true;
			} 
			catch (Exception ex) {
				try {
				if (fileStream != null) fileStream.Close();
				} catch {
				}
				UpdateManager.UpdateManager.LogUpdate.Add("SaveFile:" + ex);
				MessageBox.Show("SaveFile:" + ex);
				return false;
			}
        }
        		// <summary>
		// Loads and returns the file from the filepath passed in.
		// </summary>
		// <returns>Passed in type of the data to load in.</returns>
		public static T LoadXml<T>(string path) {
			if (!System.IO.File.Exists(path)) {
				return default(T);
			}
			System.IO.FileStream reader=null;  
			
			try
			{
				reader=new System.IO.FileStream(path, System.IO.FileMode.Open,System.IO.FileAccess.Read);
				var serializer = new XmlSerializer(typeof(T));
				var loaded = (T) serializer.Deserialize(reader);
				reader.Close();
				return loaded;
			}
			catch (Exception ex) {
				try {
					if (reader != null)
						reader.Close();
				} catch {
				}
				
				MessageBox.Show("LoadFile:" + ex);
				UpdateManager.UpdateManager.LogUpdate.Add("LoadFile:" + ex);
				return default(T);
			}
        }
	}
}
