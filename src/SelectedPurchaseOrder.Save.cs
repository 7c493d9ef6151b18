/*
 * Runs the form for a new purchase order to one vendor. On load it fills in the vendor's details
 * and tax rates, and proposes the next order number from the document counter. Picked items become
 * grid rows, and BeforeDiscountRupee renumbers them and recomputes the line totals and their sum
 * after each pick and again on OK. OK runs its checks in a fixed order and stops at the first
 * failure. Save_Order then writes the header, the lines, new item names and the counter in one
 * transaction. Only after a committed save is the print question shown; its answer drives the
 * printing handler before the form closes.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedPurchaseOrder
    {
        /// <summary>
        /// Filled on load from ConectionString; Save_Order opens its own connection with it, so
        /// saving relies on the form having loaded first.
        /// </summary>
        public string connectionString = "";
        /// <summary>
        /// Reused for each print; the print handler calls Initialize before every Conversion.
        /// </summary>
        private NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        /// <summary>
        /// Date pattern from MyFunctions, copied in by DateFormatMethod and used as the custom
        /// format of both date pickers.
        /// </summary>
        public string DateString;
        /// <summary>
        /// Index of the grid row whose quantity and price the OK checks were last converting; if
        /// that conversion throws, the catch in OKbutton_Click selects this row.
        /// </summary>
        public int RowNumber;
        /// <summary>
        /// 0 while the OK checks scan the grid, 1 after the scan; the catch in OKbutton_Click
        /// selects RowNumber only when the failure came during the scan.
        /// </summary>
        public int ExceptionFromDataGrid;
        /// <summary>
        /// Index of the last row the OK scan visited.
        /// </summary>
        public int ItemNameBlankRowNo;
        // The caption of the due date, on the form and in the Excel sheet.
        private string appTitle = "Due Date";

        /// <summary>
        /// The vendor the new order is for; the opener sets it before Show.
        /// </summary>
        public string SelectedVendorCode = "";

        public SelectedPurchaseOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the chosen vendor with the vendor's tax rates and the number after the last
        /// saved order.
        /// </summary>
        private void SelectedPurchaseOrder_Load(object sender, EventArgs e)
        {
            try
            {
                // The connection string has to be set here before any save, since Save_Order reads
                // this field rather than building its own.
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                // DateFormatMethod must run before the two CustomFormat assignments, which read
                // DateString; until it runs that field is null.
                DateFormatMethod();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = DateString;
                DueDateTimePicker.Format = DateTimePickerFormat.Custom;
                DueDateTimePicker.CustomFormat = DateString;

                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // The parameter is bound by position; an unknown or empty vendor code reads no
                // row, and the vendor boxes keep their earlier text.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM VendorDetails WHERE VendorCode = ?", conn);
                cmd.Parameters.AddWithValue("@VendorCode", SelectedVendorCode);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    VendorCodeTextBox.Text = dr["VendorCode"].ToString();
                    VendorNametextBox.Text = dr["Name"].ToString();
                    CompanytextBox.Text = dr["Company"].ToString();
                    AddresstextBox.Text = dr["Address"].ToString();
                    PhonetextBox.Text = dr["Phone"].ToString();
                    // The tax boxes start checked, with the rates that their Click handlers load.
                    StateTaxTextBox.Text = String.Format("{0:0.00}", dr["StateSaleTax"]);
                    CountyTaxTextBox.Text = String.Format("{0:0.00}", dr["CountySaleTax"]);
                    CityTaxTextBox.Text = String.Format("{0:0.00}", dr["CitySaleTax"]);
                }
                dr.Close();
                // The counter holds the number of the last saved order and the next one is
                // proposed: a stored 41 shows 42, and Save_Order writes that 42 back. With no
                // counter row the number box keeps its earlier text.
                cmd = new OleDbCommand("SELECT POrderDoc FROM DocLastNum", conn);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    SNotextBox.Text = (Convert.ToInt32(dr["POrderDoc"]) + 1).ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                // Any failure while loading is only reported; the form stays open with whatever
                // was filled in before the error.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the shared date pattern into DateString; it is called on load and again before
        /// each save, so the field follows the current setting.
        /// </summary>
        public void DateFormatMethod()
        {
            try
            {
                MyFunctions.DateFormatMethod();
                DateString = MyFunctions.DateString;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Renumbers the rows, sets each line total to quantity × unit price and shows their sum
        /// as the amount before discount.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                // Worked example: quantity 3 and price 250.5 give the cells "3.00", "250.50" and
                // "751.50". The "0,0.00" pattern groups thousands and pads to two integer digits,
                // so 1234.5 shows "1,234.50" and 5 shows "05.00".
                double sum = 0;
                for (int i = 0; i < PurOrderDataGridView.Rows.Count; i++)
                {
                    // Columns are read by index: 0 serial number, 2 quantity, 3 unit price, 4
                    // total. A cell with no value converts to 0, so such a row adds nothing to the
                    // sum.
                    double quantity = Convert.ToDouble(PurOrderDataGridView[2, i].Value);
                    double unitPrice = Convert.ToDouble(PurOrderDataGridView[3, i].Value);
                    // Renumbering here gives S.No from 1 in grid order each time this runs.
                    PurOrderDataGridView.Rows[i].Cells[0].Value = i + 1;
                    PurOrderDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", quantity);
                    PurOrderDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", unitPrice);
                    PurOrderDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", quantity * unitPrice);
                    sum += quantity * unitPrice;
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", sum);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Moves the selection to one row and scrolls it to the top, so the row a message refers to
        /// is visible. The loop clears every row but the last; row must be a valid index.
        /// </summary>
        private void Select_Row(int row)
        {
            for (int q = 0; q < PurOrderDataGridView.Rows.Count - 1; q++)
            {
                PurOrderDataGridView.Rows[q].Selected = false;
            }
            PurOrderDataGridView.Rows[row].Selected = true;
            PurOrderDataGridView.FirstDisplayedScrollingRowIndex = row;
        }

        /// <summary>
        /// Saves the new order after the checks of the delivery and invoice saves, in their order
        /// and with their messages, then offers printing and closes. The header, the lines, new
        /// item names and the order counter are written in one transaction. An order changes no
        /// stock.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                // Recomputing first makes the line totals and the amount before discount match the
                // current grid before any check reads them.
                BeforeDiscountRupee();
                DateFormatMethod();
                ExceptionFromDataGrid = 0;
                int blankRow = -1, zeroRow = -1;
                bool badQuantity = false, badPrice = false;
                // The scan only records the first blank row and the first zero row, plus whether
                // any quantity or price holds another character; the messages follow afterwards in
                // a fixed order. The last grid row is left out, as in the save.
                for (int r = 0; r < PurOrderDataGridView.Rows.Count - 1; r++)
                {
                    ItemNameBlankRowNo = r;
                    string name = Convert.ToString(PurOrderDataGridView.Rows[r].Cells[1].Value).Trim();
                    string quantity = MyFunctions.Conc_Val_Str(Convert.ToString(PurOrderDataGridView.Rows[r].Cells[2].Value));
                    string price = MyFunctions.Conc_Val_Str(Convert.ToString(PurOrderDataGridView.Rows[r].Cells[3].Value));
                    // Example: row 1 with no name and row 2 with quantity 0 give blankRow 1 and
                    // zeroRow 2; the blank message wins and row 1 is selected.
                    if ((name == "" || quantity == "" || price == "") && blankRow < 0)
                    {
                        blankRow = r;
                    }
                    if (quantity != "" && price != "")
                    {
                        RowNumber = r;
                        // RowNumber is set just before these conversions, so if a value cannot be
                        // parsed the catch knows which row to select.
                        if ((Convert.ToDouble(quantity) == 0.0 || Convert.ToDouble(price) == 0.0) && zeroRow < 0)
                        {
                            zeroRow = r;
                        }
                        // Quantity allows digits and a dot; the price also allows commas, since
                        // prices in the grid are written with thousands separators, e.g.
                        // "1,200.00".
                        badQuantity |= quantity.Any(ch => !"0123456789.".Contains(ch));
                        badPrice |= price.Any(ch => !"0123456789.,".Contains(ch));
                    }
                }
                // One grid row means only the last row, which the scan skips, so no item was
                // entered; the item buttons are enabled again for picking.
                if (PurOrderDataGridView.Rows.Count <= 1)
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ItemSelectionbutton.Enabled = true;
                    Removebutton.Enabled = true;
                    ItemSelectionbutton.Focus();
                    return;
                }
                // From here on a format error is not tied to a grid row, so the catch shows its
                // message without selecting one.
                ExceptionFromDataGrid = 1;
                if (blankRow >= 0)
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Select_Row(blankRow);
                    return;
                }
                if (zeroRow >= 0)
                {
                    MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Select_Row(zeroRow);
                    return;
                }
                // The character checks select no row, since the scan keeps only a flag for them.
                if (badQuantity)
                {
                    MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (badPrice)
                {
                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                MyFunctions.set_english_culture();
                // Both dates are stored as yyyy-MM-dd text after the culture is set to English.
                string orderDate = dateTimePicker.Value.ToString("yyyy-MM-dd");
                string dueDate = DueDateTimePicker.Value.ToString("yyyy-MM-dd");
                // The full picker values, time of day included, are compared; answering Yes goes
                // on saving with the earlier due date.
                if (DateTime.Compare(DueDateTimePicker.Value, dateTimePicker.Value) < 0 &&
                    MessageBox.Show("Due Date is less than the Purchase Order Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    return;
                }
                // A discount of 100 percent or more is refused; 99.99 passes.
                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100.0)
                {
                    MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DiscountPercenttextBox.Focus();
                    return;
                }
                // As in the sibling saves, the first of state, county, city and total rate that
                // fails takes the focus.
                TextBox[] rates = { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel };
                if (rates.Any(t => t.Text == ""))
                {
                    MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    rates.First(t => t.Text == "").Focus();
                    return;
                }
                // The rates are written back in their normalized form before the range check, so
                // the values checked are the ones the save reads.
                foreach (TextBox t in rates)
                {
                    t.Text = MyFunctions.Conc_Val_Str(t.Text);
                }
                // Each rate must be below 100; the first box at 100 or more takes the focus.
                if (rates.Any(t => Convert.ToDouble(t.Text) >= 100.0))
                {
                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    rates.First(t => Convert.ToDouble(t.Text) >= 100.0).Focus();
                    return;
                }
                // The total must be positive before the upper bound below is checked.
                if (Convert.ToDouble(TotalPaymenttextBox.Text) <= 0.0)
                {
                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Totals above this bound are refused with a request to remove a large line;
                // nothing is saved.
                if (Convert.ToDouble(MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text)) > 9.223372036854776E+14)
                {
                    MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Printing is offered and the form closed only when the transaction committed; on
                // false Save_Order has already shown its message and the form stays open for
                // corrections.
                if (Save_Order(orderDate, dueDate))
                {
                    PrintingConfirmation printingConfirmation = new PrintingConfirmation();
                    // The handler is attached before ShowDialog so the answer reaches
                    // PrintingConfirmation_ValueUpdated while the dialog is up; Close runs after
                    // the dialog returns, whatever the answer.
                    printingConfirmation.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                    printingConfirmation.ShowDialog();
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Conversion errors are recognized by their message text and shown as one general
                // message; any other error shows its own text.
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ExceptionFromDataGrid == 0)
                    {
                        Select_Row(RowNumber);
                    }
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes the order in one transaction; a hidden tax level is stored with no name and
        /// zero rate and amount, as the sibling saves do. Returns true once committed.
        /// </summary>
        private bool Save_Order(string orderDate, string dueDate)
        {
            // The order number and vendor code are read once, so the header and every line row
            // carry the same values.
            string sno = SNotextBox.Text;
            string vendorCode = VendorCodeTextBox.Text;
            CheckBox[] taxes = { StatecheckBox, CountycheckBox, CitycheckBox };
            TextBox[] percents = { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox };
            TextBox[] amounts = { StateTaxRupeeTextBox, CountyTaxRupeeTextBox, CityTaxRupeeTextBox };
            // OLE DB binds the ? markers by position, so this list must follow the column order of
            // the INSERT: 13 header values, three per tax level, then 9 more, 31 in all, matching
            // the 31 markers.
            var values = new System.Collections.Generic.List<object> { sno, vendorCode, VendorNametextBox.Text.Trim(), CompanytextBox.Text.Trim(),
                AddresstextBox.Text.Trim(), PhonetextBox.Text.Trim(), orderDate, RefNotextBox.Text.Trim(), dueDate, CommentstextBox.Text.Trim(),
                MyFunctions.Conc_Val_Str(BeforeDiscounttextBox.Text), MyFunctions.Conc_Val_Str(DiscountPercenttextBox.Text), MyFunctions.Conc_Val_Str(DiscounttextBox.Text) };
            for (int t = 0; t < 3; t++)
            {
                // A visible level stores its checkbox caption as the tax name.
                values.Add(taxes[t].Visible ? taxes[t].Text.Trim() : "");
                values.Add(taxes[t].Visible ? MyFunctions.Conc_Val_Str(percents[t].Text) : "0.00");
                values.Add(taxes[t].Visible ? MyFunctions.Conc_Val_Str(amounts[t].Text) : "0.00");
            }
            values.AddRange(new object[] { TotalSaleTaxlabel.Text.Trim(), MyFunctions.Conc_Val_Str(SaleTaxlabel.Text), MyFunctions.Conc_Val_Str(SaleTaxRupeeTextBox.Text),
                MyFunctions.Conc_Val_Str(ShipChargetextBox.Text), MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text),
                textBox_buyer_add.Text.Trim(), checkBox_Add_Address.Checked, textBox_add_title.Text, textBox_new_add.Text });

            using (OleDbConnection Conn = new OleDbConnection(connectionString))
            {
                Conn.Open();
                // Every command below is bound to this transaction; none of the writes is kept
                // unless Commit is reached.
                OleDbTransaction transaction = Conn.BeginTransaction();
                try
                {
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO PurchaseOrderInfo(SNo, VendorCode, Name, Company, Address, Phone, QuoteDate, ReferenceNum, DueDate, Comments, BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment, BuyerDetails, AddOtherAddress, NewAddTitle, NewAddDetails) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", Conn, transaction);
                    foreach (object v in values)
                    {
                        cmd.Parameters.AddWithValue("?", v);
                    }
                    cmd.ExecuteNonQuery();
                    // The counter is written with this order's number, which the next load
                    // increments.
                    cmd = new OleDbCommand("UPDATE DocLastNum SET POrderDoc = ?", Conn, transaction);
                    cmd.Parameters.AddWithValue("?", sno);
                    cmd.ExecuteNonQuery();
                    cmd = new OleDbCommand("UPDATE FormNumbering SET POrdStatus = ?", Conn, transaction);
                    // The numbering status is stored as text.
                    cmd.Parameters.AddWithValue("?", DocNumProperties.POrderStatus.ToString());
                    cmd.ExecuteNonQuery();
                    // These are the same rows as in the checks, with the last grid row left out;
                    // by now every name, quantity and price has passed the blank check.
                    for (int r = 0; r < PurOrderDataGridView.Rows.Count - 1; r++)
                    {
                        string item = PurOrderDataGridView.Rows[r].Cells[1].Value.ToString().Trim();
                        string quantity = MyFunctions.Conc_Val_Str(PurOrderDataGridView.Rows[r].Cells[2].Value.ToString());
                        string price = MyFunctions.Conc_Val_Str(PurOrderDataGridView.Rows[r].Cells[3].Value.ToString());
                        cmd = new OleDbCommand("INSERT INTO PurchaseOrderItemDetails(SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?)", Conn, transaction);
                        cmd.Parameters.AddWithValue("?", sno);
                        cmd.Parameters.AddWithValue("?", vendorCode);
                        cmd.Parameters.AddWithValue("?", item);
                        cmd.Parameters.AddWithValue("?", quantity);
                        cmd.Parameters.AddWithValue("?", price);
                        // The line total is the formatted product that BeforeDiscountRupee wrote
                        // into column 4.
                        cmd.Parameters.AddWithValue("?", MyFunctions.Conc_Val_Str(PurOrderDataGridView.Rows[r].Cells[4].Value.ToString()));
                        cmd.ExecuteNonQuery();
                        // A name not in the item list yet is added with this price, as the
                        // delivery and invoice saves do.
                        cmd = new OleDbCommand("SELECT ItemName FROM ItemDetails WHERE ItemName = ?", Conn, transaction);
                        cmd.Parameters.AddWithValue("?", item);
                        OleDbDataReader dr = cmd.ExecuteReader();
                        bool known = dr.Read();
                        dr.Close();
                        if (!known)
                        {
                            // The new code is one past the highest existing code, or 1 for an
                            // empty table: a maximum of 17 gives 18. The lookups run inside the
                            // transaction, so two new names in one order get consecutive codes,
                            // and a name repeated in the order is added only once.
                            cmd = new OleDbCommand("SELECT MAX(ItemCode) AS RowID FROM ItemDetails", Conn, transaction);
                            dr = cmd.ExecuteReader();
                            int code = dr.Read() && dr["RowID"] != DBNull.Value ? Convert.ToInt32(dr["RowID"]) : 0;
                            dr.Close();
                            cmd = new OleDbCommand("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(?, ?, ?, ?)", Conn, transaction);
                            cmd.Parameters.AddWithValue("?", code + 1);
                            cmd.Parameters.AddWithValue("?", item);
                            // The new entry is dated with the order date and takes this line's
                            // unit price as its purchase price.
                            cmd.Parameters.AddWithValue("?", orderDate);
                            cmd.Parameters.AddWithValue("?", price);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                    return true;
                }
                catch (OleDbException ex)
                {
                    // A database error undoes all writes, counter included, so the next load
                    // proposes the same number again.
                    transaction.Rollback();
                    if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                    {
                        MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (ex.Message == "Overflow")
                    {
                        MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show(ex.Message);
                    }
                    // The caller takes false as already reported to the user.
                    return false;
                }
            }
        }

        /// <summary>
        /// Prints the saved order when the print question is answered with "1", as the delivery
        /// and invoice forms do.
        /// </summary>
        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Any answer other than "1" skips printing; the form still closes afterwards.
                if (e.NewValue != "1")
                {
                    return;
                }
                // The buyer box comes first, then the added address under its title; Trim drops
                // the trailing line breaks when the later parts are empty.
                string sAdd = (textBox_buyer_add.Text + "\n\n" + textBox_add_title.Text + "\n" + textBox_new_add.Text).Trim();
                // Example: name "A", company "B", no address, phone "P" and no reference give
                // "A\nB\nP"; with no name the text starts with the company.
                string sTo = VendorNametextBox.Text.Trim() != "" ? VendorNametextBox.Text.Trim() + "\n" : "";
                sTo = sTo + CompanytextBox.Text.Trim();
                if (AddresstextBox.Text.Trim() != "")
                {
                    sTo = sTo + "\n" + AddresstextBox.Text.Trim();
                }
                if (PhonetextBox.Text.Trim() != "")
                {
                    sTo = sTo + "\n" + PhonetextBox.Text.Trim();
                }
                if (RefNotextBox.Text.Trim() != "")
                {
                    sTo = sTo + "\n" + "Ref. No. " + RefNotextBox.Text;
                }
                // The layout settings for "P" supply the layout name and both block titles;
                // non-empty stored addresses replace the ones built above.
                MyFunctions.Get_Print_Layout_Val("P");
                string printLayout = MyFunctions.PrintLayout;
                string From = MyFunctions.ClientSoldToTitle;
                string soldTo2 = MyFunctions.ClientShipToTitle;
                if (MyFunctions.soldToAddr1 != "")
                {
                    sAdd = MyFunctions.soldToAddr1;
                }
                if (MyFunctions.shipToAddr2 != "")
                {
                    sTo = MyFunctions.shipToAddr2;
                }
                MyFunctions.Get_Comp_Add_Fields();
                string companyLogo = MyFunctions.CompanyLogo;
                string bankAccountDetails = MyFunctions.Get_Comp_Bank_Details();
                // Initialize is called before each Conversion; the total is passed with two
                // decimals, e.g. 1500 as "1500.00".
                NumToWords.Initialize();
                string numInWord = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
                // Printing needs either no logo path or an existing logo file; a path to a missing
                // file only shows an error.
                if (File.Exists(companyLogo) || companyLogo == "")
                {
                    // Only these four layout names print; any other name does nothing.
                    if (printLayout == "Centered" || printLayout == "Left1" || printLayout == "Window" || printLayout == "Left2")
                    {
                        PrintReportDGVInfoCenter.Print_DataGridView(PurOrderDataGridView, MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails,
                            bankAccountDetails, From, soldTo2, sAdd, sTo, SNotextBox.Text, "Purchase Order Details", dateTimePicker.Text, MyFunctions.Registration,
                            companyLogo, DueDateTimePicker.Text, CommentstextBox.Text.Trim(), " " + BeforeDiscounttextBox.Text, numInWord,
                            DiscountPercenttextBox.Text + " %", " " + DiscounttextBox.Text, " " + ShipChargetextBox.Text, SaleTaxlabel.Text + " %",
                            " " + SaleTaxRupeeTextBox.Text, " " + TotalPaymenttextBox.Text, "", "", "", "");
                    }
                }
                else
                {
                    MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch
            {
            }
        }

        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Calculatorbutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.Open_CalC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker reports each chosen item through ItemListForm_ValueUpdated.
                ItemListForm.Open_Picker(this, "Purchase", ItemListForm_ValueUpdated);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The picked item (NewValue1) comes in as one unit at its purchase price (NewValue2).</summary>
        void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // The first cell gets the current row count, but BeforeDiscountRupee renumbers
                // every row right after, so S.No follows grid order either way.
                PurOrderDataGridView.Rows.Add(PurOrderDataGridView.Rows.Count, e.NewValue1, "1.00", e.NewValue2, e.NewValue2);
                BeforeDiscountRupee();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
