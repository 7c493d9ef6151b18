/*
 * Records a vendor payment in a form with an invoice grid. Load sets the date formats, proposes
 * the next payment number and fills the vendor list. Picking a vendor fills the grid with its open
 * invoices; double-clicking one opens it inside the parent container and reloads the grid when it
 * reports a change. Save validates the input and writes every row in one OleDb transaction. Only
 * after the commit does it copy the vendor block, invoice list, amount and leftover into fields,
 * which the print handler then reads when the PrintingConfirmation dialog, shown before the form
 * closes, answers Yes.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// A payment to a vendor. The amount paid settles the ticked purchase invoices in the list in
    /// turn, each up to its balance; what is left over is an advance payment (PayWithoutInvoice).
    /// Saved to VendorPaymentsInfo and VendorPaymentsInvoicePayment (ReceiptNo = the payment's SNo);
    /// each paid invoice's Balance changes in PurchaseInvoiceInfo and VendorPaymentInvoiceDetails
    /// (Status 1 once the balance is 0, as SearchPurchaseInvoice keeps it).
    /// </summary>
    public partial class PayToVendor : Form
    {
        /// <summary>
        /// Set in Load from ConectionString; every later query opens its own connection with it, so
        /// nothing can reach the database before Load has run.
        /// </summary>
        public string connectionString = "";
        // What the saved payment prints: the vendor block, the invoices paid, the amount and its advance part.
        private string Vendor = "", Invoices = "";
        private double Paid = 0, Advance = 0;

        public PayToVendor()
        {
            InitializeComponent();
        }

        private void PayToVendor_Load(object sender, EventArgs e)
        {
            try
            {
                // Culture and the picker display format are set here; saving writes its dates as
                // yyyy-MM-dd text regardless of this format.
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = MyFunctions.DateString;
                ChequeDateTimePicker.Format = DateTimePickerFormat.Custom;
                ChequeDateTimePicker.CustomFormat = MyFunctions.DateString;
                // Index 0 is "Cash", the first of the two modes added in InitializeComponent.
                PaymentModecomboBox.SelectedIndex = 0;

                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // A new payment's number is MAX(SNo) + 1; 1 on an empty table.
                OleDbDataReader dr = new OleDbCommand("SELECT MAX(SNo) AS RowID FROM VendorPaymentsInfo", conn).ExecuteReader();
                dr.Read();
                SNotextBox.Text = (dr["RowID"] == DBNull.Value ? 1 : Convert.ToInt32(dr["RowID"]) + 1).ToString();
                dr.Close();
                dr = new OleDbCommand("SELECT VendorCode, Name FROM VendorDetails ORDER BY VendorCode", conn).ExecuteReader();
                while (dr.Read())
                {
                    // Items read "code | name"; VendorCode depends on this shape.
                    VendorcomboBox.Items.Add(dr["VendorCode"].ToString() + " | " + dr["Name"].ToString());
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private string VendorCode()
        {
            // Takes the text before the first space of the selected item, so "V001 | name" gives
            // "V001"; it needs a selected item, which Save checks before calling it.
            return VendorcomboBox.SelectedItem.ToString().Split(' ')[0];
        }

        // The vendor's purchase invoices that are not cancelled and still have a balance, oldest first.
        private void VendorcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears first because this handler also runs as a reload after an invoice
                // changes; without it rows would repeat.
                InvoicesdataGridView.Rows.Clear();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Invoices with Status 2 are left out; the vendor code is bound to the ?
                // placeholder by position through CommandWithValues.
                OleDbDataReader dr = SearchPurchaseInvoice.CommandWithValues("SELECT SNo, ReferenceNum, Comments, TotalPayment, Balance FROM PurchaseInvoiceInfo WHERE VendorCode = ? AND Status <> 2 AND Balance > 0 ORDER BY SNo",
                    conn, null, VendorCode()).ExecuteReader();
                while (dr.Read())
                {
                    // Cell order follows the grid columns: Select starts unticked, SNo goes under
                    // Invoice No., and the amounts carry group separators, e.g. 1234.5 becomes
                    // "1,234.50", which Save parses back.
                    InvoicesdataGridView.Rows.Add(false, dr["SNo"].ToString(), dr["ReferenceNum"].ToString(), dr["Comments"].ToString(),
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

        // Double-clicking an invoice opens it; a change there reloads the list.
        private void InvoicesdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report row index -1 and open nothing.
                if (e.RowIndex < 0)
                {
                    return;
                }
                PurchaseInvoiceDetails child = new PurchaseInvoiceDetails();
                // A form must be non-top-level before it can be added to another control's
                // Controls, so this has to come before the Add.
                child.TopLevel = false;
                // The invoice opens inside the first control of this form's parent rather than as
                // a separate window.
                this.Parent.Controls[0].Controls.Add(child);
                child.SelectedVendorCode = VendorCode();
                child.InvoiceNumber = InvoicesdataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
                // This subscription is what brings changes made in the invoice back into this
                // list.
                child.ValueUpdated += new ValueUpdatedEventHandler(PurchaseInvoiceDetails_ValueUpdated);
                child.WindowState = FormWindowState.Maximized;
                child.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseInvoiceDetails_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            // Reruns the vendor query so changed balances show here; ticks set earlier are lost
            // with the cleared rows.
            VendorcomboBox_SelectedIndexChanged(sender, EventArgs.Empty);
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                string amounttext = MyFunctions.Conc_Val_Str(AmounttextBox.Text);
                // Empty text counts as 0, which the next check rejects along with negative
                // amounts.
                double amount = amounttext == "" ? 0 : Convert.ToDouble(amounttext);
                if (VendorcomboBox.SelectedIndex < 0 || amount <= 0)
                {
                    MessageBox.Show("Please select a vendor and enter the amount paid.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string mode = PaymentModecomboBox.Text;
                // Becomes "True" only after the commit; it decides whether the print prompt
                // appears and the form closes.
                string status = "False";
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Vendor details are read before the transaction begins and are copied into the
                // payment header.
                OleDbDataReader dr = SearchPurchaseInvoice.CommandWithValues("SELECT * FROM VendorDetails WHERE VendorCode = ?", conn, null, VendorCode()).ExecuteReader();
                dr.Read();
                object[] vendor = { dr["Name"].ToString(), dr["Company"].ToString(), dr["Address"].ToString(), dr["Phone"].ToString() };
                dr.Close();
                Vendor = vendor[0].ToString();
                // Builds the print block from the name plus each non-empty Company, Address and
                // Phone on its own line; with an empty Company it is name, address and phone over
                // three lines.
                for (int i = 1; i < 4; i++)
                {
                    Vendor = vendor[i].ToString() == "" ? Vendor : Vendor + "\n" + vendor[i];
                }
                // The invoice updates and the header insert share this transaction, so an
                // OleDbException rolls back the whole payment.
                OleDbTransaction trans = conn.BeginTransaction();
                try
                {
                    // left is what remains of the amount to spread; total sums the pre-payment
                    // balances of the invoices reached.
                    double left = amount, total = 0;
                    string invoices = "";
                    foreach (DataGridViewRow row in InvoicesdataGridView.Rows)
                    {
                        // Rows are taken in grid order, oldest first; once left reaches 0, later
                        // ticked invoices are skipped, stay unpaid and stay out of the invoice
                        // list.
                        if (!(bool)row.Cells[0].Value || left <= 0)
                        {
                            continue;
                        }
                        string invoice = row.Cells[1].Value.ToString();
                        // The cell holds the grouped text written on load and goes through
                        // MyFunctions.Conc_Val_Str before conversion.
                        double balance = Convert.ToDouble(MyFunctions.Conc_Val_Str(row.Cells[5].Value.ToString()));
                        // Example: amount 1500 with ticked balances 1000 and 800: the first gets
                        // 1000 (new balance 0, left 500), the second 500 (new balance 300, left
                        // 0). Rounding to 2 places keeps the zero checks exact.
                        double paid = Math.Min(left, balance);
                        double newbalance = Math.Round(balance - paid, 2);
                        left = Math.Round(left - paid, 2);
                        // Adds the balance before this payment, so in the example TotalPayment is
                        // 1800 while Paid is 1500.
                        total += balance;
                        invoices = invoices == "" ? invoice : invoices + ", " + invoice;
                        SearchPurchaseInvoice.CommandWithValues("INSERT INTO VendorPaymentsInvoicePayment (ReceiptNo, InvoiceNo, PaymentOption, PaidAmount, BalanceAmount) VALUES (?, ?, ?, ?, ?)",
                            conn, trans, SNotextBox.Text, invoice, mode, paid, newbalance).ExecuteNonQuery();
                        SearchPurchaseInvoice.CommandWithValues("UPDATE PurchaseInvoiceInfo SET Balance = ? WHERE VendorCode = ? AND SNo = ?",
                            conn, trans, newbalance, VendorCode(), invoice).ExecuteNonQuery();
                        // The array order matches the placeholders of both the UPDATE and the
                        // INSERT below, which list the same columns with InvoiceNo last, because
                        // OleDb binds ? parameters by position.
                        object[] payment = { row.Cells[2].Value.ToString(), row.Cells[3].Value.ToString(), MyFunctions.Conc_Val_Str(row.Cells[4].Value.ToString()),
                            newbalance, newbalance == 0 ? 1 : 0, invoice };
                        // Updates the invoice's row in VendorPaymentInvoiceDetails and inserts one
                        // only when no row matched.
                        if (SearchPurchaseInvoice.CommandWithValues("UPDATE VendorPaymentInvoiceDetails SET ReferenceNum = ?, Comments = ?, Total = ?, Balance = ?, Status = ? WHERE InvoiceNo = ?",
                            conn, trans, payment).ExecuteNonQuery() == 0)
                        {
                            SearchPurchaseInvoice.CommandWithValues("INSERT INTO VendorPaymentInvoiceDetails (ReferenceNum, Comments, Total, Balance, Status, InvoiceNo) VALUES (?, ?, ?, ?, ?, ?)",
                                conn, trans, payment).ExecuteNonQuery();
                        }
                    }
                    // The header stores left as PayWithoutInvoice; for example, 2000 against
                    // balances of 1000 and 800 leaves 200. ChequeDate is NULL unless the mode is
                    // Cheque.
                    SearchPurchaseInvoice.CommandWithValues("INSERT INTO VendorPaymentsInfo (SNo, VendorCode, Name, Company, Address, Phone, PaymentDate, InvoiceNo, TotalPayment, Paid, PayWithoutInvoice, " +
                        "PaymentOption, ChequeNo, ChequeDate, BankName, Branch, AccountNo, Comments, Status) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                        conn, trans, SNotextBox.Text, VendorCode(), vendor[0], vendor[1], vendor[2], vendor[3], dateTimePicker.Value.ToString("yyyy-MM-dd"),
                        invoices, total, amount, left, mode, ChequeNotextBox.Text.Trim(),
                        mode == "Cheque" ? (object)ChequeDateTimePicker.Value.ToString("yyyy-MM-dd") : DBNull.Value, BankNametextBox.Text.Trim(),
                        BranchtextBox.Text.Trim(), AccountNotextBox.Text.Trim(), CommentstextBox.Text.Trim()).ExecuteNonQuery();
                    trans.Commit();
                    status = "True";
                    // These fields are set only after the commit, so the print shows what was
                    // saved.
                    Invoices = invoices;
                    Paid = amount;
                    Advance = left;
                }
                catch (OleDbException ex)
                {
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
                conn.Close();
                // The confirmation is modal and its Yes handler prints before ShowDialog returns;
                // the form then closes whatever the answer.
                if (status == "True")
                {
                    PrintingConfirmation PrintPayment = new PrintingConfirmation();
                    PrintPayment.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                    PrintPayment.ShowDialog();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints the payment as saved: against its invoices (with the advance part, if any, under
        /// them), or, when it paid no invoice, as an advance payment with the cheque details.
        /// </summary>
        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Only the Yes answer ("1") prints.
                if (e.NewValue != "1")
                {
                    return;
                }
                MyFunctions.set_english_culture();
                MyFunctions.Get_Print_Layout_Val("P");
                MyFunctions.Get_Comp_Add_Fields();
                // Non-empty layout addresses take the place of the company title and the saved
                // vendor block.
                string From = MyFunctions.soldToAddr1 != "" ? MyFunctions.soldToAddr1 : MyFunctions.Get_Comp_Name_Title();
                string VendorTo = MyFunctions.shipToAddr2 != "" ? MyFunctions.shipToAddr2 : Vendor;
                NumberToWordsConversion NumToWords = new NumberToWordsConversion();
                NumToWords.Initialize();
                // The amount in words comes from Paid with two decimals, e.g. 1500 is passed as
                // "1500.00".
                string words = NumToWords.Conversion(string.Format("{0:0.00}", Paid));

                // A logo path that is set but missing stops printing; an empty path skips the
                // check.
                if (!System.IO.File.Exists(MyFunctions.CompanyLogo) && MyFunctions.CompanyLogo != "")
                {
                    MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Invoices != "")
                {
                    // Printed against invoices; the advance line is blank when nothing was left
                    // over.
                    PrintVendorRecieptReportCenter.Print_WithoutDataGridView(MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                        MyFunctions.Get_Comp_Bank_Details(), MyFunctions.ClientSoldToTitle, MyFunctions.ClientShipToTitle, From, VendorTo,
                        SNotextBox.Text, "Vendor Payment Details", dateTimePicker.Text, MyFunctions.Registration, MyFunctions.CompanyLogo,
                        Advance > 0 ? string.Format("{0:0,0.00}", Advance) : "", CommentstextBox.Text.Trim(), string.Format("{0:0,0.00}", Paid),
                        "", words, SNotextBox.Text, "");
                }
                else
                {
                    // No invoice absorbed anything here, so Advance equals Paid; the cheque date
                    // prints only in Cheque mode.
                    PrintVendorRecieptReportCenter.Print_WithoutInvoice(MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                        MyFunctions.Get_Comp_Bank_Details(), MyFunctions.ClientSoldToTitle, MyFunctions.ClientShipToTitle, From, VendorTo,
                        SNotextBox.Text, "Vendor Payment Details", dateTimePicker.Text, MyFunctions.Registration, MyFunctions.CompanyLogo,
                        string.Format("{0:0,0.00}", Advance), CommentstextBox.Text.Trim(), PaymentModecomboBox.Text, "", words, SNotextBox.Text, "",
                        PaymentModecomboBox.Text == "Cheque" ? ChequeDateTimePicker.Text : "", ChequeNotextBox.Text.Trim(), AccountNotextBox.Text.Trim(),
                        BranchtextBox.Text.Trim(), BankNametextBox.Text.Trim());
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
