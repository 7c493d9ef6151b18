/*
 * Backs a quote screen. Users add items to a grid, totals are kept current, and a formatted quote
 * is printed. The item picker and client-details forms open as maximized child forms inside the
 * first control of this form's parent. A ValueUpdated callback appends each picked item to the
 * grid and adds its amount to the running field TotalBeforeDiscountVar, which is seeded from the
 * subtotal box when the picker opens. Printing first checks the grid rows and the discount and tax
 * fields, then gathers company, client and total strings from MyFunctions and passes them to
 * PrintReportDGVInfoCenter.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Web;
using System.Windows.Forms;
using PdfLibrary;

namespace TaldeVio
{
    public partial class SearchQuote : Form
    {
        #region "Client Information"
        /// <summary>
        /// Opens the client details form for the code typed in ClientCodeTextBox. This form must
        /// have a Parent whose first control can host the child. Otherwise the exception text is
        /// shown and nothing opens.
        /// </summary>
        private void ClientCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ShowClientDetails showclientdetails = new ShowClientDetails();
                // A form must have TopLevel set to false before it can be added to another
                // control's Controls collection. Otherwise Add throws.
                showclientdetails.TopLevel = false;
                this.Parent.Controls[0].Controls.Add(showclientdetails);
                // The client code is set before Show, so the details form already has it when it
                // displays.
                showclientdetails.SelectClientCode = ClientCodeTextBox.Text;
                showclientdetails.WindowState = FormWindowState.Maximized;
                showclientdetails.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region "Closing"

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
        #endregion

        #region "Item Selection"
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
                //Converting in double
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);

                ItemListForm itemlistform = new ItemListForm();
                itemlistform.TopLevel = false;
                itemlistform.PriceType = "Sales";
                this.Parent.Controls[0].Controls.Add(itemlistform);
                // The handler is attached before Show. Each click creates a new picker with its
                // own subscription.
                itemlistform.ValueUpdated += new ValueUpdatedEventHandler(ItemListForm_ValueUpdated);
                itemlistform.WindowState = FormWindowState.Maximized;
                itemlistform.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Called once for each item chosen in the picker. e.NewValue1 is placed in column 1.
        /// e.NewValue2 goes into both column 3 and column 4, and quantity starts at "1.00".
        /// </summary>
        void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Each array element is an assignment expression. It writes into the grid's
                // current last row and also gives that value to the row being added. The row
                // number in column 0 is Rows.Count taken before Add.
                QuoteDataGridView.Rows.Add(new object[] {
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[0].Value = QuoteDataGridView.Rows.Count.ToString(),
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[2].Value = "1.00",
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue2,
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue2 });
                // After Add, the five cells of the row at the new last index are reset to empty
                // strings.
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[0].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[1].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[2].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[3].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // Adds the picked amount to the running subtotal. For example, 100 plus a picked
                // 1134.5 gives 1234.5, which the next line shows as "1,234.50". The "0,0.00"
                // format pads small values, so 5 shows as "05.00".
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the grid from scratch. Rows are renumbered from 1, each row's amount is set
        /// to column 2 times column 3, and the subtotal is the sum of all amounts.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                for (int RowCount = 0; RowCount < QuoteDataGridView.Rows.Count; RowCount++)
                {
                    // Renumbers every row 1-based, so column 0 stays sequential after rows are
                    // removed or reordered.
                    QuoteDataGridView.Rows[RowCount].Cells[0].Value = (RowCount + 1);
                }

                double beforediscountsum = 0;
                //This loop will count the row in the grid.
                for (int count = 0; count < QuoteDataGridView.Rows.Count; ++count)
                {
                    double QuantityValue = Convert.ToDouble(QuoteDataGridView[2, count].Value);
                    double USDPriceValue = Convert.ToDouble(QuoteDataGridView[3, count].Value);
                    double multiplied = QuantityValue * USDPriceValue;
                    QuoteDataGridView.Rows[count].Cells[2].Value = string.Format("{0:0.00}", QuantityValue);
                    QuoteDataGridView.Rows[count].Cells[3].Value = string.Format("{0:0,0.00}", USDPriceValue);
                    // For example, quantity 2 and price 600.25 give "1,200.50" in column 4, and
                    // that amount is added to the sum.
                    QuoteDataGridView.Rows[count].Cells[4].Value = string.Format("{0:0,0.00}", multiplied);
                    beforediscountsum = beforediscountsum + multiplied;
                    // The box is rewritten on every pass. If a row fails partway, the box shows
                    // the sum of the rows done so far.
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", beforediscountsum);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region "Calculator"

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
        #endregion

        #region "Print"
        /// <summary>
        /// Checks the quote before printing: it needs at least one item, no blank or zero values, a
        /// discount below 100, and every tax below 100. Only when all checks pass does it call
        /// PrintMyReport. Each failure shows its own message.
        /// </summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            MyFunctions.set_english_culture();
            // blankvariable and fillvariable record whether any checked row had a blank or a zero
            // value. The checks below read only these two flags.
            int blankvariable = 0, checkblank = 0;
            int fillvariable = 0, checkfill = 0;
            try
            {
                //Here when we print then we will check, user should have filled Item Name, unit price and quantity, if user leaves 
                //any one of the unit price, quantity or amount then we will show error message.
                for (int count = 0; count < QuoteDataGridView.Rows.Count - 1; count++)
                {
                    // After the loop, ItemNameBlankRowNo holds the index of the last row checked,
                    // not of a blank row.
                    ItemNameBlankRowNo = count;
                    // A null cell throws NullReferenceException here. The generic catch below
                    // reports it as a blank field.
                    string ItemNameValue = QuoteDataGridView.Rows[count].Cells[1].Value.ToString().Trim();
                    string UnitPriceValue = QuoteDataGridView.Rows[count].Cells[2].Value.ToString().Trim();
                    string QuantityValue = QuoteDataGridView.Rows[count].Cells[3].Value.ToString().Trim();

                    UnitPriceValue = MyFunctions.Conc_Val_Str(UnitPriceValue);
                    QuantityValue = MyFunctions.Conc_Val_Str(QuantityValue);

                    if (ItemNameValue == "" || UnitPriceValue == "" || QuantityValue == "")
                    {
                        if (checkblank == 0)
                            checkblank = 1;
                        blankvariable = 1;
                    }
                    if (UnitPriceValue != "" && QuantityValue != "")
                    {
                        // RowNumber ends as the last row where both columns 2 and 3 were non-blank
                        // after Conc_Val_Str.
                        RowNumber = count;
                        // A text that is not a number throws FormatException here, which leads to
                        // the "invalid format" message.
                        if (Convert.ToDouble(UnitPriceValue) == 0 || Convert.ToDouble(QuantityValue) == 0)
                        {
                            if (checkfill == 0)
                                checkfill = 1;
                            fillvariable = 1;
                        }
                    }
                }
                // Rows.Count must be at least 2. With only the unchecked last row there is nothing
                // to print.
                if (this.QuoteDataGridView.Rows.Count > 1)
                {
                    if (blankvariable == 0)
                    {
                        if (fillvariable == 0)
                        {
                            if (Convert.ToDouble(this.DiscountPercenttextBox.Text) < 100)
                            {
                                // All four rates must be below 100 before printing. A rate of
                                // exactly 100 is rejected.
                                if (Convert.ToDouble(this.StateTaxTextBox.Text) < 100 && Convert.ToDouble(this.CountyTaxTextBox.Text) < 100 && Convert.ToDouble(this.CityTaxTextBox.Text) < 100 && Convert.ToDouble(this.SaleTaxlabel.Text) < 100)
                                {
                                    //PrintMyReport.
                                    PrintMyReport();
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The checks run in reverse screen order, so the last Focus
                                    // call wins. For example, if state is 120 and city is 150,
                                    // focus ends on StateTaxTextBox.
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
                // Exceptions whose text matches these two strings are also treated as invalid
                // input. This includes the OleDb criteria mismatch.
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

        #region "Printing Quotation"
        //Printing...
        private void PrintMyReport()
        {
            try
            {
                // Checks again that there is more than one row before building the report.
                if (QuoteDataGridView.Rows.Count > 1)
                {
                    string SoldToTitle = "SOLD TO:", ShipToTitle = "SHIP TO:", SoldToAddress = "";
                    // Builds the sold-to block with newlines. Company is always appended, while
                    // name, address and phone are added only when not blank. For example, name
                    // "A", company "B" and phone "C" give "A\nB\nC".
                    if (ClientNametextBox.Text.Trim() != "")
                    {
                        SoldToAddress = ClientNametextBox.Text.Trim() + "\n";
                    }
                    SoldToAddress += CompanytextBox.Text.Trim();
                    if (AddresstextBox.Text.Trim() != "")
                    {
                        SoldToAddress = SoldToAddress + "\n" + AddresstextBox.Text.Trim();
                    }
                    if (PhonetextBox.Text.Trim() != "")
                    {
                        SoldToAddress = SoldToAddress + "\n" + PhonetextBox.Text.Trim();
                    }
                    string ShipToAddress = "", CanceledText = "", CreatedDate = dateTimePicker.Text, CanceledDate = CancelDatetextBox.Text, DeliveryDate = DueDateTimePicker.Text, CompanyRegistration = "", Notes = SNotextBox.Text, Notes1 = CommentstextBox.Text.Trim(), Subtotal = "", DiscountRate = "", DiscountPrice = "", ShipCharge, TaxRate = "", TaxPrice = "", GrandTotal = "", PaymentTerm = "", TotalPrice = "", CurrencySymbol = "";

                    // The connection is opened and then closed after the client lookup. It is not
                    // passed to any MyFunctions call shown here.
                    OleDbConnection myconnection = new OleDbConnection(connectionString);
                    myconnection.Open();
                    String SoldToAddr1 = "";
                    String ShipToAddr2 = "";

                    #region "Get Company Header Details"

                    // Get_Print_Layout_Val must run before the MyFunctions fields below are read,
                    // because they are read straight after it.
                    MyFunctions.Get_Print_Layout_Val("S");

                    string PrintLayout = MyFunctions.PrintLayout;

                    string CompanyName = MyFunctions.PrintBusinessName;
                    string CompanySubTitle = MyFunctions.PrintSubTitle;
                    string CompanyLogo = MyFunctions.PrintLogo;
                    string CompanyAddressDetails = MyFunctions.PrintBusinessAddress;
                    string CompanyBankDetails = MyFunctions.PrintBankDetails;

                    //Header Title
                    SoldToTitle = MyFunctions.ClientSoldToTitle;
                    ShipToTitle = MyFunctions.ClientShipToTitle;
                    //variable1
                    SoldToAddr1 = MyFunctions.soldToAddr1;
                    ShipToAddr2 = MyFunctions.shipToAddr2;

                    #endregion

                    #region "Get Company Information"
                    MyFunctions.Get_Comp_Name_Title();
                    string Phone = MyFunctions.compPhone;
                    string Fax = MyFunctions.compFax;
                    string Email = MyFunctions.compEmail;
                    string Web = MyFunctions.compWebsite;
                    //Bank String Variable
                    string BankName = MyFunctions.bank1;
                    string BankBranch = MyFunctions.branch1;
                    string BankACNo = MyFunctions.accNo1;

                    // Get_Comp_Add_Fields runs after the layout values were read. The logo, name,
                    // subtitle and address details from the layout are replaced by the values it
                    // sets.
                    MyFunctions.Get_Comp_Add_Fields();
                    CompanyLogo = MyFunctions.CompanyLogo;
                    CompanyName = MyFunctions.Company;
                    CompanySubTitle = MyFunctions.subTitle;
                    CompanyRegistration = MyFunctions.Registration;
                    CompanyAddressDetails = MyFunctions.AddressDetails;
                    //Contact_Fax_Email_Web
                    string Contact = MyFunctions.Contact;
                    string Fax1 = MyFunctions.Fax;
                    string Email1 = MyFunctions.Email;
                    string Web1 = MyFunctions.Website;
                    //Bank
                    CompanyBankDetails = MyFunctions.Get_Comp_Bank_Details();
                    #endregion

                    #region "Get Client Information"
                    //Ship To Address
                    MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);
                    ShipToAddress = MyFunctions.ClientShipToAddress;
                    TaxRate = MyFunctions.TotalSalesTaxPercent;
                    myconnection.Close();
                    myconnection.Dispose();
                    #endregion

                    #region "Assign Value Variable"
                    // A non-empty address from the print layout takes priority over the sold-to
                    // block built from the text boxes.
                    if (SoldToAddr1 != "")
                    {
                        SoldToAddress = SoldToAddr1;
                    }
                    if (ShipToAddr2 != "")
                    {
                        ShipToAddress = ShipToAddr2;
                    }
                    //Assigning the value.
                    if (Statuslabel.Text == "Canceled")
                    {
                        CanceledText = "CANCELED";
                    }
                    else
                    {
                        CanceledText = "";
                    }
                    // CurrencySymbol is never given a value, so each amount starts with a single
                    // space, for example " 1,234.50".
                    Subtotal = CurrencySymbol + " " + BeforeDiscounttextBox.Text;
                    DiscountRate = DiscountPercenttextBox.Text + " %";
                    DiscountPrice = CurrencySymbol + " " + DiscounttextBox.Text;
                    ShipCharge = CurrencySymbol + " " + ShipChargetextBox.Text;
                    TaxPrice = CurrencySymbol + " " + SaleTaxRupeeTextBox.Text;
                    GrandTotal = CurrencySymbol + " " + TotalPaymenttextBox.Text;
                    PaymentTerm = "";
                    TotalPrice = "";
                    #endregion

                    string ReportTitle = "Quote Details";
                    string ReferenceNumber = Notes;

                    NumToWords.Initialize();
                    // Initialize is called before Conversion. The total is formatted with "0.00"
                    // and no group separators, so 1234.5 is passed as "1234.50".
                    string GrandTotalWords = NumToWords.Conversion(String.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));

                    // Printing continues when the logo path is empty or the file exists. Any other
                    // path shows the error below.
                    if (File.Exists(CompanyLogo) || CompanyLogo == "")
                    {
                        // Only these four layout names print. Any other value ends the method
                        // without a message.
                        if (PrintLayout == "Centered" || PrintLayout == "Left1" || PrintLayout == "Window" || PrintLayout == "Left2")
                        {
                            PrintReportDGVInfoCenter.Print_DataGridView(QuoteDataGridView, CompanyName, CompanySubTitle, CompanyAddressDetails, CompanyBankDetails, SoldToTitle, ShipToTitle, SoldToAddress, ShipToAddress, ReferenceNumber, ReportTitle, CreatedDate, CompanyRegistration, CompanyLogo, DeliveryDate, Notes1, Subtotal, GrandTotalWords, DiscountRate, DiscountPrice, ShipCharge, TaxRate, TaxPrice, GrandTotal, PaymentTerm, TotalPrice, CanceledText, CanceledDate);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Shown when there are no item rows. Print_DataGridView receives the live grid
                    // plus all the strings built above.
                    MessageBox.Show("There is no Item in Order List");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
