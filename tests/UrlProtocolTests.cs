using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using UpdateManager;
using Xunit;

namespace Tests
{
    public class UrlProtocolTests
    {
        [Fact]
        public void Packages_ListsOnlyTheOneWhoseSizeDiffers()
        {
            // "twelve bytes" is 12 UTF-8 bytes and is served for every URL, so it matches Fresh's
            // Size of 12 but not Stale's 5.
            byte[] zip = Encoding.UTF8.GetBytes("twelve bytes");
            using (var server = new TestServer(request => zip))
            using (var example = new ExampleRun())
            {
                File.WriteAllText(Path.Combine(example.App, "UrlProtocol.xml"),
                    "<?xml version=\"1.0\"?><UrlProtocolList><UrlProtocolXML>" +
                    "<UrlProtocolXML><UrlZip>" + server.Url + "/fresh.zip</UrlZip><Name>Fresh</Name><Author>Ann</Author><Size>12</Size><AutoUpdate>true</AutoUpdate></UrlProtocolXML>" +
                    "<UrlProtocolXML><UrlZip>" + server.Url + "/stale.zip</UrlZip><Name>Stale</Name><Author>Bob</Author><Size>5</Size><AutoUpdate>true</AutoUpdate></UrlProtocolXML>" +
                    "</UrlProtocolXML></UrlProtocolList>");

                string output = example.Run("packages");

                // Each listed package is one line of name, tab, author and "\n".
                Assert.StartsWith("Stale\tBob\n", output);
                Assert.DoesNotContain("Fresh", output);
            }
        }

        [Fact]
        public void NeedUpdatePackage_UnreachableServer_IsFalse()
        {
            // Nothing listens on the free port, so the download fails, and a failed check must
            // count as no update needed.
            var package = new UrlProtocolXML { UrlZip = "http://127.0.0.1:" + TestServer.FreePort() + "/p.zip", Size = 5 };
            Assert.False(UrlProtocol.NeedUpdatePackage(package));
        }

        [Fact]
        public void ExtractZipFile_ExtractsNestedEntries_SkipsEntriesOutsideTheFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string folder = Path.Combine(root, "out");
            Directory.CreateDirectory(folder);
            try
            {
                string archive = Path.Combine(root, "p.zip");
                using (var zip = new ZipOutputStream(File.Create(archive)))
                {
                    // "../evil.txt" points above the target folder and must be neither extracted
                    // nor listed.
                    foreach (string name in new[] { "pkg/sub/readme.txt", "../evil.txt" })
                    {
                        zip.PutNextEntry(new ZipEntry(name));
                        byte[] text = Encoding.UTF8.GetBytes(name);
                        zip.Write(text, 0, text.Length);
                    }
                }

                // The result lists only the entries actually written, under their archive names.
                Assert.Equal(new[] { "pkg/sub/readme.txt" }, UrlProtocol.ExtractZipFile(archive, "", folder));
                Assert.Equal("pkg/sub/readme.txt", File.ReadAllText(Path.Combine(folder, "pkg", "sub", "readme.txt")));
                Assert.False(File.Exists(Path.Combine(root, "evil.txt")));
                // A corrupt archive is an error for InstallPackage to report, not an empty package.
                File.WriteAllText(Path.Combine(root, "corrupt.zip"), "not a zip");
                Assert.Throws<ZipException>(() => UrlProtocol.ExtractZipFile(Path.Combine(root, "corrupt.zip"), "", folder));
            }
            finally
            {
                // The recursive delete also removes the archives and anything extracted.
                Directory.Delete(root, true);
            }
        }
    }
}
