// Stand-in for Microsoft.Office.Interop.Excel (the COM interop of Microsoft Excel, a host program
// that is not here). Only the members the code calls: the cells are kept in memory, and
// Workbook.SaveAs writes the one sheet ("Sheet1") to the given path as CSV text. Formatting
// (Font, alignment, Merge) is accepted and not written.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlHAlign { xlHAlignCenter = -4108 }
    public enum XlVAlign { xlVAlignCenter = -4108 }

    public class Application
    {
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        // The sheets of the workbook added last, which is Excel's active workbook.
        public Sheets Worksheets
        {
            get { return new Sheets(Workbooks.Active.Sheet); }
        }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        internal Workbook Active;

        public Workbook Add(object Template)
        {
            return Active = new Workbook();
        }
    }

    public class Workbook
    {
        internal readonly Worksheet Sheet = new Worksheet();

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local)
        {
            var csv = new StringBuilder();
            int rows = Sheet.Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
            int cols = Sheet.Values.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    object v;
                    Sheet.Values.TryGetValue(Tuple.Create(r, c), out v);
                    string s = Convert.ToString(v, CultureInfo.InvariantCulture) ?? "";
                    if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                    {
                        s = "\"" + s.Replace("\"", "\"\"") + "\"";
                    }
                    csv.Append(c > 1 ? "," : "").Append(s);
                }
                csv.Append("\r\n");
            }
            File.WriteAllText(Filename.ToString(), csv.ToString());
        }
    }

    public class Sheets
    {
        private readonly Worksheet sheet;

        internal Sheets(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        // A new workbook has one sheet, "Sheet1" (index 1).
        [IndexerName("_Default")]
        public object this[object Index]
        {
            get { return get_Item(Index); }
        }

        public object get_Item(object Index)
        {
            if (!"Sheet1".Equals(Index) && !1.Equals(Index))
            {
                throw new ArgumentException("No sheet " + Index);
            }
            return sheet;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        public Range Cells
        {
            get { return new Range(this, 1, 1); }
        }

        // A range stands for its top-left cell (Cell2 is not needed: the code only merges A7:E8
        // and writes a title into it).
        public Range get_Range(object Cell1, object Cell2)
        {
            string a = Cell1.ToString().ToUpperInvariant();
            int i = 0, col = 0;
            while (char.IsLetter(a[i]))
            {
                col = col * 26 + a[i++] - 'A' + 1;
            }
            return new Range(this, int.Parse(a.Substring(i)), col);
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, col;

        internal Range(Worksheet sheet, int row, int col)
        {
            this.sheet = sheet;
            this.row = row;
            this.col = col;
        }

        // Cells[r, c] counts from this range's top-left cell, 1-based.
        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row + Convert.ToInt32(RowIndex) - 1, col + Convert.ToInt32(ColumnIndex) - 1); }
        }

        public object Value2
        {
            get
            {
                object v;
                sheet.Values.TryGetValue(Tuple.Create(row, col), out v);
                return v;
            }
            set { sheet.Values[Tuple.Create(row, col)] = value; }
        }

        public object FormulaR1C1
        {
            get { return Value2; }
            set { Value2 = value; }
        }

        public Font Font { get; } = new Font();
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }

        public void Merge(object Across)
        {
        }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Underline { get; set; }
    }
}
