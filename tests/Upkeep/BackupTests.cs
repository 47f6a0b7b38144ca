/*
 * Round-trips data through Backuper. A folder tree zipped to a .bak file and unzipped elsewhere
 * must come back byte for byte, and Compress and DeCompress must give back a UTF-16 string. The
 * auto-backup settings written to the current user's registry must also read back.
 * RegistrySnapshot records the AutoBackupInfo key and the Run entry eTaxAutoBackup before that
 * last test and writes them back on Dispose, so the test leaves the user's registry as it found
 * it.
 */
using System;
using System.IO;
using System.Text;
using eTax3.Facade;
using Microsoft.Win32;
using Xunit;

namespace Tests.Upkeep
{
    public class BackupTests
    {
        [Fact]
        public void DataFolderBackedUpAndRestoredComesBackByteForByte()
        {
            // A unique root per run; the finally block deletes it whatever fails.
            string root = Path.Combine(Path.GetTempPath(), "upkeep-" + Guid.NewGuid().ToString("N"));
            try
            {
                string data = Path.Combine(root, "app", "Data");
                // A fixed seed keeps the content repeatable, and random bytes leave the zip little
                // to compress.
                Random random = new Random(5);
                // Files two folders deep and at the top level check that the folder tree survives.
                string[] names = { Path.Combine("110101", "2014-02", "report.xml"), Path.Combine("110101", "props.xml"), "ledger.dat" };
                foreach (string name in names)
                {
                    // Each file gets its own size: 3000 plus the length of its name.
                    byte[] bytes = new byte[3000 + name.Length];
                    random.NextBytes(bytes);
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(data, name)));
                    File.WriteAllBytes(Path.Combine(data, name), bytes);
                }
                // As MainForm's 备份 / 恢复 menus build their paths: StartupPath + "\\Data".
                string bak = Path.Combine(root, "backup.bak");
                new Backuper().ZipFile(Path.Combine(root, "app") + "\\Data", bak);
                string restored = Path.Combine(root, "other", "Data");
                // The restore target exists before UnZipFile runs.
                Directory.CreateDirectory(restored);
                new Backuper().UnZipFile(bak, Path.Combine(root, "other") + "\\Data");

                // The file counts match, so nothing extra was unpacked.
                Assert.Equal(names.Length, Directory.GetFiles(restored, "*", SearchOption.AllDirectories).Length);
                foreach (string name in names)
                    Assert.Equal(File.ReadAllBytes(Path.Combine(data, name)), File.ReadAllBytes(Path.Combine(restored, name)));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void CompressedStringDecompressesToTheSameText()
        {
            Backuper backuper = new Backuper();
            // 5000 repeated characters make the text compress well.
            string text = "<申报 qh=\"2014-02\">" + new string('x', 5000) + "</申报>";
            byte[] packed = backuper.Compress(text);
            // The comparison is with the UTF-16 byte count, because DeCompress gives back bytes
            // that decode with Encoding.Unicode.
            Assert.True(packed.Length < Encoding.Unicode.GetByteCount(text));
            Assert.Equal(text, Encoding.Unicode.GetString(backuper.DeCompress(packed)));
        }

        [Fact]
        public void AutoBackupSettingsAreReadBackAndTheRunEntryFollowsTheMode()
        {
            using (new RegistrySnapshot())
            {
                Backuper.RegiestInfo info = new Backuper.RegiestInfo();
                // Weekly mode; SettingAutoBackup with this mode adds the Run entry.
                info.moduleType = (int)Backuper.ModuleType.按周;
                info.date = "2014-03-01";
                info.weeksIndex = 3;
                info.hour = 21;
                info.minute = 30;
                info.backupPath = "/tmp/bak/";
                Backuper.SettingAutoBackup("/tmp/data", info);
                Assert.NotNull(RegistrySnapshot.RunValue());

                // Changes only the path, then reads every setting back.
                Backuper.ChangeBackupPath("/tmp/other");
                Backuper.RegiestInfo read = Backuper.GetAutoBackupSetting();
                Assert.Equal(info.moduleType, read.moduleType);
                Assert.Equal(info.date, read.date);
                Assert.Equal(info.weeksIndex, read.weeksIndex);
                Assert.Equal(info.hour, read.hour);
                Assert.Equal(info.minute, read.minute);
                // The path comes back with a backslash appended.
                Assert.Equal("/tmp/other\\", read.backupPath);

                info.moduleType = (int)Backuper.ModuleType.不备份;
                info.backupPath = null; // as GetAutoBackupSetting gives it while no backup path is set
                // Turning backup off removes the Run entry; the mode then reads back as 1, and the
                // null path leaves the stored path in place.
                Backuper.SettingAutoBackup("/tmp/data", info);
                Assert.Null(RegistrySnapshot.RunValue());
                Assert.Equal(1, Backuper.GetAutoBackupSetting().moduleType);
                Assert.Equal("/tmp/other\\", Backuper.GetAutoBackupSetting().backupPath);
            }
        }

        /// <summary>Puts the current user's AutoBackupInfo key and Run entry back as they were.</summary>
        private sealed class RegistrySnapshot : IDisposable
        {
            private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            /// <summary>
            /// Field initializers run before the constructor body, so the Run value is captured
            /// when the snapshot is made.
            /// </summary>
            private readonly object runValue = RunValue();
            /// <summary>
            /// Empty arrays let Dispose's restore loop do nothing when the key was absent.
            /// </summary>
            private readonly string[] names = new string[0];
            private readonly object[] values = new object[0];
            private readonly bool existed;

            public RegistrySnapshot()
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"eTax3\AutoBackupInfo");
                existed = key != null;
                if (!existed) return;
                names = key.GetValueNames();
                // Values are read while the key is open, in the same order as names.
                values = Array.ConvertAll(names, n => key.GetValue(n));
            }

            public static object RunValue()
            {
                RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey);
                return run == null ? null : run.GetValue("eTaxAutoBackup");
            }

            public void Dispose()
            {
                RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey, true);
                // Deletes the entry if there was none before, without throwing when it is already
                // gone; otherwise writes the old value back.
                if (run != null && runValue == null) run.DeleteValue("eTaxAutoBackup", false);
                else if (run != null) run.SetValue("eTaxAutoBackup", runValue);
                if (!existed)
                {
                    // The key did not exist before, so whatever the test created is removed.
                    Registry.CurrentUser.DeleteSubKeyTree(@"eTax3\AutoBackupInfo", false);
                    return;
                }
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"eTax3\AutoBackupInfo");
                // Clears values the test added before writing the old ones back.
                foreach (string name in key.GetValueNames()) key.DeleteValue(name);
                for (int i = 0; i < names.Length; i++) key.SetValue(names[i], values[i]);
            }
        }
    }
}
