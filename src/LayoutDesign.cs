/*
 * Edits the print layout row of sales or purchase documents. On load, and on each change of kind,
 * it reads that kind's layout table and the shared PrintLayout table and builds a captioned box
 * for each column it keeps. Boxes, keyed by table, holds the boxes built for each table. Save
 * reads Boxes and runs one UPDATE per table. Columns ending in "Layout" get a choice list, other
 * non-string columns a check box, and string columns a text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace TaldeVio
{
    /// <summary>
    /// Settings > Printing Layout: the print layout values of sales or purchase documents, as
    /// MyFunctions.Get_Print_Layout_Val and the print centers read them. PrintLayoutSales or
    /// PrintLayoutPurchase hold the layout name, the show/hide flags (1 prints) and the captions;
    /// PrintLayout holds the section flags of both kinds (1 hides).
    /// </summary>
    public partial class LayoutDesign : Form
    {
        public string connectionString = "";

        // The boxes shown, by table; each box is named after its column.
        private Dictionary<string, List<Control>> Boxes = new Dictionary<string, List<Control>>();

        public LayoutDesign()
        {
            InitializeComponent();
        }

        private void LayoutDesign_Load(object sender, EventArgs e)
        {
            connectionString = new ConectionString().ConnString();
            // Setting the index raises KindcomboBox_SelectedIndexChanged, which builds the boxes,
            // so connectionString has to be set before this line.
            KindcomboBox.SelectedIndex = 0;
        }

        private void KindcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                bool sales = KindcomboBox.SelectedIndex == 0;
                Fieldspanel.SuspendLayout();
                // Both are cleared together so that Boxes matches the panel; otherwise the
                // previous kind's table would stay in Boxes and Save would write it too.
                Fieldspanel.Controls.Clear();
                Boxes.Clear();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                Add_Boxes(conn, sales ? "PrintLayoutSales" : "PrintLayoutPurchase", "");
                // The other kind's PrintLayout flags are left out; AmountInWords is shared.
                Add_Boxes(conn, "PrintLayout", sales ? "Pur" : "Sale");
                conn.Close();
                Fieldspanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // A caption and a box for each column of the table's row, except those named skip...
        private void Add_Boxes(OleDbConnection conn, string table, string skip)
        {
            DataSet ds = new DataSet();
            new OleDbDataAdapter("SELECT * FROM " + table, conn).Fill(ds);
            // Only the first row is read, so the table is expected to hold one row; an empty table
            // throws here, and the caller shows the message.
            DataRow row = ds.Tables[0].Rows[0];
            List<Control> boxes = new List<Control>();
            foreach (DataColumn c in ds.Tables[0].Columns)
            {
                // With skip "" every column is kept; with "Sale" any column whose name starts with
                // Sale is dropped.
                if (skip != "" && c.ColumnName.StartsWith(skip))
                {
                    continue;
                }
                Control box;
                if (c.ColumnName.EndsWith("Layout"))
                {
                    ComboBox combo = new ComboBox();
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo.Items.AddRange(new object[] { "Centered", "Left1", "Left2", "Window" });
                    combo.SelectedItem = row[c].ToString();
                    box = combo;
                }
                else if (c.DataType != typeof(string))
                {
                    CheckBox check = new CheckBox();
                    check.Text = table == "PrintLayout" ? "Hide" : "Print";
                    // Any nonzero stored value checks the box, and Save writes it back as 1.
                    check.Checked = Convert.ToInt32(row[c]) != 0;
                    box = check;
                }
                else
                {
                    box = new TextBox();
                    box.Text = row[c].ToString();
                    box.Dock = DockStyle.Fill;
                }
                // Save builds its SET clause from these names, so each box's name must equal its
                // column.
                box.Name = c.ColumnName;
                // Layout table captions drop the first character of the column name, so a column
                // "XName" shows as "Name"; PrintLayout columns keep their full name.
                Fieldspanel.Controls.Add(new Label
                {
                    Text = table == "PrintLayout" ? c.ColumnName : c.ColumnName.Substring(1),
                    AutoSize = true,
                    Anchor = AnchorStyles.Left
                });
                Fieldspanel.Controls.Add(box);
                boxes.Add(box);
            }
            Boxes[table] = boxes;
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                foreach (KeyValuePair<string, List<Control>> t in Boxes)
                {
                    // For boxes A and B this gives "UPDATE t SET A = ?, B = ?". There is no WHERE,
                    // so every row of the table takes these values.
                    OleDbCommand cmd = new OleDbCommand("UPDATE " + t.Key + " SET " +
                        string.Join(", ", t.Value.Select(b => b.Name + " = ?")), conn);
                    // OleDb parameters bind by position, so they are added in the same order as
                    // the names in the SET clause.
                    foreach (Control b in t.Value)
                    {
                        CheckBox check = b as CheckBox;
                        // Check boxes are stored as 1 or 0; choice lists and text boxes as their
                        // text.
                        cmd.Parameters.AddWithValue("?", check != null ? (object)(check.Checked ? 1 : 0) : b.Text);
                    }
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
                MessageBox.Show("Printing layout has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
