/*
 * Fills the page from the receipt number and then works from what Load left behind: the boxes and
 * the invoice grid come from Reciept and Rows, and cancelling reads ClientCode and the grid's
 * invoice numbers and amounts rather than querying again. Printing is static and reads the receipt
 * afresh by number, so it needs none of the page's state. Cancelling writes the receipt's status
 * and every invoice's balance in one transaction, then reruns Load to show the new state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Shows one receipt (ClientsRecieptInfo, its PaymentDetails row and the invoices it paid in
    /// ClientsReceiptInvoicePayment), prints it, and cancels it: Status 2 with the cancel date, and
    /// the amounts it paid go back onto the invoices' balances. The opener sets RecieptNumber after
    /// adding the page to its panel and before Show, so the receipt is read in Load.
    /// </summary>
    public partial class SearchReciept : Form
    {
        public string connectionString = "";
        public string RecieptNumber = "";
        /// <summary>
        /// Set by Load from the receipt's client; cancelling uses it to limit the invoice updates
        /// to that client's invoices.
        /// </summary>
        private string ClientCode = "";

        public SearchReciept()
        {
            InitializeComponent();
        }

        private void SearchReciept_Load(object sender, EventArgs e)
        {
            try
            {
                // Cancelling opens its connection with this field, so it depends on Load having
                // run.
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                Dictionary<string, string> reciept = Reciept(RecieptNumber);
                // Each box's Name is a column name, so a name absent from both tables throws here;
                // the catch below then leaves the remaining boxes and the grid unfilled.
                foreach (TextBox t in DetailtextBoxes)
                {
                    t.Text = reciept[t.Name];
                }
                ClientCode = reciept["ClientCode"];
                // Status is compared as text: only "2" counts as cancelled, and any other value,
                // including "" when no row was found, shows Paid and keeps cancelling enabled.
                Statuslabel.Text = reciept["Status"] == "2" ? "Canceled" : "Paid";
                CancelDocbutton.Enabled = reciept["Status"] != "2";

                // Clearing first matters because Load runs again after a cancel, which would
                // otherwise duplicate every invoice row.
                RecieptdataGridView.Rows.Clear();
                foreach (DataRow r in Rows("SELECT * FROM ClientsReceiptInvoicePayment WHERE ReceiptNo = ?", RecieptNumber).Rows)
                {
                    // Amounts are shown as text, such as 1234.5 becoming "1,234.50"; cancelling
                    // later reads column 2 back from this text.
                    RecieptdataGridView.Rows.Add(r["InvoiceNo"].ToString(), r["PaymentOption"].ToString(),
                        string.Format("{0:0,0.00}", r["PaidAmount"]), string.Format("{0:0,0.00}", r["BalanceAmount"]));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens its own connection outside any transaction, binds RecieptNo as the only parameter,
        /// and returns the first table of the result.
        /// </summary>
        private static DataTable Rows(string sql, string RecieptNo)
        {
            OleDbConnection conn = new OleDbConnection(new ConectionString().ConnString());
            conn.Open();
            DataSet ds = new DataSet();
            new OleDbDataAdapter(SearchPurchaseInvoice.CommandWithValues(sql, conn, null, RecieptNo)).Fill(ds);
            conn.Close();
            return ds.Tables[0];
        }

        /// <summary>
        /// The receipt's columns in ClientsRecieptInfo and then PaymentDetails by name (the first
        /// table's SNo and id stand), as shown: dates in the date format, amounts as 0,0.00, an empty
        /// column or a missing row as "".
        /// </summary>
        private static Dictionary<string, string> Reciept(string RecieptNo)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string table in new string[] { "ClientsRecieptInfo", "PaymentDetails" })
            {
                // Only the two fixed table names are concatenated into the SQL; the receipt number
                // goes in as a parameter.
                DataTable t = Rows("SELECT * FROM " + table + " WHERE SNo = ?", RecieptNo);
                foreach (DataColumn c in t.Columns)
                {
                    if (values.ContainsKey(c.ColumnName))
                    {
                        continue;
                    }
                    // With no matching row, each column still gets an entry of "", so lookups by
                    // column name succeed even for an unknown receipt.
                    object v = t.Rows.Count == 0 ? "" : t.Rows[0][c];
                    // Only double values get the amount format; other numeric types fall through
                    // to ToString, and a database null becomes "" through DBNull's ToString.
                    values[c.ColumnName] = v is DateTime ? ((DateTime)v).ToString(MyFunctions.DateString)
                        : v is double ? string.Format("{0:0,0.00}", v) : v.ToString();
                }
            }
            return values;
        }

        private void Printbutton_Click(object sender, EventArgs e)
        {
            PrintMyReport(RecieptNumber);
        }

        /// <summary>
        /// Prints a receipt as saved: against its invoices (with the advance part, if any, under them),
        /// or, when it paid no invoice, as an advance receipt with the cheque details. Used by this
        /// page and by the new receipt page after saving.
        /// </summary>
        internal static void PrintMyReport(string RecieptNo)
        {
            try
            {
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                Dictionary<string, string> r = Reciept(RecieptNo);
                MyFunctions.Get_Print_Layout_Val("S");
                MyFunctions.Get_Comp_Add_Fields();
                // Joins the client name with each non-empty contact line, such as name "A", no
                // company and address "X" giving "A\nX"; a non-empty soldToAddr1 replaces it
                // below.
                string SoldTo = r["ClientName"];
                foreach (string s in new string[] { r["Company"], r["Address"], r["Phone"] })
                {
                    SoldTo = s == "" ? SoldTo : SoldTo + "\n" + s;
                }
                MyFunctions.Get_Client_Add_Details(r["ClientCode"], "");
                string ShipTo = MyFunctions.ClientShipToAddress;
                if (MyFunctions.soldToAddr1 != "")
                {
                    SoldTo = MyFunctions.soldToAddr1;
                }
                if (MyFunctions.shipToAddr2 != "")
                {
                    ShipTo = MyFunctions.shipToAddr2;
                }
                // Passed to both layouts so that a cancelled receipt still prints, marked
                // CANCELED.
                string canceled = r["Status"] == "2" ? "CANCELED" : "";
                string advance = r["PayWithoutInvoice"];
                NumberToWordsConversion NumToWords = new NumberToWordsConversion();
                NumToWords.Initialize();
                string words = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(MyFunctions.Conc_Val_Str(r["Paid"]))));

                // A logo path that is set but missing stops the print; an empty path skips the
                // check and prints.
                if (!System.IO.File.Exists(MyFunctions.CompanyLogo) && MyFunctions.CompanyLogo != "")
                {
                    MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (r["InvoiceNo"] != "")
                {
                    // A receipt with an invoice number uses the invoice layout, which passes the
                    // advance only when it is above zero, so "0.00" is sent as "".
                    PrintRecieptReportCenter.Print_WithoutDataGridView(MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                        MyFunctions.Get_Comp_Bank_Details(), MyFunctions.ClientSoldToTitle, MyFunctions.ClientShipToTitle, SoldTo, ShipTo,
                        RecieptNo, "Receipt Details", r["RecieptDate"], MyFunctions.Registration, MyFunctions.CompanyLogo,
                        Convert.ToDouble(MyFunctions.Conc_Val_Str(advance)) > 0 ? advance : "", r["Comments"], r["Paid"], canceled, words,
                        RecieptNo, r["CancelDate"]);
                }
                else
                {
                    // With no invoice, the advance is passed as it stands, together with the
                    // payment mode and cheque fields.
                    PrintRecieptReportCenter.Print_WithoutInvoice(MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                        MyFunctions.Get_Comp_Bank_Details(), MyFunctions.ClientSoldToTitle, MyFunctions.ClientShipToTitle, SoldTo, ShipTo,
                        RecieptNo, "Receipt Details", r["RecieptDate"], MyFunctions.Registration, MyFunctions.CompanyLogo, advance,
                        r["Comments"], r["PaymentOption"], canceled, words, RecieptNo, r["CancelDate"], r["ChequeDate"], r["ChequeNo"],
                        r["AccountNo"], r["Branch"], r["BankName"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult d = MessageBox.Show("Would you like to cancel the record? \n\nThe amounts it paid go back onto the invoices' balances.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer but Yes returns before a connection is opened.
                if (d != DialogResult.Yes)
                {
                    return;
                }
                // Set only after the commit, so the success message and the reload happen only
                // when every update was stored.
                string isinsert1 = "";
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // The status change and all the balance restorations commit together or roll back
                // together.
                OleDbTransaction trans = conn.BeginTransaction();
                try
                {
                    // The cancel date is written as yyyy-MM-dd text, whatever display date format
                    // is in use.
                    SearchPurchaseInvoice.CommandWithValues("UPDATE ClientsRecieptInfo SET CancelDate = ?, Status = 2 WHERE SNo = ?", conn, trans,
                        DateTime.Now.ToString("yyyy-MM-dd"), RecieptNumber).ExecuteNonQuery();
                    foreach (DataGridViewRow row in RecieptdataGridView.Rows)
                    {
                        // Cell 0 is the invoice number and cell 2 the paid amount, following the
                        // column order the grid was built with; reordering those columns changes
                        // what is updated here.
                        double paid = Convert.ToDouble(MyFunctions.Conc_Val_Str(row.Cells[2].Value.ToString()));
                        // Moves the receipt's payment back onto the invoice: paid 500 lowers Paid
                        // by 500 and raises Balance by 500.
                        SearchPurchaseInvoice.CommandWithValues("UPDATE ClientsInvoiceInfo SET Paid = Paid - ?, Balance = Balance + ? WHERE ClientCode = ? AND SNo = ?",
                            conn, trans, paid, paid, ClientCode, row.Cells[0].Value.ToString()).ExecuteNonQuery();
                    }
                    trans.Commit();
                    isinsert1 = "True";
                }
                catch (OleDbException q)
                {
                    // Only an OleDbException is rolled back here; any other exception goes to the
                    // outer catch.
                    trans.Rollback();
                    MessageBox.Show(q.Message);
                }
                conn.Close();
                if (isinsert1 == "True")
                {
                    MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloading shows Canceled and disables the cancel button, so the same
                    // balances can't be restored twice from this page.
                    SearchReciept_Load(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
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
