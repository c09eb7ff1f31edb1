using System;
using System.Runtime.CompilerServices;
using UpdateManager;

internal static class Program
{
    private static void Main(string[] args)
    {
        // With no arguments the switch gets "" and falls through to the usage text.
        switch (args.Length > 0 ? args[0] : "")
        {
            case "product":
                RunProduct();
                break;
            case "update":
                // Needs args[1]. A missing argument throws IndexOutOfRangeException here, and
                // likewise for uninstall, install and var.
                new UpdateManager.UpdateManager(args[1]).Update();
                break;
            case "uninstall":
                new UpdateManager.UpdateManager(args[1]).Uninstall();
                break;
            case "packages":
                // The list is printed first, so it shows the state before InstallPackagesRequired
                // retries Size -1 entries and UpdateAll reinstalls changed ones.
                foreach (string package in UrlProtocol.GetNoUpdatedPackages())
                {
                    Console.WriteLine(package);
                }
                UrlProtocol.InstallPackagesRequired();
                UrlProtocol.UpdateAll();
                break;
            case "install":
                Install(args[1], args[2], args[3]);
                break;
            case "var":
                // Arguments go in as args[2], args[1], args[3], which is not their command-line
                // order.
                Console.WriteLine(authManager.Var.GetVar<string>(args[2], args[1], args[3]));
                break;
            default:
                Console.WriteLine("usage: Example product | update URL | uninstall URL | packages | install ZIPURL NAME AUTHOR | var URL NAME PRODUCT");
                break;
        }

        // Printed after every command, including the usage case.
        foreach (string line in UpdateManager.UpdateManager.LogUpdate)
        {
            Console.WriteLine(line);
        }
    }

    // The host's part: it creates the product and drives it. Main names WPF types, so these lines
    // stay in a method of their own.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void RunProduct()
    {
        var product = new global::Main();
        product.Initialize();
        product.Start();
        Console.WriteLine("IsStarted: " + product.IsStarted);
        product.Stop();
        product.Dispose();
    }

    // InstallPackage names WPF's MessageBox, so this call stays in a method of its own.
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Install(string zipUrl, string name, string author)
    {
        var package = new UrlProtocolXML { UrlZip = zipUrl, Name = name, Author = author, AutoUpdate = true };
        Console.WriteLine("Installed: " + UrlProtocol.InstallPackage(package));
    }
}
