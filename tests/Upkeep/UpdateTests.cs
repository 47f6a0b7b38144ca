using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using eTax3.Facade;
using Xunit;

namespace Tests.Upkeep
{
    public class UpdateTests
    {
        private const int Port = 18402;
        private const string Url = "http://127.0.0.1:18402";

        [Fact]
        public void OnlyTheChangedComponentIsDownloadedWithProgress()
        {
            string program = Path.Combine(Path.GetTempPath(), "upkeep-" + Guid.NewGuid().ToString("N"));
            string server = Path.Combine(StubSite.RepoRoot, "stubs", "update-server", "sysfile");
            try
            {
                // readme.txt as on the server, Template/report.xml an older one
                Directory.CreateDirectory(Path.Combine(program, "Template"));
                File.Copy(Path.Combine(server, "readme.txt"), Path.Combine(program, "readme.txt"));
                File.WriteAllText(Path.Combine(program, "Template", "report.xml"), "<report version=\"2.00.01\" />");
                using (new StubSite("update-server", Port))
                    ChildProcess.Run(program, typeof(UpdateTests), nameof(UpdateUntilTheUpdaterStarts));

                string[] downloaded = Directory.GetFiles(Path.Combine(program, "USBKDriver", "Update"), "*", SearchOption.AllDirectories);
                Assert.Single(downloaded);
                Assert.Equal(Path.Combine("Template", "report.xml"), downloaded[0].Substring(downloaded[0].Length - 19));
                Assert.Equal(File.ReadAllBytes(Path.Combine(server, "template", "report.xml")), File.ReadAllBytes(downloaded[0]));
            }
            finally
            {
                Directory.Delete(program, true);
            }
        }

        /// <summary>
        /// Runs in the program folder as UpdateForm drives it, and stops the update where it would
        /// show its last message box and hand over to the updater.
        /// </summary>
        public static void UpdateUntilTheUpdaterStarts()
        {
            string list = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Url + "/components.xml");
            UpdateSystemThread update = new UpdateSystemThread(list, Url, "2.00.02");
            List<string> events = new List<string>();
            ManualResetEvent stopped = new ManualResetEvent(false);
            update.DownLoadProgressChanged += delegate(object sender, DownLoadProgressChangedArgs e)
            {
                events.Add(e.StateType + " " + e.CurrentValue + "/" + e.CurrentMax + " " + e.TotalValue + "/" + e.TotalMax);
                if (e.StateType == DownLoadProgressStateType.全部完成) throw new OperationCanceledException("stop before the updater");
                if (e.StateType == DownLoadProgressStateType.错误) stopped.Set();
            };
            Assert.True(update.CheckIsUpdate());
            update.Start();
            Assert.True(stopped.WaitOne(30000));

            // 272 bytes: stubs/update-server/sysfile/template/report.xml, the one component that differs
            Assert.Equal("分析版本中 0/0 0/0", events[0]);
            Assert.Equal("正在下载中 0/0 0/272", events[1]);
            Assert.Equal(new[] {
                "正在下载中 272/272 272/272",
                "完成组件下载 272/272 272/272",
                "全部完成 272/272 272/272",
                "错误 272/272 272/272" }, events.GetRange(events.Count - 4, 4));
        }
    }
}
