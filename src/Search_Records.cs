using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio.Forms.Search_Record
{
    /// <summary>
    /// The sales and purchase search of the main window: finds documents of one kind by number
    /// and client or vendor name, and opens the chosen one in its viewer.
    /// </summary>
    public partial class Search_Records : Form
    {
        public string connectionString = "";
        public string DateString;
        // The kind shown first: 0 (quotes) from the sales search, 3 (purchase orders) from the purchase search.
        public int FirstDocument;

        /// <summary>Each kind of document and its header table, in the order of DocumentcomboBox.</summary>
        private static readonly string[,] Documents =
        {
            { "Quote", "ClientsQuoteInfo" },
            { "Delivery Order", "ClientsDeliveryOrderInfo" },
            { "Invoice", "ClientsInvoiceInfo" },
            { "Purchase Order", "PurchaseOrderInfo" },
            { "Purchase Delivery", "PurchaseDeliveryInfo" },
            { "Purchase Invoice", "PurchaseInvoiceInfo" },
        };

        public Search_Records()
        {
            InitializeComponent();
        }

        private void Search_Records_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                DateString = MyFunctions.DateString;
                for (int i = 0; i < Documents.GetLength(0); i++)
                {
                    DocumentcomboBox.Items.Add(Documents[i, 0]);
                }
                DocumentcomboBox.SelectedIndex = FirstDocument;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Lists the documents of the chosen kind with the number and name given (blank: any).</summary>
        private void Searchbutton_Click(object sender, EventArgs e)
        {
            try
            {
                RecordsDataGridView.Rows.Clear();
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("", con);
                string where = " WHERE 1 = 1";
                if (NumbertextBox.Text.Trim() != "")
                {
                    where += " AND SNo = ?";
                    cmd.Parameters.AddWithValue("@SNo", NumbertextBox.Text.Trim());
                }
                if (NametextBox.Text.Trim() != "")
                {
                    where += " AND (Name LIKE ? OR Company LIKE ?)";
                    cmd.Parameters.AddWithValue("@Name", "%" + NametextBox.Text.Trim() + "%");
                    cmd.Parameters.AddWithValue("@Company", "%" + NametextBox.Text.Trim() + "%");
                }
                cmd.CommandText = "SELECT * FROM " + Documents[DocumentcomboBox.SelectedIndex, 1] + where;
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    int status = Convert.ToInt32(dr["Status"]);
                    RecordsDataGridView.Rows.Add(dr["SNo"].ToString(), string.Format("{0:" + DateString + "}", dr["QuoteDate"]),
                        dr["Name"].ToString(), dr["Company"].ToString(), string.Format("{0:0,0.00}", dr["TotalPayment"]),
                        status == 2 ? "Canceled" : status == 1 ? "Closed" : "Open");
                }
                dr.Close();
                con.Close();
                if (RecordsDataGridView.Rows.Count == 0)
                {
                    MessageBox.Show("No record found.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the selected document in its viewer, set to its number, as RecieptReport opens a
        /// receipt.
        /// </summary>
        private void Displaydocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                string sno = RecordsDataGridView.SelectedRows[0].Cells[0].Value.ToString();
                Form widget;
                switch (DocumentcomboBox.SelectedIndex)
                {
                    case 0: widget = new SearchQuote { QuoteNumber = sno }; break;
                    case 1: widget = new SearchDeliveryOrder { DelOrdNumber = sno }; break;
                    case 2: widget = new SearchInvoice { InvoiceNumber = sno }; break;
                    case 3: widget = new SearchPurchaseOrder { POrderNumber = sno }; break;
                    case 4: widget = new SearchPurchaseDelivery { PDelOrdNumber = sno }; break;
                    default: widget = new SearchPurchaseInvoice { PInvoiceNumber = sno }; break;
                }
                // The viewer goes in this page's panel (Rightpanel), which puts it in front and first
                // of the pages: the viewer opens its own pages (item list, client details) in
                // Parent.Controls[0], which is then the viewer itself.
                widget.TopLevel = false;
                this.Parent.Controls.Add(widget);
                widget.WindowState = FormWindowState.Maximized;
                widget.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void RecordsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Displaydocbutton_Click(sender, e);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
