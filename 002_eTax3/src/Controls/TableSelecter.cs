/*
 * Shows a borderless grid popup where the mouse picks a columns-by-rows count, read back through
 * SelectedColumns, SelectedRows and Cancel once the form hides. Mouse moves update the selection
 * from the cell under the cursor and repaint. Painting grows the grid so a spare row and column
 * stay beyond the selection, and resizes the form to fit. Entering clears the cancel state and
 * sets DialogResult to OK. Leaving without a click restores cancel and sets DialogResult to
 * Cancel, and a click or loss of activation hides the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace eTax3.Controls
{
    /// <summary>
    /// Summary description for TableSelecter.
    /// </summary>
    public class TableSelecter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts true, is cleared on mouse enter, and is set again on leave unless a click came
        /// first, so it ends false only after a click inside.
        /// </summary>
        private bool cancel;
        private Brush p_brushSelectedRec;
        /// <summary>
        /// Reset on every mouse enter; set by a click so a later leave keeps the chosen size.
        /// </summary>
        private bool mouseClicked = false;

        private Pen p_penSelecteRec;

        private Brush p_brushRec;
        private Pen p_penRecEdge;
        private Pen p_penFormEdge;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Font TextFont;
        /// <summary>
        /// Height reserved under the grid for the status text, added to the form height in Paint.
        /// </summary>
        private int TextHeight = 20;
        private string Text_Print;
        private Brush brush7;
        private int selectedColumns = 1;

        private int selectedRows = 1;

        /// <summary>
        /// Grid pitch in pixels; MouseMove divides cursor coordinates by these values to find the
        /// cell.
        /// </summary>
        private int cellHeight = 20;
        private int cellWidth = 20;

        /// <summary>
        /// Visible grid size; Paint only ever increases it, never shrinks it.
        /// </summary>
        private int columns = 3;

        private int rows = 3;
        private Brush p_brushCell;


        public bool Cancel
        {
            get
            {
                return cancel;
            }
        }

        public int SelectedColumns
        {
            get
            {
                return this.selectedColumns;
            }
        }

        public int SelectedRows
        {
            get
            {
                return this.selectedRows;
            }
        }


        public TableSelecter()
        {

            //
            // Required for Windows Form Designer support
            //
            components = null;
            p_penSelecteRec = new Pen(Color.Beige, 1f);
            p_brushSelectedRec = Brushes.Beige;
            brush7 = Brushes.Gray;
            p_brushRec = Brushes.Black;
            p_brushCell = Brushes.White;
            p_penRecEdge = new Pen(SystemColors.ControlDark);
            p_penFormEdge = new Pen(Color.SlateGray, 1f);
            Text_Print = "1x1";
            TextHeight = 20;
            TextFont = new Font("Arial", 8.25f);
            cellWidth = 20;
            cellHeight = 20;
            columns = 3;
            rows = 3;
            selectedColumns = 1;
            selectedRows = 1;
            mouseClicked = false;
            cancel = true;

            // These styles together stop flicker while Paint redraws the whole grid on each
            // selection change.
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

            InitializeComponent();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The pens and the font are created in the constructor and released here; the brushes
            // come from the shared Brushes class and are left alone.
            if (disposing)
            {
                p_penSelecteRec.Dispose();
                p_penRecEdge.Dispose();
                p_penFormEdge.Dispose();
                TextFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(176, 88);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TableSelecter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TableSelecter";
            this.Click += new System.EventHandler(this.TableSelecter_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TableSelecter_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TableSelecter_MouseMove);
            this.MouseEnter += new System.EventHandler(this.TableSelecter_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.TableSelecter_MouseLeave);
            this.Deactivate += new System.EventHandler(this.TableSelecter_Deactivate);

        }
        #endregion

        private void TableSelecter_Click(object sender, System.EventArgs e)
        {
            // The flag is set before hiding, so a MouseLeave that follows does not turn the choice
            // into a cancel.
            mouseClicked = true;
            base.Hide();
        }


        /// <summary>
        /// Hides the form without changing cancel, so the result is whatever the last enter, leave
        /// or click left.
        /// </summary>
        private void TableSelecter_Deactivate(object sender, System.EventArgs e)
        {
            base.Hide();
        }

        private void TableSelecter_MouseEnter(object sender, System.EventArgs e)
        {
            mouseClicked = false;
            cancel = false;
            this.DialogResult = DialogResult.OK;
            this.Invalidate();
        }

        private void TableSelecter_MouseLeave(object sender, System.EventArgs e)
        {
            if (!mouseClicked)
                cancel = true;
            this.DialogResult = DialogResult.Cancel;
            this.Invalidate();
        }

        private void TableSelecter_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cell count is 1-based: with 20-pixel cells, a cursor at X=45, Y=10 gives 45/20+1
            // = 3 columns and 10/20+1 = 1 row.
            int nCol = e.X / cellWidth + 1;
            int nRow = e.Y / cellHeight + 1;
            bool repaint = false;
            if (nCol != selectedColumns)
            {
                repaint = true;
                selectedColumns = nCol;
            }
            if (nRow != selectedRows)
            {
                repaint = true;
                selectedRows = nRow;
            }
            if (repaint)
                this.Invalidate();
        }

        private void TableSelecter_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Keeps one unselected column and row past the selection. For example, selecting 3 of
            // 3 columns gives 3 > 2, so columns becomes 4 and the width becomes 20*4+5 = 85.
            if (selectedColumns > columns - 1)
                columns = selectedColumns + 1;
            if (selectedRows > rows - 1)
                rows = selectedRows + 1;
            this.Width = cellWidth * columns + 5;
            this.Height = cellHeight * rows + 6 + TextHeight;
            g.DrawRectangle(p_penRecEdge, 0, 0, this.Width - 1, this.Height - 1);
            // This equals cellHeight*rows+4, just below the last row; for 3 rows of 20 it is 64,
            // and the text is drawn at y=66.
            int top = (cellHeight - 1) * rows + rows + 4;
            // Shows "Cancel" while cancel is set; otherwise shows the choice, for example "3x2
            // Preview".
            if (Cancel) Text_Print = "Cancel"; else
                Text_Print = selectedColumns.ToString() + "x" + selectedRows.ToString() + " Preview";
            g.DrawString(Text_Print, TextFont, p_brushRec, 3, top + 2);

            for (int i = 0; i < columns; i++)
            {
                for (int j = 0; j < rows; j++)
                {
                    // Each cell is inset 3 pixels and drawn 2 pixels smaller than the pitch,
                    // leaving gaps between cells. Selected cells are then repainted over these in
                    // beige with the slate edge pen.
                    g.FillRectangle(p_brushCell, i * cellWidth + 3, j * cellHeight + 3, cellWidth - 2, cellHeight - 2);
                    g.DrawRectangle(p_penRecEdge, i * cellWidth + 3, j * cellHeight + 3, cellWidth - 2, cellHeight - 2);
                }
            }
            for (int i = 0; i < selectedColumns; i++)
            {
                for (int j = 0; j < selectedRows; j++)
                {
                    g.FillRectangle(p_brushSelectedRec, i * cellWidth + 3, j * cellHeight + 3, cellWidth - 2, cellHeight - 2);
                    g.DrawRectangle(p_penFormEdge, i * cellWidth + 3, j * cellHeight + 3, cellWidth - 2, cellHeight - 2);
                }
            }
        }
    }
}
