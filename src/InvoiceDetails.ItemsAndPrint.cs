/*
 * Part of the invoice form that handles its item grid, its totals and printing. The item button
 * opens an item list inside the parent container and subscribes to its ValueUpdated event; each
 * picked item is appended to InvoiceDataGridView and added to the running TotalBeforeDiscountVar.
 * BeforeDiscountRupee renumbers the rows and rebuilds every amount and the pre-discount total from
 * the grid. The print button checks the rows, the discount and the tax rates, then calls
 * PrintMyReport, which collects layout, company and client text through MyFunctions and passes it
 * with the grid to PrintReportDGVInfoCenter. A lock-free ValueUpdated event accessor closes the
 * file.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class InvoiceDetails : Form
    {
        /// <summary>
        /// Loads the stored date style into DateString. If the table has no rows, DateString stays
        /// an empty string because it is reset before the query. Any failure is shown in a message
        /// box and leaves DateString empty.
        /// </summary>
        public void DateFormatMethod()
        {
            try
            {
                DateString = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                string strsql = "SELECT DateStyle FROM DateFormat";
                OleDbCommand cmd = new OleDbCommand(strsql, con);
                cmd.Connection = con;
                OleDbDataReader dr = cmd.ExecuteReader(); //Define an Object Datareader for fetch data from table
                if (dr.Read())
                {
                    // Every lowercase "m" becomes "M", because in .NET date format strings "mm"
                    // means minutes and "MM" means months; for example "dd/mm/yyyy" becomes
                    // "dd/MM/yyyy". Only the first row read is used.
                    DateString = dr["DateStyle"].ToString().Replace("m", "M");
                }
                dr.Close();
                dr.Dispose();
                con.Close();
                con.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region Client Code LinkLabel LinkClicked

        private void ClientCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ShowClientDetails child = new ShowClientDetails();
                // A Form must have TopLevel set to false before it is added to a control
                // collection, or the Add call throws.
                child.TopLevel = false;
                // The child is hosted inside the first control of this form's parent, so this form
                // must already be placed in a parent that has at least one control.
                this.Parent.Controls[0].Controls.Add(child);
                child.SelectClientCode = ClientCodeTextBox.Text;

                child.WindowState = FormWindowState.Maximized;
                child.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Client Code LinkLabel LinkClicked

        #region Item Select Button

        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextBox.Text = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextBox.Text = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextBox.Text = "0.00";
                }
                if (SaleTaxlabel.Text == "")
                {
                    SaleTaxlabel.Text = "0.00";
                }

                // Captures the current pre-discount total. ItemListForm_ValueUpdated adds each
                // picked item's price to this value, so it must be read before the list can raise
                // events.
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);
                ItemListForm child = new ItemListForm();
                child.TopLevel = false;
                child.PriceType = "Sales";

                this.Parent.Controls[0].Controls.Add(child);
                // Each click subscribes this form to a new ItemListForm instance. Each item picked
                // there runs ItemListForm_ValueUpdated once.
                child.ValueUpdated +=new ValueUpdatedEventHandler(ItemListForm_ValueUpdated);
                child.WindowState = FormWindowState.Maximized;
                child.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Appends one picked item to the grid. NewValue1 is the item name and NewValue2 is its
        /// price, and the price is used for both the unit price and the amount because the quantity
        /// is fixed at 1.
        /// </summary>
        private void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();

                DataGridViewRowCollection objrowcollection;
                objrowcollection = InvoiceDataGridView.Rows;

                // Each element is an assignment expression. It writes into the grid's current last
                // row and also yields the written value, so the same values fill inputarr. With 3
                // rows, for example, cell 0 gets "3".
                object[] inputarr =
                {
                   InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count-1].Cells[0].Value = InvoiceDataGridView.Rows.Count.ToString(),
                   InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count-1].Cells[1].Value = e.NewValue1,
                   InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count-1].Cells[2].Value = "1.00",
                   InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count-1].Cells[3].Value = e.NewValue2,
                   InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count-1].Cells[4].Value = e.NewValue2
                };

                objrowcollection.Add(inputarr);

                // After Add, the row at the bottom is cleared back to empty strings, so it holds
                // none of the values written above.
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[0].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[1].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[2].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[3].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // Adds the item's price to the running total. For example, 100.00 plus "25.50"
                // gives 125.50. The "0,0.00" format adds group separators and keeps at least two
                // integer digits, so 1234.5 shows as "1,234.50" and 5 shows as "05.00".
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Item Select Button

        #region Before Discount Rupee Calculation

        /// <summary>
        /// Rebuilds item numbers, amounts and the pre-discount total from the grid. It does not use
        /// TotalBeforeDiscountVar.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                for (int rowNo = 0; rowNo < InvoiceDataGridView.Rows.Count; rowNo++)
                {
                    // Item numbers are 1-based and follow the current row order, so they stay in
                    // sequence after rows are deleted or added.
                    InvoiceDataGridView.Rows[rowNo].Cells[0].Value = rowNo + 1; //ITEM NO.
                }

                double TotalBeforeDiscountInrupee = 0;
                for (int inRow = 0; inRow < InvoiceDataGridView.Rows.Count; inRow++)
                {
                    double Qty = Convert.ToDouble(InvoiceDataGridView[2, inRow].Value);//QTY
                    double Price = Convert.ToDouble(InvoiceDataGridView[3, inRow].Value);//PRICE
                    // For example, a quantity of 2 and a price of 12.5 give cells of "2.00",
                    // "12.50" and "25.00", and 25 is added to the total.
                    double Amtrupee = Qty * Price;//AMOUNT

                    InvoiceDataGridView.Rows[inRow].Cells[2].Value = string.Format("{0:0.00}", Qty);
                    InvoiceDataGridView.Rows[inRow].Cells[3].Value = string.Format("{0:0,0.00}", Price);
                    InvoiceDataGridView.Rows[inRow].Cells[4].Value = string.Format("{0:0,0.00}", Amtrupee);

                    TotalBeforeDiscountInrupee += Amtrupee;
                    // The textbox is updated on each pass, so after the loop it holds the sum over
                    // all rows that were processed.
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountInrupee);
                }
            }
            catch (Exception) { }

        }

        #endregion Before Discount Rupee Calculation

        #region Print Button

        /// <summary>
        /// Checks the invoice before printing. It first scans every item row and sets flags, then
        /// applies the checks in this order: at least one item, no blank fields, no zero quantity
        /// or price, discount below 100, and each tax rate below 100. Only the first failed check
        /// is reported.
        /// </summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            MyFunctions.set_english_culture();

            int iBlank = 0;
            int iBlankShown = 0;
            int iZero = 0;
            int iZeroShown = 0;
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                // The loop stops one row short of Rows.Count, so the grid's last row is never
                // checked. For the same reason, the test further down needs Rows.Count > 1 to
                // count at least one item.
                for (int row = 0; row < InvoiceDataGridView.Rows.Count - 1; row++)
                {
                    ItemNameBlankRowNo = row;
                    // A null cell makes ToString throw NullReferenceException. The handler at the
                    // end catches this and reports it as a blank field.
                    string strItm_Name = InvoiceDataGridView.Rows[row].Cells[1].Value.ToString().Trim();
                    string strQty = InvoiceDataGridView.Rows[row].Cells[2].Value.ToString().Trim();
                    string strPrice = InvoiceDataGridView.Rows[row].Cells[3].Value.ToString().Trim();

                    strQty = MyFunctions.Conc_Val_Str(strQty);
                    strPrice = MyFunctions.Conc_Val_Str(strPrice);

                    // iBlank and iZero stay at 1 once any row fails. The scan still continues, so
                    // ItemNameBlankRowNo ends as the last row checked, and RowNumber ends as the
                    // last row that had both a quantity and a price.
                    if ((strItm_Name == "") || (strQty == "") || (strPrice == ""))
                    {
                        if (iBlankShown == 0)
                            iBlankShown = 1;

                        iBlank = 1;
                    }

                    if (strQty != "" && strPrice != "")
                    {
                        RowNumber = row;
                        // A value such as "abc" throws FormatException here, and the first catch
                        // block reports it as an invalid format.
                        if ((Convert.ToDouble(strQty) == 0) || (Convert.ToDouble(strPrice) == 0))
                        {
                            if (iZeroShown == 0)
                                iZeroShown = 1;

                            iZero = 1;
                        }
                    }
                }

                if (InvoiceDataGridView.Rows.Count > 1)
                {
                    if (iBlank == 0)
                    {
                        if (iZero == 0)
                        {
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                // Each rate must be below 100, so a rate of 100 itself is
                                // rejected.
                                if ((Convert.ToDouble(StateTaxTextBox.Text) < 100) && (Convert.ToDouble(CountyTaxTextBox.Text) < 100) && (Convert.ToDouble(CityTaxTextBox.Text) < 100) && (Convert.ToDouble(SaleTaxlabel.Text) < 100))
                                {
                                    PrintMyReport();
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // Focus is set in reverse order, so the last call wins. For
                                    // example, if both the state rate and the city rate are 100 or
                                    // more, the state textbox ends up focused.
                                    if (Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                                        SaleTaxlabel.Focus();
                                    if (Convert.ToDouble(CityTaxTextBox.Text) >= 100)
                                        CityTaxTextBox.Focus();
                                    if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100)
                                        CountyTaxTextBox.Focus();
                                    if (Convert.ToDouble(StateTaxTextBox.Text) >= 100)
                                        StateTaxTextBox.Focus();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                    DiscountPercenttextBox.Focus();
                            }
                        }
                        else
                        {
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // The messages are matched as exact text. The first is the OleDb data type message
                // and the second is the .NET format message, so other wordings fall through to the
                // generic branch.
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Gathers every text block of the printed invoice and hands it, with the grid, to
        /// PrintReportDGVInfoCenter.Print_DataGridView. The argument order must match that method's
        /// parameter list, since every argument is a string apart from the grid.
        /// </summary>
        private void PrintMyReport()
        {
            try
            {
                string CltSoldTo = "SOLD TO:";
                string CltShipTo = "SHIP TO:";
                string SoldTo = "";//FOR BILL 

                // The SOLD TO block is built from lines joined by "\n". The client name, address
                // and phone are added only when they are not blank, while the company text is
                // always included. For example, name "N", company "C", a blank address and phone
                // "P" give "N\nC\nP".
                if (ClientNametextBox.Text.Trim() != "")
                {
                    SoldTo = ClientNametextBox.Text.Trim() + "\n";
                }
                SoldTo = SoldTo + CompanytextBox.Text.Trim();

                if (AddresstextBox.Text.Trim() != "")
                {
                    SoldTo = SoldTo + "\n" + AddresstextBox.Text.Trim();
                }

                if (PhonetextBox.Text.Trim() != "")
                {
                    SoldTo = SoldTo + "\n" + PhonetextBox.Text.Trim();
                }
                
                string ShipTo = "";
                string txt_Canceled = "";
                string txtDate = dateTimePicker.Text;
                string txtCancelDate = CancelDatetextBox.Text;
                string txtDueDate = DueDateTimePicker.Text;
                string txtReg_No = "";
                string txtComp_Logo = "";
                string txtCompany = "";
                string txtSubtitle = "";
                string txtSNo = SNotextBox.Text;
                string txtComments = CommentstextBox.Text.Trim();
                string txtBeforDisc = "";
                string txtDiscount = "";
                string txtDiscVal = "";
                string txtShippingChrg = "";
                string txtTotSalesTaxPercentage = "";
                string txtTotalTax = "";
                string txtTotalPayment = "";
                string txtPaidTotal = "";
                string txtBalanceTotal = "";
                string txtCurrSym = "";
                string txtComp_Add = "";

                //GET PRINT LAYOUT, CLIENT & COMPANY INFORMATION
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();

                string soldTo_1_line1 = "";
                string shipTo_1_line2 = "";

                // The "S" argument selects which layout values MyFunctions loads. After this call
                // the results are read from MyFunctions static members, so the reads must come
                // after it.
                MyFunctions.Get_Print_Layout_Val("S");
                string printLayout = MyFunctions.PrintLayout;
                string printCompName = MyFunctions.PrintBusinessName;
                string printSubtitle = MyFunctions.PrintSubTitle;
                string printLogo = MyFunctions.PrintLogo;
                string printCompAdd = MyFunctions.PrintBusinessAddress;
                string printCompBank = MyFunctions.PrintBankDetails;
                CltSoldTo = MyFunctions.ClientSoldToTitle;
                CltShipTo = MyFunctions.ClientShipToTitle;
                soldTo_1_line1 = MyFunctions.soldToAddr1;
                shipTo_1_line2 = MyFunctions.shipToAddr2;

                //GET COMPANY INFORMATION
                MyFunctions.Get_Comp_Name_Title();
                string compPhone = MyFunctions.compPhone;
                string compFax = MyFunctions.compFax;
                string compEmail = MyFunctions.compEmail;
                string compWebsite = MyFunctions.compWebsite;
                string bank1 = MyFunctions.bank1;
                string branch1 = MyFunctions.branch1;
                string accNo1 = MyFunctions.accNo1;

                    //GET COMPANY LOGO
                MyFunctions.Get_Comp_Add_Fields();
                txtComp_Logo = MyFunctions.CompanyLogo;
                txtCompany = MyFunctions.Company;
                txtSubtitle = MyFunctions.subTitle;
                    txtReg_No = MyFunctions.Registration;
                string firstAddress = MyFunctions.AddressDetails;
                string secondAddress = MyFunctions.Contact;
                string thirdAddress = MyFunctions.Fax;
                string fourthAddress = MyFunctions.Email;
                string fifthAddress = MyFunctions.Website;
                txtComp_Add = MyFunctions.Get_Comp_Bank_Details();

                //GET CLIENT INFORMATION / CLIENT BILLING,SHIPPING ADDRESS
                MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);
                ShipTo = MyFunctions.ClientShipToAddress;

                    txtTotSalesTaxPercentage = MyFunctions.TotalSalesTaxPercent;

                conn.Close();
                conn.Dispose();

                // A non-empty address from the print layout replaces the whole SOLD TO block built
                // above, rather than being added to it.
                if (soldTo_1_line1 != "")
                {
                    SoldTo = soldTo_1_line1;
                }

                if (shipTo_1_line2 != "")
                {
                    ShipTo = shipTo_1_line2;
                }

                //GET CLIENT INFORMATION / STATUS IMAGE DETAIL
                if (Statuslabel.Text == "Canceled")
                {
                    txt_Canceled = "CANCELED";
                }
                else
                    txt_Canceled = "";

                // txtCurrSym stays empty in this method, so each amount string starts with a
                // single space, for example " 1,234.50".
                txtBeforDisc = txtCurrSym + " " + BeforeDiscounttextBox.Text;
                txtDiscVal = DiscountPercenttextBox.Text + " %";
                txtDiscount = txtCurrSym + " " + DiscounttextBox.Text;
                txtShippingChrg = txtCurrSym + " " + ShipChargetextBox.Text.ToString();
                txtTotalTax = txtCurrSym + " " + SaleTaxRupeeTextBox.Text;
                txtTotalPayment = txtCurrSym + " " + TotalPaymenttextBox.Text;
                txtPaidTotal = txtCurrSym + " " + PaidtextBox.Text;
                txtBalanceTotal = txtCurrSym + " " + BalancetextBox.Text;

                string txtOrderDetails = "Invoice Details";
                string txtRefNo = txtSNo;

                ///// CONVERT TOTAL AMOUNT NUMBER TO WORDS
                NumToWords.Initialize();
                // The total is first parsed and then formatted to two decimals before it is
                // converted to words. For example, "1,234.5" becomes "1234.50" under the culture
                // in effect.
                string txtTotInWords = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
                
                // check the file if exists - 'Company Logo'
                if ((System.IO.File.Exists(txtComp_Logo) == true) || (txtComp_Logo == ""))
                {
                    // Only these four layout names lead to a print. Any other layout value returns
                    // without printing or showing a message.
                    if ((printLayout == "Centered") || (printLayout == "Left1") ||
                        (printLayout == "Window") || (printLayout == "Left2"))
                    {
                        PrintReportDGVInfoCenter.Print_DataGridView(this.InvoiceDataGridView, txtCompany, txtSubtitle,
                                              firstAddress, txtComp_Add, CltSoldTo, CltShipTo,
                                              SoldTo, ShipTo, txtRefNo, txtOrderDetails, txtDate,
                                              txtReg_No, txtComp_Logo, txtDueDate, txtComments,
                                              txtBeforDisc, txtTotInWords, txtDiscVal, txtDiscount,
                                              txtShippingChrg, txtTotSalesTaxPercentage, txtTotalTax,
                                              txtTotalPayment, txtPaidTotal, txtBalanceTotal, txt_Canceled, txtCancelDate);
                    }
                }
                else
                {
                    MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Print Button

        #region Close Button

        private void Closebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises the form's closing events. Any exception they throw is shown in a
                // message box instead of being passed on.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion Close Button

        #region Calculator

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

        #endregion Calculator

        #region Event Handler For Page Navigation

        /// <summary>
        /// Stores handlers in a shared delegate field without a lock. Each accessor reads the
        /// current delegate, builds a new combined or reduced delegate, and swaps it in with
        /// CompareExchange only if the field still holds the value that was read. If another thread
        /// changed the field in the meantime, the loop retries with the newer value.
        /// </summary>
        public event ValueUpdatedEventHandler ValueUpdated
        {
            add
            {
                ValueUpdatedEventHandler prev;
                ValueUpdatedEventHandler curr = v;
                do
                {
                    prev = curr;
                    // Delegate.Combine returns a new delegate and leaves prev unchanged, so a
                    // failed swap loses nothing.
                    ValueUpdatedEventHandler next = (ValueUpdatedEventHandler)System.Delegate.Combine(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange<ValueUpdatedEventHandler>(ref v, next, prev);
                } while (curr != prev);
            }
            remove
            {
                ValueUpdatedEventHandler prev;
                ValueUpdatedEventHandler curr = v;
                do
                {
                    prev = curr;
                    // Delegate.Remove removes the last occurrence of the handler. Removing a
                    // handler that was never added returns the same delegate, so the swap still
                    // succeeds and nothing changes.
                    ValueUpdatedEventHandler next = (ValueUpdatedEventHandler)Delegate.Remove(prev, value);
                    curr = System.Threading.Interlocked.CompareExchange<ValueUpdatedEventHandler>(ref v, next, prev);
                } while (curr != prev);
            }
        }

        #endregion Event Handler For Page Navigation
    }
}
