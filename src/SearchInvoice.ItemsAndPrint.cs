/*
 * Lets the user add sale items to an invoice grid, keep a running pre-discount total and print the
 * invoice. The item button opens an item list inside the first control of this form's parent, and
 * that list's ValueUpdated callback appends a row and adds its price to TotalBeforeDiscountVar,
 * which is seeded from the before-discount box each time the list is opened. BeforeDiscountRupee
 * recomputes the same total from the grid's quantities and unit prices. The print button checks
 * the grid rows and the discount and tax fields, then PrintMyReport collects business, bank and
 * client details from MyFunctions and passes them with the grid to
 * PrintReportDGVInfoCenter.Print_DataGridView.
 */
using System;
using System.IO;
using System.Web;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace TaldeVio
{
    /// <summary>
	/// This class provides functionalities to search the invoice.
	/// </summary> 
    public partial class SearchInvoice : System.Windows.Forms.Form
    {
        #region Variable Decalration

        /// <summary>
        /// handles valueupdated event.
        /// </summary> 
        public event ValueUpdatedEventHandler ValueUpdated;

        #endregion

        #region Form Events

        #region ClientCodeLinkLabel_LinkClicked
        /// <summary>
        /// provides clientcode LinkLabel_LinkClicked events
        /// </summary> 
        private void ClientCodeLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {                
                // The client details form is hosted inside the parent's first control rather than
                // opened as its own window, so TopLevel must be false before it is added.
                ShowClientDetails showclient = new ShowClientDetails();
                showclient.TopLevel = false;
                // Needs this form to have a Parent with at least one child control; otherwise the
                // exception is reported by the catch below.
                this.Parent.Controls[0].Controls.Add(showclient);
                // The client code is set before Show so the details form opens on the client typed
                // in this invoice.
                showclient.SelectClientCode = ClientCodeTextBox.Text;
                showclient.WindowState = FormWindowState.Maximized;
                showclient.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region ItemSelectionbutton_Click
        /// <summary>
        /// provides itemSelectionbutton Click events
        /// </summary> 
        private void ItemSelectionbutton_Click(object sender, System.EventArgs e)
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

                // Seeds the running total that ItemListForm_ValueUpdated adds to. Blank or
                // non-numeric text throws here, so the item list is not opened and only the error
                // message appears.
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);

                ItemListForm itemlist = new ItemListForm();
                itemlist.TopLevel = false;
                itemlist.PriceType = "Sales";
                this.Parent.Controls[0].Controls.Add(itemlist);
                // Each click creates a new item list with its own subscription, so every value it
                // reports adds one row to this grid.
                itemlist.ValueUpdated += new ValueUpdatedEventHandler(ItemListForm_ValueUpdated);
                itemlist.WindowState = FormWindowState.Maximized;
                itemlist.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region ItemListForm_ValueUpdated
        /// <summary>
        /// providesItemListForm ValueUpdated events
        /// </summary> 
        private void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                DataGridViewRowCollection rows = InvoiceDataGridView.Rows;
                Object[] row = new Object[5];
                {
                    // Each chained assignment writes the value into a cell of the last row and
                    // into the array. With 3 rows present the serial is "3", quantity is fixed at
                    // "1.00", and unit price and amount both take NewValue2 because the quantity
                    // is 1.
                    row[0] = InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[0].Value = (InvoiceDataGridView.Rows.Count).ToString();
                    row[1] = InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[1].Value = e.NewValue1;
                    row[2] = InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[2].Value = "1.00";
                    row[3] = InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[3].Value = e.NewValue2;
                    row[4] = InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[4].Value = e.NewValue2;
                }
                // Appends a row built from the array values.
                rows.Add(row);
                // Whichever row is last after the Add has all five cells reset to empty strings.
                InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[0].Value = "";
                InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[1].Value = "";
                InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[2].Value = "";
                InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[3].Value = "";
                InvoiceDataGridView.Rows[(InvoiceDataGridView.Rows.Count - 1)].Cells[4].Value = "";
                
                // Only the unit price is added because quantity is always 1 here. For example,
                // 1,000.00 plus 250 gives "1,250.00". The "0,0.00" pattern keeps at least two
                // integer digits, so 5 shows as "05.00".
                TotalBeforeDiscountVar = TotalBeforeDiscountVar + Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", TotalBeforeDiscountVar);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region BeforeDiscountRupee
        /// <summary>
        /// provides BeforeDiscountRupee functionality
        /// </summary> 
        public void BeforeDiscountRupee()
        {
            try
            {
                // Serial numbers are rewritten as 1-based integers, so numbering stays in order
                // after rows are added or removed.
                for (int i = 0; i < InvoiceDataGridView.Rows.Count; i++)
                {
                    InvoiceDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }                
                double total = 0;
                for (int i = 0; i < InvoiceDataGridView.Rows.Count; i++)
                {
                    // A null cell converts to 0, but an empty or non-numeric string throws. The
                    // empty catch then stops the loop silently.
                    double quantity = Convert.ToDouble(InvoiceDataGridView[2, i].Value);
                    double unitprice = Convert.ToDouble(InvoiceDataGridView[3, i].Value);
                    double amount = (quantity * unitprice);
                    InvoiceDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.00}", quantity);
                    InvoiceDataGridView.Rows[i].Cells[3].Value = string.Format("{0:0,0.00}", unitprice);
                    InvoiceDataGridView.Rows[i].Cells[4].Value = string.Format("{0:0,0.00}", amount);
                    total = total + amount;
                    // The box is updated inside the loop, so if a later row throws it keeps the
                    // total of the rows before it. For example, quantity 2 at 1500 gives "2.00",
                    // "1,500.00" and "3,000.00".
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", total);                                               
                }                                            
            }
            catch(Exception) { }
        }
        #endregion
        #endregion

        #region Form Methods

        #region Printbutton_Click
        /// <summary>
        /// provides print button click functionality
        /// </summary> 
        private void Printbutton_Click(object sender, System.EventArgs e)
        {
            MyFunctions.set_english_culture();
            // Flag records a row with a blank name, quantity or price, and flag1 records a zero
            // quantity or price. These decide which message is shown.
            int blankrow = 0, Flag = 0, flag1 = 0, bFlag = 0;
            try
            {
                // The last grid row is left out of every check.
                for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    ItemNameBlankRowNo = i;
                    // A null cell makes ToString throw NullReferenceException, which the catch
                    // reports as the blank-field message.
                    string itemName = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string sQty = (InvoiceDataGridView.Rows[i].Cells[2].Value.ToString().Trim());
                    string sUnitPrice = (InvoiceDataGridView.Rows[i].Cells[3].Value.ToString().Trim());
                    sQty = MyFunctions.Conc_Val_Str(sQty);
                    sUnitPrice = MyFunctions.Conc_Val_Str(sUnitPrice);
                    if (itemName == "" || sQty == "" || sUnitPrice == "")
                    {
                        if (blankrow == 0)
                        {
                            blankrow = 1;
                        }
                        Flag = 1;
                    }
                    // The zero check runs only when both values are present, so a blank row is
                    // reported as blank and not as zero.
                    if (sQty != "" && sUnitPrice != "")
                    {
                        RowNumber = i;
                        // Only exact zero is rejected; negative quantities or prices pass this
                        // check.
                        if (Convert.ToDouble(sQty) == 0 || Convert.ToDouble(sUnitPrice) == 0)
                        {
                            if (bFlag == 0)
                            {
                                bFlag = 1;
                            }
                            flag1 = 1;
                        }
                    }
                }
                // More than one row is needed, since the last row is never checked as an item.
                if (InvoiceDataGridView.Rows.Count > 1)
                {
                    // Checks run in a fixed order: blank fields, zero values, discount, then
                    // taxes. Only the first failure is reported, and PrintMyReport runs only when
                    // all of them pass.
                    if (Flag == 0)
                    {
                        if (flag1 == 0)
                        {
                            // The discount must be below 100, so 100 is rejected and negative
                            // values pass.
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {
                                    PrintMyReport();
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The Focus calls run from sale tax to state tax, and the last
                                    // one called keeps focus. Focus therefore lands on the first
                                    // invalid field in the order State, County, City, Sale. For
                                    // example, City 120 with State 150 focuses State.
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
                            else
                            {
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                {
                                    DiscountPercenttextBox.Focus();
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Other exceptions that carry either of these texts get the same invalid-format
                // message.
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region PrintMyReport
        /// <summary>
        /// provides print functionality
        /// </summary> 
        private void PrintMyReport()
        {
            string Sold_To_Title, ShipTo, CompName, ShipBlank, ShipAddr, ShippingState, Comments;
            string StatusLabel, Companyname, SubTitle, Registration, CompanyLogo, CompanyAddress, CompanyContact;
            string CompanyFax, Companyemail, Companywebsite, Banktitle, BankBranch, BankAccount, Invoicedate, CancelDate, DueDate, BankDetail;
            string totalbeforetax, discount, beforetax, Tax, Total, Amtrcvd, bal, discountpercent, CurType;
            string FirstAddr, SecondAddr;

            try
            {
                // Repeats the row-count guard, so it also applies when this method is reached
                // without Printbutton_Click's checks.
                if (InvoiceDataGridView.Rows.Count > 1)
                {
                    Sold_To_Title = "SOLD TO:";
                    ShipTo = "SHIP TO:";
                    CompName = "";

                    // Builds the sold-to block one line at a time, skipping blank parts. Name "A",
                    // company "B", no address and phone "C" give "A\nB\nC".
                    if (ClientNametextBox.Text.Trim() != "")
                    {
                        CompName = ClientNametextBox.Text.Trim() + "\n";
                    }

                    CompName = CompName + CompanytextBox.Text.Trim();

                    if (AddresstextBox.Text.Trim() != "")
                    {
                        CompName = CompName + "\n" + AddresstextBox.Text.Trim();
                    }
                    if (PhonetextBox.Text.Trim() != "")
                    {
                        CompName = CompName + "\n" + PhonetextBox.Text.Trim();
                    }
                    
                    ShipAddr = "";                    
                    StatusLabel = "";
                    Invoicedate = dateTimePicker.Text;
                    CancelDate = CancelDatetextBox.Text;
                    DueDate = DueDateTimePicker.Text;
                    Registration = "";
                    CompanyLogo = "";
                    Companyname = "";
                    SubTitle = "";
                    CompanyAddress = "";
                    CompanyContact = "";
                    CompanyFax = "";
                    Companyemail = "";
                    Companywebsite = "";
                    Banktitle = "";
                    BankAccount = "";
                    ShippingState = SNotextBox.Text;
                    Comments = CommentstextBox.Text.Trim();

                    totalbeforetax = "";
                    discount = "";
                    beforetax = "";
                    Tax = "";
                    Total = "";
                    Amtrcvd = "";
                    bal = "";
                    discountpercent = "";
                    CurType = "";
                    string totalshipcharge = "";
                    string totalsaletaxrate = "";
                    string printLayout = "";


                    FirstAddr = "";
                    SecondAddr = "";

                    // The connection stays open while the MyFunctions lookups run and is closed
                    // once the client details have been read.
                    OleDbConnection MyConnection = new OleDbConnection(connectionString);
                    MyConnection.Open();
                    // The "S" argument selects which print layout values are loaded into the
                    // MyFunctions fields read below.
                    MyFunctions.Get_Print_Layout_Val("S");
                    printLayout = MyFunctions.PrintLayout;
                    Companyname = MyFunctions.PrintBusinessName;
                    SubTitle = MyFunctions.PrintSubTitle;
                    CompanyLogo = MyFunctions.PrintLogo;
                    CompanyAddress = MyFunctions.PrintBusinessAddress;
                    BankDetail = MyFunctions.PrintBankDetails;
                    Sold_To_Title = MyFunctions.ClientSoldToTitle;
                    ShipTo = MyFunctions.ClientShipToTitle;
                    FirstAddr = MyFunctions.soldToAddr1;
                    SecondAddr = MyFunctions.shipToAddr2;
                    MyFunctions.Get_Comp_Name_Title();
                    CompanyContact = MyFunctions.compPhone;
                    CompanyFax = MyFunctions.compFax;
                    Companyemail = MyFunctions.compEmail;
                    Companywebsite = MyFunctions.compWebsite;
                    Banktitle = MyFunctions.bank1;
                    BankBranch = MyFunctions.branch1;
                    BankAccount = MyFunctions.accNo1;
                   
                    // These values overwrite the ones read above, so the order matters. Logo,
                    // name, subtitle, address, contact, fax, email and website come from
                    // Get_Comp_Add_Fields, and BankDetail comes from Get_Comp_Bank_Details.
                    MyFunctions.Get_Comp_Add_Fields();
                    CompanyLogo = MyFunctions.CompanyLogo;
                    Companyname = MyFunctions.Company;
                    SubTitle = MyFunctions.subTitle;
                    Registration = MyFunctions.Registration;
                    CompanyAddress = MyFunctions.AddressDetails;
                    CompanyContact = MyFunctions.Contact;
                    CompanyFax = MyFunctions.Fax;
                    Companyemail = MyFunctions.Email;
                    Companywebsite = MyFunctions.Website;
                    BankDetail = MyFunctions.Get_Comp_Bank_Details();  

                    // Looks up the ship-to address and the total sales tax percent for this client
                    // code and the sale tax text.
                    MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);
                    ShipBlank = MyFunctions.ClientShipToAddress;
                    totalsaletaxrate = MyFunctions.TotalSalesTaxPercent;
                    MyConnection.Close();
                    MyConnection.Dispose();

                    // A non-empty layout address replaces the sold-to block built from the text
                    // boxes, and the second one replaces the client's ship-to address.
                    if (FirstAddr != "")
                    { CompName = FirstAddr; }
                    if (SecondAddr != "")
                    { ShipBlank = SecondAddr; }


                    // Only the exact status text "Canceled" prints the CANCELED mark; any other
                    // status prints none.
                    if (Statuslabel.Text == "Canceled")
                    {
                        StatusLabel = "CANCELED";
                    }
                    else
                    {
                        StatusLabel = "";
                    }

                    // CurType is still empty at this point, so each amount string starts with a
                    // space, for example " 1,250.00".
                    totalbeforetax = CurType + " " + BeforeDiscounttextBox.Text;
                    discountpercent = DiscountPercenttextBox.Text + " %";
                    discount = CurType + " " + DiscounttextBox.Text;
                    totalshipcharge = CurType + " " + ShipChargetextBox.Text;
                    Tax = CurType + " " + SaleTaxRupeeTextBox.Text;
                    Total = CurType + " " + TotalPaymenttextBox.Text;
                    Amtrcvd = CurType + " " + PaidtextBox.Text;
                    bal = CurType + " " + BalancetextBox.Text;
                    string TableTitle = "Invoice Details";
                    string shipaddress;
                    shipaddress = ShippingState;

                    #region Convert Number To Word
                    NumToWords.Initialize();
                    // The payment text is parsed and reformatted with two decimals and no group
                    // separator before conversion to words. For example, "1,250.5" becomes
                    // "1250.50".
                    string TotalCost = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
                    #endregion

                    // An empty logo path is allowed; a non-empty path must name an existing file,
                    // or the error message is shown and nothing prints.
                    if (System.IO.File.Exists(CompanyLogo) || CompanyLogo == "")
                    {
                        // Printing happens only for these four layout names; any other value
                        // returns without printing or showing a message.
                        if (printLayout == "Centered" || printLayout == "Left1" || printLayout == "Window" || printLayout == "Left2")
                        {
                            PrintReportDGVInfoCenter.Print_DataGridView(InvoiceDataGridView, Companyname, SubTitle, CompanyAddress, BankDetail, Sold_To_Title, ShipTo, CompName, ShipBlank, shipaddress, TableTitle, Invoicedate, Registration, CompanyLogo, DueDate, Comments,
                                totalbeforetax, TotalCost, discountpercent, discount, totalshipcharge, totalsaletaxrate, Tax, Total, Amtrcvd, bal, StatusLabel, CancelDate);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("There is no Item in Order List");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }        
        #endregion

        #region Closebutton_Click
        /// <summary>
        /// provides close button click
        /// </summary> 
        private void Closebutton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Closing the form ends this invoice view; any failure is shown in a message box.
                this.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region Closelabel_Click
        /// <summary>
        /// provides close label click
        /// </summary> 
        private void Closelabel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same close behaviour as Closebutton_Click, for the close label.
                this.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region Calculatorbutton_Click
        /// <summary>
        /// provides calculator button click
        /// </summary> 
        private void Calculatorbutton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the calculator through MyFunctions, and any failure is shown in a message
                // box.
                MyFunctions.Open_CalC();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #endregion
    }
}
