/*
 * Keeps a list of installed zip packages in an XML file in the startup folder, and installs,
 * updates and removes those packages. Each record holds a download URL, the names of the files it
 * unpacked and the byte length of the downloaded zip. That length is compared with the server's
 * Content-Length to decide whether an update is due, and a length of -1 marks a package waiting to
 * be installed. The list property reads the file again on every get and writes it again on every
 * set, so callers get a copy, change it, then assign it back.
 */
#region Using directives
using System;

using System.IO;
using System.Xml.Serialization;
using System.Windows;
using System.Net;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using XmlStorage;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.MessageBox;

#endregion

namespace UpdateManager
{
	/// <summary>
	/// One package record; XmlSerializer writes its public fields into the list file.
	/// </summary>
	[Serializable]
	public class UrlProtocolXML
	{
		public string UrlZip;
		public string Name;
		public string Author;
		/// <summary>
		/// Archive entry names, relative to the startup folder; DeinstallPackage deletes exactly
		/// these paths.
		/// </summary>
		public List<string> Files;
		/// <summary>
		/// Byte length of the downloaded zip, 0 by default; ReinstallPackage sets it to 0 before
		/// installing and to -1 when the install fails.
		/// </summary>
		public long Size;
		public bool AutoUpdate;
		public UrlProtocolXML()
		{
			UrlZip = "";
			Name = "";
			Author = "";
			Files = new List<string>();
		}
	}
	
	[Serializable]
	public class UrlProtocolList
	{
		public 	List<UrlProtocolXML> UrlProtocolXML;
		public UrlProtocolList()
		{
			UrlProtocolXML = new List<UrlProtocolXML>();
		}
	}
	
	public static class UrlProtocol
	{
		
		/// <summary>
		/// Loops over a list freshly loaded from disk, while InstallPackage saves a different list
		/// object, so installing here does not break the loop.
		/// </summary>
		public static void InstallPackagesRequired()
		{
			foreach(UrlProtocolXML protoListXML in UrlProtocolListFile.UrlProtocolXML)
			{
				if(protoListXML.Size==-1 && protoListXML.AutoUpdate==true)
				{
					
					InstallPackage(protoListXML,true);
				}
			}
		}
		
		/// <summary>
		/// Same snapshot pattern: ReinstallPackage rewrites the file, not the list being looped
		/// over.
		/// </summary>
		public static void UpdateAll()
		{
			foreach(UrlProtocolXML protoListXML in UrlProtocolListFile.UrlProtocolXML)
			{
				if(protoListXML.AutoUpdate==true)
				{
					if(NeedUpdatePackage(protoListXML)==true)
					{
						ReinstallPackage(protoListXML);
					}
				}
			}
		}
		
		
		/// <summary>
		/// Returns true also when the user answers No, since nothing was tried; returns false only
		/// when download or extraction fails.
		/// </summary>
		public static bool InstallPackage(UrlProtocolXML urlProtocolXML,bool silent = false)
		{
			MessageBoxResult mr;
			if(silent==false)
			{
				mr=MessageBox.Show(Localized.T.Install+Environment.NewLine+Localized.T.From+urlProtocolXML.UrlZip+Environment.NewLine+Localized.T.Name+urlProtocolXML.Name+Environment.NewLine+Localized.T.Author+urlProtocolXML.Author+Environment.NewLine+Localized.T.UpdateQuestion,Localized.T.Update,MessageBoxButton.YesNo);
			}
			else
			{
				mr=MessageBoxResult.Yes;
			}
			
			

			if(mr==MessageBoxResult.Yes)
			{
				UpdateManager ud=new UpdateManager("");
				if(ud.DownloadFile(urlProtocolXML.UrlZip, Application.StartupPath+"\\Provi.zip")==false)
				{
					MessageBox.Show(Localized.T.FileNotAvailable);
					UpdateManager.LogUpdate.Add(Localized.T.FileNotAvailable);
					return false;
				}
				
				string result="";
				
				try
				{
					// Stores the zip's length; NeedUpdatePackage later compares this with the
					// server's Content-Length.
					System.IO.FileInfo fi=new System.IO.FileInfo(Application.StartupPath+"\\Provi.zip");
					urlProtocolXML.Size=fi.Length;
					
					// Entries are unpacked into the startup folder with no password; each unpacked
					// name is added to the existing Files list.
					List<string>  fl=ExtractZipFile(Application.StartupPath+"\\Provi.zip","",Application.StartupPath+"\\");
					
					foreach(string entryName in fl)
					{
						result+=Environment.NewLine+entryName;
						urlProtocolXML.Files.Add(entryName);
					}
					
					// If the temporary zip cannot be deleted, that is ignored and the package
					// still counts as installed.
					try{fi.Delete();}catch{}
				}
				catch(Exception oe)
				{
					try{System.IO.File.Delete(Application.StartupPath+"\\Provi.zip");}catch{}
					UpdateManager.LogUpdate.Add(Localized.T.FileExtractFail+oe);
					MessageBox.Show(Localized.T.CouldNotBeExtracted+oe);
					return false;
				}
				// Loads the list again after extracting, so the saved list is whatever the file
				// holds now.
				UrlProtocolList UrlProtocolListFile=UrlProtocol.UrlProtocolListFile;
				
				// Removes only the first record with the same URL; the break is needed because
				// removing during the Where enumeration of the same list would throw on the next
				// step.
				foreach(UrlProtocolXML protoListXML in UrlProtocolListFile.UrlProtocolXML.Where(protocolXML=>protocolXML.UrlZip==urlProtocolXML.UrlZip))
				{
					UrlProtocolListFile.UrlProtocolXML.Remove(protoListXML);
					break;
					
				}
				
				UrlProtocolListFile.UrlProtocolXML.Add(urlProtocolXML);
				UrlProtocol.UrlProtocolListFile=UrlProtocolListFile;
				if(silent==false)
				{
					MessageBox.Show(Localized.T.FileExtractedAndInstalled);
				}
				
				UpdateManager.LogUpdate.Add(Localized.T.FeedInstalled+Environment.NewLine+Localized.T.Files+result);
			}

			return true;
		}
		
		/// <summary>
		/// The record is removed and saved before any file is deleted, so a failed delete leaves
		/// the record gone and returns false.
		/// </summary>
		public static bool DeinstallPackage(UrlProtocolXML urlProtocolXML)
		{
			try
			{
				
				UrlProtocolList UrlProtocolListFile=UrlProtocol.UrlProtocolListFile;
				foreach(UrlProtocolXML protoListXML in UrlProtocolListFile.UrlProtocolXML.Where(protocolXML=>protocolXML.UrlZip==urlProtocolXML.UrlZip))
				{
					UrlProtocolListFile.UrlProtocolXML.Remove(protoListXML);
					break;
					
				}
				UrlProtocol.UrlProtocolListFile=UrlProtocolListFile;
				foreach(string delete in urlProtocolXML.Files)
				{
					if(File.Exists(Application.StartupPath+"\\"+delete))
					{
						File.Delete(Application.StartupPath+"\\"+delete);
					}
				}
				
				return true;
				
			}
			catch(Exception oe)
			{
				UpdateManager.LogUpdate.Add("DeinstallPackage:"+oe);
				MessageBox.Show("DeinstallPackage:"+oe);
			}
			return false;
		}

		/// <summary>
		/// Unpacks the file entries under outFolder and returns their names in archive order;
		/// directory entries and entries that would land outside the folder are skipped.
		/// </summary>
		public static List<string> ExtractZipFile(string archiveFilenameIn, string password, string outFolder) {
		ZipFile zf = null;
		try {
			List<string> files=new List<string>();
			FileStream fs = File.OpenRead(archiveFilenameIn);
			zf = new ZipFile(fs);
			if (!String.IsNullOrEmpty(password)) {
				zf.Password = password;     // AES encrypted entries are handled automatically
			}
			// The trailing separator keeps the prefix check exact: with base "C:\app\", the entry
			// "..\x.dll" resolves to "C:\x.dll" and is skipped, and "C:\app2\..." cannot pass as
			// "C:\app".
			string baseFolder = Path.GetFullPath(String.IsNullOrEmpty(outFolder) ? "." : outFolder);
			if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString())) {
				baseFolder += Path.DirectorySeparatorChar;
			}
			foreach (ZipEntry zipEntry in zf) {
				if (zipEntry.IsFile) {
					String entryFileName = zipEntry.Name;
					String fullZipToPath = Path.GetFullPath(Path.Combine(outFolder, entryFileName));
					if (!fullZipToPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase)) {
						continue;
					}
					files.Add(entryFileName);
					// The unpacked length is available in the zipEntry.Size property.

					byte[] buffer = new byte[4096];     // 4K is optimum
					Stream zipStream = zf.GetInputStream(zipEntry);

					string directoryName = Path.GetDirectoryName(fullZipToPath);
					if (directoryName.Length > 0)
						Directory.CreateDirectory(directoryName);

					// Unzip file in buffered chunks. This is just as fast as unpacking
					// to a buffer the full size of the file, but does not waste memory.
					// The "using" will close the stream even if an exception occurs.
					using (FileStream streamWriter = File.Create(fullZipToPath)) {
						StreamUtils.Copy(zipStream, streamWriter, buffer);
					}
				}
			}
			return files;
			} finally {
				if (zf != null) {
					// Closing zf then also closes the FileStream opened above.
					zf.IsStreamOwner = true; // Makes close also shut the underlying stream
					zf.Close(); // Ensure we release resources
				}
			}
		}
		
		/// <summary>
		/// Deletes the old files and record, then does a silent install with an empty Files list,
		/// so names from the old package are not carried over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ReinstallPackage(UrlProtocolXML urlProtocolXML)
		{
			try
			{
				if(DeinstallPackage(urlProtocolXML)==false)
				{
					return false;
				}
				
				urlProtocolXML.Files=new List<string>();
				urlProtocolXML.Size=0;
				if(InstallPackage(urlProtocolXML,true)==false)
				{
					// The old files and the entry are gone: the entry goes back with Size -1, so InstallPackagesRequired installs it again.
					urlProtocolXML.Size=-1;
					UrlProtocolList UrlProtocolListFile=UrlProtocol.UrlProtocolListFile;
					UrlProtocolListFile.UrlProtocolXML.Add(urlProtocolXML);
					UrlProtocol.UrlProtocolListFile=UrlProtocolListFile;
					return false;
				}
				
				return true;	
			}
			catch(Exception oe)
			{
				UpdateManager.LogUpdate.Add("ReInstallPackage:"+oe);
			}
			return false;
		}

		/// <summary>
		/// Sends a HEAD request with a 5-second timeout. It returns true only when Content-Length
		/// parses as an int and differs from Size. For example, with Size 1200, a server reply of
		/// 1500 gives true and 1200 gives false. A missing header, any error, or a length over
		/// int.MaxValue gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool NeedUpdatePackage(UrlProtocolXML urlProtocolXML)
		{
			WebRequest req=null;
			WebResponse response=null;

			bool fileExists = false;
			try
			{
				req = WebRequest.Create(urlProtocolXML.UrlZip);
				req.Method = "HEAD";
				req.Timeout = 5 * 1000;

				response = req.GetResponse();
				int ContentLength;
				if (int.TryParse(response.Headers.Get("Content-Length"), out ContentLength)) {
					fileExists=!(ContentLength==urlProtocolXML.Size);
				}
			}
			catch (Exception )
			{
				fileExists = false;
			}
			finally
			{
				if (response != null) {
					response.Close();
				}
			}
			return fileExists;
		}


		public static UrlProtocolList UrlProtocolListFile {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				// The literal is interned, so the getter and setter lock the same object; this
				// orders single loads and saves, not a caller's whole get-change-set sequence.
				lock("UrlProtocol")
				{
					
					UrlProtocolList UrlProtocolListLoaded=new UrlProtocolList();
					try
					{
						if(System.IO.File.Exists(Application.StartupPath+"\\UrlProtocol.xml"))
						{
							// LoadXml returns null on a read error, which the check below turns
							// into an empty list; a missing file also gives an empty list.
							UrlProtocolListLoaded=XmlFileStore.LoadXml<UrlProtocolList>(Application.StartupPath+"\\"+"UrlProtocol.xml");
						}
					}
					catch
					{
						UrlProtocolListLoaded=new UrlProtocolList();
					}
					
					
					if(UrlProtocolListLoaded==null)
					{
						UrlProtocolListLoaded=new UrlProtocolList();

					}
					return UrlProtocolListLoaded;

				}

			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				lock("UrlProtocol")
				{
					// Replaces the whole file with the given list.
					XmlFileStore.SaveXml(Application.StartupPath+"\\"+"UrlProtocol.xml",value);
				}
			}
		}
		
		/// <summary>
		/// Makes one HEAD request per auto-update package and returns "Name&lt;tab&gt;Author" for
		/// each one whose server size differs from its stored size.
		/// </summary>
		public static List<string> GetNoUpdatedPackages()
		{
			return UrlProtocolListFile.UrlProtocolXML.Where(o => o.AutoUpdate).Where(o => NeedUpdatePackage(o)).Select(o => o.Name+"\t" +o.Author).ToList();
		}
	}
}
