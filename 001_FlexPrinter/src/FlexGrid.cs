/*
 * Lays out a fixed rectangle of cells over row and column size collections and paints it with GDI+
 * into a given area. SetCell stores cells and hides the positions that spans cover. PreDrawOrDraw
 * walks rows and columns from a start position, optionally refitting row heights to their text,
 * and either paints or only measures, stopping where the area runs out vertically or horizontally.
 * It reports the last row and column reached, the height used and whether the grid is finished in
 * a DrawResult, so a section can carry on from that point.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FlexPrinter
{
	/// <summary>
	/// FlexGrid 的摘要说明。
	/// </summary>
	public class FlexGrid
	{
		/// <summary>
		/// Cell storage indexed [row, column]; slots stay null until SetCell, and GetCell then
		/// hands out default cells.
		/// </summary>
		private Cell[,] cells;
		private RowInfoCollection rowInfos;
		private ColumnInfoCollection columnInfos;
		private int defaultRowHeight = 19;
		private int defaultColumnWidth = 10;

		/// <summary>
		/// One hidden placeholder shared by every position covered by another cell's span.
		/// </summary>
		private Cell nullCell=null;

        private Font defaultFont = new Font("宋体",10);

		private SectionBase section;

		private bool autoHeight=true;

		/// <summary>
		/// cells is only assigned here, so the row and column counts stay fixed for the grid's
		/// life.
		/// </summary>
		public FlexGrid(int rowCount,int columnCount)
		{
			cells = new Cell[rowCount,columnCount];
			rowInfos = new RowInfoCollection(rowCount,this);
			columnInfos = new ColumnInfoCollection(columnCount,this);
			nullCell = new Cell(this);
			nullCell.IsShow = false;
		}

		public SectionBase Section
		{
			get{return section;}
			set{section = value;}
		}

		public bool AutoHeight
		{
			get{return autoHeight;}
			set{autoHeight = value;}
		}

        public Font DefaultFont
        {
			get{return defaultFont;}
			set{defaultFont = value;}
        }

		public int DefaultRowHeight
		{
			get
			{
				return defaultRowHeight;
			}
			set
			{
				defaultRowHeight = value;
			}
		}

		public int DefaultColumnWidth
		{
			get
			{
				return defaultColumnWidth;
			}
			set
			{
				defaultColumnWidth = value;
			}
		}

		public RowInfoCollection Rows
		{
			get
			{
				return rowInfos;
			}
		}

		public ColumnInfoCollection Columns
		{
			get
			{
				return columnInfos;
			}
		}

		public int Height
		{
			get
			{
				int height=0;
				for(int i=0;i<rowInfos.Count;i++)
				{
					height+=rowInfos.GetHeight(i);
				}
				return height;
			}
		}

        /// <summary>
        /// 获取指定行列的单元格
        /// </summary>
        /// <param name="rowIndex">行索引,非行数</param>
        /// <param name="columnIndex">列索引,非列数</param>
        /// <returns>指定行列的单元格</returns>
		public virtual Cell GetCell(int rowIndex,int columnIndex)
		{
			// An empty slot yields a fresh default cell that is not stored, so changes made to it
			// are lost unless it is passed to SetCell.
			Cell gridCell = cells[rowIndex,columnIndex];
			if(gridCell == null)
			{
				gridCell = new Cell(this);
			}
			return gridCell;
		}

        /// <summary>
        /// 设置指定行列的单元格内容
        /// </summary>
        /// <param name="rowIndex">行索引,非行数</param>
        /// <param name="columnIndex">列索引,非列数</param>
        /// <param name="gridCell">单元格对象</param>
		public void SetCell(int rowIndex,int columnIndex,Cell gridCell)
		{
			// Example: RowSpan 2 and ColumnSpan 3 at (1,1) set the five positions (1,2), (1,3),
			// (2,1), (2,2) and (2,3) to nullCell, so drawing skips them while x still advances by
			// their widths. A span past the last row or column makes the array access throw
			// IndexOutOfRangeException.
			cells[rowIndex,columnIndex] = gridCell;
			// Hidden cells get no placeholders, so their spans cover nothing.
			if(gridCell.IsShow)
			{
				if(gridCell.RowSpan!=1 || gridCell.ColumnSpan!=1)
				{
					for(int i=rowIndex;i<rowIndex+gridCell.RowSpan;i++)
					{
						for(int j=columnIndex;j<columnIndex+gridCell.ColumnSpan;j++)
						{
							if(!(i==rowIndex&&j==columnIndex))
							{
								cells[i,j] = nullCell;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 从指定的位置开始,在指定的区域内，绘制网格的内容
		/// </summary>
		/// <param name="g"></param>
		/// <param name="startRow"></param>
		/// <param name="startColumn"></param>
		/// <param name="drawArea"></param>
		/// <returns></returns>
		public DrawResult Draw(Graphics g,int startRow,int startColumn,Rectangle drawArea)
		{
			return PreDrawOrDraw(g,startRow,startColumn,drawArea,true);
		}


        /// <summary>
        /// 从指定的位置开始,在指定的区域内，绘制网格的内容
        /// </summary>
        /// <param name="g"></param>
        /// <param name="startRow"></param>
        /// <param name="startColumn"></param>
        /// <param name="drawArea"></param>
        /// <returns></returns>
		public DrawResult PreDrawOrDraw(Graphics g,int startRow,int startColumn,Rectangle drawArea,bool isDraw)
		{
			// An empty grid counts as finished with no height, using -1 for both row and column.
			if(Columns.Count == 0 || Rows.Count == 0)
			{
				return new DrawResult(-1,-1,0,true,this);
			}
			int curYPix = drawArea.Y;
 
			int usedRow = startRow;
			int usedCol = startColumn;
			bool isArriveColPix = false;
			int usedHeight=0;
			for(int rowIndex = startRow;rowIndex<Rows.Count;rowIndex++)
			{
                //指定绘图区域中最大能容纳的行数
				if(AutoHeight)
				{
					// AutoFitRowHeight recomputes every row of the grid, not just rowIndex, on
					// each pass of this loop.
					AutoFitRowHeight(rowIndex,drawArea.Width,g);
				}
				int curXPix = drawArea.X;
				int curHeight = Rows.GetHeight(rowIndex);
				// The height is counted before the fit test, so usedHeight also includes a row
				// that stops the loop.
				usedHeight+=curHeight;
				// If the row does not fit, the loop stops before touching its cells, and usedRow
				// keeps its previous value, which is startRow when even the first row is too tall.
				if(curYPix+curHeight>drawArea.Top+drawArea.Height)
				{
					break;
				}

                //指定绘图区域中最大能容纳的列数
				for(int colIndex = startColumn;colIndex<Columns.Count;colIndex++)
				{
					// index is 1 for the first column of this pass and grows by one per column,
					// widening GetCurWidth's snapping tolerance.
					int index=colIndex-startColumn+1;
					int curWidth=GetCurWidth(colIndex,drawArea,index,curXPix);

					Cell gridCell = GetCell(rowIndex,colIndex);

					// Special cells are passed to the document's OnDrawSpecialCell before their
					// size is taken and before they are painted; this needs Section and its Doc to
					// be set.
					if(gridCell.CellType == CellType.SpecialCell)
					{
                        gridCell.FlexGrid.Section.Doc.OnDrawSpecialCell(new DrawSpecialCellArgs(gridCell));
					}

					//边框所占的高度,在不需要考虑页面边距的情况下，这个参数用于处理纵向打印的情况
                    Size cellSize = GetCellSize(rowIndex, colIndex, gridCell, drawArea, index, curXPix);

					//不得不停止打印
					if(curXPix+curWidth>drawArea.X+drawArea.Width)
					{
						isArriveColPix = true;
						usedCol=colIndex-1;
						break;
					}
					else
					{
						usedCol=colIndex;
					}
					
					if(gridCell.IsShow)
					{
						// The rectangle covers the cell's whole span, but curXPix still moves by
						// only one column width, since the covered positions are nullCell and draw
						// nothing.
						Rectangle cellArea  = new Rectangle(curXPix,curYPix,cellSize.Width,cellSize.Height);
						if(isDraw)
						{
							DrawCellBackground(g,gridCell,cellArea);
							DrawCellBorder(g,gridCell,cellArea);
							DrawCellImage(g,gridCell,cellArea);
							DrawCellText(g,gridCell,cellArea);
						}
					}
					curXPix+=curWidth;
				}
				usedRow = rowIndex;
				// After a horizontal overflow the reported row is one before startRow, so the
				// result marks no row of this pass as finished, only columns up to usedCol.
				if(isArriveColPix)
				{
					usedRow = startRow-1;
				}
				else
				{
					if(curYPix+curHeight>drawArea.Top+drawArea.Height)
					{
						usedRow = rowIndex;
						break;
					}
				}
				curYPix+=curHeight;
			}
			bool isEnd=false;
			// isEnd needs both the last row and the last column to be reached, and it is computed
			// before usedCol is reset below.
			if(usedRow ==Rows.Count-1 && usedCol == Columns.Count-1)
			{
				isEnd = true;
			}
			if(!isArriveColPix)
			{
				// With no column overflow, usedCol is reset so the caller carries on from
				// the first column with the next rows.
				usedCol = -1;
			}
			return new DrawResult(usedRow,usedCol,usedHeight,isEnd,this);
		}

		/// <summary>
		/// Snaps a column to the area's right edge when its right edge lands within index pixels of
		/// it. Example: area X 0 and width 500, curXPix 400, raw width 102 and index 3: 502 lies
		/// within 497..503, so the width becomes 100 and the row ends exactly at the edge.
		/// </summary>
		private int GetCurWidth(int colIndex,Rectangle drawArea,int index,int curXPix)
		{
			int curWidth = this.Columns.GetWidthOfPix(colIndex,drawArea.Width);
			//矫正宽度
			if(curXPix+curWidth<=drawArea.X+drawArea.Width+index && curXPix+curWidth>=drawArea.X+drawArea.Width-index) 
			{
				curWidth = drawArea.X+drawArea.Width-curXPix;
			}
			return curWidth;
		}

        /// <summary>
        /// The size covers every row and column the cell spans. Widths go through GetCurWidth with
        /// the running x, so the last spanned column snaps to the edge just as a plain column does.
        /// </summary>
        private Size GetCellSize(int rowIndex, int colIndex, Cell gridCell, Rectangle drawArea, int index, int curXPix)
        {
            //获得高度
			int cellHeight=0;
			for(int j=rowIndex;j<rowIndex+gridCell.RowSpan;j++)
			{
				int curHeight = gridCell.FlexGrid.Rows.GetHeight(j);
				cellHeight+=curHeight;
			}
			//边框所占的宽高度
            int cellWidth = 0;
			for(int j=colIndex;j<colIndex+gridCell.ColumnSpan;j++)
			{
				int columnWidth = GetCurWidth(j,drawArea,index,curXPix+cellWidth);
				cellWidth+=columnWidth;
			}
            return new Size(cellWidth, cellHeight);
        }

        private void DrawCellBorder(Graphics g, Cell gridCell, Rectangle cellArea)
        {
            BordersEdgeFlag borderFlag = gridCell.Border;
            using (Pen pen = new Pen(gridCell.LineColor, gridCell.BorderLineWidth))
            {
                // The All test draws the full rectangle; each single-edge flag is then tested on
                // its own, so any mix of edges can be drawn.
                if ((BordersEdgeFlag.All & borderFlag) == BordersEdgeFlag.All)
                {
                    //画边框
                    g.DrawRectangle(pen, cellArea);
                }
                if ((BordersEdgeFlag.Top & borderFlag) == BordersEdgeFlag.Top)
                {
                    g.DrawLine(pen, cellArea.Location, new Point(cellArea.Location.X + cellArea.Width, cellArea.Location.Y));
                }
                if ((BordersEdgeFlag.Bottom & borderFlag) == BordersEdgeFlag.Bottom)
                {
                    g.DrawLine(pen, new Point(cellArea.Location.X, cellArea.Location.Y + cellArea.Height), new Point(cellArea.Location.X + cellArea.Width, cellArea.Location.Y + cellArea.Height));
                }
                if ((BordersEdgeFlag.Left & borderFlag) == BordersEdgeFlag.Left)
                {
                    g.DrawLine(pen, new Point(cellArea.Location.X, cellArea.Location.Y), new Point(cellArea.Location.X, cellArea.Location.Y + cellArea.Height));
                }
                if ((BordersEdgeFlag.Right & borderFlag) == BordersEdgeFlag.Right)
                {
                    g.DrawLine(pen, new Point(cellArea.Location.X + cellArea.Width, cellArea.Location.Y), new Point(cellArea.Location.X + cellArea.Width, cellArea.Location.Y + cellArea.Height));
                }
            }
        }

        private void DrawCellBackground(Graphics g, Cell gridCell, Rectangle cellArea)
        {
            // White means no fill, so whatever lies under a white cell is left as it is.
            if (gridCell.BackColor == Color.White)
            {
                return;
            }
            else
            {
                //设置背景颜色
                using (SolidBrush myBrush = new SolidBrush(gridCell.BackColor))
                {
                    g.FillRectangle(myBrush, cellArea);
                }
            }
        }

        private void DrawCellText(Graphics g, Cell cell, Rectangle cellArea)
        {
            HAlignFlag hAlign = cell.HAlign;
            VAlignFlag vAlign = cell.VAlign;
            SizeF sizeF = new SizeF(cellArea.Width, cellArea.Height);
            // Text is measured with the cell's size as the layout limit, so long text wraps inside
            // the cell. Example: a cell 100 wide with text 40 wide gives x = 30 for Center and x =
            // 60 for Right.
            SizeF textSize = g.MeasureString(cell.Text, cell.Font, sizeF);
            float x = 0;
            float y = 0;
            switch (hAlign)
            {
                case HAlignFlag.Left:
                    x = 0;
                    break;
                case HAlignFlag.Right:
                    x = cellArea.Width - textSize.Width;
                    break;
                case HAlignFlag.Center:
                    x = (cellArea.Width - textSize.Width) / 2;
                    break;
            }
            switch (vAlign)
            {
                case VAlignFlag.Top:
                    y = 0;
                    break;
                case VAlignFlag.Bottom:
                    y = cellArea.Height - textSize.Height;
                    break;
                case VAlignFlag.Center:
                    y = (cellArea.Height - textSize.Height) / 2;
                    break;
            }
            SolidBrush brush = new SolidBrush(cell.ForeColor);
            try
            {
                RectangleF rf = new RectangleF(cellArea.Location.X + x, cellArea.Location.Y + y, textSize.Width, textSize.Height);
                StringFormat sf = new StringFormat();
                if (hAlign == HAlignFlag.Center)
                    sf.Alignment = StringAlignment.Center;
                g.DrawString(cell.Text, cell.Font, brush, rf, sf);
                sf.Dispose();
            }
            finally
            {
                if (brush != null)
                    brush.Dispose();
            }
        }

        private void DrawCellImage(Graphics g, Cell cell, Rectangle cellArea)
        {
            ImageHAlignFlag imageHAlign = cell.ImageHAlign;
            VAlignFlag vAlign = cell.ImageVAlign;
            if (cell.Image != null)
            {
				SizeF imageSize=cell.Image.Size;

				float x = 0;
                float y = 0;
                switch (imageHAlign)
                {
                    case ImageHAlignFlag.Left:
                        x =0;
                        break;
                    case ImageHAlignFlag.Right:
                        x =cellArea.Width-imageSize.Width;
                        break;
                    case ImageHAlignFlag.Center:
                        x = (cellArea.Width - imageSize.Width) / 2;
                        break;
					// Beside-text placement uses the unwrapped text width and the cell's HAlign.
					// Example: cell 200, text 60, image 16 and Center: BeforeText gives x = 70 -
					// 16 = 54, ending where the centred text starts, and AfterText gives x = 130,
					// where it ends. Combinations not handled here keep x at 0.
					case ImageHAlignFlag.BeforeText:
					case ImageHAlignFlag.AfterText:
						int textWidth=(int)Math.Ceiling(g.MeasureString(cell.Text,cell.Font).Width);
                        x=0;
						if(imageHAlign == ImageHAlignFlag.BeforeText)
						{
							if(cell.HAlign == HAlignFlag.Center)
                                x=(cellArea.Width-textWidth)/2-imageSize.Width;
							if(cell.HAlign == HAlignFlag.Right)
								x=cellArea.Width-textWidth-imageSize.Width;
						}
						if(imageHAlign== ImageHAlignFlag.AfterText)
						{
							if(cell.HAlign == HAlignFlag.Center)
								x=(cellArea.Width+textWidth)/2;
							if(cell.HAlign == HAlignFlag.Left)
								x=textWidth;
                                
						}
						break;
    
                }
                switch (vAlign)
                {
					case VAlignFlag.Top:
						y = 0;
						break;
					case VAlignFlag.Bottom:
						y = cellArea.Height - imageSize.Height;
						break;
					case VAlignFlag.Center:
						y = (cellArea.Height - imageSize.Height) / 2;
						break;
				}
				RectangleF imageArea = new RectangleF(cellArea.Location.X + x, cellArea.Location.Y + y,imageSize.Width,imageSize.Height);
                g.DrawImage(cell.Image, imageArea);
            }
        }

        /// <summary>
        /// 自动修改单元格行的高度
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="parentWidth"></param>
        /// <param name="g"></param>
        private void AutoFitRowHeight(int rowIndex, int parentWidth, Graphics g)
        {
            // Works from the last row upward so that lower rows already have their new heights
            // when a cell spanning into them subtracts them. Example: text needing 50 pixels in a
            // cell spanning two rows, with the second row at 20, sets the top row to 50 + 2 - 20 =
            // 32.
            for (int rowIndex2 = Rows.Count - 1; rowIndex2 >= 0; rowIndex2--)
            {
                int maxHeight = 0;
                int padding = 2;
                for (int colIndex = 0; colIndex < this.Columns.Count; colIndex++)
                {
                    int lowerRowsHeight = 0;
                    Cell cell = GetCell(rowIndex2, colIndex);

                    for (int i = rowIndex2; i < rowIndex2 + cell.RowSpan; i++)
                    {
                        int rowHeight = cell.FlexGrid.Rows.GetHeight(i);
                        if (i != rowIndex2)
                        {
                            lowerRowsHeight += rowHeight;
                        }
                    }

                    int cellWidth = 0;

                    for (int i = colIndex; i < colIndex + cell.ColumnSpan; i++)
                    {
                        int columnWidth = cell.FlexGrid.Columns.GetWidthOfPix(i, parentWidth);
                        cellWidth += columnWidth;
                    }
					// Text is wrapped at the summed pixel width of the spanned columns, and 2
					// pixels of padding are added.
					int curHeight = (int)g.MeasureString(cell.Text,cell.Font,cellWidth).Height+padding-lowerRowsHeight;
					maxHeight = Math.Max(maxHeight, curHeight);
                }
                // The row takes the tallest cell's need, so it can shrink as well as grow, and
                // this replaces any height set earlier with SetHeight.
                Rows.SetHeight(rowIndex2, maxHeight);
            }
        }
	}
}
