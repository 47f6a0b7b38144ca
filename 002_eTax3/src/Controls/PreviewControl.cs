using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace eTax3.Controls {
  /// <summary>
  /// Component for displaying preview pages in a Control. The original Windows Forms PrintPreviewControl has
  /// the limitations of only being able to work with one PrintDocument at a time and only being able to
  /// perform tasks on each page of the PrintDocument. This control removes these limitations by providing
  /// events that are triggered before, when, and after a new PreviewPageInfo object is needed.
  /// </summary>
  [ComVisible(true)]
  public sealed partial class PreviewControl : Control
  {
    /// <summary>
    /// Occurs when the StartPage property changes.
    /// </summary>
    public event SelectedPageChangedEventHandle SelectedPageChanged;

    /// <summary>
    /// Occurs when the the mous pointer selects a page.
    /// </summary>
    public event SelectedToShowPageEventHandle SelectedToShowPage;

    /// <summary>
    /// Occurs when a new PreviewPageInfo object is created for a page.
    /// </summary>
    public event CreatedPageInfoEventHandle CreatedPageInfo;

    /// <summary>
    /// Occurs when the preview date is to be recalculated. Raising this event allows properties
    /// to be changed based on the current location, size, and zoom.
    /// </summary>
    public event EventHandler BeforeCreatePageInfo;

    private PreviewPageInfo[] info;
    private PreviewObject[] objectlist;
    private bool centerPages;
    private Point position;
    private bool antiAlias;
    private bool autoZoom;
    private int columns;
    private PrintDocument[] documents;
    private bool invalid;
    private Size controlSize;
    private bool invalidating;
    private bool layoutOk;
    private int rows;
    private Point scrollPos;
    private int startPage;
    private Size totalSize;
    private double zoom;
    private Rectangle[] pagePositions;
    private int selectedPage;
    private Size pageSize;

    private static readonly ContentAlignment anyCenter = ((ContentAlignment.TopCenter | ContentAlignment.MiddleCenter) | ContentAlignment.BottomCenter),
      anyMiddle = ((ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter) | ContentAlignment.MiddleRight),
      anyRight = ((ContentAlignment.TopRight | ContentAlignment.MiddleRight) | ContentAlignment.BottomRight),
      anyBottom = ((ContentAlignment.BottomLeft | ContentAlignment.BottomCenter) | ContentAlignment.BottomRight);

    private Cursor cursorSave = null;
    private Cursor cursorZoom = null;

    private Point mouseDown;
    private bool mouseDownState = false;
    private Metafile mfile = null;

    private int documentCount = 0;

    private ProgressWindowRunner progressWindow = null;

    /// <summary>
    /// The number of pages in this PreviewControl that may be displayed indepedantly of
    /// the number of pages in the PrintDocument.
    /// </summary>
    [Browsable(false)]
    public int PageCount {
      get { return info.Length; }
    }

    private System.Drawing.Point scrollPosition {
      get { return position; }
      set { setScrollPosition(value); }
    }

    private System.Drawing.Size scrollSize {
      get { return totalSize; }
      set { setScrollSize(value); Invalidate(); }
    }

    /// <summary>
    /// Gets or sets a value indicating whether zooming to fit all pages should occur
    /// automatically each time the PreviewControl is resized.
    /// </summary>
    public bool AutoZoom {
      get { return autoZoom; }
      set {
        if (autoZoom != value) {
          autoZoom = value;
          invalidatePreview();
        }
      }
    }


    /// <summary>
    /// Gets or sets the number of columns that are displayed horizontally in the PreviewControl.
    /// </summary>
    public int Columns {
      get { return columns; }
      set {
        if (value < 1)
          throw new ArgumentOutOfRangeException("Columns", "columns value out of range");

        columns = value;
        invalidatePreview();
      }
    }


    /// <summary>
    /// Native scroll bars are requested on the window itself. Their messages are handled in
    /// WndProc.
    /// </summary>
    protected override CreateParams CreateParams {
      get {
        CreateParams baseParams = base.CreateParams;

        baseParams.Style |= unchecked((int)Win32.WindowStyles.WS_HSCROLL);
        baseParams.Style |= unchecked((int)Win32.WindowStyles.WS_VSCROLL);
        return baseParams;
      }
    }


    /// <summary>
    /// Gets or sets an array of PrintDocument objects for which PreviewPageInfo objects
    /// are to be created and assembled in the PreviewControl.
    /// </summary>
    public PrintDocument[] Document {
      get { return documents; }
      set {
        documents = value;
        // Only non-null entries are counted, the same ones createPageInfo numbers.
        documentCount = 0;
        if (value != null)
          foreach (var document in value)
            if (document != null)
              documentCount++;
        
        InvalidatePreview();
      }
    }

    public override RightToLeft RightToLeft {
      get { return base.RightToLeft; }
      set {
        base.RightToLeft = value;
        InvalidatePreview();
      }
    }


    /// <summary>
    /// Gets or sets the number of rows that are displayed vertically in the PreviewControl.
    /// </summary>
    public int Rows {
      get { return rows; }
      set {
        if (value < 1)
          throw new ArgumentOutOfRangeException("Rows", "rows value out of range");

        rows = value;
        invalidatePreview();
      }
    }


    /// <summary>
    /// Gets or sets the number of the first page displayed in the PreviewControl.
    /// </summary>
    public int StartPage {
      get {
        // Until pages exist, only the floor of 0 applies. Once they do, a start past the last full
        // grid is pulled back, so 10 pages in a 2 x 2 grid give at most 6.
        int oldStart = startPage;

        // StartPage can be changed externally such that it makes no sense to display
        // at the current expansion level anymore, eg. 2 columns, 4 pages, start page
        // is currently at 4. Someone changes StartPage to 4.
        // Actually this is alot easier due to the behavior of Math.Min
        if (info != null)
          oldStart = Math.Min(oldStart, info.Length - rows * columns);
        // With fewer pages than grid cells the clamp goes negative, and this floor keeps it at 0.
        return Math.Max(oldStart, 0);
      }
      // The clamped StartPage is read before and after storing, so selectedPage becomes the offset
      // of the requested page inside the visible grid. With 10 pages in a 2 x 2 grid, setting 8
      // stores 8, the getter yields 6, and selectedPage is 2.
      set {
        // 1. Check bounds, allow setting to beginning of next row
        if (value < 0) value = 0;

        int oldStart = StartPage;

        // 2. Change the hidden Start Page
        startPage = value;

        // 3. Get the difference
        selectedPage = value - StartPage;

        // 4. If equal to the real start page, then refresh.
        if (selectedPage == 0) Refresh();

        // 5. Invalidate
        if (oldStart != startPage) invalidatePreview();
      }
    }


    /// <summary>
    /// Gets or sets a value indicating whether to smooth the edges of printed objects.
    /// </summary>
    public bool UseAntiAlias {
      get { return antiAlias; }
      set { antiAlias = value; }
    }


    /// <summary>
    /// Gets or sets the percentage that the PreviewPageInfo pages are expanded or horizontally
    /// squashed while being displayed in the PreviewControl. A 100% zoom factor corresponds with the
    /// printed size of the image.
    /// </summary>
    public double Zoom {
      get { return zoom; }
      set {
        if (value <= 0)
          throw new ArgumentException("Zoom factor must be > 0");

        autoZoom = false;
        zoom = value;
        invalidatePreview();
      }
    }


    // +=============+
    // | Overridding |
    // +=============+


    protected override void OnMouseDown(MouseEventArgs e) {
      base.OnMouseDown(e);

      mouseDown.X = e.X;
      mouseDown.Y = e.Y;

      if (pagePositions == null)
        return;

      mouseDownState = true;
      // The index of the rectangle under the pointer becomes selectedPage. A click outside every
      // rectangle leaves it unchanged.
      for (int i = 0; i < pagePositions.Length; i++) {
        if (pagePositions[i].Contains(new Point(e.X, e.Y))) {
          selectedPage = i;
          Refresh();
          break;
        }
      }

      // The cursor resource is loaded once and reused.
      if (cursorZoom == null) cursorZoom = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("FldPrinter.Cursor1.cur"));
      Cursor = cursorZoom;
    }


    protected override void OnMouseUp(MouseEventArgs e) {
      base.OnMouseUp(e);

      mouseDownState = false;
      Cursor = cursorSave;
    }


    protected override void OnDoubleClick(EventArgs e) {
      base.OnDoubleClick(e);

      // a double click zooms in on the selected page
      if (selectedPage != -1) {
        // selectedPage is relative to the first visible page, and adding StartPage gives the
        // absolute page.
        StartPage = (selectedPage + StartPage);

        Rows = 1;
        Columns = 1;
        // The field is written directly, so AutoZoom keeps its value, unlike with the Zoom setter.
        zoom = 1;
        Refresh();
      }

      if (SelectedToShowPage != null)
        SelectedToShowPage(this, EventArgs.Empty);
    }


    protected override void OnResize(EventArgs e) {
      // Layout is marked stale before base raises Resize.
      invalidatePreview();
      base.OnResize(e);
    }


    /// <summary>
    /// Causes the PreviewControl to reevaluate its PreviewPageInfo objects the next time
    /// the control is rendered.
    /// </summary>
    public void InvalidatePreview() {
      // Dropping info makes the next render print every document again, while invalidatePreview
      // alone only marks the layout stale.
      info = null;
      invalidatePreview();
    }


    protected override void WndProc(ref Message m) {
      switch (m.Msg) {
      case Win32.WM_HSCROLL: WM_HSCROLL(ref m); break;
      case Win32.WM_VSCROLL: WM_VSCROLL(ref m); break;
      case Win32.WM_KEYDOWN: WM_KEYDOWN(ref m); break;
      default: base.WndProc(ref m); break;
      }
    }



    public override void ResetBackColor() {
      BackColor = SystemColors.AppWorkspace;
    }


    public override void ResetForeColor() {
      ForeColor = Color.White;
    }


    /// <summary>
    /// startpage walks info in the same document-then-page order createPageInfo used, so file
    /// numbers run across all documents. A page skipped after cancel still advances the counter.
    /// </summary>
    public void ExportToImage(string folder, bool isExtra) {
      // Pages dropped by a new Document or RightToLeft are made again before they are walked.
      calculatePageInfo();
      if (objectlist == null)
        MessageBox.Show("no preview page was found.");
      else {
        int startpage = 0;
        ProgressWindowRunner exportProgress = new ProgressWindowRunner();

        for (int objindex = 0; objindex < objectlist.Length; objindex++) {
          // for PrintDocument to be printed
          for (int index = 0; index < objectlist[objindex].PageInfo.Length; index++) {
            string fileName = objectlist[objindex].Document.DocumentName + "_" + (startpage + 1).ToString();
            if (info[startpage] != null) {
              // Mono gives the pages as Bitmaps, which are scaled instead of played.
              Metafile metafile = info[startpage].Image as Metafile;
              // GDI+ writes the file itself, past MONO_IOMAP, so the path is joined for the platform.
              string path = System.IO.Path.Combine(folder, fileName + ".png");
              if (isExtra) {
                info[startpage].Image.Save(path) ;
              }
              else {
                ImageFormat format = ImageFormat.Png;
                ImageCodecInfo myImageCodecInfo = null;
                ImageCodecInfo[] iciEncoders = ImageCodecInfo.GetImageEncoders();
                foreach (ImageCodecInfo ici in iciEncoders) {
                  if (ici.FormatID == format.Guid)
                    myImageCodecInfo = ici;
                }

                // The bitmap takes the paper size in its own units, swapped for landscape, so 850
                // x 1100 becomes 1100 x 850.
                int width = objectlist[objindex].Document.DefaultPageSettings.PaperSize.Width;
                int height = objectlist[objindex].Document.DefaultPageSettings.PaperSize.Height;
                if (objectlist[objindex].Document.DefaultPageSettings.Landscape) {
                  int tempval = width;
                  width = height;
                  height = tempval;
                }

                if (exportProgress!=null && !exportProgress.isCancelled) {
                  exportProgress.SetStatusText(fileName);
                  if (metafile != null)
                  exportMetafileImage(metafile, myImageCodecInfo, width, height, path);
                  else using (Bitmap page = new Bitmap(info[startpage].Image, width, height))
                    saveBitmap(page, myImageCodecInfo, path);
                  exportProgress.RefreshStatusLabel();
                }
              }
            }

            startpage++;
          }
        }

        if (exportProgress!=null)
          exportProgress.CloseProgress();
      }
    }


    private void exportMetafileImage(Metafile metafile, ImageCodecInfo myImageCodecInfo, int width, int height, string path) {
      // A new bitmap starts transparent, so it is cleared to white before the metafile records are
      // played onto it.
      using (Bitmap bitmap = new Bitmap(width, height)) {
        using (Graphics graphics = Graphics.FromImage(bitmap)) {
          // Clear the drawing surface.
          graphics.Clear(Color.White);

          Point destPoint = new Point(0, 0);

          // The metafile is kept in a field so the enumeration callback can reach it.
          mfile = metafile;

          Graphics.EnumerateMetafileProc metaCallBack = new Graphics.EnumerateMetafileProc(this.MetafileCallback);
          graphics.EnumerateMetafile(metafile, destPoint, metaCallBack);

          saveBitmap(bitmap, myImageCodecInfo, path);
        }
      }
    }


    private void saveBitmap(Bitmap bitmap, ImageCodecInfo myImageCodecInfo, string path) {
      bitmap.Save(path, ImageFormat.Png);
    }

    // +=========+
    // | Helpers |
    // +=========+

    // Horizontal or vertical alignment converted from a content alignment value.
    private static StringAlignment GetHorizontalStringAlignment(ContentAlignment a) {
      // When several bits are set, right wins over center and center over left.
      if ((a & anyRight) != 0)
        return StringAlignment.Far;
      else if ((a & anyCenter) != 0)
        return StringAlignment.Center;
      else
        return StringAlignment.Near;
    }

    private static StringAlignment GetVerticalStringAlignment(ContentAlignment a) {
      if ((a & anyBottom) != 0)
        return StringAlignment.Far;
      else if ((a & anyMiddle) != 0)
        return StringAlignment.Center;
      else
        return StringAlignment.Near;
    }

    // Modify m to scroll an outer amount.
    private int ScrollOuter(Message m, int curPos, int maxSize) {
      // Arrow clicks move 5 pixels and page clicks 100, both kept within 0 to maxSize. During a
      // thumb drag the position comes from the high word of wParam. Other codes return curPos
      // unchanged.
      switch (Win32.LOWORD(m.WParam)) {
      case Win32.SB_LINEUP: // up arrow
        if (curPos > 5)
          curPos -= 5; 
        else
          curPos = 0;
        break;

      case Win32.SB_LINEDOWN: // down arrow
        if (curPos < maxSize - 5)
          curPos += 5;
        else 
          curPos = maxSize; 
        break; 

      // Page Down and Up
      case Win32.SB_PAGEUP:
        if (curPos > 100) {
          curPos -= 100;
        } else
          curPos = 0; 
        break;

      case Win32.SB_PAGEDOWN:
        if (curPos < maxSize - 100) {
          curPos += 100;
        } else
          curPos = maxSize; 
        break; 

      case Win32.SB_THUMBPOSITION:
      case Win32.SB_THUMBTRACK: 
        curPos = Win32.HIWORD(m.WParam);
        break;
      }
      return curPos;
    }

    /// <summary>
    /// The invalidating flag stops a nested call from starting a second render while one runs. On
    /// failure invalid is set and the exception still propagates. Invalidate runs only when info was
    /// made, as the repaint after a failure would render again, without end.
    /// </summary>
    private void calculatePageInfo() {
      if (!invalidating) {
        invalidating = true;
        try {
          // Force the control to calc its info if it hasn't yet.
          if (info == null) {
            try {
              createPageInfo();
            } catch {
              invalid = true;
              throw;
            }
            finally {
              // force display update
              if (info != null)
                Invalidate();
            }
          }
        }
        finally {
          invalidating = false;
        }
      }
    }


    /// <summary>
    /// The upper clamp runs before the floor, so content smaller than the control scrolls to 0
    /// rather than to a negative offset. Content 1500 high in a 500 high control allows Y from 0 to
    /// 1000.
    /// </summary>
    private void setScrollPosition(Point p) {
      Point oldPosition = position;
      position = p;
      
      position.X = Math.Min(position.X, totalSize.Width - this.Width);
      position.Y = Math.Min(position.Y, totalSize.Height - this.Height);

      if (position.X < 0)
        position.X = 0;

      if (position.Y < 0)
        position.Y = 0;

      Rectangle wnd = this.ClientRectangle;

      Win32.RECT area = Win32.RECT.FromXYWH(wnd.X, wnd.Y, wnd.Width, wnd.Height);

      // Contents shift by old minus new, so moving from 0 to 40 scrolls the image up by 40. Bar 0
      // is horizontal and 1 is vertical.
      try {
      Win32.ScrollWindow(new HandleRef(this, Handle), oldPosition.X - position.X, oldPosition.Y - position.Y, ref area, ref area);
      Win32.SetScrollPos(new HandleRef(this, Handle), 0, position.X, true);
      Win32.SetScrollPos(new HandleRef(this, Handle), 1, position.Y, true);
      } catch (TypeLoadException) {
        // No user32 (Mono: DllNotFound or EntryPointNotFound): repaint at the new position instead.
        Invalidate();
      }
    }


    /// <summary>
    /// nMax is one below the larger of control and content size, and nPage is the control size. For
    /// 1500 pixels of content in 500 this gives range 0 to 1499, page 500 and top thumb position
    /// 1000, the same limit setScrollPosition applies.
    /// </summary>
    private void setScrollSize(Size s) {
      totalSize = s;
      // The current position is re-clamped against the new size before the bars change.
      setScrollPosition(position);

      Win32.SCROLLINFO si = new Win32.SCROLLINFO();
      si.fMask = (uint)(Win32.ScrollInfoMask.SIF_RANGE | Win32.ScrollInfoMask.SIF_PAGE);
      si.nMin = 0;
      si.nMax = Math.Max(Height, totalSize.Height) - 1;
      si.nPage = Height;
      try {
      Win32.SetScrollInfo(new HandleRef(this, Handle), 1, si, true);

      si.fMask = (uint)(Win32.ScrollInfoMask.SIF_RANGE | Win32.ScrollInfoMask.SIF_PAGE);
      si.nMin = 0;
      si.nMax = Math.Max(Width, totalSize.Width) - 1;
      si.nPage = Width;
      Win32.SetScrollInfo(new HandleRef(this, Handle), 0, si, true);
      } catch (TypeLoadException) {
        // No native scroll bars without user32; the keys still scroll through scrollPosition.
      }
    }


    /// <summary>
    /// Width and height maxima are taken independently, so the result may match no single page.
    /// </summary>
    private Size GetInitialPageSize() {
      int maxH = 0, maxW = 0;

      //
      // Get max page size
      //
      for (int r = 0; r < rows; ++r) {
      	for (int c = 0; c < columns; ++c) {
      		int page = StartPage + c + r * columns;
      		if (page < info.Length) {
      			Size s = info[page].PhysicalSize;

      			maxH = Math.Max(maxH, s.Height);
            maxW = Math.Max(maxW, s.Width);
      		}
      	}
      }

      return new Size(maxW, maxH);
    }

    /// <summary>
    /// Renders every non-null document by printing it through a preview controller, then flattens
    /// the captured pages into info in document order. A null or empty document array yields an
    /// empty info array, so PageCount is 0, and no objectlist.
    /// </summary>
    private void createPageInfo()
    {
      bool progressWindowCreated = false;
      if (documents == null || documents.Length == 0) {
        info = new PreviewPageInfo[0];
        objectlist = null;
        return;
      }

      // Get the pages for all the documents and collect them into one big list.
      ArrayList objlist = new ArrayList();
      int totalPageCount = 0;
      int documentIndex = 0;

      foreach (PrintDocument doc in documents) {
        if (doc != null) {

          // create the progress window once
          if (!progressWindowCreated) {
            // The progress window exists only in an interactive session. Otherwise every
            // progressWindow check below is skipped and nothing can cancel.
            if (SystemInformation.UserInteractive)
              progressWindow = new ProgressWindowRunner();

            progressWindowCreated = true;
          }

          // Once cancelled, later documents are not printed, but pages already captured are kept.
          if (progressWindow!=null && progressWindow.isCancelled) {
            break;
          }

          // The document's own controller is saved and put back after Print, so the preview
          // capture leaves later printing unchanged.
          PrintController savedController = doc.PrintController;
          PreviewPrintController ppc = new PreviewPrintController();
          ppc.UseAntiAlias = UseAntiAlias;
          // documentIndex counts only non-null documents, matching documentCount, which
          // dpc_OnEndPrintEvent uses to spot the last document.
          PrintControlerWithOutDialog dpc = new PrintControlerWithOutDialog(ppc, documentIndex);
          dpc.StartPrintEvent += new OnStartPrintEventHandler(dpc_OnStartPrintEvent);
          dpc.StartPageEvent += new OnStartPageEventHandler(dpc_OnStartPageEvent);
          dpc.EndPageEvent += new OnEndPageEventHandler(dpc_OnEndPageEvent);
          dpc.EndPrintEvent += new OnEndPrintEventHandler(dpc_OnEndPrintEvent);

          doc.PrintController = dpc;
          try {
            doc.Print();
          } catch {
            // A failed document gets its controller back and ends the progress window's thread.
            doc.PrintController = savedController;
            if (progressWindow!=null)
              progressWindow.CloseProgress();
            throw;
          }

          PreviewPageInfo[] capture = ppc.GetPreviewPageInfo();
          doc.PrintController = savedController;

          objlist.Add(new PreviewObject(capture, doc, documentIndex));
          totalPageCount += capture.Length;
          documentIndex++;
        }
      }

      objectlist = new PreviewObject[objlist.Count];
      objlist.CopyTo(objectlist, 0);
      // info is sized before the events run, so BeforeCreatePageInfo sees objectlist filled and
      // info with its slots still null.
      info = new PreviewPageInfo[totalPageCount];

      if (BeforeCreatePageInfo != null)
        BeforeCreatePageInfo(this, EventArgs.Empty);

      // Call optional client event for each PrintDocument and then flatten list of PreviewPageInfos.
      int pageNumber = 0;

      for (int objectIndex = 0; objectIndex < objectlist.Length; objectIndex++) {
        // Each document's event fires before its pages are copied into info.
        if (CreatedPageInfo != null)
          CreatedPageInfo(this, objectlist[objectIndex]);

        for (int pageIndex = 0; pageIndex < objectlist[objectIndex].PageInfo.Length; pageIndex++) {
          info[pageNumber] = objectlist[objectIndex].PageInfo[pageIndex];
          pageNumber++;
        }
      }
    }


    private void invalidatePreview()
{
	layoutOk = false;
	Invalidate();
}


    /// <summary>
    /// keyData merges the key with the held modifiers, and the Control branches test for equality.
    /// Shift + Control + PageUp therefore takes the plain PageUp action, and Shift + Control + End
    /// does nothing.
    /// </summary>
    private void WM_KEYDOWN(ref Message m) {
      Keys keyData = (((Keys)((int)m.WParam)) | ModifierKeys);
      Point oldPosition = scrollPosition;
      int val = 0;
      int max = 0;
      Keys nowkey = keyData & Keys.KeyCode;

      switch (nowkey) {

      case Keys.PageUp: // page Up
        if (keyData == (Keys.PageUp | Keys.Control)) {
          // scroll left by 100 pixels
          val = oldPosition.X;
          if (val <= 100)
            val = 0;
          else
            val -= 100;

          oldPosition.X = val;
          scrollPosition = oldPosition;
        }
        else {
          // Without Control, PageUp and PageDown move the first visible page by one, not by a full
          // grid.
          if (StartPage > 0) {
            StartPage--;
          }
        }

        break;

      case Keys.PageDown: // page down
        if (keyData == (Keys.PageDown | Keys.Control)) {
          // scroll right by 100 pixels
          val = oldPosition.X;
          max = Math.Max(Width, totalSize.Width);
          if (val >= max - 100)
            val = max;
          else
            val += 100;
          oldPosition.X = val;
          scrollPosition = oldPosition;
        }
        else {
          if (StartPage < info.Length) {
            StartPage++;
          }
        }

        break;

      case Keys.End:
        // info.Length is above any valid start. The StartPage getter reports the start of the last
        // full grid instead.
        if (keyData == (Keys.End | Keys.Control)) {
          // go to the last page
          StartPage = info.Length;
        }

        break;

      case Keys.Home:
        if (keyData == (Keys.Home | Keys.Control)) {
          // go to the first page
          StartPage = 0;
        }
        break;

      case Keys.Left:
        // move left 5 pixels
        val = oldPosition.X;

        if (val <= 5)
          val = 0;
        else
          val = val - 5;

        oldPosition.X = val;
        scrollPosition = oldPosition;
        break;

      case Keys.Up:
        // move up 5 pixels
        val = oldPosition.Y;

        if (val <= 5)
          val = 0;
        else
          val = val - 5;

        oldPosition.Y = val;
        scrollPosition = oldPosition;
        break;

      case Keys.Right:
        // move right 5 pixels
        val = oldPosition.X;
        // The value may exceed the scroll limit here, and setScrollPosition clamps it.
        max = Math.Max(Width, totalSize.Width);
        if (val >= max - 5)
          val = max;
        else
          val = val + 5;

        oldPosition.X = val;
        scrollPosition = oldPosition;
        break;

      case Keys.Down:
        // move down 5 pixels
        val = oldPosition.Y;
        max = Math.Max(Height, totalSize.Height);
        if (val >= max - 5)
          val = max;
        else
          val = val + 5;

        oldPosition.Y = val;
        scrollPosition = oldPosition;
        break;
      }
    }


    private static Point PhysicalToPixels(Point a, Point b) {
      return new Point(PhysicalToPixels(a.X, b.X), PhysicalToPixels(a.Y, b.Y));
    }


    private static Size PhysicalToPixels(Size a, Point b) {
      return new Size(PhysicalToPixels(a.Width, b.X), PhysicalToPixels(a.Height, b.Y));
    }


    /// <summary>
    /// Scales by b percent of a, so a = 850 and b = 96 give 816. The product is computed in double
    /// and truncated toward zero.
    /// </summary>
    private static int PhysicalToPixels(int a, int b) {
      return (int)(a * b / 100.0);
    }


    private static Point PixelsToPhysical(Point a, Point b) {
      return new Point(PixelsToPhysical(a.X, b.X), PixelsToPhysical(a.Y, b.Y));
    }


    private static Size PixelsToPhysical(Size a, Point b) {
      return new Size(PixelsToPhysical(a.Width, b.X), PixelsToPhysical(a.Height, b.Y));
    }


    /// <summary>
    /// Inverse of PhysicalToPixels, so 816 and 96 give 850. b must be nonzero.
    /// </summary>
    private static int PixelsToPhysical(int a, int b) {
      return (int)((a * 100.0) / b);
    }


    /// <summary>
    /// Widths add up along a row, and the tallest page sets the row height. The grid is as wide as
    /// its widest row and as tall as all rows together, so a full 2 x 2 grid of 850 x 1100 pages
    /// gives 1700 x 2200. Cells past the last page add nothing. The local totalSize hides the
    /// field, which stays unchanged.
    /// </summary>
    private Size getVisibleSize() {
      Size totalSize = new Size(0, 0);
      for (int r = 0; r < rows; ++r) {
        Size tmp = new Size(0, 0);
        for (int c = 0; c < columns; ++c) {
          int page = StartPage + c + r * columns;
          if (page < info.Length) {
            Size s = info[page].PhysicalSize;
            tmp.Width += s.Width;
            tmp.Height = Math.Max(tmp.Height, s.Height);
          }
        }

        totalSize.Width = Math.Max(tmp.Width, totalSize.Width);
        totalSize.Height += tmp.Height;
      }
      return totalSize;
    }

    #region Progress events

    private void dpc_OnStartPrintEvent(object sender, PrintDocument doc, PrintEventArgs e)
    {
      if (progressWindow!=null)
        progressWindow.SetStatusText(doc.DocumentName);
    }

    private void dpc_OnStartPageEvent(PrintDocument doc, int pageNumber, PrintPageEventArgs e)
    {
      if (progressWindow!=null) {
        progressWindow.SetStatusText(doc.DocumentName + " [ " + pageNumber.ToString() + " ]");
        progressWindow.RefreshStatusLabel();
      }

      // Cancellation is tested after the status update, so the page being cancelled is still named
      // in the window.
      if (progressWindow!=null && progressWindow.isCancelled)
        e.Cancel = true;
    }

    private void dpc_OnEndPageEvent(PrintDocument doc, PrintPageEventArgs e)
    {
      if (progressWindow!=null && progressWindow.isCancelled)
        e.Cancel = true;
    }

    private void dpc_OnEndPrintEvent(PrintDocument doc, PrintEventArgs e, int documentIndex)
    {
      if (progressWindow!=null && progressWindow.isCancelled)
        // stop printing when the cancel button was pushed
        e.Cancel = true;

      // documentIndex counts non-null documents from 0, so the last one equals
      // documentCount - 1.
      if (progressWindow!=null && documentIndex == documentCount - 1)
        progressWindow.CloseProgress();
    }

    #endregion Progress events

    #region Progress window

    /// <summary>
    /// Runs the progress form on its own STA thread with its own message loop, so it stays
    /// responsive while Print blocks the calling thread. Other threads reach the form only through
    /// BeginInvoke.
    /// </summary>
    private class ProgressWindowRunner
    {
        private bool m_bClosedFrame = false;
        internal bool isCancelled = false;
        private ProgressForm m_objProgressForm;
        private System.Threading.Thread m_thread;
        private string m_strText;

        public string GetStatusText()
        {
            return this.m_strText;
        }

        /// <summary>
        /// This only stores the text, and RefreshStatusLabel moves it onto the label.
        /// </summary>
        public void SetStatusText(string value)
        {
            this.m_strText = value;
        }

        internal ProgressWindowRunner()
        {
            this.isCancelled = false;

            // create a thread
            this.m_bClosedFrame = false;
            this.m_thread = new System.Threading.Thread(
              new System.Threading.ThreadStart(this.ThreadProc));
            this.m_thread.ApartmentState = System.Threading.ApartmentState.STA;
            this.m_thread.Start();
        }

        private void ThreadProc()
        {
            try
            {
                // m_bClosedFrame is checked under the same lock CloseProgress takes, so a close
                // requested before the form exists stops it from being shown at all.
                lock (this)
                {
                    if (this.m_bClosedFrame)
                        return;

                    this.m_objProgressForm =
                      new ProgressForm(this, "");

                    this.SetText();

                    this.m_objProgressForm.Visible = true;
                }

                if (!this.m_bClosedFrame)
                    // shell for displaying a progress bar
                    System.Windows.Forms.Application.Run(
                      this.m_objProgressForm);
            }
            finally
            {
                // The form is disposed under the lock so CloseProgress never posts to a form being
                // torn down.
                lock (this)
                {
                    if (this.m_objProgressForm != null)
                    {
                        this.m_objProgressForm.Dispose();
                        this.m_objProgressForm = null;
                    }
                }
            }
        }

        /// <summary>
        /// Callable from any thread and more than once. Before the form's handle exists, it only
        /// sets the flag.
        /// </summary>
        internal void CloseProgress()
        {
            lock (this)
            {
                if (this.m_objProgressForm != null &&
                  this.m_objProgressForm.IsHandleCreated)
                    this.m_objProgressForm.BeginInvoke(
                      new System.Windows.Forms.MethodInvoker(
                      this.m_objProgressForm.Close));
                else
                    this.m_bClosedFrame = true;
            }
        }

        private void SetText()
        {
            this.m_objProgressForm.messageLabel.Text =
              "Preparing..  " + this.m_strText;
        }

        /// <summary>
        /// Updates requested before the handle exists are dropped. ThreadProc shows the latest
        /// stored text when it creates the form.
        /// </summary>
        internal void RefreshStatusLabel()
        {
            if (this.m_objProgressForm != null &&
              this.m_objProgressForm.IsHandleCreated)
                this.m_objProgressForm.BeginInvoke(
                  new System.Windows.Forms.MethodInvoker(this.SetText));
        }
    }


    private class ProgressForm : Form
    {
        private ProgressWindowRunner ParentDialog;
        private Button button1;
        internal Label messageLabel;

        internal ProgressForm(ProgressWindowRunner parent, string text)
        {
            this.InitializeComponent();

            this.ParentDialog = parent;
            this.Text = text;
            // The designed size becomes the smallest the form can shrink to.
            this.MinimumSize = this.Size;
        }

        /// <summary>
        /// isCancelled is polled by the page and print events, which set e.Cancel, and by
        /// createPageInfo before each document.
        /// </summary>
        private void button1_Click(object Sender, EventArgs ev)
        {
            this.button1.Enabled = false;
            this.messageLabel.Text = "Cancel..";
            this.ParentDialog.isCancelled = true;
            this.ParentDialog.CloseProgress();

            this.Close();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();

            this.messageLabel.Location = new System.Drawing.Point(8, 16);
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.messageLabel.Size = new System.Drawing.Size(240, 64);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Anchor = (System.Windows.Forms.AnchorStyles)
              (System.Windows.Forms.AnchorStyles.Top
              | System.Windows.Forms.AnchorStyles.Left
              | System.Windows.Forms.AnchorStyles.Right);

            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Cancel";
            this.button1.Location = new System.Drawing.Point(88, 88);
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.MaximizeBox = false;
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(256, 122);
            this.CancelButton = this.button1;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.button1);
            this.ShowInTaskbar = false;
        }
    }

    #endregion Progress window
  }
}
