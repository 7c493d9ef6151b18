// Stand-in for the PdfLibrary that src/ExportToPDFFormat.cs calls (a small PDF writer not served by
// any package registry). Written from that caller only: one-page PDF 1.5 files with Type1 fonts,
// text, and tables drawn as filled rectangles with column lines. Text is written as Windows-1252
// (WinAnsiEncoding); numbers use the invariant culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PdfLibrary
{
    public class PdfObject
    {
        // Numbering and xref state of the document being written. A CatalogDict (always created
        // first) and GetTrailer (always written last) reset it.
        static uint nextNum = 1;
        internal static List<KeyValuePair<uint, long>> offsets = new List<KeyValuePair<uint, long>>();
        internal static List<FontDict> fonts = new List<FontDict>();
        internal static readonly Encoding Win1252 = Encoding.GetEncoding(1252);

        public uint objectNum;

        public PdfObject() : this(false)
        {
        }

        internal PdfObject(bool reset)
        {
            if (reset)
            {
                Reset();
            }
            objectNum = nextNum++;
        }

        internal static void Reset()
        {
            nextNum = 1;
            offsets.Clear();
            fonts.Clear();
        }

        // Records the object's offset for the xref and returns "n 0 obj <body> endobj".
        internal byte[] Write(string body, long filePos, out int size)
        {
            offsets.Add(new KeyValuePair<uint, long>(objectNum, filePos));
            byte[] b = Win1252.GetBytes(objectNum + " 0 obj\r\n" + body + "\r\nendobj\r\n");
            size = b.Length;
            return b;
        }

        internal static string Num(double d)
        {
            return Math.Round(d, 3).ToString(CultureInfo.InvariantCulture);
        }

        internal static string Str(string s)
        {
            return "(" + (s ?? "").Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ")";
        }
    }

    public class CatalogDict : PdfObject
    {
        public CatalogDict() : base(true)
        {
        }

        public byte[] GetCatalogDict(uint refPageTree, long filePos, out int size)
        {
            return Write("<< /Type /Catalog /Pages " + refPageTree + " 0 R >>", filePos, out size);
        }
    }

    public class PageTreeDict : PdfObject
    {
        List<uint> kids = new List<uint>();

        public void AddPage(uint pageObjNum)
        {
            kids.Add(pageObjNum);
        }

        public byte[] GetPageTree(long filePos, out int size)
        {
            string k = string.Join(" ", kids.Select(n => n + " 0 R"));
            return Write("<< /Type /Pages /Kids [" + k + "] /Count " + kids.Count + " >>", filePos, out size);
        }
    }

    public class PageDict : PdfObject
    {
        uint parent;
        uint contents;
        PageSize pageSize;

        public void CreatePage(uint refParent, PageSize ps)
        {
            parent = refParent;
            pageSize = ps;
        }

        // Every font created for the document goes into the page's resources (not only the one
        // given here), so text in any of them is valid.
        public void AddResource(FontDict font, uint contentRef)
        {
            contents = contentRef;
        }

        public byte[] GetPageDict(long filePos, out int size)
        {
            string f = string.Join(" ", fonts.Select(x => "/" + x.font + " " + x.objectNum + " 0 R"));
            return Write("<< /Type /Page /Parent " + parent + " 0 R /MediaBox [0 0 " + pageSize.xWidth + " "
                + pageSize.yHeight + "] /Resources << /Font << " + f + " >> /ProcSet [/PDF /Text] >> /Contents "
                + contents + " 0 R >>", filePos, out size);
        }
    }

    public class FontDict : PdfObject
    {
        public string font;
        string baseFont;

        public void CreateFontDict(string resName, string baseFont)
        {
            font = resName;
            this.baseFont = baseFont;
            fonts.Add(this);
        }

        public byte[] GetFontDict(long filePos, out int size)
        {
            return Write("<< /Type /Font /Subtype /Type1 /Name /" + font + " /BaseFont /" + baseFont
                + " /Encoding /WinAnsiEncoding >>", filePos, out size);
        }
    }

    public class InfoDict : PdfObject
    {
        string info = "";

        public void SetInfo(string title, string author, string company)
        {
            info = "/Title " + Str(title) + " /Author " + Str(author) + " /Creator " + Str(company);
        }

        public byte[] GetInfoDict(long filePos, out int size)
        {
            return Write("<< " + info + " >>", filePos, out size);
        }
    }

    public class ContentDict : PdfObject
    {
        StringBuilder stream = new StringBuilder();

        public void SetStream(string s)
        {
            stream.Append(s);
        }

        public byte[] GetContentDict(long filePos, out int size)
        {
            string data = stream.ToString();
            return Write("<< /Length " + Win1252.GetByteCount(data) + " >>\r\nstream\r\n" + data + "\r\nendstream",
                filePos, out size);
        }
    }

    public class Utility
    {
        long xrefPos;

        public byte[] GetHeader(string ver, out int size)
        {
            byte[] b = PdfObject.Win1252.GetBytes("%PDF-" + ver + "\r\n%\u00e2\u00e3\u00cf\u00d3\r\n");
            size = b.Length;
            return b;
        }

        public byte[] CreateXrefTable(long fileOffset, out int size)
        {
            xrefPos = fileOffset;
            var sb = new StringBuilder("xref\r\n0 " + (PdfObject.offsets.Count + 1) + "\r\n0000000000 65535 f\r\n");
            foreach (var o in PdfObject.offsets.OrderBy(o => o.Key))
            {
                sb.Append(o.Value.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n\r\n");
            }
            byte[] b = Encoding.ASCII.GetBytes(sb.ToString());
            size = b.Length;
            return b;
        }

        public byte[] GetTrailer(uint rootObj, uint infoObj, out int size)
        {
            byte[] b = Encoding.ASCII.GetBytes("trailer\r\n<< /Size " + (PdfObject.offsets.Count + 1) + " /Root " + rootObj
                + " 0 R /Info " + infoObj + " 0 R >>\r\nstartxref\r\n" + xrefPos + "\r\n%%EOF\r\n");
            PdfObject.Reset();
            size = b.Length;
            return b;
        }
    }

    public struct PageSize
    {
        public uint xWidth, yHeight, leftMargin, topMargin, rightMargin, bottomMargin;

        public PageSize(uint width, uint height)
        {
            xWidth = width;
            yHeight = height;
            leftMargin = topMargin = rightMargin = bottomMargin = 0;
        }

        public void SetMargins(uint L, uint T, uint R, uint B)
        {
            leftMargin = L;
            topMargin = T;
            rightMargin = R;
            bottomMargin = B;
        }
    }

    // xPos and yPos: the table's left and top edges, measured from the page's left and bottom.
    public struct TableParams
    {
        public uint xPos, yPos, rowHeight;
        internal uint[] widths;

        public TableParams(uint numColumns, params uint[] widths)
        {
            this.widths = widths.Take((int)numColumns).ToArray();
            xPos = yPos = rowHeight = 0;
        }
    }

    public struct ColorSpec
    {
        internal string rgb;

        public ColorSpec(uint r, uint g, uint b)
        {
            rgb = PdfObject.Num(r / 255.0) + " " + PdfObject.Num(g / 255.0) + " " + PdfObject.Num(b / 255.0);
        }
    }

    public enum Align
    {
        LEFT,
        CENTER
    }

    public class TextAndTables
    {
        PageSize page;
        StringBuilder text = new StringBuilder();
        StringBuilder cells = new StringBuilder();
        StringBuilder rects = new StringBuilder();
        TableParams tp;
        string fill;
        uint padding;
        double x;
        uint top;
        uint y;

        public TextAndTables(PageSize ps)
        {
            page = ps;
        }

        // Starts a new table whose top edge is tp.yPos (from the bottom). CENTER centres it between
        // the margins; otherwise it starts at tp.xPos. Returns false if it is wider than the page.
        public bool SetParams(TableParams tp, ColorSpec cellFill, Align tableAlign, uint cellPadding)
        {
            this.tp = tp;
            fill = cellFill.rgb;
            padding = cellPadding;
            double usable = (double)page.xWidth - page.leftMargin - page.rightMargin;
            double width = tp.widths.Sum(w => (double)w);
            x = tableAlign == Align.CENTER ? page.leftMargin + (usable - width) / 2 : tp.xPos;
            top = y = tp.yPos;
            rects.Clear();
            cells.Clear();
            return width <= usable;
        }

        // Adds one row below the previous one; refuses (false) a row that would cross the bottom
        // margin. Each cell's text is written on one line (wrap is not done).
        public bool AddRow(bool wrap, uint fontSize, string fontRes, Align[] colAlign, params string[] cells)
        {
            if (y < page.bottomMargin + tp.rowHeight)
            {
                return false;
            }
            y -= tp.rowHeight;
            rects.Append(PdfObject.Num(x) + " " + y + " " + tp.widths.Sum(w => (double)w) + " " + tp.rowHeight + " re\r\n");
            double cx = x;
            for (int i = 0; i < tp.widths.Length && i < cells.Length; i++)
            {
                double tx = cx + padding;
                if (colAlign[i] == Align.CENTER)
                {
                    tx = cx + (tp.widths[i] - Width(cells[i], fontSize)) / 2;
                }
                this.cells.Append(Text(tx, y + 4, cells[i], fontSize, fontRes));
                cx += tp.widths[i];
            }
            return true;
        }

        public void AddText(uint x, uint yFromTop, string text, uint fontSize, string fontRes)
        {
            AddText(x, yFromTop, text, fontSize, fontRes, Align.LEFT);
        }

        // x is the left end of the text (LEFT) or its centre (CENTER); y is the baseline, measured
        // from the top of the page.
        public void AddText(uint x, uint yFromTop, string text, uint fontSize, string fontRes, Align align)
        {
            double tx = align == Align.CENTER ? x - Width(text, fontSize) / 2 : x;
            this.text.Append(Text(tx, (double)page.yHeight - yFromTop, text, fontSize, fontRes));
        }

        // Returns the drawing of the current table (filled rows, borders, column lines) and its cell
        // texts.
        public string EndTable(ColorSpec line)
        {
            var sb = new StringBuilder("q " + line.rgb + " RG " + fill + " rg 0.5 w\r\n");
            double cx = x;
            for (int i = 0; i < tp.widths.Length - 1; i++)
            {
                cx += tp.widths[i];
                sb.Append(PdfObject.Num(cx) + " " + top + " m " + PdfObject.Num(cx) + " " + y + " l\r\n");
            }
            sb.Append(rects).Append("B Q\r\n").Append(cells);
            rects.Clear();
            cells.Clear();
            return sb.ToString();
        }

        // Returns every text added with AddText since the last call.
        public string EndText()
        {
            string s = text.ToString();
            text.Clear();
            return s;
        }

        // The bottom edge (from the bottom of the page) of the last row added.
        public uint GetY()
        {
            return y;
        }

        static string Text(double x, double y, string s, uint fontSize, string fontRes)
        {
            return "BT /" + fontRes + " " + fontSize + " Tf " + PdfObject.Num(x) + " " + PdfObject.Num(y) + " Td "
                + PdfObject.Str(s) + " Tj ET\r\n";
        }

        // A rough width (half an em per character) used only for centring.
        static double Width(string s, uint fontSize)
        {
            return (s ?? "").Length * fontSize * 0.5;
        }
    }
}
