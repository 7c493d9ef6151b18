/*
 * Handles the OK button of an invoice form. It checks every grid row and the discount, tax and
 * total fields, then writes the invoice header, its line items, item stock counts, numbering
 * values and links to the chosen documents to an OLE DB database in one transaction. Checks run in
 * a fixed order (blank cells, zero values, non-numeric characters, due date, discount, tax rates,
 * total), and a failed check ends the click before any database statement in this method runs.
 * Only after a commit does it open the printing confirmation dialog and close the form. Fields set
 * during the row scan, such as RowNumber and ItemNameBlankRowNo, let the final handler highlight
 * the row that failed.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
	public partial class SelectedInvoiceForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Runs on the OK click. The whole body sits inside one try, so a failure becomes a message
        /// box instead of escaping to the caller. The handler at the end sorts failures by
        /// exception message or type.
        /// </summary>
        private void OKbutton_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                // BeforeDiscountRupee and DateFormatMethod run before any row or field is read, so
                // whatever form values they set are in place for the checks and the save below.
                BeforeDiscountRupee();
                DateFormatMethod();
                // Each flag below starts at 0 and can only move to 1 during the scan. NoCount and
                // NoCountPrice mark a non-numeric character in any quantity or unit price.
                // BlankItem and ZeroItem mark blank or zero rows. The two RowNo values keep the
                // first offending row so it can be highlighted.
                int NoCount = 0;
                int NoCountPrice = 0;
                int BlankItem = 0;
                int BlankItemFlag = 0;
                int InvBlankRowNo = 0;
                int ZeroItem = 0;
                int BlankItemFlag1 = 0;
                int InvBlankRowNo1 = 0;
                // The scan stops one short of Rows.Count, so the grid's last row is never checked
                // here, and the save loop skips it too. With 4 rows, indexes 0 to 2 are scanned.
                for (int j = 0; j < InvoiceDataGridView.Rows.Count - 1; j++)
                {
                    // The index is recorded before the cells are read. A null cell Value makes
                    // ToString throw NullReferenceException, and the outer handler uses this index
                    // to select that row.
                    ItemNameBlankRowNo = j;
                    string ItemVal = (InvoiceDataGridView.Rows[j].Cells[1].Value).ToString().Trim();
                    string QtyVal = (InvoiceDataGridView.Rows[j].Cells[2].Value).ToString().Trim();
                    string UPVal = (InvoiceDataGridView.Rows[j].Cells[3].Value).ToString().Trim();
                    // Quantity and unit price go through Conc_Val_Str before every test below, so
                    // the blank, zero and character checks see its output rather than the raw cell
                    // text.
                    QtyVal = MyFunctions.Conc_Val_Str(QtyVal);
                    UPVal = MyFunctions.Conc_Val_Str(UPVal);

                    // If any of the three is empty, the row counts as blank. Only the first such
                    // row is remembered: blank rows 2 and 5 leave InvBlankRowNo at 2, and
                    // BlankItem is simply 1.
                    if (ItemVal == "" || QtyVal == "" || UPVal == "")
                    {
                        if (BlankItemFlag == 0)
                        {
                            BlankItemFlag = 1;
                            InvBlankRowNo = j;
                        }
                        BlankItem = 1;
                    }

                    // The zero and character checks need both numbers present, so a row missing
                    // either one skips them. That row has already been flagged as blank above.
                    if (QtyVal != "" && UPVal != "")
                    {
                        RowNumber = j;
                        // A zero in either value flags the row. As with blanks, InvBlankRowNo1
                        // keeps only the first zero row found.
                        if (Convert.ToDouble(QtyVal) == 0 || Convert.ToDouble(UPVal) == 0)
                        {
                            if (BlankItemFlag1 == 0)
                            {
                                BlankItemFlag1 = 1;
                                InvBlankRowNo1 = j;
                            }
                            ZeroItem = 1;
                        }

                        for (int i = 0; i < QtyVal.Length; i++)
                        {
                            if (QtyVal[i].ToString() != "1")
                            {
                                if (QtyVal[i].ToString() != "2")
                                {
                                    if (QtyVal[i].ToString() != "3")
                                    {
                                        if (QtyVal[i].ToString() != "4")
                                        {
                                            if (QtyVal[i].ToString() != "5")
                                            {
                                                if (QtyVal[i].ToString() != "6")
                                                {
                                                    if (QtyVal[i].ToString() != "7")
                                                    {
                                                        if (QtyVal[i].ToString() != "8")
                                                        {
                                                            if (QtyVal[i].ToString() != "9")
                                                            {
                                                                if (QtyVal[i].ToString() != "0")
                                                                {
                                                                    if (QtyVal[i].ToString() != ".")
                                                                    {
                                                                        NoCount = 1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Unit price gets the same character test, except that ',' is also
                        // accepted. So '1,250.00' passes here, while the same text in Quantity
                        // would fail.
                        for (int i = 0; i < UPVal.Length; i++)
                        {
                            if (UPVal[i].ToString() != "1")
                            {
                                if (UPVal[i].ToString() != "2")
                                {
                                    if (UPVal[i].ToString() != "3")
                                    {
                                        if (UPVal[i].ToString() != "4")
                                        {
                                            if (UPVal[i].ToString() != "5")
                                            {
                                                if (UPVal[i].ToString() != "6")
                                                {
                                                    if (UPVal[i].ToString() != "7")
                                                    {
                                                        if (UPVal[i].ToString() != "8")
                                                        {
                                                            if (UPVal[i].ToString() != "9")
                                                            {
                                                                if (UPVal[i].ToString() != "0")
                                                                {
                                                                    if (UPVal[i].ToString() != ".")
                                                                    {
                                                                        if (UPVal[i].ToString() != ",")
                                                                        {
                                                                            NoCountPrice = 1;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // More than one row means at least one row other than the last, and only such rows
                // are scanned and saved. Otherwise the user is sent to the item selection button.
                if ((InvoiceDataGridView.Rows.Count > 1))
                {
                    // From here on ExceptionFromDataGrid is 1. The outer handler highlights
                    // RowNumber only when this flag is 0, so format errors raised after this point
                    // (discount, tax, totals, line values) do not select a grid row.
                    ExceptionFromDataGrid = 1;

                    // The checks nest in priority order: blank rows, then zero rows, then bad
                    // quantity characters, then bad price characters. Only the first failing check
                    // is reported, by the matching else branch further down.
                    if (BlankItem == 0)
                    {
                        if (ZeroItem == 0)
                        {
                            if (NoCount == 0)
                            {
                                if (NoCountPrice == 0)
                                {
                                    //Setting English Culture
                                    MyFunctions.set_english_culture();

                                    // Both dates become yyyy-MM-dd strings. Those strings, not the
                                    // DateTime values, are bound to the header insert and to any
                                    // new ItemDetails row.
                                    DateTime quotedate = dateTimePicker.Value;
                                    DateTime Duedate = DueDateTimePicker.Value;
                                    string format = "yyyy-MM-dd";
                                    string currentdate = quotedate.ToString(format);
                                    string duedate = Duedate.ToString(format);
                                    // j works as a stop flag. It stays 0 when the due date is not
                                    // earlier or the user answers Yes. It becomes 1 on No, which
                                    // skips all remaining work with no further message.
                                    int j = 0;
                                    // DateTime.Compare works on the full values, including any
                                    // time of day the pickers hold. A negative result means the
                                    // due date is earlier than the invoice date.
                                    if (DateTime.Compare(Duedate, quotedate) < 0)
                                    {
                                        DialogResult result2 = MessageBox.Show("Due Date is less than the Invoice Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (result2 == DialogResult.Yes)
                                        {
                                            j = 0;
                                        }
                                        if (result2 == DialogResult.No)
                                        {
                                            j = 1;
                                        }
                                    }
                                    if (j == 0)
                                    {
                                        // The discount percent must be below 100; exactly 100 or
                                        // more leads to the 'valid Discount' message. Text that is
                                        // not a number throws here and reaches the format-error
                                        // handler instead.
                                        if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                                        {
                                            // All four tax fields are required even when a tax
                                            // level's checkbox is hidden, because these fields are
                                            // tested before checkbox visibility is looked at.
                                            if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                                            {
                                                MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // Each Focus call moves focus again, so the last one
                                                // that runs wins. If the city and state fields are
                                                // both blank, state ends up focused. In effect the
                                                // first blank field in the order state, county,
                                                // city, sales tax gets focus.
                                                if (SaleTaxlabel.Text == "")
                                                {
                                                    SaleTaxlabel.Focus();
                                                }
                                                if (CityTaxTextBox.Text == "")
                                                {
                                                    CityTaxTextBox.Focus();
                                                }
                                                if (CountyTaxTextBox.Text == "")
                                                {
                                                    CountyTaxTextBox.Focus();
                                                }
                                                if (StateTaxTextBox.Text == "")
                                                {
                                                    StateTaxTextBox.Focus();
                                                }
                                            }
                                            else
                                            {
                                                // The values from Conc_Val_Str are written back into
                                                // the text boxes themselves, so the user sees them
                                                // and every later read of these boxes gets the
                                                // converted text.
                                                StateTaxTextBox.Text = MyFunctions.Conc_Val_Str(StateTaxTextBox.Text);
                                                CountyTaxTextBox.Text = MyFunctions.Conc_Val_Str(CountyTaxTextBox.Text);
                                                CityTaxTextBox.Text = MyFunctions.Conc_Val_Str(CityTaxTextBox.Text);
                                                SaleTaxlabel.Text = MyFunctions.Conc_Val_Str(SaleTaxlabel.Text);
                                                // Each rate must be under 100. A rate of 100 or more
                                                // leads to the 'valid tax rate' message, which uses
                                                // the same last-focus-wins order as the blank check.
                                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                                {
                                                    // A total of zero or less is refused with its own
                                                    // message, and nothing is written.
                                                    if ((Convert.ToDouble(TotalPaymenttextBox.Text) > 0))
                                                    {
                                                        string txtClientCode = ClientCodeTextBox.Text;
                                                        string txtSNo = SNotextBox.Text;
                                                        string txtClientName = ClientNametextBox.Text.Trim();
                                                        string txtCompany = CompanytextBox.Text.Trim();
                                                        string txtAddress = AddresstextBox.Text.Trim();
                                                        string txtPhone = PhonetextBox.Text.Trim();
                                                        string txtComments = CommentstextBox.Text.Trim();
                                                        string txtBeforeDiscount = BeforeDiscounttextBox.Text;//no check
                                                        string txtDiscountPercent = DiscountPercenttextBox.Text;//no check
                                                        string txtDiscount = DiscounttextBox.Text;//no check
                                                        string txtStateName;
                                                        string txtStateTax;
                                                        string txtStateTaxAmt;
                                                        // A hidden state checkbox means that level is left
                                                        // out: the invoice stores an empty name and 0.00 for
                                                        // both rate and amount, whatever the text boxes
                                                        // hold. County and city below follow the same rule.
                                                        if (StatecheckBox.Visible)
                                                        {
                                                            txtStateName = StatecheckBox.Text.Trim();
                                                            txtStateTax = StateTaxTextBox.Text;
                                                            txtStateTaxAmt = StateTaxRupeeTextBox.Text;
                                                        }
                                                        else
                                                        {
                                                            txtStateName = "";
                                                            txtStateTax = "0.00";
                                                            txtStateTaxAmt = "0.00";
                                                        }
                                                        string txtCountyName;
                                                        string txtCountyTax;
                                                        string txtCountyTaxAmt;
                                                        if (CountycheckBox.Visible)
                                                        {
                                                            txtCountyName = CountycheckBox.Text.Trim();
                                                            txtCountyTax = CountyTaxTextBox.Text;
                                                            txtCountyTaxAmt = CountyTaxRupeeTextBox.Text;
                                                        }
                                                        else
                                                        {
                                                            txtCountyName = "";
                                                            txtCountyTax = "0.00";
                                                            txtCountyTaxAmt = "0.00";
                                                        }
                                                        string txtCityName;
                                                        string txtCityTax;
                                                        string txtCityTaxAmt;
                                                        if (CitycheckBox.Visible)
                                                        {
                                                            txtCityName = CitycheckBox.Text.Trim();
                                                            txtCityTax = CityTaxTextBox.Text;
                                                            txtCityTaxAmt = CityTaxRupeeTextBox.Text;
                                                        }
                                                        else
                                                        {
                                                            txtCityName = "";
                                                            txtCityTax = "0.00";
                                                            txtCityTaxAmt = "0.00";
                                                        }
                                                        // The overall sales tax name, percent and amount are
                                                        // saved with no visibility test.
                                                        string txtSaleTaxName = TotalSaleTaxlabel.Text.Trim();
                                                        string txtSaleTaxPer = SaleTaxlabel.Text.Trim();
                                                        string txtSaleTax = SaleTaxRupeeTextBox.Text;
                                                        string txtShippingChrg = ShipChargetextBox.Text;
                                                        string txtTotalPayment = TotalPaymenttextBox.Text;
                                                        // A new invoice is stored as unpaid: Paid is "0",
                                                        // and Balance starts as the total payment text
                                                        // exactly as it was read from the box.
                                                        string txtPaid = "0";
                                                        string txtBalance = TotalPaymenttextBox.Text;
                                                        // QuoteSNo and DelSNo collect the linked document
                                                        // numbers. status becomes "True" only after a
                                                        // commit. ItemExists is reset for each line, and
                                                        // ReExecuteQuery is cleared when the total is too
                                                        // large to save.
                                                        string QuoteSNo = "";
                                                        string DelSNo = "";
                                                        string status = "";
                                                        int ItemExists = 0;
                                                        int ReExecuteQuery = 1;
                                                       
                                                        //numeric conversion
                                                        txtBeforeDiscount = MyFunctions.Conc_Val_Str(txtBeforeDiscount);
                                                        txtDiscountPercent = MyFunctions.Conc_Val_Str(txtDiscountPercent);
                                                        txtDiscount = MyFunctions.Conc_Val_Str(txtDiscount);
                                                        txtStateTax = MyFunctions.Conc_Val_Str(txtStateTax);
                                                        txtCountyTax = MyFunctions.Conc_Val_Str(txtCountyTax);
                                                        txtCityTax = MyFunctions.Conc_Val_Str(txtCityTax);
                                                        txtSaleTaxPer = MyFunctions.Conc_Val_Str(txtSaleTaxPer);
                                                        txtShippingChrg = MyFunctions.Conc_Val_Str(txtShippingChrg);
                                                        txtTotalPayment = MyFunctions.Conc_Val_Str(txtTotalPayment);

                                                        // The selected quote numbers are joined with ", ":
                                                        // 12 and 15 give "12, 15", a single entry gives just
                                                        // "12", and an empty list leaves the empty string.
                                                        // The result goes into the QuoteNo column.
                                                        for (int i = 0; i < SelectedDocNum.Count; i++)
                                                        {
                                                            if (i == 0)
                                                            {
                                                                QuoteSNo = SelectedDocNum[i].ToString();
                                                            }
                                                            else
                                                            {
                                                                QuoteSNo = QuoteSNo + ", " + SelectedDocNum[i].ToString();
                                                            }
                                                        }

                                                        // DelSNo is built from the selected delivery order
                                                        // numbers in the same way, for the DeliveryNo
                                                        // column.
                                                        for (int j1 = 0; j1 < SelectedDocNum1.Count; j1++)
                                                        {
                                                            if (j1 == 0)
                                                            {
                                                                DelSNo = SelectedDocNum1[j1].ToString();
                                                            }
                                                            else
                                                            {
                                                                DelSNo = DelSNo + ", " + SelectedDocNum1[j1].ToString();
                                                            }
                                                        }

                                                        // The using block disposes the connection on every
                                                        // exit, including exceptions that the inner catch
                                                        // does not handle.
                                                        OleDbConnection mycon = new OleDbConnection(this.connectionString);
                                                        using (mycon)
                                                        {
                                                            mycon.Open();

                                                            //Transaction for saving to ClientsInvoceInfo and ClientsInvoceItemDetails
                                                            OleDbTransaction myTransaction;
                                                            // Every statement below is given this transaction,
                                                            // so the header, line items, new items, stock
                                                            // counts, numbering and document links are committed
                                                            // together or rolled back together.
                                                            myTransaction = mycon.BeginTransaction();
                                                            try
                                                            {
                                                                // A total above this limit is rejected before any
                                                                // statement runs. status stays empty, so the form
                                                                // stays open for the user to remove a line.
                                                                if (Convert.ToDouble(txtTotalPayment) > 922337203685477.6)
                                                                {
                                                                    ReExecuteQuery = 0;
                                                                    MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                if (ReExecuteQuery == 1)
                                                                {
                                                                    // OleDb binds ? placeholders by position, so the 30
                                                                    // values passed to CreateCommand must follow the 30
                                                                    // columns in exactly this order. Adding a column
                                                                    // means adding its value at the same place.
                                                                    // QuoteDate takes the invoice date from
                                                                    // dateTimePicker.
                                                                    string QuoteInsertCommand = "INSERT INTO ClientsInvoiceInfo(SNo, ClientCode, Name, Company, Address, Phone, QuoteDate, DueDate, Comments, QuoteNo, DeliveryNo, BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment, Paid, Balance) " +
                                                                                            "VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?);";
                                                                    CreateCommand(QuoteInsertCommand, mycon, myTransaction, txtSNo, txtClientCode, txtClientName, txtCompany, txtAddress, txtPhone, currentdate, duedate, txtComments, QuoteSNo, DelSNo, txtBeforeDiscount, txtDiscountPercent, txtDiscount, txtStateName, txtStateTax, txtStateTaxAmt, txtCountyName, txtCountyTax, txtCountyTaxAmt, txtCityName, txtCityTax, txtCityTaxAmt, txtSaleTaxName, txtSaleTaxPer, txtSaleTax, txtShippingChrg, txtTotalPayment, txtPaid, txtBalance).ExecuteNonQuery();

                                                                    // There is no WHERE clause, so InvoiceDoc is set to
                                                                    // this invoice's SNo on every row of DocLastNum.
                                                                    string NumberingUpdation = "UPDATE DocLastNum SET InvoiceDoc = ?";
                                                                    CreateCommand(NumberingUpdation, mycon, myTransaction, txtSNo).ExecuteNonQuery();

                                                                    //Updation of Linear numbering status
                                                                    int LSNo = DocNumProperties.SInvoiceStatus;
                                                                    string LinearNumberingUpdation = "UPDATE FormNumbering SET SInvStatus = ?";
                                                                    // This update also has no WHERE clause and applies
                                                                    // to every FormNumbering row. The value is
                                                                    // DocNumProperties.SInvoiceStatus as it stands at
                                                                    // save time, bound as text.
                                                                    CreateCommand(LinearNumberingUpdation, mycon, myTransaction, LSNo.ToString()).ExecuteNonQuery();

                                                                    // The bound matches the scan, so exactly the rows
                                                                    // that passed validation are saved. For each line
                                                                    // the loop inserts the item row, makes sure the item
                                                                    // exists in ItemDetails, and then adjusts its stock
                                                                    // counts.
                                                                    for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                                                                    {
                                                                        //ClientsInvoceItemDetails to save
                                                                        string txtItemDetails = (InvoiceDataGridView.Rows[i].Cells[1].Value).ToString().Trim();
                                                                        // Quantity, price and total are read untrimmed and
                                                                        // pass through Conc_Val_Str before binding. Cell 4,
                                                                        // the line total, is saved as it stands; the scan
                                                                        // above does not test it.
                                                                        string txtQuantity = (InvoiceDataGridView.Rows[i].Cells[2].Value).ToString();
                                                                        string txtUnitPrice = (InvoiceDataGridView.Rows[i].Cells[3].Value).ToString();
                                                                        string txtTotal = (InvoiceDataGridView.Rows[i].Cells[4].Value).ToString();
                                                                        txtQuantity = MyFunctions.Conc_Val_Str(txtQuantity);
                                                                        txtUnitPrice = MyFunctions.Conc_Val_Str(txtUnitPrice);
                                                                        txtTotal = MyFunctions.Conc_Val_Str(txtTotal);

                                                                        //Saving to database ClientsInvoceItemDetails
                                                                        QuoteInsertCommand = "INSERT INTO ClientsInvoceItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) " +
                                                                                            "VALUES(?,?,?,?,?,?);";
                                                                        // Each line row carries the invoice SNo and client
                                                                        // code, so every line of this invoice shares txtSNo
                                                                        // with the header row.
                                                                        CreateCommand(QuoteInsertCommand, mycon, myTransaction, txtSNo, txtClientCode, txtItemDetails, txtQuantity, txtUnitPrice, txtTotal).ExecuteNonQuery();

                                                                        //Getting txtItemDetails from database ItemDetails to check and updating ItemDetails database.
                                                                        string ItemSelectQuery1 = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                        // The item is looked up by its trimmed name. A
                                                                        // single returned row is enough to count it as
                                                                        // existing.
                                                                        OleDbCommand ItemSelectCommand1 = CreateCommand(ItemSelectQuery1, mycon, myTransaction, txtItemDetails.Trim());
                                                                        // This reader is closed before the commands that
                                                                        // follow on the same connection.
                                                                        OleDbDataReader ItemSelectReader1 = ItemSelectCommand1.ExecuteReader();
                                                                        ItemExists = 0;
                                                                        if (ItemSelectReader1.Read())
                                                                        {
                                                                            ItemExists = 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            ItemExists = 0;
                                                                        }
                                                                        ItemSelectReader1.Close();
                                                                        ItemSelectReader1.Dispose();

                                                                        // A name not found in ItemDetails is added as a new
                                                                        // item inside the same transaction, so a rollback
                                                                        // removes it along with the invoice.
                                                                        if (ItemExists == 0)
                                                                        {
                                                                          // To Get ItemCode
                                                                            string ClientQuery1 = "SELECT ItemCode FROM ItemDetails";
                                                                            OleDbCommand ClientCommand1 = new OleDbCommand(ClientQuery1, mycon, myTransaction);
                                                                            OleDbDataAdapter ClientAdapter1 = new OleDbDataAdapter(ClientCommand1);
                                                                            DataSet ClientDataSet1 = new DataSet();
                                                                            ClientAdapter1.Fill(ClientDataSet1);
                                                                            DataTable ClientDataTable1;
                                                                            ClientDataTable1 = ClientDataSet1.Tables[0];
                                                                            int ItemCode;
                                                                            if (ClientDataTable1.Rows.Count.ToString() == "0")
                                                                            {
                                                                                ItemCode = 1;
                                                                            }
                                                                            else
                                                                            {
                                                                                ItemCode = ClientDataTable1.Rows.Count + 1;
                                                                            }

                                                                            //New method to find next number of Item
                                                                            int ItemCode1 = 0; 
                                                                            // The new ItemCode is the current maximum plus one:
                                                                            // a maximum of 41 gives 42. On an empty table MAX
                                                                            // returns DBNull, so ItemCode1 stays 0 and the code
                                                                            // becomes 1.
                                                                            string ClientQuery2 = "Select max(ItemCode) as RowID from ItemDetails";
                                                                            OleDbCommand ClientCommand2 = new OleDbCommand(ClientQuery2, mycon, myTransaction);
                                                                            ClientCommand2.Connection = mycon;
                                                                            OleDbDataReader ResultVar2 = ClientCommand2.ExecuteReader();
                                                                            if (ResultVar2.Read() && ResultVar2["RowID"] != DBNull.Value)
                                                                            {
                                                                                ItemCode1 = Convert.ToInt32(ResultVar2["RowID"]);
                                                                            }
                                                                            ItemCode = ItemCode1 + 1;
                                                                            ResultVar2.Close();
                                                                            ResultVar2.Dispose();

                                                                            string InsertMethodItemCommand = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(?,?,?,?);";
                                                                            // The new item records the invoice date and this
                                                                            // line's unit price in SaleItem. ItemCode is passed
                                                                            // as an int, so AddWithValue binds it as a number
                                                                            // rather than text.
                                                                            CreateCommand(InsertMethodItemCommand, mycon, myTransaction, ItemCode, txtItemDetails, currentdate, txtUnitPrice).ExecuteNonQuery();
                                                                        }

                                                                        // QtySold grows by the line quantity when
                                                                        // ItemQtyUpdationQuery is "Yes" or "Quote", or when
                                                                        // the item was just created. Because this test comes
                                                                        // first, a new item never takes the Delivery branch.
                                                                        // Any other mode leaves the stock counts unchanged.
                                                                        if (ItemQtyUpdationQuery == "Yes" || ItemQtyUpdationQuery == "Quote" || ItemExists == 0)
                                                                        {    
                                                                            string ItemUpdateQuery = "SELECT QtySold FROM ItemDetails WHERE ItemName = ?";
                                                                            OleDbCommand ItemSelectCommand = CreateCommand(ItemUpdateQuery, mycon, myTransaction, txtItemDetails.Trim());
                                                                            ItemSelectCommand.Connection = mycon;
                                                                            OleDbDataReader ItemSelectReader = ItemSelectCommand.ExecuteReader();
                                                                            double QtySold1 = 0;
                                                                            // If no row matches, QtySold1 stays 0 and the update
                                                                            // writes just the line quantity. Example: a stored
                                                                            // 10 plus a quantity of 3 gives 13.
                                                                            if (ItemSelectReader.Read())
                                                                            {
                                                                                string QtySold = ItemSelectReader["QtySold"].ToString();
                                                                                QtySold = MyFunctions.Conc_Val_Str(QtySold);
                                                                                QtySold1 = Convert.ToDouble(QtySold);
                                                                            }
                                                                            ItemSelectReader.Close();
                                                                            ItemSelectReader.Dispose();
                                                                            QtySold1 = QtySold1 + Convert.ToDouble(txtQuantity);

                                                                            //Save to database
                                                                            string ItemUpdateQuery1 = "UPDATE ItemDetails SET QtySold = ? WHERE ItemName = ?";
                                                                            // The sum is written as text from double.ToString,
                                                                            // so its format follows the culture in effect on
                                                                            // this thread.
                                                                            CreateCommand(ItemUpdateQuery1, mycon, myTransaction, QtySold1.ToString(), txtItemDetails.Trim()).ExecuteNonQuery();
                                                                        }
                                                                        else if (ItemQtyUpdationQuery == "Delivery")
                                                                        {
                                                                            //Getting txtItemDetails from database ItemDetails
                                                                            string ItemUpdateQuery = "SELECT QtySent, QtySold FROM ItemDetails WHERE ItemName = ?";
                                                                            // In Delivery mode the line quantity is taken off
                                                                            // QtySent and added to QtySold: sent 5 and sold 10
                                                                            // with a quantity of 3 become sent 2 and sold 13. A
                                                                            // quantity larger than QtySent makes it negative.
                                                                            OleDbCommand ItemSelectCommand = CreateCommand(ItemUpdateQuery, mycon, myTransaction, txtItemDetails.Trim());
                                                                            ItemSelectCommand.Connection = mycon;
                                                                            OleDbDataReader ItemSelectReader = ItemSelectCommand.ExecuteReader();
                                                                            double QtySold1 = 0;
                                                                            double QtySent1 = 0;
                                                                            // If no row matches, both counts stay 0, so QtySent
                                                                            // is written as the negative line quantity.
                                                                            if (ItemSelectReader.Read())
                                                                            {
                                                                                string QtySent = ItemSelectReader["QtySent"].ToString();
                                                                                string QtySold = ItemSelectReader["QtySold"].ToString();
                                                                                QtySent = MyFunctions.Conc_Val_Str(QtySent);
                                                                                QtySold = MyFunctions.Conc_Val_Str(QtySold);
                                                                                QtySent1 = Convert.ToDouble(QtySent);
                                                                                QtySold1 = Convert.ToDouble(QtySold);
                                                                            }
                                                                            ItemSelectReader.Close();
                                                                            ItemSelectReader.Dispose();

                                                                            QtySent1 = QtySent1 - Convert.ToDouble(txtQuantity);
                                                                            QtySold1 = QtySold1 + Convert.ToDouble(txtQuantity);

                                                                            //Save to database
                                                                            string ItemUpdateQuery1 = "UPDATE ItemDetails SET QtySent = ?, QtySold = ? WHERE ItemName = ?";
                                                                            CreateCommand(ItemUpdateQuery1, mycon, myTransaction, QtySent1.ToString(), QtySold1.ToString(), txtItemDetails.Trim()).ExecuteNonQuery();
                                                                        }
                                                                    }

                                                                    //Updating selected QuoteInfo SNo, and DeliveryInfo SNo
                                                                    for (int j1 = 0; j1 < SelectedDocNum.Count; j1++)
                                                                    {
                                                                        // Each selected quote is marked with Status 1,
                                                                        // SelectionMethod 'Invoice' and MethodSNo set to
                                                                        // this invoice's SNo. The quote number is bound as
                                                                        // text through Convert.ToString.
                                                                        string UpdateAccQuote = "UPDATE ClientsQuoteInfo SET Status = 1, SelectionMethod = 'Invoice', MethodSNo = ? WHERE SNo = ?";
                                                                        CreateCommand(UpdateAccQuote, mycon, myTransaction, txtSNo, Convert.ToString(SelectedDocNum[j1])).ExecuteNonQuery();
                                                                    }
                                                                    for (int j1 = 0; j1 < SelectedDocNum1.Count; j1++)
                                                                    {
                                                                        // Delivery orders in SelectedDocNum1 get the same
                                                                        // marking in ClientsDeliveryOrderInfo.
                                                                        string UpdateAccQuote = "UPDATE ClientsDeliveryOrderInfo SET Status = 1, SelectionMethod = 'Invoice', MethodSNo = ? WHERE SNo = ?";
                                                                        CreateCommand(UpdateAccQuote, mycon, myTransaction, txtSNo, Convert.ToString(SelectedDocNum1[j1])).ExecuteNonQuery();
                                                                    }

                                                                    // Commit runs only after every statement above has
                                                                    // succeeded. Setting status to "True" is what lets
                                                                    // the print dialog open once the connection is
                                                                    // closed.
                                                                    myTransaction.Commit();
                                                                    status = "True";

                                                                }
                                                            }
                                                            catch (OleDbException sqlex)
                                                            {
                                                                // The rollback undoes everything this transaction
                                                                // wrote, including new ItemDetails rows and
                                                                // numbering updates. The message tests compare exact
                                                                // text, so the same error worded differently falls
                                                                // through to showing the raw message.
                                                                myTransaction.Rollback();
                                                                status = "False";
                                                                if (sqlex.Message == "Data type mismatch in criteria expression." || sqlex.Message == "Input string was not in a correct format.")
                                                                {
                                                                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                else if (sqlex.Message == "Overflow")
                                                                {
                                                                    MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show(sqlex.Message);
                                                                }
                                                            }
                                                            mycon.Close();
                                                        }

                                                        // Only a committed save reaches printing. After a
                                                        // rollback, the over-limit case or any handled
                                                        // error, the form stays open with its data.
                                                        if (status == "True")
                                                        {
                                                            PrintingConfirmation PrintInvoice = new PrintingConfirmation();
                                                            // The handler is attached before ShowDialog, so it
                                                            // is in place for any ValueUpdated raised while the
                                                            // modal dialog is open. The form closes only after
                                                            // that dialog returns.
                                                            PrintInvoice.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                                                            PrintInvoice.ShowDialog();
                                                            this.Close();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    // Same last-focus-wins order as the blank check: the
                                                    // first rate of 100 or more in the order state,
                                                    // county, city, sales tax ends up focused.
                                                    if (Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                                                    {
                                                        SaleTaxlabel.Focus();
                                                    }
                                                    if (Convert.ToDouble(CityTaxTextBox.Text) >= 100)
                                                    {
                                                        CityTaxTextBox.Focus();
                                                    }
                                                    if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100)
                                                    {
                                                        CountyTaxTextBox.Focus();
                                                    }
                                                    if (Convert.ToDouble(StateTaxTextBox.Text) >= 100)
                                                    {
                                                        StateTaxTextBox.Focus();
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                            {
                                                DiscountPercenttextBox.Focus();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                        else
                        {
                            // Every selection is cleared, then the grid selects and scrolls to the
                            // first row with a zero quantity or unit price, held in
                            // InvBlankRowNo1.
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                            {
                                InvoiceDataGridView.Rows[i].Selected = false;
                            }
                            InvoiceDataGridView.Rows[InvBlankRowNo1].Selected = true;
                            InvoiceDataGridView.FirstDisplayedScrollingRowIndex = InvBlankRowNo1;
                        }
                    }
                    else
                    {
                        // Same highlighting as the zero case, but for the first blank row found
                        // during the scan, held in InvBlankRowNo.
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                        {
                            InvoiceDataGridView.Rows[i].Selected = false;
                        }
                        InvoiceDataGridView.Rows[InvBlankRowNo].Selected = true;
                        InvoiceDataGridView.FirstDisplayedScrollingRowIndex = InvBlankRowNo;
                    }
                    
                }
                else
                {
                    // Reached when the grid holds only its last row, which is never scanned or
                    // saved.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                }
            }
            catch (Exception ex1)
            {
                if (ex1.Message == "Data type mismatch in criteria expression." || ex1.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //It will select the record where exception occured
                    if (ExceptionFromDataGrid == 0)
                    {
                        for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                        {
                            InvoiceDataGridView.Rows[i].Selected = false;
                        }
                        InvoiceDataGridView.Rows[RowNumber].Selected = true;
                        InvoiceDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                    }
                }
                else if (ex1 is NullReferenceException) // Mono words the message without the final period
                {
                    // A null cell Value met during the scan is reported as a blank entry.
                    // ItemNameBlankRowNo points at the row that was being read when ToString
                    // threw.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                    {
                        InvoiceDataGridView.Rows[i].Selected = false;
                    }
                    InvoiceDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
                    InvoiceDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
                }
                else
                {
                    // Any other failure shows its raw message. If the exception came after the
                    // commit, for example from the print dialog, the invoice stays saved.
                    MessageBox.Show(ex1.Message);
                }
            }
		}

        /// <summary>
        /// Builds a command on the given connection and transaction, with one positional parameter
        /// per value in call order. Every parameter is named "?" because OleDb matches placeholders
        /// by position, not by name. A null value becomes DBNull.Value so the column receives a
        /// database NULL. The caller executes the returned command.
        /// </summary>
        private static OleDbCommand CreateCommand(string sql, OleDbConnection connection, OleDbTransaction transaction, params object[] values)
        {
            OleDbCommand command = new OleDbCommand(sql, connection, transaction);
            foreach (object value in values)
            {
                // AddWithValue infers each parameter's type from the value's runtime type, so
                // strings go as text and the int ItemCode goes as an integer.
                command.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
            }
            return command;
        }

	}
}
