/*
 * Packs and unpacks backup zip archives, compresses strings in memory, keeps auto-backup settings
 * in the current user's registry, and downloads data over the web with progress callbacks. ZipFile
 * sets the shared zipOutput and Folder fields that the recursive ZipDirectory writes through, so
 * ZipDirectory only works when called from ZipFile. UnZipFile first asks GetFileSatus which kind
 * of archive it has. A single-user archive is extracted to a scratch folder, its ledger.mdb is
 * read to pick the final folder, and the files are copied there. WebDownload turns asynchronous
 * request callbacks into one blocking call by waiting on a ManualResetEvent that the callbacks set
 * when the download ends or fails.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.GZip;
using Microsoft.Win32;

namespace eTax3.Facade
{
    public class Backuper
    {
        public const string CHECK_COMMAND = "/C";

        /// <summary>
        /// Result of GetFileSatus; it decides whether UnZipFile extracts straight into the caller's
        /// folder or goes through a scratch folder and ledger.mdb.
        /// </summary>
        public enum ZIPType
        {
            /// <summary>
            /// 单用户备份文件
            /// </summary>
            单用户备份文件 = 0,
                /// <summary>
            /// 全部备份文件
                /// </summary>
            全部备份文件 = 1,
        }
        /// <summary>
        /// Both ZipFile overloads replace zipOutput. Only the directory overload sets Folder, which
        /// ZipDirectory removes from each file path to form entry names.
        /// </summary>
        ZipOutputStream zipOutput;
        string Folder;

        /// <summary>
        /// 判断备份文件类型
        /// </summary>
        private ZIPType GetFileSatus(string fileName)
        {
            ZipInputStream zipStream = new ZipInputStream(File.OpenRead(fileName));
            ZipEntry firstEntry;
            try
            {
                firstEntry = zipStream.GetNextEntry();
            }
            finally
            {
                zipStream.Close();
            }
            // Only the first entry is examined. A name with no folder part, such as "ledger.mdb",
            // gives 单用户备份文件. A name such as "123/T1/ledger.mdb", or an empty archive where
            // GetNextEntry returns null, gives 全部备份文件.
            if (firstEntry != null && Path.GetDirectoryName(firstEntry.Name) == "")
                return ZIPType.单用户备份文件;
            return ZIPType.全部备份文件;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        public void UnZipFile(string unzipFileName, string unzipFolderName)
        {
            // targetFolderName keeps the caller's folder, because unzipFolderName is replaced by a
            // scratch path for single-user archives.
            ZIPType zipType = GetFileSatus(unzipFileName);
            string targetFolderName = unzipFolderName;
            if (zipType == ZIPType.单用户备份文件)
            {
                // The scratch root is "u" under the program folder. Each call adds a subfolder
                // named by a GUID in "N" form plus "u", so separate extractions do not mix files.
                unzipFolderName = Application.StartupPath + @"\u";
                if(!Directory.Exists (unzipFolderName))
                    Directory.CreateDirectory(unzipFolderName);
                unzipFolderName = unzipFolderName + @"\" + Guid.NewGuid().ToString("N") + @"u";
                Directory.CreateDirectory(unzipFolderName);
                

            }
            ZipInputStream zipInput = new ZipInputStream(File.OpenRead(unzipFileName));
            ZipEntry theEntry;
            string path;
            string directoryName,
              fileName;
            try
            {
                while ((theEntry = zipInput.GetNextEntry()) != null)
                {

                    directoryName = Path.GetDirectoryName(theEntry.Name);
                    fileName = Path.GetFileName(theEntry.Name);
                    // Entries that name a folder have an empty file name and are skipped; folders
                    // are instead created on demand from the paths of file entries.
                    if (fileName != String.Empty)
                    {
                        // Each entry is resolved against the extraction folder, and names that end
                        // up outside it, such as "../x.dat", are skipped.
                        if (!IsInsideFolder(unzipFolderName, unzipFolderName + @"\" + theEntry.Name))
                            continue;
                        // The entry's folder is the extraction folder itself when the name has no
                        // '/', otherwise the text before the last '/'; for example, "a/b/c.txt"
                        // gives "<folder>\a/b".
                        path = (theEntry.Name.LastIndexOf('/') == -1) ? unzipFolderName + @"\" : unzipFolderName + @"\" + theEntry.Name.Substring(0, theEntry.Name.LastIndexOf('/'));
                        if (!Directory.Exists(path))
                            Directory.CreateDirectory(path);
                        // An existing file with the same name is replaced by the entry's content.
                        if (File.Exists(unzipFolderName + @"\" + theEntry.Name)) 
                            File.Delete(unzipFolderName + @"\" + theEntry.Name);
                        FileStream streamWriter = File.Create(unzipFolderName + @"\" + theEntry.Name);
                        try
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Read yields only the current entry's data and returns 0 at that
                                // entry's end, which ends this copy loop.
                                size = zipInput.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        finally
                        {
                            streamWriter.Close();
                        }
                    }
                }
            }
            finally
            {
                zipInput.Close();
            }
            // Only single-user archives are regrouped; a full archive stays where it was
            // extracted.
            if (zipType == ZIPType.单用户备份文件)
            {
                string databasePassword = @"Backup";
                string databaseFile = unzipFolderName + @"\ledger.mdb";
                if (File.Exists(databaseFile))
                {
                    // ledger.mdb is opened as a password-protected Access database through the Jet
                    // 4.0 OLE DB provider.
                    string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=" + databasePassword + ";Data Source=" + databaseFile + ";";
                    string sql = "Select code,fileName From ledger";
                    DataSet ds = new DataSet();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(sql, connString);
                    adapter.Fill(ds);
                    // Only the first row of ledger is used, with the trimmed code and the fileName
                    // forming two folder levels. For example, target "D:\bak\" with code " 123 "
                    // and fileName "T1" gives "D:\bak\123\T1\". The target is joined without
                    // adding a separator, so it must already end in one.
                    string nsrbm = ds.Tables[0].Rows [0]["code"].ToString().Trim();
                    string timestamp = ds.Tables[0].Rows[0]["fileName"].ToString();
                    string backupPath = targetFolderName + nsrbm + @"\" + timestamp + @"\";
                    if (!Directory.Exists(backupPath))
                        Directory.CreateDirectory(backupPath);

                    // Only the top-level files of the scratch folder are copied, overwriting
                    // same-named files. Then the whole "u" root is deleted, along with every
                    // scratch folder inside it.
                    DirectoryInfo directory = new DirectoryInfo(unzipFolderName);
                    FileInfo[] files = directory.GetFiles();

                    foreach (FileInfo file in files)
                        file.CopyTo(backupPath + @"\" + file.Name, true);
                    Directory.Delete(Application.StartupPath + @"\u", true);
                }
            }
        }


        private static bool IsInsideFolder(string folder, string target)
        {
            string basePath = Path.GetFullPath(folder + @"\");
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullTarget = Path.GetFullPath(target);
            return fullTarget.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Subfolders are zipped before the files of each folder. Each file is read whole into
        /// memory and written as one entry named by its full path with Folder removed. For example,
        /// "C:\data\a\x.mdb" under Folder "C:\data" becomes "\a\x.mdb".
        /// </summary>
        private void ZipDirectory(string startPath)
        {
            DirectoryInfo startDirectory = new DirectoryInfo(startPath);
            foreach (DirectoryInfo d in startDirectory.GetDirectories())
            {
                ZipDirectory(d.FullName);
            }
            foreach (FileInfo file in startDirectory.GetFiles())
            {
                FileStream fs = File.OpenRead(file.FullName);
                try
                {
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, data.Length);
                    string entryName = file.FullName.Replace(Folder, "");
                    ZipEntry entry = new ZipEntry(entryName);
                    zipOutput.PutNextEntry(entry);
                    zipOutput.Write(data, 0, data.Length);
                }
                finally
                {
                    fs.Close();
                }
            }
        }
        public void ZipFile(string startPath, string zipFileName)
        {
            
            // Backslashes are mapped to the platform separator so that Folder matches the FullName
            // strings from which ZipDirectory strips it.
            Folder = startPath.Replace('\\', Path.DirectorySeparatorChar);
            zipOutput = new ZipOutputStream(File.Create(zipFileName));
            try
            {
                ZipDirectory(Folder);
                zipOutput.Flush();
            }
            finally
            {
                // Closing in finally releases the archive file even when reading a source file
                // throws.
                zipOutput.Close();
            }
        }

        public void ZipFile(string[] fileNames, string zipFileName)
        {
            zipOutput = new ZipOutputStream(File.Create(zipFileName));
            try
            {
                for (int i = 0; i < fileNames.Length; i++)
                {
                    FileStream fs = File.OpenRead(fileNames[i]);
                    try
                    {
                        byte[] data = new byte[fs.Length];
                        fs.Read(data, 0, data.Length);
                        // The entry name is the text after the last '\', so "C:\a\x.txt" becomes
                        // "x.txt". A name with no '\' gives LastIndexOf -1, plus 1 is 0, so the
                        // whole name is used.
                        string entryName = fileNames[i].Substring(fileNames[i].LastIndexOf('\\') + 1);
                        ZipEntry entry = new ZipEntry(entryName);
                        zipOutput.PutNextEntry(entry);
                        zipOutput.Write(data, 0, data.Length);
                    }
                    finally
                    {
                        fs.Close();
                    }

                }
                zipOutput.Flush();
            }
            finally
            {
                zipOutput.Close();
            }
        }
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="stringToZip"></param>
        /// <returns></returns>
        public  byte[] Compress(string stringToZip)
        {
            // The result is a complete zip archive with one entry named "a" that holds the UTF-16
            // bytes of the string. Finish completes the archive before ToArray copies it out.
            MemoryStream memoryStream = new MemoryStream();
            Encoding encoding = Encoding.Unicode;
            byte[] string_data = encoding.GetBytes(stringToZip);

            ZipOutputStream compressionStream = new ZipOutputStream(memoryStream);
            ZipEntry theEntry = new ZipEntry("a");
            compressionStream.PutNextEntry(theEntry);
            compressionStream.SetLevel(9);
            compressionStream.Write(string_data, 0, string_data.Length);
            compressionStream.Finish();
            compressionStream.Flush();
            compressionStream.Close();
            return memoryStream.ToArray();

        }
        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="inputBytes"></param>
        /// <returns></returns>
        public  byte[] DeCompress(byte[] inputBytes)
        {
            // Only the first entry is read, and its bytes are returned as they are. For Compress
            // output these are UTF-16 bytes, which the caller must decode with Encoding.Unicode.
            MemoryStream ms = new MemoryStream(inputBytes);
            ms.Flush();
            MemoryStream disStream = new MemoryStream();
            ZipInputStream unCompressionStream = new ZipInputStream(ms);
            ZipEntry theEntry = unCompressionStream.GetNextEntry();
            byte[] binary = new byte[2048];
            int size = 2048;
            while (true)
            {
                size = unCompressionStream.Read(binary, 0, binary.Length);
                if (size > 0)
                {
                    disStream.Write(binary, 0, size);
                }
                else
                {
                    break;
                }
            }
            return disStream.ToArray();
        }
        public static void ChangeBackupPath(string path)
        {
            // CreateSubKey opens the key or creates it when absent. A "\" is appended to the path
            // before it is stored, and GetAutoBackupSetting reads it back as backupPath.
            RegistryKey localKey = Registry.CurrentUser.CreateSubKey(@"eTax3\AutoBackupInfo");
            localKey.SetValue("backupPath",path+"\\");
            localKey.Close();
        }

        /// <summary>
        /// Mirrors the values under eTax3\AutoBackupInfo. date is stored under the name "time", and
        /// moduleType holds a ModuleType value as an int.
        /// </summary>
        public struct RegiestInfo
        {
            public int moduleType;
            public string date;
            public int weeksIndex;
            public int hour;
            public int minute;
            public string backupPath;
        }

        /// <summary>
        /// Values after 按时 count up by one: 按日 = 3, 按周 = 4, 按月 = 5.
        /// </summary>
        public enum ModuleType
        {
            不备份 = 1,
            按时=2,
            按日,
            按周,
            按月
        }

        public static RegiestInfo GetAutoBackupSetting()
        {
            RegiestInfo info = new RegiestInfo();
            RegistryKey localKey = Registry.CurrentUser.CreateSubKey(@"eTax3\AutoBackupInfo");

            // Missing values fall back to these defaults: moduleType 1 (不备份), today's short date,
            // today's DayOfWeek number (Sunday = 0), 12:00, and a null backupPath. The int casts
            // expect the DWORD values that SettingAutoBackup writes.
            info.moduleType = (int)localKey.GetValue("moduleType", 1);
            info.date = localKey.GetValue("time", DateTime.Now.ToShortDateString()).ToString();
            info.weeksIndex = (int)localKey.GetValue("weeksIndex", (int)DateTime.Now.DayOfWeek);
            info.hour = (int)localKey.GetValue("hour", 12);
            info.minute = (int)localKey.GetValue("minute", 0);
            info.backupPath = (string)localKey.GetValue("backupPath", null);
            localKey.Close();
            return info;
        }

        public static void SettingAutoBackup(string startPath,RegiestInfo info)
        {
            string integrationApplicationPath = Application.StartupPath + @"\eTax3.Integration.exe";
            RegistryKey localKey = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            // startPath is only tested for null. The Run value makes Windows start
            // eTax3.Integration.exe at logon for the current user. It is removed when there is no
            // start path or the mode is 不备份, and DeleteValue with false does not throw if the
            // value is absent.
            if (startPath==null||info.moduleType==(int)ModuleType.不备份)
                localKey.DeleteValue("eTaxAutoBackup", false);
            else
                localKey.SetValue("eTaxAutoBackup", integrationApplicationPath);
            localKey.Close();

            localKey = Registry.CurrentUser.CreateSubKey(@"eTax3\AutoBackupInfo");
            localKey.SetValue("moduleType", info.moduleType);
            localKey.SetValue("time", info.date);
            localKey.SetValue("weeksIndex", info.weeksIndex);
            localKey.SetValue("hour", info.hour);
            localKey.SetValue("minute", info.minute);
            // A null backupPath leaves any stored path untouched, such as one written by
            // ChangeBackupPath.
            if (info.backupPath != null)
                localKey.SetValue("backupPath", info.backupPath);
            localKey.Close();
        }

    }

    public class WebDownload
    {
        /// <summary>
        /// Used both as the size of each read and as the initial capacity of the ArrayList used
        /// when the length is unknown.
        /// </summary>
        const int BUFFER_SIZE = 1024;
        public ManualResetEvent allDone;

        public WebDownload()
        {
            allDone = new ManualResetEvent(false);
        }

        public byte[] Download(string url, DownloadProgressHandler progressCB)
        {
            // allDone is shared by every call on this instance. It is reset here and set by a
            // callback once the download ends or fails, so Download blocks its caller until then.
            allDone.Reset();

            Uri downloadURI = new Uri(url);
            WebRequest webRequest = WebRequest.Create(downloadURI);

            DownloadInfo info = new DownloadInfo();
            info.Request = webRequest;
            info.ProgressCallback += progressCB;

            IAsyncResult result =
              webRequest.BeginGetResponse(new AsyncCallback(ResponseReceived), info);

            allDone.WaitOne();
            // An error caught in a callback is rethrown here, on the caller's thread.
            if (info.Error != null)
                throw info.Error;

            // ResponseReceived picks the buffer: a fixed array when Content-Length is known,
            // otherwise an ArrayList of boxed bytes that is copied out here one byte at a time.
            if (info.useFastBuffers)
                return info.dataBufferFast;
            else
            {
                byte[] returnBytes = new byte[info.dataBufferSlow.Count];
                for (int i = 0; i < info.dataBufferSlow.Count; i++)
                    returnBytes[i] = (byte)info.dataBufferSlow[i];
                return returnBytes;
            }
        }

        void ResponseReceived(IAsyncResult result)
        {
            DownloadInfo info = (DownloadInfo)result.AsyncState;
            WebRequest request = info.Request;

            WebResponse response;
            try
            {
                response = request.EndGetResponse(result);
            }
            catch (WebException ex)
            {
                // The WebException is stored and allDone is set, so Download stops waiting and
                // throws it.
                info.Error = ex;
                allDone.Set();
                return;
            }
            string lengthString = response.Headers[System.Net.HttpResponseHeader.ContentLength];
            if (lengthString != null)
            {
                // Content-Length sizes the array exactly; for example, "5000" gives a 5000-byte
                // array.
                info.dataLength = System.Convert.ToInt32(lengthString);
                info.dataBufferFast = new byte[info.dataLength];
            }
            else
            {
                info.useFastBuffers = false;
                info.dataBufferSlow = new System.Collections.ArrayList(BUFFER_SIZE);
            }
            Stream stream = response.GetResponseStream();
            info.ResponseStream = stream;

            // Starts the first read; ReadComplete then starts each following read until the stream
            // returns 0 bytes.
            IAsyncResult streamOp =
              stream.BeginRead(info.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadComplete), info);
        }

        void ReadComplete(IAsyncResult result)
        {
            DownloadInfo info = (DownloadInfo)result.AsyncState;
            Stream stream = info.ResponseStream;
            int bytesRead;
            try
            {
                bytesRead = stream.EndRead(result);
            }
            catch (Exception ex)
            {
                info.Error = ex;
                stream.Close();
                allDone.Set();
                return;
            }

            if (bytesRead > 0)
            {
                // Each chunk is placed at offset bytesProcessed, so reads of 1024, 1024 and 952
                // fill bytes 0–1023, 1024–2047 and 2048–2999.
                if (info.useFastBuffers)
                    System.Array.Copy(info.BufferRead, 0, info.dataBufferFast, info.bytesProcessed, bytesRead);
                else
                {
                    for (int i = 0; i < bytesRead; i++)
                        info.dataBufferSlow.Add(info.BufferRead[i]);
                }

                info.bytesProcessed += bytesRead;

                // The callback receives the bytes received so far and the declared length.
                if (info.ProgressCallback != null)
                    info.ProgressCallback(info.bytesProcessed, info.dataLength);

                IAsyncResult ioResult =
                  stream.BeginRead(info.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadComplete), info);
            }
            else
            {
                stream.Close();
                // A zero-byte read ends the stream. If fewer bytes arrived than Content-Length
                // declared, a ConnectionClosed WebException is recorded for Download to throw.
                if (info.bytesProcessed < info.dataLength)
                    info.Error = new WebException("连接已关闭，文件未下载完整", WebExceptionStatus.ConnectionClosed);
                allDone.Set();
            }
        }

    }
}
