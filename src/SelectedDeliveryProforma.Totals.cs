/*
 * Recalculates the totals of a delivery proforma form and prints it. The state, county and city
 * checkbox handlers each load one sales-tax rate from the client's QuoteClientDetails row. Each
 * combines that rate with the rates already in the other two boxes, writes the rate and amount
 * fields, and then hands over to TotalPayments. TotalPayments recomputes the discount, each
 * level's tax, the combined tax and the total with shipping, all from the text boxes. The discount
 * and state-rate text-change handlers also end in TotalPayments, so the text boxes are the state
 * all these handlers share. Printing gathers company, client and layout values from MyFunctions,
 * formats the totals, and passes them with the grid to one print routine.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;




namespace TaldeVio
{
    public partial class SelectedDeliveryProforma : Form
    {
        #region "Print Project" //-----Print Project-----//

        /// <summary>
        /// Prints the delivery order when the confirmation value is "1". Any exception is
        /// reported to the user in a message box.
        /// </summary>
        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Only the value "1" starts a print; any other new value falls through and the
                // handler does nothing.
                if (e.NewValue == "1")
                {
                    // These literal titles are replaced by MyFunctions.ClientSoldToTitle and
                    // ClientShipToTitle before any use, so changing them here has no effect on the
                    // printout.
                    string ToTitle = "SOLD TO:";
                    string FromTitle = "SHIP TO:";
                    string ToAddress = "";
                    // Get the clients Address 
                    if (this.ClientNametextBox.Text.Trim() != "")
                    {
                        // The sold-to block is built line by line: with client "A", company "B",
                        // address "C" and an empty phone, ToAddress becomes "A\nB\nC"; a blank
                        // client name drops the first line and the block starts with the company.
                        ToAddress = this.ClientNametextBox.Text.Trim() + "\n" + this.CompanytextBox.Text.Trim();
                    }
                    else
                    {
                        ToAddress = this.CompanytextBox.Text.Trim();
                    }
                    // Address and phone are appended only when they are non-blank after trimming,
                    // so no empty lines appear in the block.
                    if (this.AddresstextBox.Text.Trim() != "")
                    {
                        ToAddress = ToAddress + "\n" + this.AddresstextBox.Text.Trim();
                    }
                    if (this.PhonetextBox.Text.Trim() != "")
                    {
                        ToAddress = ToAddress + "\n" + this.PhonetextBox.Text.Trim();
                    }
                    string FromAddress = "";
                    string FromCompanyName = "";
                    // Both dates are passed as the pickers' displayed text, so their printed form
                    // follows each picker's own format setting.
                    string PlaceDate = dateTimePicker.Text;
                    string CompanyTitle = "";
                    string DueDate = DueDateTimePicker.Text;
                    string LogoFile = "";
                    string CompanyLogo = "";
                    string TitleCompany = "";
                    string TitleHeader = "";
                    // The serial number text goes to the print call as DoNo, and the trimmed
                    // comments become ReportTitle.
                    string DeliveryNo = SNotextBox.Text;
                    string ReportTitle = CommentstextBox.Text.Trim();
                    string SubTotal = "";
                    string DiscounnPercent = "";
                    string DiscountAmt = "";
                    string SaleTaxPercent = "";
                    string SaleTax = "";
                    string Total = "";
                    string PaidTitle = "";
                    string ReceivedTitle = "";
                    string CompanyAddress = "";
                    // CurrencySym is not assigned anywhere else in this handler, so every amount
                    // string built below starts with a single space, e.g. " 1,000.00".
                    string CurrencySym = "";
                    System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);  //connectionString for MS Access connection.
                    myConnection.Open();
                    string shipto1 = "";
                    string shipto2 = "";
                    //Get the Print Layout
                    MyFunctions.Get_Print_Layout_Val("S");
                    // Each group of values below is read from MyFunctions right after the
                    // MyFunctions call that precedes it, not from that call's return value, so
                    // each call must stay ahead of the reads that follow it.
                    string PrintLayout = MyFunctions.PrintLayout;


                    string BusinessName = MyFunctions.PrintBusinessName, SubTitle = MyFunctions.PrintSubTitle, LogoOrName = MyFunctions.PrintLogo, BusinessAddress = MyFunctions.PrintBusinessAddress, BankDetails = MyFunctions.PrintBankDetails;
                    ToTitle = MyFunctions.ClientSoldToTitle;
                    FromTitle = MyFunctions.ClientShipToTitle;
                    // shipto1 and shipto2 are held until after the client lookup, where a
                    // non-empty value replaces the address built from the form or taken from the
                    // client record.
                    shipto1 = MyFunctions.soldToAddr1;
                    shipto2 = MyFunctions.shipToAddr2;

                    MyFunctions.Get_Comp_Name_Title();
                    string CompPhone = MyFunctions.compPhone;
                    string CompFax = MyFunctions.compFax;
                    string CompEmail = MyFunctions.compEmail;
                    string CompWeb = MyFunctions.compWebsite;

                    string compBank = MyFunctions.bank1;
                    string compBranch = MyFunctions.branch1;
                    string compAccNo = MyFunctions.accNo1;

                    // The CompanyLogo path obtained here is the one tested with File.Exists before
                    // printing; an empty path also passes that test.
                    MyFunctions.Get_Comp_Add_Fields();
                    CompanyLogo = MyFunctions.CompanyLogo;
                    CompanyTitle = MyFunctions.Company;
                    TitleCompany = MyFunctions.subTitle;
                    TitleHeader = MyFunctions.Registration;
                    CompanyAddress = MyFunctions.AddressDetails;
                    string compTel = MyFunctions.Contact;
                    string compFax = MyFunctions.Fax;
                    string compEmail = MyFunctions.Email;
                    string compWeb = MyFunctions.Website;

                    // BankDetails is replaced with this return value, so the PrintBankDetails
                    // value assigned above never reaches the printout.
                    BankDetails = MyFunctions.Get_Comp_Bank_Details();



                    //Get the Client Address Details
                    MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);

                    // Ship To Address 
                    FromAddress = MyFunctions.ClientShipToAddress;
                    // The client lookup above receives the client code and the current
                    // combined-rate label text; FromAddress and SaleTaxPercent are both read from
                    // MyFunctions after it.
                    SaleTaxPercent = MyFunctions.TotalSalesTaxPercent;

                    myConnection.Close();
                    myConnection.Dispose();
                    //Override the Bill To
                    if (shipto1 != "")
                    {
                        // A non-empty sold-to override replaces the whole address built from the
                        // text boxes rather than being appended to it.
                        ToAddress = shipto1;
                    }
                    if (shipto2 != "")
                    {
                        // Likewise, a non-empty ship-to override replaces the client's ship-to
                        // address obtained from the lookup.
                        FromAddress = shipto2;
                    }

                    //Fill the Totals
                    SubTotal = CurrencySym + " " + BeforeDiscounttextBox.Text;
                    // The discount percent is printed as typed with " %" added, so "10" becomes
                    // "10 %". The amounts are the text of their boxes, so they carry the thousands
                    // separators that TotalPayments wrote.
                    DiscounnPercent = DiscountPercenttextBox.Text + " %";
                    DiscountAmt = CurrencySym + " " + DiscounttextBox.Text;
                    string ShippingChargeAmt = CurrencySym + " " + ShipChargetextBox.Text;
                    SaleTax = CurrencySym + " " + SaleTaxRupeeTextBox.Text;
                    Total = CurrencySym + " " + TotalPaymenttextBox.Text;
                    PaidTitle = "";
                    ReceivedTitle = "";
                    //Header Name
                    string HeaderTitle = "Delivery Order Details";
                    string DoNo = DeliveryNo;

                    // Initialize is called before Conversion. The total text "1,000.00" parses to
                    // 1000 and is reformatted as "1000.00", so the words are built from a plain
                    // two-decimal string with no separators. An empty or non-numeric total throws
                    // here and ends the print.
                    NumToWords.Initialize();
                    string NumWord = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
                    //----------this is for checking Logo image is exists or not-----------
                    if (System.IO.File.Exists(CompanyLogo) || (CompanyLogo == ""))
                    {
                        // Only these four layout names print; any other PrintLayout value passes
                        // the logo check and ends with no output and no message.
                        if (PrintLayout == "Centered" || PrintLayout == "Left1" || PrintLayout == "Window" || PrintLayout == "Left2")
                        {
                            // Arguments are positional, so this order must match
                            // Print_DataGridView's parameter list; PaidTitle, ReceivedTitle,
                            // FromCompanyName and LogoFile are passed as empty strings.
                            PrintReportDGVInfoCenter.Print_DataGridView(ProformaDataGridView, CompanyTitle, TitleCompany, CompanyAddress, BankDetails, ToTitle, FromTitle, ToAddress, FromAddress,
                                DoNo, HeaderTitle, PlaceDate, TitleHeader, CompanyLogo, DueDate, ReportTitle, SubTotal, NumWord, DiscounnPercent, DiscountAmt, ShippingChargeAmt, SaleTaxPercent, SaleTax, Total,
                                PaidTitle, ReceivedTitle, FromCompanyName, LogoFile);
                        }
                    }
                    else
                    {
                        // A logo path that is set but points to no file stops the print here with
                        // an error box instead of printing without a logo.
                        System.Windows.Forms.MessageBox.Show("'Company Logo' does not exists.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Closes the form through the normal Close path, so any closing handlers on the form still
        /// run; an exception they raise is shown in a message box.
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

        private void Calculatorbutton_Click(object sender, EventArgs e)
        {
            try
            {
                Process proc = new Process();
                proc.EnableRaisingEvents = false;
                // The calculator process is obtained from MyFunctions.Open_CalC; an exception from
                // starting it is shown to the user instead of ending the handler.
                proc = MyFunctions.Open_CalC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //This funstion will get the Sale Tax if and only if the particular CB is checked.
        private void StatecheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { StateTaxTextBox.Text = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { CountyTaxTextBox.Text = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { CityTaxTextBox.Text = "0.00"; }

                // BeforeDiscountRupee runs before any tax math because every amount below uses
                // BeforeDiscounttextBox minus DiscounttextBox as its base.
                BeforeDiscountRupee();

                double AnsTax = 0.00, StateTax = 0.00, CountyTax = 0.00, CityTax = 0.00, AmtStateTax = 0.00, AmtCountyTax = 0.00, AmtCityTax = 0.00, TotalTax, TotalPayment;
                // When checked, the state rate is loaded from the client's record and the total is
                // rebuilt with the rates of the other checked levels. When unchecked, the state
                // rate is cleared and the county and city boxes are summed.
                if (StatecheckBox.Checked == true)
                {
                    TotalTax = 0.00;
                    System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);  //connectionString for MS Access connection.
                    // OleDb binds parameters by position, so the "?" name plays no part; the one
                    // parameter is the client code, and only the first matching row is read.
                    string myQuery = "SELECT * FROM QuoteClientDetails WHERE ClientCode = ?";
                    System.Data.OleDb.OleDbCommand querysqlDB = new System.Data.OleDb.OleDbCommand(myQuery, myConnection);
                    querysqlDB.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    querysqlDB.Connection = myConnection;
                    myConnection.Open();
                    System.Data.OleDb.OleDbDataReader myReader = querysqlDB.ExecuteReader();
                    // If no row matches the client code, no rate or amount changes in this block,
                    // and only the TotalPayments call at the end updates the totals.
                    if (myReader.Read() == true)
                    {
                        // The rate box shows the stored value to two decimals and is re-enabled,
                        // since an earlier uncheck disables it.
                        this.StateTaxTextBox.Text = string.Format("{0:0.00}", myReader["StateSaleTax"]);
                        StateTaxTextBox.Enabled = true;
                        // The three branches cover state with county and city, state with county
                        // only, and state with city only. With both county and city unchecked no
                        // branch runs, so the state rate box is filled but SaleTaxlabel and the
                        // amount boxes are not updated in this block.
                        if (CountycheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            // The combined rate sums the raw database value, while the amount line
                            // below applies the box text rounded to two decimals, so a stored rate
                            // with more decimals is used in two slightly different forms.
                            StateTax = Convert.ToDouble(myReader["StateSaleTax"]);
                            CountyTax = Convert.ToDouble(this.CountyTaxTextBox.Text);
                            CityTax = Convert.ToDouble(this.CityTaxTextBox.Text);
                            TotalTax = StateTax + CountyTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            // Each level's amount is rate / 100 times the discounted base: with
                            // 1,000.00 before discount, a 100.00 discount and a 5.00 rate, (5 /
                            // 100) * (1000 - 100) = 45.00.
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtStateTax + AmtCountyTax + AmtCityTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                        else if (CountycheckBox.Checked == true && CitycheckBox.Checked != true)
                        {
                            StateTax = Convert.ToDouble(myReader["StateSaleTax"]);
                            CountyTax = Convert.ToDouble(this.CountyTaxTextBox.Text);
                            TotalTax = StateTax + CountyTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);

                            AnsTax = AmtStateTax + AmtCountyTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                        else if (CountycheckBox.Checked != true && CitycheckBox.Checked == true)
                        {
                            StateTax = Convert.ToDouble(myReader["StateSaleTax"]);
                            CityTax = Convert.ToDouble(this.CityTaxTextBox.Text);
                            TotalTax = StateTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtStateTax + AmtCityTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                    }
                    myReader.Close();
                    myReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                else
                {
                    // Unchecking sets the state rate and amount boxes to "0.00" and disables the
                    // rate box. It then recomputes from whatever the county and city boxes hold,
                    // whether or not their checkboxes are ticked.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    CountyTax = Convert.ToDouble(this.CountyTaxTextBox.Text);
                    CityTax = Convert.ToDouble(this.CityTaxTextBox.Text);
                    TotalTax = CountyTax + CityTax;
                    this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                    AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                    AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                    AnsTax = AmtCountyTax + AmtCityTax;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                    TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                    this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //This funstion will get the Sale Tax if and only if the particular CB is checked.
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // These are the same blank-to-"0.00" defaults as in the state handler, needed
                // before the parses below.
                if (this.DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { StateTaxTextBox.Text = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { CountyTaxTextBox.Text = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { CityTaxTextBox.Text = "0.00"; }

                BeforeDiscountRupee();

                double StateTax = 0.00, CountyTax = 0.00, CityTax = 0.00, AnsTax = 0.00, AmtStateTax = 0.00, AmtCountyTax = 0.00, AmtCityTax = 0.00, TotalTax, TotalPayment;
                // Mirrors the state handler for the county level: checked loads CountySaleTax from
                // the client's row, and unchecked zeroes and disables the county boxes.
                if (CountycheckBox.Checked == true)
                {
                    System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);  //connectionString for MS Access connection.
                    string myQuery = "SELECT * FROM QuoteClientDetails WHERE ClientCode = ?";
                    System.Data.OleDb.OleDbCommand querysqlDB = new System.Data.OleDb.OleDbCommand(myQuery, myConnection);
                    querysqlDB.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    querysqlDB.Connection = myConnection;
                    myConnection.Open();
                    System.Data.OleDb.OleDbDataReader myReader = querysqlDB.ExecuteReader();
                    // With no matching client row, the county boxes and all amounts stay as they
                    // were until TotalPayments runs.
                    if (myReader.Read() == true)
                    {
                        this.CountyTaxTextBox.Text = string.Format("{0:0.00}", myReader["CountySaleTax"]);
                        CountyTaxTextBox.Enabled = true;
                        // With state and city both unchecked none of these branches runs, which
                        // leaves SaleTaxlabel and the amount boxes unchanged in this block.
                        if (StatecheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            // The state and city rates are parsed from their boxes as they stand,
                            // so they reflect whatever the other handlers last wrote there.
                            StateTax = Convert.ToDouble(this.StateTaxTextBox.Text);
                            CountyTax = Convert.ToDouble(myReader["CountySaleTax"]);
                            CityTax = Convert.ToDouble(this.CityTaxTextBox.Text);
                            TotalTax = StateTax + CountyTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtStateTax + AmtCountyTax + AmtCityTax;
                            this.SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                        else if (StatecheckBox.Checked == true && CitycheckBox.Checked != true)
                        {
                            StateTax = Convert.ToDouble(this.StateTaxTextBox.Text);
                            CountyTax = Convert.ToDouble(myReader["CountySaleTax"]);
                            TotalTax = StateTax + CountyTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);

                            AnsTax = AmtStateTax + AmtCountyTax;
                            this.SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                        else if (StatecheckBox.Checked != true && CitycheckBox.Checked == true)
                        {
                            CountyTax = Convert.ToDouble(myReader["CountySaleTax"]);
                            CityTax = Convert.ToDouble(this.CityTaxTextBox.Text);
                            TotalTax = CountyTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtCountyTax + AmtCityTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                    }
                    myReader.Close();
                    myReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes and disables the county boxes and sums the state and city
                    // boxes as they stand, regardless of their checkboxes.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    StateTax = Convert.ToDouble(this.StateTaxTextBox.Text);
                    CityTax = Convert.ToDouble(this.CityTaxTextBox.Text);
                    TotalTax = StateTax + CityTax;
                    this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                    AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                    AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                    AnsTax = AmtStateTax + AmtCityTax;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                    TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                    this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //This funstion will get the Sale Tax if and only if the particular CB is checked.
        private void CitycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // These are the same defaults as in the other two handlers, written back to the
                // boxes before any parse.
                if (this.DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { StateTaxTextBox.Text = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { CountyTaxTextBox.Text = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { CityTaxTextBox.Text = "0.00"; }

                BeforeDiscountRupee();

                double StateTax = 0.00, CountyTax = 0.00, CityTax = 0.00, AnsTax = 0.00, AmtStateTax = 0.00, AmtCountyTax = 0.00, AmtCityTax = 0.00, TotalTax, TotalPayment;
                // Mirrors the other two handlers for the city level, reading CitySaleTax from the
                // first row that matches the client code.
                if (CitycheckBox.Checked == true)
                {
                    System.Data.OleDb.OleDbConnection myConnection = new System.Data.OleDb.OleDbConnection(connectionString);  //connectionString for MS Access connection.
                    string myQuery = "SELECT * FROM QuoteClientDetails WHERE ClientCode = ?";
                    System.Data.OleDb.OleDbCommand querysqlDB = new System.Data.OleDb.OleDbCommand(myQuery, myConnection);
                    querysqlDB.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    querysqlDB.Connection = myConnection;
                    myConnection.Open();
                    System.Data.OleDb.OleDbDataReader myReader = querysqlDB.ExecuteReader();
                    if (myReader.Read() == true)
                    {
                        this.CityTaxTextBox.Text = string.Format("{0:0.00}", myReader["CitySaleTax"]);
                        CityTaxTextBox.Enabled = true;
                        // With county and state both unchecked no branch runs, so only the city
                        // rate box is filled here.
                        if (CountycheckBox.Checked == true && StatecheckBox.Checked == true)
                        {
                            StateTax = Convert.ToDouble(this.StateTaxTextBox.Text);
                            CountyTax = Convert.ToDouble(this.CountyTaxTextBox.Text);
                            // Only the city rate comes from the reader; the amount line uses the
                            // two-decimal box text instead of this raw value.
                            CityTax = Convert.ToDouble(myReader["CitySaleTax"]);
                            TotalTax = StateTax + CountyTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtStateTax + AmtCountyTax + AmtCityTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                        else if (CountycheckBox.Checked == true && StatecheckBox.Checked != true)
                        {
                            CountyTax = Convert.ToDouble(this.CountyTaxTextBox.Text);
                            CityTax = Convert.ToDouble(myReader["CitySaleTax"]);
                            TotalTax = CountyTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtCountyTax + AmtCityTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }
                        else if (CountycheckBox.Checked != true && StatecheckBox.Checked == true)
                        {
                            StateTax = Convert.ToDouble(this.StateTaxTextBox.Text);
                            CityTax = Convert.ToDouble(myReader["CitySaleTax"]);
                            TotalTax = StateTax + CityTax;
                            this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                            AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                            AmtCityTax = ((Convert.ToDouble(this.CityTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                            AnsTax = AmtStateTax + AmtCityTax;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                            TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                            this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                        }

                    }
                    myReader.Close();
                    myReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes and disables the city boxes and sums the county and state
                    // boxes as they stand.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    CountyTax = Convert.ToDouble(this.CountyTaxTextBox.Text);
                    StateTax = Convert.ToDouble(this.StateTaxTextBox.Text);
                    TotalTax = CountyTax + StateTax;
                    this.SaleTaxlabel.Text = string.Format("{0:0.00}", TotalTax);
                    AmtStateTax = ((Convert.ToDouble(this.StateTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                    AmtCountyTax = ((Convert.ToDouble(this.CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);

                    AnsTax = AmtStateTax + AmtCountyTax;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AnsTax);
                    TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + AnsTax;
                    this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes every derived field from the text boxes in a fixed order: the discount from
        /// its percent, each level's tax on the discounted base, the combined tax from the
        /// SaleTaxlabel rate, and then the total with shipping. Each step reads the box that the
        /// step before it wrote. Example: 1,000.00 before discount, a 10 % discount, rates 5, 2 and
        /// 1, SaleTaxlabel 8.00 and shipping 20.00 give discount 100.00, amounts 45.00, 18.00 and
        /// 9.00, tax 72.00 and total 992.00.
        /// </summary>
        public void TotalPayments()
        {
            // Any exception, such as one from an empty BeforeDiscounttextBox, is swallowed; boxes
            // written before the failing step keep their new values and the rest keep their old
            // ones.
            try
            {
                // Blank percent and rate boxes count as "0.00" through local copies only; unlike
                // in the click handlers, the boxes themselves stay blank.
                string DiscountPercent = DiscountPercenttextBox.Text;
                string StateTax = StateTaxTextBox.Text; string CountyTax = CountyTaxTextBox.Text; string CityTax = CityTaxTextBox.Text;
                double DiscAmt, AmtStateTax, AmtCountyTax, AmtCityTax, AmtSaleTax, TotalPayment;

                if (this.DiscountPercenttextBox.Text == "") { DiscountPercent = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { StateTax = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { CountyTax = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { CityTax = "0.00"; }

                // The shipping box, by contrast, is written back as "0.00" because the final sum
                // parses its text directly.
                if (ShipChargetextBox.Text == "") { ShipChargetextBox.Text = "0.00"; }



                //Calculate the discount Amt.
                DiscAmt = ((Convert.ToDouble(DiscountPercent) / 100) * Convert.ToDouble(this.BeforeDiscounttextBox.Text));
                // The discount box is rewritten before the tax lines because they subtract its
                // parsed text, which is rounded to two decimals, rather than DiscAmt.
                DiscounttextBox.Text = string.Format("{0:0,0.00}", DiscAmt);

                //Update the Individual Tax
                AmtStateTax = ((Convert.ToDouble(StateTax) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtStateTax);
                AmtCountyTax = ((Convert.ToDouble(CountyTax) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCountyTax);
                AmtCityTax = ((Convert.ToDouble(CityTax) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtCityTax);

                //Update the Tax Amt.
                AmtSaleTax = ((Convert.ToDouble(this.SaleTaxlabel.Text) / 100) * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)));
                // The combined tax written here comes from the SaleTaxlabel rate, not from the sum
                // of the three amounts, so the label must already hold the summed rate; a blank or
                // non-numeric label throws and stops the update at this step.
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", AmtSaleTax);

                //Calculate the total payment.
                TotalPayment = (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text)) + Convert.ToDouble(this.SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                // The total written here adds the parsed two-decimal tax text and the shipping
                // text to the discounted base, so it matches the rounded figures shown on screen
                // rather than AmtSaleTax.
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any edit of the discount percent recomputes the base and then all the totals; a parse
        /// failure, e.g. while the box holds a lone "-", is swallowed and leaves the previous
        /// totals on screen.
        /// </summary>
        private void DiscountPercenttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //Get the Before total Rupee Amt
                BeforeDiscountRupee();
                TotalPayments();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A change to the state rate box rebuilds SaleTaxlabel as the plain sum of all three rate
        /// boxes, whatever the checkboxes show, and then recalculates the totals.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTax = StateTaxTextBox.Text; string CountyTax = CountyTaxTextBox.Text; string CityTax = CityTaxTextBox.Text;

                // Only the discount box is written back as "0.00"; blank rate boxes count as zero
                // through local copies, so the user can still leave a rate box empty.
                if (this.DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { StateTax = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { CountyTax = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { CityTax = "0.00"; }
                //Get the Before total Rupee Amt
                BeforeDiscountRupee();
                double AmtStateTax, AmtCountyTax, AmtCityTax, TotalSaleTax;

                // A non-numeric rate throws here before SaleTaxlabel changes, and the empty catch
                // then leaves the label and totals as they were.
                AmtStateTax = Convert.ToDouble(StateTax);
                AmtCountyTax = Convert.ToDouble(CountyTax);
                AmtCityTax = Convert.ToDouble(CityTax);

                // Rates of 5, 2 and a blank give 5 + 2 + 0 = 7, shown as "7.00"; TotalPayments
                // then applies this combined rate to the discounted base.
                TotalSaleTax = AmtStateTax + AmtCountyTax + AmtCityTax;
                SaleTaxlabel.Text = string.Format("{0:0.00}", TotalSaleTax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
    }
}
