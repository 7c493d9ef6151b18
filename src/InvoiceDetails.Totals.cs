using System;
using System.Windows.Forms;
using PdfLibrary;
using System.Windows;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class InvoiceDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recalculates discount, each tax amount, the combined sales-tax amount, total and balance
        /// from the current box contents. It is the last step of every other handler here except
        /// BeforeDiscounttextBox_TextChanged, which repeats the same steps inline. Its sales-tax
        /// amount comes from SaleTaxlabel, not from the sum of the three per-level amounts, so the
        /// label must already hold the combined rate. Any conversion failure ends the method at
        /// that step without a message. Boxes after that point keep their previous values.
        /// </summary>
        public void TotalPayments()
        {
            try
            {

                // These local copies let an empty percentage box count as zero without writing
                // "0.00" into it, so the boxes keep whatever the user typed.
                string strDiscountPercent = DiscountPercenttextBox.Text;
                string strStateTax = StateTaxTextBox.Text;
                string strCountyTax = CountyTaxTextBox.Text;
                string strCityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    strDiscountPercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    strStateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    strCountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                     strCityTax = "0.00";
                }
                // Shipping differs from the percentages above: an empty shipping box is filled
                // with "0.00" on the form itself, because the total below reads the box directly.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // The discount is a percentage of the before-discount amount. For example, 10
                // percent of 200 gives 20, shown as "20.00".
                double dbldiscountpercent = (Convert.ToDouble(strDiscountPercent) / 100) * Convert.ToDouble(BeforeDiscounttextBox.Text);
                // The "0,0.00" format adds group separators and always prints two decimals and at
                // least two integer digits, so 1234.5 shows as "1,234.50" and 5 as "05.00". Later
                // lines parse this text back, so they work with the rounded discount.
                DiscounttextBox.Text = string.Format("{0:0,0.00}", dbldiscountpercent);

                // Each tax level is charged on the amount after discount. With 200 before
                // discount, a 20 discount and a 5 percent state rate, this gives 5/100 * 180 =
                // 9.00.
                double dblstatetax = (Convert.ToDouble(strStateTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblstatetax);

                double dblcountytax = (Convert.ToDouble(strCountyTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountytax);

                double dblcitytax = (Convert.ToDouble(strCityTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcitytax);

                // The charged sales tax uses the combined rate in SaleTaxlabel rather than adding
                // up the three amounts above. For example, a label of 8.00 on 180 gives 14.40.
                double dblsaletax = (Convert.ToDouble(SaleTaxlabel.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblsaletax);

                // Total is the discounted amount plus sales tax plus shipping. Continuing the
                // example with 5 shipping: 200 - 20 + 14.40 + 5 = 199.40.
                double dbltotalcost = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + 
                    Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dbltotalcost);

                // The balance subtracts the paid amount, passed through MyFunctions.Conc_Val_Str,
                // from the total just formatted. The total is read back from its text box, so the
                // value used is the rounded one.
                double dblTotalpayment = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", dblTotalpayment);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Turns the state tax level on or off. When checked, it loads the client's stored state
        /// rate from the database and rebuilds the combined rate and amounts from whichever other
        /// levels are checked. When unchecked, it zeroes and disables the state fields and rebuilds
        /// from county and city. In both cases TotalPayments finishes the recalculation.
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
                // BeforeDiscountRupee runs before any amount below reads BeforeDiscounttextBox or
                // DiscounttextBox.
                BeforeDiscountRupee();
                // All rates and amounts start at zero, so a level a branch does not touch adds
                // nothing to the sums.
                double dblStateTax = 0;
                double dblCountyTax = 0;
                double dblCityTax = 0;
                double dbltotalSaleTax = 0;

                double dblSateTaxRupees = 0;
                double dblcountyTaxRupees = 0;
                double dblCityTaxRupees = 0;
                double dblSaleTaxRupees = 0;

                double dblTotalBalance = 0;
                if (StatecheckBox.Checked == true)
                {
                    dbltotalSaleTax = 0;
                    // The query matches the invoice row by InvoiceClientCode and the serial number
                    // typed in SNotextBox. OleDb binds the "?" placeholders by position, so the
                    // two AddWithValue calls must stay in this order; their names are not used for
                    // matching.
                    OleDbConnection oleDBConn = new OleDbConnection(connectionString);
                    string SQLQuery = "SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand oleDbCmd = new OleDbCommand(SQLQuery, oleDBConn);
                    oleDbCmd.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
                    oleDbCmd.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    oleDbCmd.Connection = oleDBConn;
                    oleDBConn.Open();
                    OleDbDataReader oleDBReader = oleDbCmd.ExecuteReader();
                    // Only the first matching row is read. If no row matches, none of the fields
                    // below change, and TotalPayments still runs with the existing values.
                    if (oleDBReader.Read() == true)
                    {
                        // The stored state rate is shown with two decimals, and the box is
                        // re-enabled so the user can edit it.
                        StateTaxTextBox.Text = string.Format("{0:0.00}", oleDBReader["StateSalesTaxPercent"]);
                        StateTaxTextBox.Enabled = true;
                        // The branch follows which other levels are checked; county and city rates
                        // come from their text boxes. With only state checked, none of these
                        // branches runs, so SaleTaxlabel and the per-level amounts keep their
                        // earlier values for TotalPayments.
                        if (CountycheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            // The combined rate uses the state rate straight from the row, while
                            // the state amount two steps down uses the formatted box text. For
                            // example, state 6.25, county 1 and city 0.5 give a label of 7.75.
                            dblStateTax = Convert.ToDouble(oleDBReader["StateSalesTaxPercent"]);
                            dblCountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            dblCityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            dbltotalSaleTax = dblStateTax + dblCountyTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            // Each amount is the level's rate applied to the after-discount
                            // amount. With 180 after discount, 6.25 percent gives 11.25.
                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblcountyTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            // This interim total leaves out shipping.
                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }
                        else if (CountycheckBox.Checked == true)
                        {
                            // County checked and city not: only state and county go into the
                            // combined rate and amounts. The city amount box is left as it was.
                            dblStateTax = Convert.ToDouble(oleDBReader["StateSalesTaxPercent"]);
                            dblCountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            dbltotalSaleTax = dblStateTax + dblCountyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblcountyTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }

                        else if (CitycheckBox.Checked == true)
                        {
                            // City checked and county not: state and city are combined. The county
                            // amount box keeps its earlier value.
                            dblStateTax = Convert.ToDouble(oleDBReader["StateSalesTaxPercent"]);
                            dblCityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            dbltotalSaleTax = dblStateTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);
 
                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }

                    }

                    // The reader is closed before the connection that it reads from.
                    oleDBReader.Close();
                    oleDBReader.Dispose();
                    oleDBConn.Close();
                    oleDBConn.Dispose();
                    oleDBConn.Dispose();


                }
                else
                {
                    // Unchecking clears the state rate and amount and disables the rate box, so
                    // the combined rate below is built from county and city only.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;

                    // County and city rates are taken as typed, regardless of whether their
                    // checkboxes are ticked.
                    dblCountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    dblCityTax = Convert.ToDouble(CityTaxTextBox.Text);
                    dbltotalSaleTax = dblCountyTax + dblCityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                    dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                    dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                    dblSaleTaxRupees = dblcountyTaxRupees + dblCityTaxRupees;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                    // For example, with county 1 and city 0.5 on 180 after discount, the amounts
                    // are 1.80 and 0.90 and this interim total is 182.70.
                    dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception f)
            {
                // Any conversion or database error is shown to the user, and the fields keep
                // whatever values were set before the failure.
                MessageBox.Show(f.Message);
            }
        }

        /// <summary>
        /// Mirrors the state handler for the county level. When checked, it loads
        /// CountySalesTaxPercent for the same client and serial number. When unchecked, it zeroes
        /// and disables the county fields and rebuilds the combined rate from state and city.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty boxes become "0.00" on the form, because the branches below convert these
                // boxes directly.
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
                // This must run before the after-discount amounts are read from
                // BeforeDiscounttextBox and DiscounttextBox.
                BeforeDiscountRupee();

                double dblStateTax = 0;
                double dblCountyTax = 0;
                double dblCityTax = 0;
                double dbltotalSaleTax = 0;

                double dblSateTaxRupees = 0;
                double dblcountyTaxRupees = 0;
                double dblCityTaxRupees = 0;
                double dblSaleTaxRupees = 0;

                double dblTotalBalance = 0; 
                
                
                if (CountycheckBox.Checked == true)
                {
                    // This is the same parameterised lookup as in the state handler. The
                    // ClientCode and SNo parameters must be added in placeholder order.
                    OleDbConnection oleDBConn = new OleDbConnection(connectionString);
                    string SQLQuery = "SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand oleDbCmd = new OleDbCommand(SQLQuery, oleDBConn);
                    oleDbCmd.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
                    oleDbCmd.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    oleDbCmd.Connection = oleDBConn;
                    oleDBConn.Open();
                    OleDbDataReader oleDBReader = oleDbCmd.ExecuteReader();
                    // Without a matching row, nothing in this block runs and the county fields
                    // keep their values.
                    if (oleDBReader.Read() == true)
                    {
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", oleDBReader["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;
                        // The state and city rates come from their boxes. With only county
                        // checked, no branch runs and SaleTaxlabel is not rebuilt here.
                        if (StatecheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            dblStateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            // The county rate is read from the row; its amount below uses the
                            // two-decimal text just written to CountyTaxTextBox.
                            dblCountyTax = Convert.ToDouble(oleDBReader["CountySalesTaxPercent"]);
                            dblCityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            dbltotalSaleTax = dblStateTax + dblCountyTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblcountyTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }
                        else if (StatecheckBox.Checked == true)
                        {
                            // State plus county only. The city amount box is not touched in this
                            // branch.
                            dblStateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            dblCountyTax = Convert.ToDouble(oleDBReader["CountySalesTaxPercent"]);
                            dbltotalSaleTax = dblStateTax + dblCountyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblcountyTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }

                        else if (CitycheckBox.Checked == true)
                        {
                            // County plus city without state. For example, 1 and 0.5 give a label
                            // of 1.50, and on 180 the combined amount is 2.70.
                            dblCountyTax = Convert.ToDouble(oleDBReader["CountySalesTaxPercent"]);
                            dblCityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            dbltotalSaleTax = dblCountyTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblcountyTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }
                    }
                    // The reader and connection are released here only when no exception occurred
                    // above.
                    oleDBReader.Close();
                    oleDBReader.Dispose();
                    oleDBConn.Close();
                    oleDBConn.Dispose();
                }
                else
                {
                    // Unchecking zeroes the county rate and amount and disables the box. The
                    // combined rate is then state plus city as typed.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;

                    dblStateTax = Convert.ToDouble(StateTaxTextBox.Text);
                    dblCityTax = Convert.ToDouble(CityTaxTextBox.Text);
                    dbltotalSaleTax = dblStateTax + dblCityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                    // With state 6.25 and city 0.5 on 180 after discount, this gives 11.25 and
                    // 0.90, so the sales-tax amount is 12.15.
                    dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                    dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                    dblSaleTaxRupees = dblSateTaxRupees + dblCityTaxRupees;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                    dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
             }
            catch (Exception f)
            {
                // Failures are reported by message box, as in the state handler.
                MessageBox.Show(f.Message);
            }
        }

        /// <summary>
        /// Mirrors the other two checkbox handlers for the city level. When checked, it loads
        /// CitySalesTaxPercent. When unchecked, it zeroes and disables the city fields and combines
        /// state and county.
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
                // BeforeDiscountRupee runs before the before-discount and discount boxes are read.
                BeforeDiscountRupee();
                double dblStateTax = 0;
                double dblCountyTax = 0;
                double dblCityTax = 0;
                double dbltotalSaleTax = 0;

                double dblSateTaxRupees = 0;
                double dblcountyTaxRupees = 0;
                double dblCityTaxRupees = 0;
                double dblSaleTaxRupees = 0;

                double dblTotalBalance = 0; 

                if (CitycheckBox.Checked == true)
                {
                    // The row lookup matches the other two handlers, with positional parameters
                    // ClientCode then SNo.
                    OleDbConnection oleDBConn = new OleDbConnection(connectionString);
                    string SQLQuery = "SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?";

                    OleDbCommand oleDbCmd = new OleDbCommand(SQLQuery, oleDBConn);
                    oleDbCmd.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
                    oleDbCmd.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    oleDbCmd.Connection = oleDBConn;
                    oleDBConn.Open();
                    OleDbDataReader oleDBReader = oleDbCmd.ExecuteReader();
                    // Only the first row is used. With no row, the city fields stay unchanged.
                    if (oleDBReader.Read() == true)
                    {
                        CityTaxTextBox.Text = string.Format("{0:0.00}", oleDBReader["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;
                        // The other rates come from their boxes. If city is the only checked
                        // level, no branch runs and SaleTaxlabel keeps its previous value.
                        if (CountycheckBox.Checked == true && StatecheckBox.Checked == true)
                        {
                            dblStateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            dblCountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            // The city rate comes from the row for the combined rate; the city
                            // amount below re-reads the formatted box text.
                            dblCityTax = Convert.ToDouble(oleDBReader["CitySalesTaxPercent"]);
                            dbltotalSaleTax = dblStateTax + dblCountyTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblcountyTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }
                        else if (CountycheckBox.Checked == true)
                        {
                            // County and city without state. The state amount box is not updated
                            // here.
                            dblCountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            dblCityTax = Convert.ToDouble(oleDBReader["CitySalesTaxPercent"]);
                            dbltotalSaleTax = dblCountyTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblcountyTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }
                        else if (StatecheckBox.Checked == true)
                        {
                            // State and city without county. The county amount box keeps its
                            // earlier value.
                            dblStateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            dblCityTax = Convert.ToDouble(oleDBReader["CitySalesTaxPercent"]);
                            dbltotalSaleTax = dblStateTax + dblCityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                            dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                            dblCityTaxRupees = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblCityTaxRupees);

                            dblSaleTaxRupees = dblSateTaxRupees + dblCityTaxRupees;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                            dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                        }
                    }

                    // The reader is closed first, then the connection.
                    oleDBReader.Close();
                    oleDBReader.Dispose();
                    oleDBConn.Close();
                    oleDBConn.Dispose();
                }
                else
                {
                    // Unchecking zeroes and disables the city fields. The combined rate becomes
                    // county plus state.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;

                    dblCountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    dblStateTax = Convert.ToDouble(StateTaxTextBox.Text);
                    dbltotalSaleTax = dblCountyTax + dblStateTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", dbltotalSaleTax);

                    // For example, state 6.25 and county 1 on 180 after discount give 11.25 and
                    // 1.80, so the sales-tax amount is 13.05.
                    dblSateTaxRupees = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSateTaxRupees);

                    dblcountyTaxRupees = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountyTaxRupees);

                    dblSaleTaxRupees = dblSateTaxRupees + dblcountyTaxRupees;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblSaleTaxRupees);

                    dblTotalBalance = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + dblSaleTaxRupees;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dblTotalBalance);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception f)
            {
                // Any error is shown to the user.
                MessageBox.Show(f.Message);
            }
        }
        private void InvoiceDataGridView_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Editing the discount percentage reruns BeforeDiscountRupee and then TotalPayments.
        /// Errors are ignored, so a partly typed value such as "1." or "-" leaves the form as
        /// TotalPayments had got it.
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
        /// Re-sums the combined rate from the three tax boxes and recalculates the totals. The
        /// three TextChanged handlers for the tax boxes share the same body.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strStateTax = StateTaxTextBox.Text;
                string strCountyTax = CountyTaxTextBox.Text;
                string strCityTax = CityTaxTextBox.Text;
                // An empty discount box is filled on the form. Empty tax boxes only count as zero
                // in the locals, so the box being edited is not overwritten.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    strStateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    strCountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    strCityTax = "0.00";

                }
                BeforeDiscountRupee();
                double dblstate = Convert.ToDouble(strStateTax);
                double dblCounty = Convert.ToDouble(strCountyTax);
                double dblCity = Convert.ToDouble(strCityTax);
                // SaleTaxlabel is updated before TotalPayments, which reads it for the sales-tax
                // amount. For example, 4 + 1.5 + 0 gives "5.50".
                double dblSaleTax = dblstate + dblCounty + dblCity;
                SaleTaxlabel.Text = string.Format("{0:0.00}", dblSaleTax);
                TotalPayments();
                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same steps as the state box handler: the combined rate is rebuilt from all three boxes,
        /// whatever the checkboxes show.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strStateTax = StateTaxTextBox.Text;
                string strCountyTax = CountyTaxTextBox.Text;
                string strCityTax = CityTaxTextBox.Text;
                // Only the discount box is written when empty; tax boxes are zeroed in the locals
                // only.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    strStateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    strCountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    strCityTax = "0.00";

                }
                BeforeDiscountRupee();
                double dblstate = Convert.ToDouble(strStateTax);
                double dblCounty = Convert.ToDouble(strCountyTax);
                double dblCity = Convert.ToDouble(strCityTax);
                double dblSaleTax = dblstate + dblCounty + dblCity;
                // The label must be set before TotalPayments reads it.
                SaleTaxlabel.Text = string.Format("{0:0.00}", dblSaleTax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps again for the city box. Any conversion error, for example while a number is
        /// half typed, is swallowed and the form is left as it stood at that point.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strStateTax = StateTaxTextBox.Text;
                string strCountyTax = CountyTaxTextBox.Text;
                string strCityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    strStateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    strCountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    strCityTax = "0.00";

                }
                BeforeDiscountRupee();
                double dblstate = Convert.ToDouble(strStateTax);
                double dblCounty = Convert.ToDouble(strCountyTax);
                double dblCity = Convert.ToDouble(strCityTax);
                double dblSaleTax = dblstate + dblCounty + dblCity;
                // The three rates are summed into SaleTaxlabel, which TotalPayments then applies
                // to the after-discount amount.
                SaleTaxlabel.Text = string.Format("{0:0.00}", dblSaleTax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repeats TotalPayments' steps inline when the before-discount amount changes. It does not
        /// call BeforeDiscountRupee. An empty or non-numeric amount makes the first conversion
        /// fail, and then nothing is updated.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty percentages count as zero in these locals without being written to the
                // form.
                string strDiscountPercent = DiscountPercenttextBox.Text;
                string strStateTax = StateTaxTextBox.Text;
                string strCountyTax = CountyTaxTextBox.Text;
                string strCityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    strDiscountPercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    strStateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    strCountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    strCityTax = "0.00";

                }
                // Shipping is the one field written back as "0.00", because the total reads the
                // box itself.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // For example, a 10 percent discount on 250 gives 25.00. The discount is then
                // re-read from its formatted text.
                double dbldiscountpercent = (Convert.ToDouble(strDiscountPercent) / 100) * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", dbldiscountpercent);

                double dblstatetax = (Convert.ToDouble(strStateTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblstatetax);

                double dblcountytax = (Convert.ToDouble(strCountyTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcountytax);

                double dblcitytax = (Convert.ToDouble(strCityTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblcitytax);

                // As in TotalPayments, the sales-tax amount uses the combined rate in
                // SaleTaxlabel. On 225 after discount, a rate of 8 gives 18.00.
                double dblsaletax = (Convert.ToDouble(SaleTaxlabel.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dblsaletax);

                double dbltotalcost = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dbltotalcost);

                // The balance is the formatted total minus the paid amount passed through
                // MyFunctions.Conc_Val_Str. With a total of 243.00 and 100 paid, it shows
                // "143.00".
                double dblTotalpayment = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", dblTotalpayment);

            }
            catch (Exception)
            { 
            }

        }

    }
}
