using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Tests
{
    public class UpdateManagerTests
    {
        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                // Lowercase hex, the same format as GetFilesMD5Hash.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// Takes path/hash pairs. Values go in unescaped, and an odd count throws.
        /// </summary>
        private static string FileList(params string[] pathAndHash)
        {
            var list = new StringBuilder("<?xml version=\"1.0\"?><UpdateInfo><Files>");
            for (int i = 0; i < pathAndHash.Length; i += 2)
            {
                list.Append("<FileInfo><PathFile>" + pathAndHash[i] + "</PathFile><HashMD5>" + pathAndHash[i + 1] + "</HashMD5></FileInfo>");
            }
            return list.Append("</Files></UpdateInfo>").ToString();
        }

        private static TestServer Serve(Dictionary<string, string> files)
        {
            // Keys are URL paths such as "/new.txt"; any other path answers 404.
            return new TestServer(request => files.TryGetValue(request.Url.AbsolutePath, out string text) ? Encoding.UTF8.GetBytes(text) : null);
        }

        [Fact]
        public void Update_DownloadsNewAndChangedFiles_DeletesRemoved_StaysInsideFolder()
        {
            var files = new Dictionary<string, string>
            {
                { "/new.txt", "new" }, { "/changed.txt", "changed on server" }, { "/same.txt", "same" },
                { "/sub/deep/file.txt", "deep" }, { "/outside.txt", "outside" }, { "/corrupt.txt", "corrupted on the way" }
            };
            // One entry per branch: new, changed, unchanged, REMOVER, nested, outside the folder,
            // and corrupt.txt, whose served text differs from the hashed "as listed".
            files["/lista_de_arquivos_atualizador.xml"] = FileList(
                "new.txt", Md5("new"), "changed.txt", Md5("changed on server"), "same.txt", Md5("same"),
                "old.txt", "REMOVER", "sub/deep/file.txt", Md5("deep"), "../outside.txt", Md5("outside"), "corrupt.txt", Md5("as listed"));
            using (var server = Serve(files))
            using (var example = new ExampleRun())
            {
                File.WriteAllText(Path.Combine(example.App, "changed.txt"), "old text");
                File.WriteAllText(Path.Combine(example.App, "same.txt"), "same");
                File.WriteAllText(Path.Combine(example.App, "old.txt"), "old");
                File.WriteAllText(Path.Combine(example.App, "corrupt.txt"), "kept");

                string output = example.Run("update " + server.Url);

                Assert.Contains("Aplicação atualizada", output);
                Assert.Equal("new", File.ReadAllText(Path.Combine(example.App, "new.txt")));
                Assert.Equal("changed on server", File.ReadAllText(Path.Combine(example.App, "changed.txt")));
                Assert.Equal("deep", File.ReadAllText(Path.Combine(example.App, "sub", "deep", "file.txt")));
                Assert.False(File.Exists(Path.Combine(example.App, "old.txt")));
                // Its local hash matched, so it is never fetched.
                Assert.DoesNotContain("/same.txt", server.Requested);
                Assert.DoesNotContain("/outside.txt", server.Requested);
                Assert.False(File.Exists(Path.Combine(example.Root, "outside.txt")));
                // A download that does not match the listed hash replaces nothing.
                Assert.Equal("kept", File.ReadAllText(Path.Combine(example.App, "corrupt.txt")));
                // The mismatched download left no .download file behind.
                Assert.Empty(Directory.GetFiles(example.App, "*.download"));
            }
        }

        [Fact]
        public void Uninstall_DeletesListedFilesDllConfigAndStandardFolders()
        {
            // The hashes are arbitrary because Uninstall ignores them.
            var files = new Dictionary<string, string> { { "/lista_de_arquivos_atualizador.xml", FileList("Tool.exe", "a", "Lib.dll", "b") } };
            using (var server = Serve(files))
            using (var example = new ExampleRun())
            {
                // keep.txt is unlisted and not in a fixed folder, so it must survive. log and data
                // go as fixed folders.
                foreach (string name in new[] { "Tool.exe", "Lib.dll", "Lib.dll.config", "keep.txt", "log/today.log", "data/store.xml" })
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(example.App, name)));
                    File.WriteAllText(Path.Combine(example.App, name), name);
                }

                example.Run("uninstall " + server.Url);

                Assert.False(File.Exists(Path.Combine(example.App, "Tool.exe")));
                Assert.False(File.Exists(Path.Combine(example.App, "Lib.dll")));
                Assert.False(File.Exists(Path.Combine(example.App, "Lib.dll.config")));
                Assert.False(Directory.Exists(Path.Combine(example.App, "log")));
                Assert.False(Directory.Exists(Path.Combine(example.App, "data")));
                Assert.True(File.Exists(Path.Combine(example.App, "keep.txt")));
            }
        }

        [Fact]
        public void Deserialize_BrokenXml_GivesNullAndLogs()
        {
            var manager = new UpdateManager.UpdateManager("");
            Assert.Null(manager.Deserialize<UpdateManager.UpdateInfo>("<UpdateInfo><Files>"));
            // LogUpdate is static and shared by all tests, so the check only looks for one
            // matching line.
            Assert.Contains(UpdateManager.UpdateManager.LogUpdate, line => line.StartsWith("Exception Deserialize : "));
        }
    }
}
