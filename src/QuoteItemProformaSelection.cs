using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Lists a client's open quotes, or with SelectionMethod "Delivery" its open delivery orders, for
    /// a new delivery order or invoice to take over. The opener sets SelectClientCode (and
    /// SelectionMethod) after adding the page to its panel and before Show. Select sends the chosen
    /// documents: ValueUpdated2 first (the opener clears its lines), then for each document
    /// ValueUpdated1 (its number), ValueUpdated for each line (item, quantity, unit price, total) and
    /// ValueUpdated3 (its discount %); then the list closes.
    /// </summary>
    public partial class QuoteItemProformaSelection : Form
    {
        public string connectionString = "";
        public string SelectClientCode = "";
        public string SelectionMethod = "Quote";

        public event ValueUpdatedEventHandler ValueUpdated;
        public event ValueUpdatedEventHandler ValueUpdated1;
        public event ValueUpdatedEventHandler ValueUpdated2;
        public event ValueUpdatedEventHandler ValueUpdated3;

        public QuoteItemProformaSelection()
        {
            InitializeComponent();
        }

        private string InfoTable
        {
            get { return SelectionMethod == "Delivery" ? "ClientsDeliveryOrderInfo" : "ClientsQuoteInfo"; }
        }

        private string ItemTable
        {
            get { return SelectionMethod == "Delivery" ? "ClientsDeliveryOrderItemDetails" : "ClientsQuoteItemDetails"; }
        }

        private void QuoteItemProformaSelection_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                Titlelabel.Text = SelectionMethod == "Delivery" ? "Open Delivery Orders" : "Open Quotes";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT SNo, QuoteDate, TotalPayment, DiscountPercent FROM " + InfoTable + " WHERE ClientCode = ? AND Status = 0 ORDER BY SNo", con);
                cmd.Parameters.AddWithValue("?", SelectClientCode);
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    DocumentsDataGridView.Rows.Add(dr["SNo"].ToString(), ((DateTime)dr["QuoteDate"]).ToString(MyFunctions.DateString),
                        string.Format("{0:0,0.00}", dr["TotalPayment"]), string.Format("{0:0.00}", dr["DiscountPercent"]));
                }
                dr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Selectbutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (DocumentsDataGridView.SelectedRows.Count == 0)
                {
                    MessageBox.Show("Please select at least one document.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (ValueUpdated2 != null) ValueUpdated2(this, new ValueUpdatedEventArgs(""));
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // In the list's order, whatever order the rows were selected in.
                foreach (DataGridViewRow row in DocumentsDataGridView.Rows)
                {
                    if (!row.Selected)
                    {
                        continue;
                    }
                    string sno = row.Cells[0].Value.ToString();
                    if (ValueUpdated1 != null) ValueUpdated1(this, new ValueUpdatedEventArgs(sno));
                    OleDbCommand cmd = new OleDbCommand("SELECT Details, Quantity, UnitPrice, Total FROM " + ItemTable + " WHERE ClientCode = ? AND SNo = ?", con);
                    cmd.Parameters.AddWithValue("?", SelectClientCode);
                    cmd.Parameters.AddWithValue("?", sno);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (ValueUpdated != null) ValueUpdated(this, new ValueUpdatedEventArgs(dr["Details"].ToString(), string.Format("{0:0.00}", dr["Quantity"]),
                            string.Format("{0:0,0.00}", dr["UnitPrice"]), string.Format("{0:0,0.00}", dr["Total"])));
                    }
                    dr.Close();
                    if (ValueUpdated3 != null) ValueUpdated3(this, new ValueUpdatedEventArgs(row.Cells[3].Value.ToString()));
                }
                con.Close();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
