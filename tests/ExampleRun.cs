using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Runs the example under mono from a fresh copy of its build output: update, uninstall and
    /// packages work on the folder the .exe sits in.
    /// </summary>
    internal sealed class ExampleRun : IDisposable
    {
        /// <summary>
        /// The folder that holds the program's folder App.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string App;

        public ExampleRun()
        {
            App = Path.Combine(Root, "app");
            Directory.CreateDirectory(App);
            foreach (string name in new[] { "Example.exe", "Product.dll", "robotManager.dll", "ICSharpCode.SharpZipLib.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(App, name));
            }
        }

        public string Run(string arguments)
        {
            var start = new ProcessStartInfo("mono", "Example.exe " + arguments)
            {
                WorkingDirectory = App,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                }
                return output.Result;
            }
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
