/*
 * Holds an ordered list of grids and page breaks and paints or measures them down one area. Draw
 * starts at a given entry, stacks each finished grid below the one before, and stops at a page
 * break or at a grid that runs out of room. It returns a DrawResult from which drawing can resume.
 */
using System;
using System.Drawing;
using System.Collections;

namespace FlexPrinter
{
	/// <summary>
	/// Section 的摘要说明。
	/// </summary>
	public class SectionBase
	{
		private ArrayList gridLists = new ArrayList();
		public SectionBase()
		{
		}

        public void Add(FlexGrid grid)
        {
            gridLists.Add(grid);
            // Linking the grid back to this section is what special and page-number cells rely on
            // to reach the document.
            grid.Section = this;
        }

		protected ArrayList GridLists
		{
			get{return gridLists;}
		}

		private FlexDoc flexDoc=null;

		public FlexDoc Doc
		{
			get{return flexDoc;}
			set{flexDoc=value;}
		}

		public DrawResult Draw(Graphics g,Rectangle drawArea,bool isDraw)
		{
			if(gridLists.Count != 0)
			{
				return Draw(g,gridLists[0],0,0,drawArea,isDraw);
			}
			else
			{
				return new DrawResult(-1,-1,0,true,null);
			}
		}

		public  DrawResult PreCalHeight(Graphics g,Rectangle drawArea)
		{
			if(gridLists.Count != 0)
			{
				return Draw(g,gridLists[0],0,0,drawArea,false);
			}
			else
			{
				return new DrawResult(-1,-1,0,true,null);
			}
		}

		public DrawResult Draw(Graphics g,object gridObject,int startRow,int startColumn,Rectangle drawArea,bool isDraw)
		{
			Rectangle realDrawArea=new Rectangle(drawArea.Location,drawArea.Size);
			bool startFlag = false;
			int usedHeight=0;
			for(int i=0;i<gridLists.Count;i++)
			{
                // Entries are matched with Equals; if gridObject is not in the list, every entry
                // is skipped and the final result below is returned.
                if (!gridLists[i].Equals(gridObject) && !startFlag)
				{
					continue;
				}
                if (gridLists[i].Equals(gridObject))
				{
					startFlag = true;
				}
                if (gridLists[i] is PageBreak)
				{
					// A break returns the entry after it as the resume point with IsEnd false,
					// while a trailing break ends the section.
					if(i != (gridLists.Count - 1))
					{
						return new DrawResult(-1,-1,usedHeight,false,gridLists[i+1]);
					}
					else
					{
						return new DrawResult(-1,-1,usedHeight,true,gridLists[i]);
					}
				}
                if (gridLists[i] is FlexGrid)
				{
					FlexGrid grid = (FlexGrid)gridLists[i];

					DrawResult drawResult = grid.PreDrawOrDraw(g,startRow,startColumn,realDrawArea,isDraw);
					usedHeight+=drawResult.UsedHeight;
					if(drawResult.IsEnd)
					{
						if(i == gridLists.Count -1)
						{
							return new DrawResult(-1,-1,usedHeight,true,gridLists[i]);
						}
						// A finished grid moves the area down by its used height, and the next
						// grid starts at row and column 0.
						realDrawArea.Y+=drawResult.UsedHeight;
						realDrawArea.Height-=drawResult.UsedHeight;
						startRow=0;
						startColumn=0;
					}
					else
					{
						return drawResult;
					}
				}
			}
			return new DrawResult(-1,-1,0,true,null);
		}
	}
}
