/*
 * Keeps the application folder in line with a file list published under a base URL. AllServerFiles
 * fetches and parses the XML list, FilesAtUpdate compares it with local MD5 hashes, and Update
 * deletes, downloads and verifies the resulting entries. Uninstall deletes listed files that lie
 * inside the folder, plus a fixed set of subfolders. Downloads run on a worker thread while the
 * caller waits and pumps UI messages, with the URL, destination and busy flag handed over through
 * instance fields under a lock. Most failures are swallowed and recorded as text in the static
 * LogUpdate list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using UpdateManager;
using ICSharpCode.SharpZipLib.Zip;

namespace UpdateManager
{
	public class UpdateManager
    {
        /// <summary>
        /// Shared across every instance; messages are appended both from the calling thread and
        /// from the download thread.
        /// </summary>
        public static readonly List<string> LogUpdate = new List<string>();

        private readonly string urlFolder;
        /// <summary>
        /// Handoff to DownloadWorker: DownloadFile sets these under downloadLock just before
        /// starting the thread, which reads them and then clears isDownloading.
        /// </summary>
        private string downloadUrl = "";
        private string downloadDest = "";
        private volatile bool isDownloading = false;
        private readonly object downloadLock = new object();

        public UpdateManager(string urlFolderUpdate)
        {
            urlFolder = urlFolderUpdate;
        }

        public void Update()
        {
            // Only entries that are missing, differ from the local copy, or are marked for removal
            // reach this loop; a failed list fetch yields an empty list, so only the completion
            // message is logged.
            List<FileInfo> files_atualizar = FilesAtUpdate();

            foreach (FileInfo item in files_atualizar)
            {
                // Deletion and writes below must not touch paths that resolve outside the
                // application folder, such as "../x", so the guard is kept here too.
                if (!IsInsideStartupPath(item.PathFile))
                {
                    continue;
                }

                // FilesAtUpdate rewrites removal markers as uppercase "REMOVER", so an exact match
                // is enough here.
                if (item.HashMD5 == "REMOVER") //Deletar arquivo
                {
                    try
                    {
                        LogUpdate.Add("DELETAR : " + item.PathFile);
                        File.Delete(Application.StartupPath + "\\" + item.PathFile.Replace("/", "\\"));
                    }
                    catch (Exception ex)
                    {
                        LogUpdate.Add("Erro Exception Delete : " + ex);
                    }
                }
                else
                {
                    if (File.Exists(Application.StartupPath + "\\" + item.PathFile.Replace("/", "\\")))
                    {
                        LogUpdate.Add("ATUALIZAR : " + item.PathFile);
                    }
                    else
                    {
                        LogUpdate.Add("NOVO ARQUIVO : " + item.PathFile);
                    }

                    var FileName = Path.GetFileName(Application.StartupPath + "\\" + item.PathFile.Replace("/", "\\"));
                    if (FileName != null)
                    {
                        // Creates any missing parent folders, e.g. "plugins/x/a.dll" gives
                        // <startup>\plugins\x, so the download below can be written; existing
                        // folders are left as they are.
                        var FileDirectory = Path.GetDirectoryName(Application.StartupPath + "\\" + item.PathFile.Replace("/", "\\"));
                        if (FileDirectory != "")
                        {
                            Directory.CreateDirectory(FileDirectory);
                        }
                    }

                    //Atualizar ou baixar arquivo novo: baixado ao lado, só substitui o arquivo se a hash bater com a da lista
                    var FileDest = Application.StartupPath + "\\" + item.PathFile.Replace("/", "\\");
                    // E.g. "bin/app.exe" downloads to <startup>\bin\app.exe.download, while the
                    // URL keeps the forward slashes of the list.
                    var FileDownload = FileDest + ".download";
                    // True when the side file exists after the worker finishes; otherwise this
                    // entry is skipped, with any error logged by the worker.
                    if (DownloadFile(urlFolder + "/" + item.PathFile, FileDownload))
                    {
                        try
                        {
                            // Both sides are lowercased because GetFilesMD5Hash emits lowercase
                            // hex while the list may use either case.
                            if (GetFilesMD5Hash(FileDownload).ToLower() == item.HashMD5.ToLower())
                            {
                                File.Copy(FileDownload, FileDest, true);
                            }
                            else
                            {
                                LogUpdate.Add("HASH DIFERENTE : " + item.PathFile);
                            }
                            // Runs after a match or a mismatch; if Copy or hashing throws, the
                            // catch skips this delete and the .download file remains.
                            File.Delete(FileDownload);
                        }
                        catch (Exception ex)
                        {
                            LogUpdate.Add("Erro Exception Update : " + ex);
                        }
                    }
                }
            }

            // Logged even when entries failed, so callers must scan LogUpdate for error lines.
            LogUpdate.Add("Aplicação atualizada");
        }

        public List<FileInfo> FilesAtUpdate()
        {
            try
            {
                var listFilesToUpdate = new List<FileInfo>();

                LogUpdate.Add("Listando arquivos desatualizados");

                // Each AllServerFiles call issues a new HTTP request and parse, so this condition
                // and the loop fetch the list up to three times.
                if (AllServerFiles() != null && AllServerFiles().Count > 0)
                {
                    foreach (var fileServer in AllServerFiles()) //percorre a lista de arquivos
                    {
                        if (!IsInsideStartupPath(fileServer.PathFile))
                        {
                            continue;
                        }
                        //arquivo existe?
                        if (File.Exists(Application.StartupPath + "\\" + fileServer.PathFile.Replace("/", "\\")))
                        {
                            // Removal applies only to files that exist; a removal entry for a
                            // missing file falls through and is dropped by the check below.
                            if (fileServer.HashMD5.ToLower() == "remover") //Atualizar caso a hash esteja como REMOVER
                            {
                                listFilesToUpdate.Add(new FileInfo { HashMD5 = "REMOVER", PathFile = fileServer.PathFile });
                                continue;
                            }
                            //hash local == hash servidor?
                            var FILEMD5 = GetFilesMD5Hash(Application.StartupPath + "\\" + fileServer.PathFile.Replace("/", "\\"));
                            // A matching hash means up to date; a mismatch falls through and is
                            // queued with the server's hash.
                            if (FILEMD5.ToLower() == fileServer.HashMD5.ToLower())
                            {
                                continue;
                            }
                        }

                        if (fileServer.HashMD5.ToLower() != "remover")
                        {
                            //novo arquivo ou arquivo não existe
                            listFilesToUpdate.Add(new FileInfo
                            {
                                HashMD5 = fileServer.HashMD5,
                                PathFile = fileServer.PathFile,
                            });

                        }
                    }
                }

                LogUpdate.Add(listFilesToUpdate.Count + " Itens desatualizados encontrados");

                return listFilesToUpdate;
            }
            catch (Exception ex)
            {
                // Hashing can throw, e.g. on an unreadable local file; the whole comparison is
                // then abandoned and nothing is updated.
                LogUpdate.Add("Exception FilesAtUpdate : " + ex);
                return new List<FileInfo>();
            }
        }

        public List<FileInfo> AllServerFiles()
        {
            try
            {
                // On failure GetRequest returns "", Deserialize then returns null, and uInfo.Files
                // throws into the catch below.
                string arquivosXMLServer = GetRequest(urlFolder + "/lista_de_arquivos_atualizador.xml");
                UpdateInfo uInfo = Deserialize<UpdateInfo>(arquivosXMLServer);
                return uInfo.Files;
            }
            catch
            {
                // An empty list stands for both "no files" and "fetch failed".
                return new List<FileInfo>();
            }
        }

        public void Uninstall() //Desinstala a aplicação após pegar a lista de arquivos
        {
            if (AllServerFiles() != null && AllServerFiles().Count > 0)
            {
                foreach (var item in AllServerFiles())
                {
                    if (!IsInsideStartupPath(item.PathFile))
                    {
                        continue;
                    }

                    var apath = Application.StartupPath + "\\" + item.PathFile.Replace("/", "\\");
                    if (File.Exists(apath))
                    {
                        File.Delete(apath);
                        // For "a.dll" this removes "a.dll.config" and, by cutting the last three
                        // characters, "a.config"; the test is case-sensitive, so "A.DLL" leaves
                        // its config files.
                        if (apath.EndsWith("dll"))
                        {
                            if (File.Exists(apath + ".config"))
                            {
                                File.Delete(apath + ".config");
                            }

                            if (File.Exists(apath.Substring(0, apath.Length - 3) + "config"))
                            {
                                File.Delete(apath.Substring(0, apath.Length - 3) + "config");
                            }
                        }
                    }
                }
            }

            // These folders are removed recursively whether or not the list was fetched, along
            // with any files in them that were never listed.
            if (Directory.Exists(Application.StartupPath + "\\" + "Dlls"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "Dlls", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "platforms"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "platforms", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "plugins"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "plugins", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "resources"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "resources", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "translations"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "translations", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "log"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "log", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "bin"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "bin", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "data"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "data", true);
            }

            if (Directory.Exists(Application.StartupPath + "\\" + "UpdateManager"))
            {
                Directory.Delete(Application.StartupPath + "\\" + "UpdateManager", true);
            }
        }

        /// <summary>
        /// Resolves the combined path with GetFullPath so ".." segments collapse, then compares it
        /// with the base plus a trailing separator; "..\x" resolves outside and fails, and the
        /// separator keeps a sibling like "&lt;startup&gt;Old" from matching. Paths that make
        /// GetFullPath throw count as outside.
        /// </summary>
        private static bool IsInsideStartupPath(string pathFile)
        {
            if (string.IsNullOrEmpty(pathFile))
            {
                return false;
            }

            try
            {
                var basePath = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var fullPath = Path.GetFullPath(Application.StartupPath + "\\" + pathFile.Replace("/", "\\"));
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Blocks until the worker ends, pumping Windows messages with DoEvents so a UI thread
        /// keeps responding; the lock keeps concurrent calls from overwriting the shared URL and
        /// destination mid-download.
        /// </summary>
        public bool DownloadFile(string httpUrl, string fileDest)
        {
            try
            {
                var startedDownload = false;

                lock(downloadLock)
                {
                    downloadUrl = httpUrl;
                    downloadDest = fileDest;

                    var thread = new Thread(DownloadWorker) { Name = "DownloadFile" };
                    // Set on this thread before Start so the wait loop cannot see false before the
                    // worker has begun.
                    isDownloading = true; //antes da thread, para a espera não terminar antes de ela começar
                    thread.Start(); //inicia thread

                    Thread.Sleep(200);

                    while (isDownloading)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }

                    // Success is judged only by the file being there afterwards; the worker's
                    // exceptions are not passed back.
                    if (File.Exists(fileDest))
                    {
                        startedDownload = true;
                    }
                    else
                    {
                        startedDownload = false;
                    }
                }

                return startedDownload;
            }
            catch (Exception ex)
            {
                LogUpdate.Add("Erro Exception Download : " + ex);

                // Resets the busy flag after an exception from starting the thread or from the
                // wait loop.
                isDownloading = false;

                return false;
            }
        }

        /// <summary>
        /// Runs on the thread started by DownloadFile; WebClient errors are caught inside, so
        /// isDownloading is still cleared and the waiting loop ends.
        /// </summary>
        private void DownloadWorker()
        {
            try
            {
                isDownloading = true;

                using (var wc = new WebClient())
                {
                    try
                    {
                        wc.DownloadFile(downloadUrl, downloadDest);
                    }
                    catch (Exception ex)
                    {
                        LogUpdate.Add("Erro Exception DownloadWorker : " + ex);
                    }
                }

                isDownloading = false;
            }
            catch (Exception ex)
            {
                LogUpdate.Add("Erro Exception Thread DownloadWorker : " + ex);
            }
        }

        public String GetRequest(string url, string data = "")
        {
            StreamReader strm = null;

            try
            {
                if (!string.IsNullOrWhiteSpace(data))
                {
                    // The data is appended as a raw query string, e.g. ("base", "x=1") gives
                    // "base?x=1", without encoding.
                    url = url + "?" + data;
                }

                var request = (HttpWebRequest)WebRequest.Create(url);
                request.UserAgent = "UpdateManager";
                request.AllowAutoRedirect = true;
                // Milliseconds, so 60000 allows one minute for the response.
                request.Timeout = 60000;

                using (var response = request.GetResponse())
                {
                    // The body is always decoded as UTF-8, whatever charset the response declares.
                    strm = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("utf-8"));
                    return strm.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                LogUpdate.Add("Exception GetRequest : " + ex);
                // The empty string is the failure signal; Deserialize turns it into a logged
                // exception and a null result.
                return "";
            }
            finally
            {
                if (strm != null)
                {
                    strm.Close();
                }
            }
        }

        public string GetFilesMD5Hash(string file)
        {
            byte[] result;
            using (var md5 = new MD5CryptoServiceProvider())
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read, 8192))
            {
                result = md5.ComputeHash(fs);
            }

            var stringBuilder = new StringBuilder();
            foreach (var b in result)
            {
                // Two lowercase hex digits per byte, so the 16-byte digest becomes 32 characters.
                stringBuilder.Append(string.Format("{0:x2}", b));
            }

            return stringBuilder.ToString();
        }

        public T Deserialize<T>(string xml)
        {
            // Encodes the text as UTF-8 bytes for XmlSerializer; any failure, including an empty
            // string, is logged and yields default(T), which is null for reference types such as
            // UpdateInfo.
            MemoryStream mStream = null;
            try
            {
                byte[] toBytes = Encoding.UTF8.GetBytes(xml);
                mStream = new MemoryStream(toBytes);
                XmlSerializer xSerializer = new XmlSerializer(typeof(T));
                T objeto = (T)xSerializer.Deserialize(mStream);
                mStream.Close();
                return objeto;
            }
            catch (Exception ex)
            {
                LogUpdate.Add("Exception Deserialize : " + ex);
                try
                {
                    if (mStream != null)
                    {
                        mStream.Close();
                    }
                }
                catch { }
                return default(T);
            }
        }
    }
}
