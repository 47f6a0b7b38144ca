/*
 * Drives a PreviewForm over a two-page landscape FlexDoc the way a user would, and checks page
 * layout, navigation, zoom, page setup, export and closing. It reads the control's public state
 * and its private fields. The constructor waits until the first paint has placed the pages, so
 * each test can read Pages and StartPage from its first line. Private members are reached by
 * reflection through Field and Call. Input goes straight into toolbar handlers, WndProc messages
 * and mouse overrides, and Pump then repaints and drains the message queue so each assertion sees
 * the result. Windows opened by a press are answered from a WinForms timer started before the
 * press.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using eTax3.Controls;
using FlexPrinter;
using Xunit;

namespace Tests.Controls
{
    /// <summary>
    /// The print preview window on a two-page landscape FlexDoc, driven through its toolbar,
    /// tree, keys and mouse as a user drives it (under xvfb).
    /// </summary>
    public sealed class PreviewFormTests : IDisposable
    {
        private readonly PreviewForm form;
        private readonly PreviewControl control;

        public PreviewFormTests()
        {
            // Sixty one-line rows in a landscape document give the two pages the tests count on;
            // only the grid's first column gets cells.
            FlexDoc doc = new FlexDoc(true, "x");
            BodySection body = new BodySection();
            FlexGrid grid = new FlexGrid(60, 2);
            for (int i = 0; i < 60; i++) grid.SetCell(i, 0, new Cell(grid, "row " + i, 1, 1, HAlignFlag.Left));
            body.Add(grid);
            doc.Body = body;

            form = new PreviewForm(doc);
            form.WindowState = FormWindowState.Normal;
            // A fixed client size fixes the area the pages are fitted into, which the containment
            // and fit-zoom checks depend on.
            form.ClientSize = new Size(900, 500);
            form.Show();
            control = (PreviewControl)Field(form, "m_PreviewControl");
            // The pages are captured at the first paint, which comes once the X server shows the window.
            for (int i = 0; i < 400 && Field(control, "info") == null; i++)
            {
                Pump();
                System.Threading.Thread.Sleep(50);
            }
            // After 400 tries of 50 ms, about 20 seconds, a control that still has no info fails
            // here instead of in a later assertion.
            Assert.NotNull(Field(control, "info"));
            Pump();
        }

        public void Dispose()
        {
            // Disposing the form closes its window, so every test builds and shows its own.
            form.Dispose();
        }

        private static object Field(object o, string name)
        {
            // Only private instance fields declared on the runtime type itself are found; a
            // misspelt or inherited private field makes GetField return null, and GetValue then
            // throws NullReferenceException.
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            // This reaches protected handlers such as OnButtonClick and WndProc that the tests
            // could not call otherwise; an exception thrown inside comes back wrapped in
            // TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        private void Pump(PreviewControl pages = null)
        {
            // Five rounds, each a Refresh (invalidate plus an immediate paint) followed by
            // DoEvents, so work queued by one paint is handled before the next; with no argument
            // the test's own control is repainted.
            for (int i = 0; i < 5; i++)
            {
                (pages ?? control).Refresh();
                Application.DoEvents();
            }
        }

        private void Press(string text, PreviewForm on = null)
        {
            ToolBar bar = (ToolBar)Field(on ?? form, "toolBar1");
            // Every button whose text matches is clicked through the ToolBar's protected
            // OnButtonClick, as a real click raises it; a text that matches none clicks nothing,
            // and the test fails only at its next assertion.
            foreach (ToolBarButton b in bar.Buttons)
                if (b.Text == text)
                    Call(bar, "OnButtonClick", new ToolBarButtonClickEventArgs(b));
            // The pump goes to the preview the press was sent to, so a second PreviewForm repaints
            // its own control and not the shared one.
            Pump(on == null ? null : (PreviewControl)Field(on, "m_PreviewControl"));
        }

        private void Key(Keys key)
        {
            // 0x0100 is WM_KEYDOWN with the key code as wParam; handing it straight to WndProc
            // does not depend on keyboard focus.
            Message m = Message.Create(control.Handle, 0x0100, (IntPtr)(int)key, IntPtr.Zero);
            Call(control, "WndProc", m);
            Pump();
        }

        private Rectangle[] Pages
        {
            // The rectangles where the last paint placed the visible pages, in the control's
            // client coordinates.
            get { return (Rectangle[])Field(control, "pagePositions"); }
        }

        private static Control Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                // Depth-first: a control is tested before its descendants, the first match wins,
                // and null comes back when nothing matches; dialog controls are found by their
                // visible text this way.
                Control found = c.Text == text ? c : Find(c, text);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Presses 列印 and, in the page setup dialog, checks the choice if one is named, then OK.</summary>
        private void PageSetup(PreviewForm preview, string choice)
        {
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    // Preview windows and hidden forms are skipped; the first other visible form
                    // is taken to be the page setup dialog.
                    if (open is PreviewForm || !open.Visible) continue;
                    // Stopped before clicking, so a later tick cannot answer a second time.
                    timer.Stop();
                    // Callers pass the radio text with its mnemonic ampersand, as in "L&andscape";
                    // a text that is not found throws here.
                    if (choice != null) ((RadioButton)Find(open, choice)).Checked = true;
                    ((Button)Find(open, "OK")).PerformClick();
                    return;
                }
            };
            // Started before the press because the dialog's own message loop is what runs the
            // ticks; Press returns once OK has closed it.
            timer.Start();
            Press("列印", preview);
            timer.Dispose();
        }

        [Fact]
        public void ShowsBothLandscapePagesWholeAndTheTreeSelectsThem()
        {
            Assert.Equal(2, control.PageCount);
            // In the two-page layout both landscape pages must be whole, inside the control, and
            // side by side with a gap.
            Press("顯示多頁2頁");
            Rectangle[] pages = Pages;
            Assert.Equal(2, pages.Length);
            foreach (Rectangle page in pages)
            {
                Assert.True(page.Width > page.Height, "landscape page drawn portrait: " + page);
                Assert.True(control.ClientRectangle.Contains(page), page + " not inside " + control.ClientRectangle);
            }
            Assert.True(pages[0].Right < pages[1].Left);

            Press("顯示單頁");
            TreeView tree = (TreeView)Field(form, "treeView");
            // The tree holds one document node with one child per page, in order; selecting a
            // child moves StartPage to that child's index.
            Assert.Single(tree.Nodes);
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Equal(1, control.StartPage);
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.Equal(0, control.StartPage);

            // A click on the splitter's handle hides the tree, the next one shows it again as wide as it was.
            CollapsibleSplitter splitter = (CollapsibleSplitter)Field(form, "panelSplitter");
            // A mouse message's lParam packs y in the high word and x in the low word; here that
            // is the splitter's centre.
            IntPtr onHandle = (IntPtr)((splitter.Height / 2) << 16 | (splitter.Width / 2));
            void ClickHandle()
            {
                // 0x0201 and 0x0202 are WM_LBUTTONDOWN and WM_LBUTTONUP; wParam 1 marks the left
                // button as down.
                Call(splitter, "WndProc", Message.Create(splitter.Handle, 0x0201, (IntPtr)1, onHandle));
                Call(splitter, "WndProc", Message.Create(splitter.Handle, 0x0202, IntPtr.Zero, onHandle));
            }
            // Taken before hiding, to check that the width is restored.
            int width = tree.Width;
            ClickHandle();
            Assert.False(tree.Visible);
            ClickHandle();
            Assert.True(tree.Visible);
            Assert.Equal(width, tree.Width);
        }

        [Fact]
        public void ToolbarLaysOutPagesPagesAndZooms()
        {
            Press("顯示多頁2X2");
            Assert.Equal(2, control.Rows);
            Assert.Equal(2, control.Columns);
            Press("顯示單頁");
            Assert.Equal(1, control.Rows);
            Assert.Equal(1, control.Columns);

            // With two pages, the last page is index 1; 之前 and 後面 move StartPage between the two.
            Press("末頁");
            Assert.Equal(1, control.StartPage);
            Press("之前");
            Assert.Equal(0, control.StartPage);
            Press("後面");
            Assert.Equal(1, control.StartPage);
            Press("首頁");
            Assert.Equal(0, control.StartPage);

            // fit is the zoom that AutoZoom chose for the window. 上一頁 adds 0.1 to it and turns
            // AutoZoom off, so the page grows, and 下一頁 takes the 0.1 back. The 6 compares to six
            // decimal places, which absorbs rounding in the sums.
            int width = Pages[0].Width;
            double fit = control.Zoom;
            Press("上一頁");
            Assert.Equal(fit + 0.1, control.Zoom, 6);
            Assert.False(control.AutoZoom);
            Assert.True(Pages[0].Width > width);
            Press("下一頁");
            Assert.Equal(fit, control.Zoom, 6);

            ((MenuItem)Field(form, "Percent150")).PerformClick();
            Pump();
            Assert.Equal(1.5, control.Zoom, 6);
            ((MenuItem)Field(form, "ShowToFit")).PerformClick();
            Pump();
            Assert.True(control.AutoZoom);
            Assert.Equal(fit, control.Zoom, 6);
            ((MenuItem)Field(form, "Percent150")).PerformClick();
            ((MenuItem)Field(form, "Percent100Width")).PerformClick();
            Pump();
            Assert.True(control.AutoZoom);
            Assert.Equal(fit, control.Zoom, 6);
        }

        [Fact]
        public void GridPickerSetsRowsAndColumns()
        {
            // The press on 操作 still holds the mouse when its click comes; the picker needs it back.
            ToolBar bar = (ToolBar)Field(form, "toolBar1");
            // Capture stands for the mouse still held from the press on 操作.
            bar.Capture = true;
            // held starts true, so the assertion also fails if the picker never appears.
            bool held = true;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    TableSelecter ts = open as TableSelecter;
                    if (ts == null || !ts.Visible) continue;
                    timer.Stop();
                    // Read once the picker is visible: false means the toolbar's capture was
                    // released.
                    held = bar.Capture;
                    Call(ts, "OnMouseEnter", EventArgs.Empty);
                    // An enter, a move to (45, 25) in the picker's coordinates and a click are
                    // expected to choose 2 rows by 3 columns.
                    Call(ts, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 45, 25, 0));
                    Call(ts, "OnClick", EventArgs.Empty);
                    return;
                }
            };
            timer.Start();
            Press("操作");
            timer.Dispose();
            Assert.False(held);
            Assert.Equal(2, control.Rows);
            Assert.Equal(3, control.Columns);
        }

        [Fact]
        public void PageSetupOfAPrintDocumentReachesItsPreview()
        {
            PrintDocument document = new PrintDocument();
            // Mono's dialog shows whole millimetres: 39 is 10 mm and comes back as 39.
            document.DefaultPageSettings.Margins = new Margins(39, 39, 39, 39);
            // Each page draws its margin rectangle, which gives the preview something to lay out.
            document.PrintPage += delegate (object s, PrintPageEventArgs e) { e.Graphics.DrawRectangle(Pens.Black, e.MarginBounds); };
            using (PreviewForm preview = new PreviewForm(document))
            {
                preview.Show();
                PreviewControl pages = (PreviewControl)Field(preview, "m_PreviewControl");
                // OK with no choice leaves the document's own settings at 39 margins and portrait.
                PageSetup(preview, null);
                Assert.Equal(39, document.DefaultPageSettings.Margins.Left);
                Assert.False(document.DefaultPageSettings.Landscape);

                // Choosing landscape changes the document's default settings, and the preview's
                // first page comes back wider than tall.
                PageSetup(preview, "L&andscape");
                Assert.True(document.DefaultPageSettings.Landscape);
                Rectangle page = ((Rectangle[])Field(pages, "pagePositions"))[0];
                Assert.True(page.Width > page.Height, "portrait page after landscape was chosen: " + page);
            }
        }

        [Fact]
        public void KeysClicksAndScrolling()
        {
            // In single-page view, PageDown and PageUp move StartPage by one page.
            Key(Keys.PageDown);
            Assert.Equal(1, control.StartPage);
            Key(Keys.PageUp);
            Assert.Equal(0, control.StartPage);

            // A click selects the second page of two; a double click shows it alone.
            Press("顯示多頁2頁");
            // Subscribed after the layout press, so only the click below is counted.
            int changed = 0;
            control.SelectedPageChanged += delegate { changed++; };
            Rectangle second = Pages[1];
            // Down and up 5 pixels inside the second page's rectangle make one click.
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, second.X + 5, second.Y + 5, 0));
            Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, second.X + 5, second.Y + 5, 0));
            Assert.Equal(1, changed);
            // The double click acts on the page that the click before it selected.
            Call(control, "OnDoubleClick", EventArgs.Empty);
            Pump();
            Assert.Equal(1, control.StartPage);
            Assert.Equal(1, control.Columns);

            // Zoomed past the window, the page scrolls with the keys.
            control.Zoom = 2;
            Pump();
            Rectangle before = Pages[0];
            Key(Keys.Down);
            Key(Keys.Right);
            Rectangle after = Pages[0];
            // Each arrow key scrolls 5 pixels, so the page moves 5 up and 5 left.
            Assert.Equal(before.Y - 5, after.Y);
            Assert.Equal(before.X - 5, after.X);
        }

        [Fact]
        public void ExportWritesOneImageFileAPage()
        {
            // A unique folder keeps one run's files apart from another's.
            string folder = Path.Combine(Path.GetTempPath(), "preview-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // Two pages give two PNG files; the files are deleted between exports so each
                // count sees only one export.
                control.ExportToImage(folder, true);
                string[] files = Directory.GetFiles(folder, "*.png");
                Assert.Equal(2, files.Length);
                Array.ForEach(files, File.Delete);

                control.ExportToImage(folder, false);
                files = Directory.GetFiles(folder, "*.png");
                Assert.Equal(2, files.Length);
                // Image.FromFile keeps the file open until disposal, so the image is disposed
                // before the delete; with false the first image is wider than tall.
                using (Image page = Image.FromFile(files[0]))
                    Assert.True(page.Width > page.Height);
                Array.ForEach(files, File.Delete);

                // New documents are exported before the preview repaints, each page once.
                PrintDocument doc = control.Document[0];
                control.Document = new PrintDocument[] { doc, doc };
                control.ExportToImage(folder, true);
                // Two documents of two pages each give 4 files in the emptied folder.
                Assert.Equal(4, Directory.GetFiles(folder, "*.png").Length);

                // With no page to export the progress window closes all the same.
                control.Document = new PrintDocument[] { null };
                control.ExportToImage(folder, true);
                // Two seconds for the progress window to close before the open forms are checked;
                // it is matched by class name.
                System.Threading.Thread.Sleep(2000);
                foreach (Form open in Application.OpenForms)
                    Assert.NotEqual("ProgressForm", open.GetType().Name);

                // The documents can be cleared.
                control.Document = null;
                Pump();
                Assert.Equal(0, control.PageCount);
            }
            finally
            {
                // The recursive delete runs even when an assertion fails.
                Directory.Delete(folder, true);
            }

            // 關閉 must leave the window hidden; Dispose still runs after the test.
            Press("關閉");
            Assert.False(form.Visible);
        }
    }
}
