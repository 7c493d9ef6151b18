/*
 * Prints the current quote, handles the form's close, calculator and help buttons, shows the
 * company currency symbol, and works out and checks quote form numbers. When a printing
 * confirmation value changes to "1", client details are read from the form's text boxes. Layout,
 * company, bank and client settings come from static fields on MyFunctions, which each Get_ call
 * fills and which are read straight after it, so each call must come before its reads. Everything
 * is then passed with QuoteDataGridView to PrintReportDGVInfoCenter. NextFormNo builds the next
 * form number from a previous one, and checkIsDuplicate scans ClientsQuoteInfo for a given SNo.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using PdfLibrary.Pdf;
using PdfLibrary;
using TaldeVio.FuncCls;
using TaldeVio.POOComFuncs;
using System.Diagnostics;
using ExcelAccess;

namespace TaldeVio
{
    public partial class SelectedQuoteForm : Form
    {
        /// <summary>
        /// Printing runs only when the new value is exactly "1". Any exception inside is caught and
        /// dropped, so a failure part way through ends the handler without output or message.
        /// </summary>
        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                if (e.NewValue == "1")
                {
                    DateFormatMethod();
                    string SoldTo = "SOLD TO:";
                    string ShipTo = "SHIP TO:";

                    // The client block is built line by line: the name only if non-empty, the
                    // company always, then address and phone only if non-empty. For example, name
                    // "A", company "B", empty address and phone "1" gives "A\nB\n1".
                    string ClientAddress = "";

                    if (ClientNametextBox.Text.Trim() != "")
                    {
                        ClientAddress = ClientNametextBox.Text.Trim() + "\n";
                    }
                    ClientAddress = ClientAddress + CompanytextBox.Text.Trim();

                    if (AddresstextBox.Text.Trim() != "")
                    {
                        ClientAddress = ClientAddress + "\n" + AddresstextBox.Text.Trim();
                    }

                    if (PhonetextBox.Text.Trim() != "")
                    {
                        ClientAddress = ClientAddress + "\n" + PhonetextBox.Text.Trim();
                    }

                    string ShippingAddress = "";

                    string ClientOrderNo = "";

                    string OrderPlaced = dateTimePicker.Text;

                    string OrderPlacedByMultipurpose = "";

                    string POOrderShipped = DueDateTimePicker.Text;

                    string POOrderShippedByMultipurpose = "";

                    string FormNo = SNotextBox.Text;

                    string Comments = CommentstextBox.Text.Trim();

                    string NetPayment = "";

                    string Discount = "";

                    string DiscountPer = "";

                    string NetPaymentAfterDiscount = "";

                    string PrintLayout = "";

                    string SalesTaxPercent = "";

                    string TotalSalesTax = "";

                    string TotalShipping = "";

                    string TotalPayment = "";

                    string TotalInWords = "";

                    string UnitPriceSym = "";

                    OleDbConnection con = new OleDbConnection(connectionString);
                    con.Open();

                    string Client_AddTo_Addr1 = "";
                    string Client_ShipTo_Addr2 = "";
                    
                    // The "S" call sets PrintLayout, the titles and the address overrides read on
                    // the next lines. Moving these reads above the call would pick up whatever an
                    // earlier call left in those static fields.
                    MyFunctions.Get_Print_Layout_Val("S");
                    PrintLayout = MyFunctions.PrintLayout;
                    string PrintBusinessName = MyFunctions.PrintBusinessName;
                    string PrintSubTitle = MyFunctions.PrintSubTitle;
                    string PrintLogo = MyFunctions.PrintLogo;
                    string PrintBusinessAddress = MyFunctions.PrintBusinessAddress;
                    string PrintBankDetails = MyFunctions.PrintBankDetails;

                    // The layout settings replace the default "SOLD TO:" and "SHIP TO:" titles set
                    // at the top.
                    SoldTo = MyFunctions.ClientSoldToTitle;
                    ShipTo = MyFunctions.ClientShipToTitle;
                    Client_AddTo_Addr1 = MyFunctions.soldToAddr1;
                    Client_ShipTo_Addr2 = MyFunctions.shipToAddr2;

                    MyFunctions.Get_Comp_Name_Title();
                    string compPhone = MyFunctions.compPhone;
                    string compFax = MyFunctions.compFax;
                    string compEmail = MyFunctions.compEmail;
                    string compWebsite = MyFunctions.compWebsite;
                    string bank1 = MyFunctions.bank1;
                    string branch1 = MyFunctions.branch1;
                    string accNo1 = MyFunctions.accNo1;
                    

                    MyFunctions.Get_Comp_Add_Fields();
                    string CompInfoLogopath = MyFunctions.CompanyLogo;
                    string CompInfoName = MyFunctions.Company;
                    string CompInfoTitlePara = MyFunctions.subTitle;
                    string CompInfoRegistration = MyFunctions.Registration;
                    string CompInfoAddArea = MyFunctions.AddressDetails;
                    string CompInfoContact = MyFunctions.Contact;
                    string CompInfoFax = MyFunctions.Fax;
                    string CompInfoEmail = MyFunctions.Email;
                    string CompInfoWeb = MyFunctions.Website;

                    // Bank details are returned by the call itself rather than left in a static
                    // field.
                    string CompInfoBankDetails = MyFunctions.Get_Comp_Bank_Details();

                    // Fills ClientShipToAddress and TotalSalesTaxPercent for this client code and
                    // the sales tax label text.
                    MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);
                    ShippingAddress = MyFunctions.ClientShipToAddress;
                    SalesTaxPercent = MyFunctions.TotalSalesTaxPercent;

                    con.Close();
                    con.Dispose();

                    // A non-empty sold-to address from the layout settings replaces the one built
                    // from the text boxes. The ship-to override below works the same way over the
                    // client's stored shipping address.
                    if(Client_AddTo_Addr1  != "")
                    {
                        ClientAddress = Client_AddTo_Addr1;
                    }

                    if(Client_ShipTo_Addr2 != "")
                    {
                        ShippingAddress = Client_ShipTo_Addr2;
                    }

                    // Each amount is the currency prefix, a space and the text box value. The
                    // discount percent gets a " %" suffix instead, so "5" becomes "5 %".
                    NetPayment = UnitPriceSym + " " + BeforeDiscounttextBox.Text;
                    DiscountPer = DiscountPercenttextBox.Text + " %";
                    Discount = UnitPriceSym + " " + DiscounttextBox.Text;
                    TotalShipping = UnitPriceSym + " " + ShipChargetextBox.Text;
                    TotalSalesTax = UnitPriceSym + " " + SaleTaxRupeeTextBox.Text;
                    TotalPayment = UnitPriceSym + " " + TotalPaymenttextBox.Text;
                    NetPaymentAfterDiscount = "";
                    POOrderShippedByMultipurpose = "";
                    string heading = "Quote Details";
                    string Heading2 = FormNo;
                    NumToWords.Initialize();
                    // The total is rounded to two decimals before conversion to words, so "1234.5"
                    // is passed as "1234.50". A non-numeric total throws here, and the outer catch
                    // stops the print.
                    TotalInWords = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));

                    // Printing goes ahead when the logo file exists or no logo path is set. Even
                    // then, only the four listed layouts print, and any other PrintLayout value
                    // ends with no output and no message.
                    if (File.Exists(CompInfoLogopath) || CompInfoLogopath == "")
                    {
                        if (PrintLayout == "Centered" || PrintLayout == "Left1" || PrintLayout == "Window" || PrintLayout == "Left2")
                        {
                            PrintReportDGVInfoCenter.Print_DataGridView(QuoteDataGridView, CompInfoName, CompInfoTitlePara, CompInfoAddArea, CompInfoBankDetails, SoldTo, ShipTo, ClientAddress,
                                ShippingAddress, Heading2, heading, OrderPlaced, CompInfoRegistration,
                                CompInfoLogopath, POOrderShipped, Comments, NetPayment, TotalInWords, DiscountPer, Discount, TotalShipping,
                                SalesTaxPercent, TotalSalesTax, TotalPayment, NetPaymentAfterDiscount, POOrderShippedByMultipurpose, ClientOrderNo, OrderPlacedByMultipurpose);
                        }
                    }
                    else
                    {
                        // With a logo path set but no file at that path, the user is told and
                        // nothing is printed.
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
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
                // Any exception raised while closing is shown to the user instead of escaping the
                // handler.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        private void Calculatorbutton_Click(object sender, EventArgs e)
        {
            try
            {
                Process PDFCalC = new Process();
                PDFCalC.EnableRaisingEvents = false;

                // The calculator is opened by MyFunctions.Open_CalC, and any exception it raises
                // is shown in a message box.
                MyFunctions.Open_CalC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        private void Helpbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the "quote.htm" help page, and any failure is ignored.
                MyFunctions.show_help_file("quote.htm");
            }
            catch
            { }
        }

        public void CurrencySymbol()
        {
            try
            {
                // The symbol is shown in brackets, so "$" displays as "($)". An exception is shown
                // in a message box and leaves the label unchanged.
                string CurSym = MyFunctions.Get_Comp_Currency_Symbol_Details();

                Currencylabel.Text = "(" + CurSym + ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Splits the form number into a prefix and its trailing digits and returns the prefix
        /// followed by the digits plus one. For example, "USI0001" gives "USI2", "USI" gives "USI1"
        /// and an empty string gives "1". A null argument throws at frmNo.Length.
        /// </summary>
        private string NextFormNo(string frmNo)
        {
            string newfrmNo = "";
            int count = 0;

            //counting length of frmNo //USI0001
            count = frmNo.Length;

            //take non quantity part of the string //USI
            string str = frmNo.TrimEnd(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });

            //counting length of non digit numbers in the string //3
            int count1 = str.Length;

            //taking the length of digit numbers in the string //4
            int count2 = count - count1;

            //will start with 0001
            string str1 = frmNo.Substring(count1, count2);

            ulong quantity = 0;

            //if there are no trailing digits the numbering starts at 1
            if (str1.Length != 0)
            {
                // Only trailing digits are parsed, and leading zeros are dropped. A digit run
                // beyond the ulong range makes Convert.ToUInt64 throw an OverflowException.
                quantity = Convert.ToUInt64(str1) + 1; //1
            }
            else if (str1.Length == 0)
            {
                quantity = 1;
            }

            // The number is appended without padding, so the width of the digit part can change
            // from the previous form number.
            newfrmNo = str + quantity.ToString();

            return newfrmNo;
        }

        /// <summary>
        /// Returns 1 if any ClientsQuoteInfo row has an SNo exactly equal to NewFrmNo, otherwise 0.
        /// Rows are read one by one until the first match, and the connection is disposed when the
        /// using block exits.
        /// </summary>
        private int checkIsDuplicate(string NewFrmNo)
        {
            using (OleDbConnection con = new OleDbConnection(connectionString))
            {
                con.Open();

                int k = 0;
                string read = "";
                string comstring = "SELECT SNo FROM ClientsQuoteInfo";
                OleDbCommand cmd = new OleDbCommand(comstring, con);
                cmd.Connection = con;
                OleDbDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // A database null converts to an empty string here, so it matches only an
                    // empty NewFrmNo. The comparison is ordinal and case-sensitive.
                    read = reader["SNo"].ToString();
                    if (NewFrmNo == read)
                    {
                        k = 1;
                        break;
                    }
                }
                return k;
            }
        }
    }
}
