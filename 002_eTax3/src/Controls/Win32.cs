/*
 * Collects the user32 declarations for native scroll bars: style bits, scroll messages and their
 * request codes, and LOWORD/HIWORD for splitting a message parameter. It also has a RECT built
 * from position and size, and a SCROLLINFO passed to SetScrollInfo. The private constructor means
 * no instance can be created.
 */
using System;
using System.Runtime.InteropServices;

namespace eTax3.Controls
{
    /// <summary>
    /// The user32 calls, messages and styles PreviewControl uses for its native scroll bars.
    /// </summary>
    internal sealed class Win32
    {
        private Win32()
        {
        }

        [Flags]
        public enum WindowStyles : uint
        {
            WS_HSCROLL = 0x00100000,
            WS_VSCROLL = 0x00200000,
        }

        public const int WM_KEYDOWN = 0x0100;
        public const int WM_HSCROLL = 0x0114;
        public const int WM_VSCROLL = 0x0115;

        public const int SB_LINEUP = 0;
        public const int SB_LINEDOWN = 1;
        public const int SB_PAGEUP = 2;
        public const int SB_PAGEDOWN = 3;
        public const int SB_THUMBPOSITION = 4;
        public const int SB_THUMBTRACK = 5;

        public static int LOWORD(IntPtr value)
        {
            // Keeps bits 0 to 15. For example, a WM_HSCROLL wParam of 0x00320005 gives code 5
            // (SB_THUMBTRACK) here and position 0x32 = 50 from HIWORD.
            return (int)((long)value & 0xFFFF);
        }

        public static int HIWORD(IntPtr value)
        {
            return (int)(((long)value >> 16) & 0xFFFF);
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            /// <summary>
            /// Turns width and height into the exclusive right and bottom edges. For example, (10,
            /// 20, 100, 50) gives right 110 and bottom 70.
            /// </summary>
            public static RECT FromXYWH(int x, int y, int width, int height)
            {
                RECT r;
                r.left = x;
                r.top = y;
                r.right = x + width;
                r.bottom = y + height;
                return r;
            }
        }

        [Flags]
        public enum ScrollInfoMask : uint
        {
            SIF_RANGE = 0x0001,
            SIF_PAGE = 0x0002,
            SIF_POS = 0x0004,
            SIF_DISABLENOSCROLL = 0x0008,
            SIF_TRACKPOS = 0x0010,
            /// <summary>
            /// SIF_ALL leaves out SIF_DISABLENOSCROLL, which must be added separately.
            /// </summary>
            SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS,
        }

        [StructLayout(LayoutKind.Sequential)]
        public class SCROLLINFO
        {
            /// <summary>
            /// cbSize is set from the marshalled size of the structure, so callers need not fill
            /// it.
            /// </summary>
            public int cbSize = Marshal.SizeOf(typeof(SCROLLINFO));
            public uint fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32.dll")]
        public static extern bool ScrollWindow(HandleRef hWnd, int xAmount, int yAmount, ref RECT lpRect, ref RECT lpClipRect);

        [DllImport("user32.dll")]
        public static extern int SetScrollPos(HandleRef hWnd, int nBar, int nPos, bool bRedraw);

        [DllImport("user32.dll")]
        public static extern int SetScrollInfo(HandleRef hWnd, int fnBar, [In] SCROLLINFO lpsi, bool fRedraw);
    }
}
