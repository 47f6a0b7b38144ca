/*
 * Runs each scenario against a MainForm in a child process whose program folder is a fresh temp
 * folder, with StubSite instances on local ports answering as the web server. Each xUnit fact only
 * names a public static scenario method for ChildProcess.Run. A scenario opens the form with Open,
 * which pumps messages until the browser has loaded a page, then drives it through menu items
 * picked by position. Dialogs answers every modal window from a timer: it records message box
 * texts, clicks Reply, and fills in file names and the server address. Pump waits on a condition
 * with a 20-second limit, so a navigation that never happens fails the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eTax3.Facade;
using eTax3.Windows;
using Xunit;

namespace Tests.MainWindow
{
    /// <summary>
    /// The main window as Main creates it, each test in a child process whose program folder (with
    /// what the build ships beside the program: the settings file and the empty data folders) is a
    /// temp folder, against the web stand-in on 127.0.0.1:8001.
    /// Its modal dialogs are answered from a timer, which runs inside their modal loops.
    /// </summary>
    public class MainWindowTests
    {
        private const string Site = "http://127.0.0.1:8001";

        private static void Run(string method)
        {
            string program = Path.Combine(Path.GetTempPath(), "etax3-main-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(program, "config"));
            // The build output folder is found by swapping tests/bin for 002_eTax3/bin in the
            // test's base folder; only setting.xml is copied, and Data and EnterpriseData are
            // created empty when the build has them.
            string built = AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "bin"), Path.Combine("002_eTax3", "bin"));
            File.Copy(Path.Combine(built, "config", "setting.xml"), Path.Combine(program, "config", "setting.xml"));
            foreach (string folder in new[] { "Data", "EnterpriseData" })
                if (Directory.Exists(Path.Combine(built, folder))) Directory.CreateDirectory(Path.Combine(program, folder));
            // The temp folder is removed whatever the child's outcome.
            try { ChildProcess.Run(program, typeof(MainWindowTests), method); }
            finally { Directory.Delete(program, true); }
        }

        /// <summary>
        /// nameof ties each fact to its scenario, so renaming a method cannot leave a stale name.
        /// </summary>
        [Fact] public void StartShowsMenusVersionAndTheServersPage() { Run(nameof(Start)); }
        [Fact] public void BackupAndRestoreTheDataFolder() { Run(nameof(BackupAndRestore)); }
        [Fact] public void ServerAddressIsSavedReloadedAndReadAtTheNextStart() { Run(nameof(ServerAddress)); }
        [Fact] public void ViewSwitchAndRefreshNavigateAndAreRemembered() { Run(nameof(ViewSwitch)); }
        [Fact] public void ClosingAsksWhileADeclarationIsUnsaved() { Run(nameof(Closing)); }

        public static void Start()
        {
            using (new StubSite("webserver", 8001))
            using (Dialogs dialogs = new Dialogs())
            {
                MainForm form = Open();
                // The title must contain the version of the assembly at
                // Application.ExecutablePath.
                string version = Assembly.LoadFrom(Application.ExecutablePath).GetName().Version.ToString();
                Assert.Contains(version, form.Text);
                Assert.Equal(new[] { "页面", "视图" }, form.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                // Take(4) checks only the first four entries of the first menu, including the
                // separator.
                Assert.Equal(new[] { "备份", "恢复", "-", "服务器地址" }, form.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Take(4).Select(m => m.Text));
                // The document title, read through the mshtml COM class, shows that the server's
                // page loaded.
                Assert.Equal("电子申报", ((mshtml.HTMLDocumentClass)Browser(form).Document).title);
                form.Dispose();
            }
        }

        public static void BackupAndRestore()
        {
            string data = Path.Combine(Application.StartupPath, "Data");
            string bak = Path.Combine(Application.StartupPath, "data.bak");
            using (new StubSite("webserver", 8001))
            using (Dialogs dialogs = new Dialogs())
            {
                // A fresh program folder, saved under the name the dialog offers: an empty backup.
                MainForm form = Open();
                string offered = Path.Combine(Application.StartupPath, "offered");
                Directory.CreateDirectory(offered);
                dialogs.FileName = offered + "/";
                Item(form, 0, 0).PerformClick();
                // Backing up the fresh program folder gives a zip with no entries, saved under the
                // name the dialog offered.
                Assert.Equal(0, new ICSharpCode.SharpZipLib.Zip.ZipFile(Directory.GetFiles(offered).Single()).Count);
                Assert.Contains("备份完成！", dialogs.Messages);

                // One report file under Data, so the next backup has content.
                Directory.CreateDirectory(Path.Combine(data, "ent", "2024"));
                File.WriteAllText(Path.Combine(data, "ent", "2024", "report.xml"), "<report>1</report>");
                dialogs.FileName = bak;
                Item(form, 0, 0).PerformClick();
                Assert.True(File.Exists(bak));
                Assert.Contains("备份完成！", dialogs.Messages);

                Directory.Delete(data, true);
                // Restore reads data.bak through the same FileName, so the file reappears after
                // Data was deleted.
                Item(form, 0, 1).PerformClick();
                Assert.Equal("<report>1</report>", File.ReadAllText(Path.Combine(data, "ent", "2024", "report.xml")));
                Assert.Contains("系统数据恢复成功!", dialogs.Messages);
                form.Dispose();
            }
        }

        public static void ServerAddress()
        {
            const string other = "http://127.0.0.1:8003";
            using (new StubSite("webserver", 8001))
            using (new StubSite("webserver", 8003))
            using (Dialogs dialogs = new Dialogs())
            {
                // Both stub sites run because the form first loads 8001 and then navigates to
                // 8003.
                MainForm form = Open();
                dialogs.ServerAddress = other;
                // Item 0, 3 is 服务器地址, as Start checks.
                Item(form, 0, 3).PerformClick();
                Pump(() => Browser(form).LocationURL.StartsWith(other));
                form.Dispose();

                // A new form in the same process starts at the saved address.
                form = Open();
                Assert.StartsWith(other, Browser(form).LocationURL);
                form.Dispose();
            }
        }

        public static void ViewSwitch()
        {
            // The local view's page is named by a hidden string, so here it is never found and its
            // menu stays disabled: the last view asked for falls back to the web view.
            new SystemArgsManager().SetView(SystemArgsManager.ViewType.虚拟场景版);
            using (new StubSite("webserver", 8001))
            using (new StubSite("webserver", 8003))
            using (Dialogs dialogs = new Dialogs())
            {
                MainForm form = Open();
                Assert.StartsWith(Site, Browser(form).LocationURL);
                // The local view's menu item stays disabled.
                Assert.False(Item(form, 1, 0).Enabled);

                Item(form, 1, 1).PerformClick();
                Assert.Equal(SystemArgsManager.ViewType.Web版本, new SystemArgsManager().GetLastView());

                // The address changes only in the settings; item 0, 5 then reloads the page from
                // it.
                new SystemArgsManager().SetServerAddr("http://127.0.0.1:8003");
                Item(form, 0, 5).PerformClick();
                Pump(() => Browser(form).LocationURL.StartsWith("http://127.0.0.1:8003"));
                form.Dispose();
            }
        }

        public static void Closing()
        {
            using (new StubSite("webserver", 8001))
            using (Dialogs dialogs = new Dialogs())
            {
                MainForm form = Open();
                // Setting the private UpdateSuccess field to false puts the form in the state
                // where closing asks first.
                typeof(MainForm).GetField("UpdateSuccess", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, false);
                // No keeps the form open; Yes lets it close and be disposed.
                dialogs.Reply = "No";
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.Contains(dialogs.Messages, m => m.Contains("申报尚未保存"));
                dialogs.Reply = "Yes";
                form.Close();
                Assert.True(form.IsDisposed);
            }
        }

        private static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            // Waits until the browser has a document and reports READYSTATE_COMPLETE.
            Pump(() => Browser(form).Document != null && Browser(form).ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE);
            return form;
        }

        private static AxSHDocVw.AxWebBrowser Browser(MainForm form)
        {
            return (AxSHDocVw.AxWebBrowser)typeof(MainForm).GetField("webBrowser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static MenuItem Item(MainForm form, int menu, int item)
        {
            // Menu index, then item index: positions, not texts.
            return form.Menu.MenuItems[menu].MenuItems[item];
        }

        private static void Pump(Func<bool> done)
        {
            // 20-second deadline, with a DoEvents and a 20 ms sleep in each round.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // About 200 ms more of message handling after the condition holds, so the events that
            // follow a navigation are handled before the caller goes on.
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Answers the message boxes, the file dialogs and the server address window.</summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// Message box texts, in the order the boxes appeared.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// null leaves file dialogs unanswered; a value ending in / names a folder.
            /// </summary>
            public string FileName;
            public string ServerAddress;
            /// <summary>
            /// The button text clicked on message boxes; when no button has it, the first button is
            /// clicked.
            /// </summary>
            public string Reply = "OK";
            private readonly Timer timer = new Timer { Interval = 100 };

            public Dialogs()
            {
                // The modal forms are copied into an array first because answering closes them and
                // changes OpenForms while it is being walked.
                timer.Tick += delegate { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) Answer(form); };
                timer.Start();
            }

            private void Answer(Form form)
            {
                List<Control> controls = All(form).ToList();
                // Message boxes are matched by type name, and their text is read from the private
                // msgbox_text field.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    Button(controls, Reply).PerformClick();
                }
                else if (form is SetServerAddrForm)
                {
                    // The address window has exactly one text box; Single throws otherwise.
                    controls.OfType<TextBox>().Single().Text = ServerAddress;
                    Button(controls, "保存").PerformClick();
                }
                else if (FileName != null)
                {
                    // A FileName that is a folder keeps the offered name, in that folder.
                    ComboBox name = controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = FileName.EndsWith("/") ? FileName + name.Text : FileName;
                    // Save or Open, whichever kind of dialog this is.
                    controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            }

            private static Button Button(List<Control> controls, string text)
            {
                return controls.OfType<Button>().FirstOrDefault(b => b.Text == text) ?? controls.OfType<Button>().First();
            }

            private static IEnumerable<Control> All(Control parent)
            {
                // Depth-first, each control before its children.
                foreach (Control child in parent.Controls)
                {
                    yield return child;
                    foreach (Control grandchild in All(child)) yield return grandchild;
                }
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }
    }
}
