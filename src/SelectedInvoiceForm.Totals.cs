/*
 * Recalculates an invoice's discount, sales tax and total payment in the form's text boxes, and
 * prints the invoice when a confirmation value of "1" arrives. Each of the state, county and city
 * check box handlers does the same steps. It fills empty rate boxes with 0.00 and calls
 * BeforeDiscountRupee. When its box is checked it loads the client's stored rate for that level
 * from QuoteClientDetails. Finally it calls TotalPayments, which rewrites every amount box from
 * the rate boxes, the combined rate in SaleTaxlabel and the shipping charge. The discount and
 * state rate text handlers lead into the same TotalPayments path, so the text boxes themselves are
 * the shared state: amounts are written with group separators and parsed back by later steps. The
 * print handler reads those finished boxes, along with layout, company and client details gathered
 * through MyFunctions, and passes them with the invoice grid to PrintReportDGVInfoCenter.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
namespace TaldeVio
{
    public partial class SelectedInvoiceForm : Form
    {
#region Event Handler

        /// <summary>
        /// Runs the print path only when the new value is exactly the string "1"; any other value
        /// does nothing. Every exception inside is caught and dropped, so a failed print gives no
        /// message apart from the missing-logo one below.
        /// </summary>
        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                if ((e.NewValue == "1"))
                {
                    //Sold To Details
                    string soldToDetailsTitle = "SOLD TO:";
                    string shipToDetailsTitle = "SHIP TO:";
                    string soldToDetails = "";
                    // The sold-to block is built line by line: the client name when present, then
                    // the company always, then address and phone only when non-empty, joined by
                    // newlines. For example, name "A", company "B", empty address and phone "C"
                    // give "A\nB\nC".
                    if (ClientNametextBox.Text.Trim() != "")
                    {
                        soldToDetails = (soldToDetails + (ClientNametextBox.Text.Trim() + "\n"));
                    }
                    soldToDetails = soldToDetails + CompanytextBox.Text.Trim();
                    if (AddresstextBox.Text.Trim() != "")
                    {
                        soldToDetails = (soldToDetails + ("\n" + AddresstextBox.Text.Trim()));
                    }
                    if (PhonetextBox.Text.Trim() != "")
                    {
                        soldToDetails = (soldToDetails + ("\n" + PhonetextBox.Text.Trim()));
                    }

                    //slhpping to details
                    string shippingDetails = "";

                    //Invoice Number
                    string invoiceTitle = "";
                    // The invoice title and number stay empty in this handler and are passed to
                    // the print call as empty text.
                    string invoiceNumber = "";

                    //Invoice Date
                    string invoiceDate = dateTimePicker.Text;

                    //Date Due
                    string dateDue = DueDateTimePicker.Text;

                    //S.O. No
                    string salesOrderNumber = SNotextBox.Text;

                    //Comments
                    string comments = CommentstextBox.Text.Trim();

                    //Total Due
                    string totalDue = "";

                    //Discount Calculations
                    string Rupee1 = "";
                    string SubtotalAmount = "";
                    string DiscountPercent = "";
                    string DiscountAmount = "";
                    string SaleTaxPercent = "";
                    string SaleTaxAmount = "";
                    string ShipCharge = "";
                    string TotalAmount = "";


                    #region " Getting Company Address"
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    conn.Open();
                    //Print Bill To and Ship To
                    //Variables for bill tp and ship to addresses to edited for client prefered Sales or Quote address as require from the editted org. address
                    string billToAddress1 = "";

                    string shipToAddress2 = "";

                    // The MyFunctions properties below are read only after
                    // Get_Print_Layout_Val("S"), and the company fields only after
                    // Get_Comp_Add_Fields, so the values used are whatever those calls leave
                    // behind; reads moved above a call would take values from before it.
                    MyFunctions.Get_Print_Layout_Val("S");
                    string PrintLayout = MyFunctions.PrintLayout;
                    string Title1 = MyFunctions.PrintBusinessName;
                    string Title2 = MyFunctions.PrintSubTitle;
                    string PrintLogo = MyFunctions.PrintLogo;
                    string PrintAddress = MyFunctions.PrintBusinessAddress;
                    string PrintBank = MyFunctions.PrintBankDetails;
                    // The literal titles set at the top of the handler are replaced here, so the
                    // printed sold-to and ship-to titles come from MyFunctions rather than from
                    // those literals.
                    soldToDetailsTitle = MyFunctions.ClientSoldToTitle;
                    shipToDetailsTitle = MyFunctions.ClientShipToTitle;
                    billToAddress1 = MyFunctions.soldToAddr1;
                    shipToAddress2 = MyFunctions.shipToAddr2;
                    string comp_name_title = MyFunctions.Get_Comp_Name_Title();
                    string comp_phone = MyFunctions.compPhone;
                    string comp_fax = MyFunctions.compFax;
                    string comp_email = MyFunctions.compEmail;
                    string comp_website = MyFunctions.compWebsite;
                    string comp_Bank = MyFunctions.bank1;
                    string comp_Bank_Branch = MyFunctions.branch1;
                    string comp_Bank_AccNo = MyFunctions.accNo1;
                    MyFunctions.Get_Comp_Add_Fields();
                    string comp_logo = (MyFunctions.CompanyLogo);
                    string comp_title1 = (MyFunctions.Company);
                    string comp_title2 = (MyFunctions.subTitle);
                    string comp_regis = (MyFunctions.Registration);
                    string comp_Address = (MyFunctions.AddressDetails);
                    string comp_Phone = (MyFunctions.Contact);
                    string comp_Fax = (MyFunctions.Fax);
                    string comp_Email = (MyFunctions.Email);
                    string comp_Web = (MyFunctions.Website);
                    string comp_Bank_Details = (MyFunctions.Get_Comp_Bank_Details());
                    // The client code and the current combined rate text in SaleTaxlabel are
                    // passed in. ClientShipToAddress and TotalSalesTaxPercent are read straight
                    // after, so they reflect this client.
                    MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);

                    shippingDetails = MyFunctions.ClientShipToAddress;
                    SaleTaxPercent = MyFunctions.TotalSalesTaxPercent;
                    conn.Close();
                    conn.Dispose();

                    #endregion

                    //Printing Invoice

                    if ((billToAddress1 != ""))
                    {
                        // A non-empty address from MyFunctions replaces the whole sold-to block
                        // built from the text boxes above; the ship-to text follows the same rule
                        // just below.
                        soldToDetails = billToAddress1;
                    }
                    if ((shipToAddress2 != ""))
                    {
                        shippingDetails = shipToAddress2;
                    }

                    // Each printed amount is Rupee1, a space, then the box text as TotalPayments
                    // formatted it, so group separators such as in 1,074.25 carry through to the
                    // print.
                    SubtotalAmount = (Rupee1 + (" " + BeforeDiscounttextBox.Text));
                    DiscountPercent = (DiscountPercenttextBox.Text + " %");
                    DiscountAmount = (Rupee1 + (" " + DiscounttextBox.Text));
                    ShipCharge = (Rupee1 + (" " + ShipChargetextBox.Text));
                    SaleTaxAmount = (Rupee1 + (" " + SaleTaxRupeeTextBox.Text));
                    TotalAmount = (Rupee1 + (" " + TotalPaymenttextBox.Text));
                    // totalDue is fixed text ending in 0.00, while bal repeats the total payment
                    // text, so the printed balance equals the total.
                    totalDue = (Rupee1 + " 0.00");
                    string bal = (Rupee1 + (" " + TotalPaymenttextBox.Text));
                    string ItemTitle = "Invoice Details";
                    string SOnumber = salesOrderNumber;

                    #region "Amount in Words"
                    NumToWords.Initialize();
                    string amtInWords = "";
                    // The total text carries group separators, so it is parsed to a double and
                    // reformatted without them before conversion: "1,074.25" becomes 1074.25 and
                    // then "1074.25". An empty or unparsable total throws here, and the handler's
                    // catch ends the print silently.
                    amtInWords = NumToWords.Conversion(String.Format("{0:0.00}", System.Convert.ToDouble(TotalPaymenttextBox.Text)));
                    #endregion

                    // Printing goes ahead when the logo path exists on disk or is empty; a
                    // non-empty path that does not exist shows the error and prints nothing.
                    if (File.Exists(comp_logo) || comp_logo == "")
                    {
                        // Only these four layout names lead to a print. Any other value passes the
                        // logo check and then does nothing, with no message.
                        if (PrintLayout == "Centered" || PrintLayout == "Left1" || PrintLayout == "Window" || PrintLayout == "Left2")
                        {
                            // The arguments are positional and must stay in the order of the print
                            // method's parameters; the invoice grid supplies the line items and
                            // the other strings fill the header, addresses and totals.
                            PrintReportDGVInfoCenter.Print_DataGridView(InvoiceDataGridView, comp_title1, comp_title2, comp_Address, comp_Bank_Details, soldToDetailsTitle, shipToDetailsTitle, soldToDetails, shippingDetails, SOnumber, ItemTitle, invoiceDate, comp_regis, comp_logo, dateDue,
                          comments, SubtotalAmount, amtInWords, DiscountPercent, DiscountAmount, ShipCharge, SaleTaxPercent, SaleTaxAmount, TotalAmount, totalDue, bal, invoiceTitle, invoiceNumber);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the form; an exception raised while closing is shown in a message box instead of
        /// escaping the handler.
        /// </summary>
        private void Cancelbutton_Click(object sender, EventArgs e)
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


        /// <summary>
        /// Opens the calculator through MyFunctions.Open_CalC; any exception is shown as a message
        /// box.
        /// </summary>
        private void Calculatorbutton_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process calculatorclick = new System.Diagnostics.Process();
                calculatorclick.EnableRaisingEvents = false;
                MyFunctions.Open_CalC();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// Switches the state level of sales tax on or off and recomputes every amount. When
        /// checked, it loads the client's stored state rate and builds the combined rate and
        /// amounts from whichever other levels are checked. When unchecked, it zeroes the state
        /// level and sums county and city. TotalPayments then runs in both cases.
        /// </summary>
        private void StatecheckBox_Click(object sender, EventArgs e)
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
                // BeforeDiscountRupee runs before BeforeDiscounttextBox is parsed, so anything it
                // writes there is what the tax amounts below are based on.
                BeforeDiscountRupee();
                double StateTax = 0;
                double CountyTax = 0;
                double CityTax = 0;
                double TotTax = 0;
                double StateTaxValue = 0;
                double CountyTaxValue = 0;
                double CityTaxValue = 0;
                double TotTaxValue = 0;
                double totalpayment = 0;
                if (StatecheckBox.Checked == true)
                {
                    TotTax = 0;
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    // The client row is found by the code in ClientCodeTextBox through a
                    // positional OleDb parameter. Only the first row read is used; with no row, no
                    // box changes before TotalPayments.
                    string query = "SELECT * FROM QuoteClientDetails WHERE ClientCode = ?";
                    OleDbCommand myCmd = new OleDbCommand(query, conn);
                    myCmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    myCmd.Connection = conn;
                    conn.Open();
                    OleDbDataReader dr = myCmd.ExecuteReader();
                    if ((dr.Read()))
                    {
                        // The stored state rate is copied into the state box, which is enabled.
                        // The branches below take the state rate from the row itself, and the
                        // county and city rates from their boxes.
                        StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSaleTax"]);
                        StateTaxTextBox.Enabled = true;
                        // The sum depends on the other two check boxes: both checked gives state +
                        // county + city, and one checked gives state plus that level. With neither
                        // checked, no branch runs and only TotalPayments updates the amounts.
                        if ((CountycheckBox.Checked == true && CitycheckBox.Checked == true))
                        {
                            StateTax = System.Convert.ToDouble(dr["StateSaleTax"]);
                            CountyTax = System.Convert.ToDouble(CountyTaxTextBox.Text);
                            CityTax = System.Convert.ToDouble(CityTaxTextBox.Text);
                            TotTax = StateTax + CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            // Each level's amount is its rate taken as a percent of the amount
                            // after discount. A rate of 8.25 with 1,000.00 before discount and
                            // 100.00 discount gives 8.25 / 100 × 900 = 74.25, written as 74.25.
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = StateTaxValue + CountyTaxValue + CityTaxValue;
                            // SaleTaxRupeeTextBox holds the sum of the level amounts here;
                            // TotalPayments later rewrites it from the combined rate in
                            // SaleTaxlabel.
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                        }
                        else if (CountycheckBox.Checked == true)
                        {
                            StateTax = System.Convert.ToDouble(dr["StateSaleTax"]);
                            CountyTax = System.Convert.ToDouble(CountyTaxTextBox.Text);
                            TotTax = StateTax + CountyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            TotTaxValue = StateTaxValue + CountyTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                        }
                        else if (CitycheckBox.Checked == true)
                        {
                            StateTax = System.Convert.ToDouble(dr["StateSaleTax"]);
                            CityTax = System.Convert.ToDouble(CityTaxTextBox.Text);
                            TotTax = StateTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = StateTaxValue + CityTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                        }
                    }
                    dr.Close();
                    dr.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else if (StatecheckBox.Checked == false)
                {
                    // Unchecking zeroes the state rate and amount and disables the state box.
                    // County and city are then summed from their boxes as they stand; their own
                    // handlers set those boxes to 0.00 when they are unchecked.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    CountyTax = System.Convert.ToDouble(CountyTaxTextBox.Text);
                    CityTax = System.Convert.ToDouble(CityTaxTextBox.Text);
                    TotTax = CountyTax + CityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                    CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                    CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                    TotTaxValue = CountyTaxValue + CityTaxValue;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                    totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// Same steps as the state handler, with county as the level being switched. The county
        /// rate comes from the client's CountySaleTax column when checked and is zeroed when
        /// unchecked; the state and city rates are taken from their boxes.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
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
                BeforeDiscountRupee();
                double StateTax = 0;
                double CountyTax = 0;
                double CityTax = 0;
                double TotTax = 0;
                double CountyTaxValue = 0;
                double StateTaxValue = 0;
                double CityTaxValue = 0;
                double TotTaxValue = 0;
                double totalpayment = 0;
                if (CountycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    string query = "SELECT * FROM QuoteClientDetails WHERE ClientCode = ?";
                    OleDbCommand myCmd = new OleDbCommand(query, conn);
                    myCmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    myCmd.Connection = conn;
                    conn.Open();
                    OleDbDataReader dr = myCmd.ExecuteReader();
                    if ((dr.Read()))
                    {
                        // The stored county rate is written into the county box and enables it.
                        // The branches below read the county rate from the row and the state and
                        // city rates from their boxes.
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySaleTax"]);
                        CountyTaxTextBox.Enabled = true;
                        // Both others checked gives state + county + city, and one checked gives
                        // county plus that level. With neither checked, only TotalPayments below
                        // updates the amounts.
                        if ((StatecheckBox.Checked == true && CitycheckBox.Checked == true))
                        {
                            StateTax = System.Convert.ToDouble(StateTaxTextBox.Text);
                            CountyTax = System.Convert.ToDouble(dr["CountySaleTax"]);
                            CityTax = System.Convert.ToDouble(CityTaxTextBox.Text);
                            TotTax = StateTax + CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = StateTaxValue + CountyTaxValue + CityTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}",totalpayment);
                        }
                        else if (StatecheckBox.Checked == true)
                        {
                            StateTax = System.Convert.ToDouble(StateTaxTextBox.Text);
                            CountyTax = System.Convert.ToDouble(dr["CountySaleTax"]);
                            TotTax = StateTax + CountyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            TotTaxValue = StateTaxValue + CountyTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}",totalpayment);
                        }
                        else if (CitycheckBox.Checked == true)
                        {
                            // In this branch the state box is left out of the sum, so the combined
                            // rate is county + city; for example 1.5 + 0.75 gives 2.25.
                            CountyTax = System.Convert.ToDouble(dr["CountySaleTax"]);
                            CityTax = System.Convert.ToDouble(CityTaxTextBox.Text);
                            TotTax = CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = CountyTaxValue + CityTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}",totalpayment);
                        }
                    }
                    dr.Close();
                    dr.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else if (CountycheckBox.Checked == false)
                {
                    // Unchecking zeroes and disables the county box. The state and city boxes are
                    // then summed as they stand.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    StateTax = System.Convert.ToDouble(StateTaxTextBox.Text);
                    CityTax = System.Convert.ToDouble(CityTaxTextBox.Text);
                    TotTax = StateTax + CityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                    StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                    CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                    TotTaxValue = StateTaxValue + CityTaxValue;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                    totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// Same steps as the state handler, with city as the level being switched. The city rate
        /// comes from the client's CitySaleTax column when checked and is zeroed when unchecked;
        /// the state and county rates are taken from their boxes.
        /// </summary>
        private void CitycheckBox_Click(object sender, EventArgs e)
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
                BeforeDiscountRupee();
                double StateTax = 0;
                double CountyTax = 0;
                double CityTax = 0;
                double TotTax = 0;
                double CityTaxValue = 0;
                double CountyTaxValue = 0;
                double StateTaxValue = 0;
                double TotTaxValue = 0;
                double totalpayment = 0;
                if (CitycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    string query = "SELECT * FROM QuoteClientDetails WHERE ClientCode = ?";
                    OleDbCommand myCmd = new OleDbCommand(query, conn);
                    myCmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    myCmd.Connection = conn;
                    conn.Open();
                    OleDbDataReader dr = myCmd.ExecuteReader();
                    if ((dr.Read()))
                    {
                        // The stored city rate is written into the city box and enables it. The
                        // branches below read the city rate from the row and the state and county
                        // rates from their boxes.
                        CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySaleTax"]);
                        CityTaxTextBox.Enabled = true;
                        // Both others checked gives state + county + city, and one checked gives
                        // city plus that level. With neither checked, only TotalPayments below
                        // updates the amounts.
                        if ((CountycheckBox.Checked == true && StatecheckBox.Checked == true))
                        {
                            StateTax = System.Convert.ToDouble(StateTaxTextBox.Text);
                            CountyTax = System.Convert.ToDouble(CountyTaxTextBox.Text);
                            CityTax = System.Convert.ToDouble(dr["CitySaleTax"]);
                            TotTax = StateTax + CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = StateTaxValue + CountyTaxValue + CityTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                        }
                        else if (CountycheckBox.Checked == true)
                        {
                            // The state box is left out here, so the combined rate is county +
                            // city, and the state amount box keeps whatever it held until
                            // TotalPayments rewrites it.
                            CountyTax = System.Convert.ToDouble(CountyTaxTextBox.Text);
                            CityTax = System.Convert.ToDouble(dr["CitySaleTax"]);
                            TotTax = CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = CountyTaxValue + CityTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}",totalpayment);
                        }
                        else if (StatecheckBox.Checked == true)
                        {
                            StateTax = System.Convert.ToDouble(StateTaxTextBox.Text);
                            CityTax = System.Convert.ToDouble(dr["CitySaleTax"]);
                            TotTax = StateTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                            StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                            CityTaxValue = System.Convert.ToDouble(CityTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                            TotTaxValue = StateTaxValue + CityTaxValue;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                            totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                        }
                    }
                    dr.Close();
                    dr.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else if (CitycheckBox.Checked == false)
                {
                    // Unchecking zeroes and disables the city box. The state and county boxes are
                    // then summed as they stand.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    CountyTax = System.Convert.ToDouble(CountyTaxTextBox.Text);
                    StateTax = System.Convert.ToDouble(StateTaxTextBox.Text);
                    TotTax = CountyTax + StateTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", TotTax);
                    StateTaxValue = System.Convert.ToDouble(StateTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                    CountyTaxValue = System.Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                    TotTaxValue = StateTaxValue + CountyTaxValue;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                    totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + TotTaxValue;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// Rewrites the discount, each level's tax amount, the combined tax amount and the total
        /// payment from the box contents. It is the final step of every check box and rate handler
        /// in this file, so its results are what the boxes show afterward.
        /// </summary>
        public void TotalPayments()
        {
            // If a box holds text that does not parse, the boxes written before that point keep
            // their new values and the later ones keep their old values. The empty catch shows no
            // message.
            try
            {
                string discountpercent = DiscountPercenttextBox.Text;
                string statetaxpercent = StateTaxTextBox.Text;
                string countytaxpercent = CountyTaxTextBox.Text;
                string citytaxpercent = CityTaxTextBox.Text;
                // Empty discount and rate boxes are replaced with 0.00 only in local copies, so
                // those boxes stay empty. The shipping box is the only one written back as 0.00.
                if (DiscountPercenttextBox.Text == "")
                {
                    discountpercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    statetaxpercent = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countytaxpercent = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    citytaxpercent = "0.00";
                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // The discount is a percent of the amount before discount: 10 on 1,000.00 gives
                // 100.00. The format 0,0.00 keeps at least two integer digits, so 5 is written as
                // 05.00. Later lines parse this text back, so the rounded discount is what they
                // subtract.
                double DiscountValue = (System.Convert.ToDouble(discountpercent) / 100 * System.Convert.ToDouble(BeforeDiscounttextBox.Text));
                DiscounttextBox.Text = string.Format("{0:0,0.00}", DiscountValue);
                // Each level's amount is its rate as a percent of the amount after the rounded
                // discount: a rate of 6 on 900.00 gives 54.00.
                double StateTaxValue = System.Convert.ToDouble(statetaxpercent) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxValue);
                double CountyTaxValue = System.Convert.ToDouble(countytaxpercent) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxValue);
                double CityTaxValue = System.Convert.ToDouble(citytaxpercent) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxValue);
                // The combined amount uses the rate in SaleTaxlabel, not the sum of the three
                // level amounts above, so that label must already hold the combined rate. The
                // check box handlers and StateTaxTextBox_TextChanged set it before calling here.
                // For a rate of 8.25 on 900.00 this gives 74.25.
                double TotTaxValue = System.Convert.ToDouble(SaleTaxlabel.Text) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TotTaxValue);
                // This total adds the shipping charge. The check box handlers leave it out of their
                // own total and then call this. The tax
                // part is parsed from its own formatted text, so it is rounded to two places
                // before it is added.
                double totalpayment = System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text) + System.Convert.ToDouble(SaleTaxRupeeTextBox.Text) + System.Convert.ToDouble(ShipChargetextBox.Text);
                // For example, 1,000.00 − 100.00 + 74.25 + 15.00 shipping = 989.25. A total of
                // 1234.5 would be shown as 1,234.50.
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalpayment);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Recomputes on every change of the discount text, including each keystroke. Text that
        /// does not parse, such as a lone ".", is dropped by the empty catch, and the amounts
        /// update again once the text parses.
        /// </summary>
        private void DiscountPercenttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                BeforeDiscountRupee();
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the combined rate in SaleTaxlabel from the three rate boxes whenever the state
        /// rate text changes, then recomputes all amounts through TotalPayments.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string statepercent = StateTaxTextBox.Text;
                string countypercent = CountyTaxTextBox.Text;
                string citypercent = CityTaxTextBox.Text;
                // Only the discount box is written back as 0.00. Empty rate boxes count as zero
                // through local copies and stay empty on screen.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    statepercent = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countypercent = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    citypercent = "0.00";
                }
                BeforeDiscountRupee();
                double statetaxvalue = System.Convert.ToDouble(statepercent);
                double countytaxvalue = System.Convert.ToDouble(countypercent);
                double citytaxvalue = System.Convert.ToDouble(citypercent);
                double tottaxvalue = statetaxvalue + countytaxvalue + citytaxvalue;
                // Rates of 6, 1.5 and 0.75 give 8.25 here. TotalPayments reads this label for the
                // combined tax amount, so the label must be set before that call.
                SaleTaxlabel.Text = string.Format("{0:0.00}", tottaxvalue);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
#endregion
    }
}
