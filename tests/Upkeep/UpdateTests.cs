/*
 * Drives the program's update path against local servers. Most tests run a method in a child
 * process inside a temp program folder while StubSite serves stubs/update-server on port 18402.
 * Update runs UpdateSystemThread, logs each progress event as its state with current and total
 * counts, and finishes when an error event comes. Reaching 全部完成 throws from the handler, which the
 * thread reports as a final error, so the run stops before the updater takes over. One test
 * answers with a truncated body from a raw TCP socket, and another checks that a running program
 * inside a component folder is ended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using eTax3.Facade;
using Xunit;

namespace Tests.Upkeep
{
    public class UpdateTests
    {
        /// <summary>
        /// Url must name the same port.
        /// </summary>
        private const int Port = 18402;
        private const string Url = "http://127.0.0.1:18402";

        [Fact]
        public void OnlyTheChangedComponentIsDownloadedWithProgress()
        {
            Dictionary<string, byte[]> downloaded = RunInProgramFolder(nameof(UpdateUntilTheUpdaterStarts));
            string server = Path.Combine(StubSite.RepoRoot, "stubs", "update-server", "sysfile", "template", "report.xml");
            // Only the changed component was downloaded; readme.txt matches the server's copy and
            // is left alone.
            Assert.Equal(new[] { Path.Combine("Template", "report.xml") }, downloaded.Keys);
            Assert.Equal(File.ReadAllBytes(server), downloaded[Path.Combine("Template", "report.xml")]);
        }

        [Fact]
        public void AComponentMissingOnTheServerEndsTheUpdateWithAnError()
        {
            // A 404 on the one changed component leaves the download folder without files.
            Assert.Empty(RunInProgramFolder(nameof(UpdateWithAComponentMissingOnTheServer)));
        }

        [Fact]
        public void AConnectionClosedBeforeTheWholeFileEndsTheDownloadWithAnError()
        {
            // Port 0 lets the system pick a free port.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            new Thread(() =>
            {
                using (TcpClient client = server.AcceptTcpClient())
                {
                    StreamReader request = new StreamReader(client.GetStream());
                    // Reads the request up to the blank line that ends its headers.
                    while (!string.IsNullOrEmpty(request.ReadLine())) { }
                    // Promises 272 bytes but sends only "<report" before the using block closes
                    // the connection.
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 272\r\n\r\n<report");
                    client.GetStream().Write(answer, 0, answer.Length);
                }
            }) { IsBackground = true }.Start();
            try
            {
                // The short body makes Download throw WebException.
                Assert.Throws<WebException>(() => new WebDownload().Download("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/sysfile/template/report.xml", null));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ARunningProgramInAComponentFolderIsEndedBeforeItIsReplaced()
        {
            string program = Path.Combine(Path.GetTempPath(), "upkeep-" + Guid.NewGuid().ToString("N"));
            // A unique executable name inside sysfile/tools.
            string tool = Path.Combine(program, "sysfile", "tools", "upkeep" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".exe");
            Directory.CreateDirectory(Path.GetDirectoryName(tool));
            // A copy of /bin/sleep keeps running for 60 seconds, so it is still alive when the
            // update reaches it.
            File.Copy("/bin/sleep", tool);
            Process running = Process.Start(new ProcessStartInfo(tool, "60") { UseShellExecute = false });
            try
            {
                // The program folder serves as the update server too: the component is sysfile/tools/upkeep….exe
                using (new StubSite(program, Port))
                    ChildProcess.Run(program, typeof(UpdateTests), nameof(UpdateTheProgramInAComponentFolder));
                // The process must end well before its 60 seconds are up.
                Assert.True(running.WaitForExit(10000));
            }
            finally
            {
                // Makes sure the copy is gone so the folder can be deleted.
                if (!running.HasExited) running.Kill();
                Directory.Delete(program, true);
            }
        }

        /// <summary>
        /// Runs the update in a program folder holding readme.txt as on the server and an older
        /// Template/report.xml; returns the downloaded files by their path under the download folder.
        /// </summary>
        private static Dictionary<string, byte[]> RunInProgramFolder(string method)
        {
            string program = Path.Combine(Path.GetTempPath(), "upkeep-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(Path.Combine(program, "Template"));
                // readme.txt matches the server copy, while report.xml carries the older version
                // 2.00.01.
                File.Copy(Path.Combine(StubSite.RepoRoot, "stubs", "update-server", "sysfile", "readme.txt"), Path.Combine(program, "readme.txt"));
                File.WriteAllText(Path.Combine(program, "Template", "report.xml"), "<report version=\"2.00.01\" />");
                using (new StubSite("update-server", Port))
                    ChildProcess.Run(program, typeof(UpdateTests), method);

                Dictionary<string, byte[]> downloaded = new Dictionary<string, byte[]>();
                // Each download goes into a folder under USBKDriver/Update; the keys strip that
                // folder and the separator, leaving for example Template/report.xml.
                foreach (string guidFolder in Directory.GetDirectories(Path.Combine(program, "USBKDriver", "Update")))
                    foreach (string file in Directory.GetFiles(guidFolder, "*", SearchOption.AllDirectories))
                        downloaded.Add(file.Substring(guidFolder.Length + 1), File.ReadAllBytes(file));
                return downloaded;
            }
            finally
            {
                Directory.Delete(program, true);
            }
        }

        /// <summary>
        /// In the program folder, as UpdateForm drives it; stops where the update would show its last
        /// message box and hand over to the updater.
        /// </summary>
        public static void UpdateUntilTheUpdaterStarts()
        {
            List<string> events = Update(ComponentList());
            // 272 bytes: stubs/update-server/sysfile/template/report.xml, the one component that differs
            Assert.Equal("分析版本中 0/0 0/0", events[0]);
            // Downloading starts with the total at 272, the size of the one component.
            Assert.Equal("正在下载中 0/0 0/272", events[1]);
            // The run reaches 全部完成, then the handler's exception comes back as the final error,
            // carrying its message.
            Assert.Equal(new[] {
                "正在下载中 272/272 272/272",
                "完成组件下载 272/272 272/272",
                "全部完成 272/272 272/272",
                "错误 272/272 272/272 发生错误：stop before the updater" }, events.GetRange(events.Count - 4, 4));
        }

        public static void UpdateWithAComponentMissingOnTheServer()
        {
            List<string> events = Update(ComponentList().Replace("sysfile/template/report.xml", "sysfile/template/missing.xml"));
            Assert.StartsWith("错误", events[events.Count - 1]);
            // The error message carries the stub server's 404.
            Assert.Contains("404", events[events.Count - 1]);
        }

        public static void UpdateTheProgramInAComponentFolder()
        {
            // The only file in sysfile/tools, the copied sleep program.
            string name = Path.GetFileName(Directory.GetFiles(Path.Combine(Application.StartupPath, "sysfile", "tools"))[0]);
            // A one-component list whose local path and download path both point at that program.
            List<string> events = Update("<NewDataSet><Component><SJCL_DM>3</SJCL_DM><MBLJ>tools\\" + name + "</MBLJ><PACKAGESIZE>0</PACKAGESIZE><XZLJ>sysfile/tools/" + name + "</XZLJ></Component></NewDataSet>");
            // The second-last event is 全部完成; the last one is the error from the handler's throw.
            Assert.StartsWith("全部完成", events[events.Count - 2]);
        }

        private static string ComponentList()
        {
            // Reads the stub server's component list as UTF-8.
            return new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Url + "/components.xml");
        }

        private static List<string> Update(string componentList)
        {
            UpdateSystemThread update = new UpdateSystemThread(componentList, Url, "2.00.02");
            List<string> events = new List<string>();
            ManualResetEvent ended = new ManualResetEvent(false);
            update.DownLoadProgressChanged += delegate(object sender, DownLoadProgressChangedArgs e)
            {
                events.Add(e.StateType + " " + e.CurrentValue + "/" + e.CurrentMax + " " + e.TotalValue + "/" + e.TotalMax
                    + (e.StateType == DownLoadProgressStateType.错误 ? " " + e.Message : ""));
                // Throwing here stops the run before the updater starts.
                if (e.StateType == DownLoadProgressStateType.全部完成) throw new OperationCanceledException("stop before the updater");
                // Any error, including the one raised above, ends the wait.
                if (e.StateType == DownLoadProgressStateType.错误) ended.Set();
            };
            // CheckIsUpdate must report an update before Start is called.
            Assert.True(update.CheckIsUpdate());
            update.Start();
            // Fails if no error event arrives within 30 seconds.
            Assert.True(ended.WaitOne(30000));
            return events;
        }
    }
}
