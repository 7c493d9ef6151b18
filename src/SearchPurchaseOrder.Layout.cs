using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Lays out the tables of the purchase viewers whose designer part is written anew
    /// (SearchPurchaseOrder, SearchPurchaseInvoice, PurchaseInvoiceDetails).
    /// </summary>
    internal static class PurchaseViewerLayout
    {
        /// <summary>
        /// Gives the table its column widths and row heights (above 0 a percent, below 0 a size in
        /// pixels) and fills its cells left to right, top to bottom; null leaves a cell empty.
        /// The table and every control fill their cells.
        /// </summary>
        internal static void Table(TableLayoutPanel t, float[] columns, float[] rows, params Control[] cells)
        {
            t.Dock = DockStyle.Fill;
            t.Margin = new Padding(0);
            t.ColumnCount = columns.Length;
            t.RowCount = rows.Length;
            foreach (float c in columns)
            {
                t.ColumnStyles.Add(c > 0 ? new ColumnStyle(SizeType.Percent, c) : new ColumnStyle(SizeType.Absolute, -c));
            }
            foreach (float r in rows)
            {
                t.RowStyles.Add(r > 0 ? new RowStyle(SizeType.Percent, r) : new RowStyle(SizeType.Absolute, -r));
            }
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] == null)
                {
                    continue;
                }
                cells[i].Dock = DockStyle.Fill;
                if (cells[i] is Label)
                {
                    ((Label)cells[i]).TextAlign = ContentAlignment.MiddleLeft;
                }
                t.Controls.Add(cells[i], i % columns.Length, i / columns.Length);
            }
        }

        /// <summary>A bordered panel holding one control that fills it.</summary>
        internal static void Box(Panel p, Control inner)
        {
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Margin = new Padding(2);
            inner.Dock = DockStyle.Fill;
            p.Controls.Add(inner);
        }
    }
}
