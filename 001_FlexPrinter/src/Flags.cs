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
		Top = 1,
		Bottom = 2,
		Left = 4,
		Right = 8,
		All = Top | Bottom | Left | Right
	}

	public enum HAlignFlag
	{
		Left,
		Right,
		Center
	}

	public enum VAlignFlag
	{
		Top,
		Center,
		Bottom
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
		Hr
	}
}
