/*
 * Writes the server address, version and view through SystemArgsManager in a fresh program folder
 * run by ChildProcess, and reads them back through new instances. It then checks the shipped
 * setting.xml and HashManager's file hash.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using eTax3.Facade;
using Xunit;

namespace Tests.Upkeep
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsWrittenAreReadBackAndTheShippedFileServesThisMachine()
        {
            string program = Path.Combine(Path.GetTempPath(), "upkeep-" + Guid.NewGuid().ToString("N"));
            try
            {
                // Runs WriteAndReadBack through ChildProcess with the temp folder as its program
                // folder.
                ChildProcess.Run(program, typeof(SettingsTests), nameof(WriteAndReadBack));
            }
            finally
            {
                Directory.Delete(program, true);
            }
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "setting.xml");
            // GetFileHash equals the Base64 of the file's SHA-1 hash.
            Assert.Equal(Convert.ToBase64String(SHA1.Create().ComputeHash(File.ReadAllBytes(shipped))), HashManager.GetFileHash(shipped));
            Assert.Throws<FileNotFoundException>(() => HashManager.GetFileHash(shipped + ".missing"));
        }

        /// <summary>Runs in a program folder without config/, as on a first start.</summary>
        public static void WriteAndReadBack()
        {
            SystemArgsManager written = new SystemArgsManager();
            written.SetServerAddr("http://127.0.0.1:8002");
            written.SetSystemVersion("3.01.07");
            written.SetView(SystemArgsManager.ViewType.虚拟场景版);

            // A new instance reads what the first one saved.
            SystemArgsManager read = new SystemArgsManager();
            Assert.Equal("http://127.0.0.1:8002", read.GetServerAddr());
            Assert.Equal("3.01.07", read.GetSystemVersion());
            Assert.Equal(SystemArgsManager.ViewType.虚拟场景版, read.GetLastView());

            // The settings file the build puts beside the program
            string shipped = Path.Combine(Path.GetDirectoryName(typeof(SettingsTests).Assembly.Location), "config", "setting.xml");
            File.Copy(shipped, Application.StartupPath + "/config/setting.xml", true);
            Assert.Equal("http://127.0.0.1:8001", new SystemArgsManager().GetServerAddr());
        }
    }
}
