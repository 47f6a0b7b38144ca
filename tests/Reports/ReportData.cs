using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using FlexPrinter;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests.Reports
{
    /// <summary>Test data for the reports: typed DataSets filled the way the program fills them.</summary>
    internal static class ReportData
    {
        /// <summary>
        /// Adds rows to Tables[0], every column set (strings "c{column}r{row}", amounts
        /// row*100+column, dates from 2014-02-01 on) unless skip names it; returns the DataSet.
        /// </summary>
        public static T Fill<T>(T ds, int rows, params string[] skip) where T : DataSet
        {
            DataTable table = ds.Tables[0];
            for (int r = 0; r < rows; r++)
            {
                DataRow row = table.NewRow();
                foreach (DataColumn c in table.Columns)
                    if (!c.AutoIncrement && Array.IndexOf(skip, c.ColumnName) < 0)
                        row[c] = Value(c, r);
                table.Rows.Add(row);
            }
            return ds;
        }

        public static object Value(DataColumn c, int r)
        {
            if (c.DataType == typeof(string)) return "c" + c.Ordinal + "r" + r;
            if (c.DataType == typeof(decimal)) return (decimal)(r * 100 + c.Ordinal);
            if (c.DataType == typeof(int)) return r * 100 + c.Ordinal;
            if (c.DataType == typeof(bool)) return r % 2 == 0;
            if (c.DataType == typeof(DateTime)) return new DateTime(2014, 2, 1).AddDays(c.Ordinal + r);
            throw new NotSupportedException(c.DataType.Name);
        }

        /// <summary>A plain table of text columns "c{column}r{row}" for the upload files.</summary>
        public static DataSet Plain(int columns, int rows, Action<DataRow, int> change)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("t");
            for (int c = 0; c < columns; c++) t.Columns.Add("c" + c);
            for (int r = 0; r < rows; r++)
            {
                DataRow row = t.NewRow();
                for (int c = 0; c < columns; c++) row[c] = "c" + c + "r" + r;
                change(row, r);
                t.Rows.Add(row);
            }
            return ds;
        }

        public static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".xls");
        }

        public static ISheet Sheet(string path)
        {
            using (FileStream stream = File.OpenRead(path))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        public static string Text(ISheet sheet, int row, int column)
        {
            ICell cell = sheet.GetRow(row).GetCell(column);
            if (cell == null) return "";
            if (cell.CellType == NPOI.SS.UserModel.CellType.Numeric) return cell.NumericCellValue.ToString(CultureInfo.InvariantCulture);
            if (cell.CellType == NPOI.SS.UserModel.CellType.Boolean) return cell.BooleanCellValue.ToString();
            return cell.StringCellValue;
        }

        /// <summary>
        /// Checks that sheet row sheetRow holds table row r in sheet column j taken from table
        /// column map[j]: text as is, amounts as numbers, dates in dateFormat, booleans as yes/no.
        /// </summary>
        public static void AssertRow(ISheet sheet, int sheetRow, DataTable table, int r, int[] map, string dateFormat, string yes, string no)
        {
            for (int j = 0; j < map.Length; j++)
            {
                DataColumn c = table.Columns[map[j]];
                object v = table.Rows[r][c];
                string expected = v is DBNull ? "" : v is bool ? ((bool)v ? yes : no) : v is DateTime ? ((DateTime)v).ToString(dateFormat)
                    : v is string ? (string)v : Convert.ToDouble(v).ToString(CultureInfo.InvariantCulture);
                Assert.True(expected == Text(sheet, sheetRow, j), "column " + j + " (" + c.ColumnName + "): " + expected + " != " + Text(sheet, sheetRow, j));
            }
        }

        /// <summary>The body grid's text of row r and column k.</summary>
        public static string Body(FlexDoc doc, int r, int k)
        {
            return ((FlexGrid)doc.Body.GetItem(0)).GetCell(r, k).Text;
        }

        /// <summary>The header section's grid number i, in the order the report added them.</summary>
        public static FlexGrid Header(FlexDoc doc, int i)
        {
            System.Collections.ArrayList grids = (System.Collections.ArrayList)typeof(SectionBase)
                .GetProperty("GridLists", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(doc.Header);
            return (FlexGrid)grids[i];
        }

        /// <summary>
        /// Prints the document through the preview controller and returns, for each page, the
        /// text the special cells got and the body rows the page ends at.
        /// </summary>
        public static List<KeyValuePair<string, int>> Print(FlexDoc doc)
        {
            List<KeyValuePair<string, int>> pages = new List<KeyValuePair<string, int>>();
            doc.DrawSpecialCell += delegate(object sender, DrawSpecialCellArgs e)
            {
                DrawResult dr = doc.CurrentBodyResult;
                if (dr != null) pages.Add(new KeyValuePair<string, int>(e.Cell.Text, dr.IsEnd ? -1 : dr.EndRowIndex));
            };
            PrintDocument pd = doc.Documnet;
            pd.PrintController = new PreviewPrintController();
            pd.Print();
            Assert.True(doc.Pages >= 1);
            return pages;
        }
    }
}
