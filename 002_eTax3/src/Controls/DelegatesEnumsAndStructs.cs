using System;
using System.Drawing.Printing;

namespace eTax3.Controls
{
    public delegate void AfterPageSettingEventHandler(object sender, AfterPageSettingEventArgs e);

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
    /// Field order and uint widths form a sequential native layout that is passed as a whole, so
    /// the fields must not be reordered or retyped.
    /// </summary>
    [CLSCompliant(false)]
    public struct LOGBRUSH
    {
        public uint lbStyle;
        public uint lbColor;
        public uint lbHatch;
    }

    public delegate void OnEndPageEventHandler(PrintDocument document, PrintPageEventArgs e);

    public delegate void OnEndPrintEventHandler(PrintDocument document, PrintEventArgs e, int documentIndex);

    public delegate void OnStartPageEventHandler(PrintDocument document, int pageNum, PrintPageEventArgs e);

    public delegate void OnStartPrintEventHandler(object sender, PrintDocument document, PrintEventArgs e);

    /// <summary>
    /// The field order left, top, right, bottom is the native layout and must stay as it is.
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

namespace eTax3.Facade
{
    public delegate void DownLoadProgressChangedHandler(object sender, DownLoadProgressChangedArgs e);

    public enum DownLoadProgressStateType
    {
        分析版本中 = 0,
        最新 = 1,
        系统新功能 = 2,
        下载地址 = 3,
        正在下载中 = 4,
        完成组件下载 = 5,
        全部完成 = 6,
        错误 = 7,
        其他 = 8,
    }

    /// <summary>
    /// The whole payload arrives as one byte array once the download completes.
    /// </summary>
    public delegate void DownloadCompleteHandler(byte[] dataDownloaded);

    /// <summary>
    /// Counts are int, so a download larger than int.MaxValue bytes cannot be reported through this
    /// handler.
    /// </summary>
    public delegate void DownloadProgressHandler(int bytesRead, int totalBytes);
}

namespace eTax3.Windows
{
    /// <summary>
    /// Values are distinct powers of two, so several upload kinds can be combined with bitwise OR
    /// and tested with a mask. For example, AddEmployees | Modify is 5. None is 16, not 0, so it is
    /// a bit of its own rather than the empty combination.
    /// </summary>
    public enum DJZ_SB_Upload_Type
    {
        AddEmployees = 1,
        RemoveEmployees = 2,
        Modify = 4,
        Other = 8,
        None = 16,
    }

    public enum OperatorState
    {
        ShowError = 0,
        Login = 1,
        SelectSBH = 2,
        AddEmployee = 3,
        RemoveEmployee = 4,
        Modify = 5,
        None = 6,
    }

    public delegate void UpdateProcessEvenHandler(int state, string message);
}
