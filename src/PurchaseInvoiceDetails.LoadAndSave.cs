/*
 * Loads one vendor's purchase invoice into the form, lets an open invoice be edited, printed or
 * cancelled, and writes changes back to the OLE DB database. PurchaseInvoiceDetails_Load prepares
 * the connection string and formats, then LoadInvoice fills the grid and fields; the arrow
 * handlers change InvoiceNum and call LoadInvoice again. LoadInvoice also records the loaded lines
 * in ProductsName and ProductQty. SaveInvoice and CancelDocbutton_Click read these lists to take
 * the old quantities off each item's QtyBought2 before applying new ones. Saves and cancels run
 * their statements in one OleDbTransaction and roll back on an OleDbException; after a successful
 * save the new figures go to the opener through m_ValueUpdated.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class PurchaseInvoiceDetails : Form
    {
        /// <summary>
        /// The opener (the vendor's payment side) sets SelectedVendorCode and InvoiceNumber after the
        /// constructor and before Show, so the invoice is read here.
        /// </summary>
        private void PurchaseInvoiceDetails_Load(object sender, EventArgs e)
        {
            // Any failure while preparing or reading the invoice is shown in a message box and
            // leaves the form open with whatever was filled so far.
            try
            {
                // connectionString is read by every database method below, so it has to be set
                // before LoadInvoice runs.
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                // The culture and DateFormatMethod are set before LoadInvoice because it formats
                // amounts with "{0:0,0.00}" (1234.5 shows as "1,234.50" with comma grouping and a
                // period decimal) and the quote date with DateString.
                MyFunctions.set_english_culture();
                DateFormatMethod();
                CurrencySymbol();
                path = Application.StartupPath.ToString();
                // Under Mono a grid rebuilds its new row when the page is first asked for its
                // BindingContext (the item picker's list asks), and the RowsRemoved handler
                // then totals a half-built grid; asked here, that happens before the lines.
                BindingContext context = this.BindingContext;
                // LoadInvoice reads InvoiceVendorCode and InvoiceNum, so both must already name
                // the invoice to show when the form loads.
                LoadInvoice();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the invoice InvoiceNum: lines first, then the rates and the stored amounts, so
        /// the recalculation that the rate boxes set off ends on the saved figures. The lines also
        /// go into ProductsName/ProductQty, which Updatebutton_Click takes off stock before it
        /// adds the edited lines.
        /// </summary>
        private void LoadInvoice()
        {
            // One connection serves the header read and the line read; it is closed before
            // CheckPreviousRecord and CheckNextRecord run.
            OleDbConnection con = new OleDbConnection(connectionString);
            con.Open();
            // OleDb parameters are matched by position, not by name, so the two AddWithValue calls
            // must stay in the order of the ? marks: vendor code first, invoice number second.
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM PurchaseInvoiceInfo WHERE VendorCode = ? AND SNo = ?", con);
            cmd.Parameters.AddWithValue("?", InvoiceVendorCode);
            cmd.Parameters.AddWithValue("?", InvoiceNum);
            OleDbDataReader dr = cmd.ExecuteReader();
            // When no header matches, the grid, ProductsName and every field keep what they showed
            // before, yet the neighbour checks below still run.
            if (dr.Read())
            {
                // Clear runs before the flag reset below, because the RowsRemoved that Clear
                // raises on a grid with no row is what can leave the flag set.
                InvoiceDataGridView.Rows.Clear();
                // DataGridValueUpdated lowers its re-entry flag only after a row, and under Mono
                // the grid raises RowsRemoved with no row at all (when first shown, on Clear).
                DataGridValueUpdated_flag = false;
                // ProductsName and ProductQty are cleared and filled together, one entry per saved
                // line, so index i of both lists always describes the same line.
                ProductsName.Clear();
                ProductQty.Clear();
                // The lines are looked up with the header's own VendorCode and SNo values, as
                // text, on the same connection while dr is still open.
                OleDbCommand lines = new OleDbCommand("SELECT * FROM PurchaseInvoiceItemDetails WHERE VendorCode = ? AND SNo = ?", con);
                lines.Parameters.AddWithValue("?", dr["VendorCode"].ToString());
                lines.Parameters.AddWithValue("?", dr["SNo"].ToString());
                OleDbDataReader lr = lines.ExecuteReader();
                while (lr.Read())
                {
                    // The first cell gets the row count at the moment of adding as a provisional
                    // line number that BeforeDiscountRupee later renumbers; quantity shows two
                    // decimals (3 becomes "3.00") and prices get grouping (1234.5 becomes
                    // "1,234.50").
                    InvoiceDataGridView.Rows.Add(InvoiceDataGridView.Rows.Count, lr["Details"].ToString(), string.Format("{0:0.00}", lr["Quantity"]), string.Format("{0:0,0.00}", lr["UnitPrice"]), string.Format("{0:0,0.00}", lr["Total"]));
                    ProductsName.Add(lr["Details"].ToString());
                    ProductQty.Add(lr["Quantity"].ToString());
                }
                lr.Close();

                SNotextBox.Text = dr["SNo"].ToString();
                VendorCodeTextBox.Text = dr["VendorCode"].ToString();
                VendorNametextBox.Text = dr["Name"].ToString();
                CompanytextBox.Text = dr["Company"].ToString();
                AddresstextBox.Text = dr["Address"].ToString();
                PhonetextBox.Text = dr["Phone"].ToString();
                textBox_buyer_add.Text = dr["BuyerDetails"].ToString();
                checkBox_Add_Address.Checked = Convert.ToBoolean(dr["AddOtherAddress"]);
                textBox_add_title.Text = dr["NewAddTitle"].ToString();
                textBox_new_add.Text = dr["NewAddDetails"].ToString();
                RefNotextBox.Text = dr["ReferenceNum"].ToString();
                // The quote date is shown as text in DateString's pattern, and Updatebutton_Click
                // parses it back with the same pattern, so the two must agree.
                dateTimePicker.Text = Convert.ToDateTime(dr["QuoteDate"]).ToString(DateString);
                DueDateTimePicker.Value = Convert.ToDateTime(dr["DueDate"]);
                CommentstextBox.Text = dr["Comments"].ToString();

                // A tax level that did not apply was saved with an empty name (see
                // SelectedPurchaseInvoice), so its check box stays hidden.
                StatecheckBox.Text = dr["StateSaleTaxName"].ToString();
                StatecheckBox.Visible = StatecheckBox.Text != "";
                CountycheckBox.Text = dr["CountySaleTaxName"].ToString();
                CountycheckBox.Visible = CountycheckBox.Text != "";
                CitycheckBox.Text = dr["CitySaleTaxName"].ToString();
                CitycheckBox.Visible = CitycheckBox.Text != "";
                // When the saved total-tax name is empty the label keeps its current text, which
                // after navigating can be the previous invoice's name.
                if (dr["TotalSalesTaxName"].ToString() != "")
                {
                    TotalSaleTaxlabel.Text = dr["TotalSalesTaxName"].ToString();
                }

                BeforeDiscountRupee();
                DiscountPercenttextBox.Text = string.Format("{0:0.00}", dr["DiscountPercent"]);
                StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSalesTaxPercent"]);
                CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySalesTaxPercent"]);
                CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySalesTaxPercent"]);
                SaleTaxlabel.Text = string.Format("{0:0.00}", dr["SalesTaxPercent"]);
                ShipChargetextBox.Text = string.Format("{0:0,0.00}", dr["ShippingCharges"]);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", dr["BeforeDiscount"]);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", dr["Discount"]);
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["StateSalesTax"]);
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["CountySalesTax"]);
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["CitySalesTax"]);
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["SalesTax"]);
                // Paid goes in first: a new total recomputes the balance from it.
                PaidtextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(dr["TotalPayment"]) - Convert.ToDouble(dr["Balance"]));
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dr["TotalPayment"]);
                BalancetextBox.Text = string.Format("{0:0,0.00}", dr["Balance"]);

                // Status 2: cancelled (the print code looks for "Canceled"). Only an open invoice
                // can be changed or cancelled.
                int status = Convert.ToInt32(dr["Status"]);
                // Any status other than 2 shows "Open", including 1, the paid-up value the payment
                // side uses, though editing below is enabled only for 0.
                Statuslabel.Text = status == 2 ? "Canceled" : "Open";
                CancelDatetextBox.Text = status == 2 ? Convert.ToDateTime(dr["CancelDate"]).ToString(DateString) : "";
                CancelDatelabel.Visible = CancelDatetextBox.Visible = status == 2;
                // With status 1 or 2, update, cancel, item selection and remove are all disabled,
                // so such an invoice can only be viewed, printed or browsed.
                Updatebutton.Enabled = CancelDocbutton.Enabled = ItemSelectionbutton.Enabled = Removebutton.Enabled = status == 0;
            }
            dr.Close();
            con.Close();
            // These run after the connection is closed and refresh the PreviousImage and NextImage
            // values that the arrow handlers test.
            CheckPreviousRecord();
            CheckNextRecord();
        }

        private void PreviousPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // PreviousImage is 1 when CheckPreviousRecord found no earlier invoice.
                if (PreviousImage == 0)
                {
                    // NeighbourRecord gets the shown SNo, a direction of -1 and a query listing
                    // this vendor's invoice numbers, so browsing stays within InvoiceVendorCode;
                    // the SNo it returns becomes InvoiceNum before the reload.
                    InvoiceNum = PurchaseViewers.NeighbourRecord(connectionString, SNotextBox.Text, -1, "SELECT SNo FROM PurchaseInvoiceInfo WHERE VendorCode = ?", InvoiceVendorCode);
                    LoadInvoice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void NextPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // As with PreviousImage, any value other than 0 makes the click do nothing.
                if (NextImage == 0)
                {
                    // Direction 1 asks for the following invoice of the same vendor, starting from
                    // the SNo now on screen.
                    InvoiceNum = PurchaseViewers.NeighbourRecord(connectionString, SNotextBox.Text, 1, "SELECT SNo FROM PurchaseInvoiceInfo WHERE VendorCode = ?", InvoiceVendorCode);
                    LoadInvoice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The form's DataGridValueUpdated renumbers the lines and totals them.</summary>
        public void BeforeDiscountRupee()
        {
            // LoadInvoice and Updatebutton_Click both call this so the line numbers and totals
            // match the grid before figures are shown or checked.
            DataGridValueUpdated();
        }

        private void VendorCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VendorDetails vendordetails = new VendorDetails();
                // A Form can only be added to another control's Controls when TopLevel is false;
                // otherwise Add throws.
                vendordetails.TopLevel = false;
                // The vendor form is hosted in the first child control of this form's parent
                // rather than as a separate window; if this form has no parent, the
                // NullReferenceException is caught and shown below.
                this.Parent.Controls[0].Controls.Add(vendordetails);
                vendordetails.WindowState = FormWindowState.Maximized;
                vendordetails.Show();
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
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);
                // ItemListForm_ValueUpdated is passed as the callback, so each item chosen in the
                // picker arrives as a new grid row.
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
                // The row number is the current row count, the quantity is "1.00" and the line
                // total equals the unit price, since one unit times the price is the price.
                InvoiceDataGridView.Rows.Add(InvoiceDataGridView.Rows.Count, e.NewValue1, "1.00", e.NewValue2, e.NewValue2);
                // Example: a before-discount total of 1,000.00 and a picked price of 250 show
                // 1,250.00 in the box.
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountVar);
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

        private void Closelabel_Click(object sender, EventArgs e)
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

        /// <summary>Prints the invoice after the checks Export_Excel_File makes.</summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            // Print_Checked receives the line grid, the discount box and the four tax-rate
            // controls, with PrintMyReport as the action to run; SaleTaxlabel sits in a TextBox
            // array, so it is a TextBox despite its name.
            PurchaseViewers.Print_Checked(InvoiceDataGridView, DiscountPercenttextBox, new TextBox[] { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel }, PrintMyReport);
        }

        /// <summary>
        /// The print of SelectedPurchaseInvoice (its PrintingConfirmation_ValueUpdated), with the
        /// amount paid, the balance and the cancel mark and date of a cancelled invoice.
        /// </summary>
        private void PrintMyReport()
        {
            // Get_Print_Layout_Val("P") fills MyFunctions' layout and title fields, which are read
            // right after it, so this call must come first.
            MyFunctions.Get_Print_Layout_Val("P");
            string printLayout = MyFunctions.PrintLayout;
            string From = MyFunctions.ClientSoldToTitle;
            string soldTo2 = MyFunctions.ClientShipToTitle;
            // Trim strips only the ends, so empty buyer, title or address parts leave no leading
            // or trailing blank lines, while inner blank lines stay.
            string sAdd = (textBox_buyer_add.Text + "\n" + "\n" + textBox_add_title.Text + "\n" + textBox_new_add.Text).Trim();
            string sTo = "";
            // The vendor block is built line by line from name, company, address, phone and
            // reference, each optional part skipped when blank; the company is appended even when
            // empty.
            if (VendorNametextBox.Text.Trim() != "")
            {
                sTo = VendorNametextBox.Text.Trim() + "\n";
            }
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
            // A non-empty soldToAddr1 replaces the whole buyer block, and a non-empty shipToAddr2
            // replaces the whole vendor block built above.
            if (MyFunctions.soldToAddr1 != "")
            {
                sAdd = MyFunctions.soldToAddr1;
            }
            if (MyFunctions.shipToAddr2 != "")
            {
                sTo = MyFunctions.shipToAddr2;
            }
            // Get_Comp_Add_Fields loads the company fields, CompanyLogo among them, so it has to
            // run before the logo is read.
            MyFunctions.Get_Comp_Add_Fields();
            string companyLogo = MyFunctions.CompanyLogo;
            string bankAccountDetails = MyFunctions.Get_Comp_Bank_Details();
            string canceled = Statuslabel.Text == "Canceled" ? "CANCELED" : "";
            NumToWords.Initialize();
            // The total is reformatted to two decimals without grouping before conversion to
            // words; for example "1,234.5" becomes "1234.50".
            string numInWord = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
            // An empty logo path prints without a logo; a non-empty path to a missing file stops
            // the print with the error below.
            if (File.Exists(companyLogo) || companyLogo == "")
            {
                // Only these four layout names print; with any other layout nothing is printed and
                // no message is shown.
                if (printLayout == "Centered" || printLayout == "Left1" || printLayout == "Window" || printLayout == "Left2")
                {
                    // Amounts are passed with a leading space and rates with " %"; the cancel mark
                    // and cancel date are empty for an open invoice.
                    PrintReportDGVInfoCenter.Print_DataGridView(InvoiceDataGridView, MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails, bankAccountDetails, From, soldTo2, sAdd, sTo, SNotextBox.Text, "Purchase Invoice Details", dateTimePicker.Text, MyFunctions.Registration, companyLogo, DueDateTimePicker.Text, CommentstextBox.Text.Trim(), " " + BeforeDiscounttextBox.Text, numInWord, DiscountPercenttextBox.Text + " %", " " + DiscounttextBox.Text, " " + ShipChargetextBox.Text, SaleTaxlabel.Text + " %", " " + SaleTaxRupeeTextBox.Text, " " + TotalPaymenttextBox.Text, " " + PaidtextBox.Text, " " + BalancetextBox.Text, canceled, CancelDatetextBox.Text);
                }
            }
            else
            {
                MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Saves the edited invoice with the checks and writes of SearchPurchaseInvoice's
        /// Updatebutton_Click: header and balance, lines, the payment side's copy
        /// (VendorPaymentInvoiceDetails), new items, and QtyBought2 less the lines loaded and plus
        /// the lines saved, all in one transaction. The new total and balance then go to the opener
        /// through ValueUpdated, as InvoiceDetails reports a sales invoice.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                // Totals are recomputed from the grid before any check below reads them.
                BeforeDiscountRupee();
                DateFormatMethod();
                int blank = 0, zero = 0, alphaQty = 0, alphaPrice = 0;
                // The last grid row is left out as the empty new-entry row, which the count check
                // after the loop also assumes.
                for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    // ItemNameBlankRowNo holds the index of the row being checked, so after a
                    // NullReferenceException from an empty cell it names that row.
                    ItemNameBlankRowNo = i;
                    // A cell with no value makes ToString throw NullReferenceException, which the
                    // catch at the end reports as a blank field.
                    string name = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[2].Value.ToString());
                    string price = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[3].Value.ToString());
                    // A blank row skips the remaining checks for that row, but later rows can
                    // still set the zero or non-numeric flags.
                    if (name == "" || qty == "" || price == "")
                    {
                        blank = 1;
                        continue;
                    }
                    if (Convert.ToDouble(qty) == 0 || Convert.ToDouble(price) == 0)
                    {
                        zero = 1;
                    }
                    // Only digits and '.' pass, so "-2" gets past the zero test but is flagged as
                    // non-numeric.
                    foreach (char c in qty)
                    {
                        if (!char.IsDigit(c) && c != '.') { alphaQty = 1; }
                    }
                    foreach (char c in price)
                    {
                        if (!char.IsDigit(c) && c != '.') { alphaPrice = 1; }
                    }
                }
                // A grid holding only its new-entry row gets this message.
                if (InvoiceDataGridView.Rows.Count <= 1)
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (blank == 1 || zero == 1 || alphaQty == 1 || alphaPrice == 1)
                {
                    // Only the first problem is reported, in the order blank, zero, non-numeric
                    // quantity, non-numeric price.
                    MessageBox.Show(blank == 1 ? "'Item Name', 'Unit Price' and 'Quantity' can not be left blank!" : zero == 1 ? "'Quantity' and 'Unit Price' cannot be zero." : alphaQty == 1 ? "Only numeric values are allowed in 'Quantity'." : "Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                MyFunctions.set_english_culture();
                DateTime due_date = DueDateTimePicker.Value;
                // The invoice date is parsed with the same DateString pattern used to display it.
                DateTime pur_inv_date = DateTime.ParseExact(dateTimePicker.Text, DateString, null);
                // A due date earlier than the invoice date only warns; answering Yes goes on with
                // the checks and the save.
                if (DateTime.Compare(due_date, pur_inv_date) < 0 && MessageBox.Show("Due Date is less than the Purchase Invoice Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                // Checks run in order: discount of 100 or more, any blank tax rate, any tax rate
                // of 100 or more, a total of zero or less, then a total above the limit; the
                // invoice is saved only when every check passes.
                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                {
                    MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                {
                    MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Convert.ToDouble(StateTaxTextBox.Text) >= 100 || Convert.ToDouble(CountyTaxTextBox.Text) >= 100 || Convert.ToDouble(CityTaxTextBox.Text) >= 100 || Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                {
                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Convert.ToDouble(TotalPaymenttextBox.Text) <= 0)
                {
                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (Convert.ToDouble(MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text)) > 922337203685477.6)
                {
                    MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The due date is written as year-month-day text, independent of DateString.
                    SaveInvoice(due_date.ToString("yyyy-MM-dd"));
                }
            }
            catch (Exception ex)
            {
                // The two matched texts are the OleDb and .NET messages for badly formed values;
                // both become one invalid-format message.
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void SaveInvoice(string dueDate)
        {
            // Balance is cleaned once and used for both the invoice header and the payment-side
            // row, so both store the same figure.
            string balance = MyFunctions.Conc_Val_Str(BalancetextBox.Text);
            OleDbConnection con = new OleDbConnection(connectionString);
            con.Open();
            // Every write below shares this transaction, so on an OleDbException none of the
            // header, lines, payment row or stock changes are kept.
            OleDbTransaction trans = con.BeginTransaction();
            string msgg = "";
            try
            {
                // The quantities loaded with the invoice are taken off first and the saved lines
                // added after, so an unchanged line nets to zero; loading 5 of an item and saving
                // 7 gives -5 then +7, a net rise of 2.
                for (int i = 0; i < ProductsName.Count; i++)
                {
                    AddQtyBought2(con, trans, ProductsName[i].ToString(), -Convert.ToDouble(ProductQty[i]));
                }
                // The WHERE uses the vendor code and SNo from the text boxes, the pair LoadInvoice
                // filled from the header row.
                SearchPurchaseInvoice.CommandWithValues("UPDATE PurchaseInvoiceInfo SET Name = ?, Company = ?, Address = ?, Phone = ?, BuyerDetails = ?, AddOtherAddress = ?, NewAddTitle = ?, NewAddDetails = ?, ReferenceNum = ?, DueDate = ?, Comments = ?, BeforeDiscount = ?, DiscountPercent = ?, Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?, CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?, CitySalesTax = ?, SalesTaxPercent = ?, SalesTax = ?, ShippingCharges = ?, TotalPayment = ?, Balance = ? WHERE VendorCode = ? AND SNo = ?", con, trans,
                    VendorNametextBox.Text.Trim(), CompanytextBox.Text.Trim(), AddresstextBox.Text.Trim(), PhonetextBox.Text.Trim(), textBox_buyer_add.Text.Trim(), checkBox_Add_Address.Checked, textBox_add_title.Text, textBox_new_add.Text,
                    RefNotextBox.Text.Trim(), dueDate, CommentstextBox.Text.Trim(), MyFunctions.Conc_Val_Str(BeforeDiscounttextBox.Text), MyFunctions.Conc_Val_Str(DiscountPercenttextBox.Text), MyFunctions.Conc_Val_Str(DiscounttextBox.Text),
                    MyFunctions.Conc_Val_Str(StateTaxTextBox.Text), StateTaxRupeeTextBox.Text, MyFunctions.Conc_Val_Str(CountyTaxTextBox.Text), CountyTaxRupeeTextBox.Text, MyFunctions.Conc_Val_Str(CityTaxTextBox.Text), CityTaxRupeeTextBox.Text,
                    MyFunctions.Conc_Val_Str(SaleTaxlabel.Text), SaleTaxRupeeTextBox.Text, MyFunctions.Conc_Val_Str(ShipChargetextBox.Text), MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text), balance,
                    VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();
                // All lines are deleted and reinserted from the grid, so removed rows disappear
                // and edited rows are stored afresh.
                SearchPurchaseInvoice.CommandWithValues("DELETE FROM PurchaseInvoiceItemDetails WHERE VendorCode = ? AND SNo = ?", con, trans, VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();
                // A paid-up invoice (balance 0) has Status 1 on the payment side.
                SearchPurchaseInvoice.CommandWithValues("UPDATE VendorPaymentInvoiceDetails SET ReferenceNum = ?, Comments = ?, Total = ?, Balance = ?, Status = ? WHERE InvoiceNo = ?", con, trans,
                    RefNotextBox.Text.Trim(), CommentstextBox.Text.Trim(), MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text), balance, Convert.ToDouble(balance) == 0 ? 1 : 0, SNotextBox.Text).ExecuteNonQuery();
                // As in the checks, the last new-entry row is left out.
                for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    string pname = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string quantity = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[2].Value.ToString());
                    string unitprice = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[3].Value.ToString());
                    string total = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[4].Value.ToString());
                    SearchPurchaseInvoice.CommandWithValues("INSERT INTO PurchaseInvoiceItemDetails(VendorCode, Details, Quantity, UnitPrice, Total, SNo) VALUES(?, ?, ?, ?, ?, ?);", con, trans, VendorCodeTextBox.Text, pname, quantity, unitprice, total, SNotextBox.Text).ExecuteNonQuery();
                    // An item not in the catalogue yet gets the next item code and this price.
                    OleDbDataReader dritem = SearchPurchaseInvoice.CommandWithValues("SELECT ItemName FROM ItemDetails WHERE ItemName = ?", con, trans, pname).ExecuteReader();
                    bool known = dritem.Read();
                    dritem.Close();
                    if (!known)
                    {
                        // On an empty ItemDetails table MAX returns null, code stays 0 and the
                        // first item gets code 1; otherwise the new code is one above the highest.
                        OleDbDataReader dro = SearchPurchaseInvoice.CommandWithValues("SELECT MAX(ItemCode) AS RowID FROM ItemDetails", con, trans).ExecuteReader();
                        int code = dro.Read() && dro["RowID"] != DBNull.Value ? Convert.ToInt32(dro["RowID"]) : 0;
                        dro.Close();
                        // The new item is inserted before the AddQtyBought2 call below, since
                        // AddQtyBought2 only updates an existing ItemDetails row.
                        SearchPurchaseInvoice.CommandWithValues("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(?, ?, ?, ?);", con, trans, code + 1, pname, DateTime.Now.ToShortDateString(), unitprice).ExecuteNonQuery();
                    }
                    AddQtyBought2(con, trans, pname, Convert.ToDouble(quantity));
                }
                trans.Commit();
                msgg = "True";
            }
            catch (OleDbException OexUp)
            {
                // The rollback undoes every statement run so far in the transaction; only
                // OleDbException is caught at this level.
                trans.Rollback();
                if (OexUp.Message == "Data type mismatch in criteria expression." || OexUp.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (OexUp.Message == "Overflow")
                {
                    // A database "Overflow" is reported as the amount limit being exceeded.
                    MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(OexUp.Message);
                }
            }
            // The connection is closed whether or not the save succeeded; msgg is "True" only
            // after Commit.
            con.Close();
            con.Dispose();
            if (msgg == "True")
            {
                // The saved lines are what the next update takes off stock.
                ProductsName.Clear();
                ProductQty.Clear();
                for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    ProductsName.Add(InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim());
                    ProductQty.Add(InvoiceDataGridView.Rows[i].Cells[2].Value.ToString());
                }
                MessageBox.Show("Purchase invoice details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (m_ValueUpdated != null)
                {
                    // The opener gets the invoice number, the new total, the balance and the
                    // before-discount amount, in that order.
                    m_ValueUpdated(this, new ValueUpdatedEventArgs(SNotextBox.Text, TotalPaymenttextBox.Text, BalancetextBox.Text, BeforeDiscounttextBox.Text));
                }
            }
        }

        /// <summary>Adds qty (less when negative) to the item's invoiced quantity, QtyBought2.</summary>
        private static void AddQtyBought2(OleDbConnection con, OleDbTransaction trans, string item, double qty)
        {
            // An item not found reads as 0 and the UPDATE then matches no row, so no quantity is
            // stored for it.
            OleDbDataReader dr = SearchPurchaseInvoice.CommandWithValues("SELECT QtyBought2 FROM ItemDetails WHERE ItemName = ?", con, trans, item).ExecuteReader();
            double bought = dr.Read() ? Convert.ToDouble(MyFunctions.Conc_Val_Str(dr["QtyBought2"].ToString())) : 0;
            dr.Close();
            // Example: a QtyBought2 of 10 with qty -4 stores "6"; the sum is written back as text.
            SearchPurchaseInvoice.CommandWithValues("UPDATE ItemDetails SET QtyBought2 = ? WHERE ItemName = ?", con, trans, (bought + qty).ToString(), item).ExecuteNonQuery();
        }

        /// <summary>
        /// Cancels the invoice as SearchPurchaseInvoice's CancelDocbutton_Click does: Status 2 and
        /// today's date, the purchase orders and deliveries it was made from open again, and each
        /// line's quantity moves from QtyBought2 to PurQtyReturned.
        /// </summary>
        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing changes unless the user answers Yes.
                DialogResult result1 = MessageBox.Show("Would you like to cancel the record? \n\nCanceling this record will not display for payment. Related previous purchase order & delivery order will reopen.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    OleDbConnection con = new OleDbConnection(connectionString);
                    con.Open();
                    OleDbTransaction trans = con.BeginTransaction();
                    string msgg = "";
                    try
                    {
                        // The cancel date is today's date in the current culture's short date
                        // format.
                        SearchPurchaseInvoice.CommandWithValues("UPDATE PurchaseInvoiceInfo SET CancelDate = ?, Status = 2 WHERE VendorCode = ? AND SNo = ?", con, trans, DateTime.Now.Date.ToShortDateString(), VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();
                        // Purchase orders and deliveries linked to this invoice, through
                        // SelectionMethod 'Invoice' and a MethodSNo equal to its SNo, go back to
                        // Status 0 with the link cleared.
                        SearchPurchaseInvoice.CommandWithValues("UPDATE PurchaseOrderInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE VendorCode = ? AND SelectionMethod='Invoice' AND MethodSNo = ?", con, trans, VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();
                        SearchPurchaseInvoice.CommandWithValues("UPDATE PurchaseDeliveryInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE VendorCode = ? AND SelectionMethod='Invoice' AND MethodSNo = ?", con, trans, VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();
                        // The quantities come from ProductsName and ProductQty, the lines last
                        // loaded or saved, so grid edits not yet saved are not counted.
                        for (int i = 0; i < ProductsName.Count; i++)
                        {
                            string pname = ProductsName[i].ToString().Trim();
                            double qty = Convert.ToDouble(ProductQty[i].ToString());
                            OleDbDataReader dr = SearchPurchaseInvoice.CommandWithValues("SELECT QtyBought2, PurQtyReturned FROM ItemDetails WHERE ItemName = ?", con, trans, pname).ExecuteReader();
                            double a1 = 0, b1 = 0;
                            if (dr.Read())
                            {
                                a1 = Convert.ToDouble(MyFunctions.Conc_Val_Str(dr["QtyBought2"].ToString()));
                                b1 = Convert.ToDouble(MyFunctions.Conc_Val_Str(dr["PurQtyReturned"].ToString()));
                            }
                            dr.Close();
                            // Example: QtyBought2 of 10, PurQtyReturned of 1 and a line of 4 store
                            // 6 and 5.
                            SearchPurchaseInvoice.CommandWithValues("UPDATE ItemDetails SET QtyBought2 = ?, PurQtyReturned = ? WHERE ItemName = ?", con, trans, (a1 - qty).ToString(), (b1 + qty).ToString(), pname).ExecuteNonQuery();
                        }
                        trans.Commit();
                        msgg = "True";
                    }
                    catch (OleDbException OexDel)
                    {
                        trans.Rollback();
                        MessageBox.Show(OexDel.Message);
                    }
                    con.Close();
                    con.Dispose();
                    if (msgg == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form closes after a successful cancel, so the cancelled invoice is
                        // not left open for edits.
                        this.Close();
                    }
                }
            }
            catch (Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }
    }
}
