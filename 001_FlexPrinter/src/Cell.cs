/*
 * Holds one grid cell's content and drawing settings: its text, font, colours, image and their
 * alignment, border edges and pen, spans, visibility and a free tag. The owning FlexGrid reads
 * these when it measures and paints the cell. The cell reaches back through that grid for its
 * default font and, for page-number cells, through the grid's section to the document's current
 * page index.
 */
using System.Drawing;

namespace FlexPrinter
{
	/// <summary>
	/// GridCell 的摘要说明。
	/// </summary>
	public class Cell
	{
		/// <summary>
		/// Owning grid; every constructor needs it, and both Font and Text read through it.
		/// </summary>
		private FlexGrid flexGrid;
		private Font  cellFont;
		private BordersEdgeFlag borders=BordersEdgeFlag.All;
		private VAlignFlag vAlign=VAlignFlag.Center;
		private HAlignFlag hAlign=HAlignFlag.Left;
		private VAlignFlag imageVAlign= VAlignFlag.Center;
		private ImageHAlignFlag imageHAlign= ImageHAlignFlag.BeforeText;
		private string text="";
		private Color backColor=Color.White;
		private Color foreColor=Color.Black;
		private Image image=null;

		/// <summary>
		/// Spans count rows and columns from the cell's own position; FlexGrid.SetCell hides the
		/// other positions they cover.
		/// </summary>
		private int rowSpan=1;
		private int columnSpan=1;

		private bool isShow=true;
		private float borderLineWidth = 0.5F;
        private Color lineColor = Color.Black;

		private CellType cellType= CellType.NormalCell;

		private object tag=null;

		public Cell(FlexGrid flexGrid)
		{
			this.flexGrid=flexGrid;
		}

		/// <summary>
		/// Full constructor; unlike the shorter ones it also sets the colours and vertical
		/// alignment, while the others keep a White background, Black text and centred vertical
		/// alignment.
		/// </summary>
		public Cell(FlexGrid flexGrid,string text,Font textFont
            ,Color backColor,Color foreColor,int rowSpan,int columnSpan,HAlignFlag hAlign,VAlignFlag vAlign)
		{
			this.flexGrid=flexGrid;
			this.cellFont = textFont;
			this.rowSpan=rowSpan;
			this.ColumnSpan=columnSpan;
			this.backColor=backColor;
			this.foreColor=foreColor;
			
			this.text=text;
			this.hAlign=hAlign;
			this.vAlign=vAlign;
		}

        public Cell(FlexGrid flexGrid, string text, Font textFont
            , int rowSpan, int columnSpan, HAlignFlag hAlign)
        {
            this.flexGrid = flexGrid;
            this.cellFont = textFont;
            this.rowSpan = rowSpan;
            this.columnSpan = columnSpan;
            this.hAlign = hAlign;
            this.text = text;
        }

        public Cell(FlexGrid flexGrid, string text
            , int rowSpan, int columnSpan, HAlignFlag hAlign)
        {
            this.flexGrid = flexGrid;
            this.rowSpan = rowSpan;
            this.columnSpan = columnSpan;
            this.hAlign = hAlign;
            this.text = text;
        }

		/// <summary>
		///边框的宽度 
		/// </summary>
		public float BorderLineWidth
		{
			get{ return borderLineWidth;}
			set{ borderLineWidth = value;}
		}

		public Color LineColor
		{
			get{return lineColor;}
			set{lineColor = value;}
		}

		public bool IsShow
		{
			get{return isShow;}
			set{isShow = value;}
		}

		public FlexGrid FlexGrid
		{
			get{return flexGrid;}
		}

		public BordersEdgeFlag Border
		{
			get{return borders;}
			set{borders=value;}
		}

		public VAlignFlag VAlign
		{
			get{return vAlign;}
			set{vAlign = value;}
		}

		public HAlignFlag HAlign
		{
			get{return hAlign;}
			set{hAlign = value;}
		}

		public VAlignFlag ImageVAlign
		{
			get{return imageVAlign;}
			set{imageVAlign = value;}
		}

		public ImageHAlignFlag ImageHAlign
		{
			get{return imageHAlign;}
			set{imageHAlign = value;}
		}

		public Font Font
		{
			// A null cell font falls back to the grid's DefaultFont at read time, so later changes
			// to that default still reach cells that have no font of their own.
			get{
				if(cellFont == null)
					return flexGrid.DefaultFont;
				else
					return cellFont;
			}
			set{
				cellFont = value;
			}
		}

		public string Text
		{
			get{
                // Page-number cells append the document's current page index, wrapped in 第…页,
                // after the stored text and read it fresh on every get; this needs the grid to sit
                // in a section whose Doc is set.
                if (cellType == CellType.NormalCell)
                    return text;
                else if (cellType == CellType.PageNoCell)
                    return text + "第" + FlexGrid.Section.Doc.CurrentPageIndex().ToString() + "页";
                else
                    return text;
            }
			set{ text = value;}
		}

		public Color BackColor
		{
			get{return backColor;}
			set{backColor = value;}
		}

		public Color ForeColor
		{
			get{return foreColor;}
			set{foreColor = value;}
		}

		public Image Image
		{
			get{return image;}
			set{image = value;}
		}

		public int RowSpan
		{
			get{return rowSpan;}
			set{rowSpan = value;}
		}

		public int ColumnSpan
		{
			get{return columnSpan;}
			set{columnSpan = value;}
		}

		public CellType CellType
		{
			get{return cellType;}
			set{cellType = value;}
		}

		public object Tag
		{
			get{return tag;}
			set{tag = value;}
		}
	}
}
