using System;

namespace FlexPrinter
{
	/// <summary>
	/// セルの罫線 (ビットマスク)
	/// </summary>
	[Flags]
	public enum BordersEdgeFlag
	{
		None = 0,
		TopEdge = 1,
		BottomEdge = 2,
		LeftEdge = 4,
		RightEdge = 8,
		FourEdge = TopEdge | BottomEdge | LeftEdge | RightEdge,
		All = FourEdge,
		Top = TopEdge,
		Bottom = BottomEdge,
		BOTTOM = BottomEdge,
		Left = LeftEdge,
		Right = RightEdge
	}

	public enum HAlignFlag
	{
		Left,
		Right,
		Center,
		LEFT = Left,
		RIGHT = Right,
		CENTER = Center,
		HAlignLeft = Left,
		HAlignRight = Right,
		HAlignCenter = Center
	}

	public enum VAlignFlag
	{
		Top,
		Center,
		Bottom,
		Middle = Center,
		MIDDLE = Center,
		VAlignCenter = Center
	}

	public enum ImageHAlignFlag
	{
		Left,
		Right,
		Center,
		BeforeText,
		AfterText
	}

	/// <summary>
	/// セルの種類: PageNoCell はページ番号を付け、SpecialCell は DrawSpecialCell を発生させる
	/// </summary>
	public enum CellType
	{
		NormalCell,
		PageNoCell,
		SpecialCell,
		TABLET,
		FanWen,
		Hr,
		PageNo = PageNoCell,
		PageNumber = PageNoCell,
		Special = SpecialCell
	}
}
