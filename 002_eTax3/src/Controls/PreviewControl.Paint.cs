/*
 * Paints PreviewControl's pages and reports changes to the selected page. OnPaint rebuilds the
 * page info and shows a centred message on error or when there are no pages. It reuses the cached
 * layout unless layoutOk is false, then places pages on a rows-by-columns grid from StartPage.
 * Each cell's rectangle goes into pagePositions, but only cells inside the clip rectangle are
 * drawn. calculateLayout sets the zoom, cell size and scroll range, and objectOfPage maps an
 * absolute page to its PreviewObject.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace eTax3.Controls {
  public sealed partial class PreviewControl
  {
    // Gap in pixels around and between the pages.
    private const int border = 10;

    // The absolute page last reported through SelectedPageChanged.
    private int reportedPage = -1;

    public PreviewControl() {
      rows = 1;
      columns = 1;
      autoZoom = true;
      zoom = 0.3;
      startPage = 0;
      selectedPage = -1;
      centerPages = true;
      antiAlias = false;
      ResetBackColor();
      ResetForeColor();
      cursorSave = Cursor;

      // AllPaintingInWmPaint with DoubleBuffer skips a separate background erase. ResizeRedraw
      // repaints the whole control on every resize.
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
    }


    protected override bool IsInputKey(Keys keyData) {
      // The arrow keys scroll in WM_KEYDOWN instead of moving the focus.
      switch (keyData & Keys.KeyCode) {
      case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
        return true;
      }
      return base.IsInputKey(keyData);
    }


    protected override void OnPaint(PaintEventArgs e) {
      Graphics g = e.Graphics;
      using (Brush backBrush = new SolidBrush(BackColor)) {
        g.FillRectangle(backBrush, ClientRectangle);

        try {
          // An exception's message replaces the pages, and invalid is set true until a paint
          // succeeds.
          calculatePageInfo();
        } catch (Exception ex) {
          invalid = true;
          drawMessage(g, ex.Message);
          return;
        }

        if (info == null || info.Length == 0) {
          drawMessage(g, "no preview page was found.");
          return;
        }
        invalid = false;

        // calculateLayout is the step that sets layoutOk. While layoutOk stays true, the earlier
        // zoom and sizes are kept.
        if (!layoutOk)
          calculateLayout(g);

        // Pages are laid out in cells of the largest page size, centred while they fit.
        Point origin = new Point(border - position.X, border - position.Y);
        if (centerPages) {
          // Centring replaces the scroll offset on that axis. For example, Width 1000 with
          // totalSize.Width 600 puts origin.X at (1000 - 600) / 2 + 10 = 210.
          if (totalSize.Width < Width) origin.X = (Width - totalSize.Width) / 2 + border;
          if (totalSize.Height < Height) origin.Y = (Height - totalSize.Height) / 2 + border;
        }

        // Rebuilt on every paint with one slot per grid cell. Cells past the last page keep an
        // empty rectangle.
        pagePositions = new Rectangle[rows * columns];
        Point dpi = new Point((int)g.DpiX, (int)g.DpiY);
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

        for (int r = 0; r < rows; r++) {
          for (int c = 0; c < columns; c++) {
            int index = c + r * columns;
            // Cells are numbered by row. With 3 columns, r = 1 and c = 2 is index 5, showing page
            // StartPage + 5.
            int page = StartPage + index;
            if (page >= info.Length)
              continue;

            // A page is drawn at its own physical size times zoom, but the cells are spaced by
            // pageSize.
            Size size = PhysicalToPixels(info[page].PhysicalSize, dpi);
            size = new Size((int)(size.Width * zoom), (int)(size.Height * zoom));
            int x = origin.X + c * (pageSize.Width + border);
            int y = origin.Y + r * (pageSize.Height + border);
            if (RightToLeft == RightToLeft.Yes)
              x = origin.X + (columns - 1 - c) * (pageSize.Width + border);
            Rectangle box = new Rectangle(x, y, size.Width, size.Height);
            // The rectangle is stored before the clip test, so every laid-out page has one even
            // when it is not repainted.
            pagePositions[index] = box;

            if (!box.IntersectsWith(e.ClipRectangle))
              continue;

            g.FillRectangle(Brushes.White, box);
            g.DrawImage(info[page].Image, box);
            g.DrawRectangle(Pens.Black, box.X - 1, box.Y - 1, box.Width + 1, box.Height + 1);
            // selectedPage counts cells from StartPage; it is not an absolute page number.
            if (index == selectedPage) {
              using (Pen selectPen = new Pen(SystemColors.Highlight, 3))
                g.DrawRectangle(selectPen, box.X - 3, box.Y - 3, box.Width + 5, box.Height + 5);
            }
          }
        }
      }

      int selected = (selectedPage == -1) ? -1 : StartPage + selectedPage;
      // The event fires only when the absolute selection differs from the last one reported, so
      // repainting alone raises nothing new. A cleared selection (-1) is stored but not reported.
      if (selected != reportedPage) {
        reportedPage = selected;
        if (SelectedPageChanged != null && selected >= 0 && selected < info.Length)
          SelectedPageChanged(this, new PreviewSelectedPageArgs(objectOfPage(selected)));
      }
    }


    /// <summary>
    /// Fits the grid into the control when AutoZoom is set, then sizes the cells and the scroll
    /// range from the zoom.
    /// </summary>
    private void calculateLayout(Graphics g) {
      Point dpi = new Point((int)g.DpiX, (int)g.DpiY);

      if (autoZoom) {
        Size visible = PhysicalToPixels(getVisibleSize(), dpi);
        if (visible.Width > 0 && visible.Height > 0) {
          // A border is subtracted for each gap and for both outer edges. For example, Width 800
          // with 2 columns and a visible width of 1000 pixels gives zoomX = (800 - 30) / 1000 =
          // 0.77. The smaller ratio of the two axes wins, with 0.01 as the floor.
          double zoomX = (Width - border * (columns + 1)) / (double)visible.Width;
          double zoomY = (Height - border * (rows + 1)) / (double)visible.Height;
          zoom = Math.Max(Math.Min(zoomX, zoomY), 0.01);
        }
      }

      Size initial = PhysicalToPixels(GetInitialPageSize(), dpi);
      pageSize = new Size((int)(initial.Width * zoom), (int)(initial.Height * zoom));
      controlSize = Size;
      layoutOk = true;
      // For example, 2 columns 300 pixels wide with border 10 give a scroll width of 2 * 310 + 10
      // = 630.
      scrollSize = new Size(columns * (pageSize.Width + border) + border, rows * (pageSize.Height + border) + border);
    }


    private PreviewObject objectOfPage(int page) {
      // Subtracts each object's page count in turn. With objects of 3 and 4 pages, page 5 becomes
      // page 2 of the second object. A page past the total gives null.
      foreach (PreviewObject obj in objectlist) {
        if (page < obj.PageInfo.Length)
          return obj;
        page -= obj.PageInfo.Length;
      }
      return null;
    }


    private void drawMessage(Graphics g, string text) {
      using (StringFormat format = new StringFormat())
      using (Brush brush = new SolidBrush(ForeColor)) {
        format.Alignment = GetHorizontalStringAlignment(ContentAlignment.MiddleCenter);
        format.LineAlignment = GetVerticalStringAlignment(ContentAlignment.MiddleCenter);
        g.DrawString(text, Font, brush, ClientRectangle, format);
      }
    }


    private void WM_HSCROLL(ref Message m) {
      Point p = scrollPosition;
      // Scrolls within the larger of the control's width and the laid-out total width.
      p.X = ScrollOuter(m, p.X, Math.Max(Width, totalSize.Width));
      scrollPosition = p;
    }


    private void WM_VSCROLL(ref Message m) {
      Point p = scrollPosition;
      p.Y = ScrollOuter(m, p.Y, Math.Max(Height, totalSize.Height));
      scrollPosition = p;
    }


    /// <summary>
    /// Plays each record of the metafile being exported (mfile) onto the bitmap's Graphics.
    /// </summary>
    private bool MetafileCallback(EmfPlusRecordType recordType, int flags, int dataSize, IntPtr data, PlayRecordCallback callbackData) {
      // A record with no data is played with a null array. Otherwise its unmanaged bytes are first
      // copied into a managed array for PlayRecord.
      byte[] dataArray = null;
      if (data != IntPtr.Zero) {
        dataArray = new byte[dataSize];
        Marshal.Copy(data, dataArray, 0, dataSize);
      }
      mfile.PlayRecord(recordType, flags, dataSize, dataArray);
      // Returning true keeps the enumeration going through every record.
      return true;
    }
  }
}
