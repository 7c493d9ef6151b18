/*
 * Manages the delivery-order form's line-item grid, its totals, its keystroke filters, and the
 * print and Excel export actions. Editing a cell commits at once, which reruns
 * DataGridValueUpdated. That method renumbers rows, formats quantity, price and amount, and writes
 * the pre-discount sum to BeforeDiscounttextBox. The sales-tax and shipping boxes call
 * TotalPayments whenever their text changes. Printing and export run the same validation over the
 * grid rows and the rate boxes, then hand off to PrintMyReport or ExcelReport_PO. PrintMyReport
 * calls MyFunctions loaders and then reads the values they leave on MyFunctions, so each loader
 * must run before its values are read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class SearchDeliveryOrder : Form
    {
        #region Public


        /// <summary>
        /// Recomputes the grid after any change: it renumbers column 0, rewrites quantity, price
        /// and amount as formatted text, and puts the running sum in BeforeDiscounttextBox. It is
        /// called from CellValueChanged and RowsRemoved, and its result feeds the sales-tax
        /// calculation in SaleTaxlabel_TextChanged.
        /// </summary>
        public void DataGridValueUpdated()
        {
            // Any exception is swallowed, so a cell that fails to parse halfway through leaves
            // earlier rows reformatted and later rows untouched.
            try
            {
                // Numbering covers every row, including the last one, which the validation loops
                // treat as the empty entry row; rows read 1, 2, 3 and so on, top to bottom.
                for (int x = 0; x < DeliveryOrderDataGridView.Rows.Count; x++)
                {
                    DeliveryOrderDataGridView.Rows[x].Cells[0].Value = x + 1;
                }
                double Amount;
                double BeforeDisCount = 0;
                // With only the entry row present (Count 1) the branch below zeroes the total
                // instead. With zero rows neither branch runs and the textbox keeps its old value.
                if (DeliveryOrderDataGridView.Rows.Count > 1)
                {
                    for (int i = 0; i < DeliveryOrderDataGridView.Rows.Count; i++)
                    {
                        double Quantity1 = Convert.ToDouble(DeliveryOrderDataGridView[2, i].Value);
                        double UnitPrice = Convert.ToDouble(DeliveryOrderDataGridView[3, i].Value);

                        // Example: quantity 3 and unit price 12.5 give amount 37.5, shown as
                        // "37.50" in column 4 and added to BeforeDisCount.
                        Amount = Quantity1 * UnitPrice;
                        DeliveryOrderDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.00}", Quantity1);
                        // The format "0,0.00" adds group separators and always two decimals, so
                        // 1234.5 becomes "1,234.50".
                        DeliveryOrderDataGridView.Rows[i].Cells[3].Value = string.Format("{0:0,0.00}", UnitPrice);
                        DeliveryOrderDataGridView.Rows[i].Cells[4].Value = string.Format("{0:0,0.00}", Amount);
                        BeforeDisCount += Amount;
                        // The textbox is rewritten on every pass, so after the loop it holds the
                        // total of all rows.
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", BeforeDisCount);
                    }
                }
                if (DeliveryOrderDataGridView.Rows.Count == 1)
                {
                    BeforeDisCount = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", BeforeDisCount);
                }
            }
            catch (Exception) { }
        }
        #endregion Public

        #region Private Event

        private void DeliveryOrderDataGridView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After rows are deleted, this recomputes the totals and forces the shipping charge back
        /// to zero; setting that text raises ShipChargetextBox_TextChanged, which recalculates the
        /// payment total.
        /// </summary>
        private void DeliveryOrderDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int Charge = 0;
                DataGridValueUpdated();
                ShipChargetextBox.Text = string.Format("{0:0,0.00}", Charge);

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Validates the order before printing. It checks that the grid has at least one item row,
        /// that no row has a blank name, quantity or price, that no quantity or price is zero, and
        /// that the discount and every tax rate are below 100. Only when all checks pass does it
        /// call PrintMyReport.
        /// </summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            #region InputValidation

            //validation-itemname,quantity,unit-price
            MyFunctions.set_english_culture();

            int BlankField = 0;
            int BlankField1 = 0;
            int ZeroField = 0;
            int ZeroField1 = 0;

            try
            {
                // Count - 1 skips the last row, the empty entry row. A null cell in a real row
                // throws NullReferenceException on ToString, and the catch below turns that into
                // the blank-field message.
                for (int i = 0; i < DeliveryOrderDataGridView.Rows.Count - 1; i++)
                {
                    // The field keeps the index of the last row examined, so after the loop it
                    // holds the final item row, not necessarily a blank one.
                    ItemNameBlankRowNo = i;
                    string itemname = DeliveryOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = DeliveryOrderDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string price = DeliveryOrderDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    qty = MyFunctions.Conc_Val_Str(qty);
                    price = MyFunctions.Conc_Val_Str(price);

                    if ((itemname == "") || (qty == "") || (price == ""))
                    {
                        if (BlankField1 == 0)
                            BlankField1 = 1;

                        BlankField = 1;

                    }

                    if ((qty != "") && (price != ""))
                    {
                        // RowNumber ends up holding the last row whose quantity and price were
                        // both present.
                        RowNumber = i;
                        if ((Convert.ToDouble(qty)) == 0 || (Convert.ToDouble(price)) == 0)
                        {
                            if (ZeroField1 == 0)
                                ZeroField1 = 1;

                            ZeroField = 1;
                        }
                    }
                }
                // A Count of 1 means only the entry row exists, so there are no items to print.
                if (DeliveryOrderDataGridView.Rows.Count > 1)
                {
                    if ((BlankField == 0))
                    {

                        if ((ZeroField == 0))
                        {
                            // An empty or non-numeric discount box throws FormatException here,
                            // which is reported as an invalid-format entry.
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                if (System.Convert.ToDouble(StateTaxTextBox.Text) < 100 && System.Convert.ToDouble(CountyTaxTextBox.Text) < 100 && System.Convert.ToDouble(CityTaxTextBox.Text) < 100 && System.Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {
                                    PrintMyReport();
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // Each out-of-range box calls Focus in turn, so the last call
                                    // wins: State tax takes focus over County, County over City,
                                    // and City over the sales-tax box. For example, if City is 120
                                    // and State is 150, focus lands on StateTaxTextBox.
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
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // This check repeats the branch condition, so it always holds here
                                // and the discount box always receives focus.
                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                {
                                    DiscountPercenttextBox.Focus();
                                }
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
                // Failures whose messages match these exact strings get the friendly format
                // message; anything unmatched falls through to the raw exception message.
                if (ex.Message == "Data type mismatch in criteria expression.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!"
                        , "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show(ex.Message);

                }

            }

            #endregion

        }

        /// <summary>
        /// Builds every text block the printed delivery order needs and passes it to
        /// PrintReportDGVInfoCenter.Print_DataGridView along with the grid itself. Client, company,
        /// layout and bank details come from MyFunctions, and totals come from the form's text
        /// boxes.
        /// </summary>
        private void PrintMyReport()
        {
            try
            {
                // Printing needs at least one item row besides the entry row.
                if (DeliveryOrderDataGridView.Rows.Count > 1)
                {
                    string BTitle = "SOLD TO:";
                    string STitle = "SHIP TO:";

                    // The default sold-to block is client name, company, address and phone, each
                    // on its own line, with blank optional parts left out. For example,
                    // "Jo\nAcme\n12 High St" when there is no phone.
                    string ClientSoldto = "";
                    if (ClientNametextBox.Text.Trim() != "")
                    {
                        ClientSoldto = ClientNametextBox.Text.Trim() + "\n";
                    }

                    ClientSoldto = ClientSoldto + CompanytextBox.Text.Trim();
                    if (AddresstextBox.Text.Trim() != "")
                    {
                        ClientSoldto = ClientSoldto + "\n" + AddresstextBox.Text.Trim();
                    }
                    if (PhonetextBox.Text.Trim() != "")
                    {
                        ClientSoldto = ClientSoldto + "\n" + PhonetextBox.Text.Trim();
                    }

                    string ClientShipTo = "";
                    string StatusVal = "";
                    string status = dateTimePicker.Text;
                    string canceled_date = CancelDatetextBox.Text;
                    string duedate = DueDateTimePicker.Text;

                    string Registration = "";
                    string compLogo = "";
                    string Print1 = "";
                    string Print2 = "";
                    string SNo = SNotextBox.Text;

                    string Comments = CommentstextBox.Text.Trim();
                    string BeforeDisc = "";
                    string Discount_pc = "";
                    string Disc = "";
                    string TaxPercent = "";
                    string STax = "";
                    string Tpayments = "";
                    string City_Tax = "";
                    string County_Tax = "";
                    string Currency = "";

                    string companyName = "";

                    string bank1 = "";
                    string branch1 = "";
                    string accNo1 = "";
                    string subTitle = "";

                    #region Data To Print From Company Address Details...

                    string PrintLayout1 = "";
                    string BusinessName = "";
                    string SubTitle1 = "";
                    string PrintLogo = "";
                    string PrintBusinessAddress = "";
                    string PrintBankDetails = "";


                    OleDbConnection cn = new OleDbConnection(connectionString);
                    cn.Open();

                    // Get_Print_Layout_Val must run before the reads below, because those reads
                    // take the values this call leaves on MyFunctions. The "S" argument selects
                    // which layout values are loaded.
                    MyFunctions.Get_Print_Layout_Val("S");
                    PrintLayout1 = MyFunctions.PrintLayout;

                    BusinessName = MyFunctions.PrintBusinessName;
                    SubTitle1 = MyFunctions.PrintSubTitle;
                    PrintLogo = MyFunctions.PrintLogo;
                    PrintBusinessAddress = MyFunctions.PrintBusinessAddress;
                    PrintBankDetails = MyFunctions.PrintBankDetails;

                    // The titles from MyFunctions replace the "SOLD TO:" and "SHIP TO:" defaults
                    // set above.
                    BTitle = MyFunctions.ClientSoldToTitle;
                    STitle = MyFunctions.ClientShipToTitle;

                    string soldToPrint = MyFunctions.soldToAddr1;
                    string shipToPrint = MyFunctions.shipToAddr2;

                    // Get_Comp_Name_Title fills the phone, fax, email, website and bank fields
                    // read just after it. Contact, Fax, Email and Website are then overwritten by
                    // the values that Get_Comp_Add_Fields loads.
                    MyFunctions.Get_Comp_Name_Title();
                    string Contact = MyFunctions.compPhone;
                    string Fax = MyFunctions.compFax;
                    string Email = MyFunctions.compEmail;
                    string Website = MyFunctions.compWebsite;

                    bank1 = MyFunctions.bank1;
                    branch1 = MyFunctions.branch1;
                    accNo1 = MyFunctions.accNo1;


                    MyFunctions.Get_Comp_Add_Fields();

                    compLogo = MyFunctions.CompanyLogo;
                    companyName = MyFunctions.Company;
                    subTitle = MyFunctions.subTitle;
                    Registration = MyFunctions.Registration;
                    string Address = MyFunctions.AddressDetails;

                    Contact = MyFunctions.Contact;
                    Fax = MyFunctions.Fax;
                    Email = MyFunctions.Email;
                    Website = MyFunctions.Website;

                    string BankDetails = MyFunctions.Get_Comp_Bank_Details();

                    #endregion


                    // Loads the client's ship-to address and total sales-tax percent for the given
                    // client code and sales-tax rate text. Both values are read immediately
                    // afterwards.
                    MyFunctions.Get_Client_Add_Details(ClientCodeTextBox.Text, SaleTaxlabel.Text);
                    ClientShipTo = MyFunctions.ClientShipToAddress;
                    TaxPercent = MyFunctions.TotalSalesTaxPercent;

                    cn.Close();
                    cn.Dispose();

                    // A non-empty configured sold-to or ship-to address replaces the block built
                    // from the form's text boxes.
                    if (soldToPrint != "")
                    {
                        ClientSoldto = soldToPrint;
                    }
                    if (shipToPrint != "")
                    {
                        ClientShipTo = shipToPrint;
                    }

                    // The printout shows "CANCELED" only when the status label reads exactly
                    // "Canceled"; for any other status the field is left empty.
                    if (Statuslabel.Text == "Canceled")
                    {
                        StatusVal = "CANCELED";
                    }
                    else
                    {
                        StatusVal = "";
                    }

                    // Currency is still empty at this point, so each amount prints with only a
                    // leading space, for example " 1,234.50".
                    BeforeDisc = Currency + " " + BeforeDiscounttextBox.Text;
                    Discount_pc = DiscountPercenttextBox.Text + " %";
                    Disc = Currency + " " + DiscounttextBox.Text;
                    string ShipCharge = Currency + " " + ShipChargetextBox.Text;
                    STax = Currency + " " + SaleTaxRupeeTextBox.Text;
                    Tpayments = Currency + " " + TotalPaymenttextBox.Text;
                    City_Tax = "";
                    County_Tax = "";

                    #region For 'amount in words'
                    string text = "Delivery Order Details";
                    string text1 = SNo;
                    // Initialize runs before Conversion. The total is re-parsed and formatted
                    // without group separators, so "1,234.50" is passed as "1234.50" to produce
                    // the grand total in words.
                    NumToWords.Initialize();
                    string gt = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
                    #endregion


                    #region

                    // An empty logo path is accepted, meaning no logo; a non-empty path must name
                    // an existing file or the user sees an error.
                    if (System.IO.File.Exists(compLogo) || compLogo == "")
                    {
                        // Only these four layout names print. Any other layout value ends the
                        // method without printing and without a message.
                        if (PrintLayout1 == "Centered" || PrintLayout1 == "Left1"
                            || PrintLayout1 == "Window" || PrintLayout1 == "Left2")
                        {
                            PrintReportDGVInfoCenter.Print_DataGridView
                                (DeliveryOrderDataGridView
                                , companyName, subTitle, Address, BankDetails
                                , BTitle, STitle, ClientSoldto, ClientShipTo, text1, text
                                , status, Registration, compLogo, duedate, Comments, BeforeDisc, gt, Discount_pc, Disc
                                , ShipCharge, TaxPercent, STax, Tpayments, City_Tax, County_Tax, StatusVal, canceled_date);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    #endregion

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

        /// <summary>
        /// Keystroke filter for the discount box: it accepts digits, backspace (8), tab (9) and
        /// 127, and accepts '.' only while the text has no dot yet. For example, with "12.5" in the
        /// box another '.' is rejected, but '0' is accepted to give "12.50".
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int DotExists = 0;
                string strg = DiscountPercenttextBox.Text;
                // The scan covers the whole current text, so a dot anywhere blocks a second one
                // regardless of caret position or selected text.
                for (int x = 0; x < strg.Length; x++)
                {
                    if (strg[x].ToString() == ".")
                        DotExists = 1;
                }

                if (DotExists == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same keystroke filter as the discount box: digits, backspace, tab, 127, and at most one
        /// decimal point.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int DotExists = 0;
                string strg = StateTaxTextBox.Text;
                for (int x = 0; x < strg.Length; x++)
                {
                    if (strg[x].ToString() == ".")
                        DotExists = 1;
                }

                if (DotExists == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same keystroke filter as the discount box: digits, backspace, tab, 127, and at most one
        /// decimal point.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int DotExists = 0;
                string strg = CountyTaxTextBox.Text;
                for (int x = 0; x < strg.Length; x++)
                {
                    if (strg[x].ToString() == ".")
                        DotExists = 1;
                }

                if (DotExists == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same keystroke filter as the discount box: digits, backspace, tab, 127, and at most one
        /// decimal point.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int DotExists = 0;
                string strg = CityTaxTextBox.Text;
                for (int x = 0; x < strg.Length; x++)
                {
                    if (strg[x].ToString() == ".")
                        DotExists = 1;
                }

                if (DotExists == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Every committed cell change recomputes numbering, line amounts and the pre-discount
        /// total.
        /// </summary>
        private void DeliveryOrderDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridValueUpdated();
            }
            catch
            { }

        }

        /// <summary>
        /// Committing as soon as the current cell turns dirty makes CellValueChanged, and so the
        /// totals, follow the edit without waiting for the user to leave the cell.
        /// </summary>
        private void DeliveryOrderDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (DeliveryOrderDataGridView.IsCurrentCellDirty)
                {
                    DeliveryOrderDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Recomputes the sales-tax amount from the rate in SaleTaxlabel and the discounted
        /// subtotal, then refreshes the payment total. An empty rate counts as 0.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string Randomvar = SaleTaxlabel.Text;
                if (SaleTaxlabel.Text == "")
                {
                    Randomvar = "0.00";
                }

                double SalesTax; double Beforedis; double DisPer; double Dis; double bdis;

                DisPer = Convert.ToDouble(Randomvar);
                bdis = Convert.ToDouble(BeforeDiscounttextBox.Text);
                Dis = Convert.ToDouble(DiscounttextBox.Text);
                // The tax base is the pre-discount total minus the discount amount. Both come from
                // text boxes, so their current formatted text must parse.
                Beforedis = bdis - Dis;

                // Example: a rate of 8, a pre-discount total of 1,000.00 and a discount of 100.00
                // give 0.08 × 900 = 72, shown as "72.00".
                SalesTax = (DisPer / 100) * Beforedis;
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SalesTax);

                TotalPayments();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes every selected item row, never the last entry row, then renumbers the rows that
        /// remain.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int DeleteRows = 0;
                string[] rownumbers = new string[DeliveryOrderDataGridView.Rows.Count - 1];

                // The scan starts at Count - 2 to skip the entry row and walks downward, so
                // indices are stored highest first. Removing in that order keeps the lower stored
                // indices valid. For example, with rows 1 and 3 selected, row 3 is removed first
                // and row 1 still points at the same item.
                for (int i = DeliveryOrderDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (DeliveryOrderDataGridView.Rows[i].Selected == true)
                    {
                        rownumbers[DeleteRows] = DeliveryOrderDataGridView.Rows[i].Index.ToString();
                        DeleteRows += 1;
                    }
                }

                int x;
                for (x = 0; x < DeleteRows; x++)
                {
                    // Each RemoveAt raises RowsRemoved, which recomputes the totals and resets the
                    // shipping charge.
                    DeliveryOrderDataGridView.Rows.RemoveAt(Convert.ToInt32(rownumbers[x]));
                }

                for (x = 0; x < DeliveryOrderDataGridView.Rows.Count; x++)
                {
                    DeliveryOrderDataGridView.Rows[x].Cells[0].Value = x + 1;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the pressed image only while PreviousImage is 0; the release handler restores the
        /// normal image under the same condition.
        /// </summary>
        private void PreviousPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                    PreviousPictureBox.Image = Properties.Resources.prev_p;
            }
            catch
            {

            }
        }

        private void PreviousPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                    PreviousPictureBox.Image = Properties.Resources.prev_n;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the pressed image only while NextImage is 0; the release handler restores the
        /// normal image under the same condition.
        /// </summary>
        private void NextPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                    NextPictureBox.Image = Properties.Resources.next_p;
            }
            catch
            {

            }
        }

        private void NextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                    NextPictureBox.Image = Properties.Resources.next_n;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Accepts digits, letters, backspace, tab and 127. The range '+' to '-' covers character
        /// codes 43 to 45, which lets '+', ',' and '-' through.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= '+' && e.KeyChar <= '-')
                    || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') ||
                  (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                { e.Handled = false; }
                else
                { e.Handled = true; }
            }
            catch
            { }
        }

        /// <summary>
        /// The print, calculator and navigation buttons swap between a pressed image on mouse down
        /// and a normal image on mouse up.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = Properties.Resources.print_p;
            }
            catch { }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = Properties.Resources.print_n;
            }
            catch { }
        }

        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Properties.Resources.calc_p;
            }
            catch { }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Properties.Resources.calc_n;
            }
            catch { }
        }

        /// <summary>
        /// Same keystroke filter as the discount box: digits, backspace, tab, 127, and at most one
        /// decimal point.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int DotExists = 0;
                string strg = ShipChargetextBox.Text;
                for (int x = 0; x < strg.Length; x++)
                {
                    if (strg[x].ToString() == ".")
                        DotExists = 1;
                }

                if (DotExists == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Any change to the shipping charge, typed or set in code as in RowsRemoved, recalculates
        /// the payment total.
        /// </summary>
        private void ShipChargetextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TotalPayments();
            }
            catch
            { }
        }

        /// <summary>
        /// Same keystroke filter as the discount box, applied to the sales-tax rate.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int DotExists = 0;
                string strg = SaleTaxlabel.Text;
                for (int x = 0; x < strg.Length; x++)
                {
                    if (strg[x].ToString() == ".")
                        DotExists = 1;
                }

                if (DotExists == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))
                    { e.Handled = false; }
                    else
                    { e.Handled = true; }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On leaving the shipping box, blank text becomes "0.00" and a number is reformatted; for
        /// example, "1500" becomes "1,500.00". Text that does not parse is left as typed because
        /// the exception is swallowed. The new text raises TextChanged, which updates the total.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string tmp = ShipChargetextBox.Text.ToString().Trim();
                if (tmp == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(tmp));
                }
            }
            catch { }
        }

        private void StateTaxTextBox_Leave(object sender, EventArgs e)
        {
        }

        private void CountyTaxTextBox_Leave(object sender, EventArgs e)
        {
        }

        private void CityTaxTextBox_Leave(object sender, EventArgs e)
        {
        }

        private void SaleTaxlabel_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        #region Export

        /// <summary>
        /// Runs the same checks as Printbutton_Click and, if they pass, calls ExcelReport_PO with
        /// send_mail. Unlike printing, it first fills a blank discount box with "0.00", so an empty
        /// discount does not count as a format error.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int BlankField = 0;
            int BlankField1 = 0;
            int ZeroField = 0;
            int ZeroField1 = 0;

            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                #region Validation

                // Count - 1 leaves out the empty entry row. A null cell here throws
                // NullReferenceException, which the catch below reports as a blank field.
                for (int i = 0; i < DeliveryOrderDataGridView.Rows.Count - 1; i++)
                {
                    ItemNameBlankRowNo = i;
                    string itemname = DeliveryOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = DeliveryOrderDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string price = DeliveryOrderDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    qty = MyFunctions.Conc_Val_Str(qty);
                    price = MyFunctions.Conc_Val_Str(price);

                    if (itemname == "" || qty == "" || price == "")
                    {
                        if (BlankField1 == 0)
                        {
                            BlankField1 = 1;
                        }

                        BlankField = 1;
                    }

                    // Zero checks need both values present; RowNumber is left at the last row that
                    // had both.
                    if (qty != "" && price != "")
                    {
                        RowNumber = i;
                        if ((Convert.ToDouble(qty)) == 0 || (Convert.ToDouble(price)) == 0)
                        {
                            if (ZeroField1 == 0)
                            {
                                ZeroField1 = 1;
                            }

                            ZeroField = 1;
                        }
                    }
                }
                if (DeliveryOrderDataGridView.Rows.Count > 1)
                {
                    if ((BlankField == 0))
                    {
                        if ((ZeroField == 0))
                        {
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                if (System.Convert.ToDouble(StateTaxTextBox.Text) < 100 && System.Convert.ToDouble(CountyTaxTextBox.Text) < 100
                                    && System.Convert.ToDouble(CityTaxTextBox.Text) < 100 && System.Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {
                                    // Creating Excel report.
                                    this.ExcelReport_PO(send_mail);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // As in printing, the last Focus call wins, so State tax takes
                                    // priority, then County, then City, then the sales-tax box.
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
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                {
                                    DiscountPercenttextBox.Focus();
                                }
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
                #endregion
            }
            catch (FormatException)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
            catch (Exception ex)
            {
                // Message matching mirrors Printbutton_Click, so both actions report the same
                // failures the same way.
                if (ex.Message == "Data type mismatch in criteria expression.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex.Message == "Input string was not in a correct format.")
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


        #endregion

        /// <summary>
        /// Export from the picture box never requests mail, because it relies on the false default
        /// of send_mail.
        /// </summary>
        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File();
        }

        /// <summary>
        /// Clear product name and quantity lists.
        /// </summary>
        private void SearchDeliveryOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ProductsName.Clear();
                ProductQty.Clear();
            }
            catch
            {

            }

        }
    }
}
