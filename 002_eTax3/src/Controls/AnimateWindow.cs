/*
 * Holds animation flag values as static integer fields. Each is a distinct single bit, so several
 * can be combined with bitwise OR into one value.
 */
using System.Windows.Forms;

namespace eTax3.Controls
{
	/// <summary>
	///  The AnimateWindow class.
	///  </summary>
	public class AnimateWindow
	{
		/// <summary>
		/// Animation Types
		/// </summary>
		public static int AW_HOR_POSITIVE	=	0x00000001;
		public static int AW_HOR_NEGATIVE	=	0x00000002;
		public static int AW_VER_POSITIVE	=	0x00000004;
		public static int AW_VER_NEGATIVE	=	0x00000008;
		public static int AW_CENTER			=	0x00000010;
		/// <summary>
		/// AW_HIDE and the flags after it sit in the upper 16 bits, clear of the direction and
		/// centre bits above.
		/// </summary>
		public static int AW_HIDE			=	0x00010000;
		public static int AW_ACTIVATE		=	0x00020000;
		public static int AW_SLIDE			=	0x00040000;
		public static int AW_BLEND			=	0x00080000;
	}
}
