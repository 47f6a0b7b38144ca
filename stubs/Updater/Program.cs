// Stand-in for the updater program (outside this repository): started by
// UpdateSystemThread.Download as "Updater.exe UPDATE_FROM <guid> <count> <version>" just before the
// client ends. It moves the downloaded components from USBKDriver\Update\<guid>\ beside the program
// to the same paths beside the program, and records the new version in the settings.
using System;
using System.IO;
using System.Threading;
using eTax3.Facade;

namespace Updater
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 4 || args[0] != "UPDATE_FROM")
            {
                Console.Error.WriteLine("usage: Updater UPDATE_FROM <guid> <count> <version>");
                return 2;
            }
            string program = AppDomain.CurrentDomain.BaseDirectory;
            string download = Path.Combine(program, "USBKDriver", "Update", args[1]);
            string[] files = Directory.GetFiles(download, "*", SearchOption.AllDirectories);
            if (files.Length != int.Parse(args[2]))
            {
                Console.Error.WriteLine("the download holds " + files.Length + " of " + args[2] + " components");
                return 1;
            }
            foreach (string file in files)
            {
                string target = Path.Combine(program, file.Substring(download.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // The client may still be ending and holding its files.
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        File.Copy(file, target, true);
                        break;
                    }
                    catch (IOException)
                    {
                        if (attempt == 20) throw;
                        Thread.Sleep(500);
                    }
                }
            }
            Directory.Delete(download, true);
            new SystemArgsManager().SetSystemVersion(args[3]);
            Console.WriteLine("updated " + files.Length + " components to version " + args[3]);
            return 0;
        }
    }
}
