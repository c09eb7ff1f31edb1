/*
 * Data shapes for the update list: an UpdateInfo holds FileInfo entries, each a relative path and
 * its MD5 text, and UpdateManager builds them by XML deserialization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using UpdateManager;
using ICSharpCode.SharpZipLib.Zip;

namespace UpdateManager
{
    [Serializable]
    public class UpdateInfo
    {
        public List<FileInfo> Files;

        public UpdateInfo()
        {
            Files = new List<FileInfo>();
        }
    }

    [Serializable]
    public class FileInfo
    {
        public string PathFile;
        /// <summary>
        /// Lowercase or uppercase hex digest, or "REMOVER" in any case to mark the file for
        /// deletion.
        /// </summary>
        public string HashMD5;

        public FileInfo()
        {
            PathFile = "";
            HashMD5 = "";
        }
    }
}
