using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// What the purchase viewers share: the layout of the designer parts written anew
    /// (SearchPurchaseOrder, SearchPurchaseInvoice, PurchaseInvoiceDetails), the step to the
    /// previous or next document and the checks before a print.
    /// </summary>
    internal static class PurchaseViewers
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

        /// <summary>
        /// The document number before (step -1) or after (step 1) the current one among those the
        /// query lists, in the order in which CheckPreviousRecord and CheckNextRecord read them.
        /// </summary>
        internal static string NeighbourRecord(string connectionString, string current, int step, string query, params object[] values)
        {
            ArrayList numbers = new ArrayList();
            OleDbConnection con = new OleDbConnection(connectionString);
            con.Open();
            OleDbCommand cmd = new OleDbCommand(query, con);
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                numbers.Add(dr["SNo"].ToString());
            }
            dr.Close();
            con.Close();
            return numbers[numbers.IndexOf(current) + step].ToString();
        }

        /// <summary>
        /// A viewer's Print: the checks that Export_Excel_File makes on the lines of the grid, the
        /// discount and the tax rates, each refused with its message; then print.
        /// </summary>
        internal static void Print_Checked(DataGridView grid, TextBox discount, TextBox[] rates, Action print)
        {
            try
            {
                MyFunctions.set_english_culture();
                int blank = 0, zero = 0;
                for (int i = 0; i < grid.Rows.Count - 1; i++)
                {
                    string name = grid.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = MyFunctions.Conc_Val_Str(grid.Rows[i].Cells[2].Value.ToString());
                    string price = MyFunctions.Conc_Val_Str(grid.Rows[i].Cells[3].Value.ToString());
                    if (name == "" || qty == "" || price == "")
                    {
                        blank = 1;
                    }
                    else if (Convert.ToDouble(qty) == 0 || Convert.ToDouble(price) == 0)
                    {
                        zero = 1;
                    }
                }
                if (grid.Rows.Count <= 1)
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (blank == 1)
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (zero == 1)
                {
                    MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (Convert.ToDouble(discount.Text) >= 100)
                {
                    MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (rates.Any(rate => Convert.ToDouble(rate.Text) >= 100))
                {
                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    print();
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (NullReferenceException)
            {
                MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
