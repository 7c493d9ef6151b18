/*
 * Records a bank deposit of either cash or received cheques. Load proposes the next deposit
 * number, fills the account list and fills the grid of cheques not yet deposited. DepositTotal
 * keeps the cheque count and total in step with the ticks or the cash amount. Save writes the
 * deposit and stamps the ticked cheques in one transaction. It also reads the account's name,
 * branch and number into fields, and the print handler reads them back while Save's confirmation
 * dialog is open, so printing always follows a successful save.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// A new bank deposit into one of the company's bank accounts: cash (the amount typed) or the
    /// cheques ticked in the list of received cheques not yet deposited (PaymentDetails rows of
    /// receipts that are not cancelled). Saved to DepositInfo; each deposited cheque's PaymentDetails
    /// row gets the deposit's number in DepositNo.
    /// </summary>
    public partial class NewDeposit : Form
    {
        /// <summary>
        /// Set in Load; each query opens its own connection with it.
        /// </summary>
        public string connectionString = "";
        // The chosen account's details, read when the deposit is saved.
        private string BankName = "", Branch = "", AccountNo = "";

        public NewDeposit()
        {
            InitializeComponent();
        }

        private void NewDeposit_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                // The picker shows dates with MyFunctions.DateString, the same pattern used for
                // the cheque dates in the grid.
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = MyFunctions.DateString;
                // Selects the first listed mode. DepositTotal compares the mode's text with
                // "Cash", and Save compares it with "Cheque".
                PaymentModecomboBox.SelectedIndex = 0;

                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // A new deposit's number is MAX(SNo) + 1; 1 on an empty table.
                OleDbDataReader dr = new OleDbCommand("SELECT MAX(SNo) AS RowID FROM DepositInfo", conn).ExecuteReader();
                dr.Read();
                // Example: if MAX(SNo) is 17, the box shows "18". Save writes this number as it
                // stands.
                SNotextBox.Text = (dr["RowID"] == DBNull.Value ? 1 : Convert.ToInt32(dr["RowID"]) + 1).ToString();
                dr.Close();
                dr = new OleDbCommand("SELECT BankCode, BankName, AccountNo FROM BankAccountDetails ORDER BY BankCode", conn).ExecuteReader();
                while (dr.Read())
                {
                    // The BankCode comes first and is followed by a space, because Save takes the
                    // code back as the text before the first space.
                    BankAccountcomboBox.Items.Add(dr["BankCode"].ToString() + " | " + dr["BankName"].ToString() + " - " + dr["AccountNo"].ToString());
                }
                dr.Close();
                // Lists only the cheques of receipts whose Status is 0 and whose DepositNo is 0.
                // Save sets DepositNo to this deposit's number, so those cheques drop off the list
                // the next time the form loads.
                dr = new OleDbCommand("SELECT PaymentDetails.SNo AS RecieptNo, ChequeNo, ChequeDate, BankName, Branch, Amount FROM PaymentDetails, ClientsRecieptInfo " +
                    "WHERE PaymentDetails.SNo = ClientsRecieptInfo.SNo AND ClientsRecieptInfo.Status = 0 AND PaymentOption = 'Cheque' AND DepositNo = 0 ORDER BY PaymentDetails.SNo", conn).ExecuteReader();
                while (dr.Read())
                {
                    // The cells are, in order: tick (false), receipt number, cheque number, cheque
                    // date, bank, branch and amount. DepositTotal reads cells 0 and 6, and Save
                    // reads cells 0 and 1.
                    ChequesdataGridView.Rows.Add(false, dr["RecieptNo"].ToString(), dr["ChequeNo"].ToString(), string.Format("{0:" + MyFunctions.DateString + "}", dr["ChequeDate"]),
                        dr["BankName"].ToString(), dr["Branch"].ToString(), string.Format("{0:0,0.00}", dr["Amount"]));
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                // A failure during load is only shown, and the form stays open with whatever was
                // filled so far.
                MessageBox.Show(ex.Message);
            }
        }

        // The number and the sum of the ticked cheques, or the cash amount.
        private void DepositTotal(object sender, EventArgs e)
        {
            try
            {
                // Example: with cheques of 1,500.00 and 250.00 ticked in Cheque mode, the count is
                // 2 and the total shows "1,750.00".
                int cheques = 0;
                double total = 0;
                foreach (DataGridViewRow row in ChequesdataGridView.Rows)
                {
                    // The cast relies on each tick cell holding a bool, which Load sets to false
                    // for every row it adds.
                    if ((bool)row.Cells[0].Value)
                    {
                        cheques++;
                        // The amount cell holds the text formatted at load. It goes through
                        // Conc_Val_Str before it is parsed.
                        total += Convert.ToDouble(MyFunctions.Conc_Val_Str(row.Cells[6].Value.ToString()));
                    }
                }
                // In Cash mode the ticks are ignored: the count becomes 0 and the total is the
                // cash box, with an empty box counting as 0.
                if (PaymentModecomboBox.Text == "Cash")
                {
                    cheques = 0;
                    string cash = MyFunctions.Conc_Val_Str(CashAmounttextBox.Text);
                    total = cash == "" ? 0 : Convert.ToDouble(cash);
                }
                NoofChequestextBox.Text = cheques.ToString();
                TotaltextBox.Text = string.Format("{0:0,0.00}", total);
            }
            catch (Exception)
            {
                // A parse failure blanks the total, and Save then refuses to deposit.
                TotaltextBox.Text = "";
            }
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Recomputes the count and total from the current ticks and mode, so the values
                // saved match the cheques stamped below.
                DepositTotal(sender, e);
                // Rejects the save when no account is chosen, the total is blank, or the total is
                // zero or less.
                if (BankAccountcomboBox.SelectedIndex < 0 || TotaltextBox.Text == "" || Convert.ToDouble(MyFunctions.Conc_Val_Str(TotaltextBox.Text)) <= 0)
                {
                    MessageBox.Show("Please select the bank account and the cheques or cash amount to deposit.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Becomes "True" only after Commit. It decides whether the print dialog opens and
                // the form closes.
                string status = "False";
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // The code is the first space-separated piece of the chosen item, e.g. "B01 | Bank
                // - 123" gives "B01". The account row is read before the transaction starts.
                OleDbDataReader dr = SearchPurchaseInvoice.CommandWithValues("SELECT * FROM BankAccountDetails WHERE BankCode = ?", conn, null,
                    BankAccountcomboBox.SelectedItem.ToString().Split(' ')[0]).ExecuteReader();
                dr.Read();
                BankName = dr["BankName"].ToString();
                Branch = dr["Branch"].ToString();
                AccountNo = dr["AccountNo"].ToString();
                object BankCode = dr["BankCode"];
                dr.Close();
                // The deposit row and all cheque updates are committed together, or rolled back
                // together on a database error.
                OleDbTransaction trans = conn.BeginTransaction();
                try
                {
                    // The date is always written as yyyy-MM-dd text, whatever the display format.
                    SearchPurchaseInvoice.CommandWithValues("INSERT INTO DepositInfo (SNo, DepositDate, BankCode, BankName, Branch, AccountNo, BankRef, PaymentOption, NoOfCheques, Total) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                        conn, trans, SNotextBox.Text, dateTimePicker.Value.ToString("yyyy-MM-dd"), BankCode, BankName, Branch,
                        AccountNo, BankReftextBox.Text.Trim(), PaymentModecomboBox.Text, NoofChequestextBox.Text,
                        MyFunctions.Conc_Val_Str(TotaltextBox.Text)).ExecuteNonQuery();
                    foreach (DataGridViewRow row in ChequesdataGridView.Rows)
                    {
                        // Cheques are stamped only in Cheque mode, so a cash deposit leaves any
                        // ticked cheques on the list.
                        if (PaymentModecomboBox.Text == "Cheque" && (bool)row.Cells[0].Value)
                        {
                            // Matches on receipt number and the cheque option, so this stamps
                            // every cheque row of that receipt.
                            SearchPurchaseInvoice.CommandWithValues("UPDATE PaymentDetails SET DepositNo = ? WHERE SNo = ? AND PaymentOption = 'Cheque'",
                                conn, trans, SNotextBox.Text, row.Cells[1].Value.ToString()).ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    status = "True";
                }
                catch (OleDbException ex)
                {
                    // After a database error nothing is kept, status stays "False", and the form
                    // stays open.
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
                conn.Close();
                if (status == "True")
                {
                    PrintingConfirmation PrintDeposit = new PrintingConfirmation();
                    // The handler runs while ShowDialog blocks. The form then closes whatever the
                    // answer was.
                    PrintDeposit.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                    PrintDeposit.ShowDialog();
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
            try
            {
                // Only "1" prints; any other value ends here.
                if (e.NewValue != "1")
                {
                    return;
                }
                // Loads print layout "S" and the company details that are passed to the report
                // below.
                MyFunctions.Get_Print_Layout_Val("S");
                MyFunctions.Get_Comp_Add_Fields();
                // A non-empty logo path that names no file stops printing, while an empty path
                // skips the check.
                if (!System.IO.File.Exists(MyFunctions.CompanyLogo) && MyFunctions.CompanyLogo != "")
                {
                    MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (PaymentModecomboBox.Text == "Cheque")
                {
                    // Any status but "Print": the unticked cheques and the tick column are left out.
                    PrintDepositReportCenter.Print_DataGridView(ChequesdataGridView, MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                        MyFunctions.Get_Comp_Bank_Details(), SNotextBox.Text, "Deposit Details", dateTimePicker.Text, MyFunctions.Registration,
                        MyFunctions.CompanyLogo, BankName, Branch, AccountNo, BankReftextBox.Text.Trim(),
                        PaymentModecomboBox.Text, NoofChequestextBox.Text, TotaltextBox.Text, "", "", "", "Save");
                }
                else
                {
                    // Cash deposits print without the grid. The total text is passed in two
                    // argument positions.
                    PrintDepositReportCenter.Print_WithoutDataGridView(MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                        MyFunctions.Get_Comp_Bank_Details(), SNotextBox.Text, "Deposit Details", dateTimePicker.Text, MyFunctions.Registration,
                        MyFunctions.CompanyLogo, BankName, Branch, AccountNo, BankReftextBox.Text.Trim(),
                        PaymentModecomboBox.Text, TotaltextBox.Text, "", TotaltextBox.Text, "");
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
