/*
 * Declares shared types for the controls: delegate signatures for page-setting, preview and print
 * events, enums for animation, splitter state and visual style, and two field-only structs laid
 * out like the Win32 LOGBRUSH and RECT.
 */
using System;
using System.Drawing.Printing;

namespace eTax3.Controls
{
    public delegate void AfterPageSettingEventHandler(object sender, AfterPageSettingEventArgs e);

    /// <summary>
    /// Each member has an explicit value, so reordering the members does not change the numbers
    /// they stand for.
    /// </summary>
    public enum AnimateMode
    {
        SlideRightToLeft = 0,
        SlideLeftToRight = 1,
        SlideTopToBottom = 2,
        SlideBottmToTop = 3,
        RollRightToLeft = 4,
        RollLeftToRight = 5,
        RollTopToBottom = 6,
        RollBottmToTop = 7,
        Blend = 8,
        ExpandCollapse = 9,
    }

    public delegate void CreatedPageInfoEventHandle(object sender, PreviewObject e);

    /// <summary>
    /// The attribute is needed because uint fields are not CLS-compliant.
    /// </summary>
    [CLSCompliant(false)]
    public struct LOGBRUSH
    {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }

    public delegate void OnEndPageEventHandler(PrintDocument document, PrintPageEventArgs e);

    /// <summary>
    /// This is the only print handler that also passes an int document index.
    /// </summary>
    public delegate void OnEndPrintEventHandler(PrintDocument document, PrintEventArgs e, int documentIndex);

    public delegate void OnStartPageEventHandler(PrintDocument document, int pageNum, PrintPageEventArgs e);

    public delegate void OnStartPrintEventHandler(object sender, PrintDocument document, PrintEventArgs e);

    /// <summary>
    /// The fields are stored as edges, not as width and height.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public delegate void SelectedPageChangedEventHandle(object sender, PreviewSelectedPageArgs e);

    public delegate void SelectedToShowPageEventHandle(object sender, EventArgs e);

    /// <summary>
    /// There are two resting states and two transitional ones.
    /// </summary>
    public enum SplitterState
    {
        Collapsed = 0,
        Expanding = 1,
        Expanded = 2,
        Collapsing = 3,
    }

    public enum VisualStyles
    {
        Mozilla = 0,
        XP = 1,
        Win9x = 2,
        DoubleDots = 3,
        Lines = 4,
    }
}
