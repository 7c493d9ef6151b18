/*
 * Records money received from a client. Load proposes the next receipt number and lists the
 * clients. Choosing a client fills the grid with that client's open invoices. Save spreads the
 * amount over the ticked invoices in grid order and writes, in one transaction, the per-invoice
 * payments, the invoice updates, the receipt and its payment details. Save takes each invoice's
 * balance from the grid text rather than rereading it, so the grid is reloaded whenever the client
 * changes or an opened invoice reports an update.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// A new receipt: the amount received from a client and how it was paid. The amount settles the
    /// ticked invoices in the list in turn, each up to its balance; what is left over is kept as an
    /// advance payment (PayWithoutInvoice). With no invoice ticked the whole amount is an advance.
    /// Saved to ClientsRecieptInfo, ClientsReceiptInvoicePayment and PaymentDetails; the invoices'
    /// Paid and Balance change with it.
    /// </summary>
    public partial class NewReciept : Form
    {
        /// <summary>
        /// Set in Load; each query opens its own connection with it.
        /// </summary>
        public string connectionString = "";

        public NewReciept()
        {
            InitializeComponent();
        }

        private void NewReciept_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = MyFunctions.DateString;
                // The cheque picker uses the same display pattern. Save stores its value only in
                // Cheque mode.
                ChequeDateTimePicker.Format = DateTimePickerFormat.Custom;
                ChequeDateTimePicker.CustomFormat = MyFunctions.DateString;
                // The designer lists "Cash" first, so a new receipt starts as cash.
                PaymentModecomboBox.SelectedIndex = 0;

                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // A new receipt's number is MAX(SNo) + 1; 1 on an empty table.
                OleDbDataReader dr = new OleDbCommand("SELECT MAX(SNo) AS RowID FROM ClientsRecieptInfo", conn).ExecuteReader();
                dr.Read();
                // Example: if MAX(SNo) is 41, the box shows "42".
                SNotextBox.Text = (dr["RowID"] == DBNull.Value ? 1 : Convert.ToInt32(dr["RowID"]) + 1).ToString();
                dr.Close();
                dr = new OleDbCommand("SELECT ClientCode, BillClientName FROM QuoteClientDetails ORDER BY ClientCode", conn).ExecuteReader();
                while (dr.Read())
                {
                    // The client code comes first and is followed by a space, which ClientCode
                    // relies on.
                    ClientsNamecomboBox.Items.Add(dr["ClientCode"].ToString() + " | " + dr["BillClientName"].ToString());
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private string ClientCode()
        {
            // Returns the text before the first space, e.g. "C007 | Name" gives "C007". With no
            // selection SelectedItem is null and this throws, so callers run only once a client is
            // chosen.
            return ClientsNamecomboBox.SelectedItem.ToString().Split(' ')[0];
        }

        // The client's invoices that are not cancelled and still have a balance, oldest first.
        private void ClientsNamecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing first keeps a reload or a change of client from mixing lists and drops
                // any earlier ticks.
                InvoicesdataGridView.Rows.Clear();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Invoices with Status 2 or no balance are left out.
                OleDbCommand cmd = new OleDbCommand("SELECT SNo, QuoteDate, TotalPayment, Balance FROM ClientsInvoiceInfo WHERE ClientCode = ? AND Status <> 2 AND Balance > 0 ORDER BY SNo", conn);
                cmd.Parameters.AddWithValue("@ClientCode", ClientCode());
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The cells are: tick (false), invoice number, date, total and balance. Save
                    // reads cells 0, 1 and 4.
                    InvoicesdataGridView.Rows.Add(false, dr["SNo"].ToString(), Convert.ToDateTime(dr["QuoteDate"]).ToString(MyFunctions.DateString),
                        string.Format("{0:0,0.00}", dr["TotalPayment"]), string.Format("{0:0,0.00}", dr["Balance"]));
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // Double-clicking an invoice opens it; a change or a cancel there reloads the list.
        private void InvoicesdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the header row gives RowIndex -1.
                if (e.RowIndex < 0)
                {
                    return;
                }
                InvoiceDetails child = new InvoiceDetails();
                child.TopLevel = false;
                // The invoice form is hosted inside the first control of this form's parent.
                // Without a parent this throws, and the error is shown.
                this.Parent.Controls[0].Controls.Add(child);
                child.SelectedClientCode = ClientCode();
                child.InvoiceNumber = InvoicesdataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
                child.ValueUpdated += new ValueUpdatedEventHandler(InvoiceDetails_ValueUpdated);
                child.ValueUpdated1 += new ValueUpdatedEventHandler(InvoiceDetails_ValueUpdated);
                child.WindowState = FormWindowState.Maximized;
                child.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InvoiceDetails_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            // Reruns the selection handler for the same client, which refreshes the balances and
            // clears the ticks.
            ClientsNamecomboBox_SelectedIndexChanged(sender, EventArgs.Empty);
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                string amounttext = MyFunctions.Conc_Val_Str(AmounttextBox.Text);
                // An empty amount box counts as 0, and Save rejects it.
                double amount = amounttext == "" ? 0 : Convert.ToDouble(amounttext);
                if (ClientsNamecomboBox.SelectedIndex < 0 || amount <= 0)
                {
                    MessageBox.Show("Please select a client and enter the amount received.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string mode = PaymentModecomboBox.Text;
                string status = "False";
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // The client's billing details are read before the transaction starts and are
                // copied into the receipt row.
                OleDbCommand cmd = SearchPurchaseInvoice.CommandWithValues("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", conn, null, ClientCode());
                OleDbDataReader dr = cmd.ExecuteReader();
                dr.Read();
                object[] client = { dr["BillClientName"].ToString(), dr["BillCompanyName"].ToString(), dr["BillAddress"].ToString(), dr["BillPhone"].ToString() };
                dr.Close();
                OleDbTransaction trans = conn.BeginTransaction();
                try
                {
                    // left is the part of the amount not yet applied. total adds up the full
                    // balances of the invoices that get paid.
                    double left = amount, total = 0;
                    string invoices = "";
                    foreach (DataGridViewRow row in InvoicesdataGridView.Rows)
                    {
                        // Unticked invoices are skipped, and so are ticked ones reached after the
                        // money runs out. Skipped invoices are left out of both the invoice list
                        // and the total.
                        if (!(bool)row.Cells[0].Value || left <= 0)
                        {
                            continue;
                        }
                        string invoice = row.Cells[1].Value.ToString();
                        double balance = Convert.ToDouble(MyFunctions.Conc_Val_Str(row.Cells[4].Value.ToString()));
                        // Example: an amount of 1,000 with ticked balances 600 and 700 pays 600
                        // (left 400), then 400 (left 0, balance 300). The total is 1,300 and
                        // nothing is left for an advance.
                        double paid = Math.Min(left, balance);
                        // Rounding keeps a floating-point remainder from counting as money left
                        // over.
                        left = Math.Round(left - paid, 2);
                        // Adds the full balance, not the amount paid, so TotalPayment is what
                        // these invoices owed before this receipt.
                        total += balance;
                        invoices = invoices == "" ? invoice : invoices + ", " + invoice;
                        SearchPurchaseInvoice.CommandWithValues("INSERT INTO ClientsReceiptInvoicePayment (ReceiptNo, InvoiceNo, PaymentOption, PaidAmount, BalanceAmount) VALUES (?, ?, ?, ?, ?)",
                            conn, trans, SNotextBox.Text, invoice, mode, paid, Math.Round(balance - paid, 2)).ExecuteNonQuery();
                        // Paid grows by this payment, while Balance is set from the grid's balance
                        // minus the payment.
                        SearchPurchaseInvoice.CommandWithValues("UPDATE ClientsInvoiceInfo SET Paid = Paid + ?, Balance = ? WHERE ClientCode = ? AND SNo = ?",
                            conn, trans, paid, Math.Round(balance - paid, 2), ClientCode(), invoice).ExecuteNonQuery();
                    }
                    // Comes after the loop because the invoice list, total and leftover come from
                    // it. Status 0 lets a cheque on this receipt appear in NewDeposit's list.
                    SearchPurchaseInvoice.CommandWithValues("INSERT INTO ClientsRecieptInfo (SNo, ClientCode, ClientName, Company, Address, Phone, RecieptDate, InvoiceNo, TotalPayment, Paid, PayWithoutInvoice, Comments, Status) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                        conn, trans, SNotextBox.Text, ClientCode(), client[0], client[1], client[2], client[3], dateTimePicker.Value.ToString("yyyy-MM-dd"),
                        invoices, total, amount, left, CommentstextBox.Text.Trim()).ExecuteNonQuery();
                    // Stores one row with the full amount. The cheque date is null unless the mode
                    // is Cheque, while the other cheque fields are stored as typed in either mode.
                    SearchPurchaseInvoice.CommandWithValues("INSERT INTO PaymentDetails (SNo, PaymentOption, ChequeNo, ChequeDate, BankName, Branch, AccountNo, Amount) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
                        conn, trans, SNotextBox.Text, mode, ChequeNotextBox.Text.Trim(), mode == "Cheque" ? (object)ChequeDateTimePicker.Value.ToString("yyyy-MM-dd") : DBNull.Value,
                        BankNametextBox.Text.Trim(), BranchtextBox.Text.Trim(), AccountNotextBox.Text.Trim(), amount).ExecuteNonQuery();
                    trans.Commit();
                    status = "True";
                }
                catch (OleDbException ex)
                {
                    // Undoes every invoice payment and update made in the loop, along with any
                    // receipt rows.
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
                conn.Close();
                if (status == "True")
                {
                    // After the dialog closes, the form closes too.
                    PrintingConfirmation PrintReciept = new PrintingConfirmation();
                    PrintReciept.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                    PrintReciept.ShowDialog();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            // Only "1" prints, and the report is found by the receipt number.
            if (e.NewValue == "1")
            {
                SearchReciept.PrintMyReport(SNotextBox.Text);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
