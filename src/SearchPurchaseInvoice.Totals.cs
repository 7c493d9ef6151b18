/*
 * Recomputes the money fields of the purchase-invoice form from the amount before discount, a
 * discount percent, state, county and city tax percents, shipping and the paid amount.
 * TotalPayments is the shared recalculation. It works out the discount, each level's tax and the
 * combined tax on the discounted amount, then the total and the balance. Each step writes
 * formatted text that the next step parses back. The three check-box handlers load one level's
 * percent from the PurchaseInvoiceInfo row matching VendorCode and SNo, or zero and disable that
 * level, rebuild the combined rate in SaleTaxlabel and finish with TotalPayments. The rate
 * TextChanged handlers rebuild the combined rate from the three boxes and recalculate, and
 * BeforeDiscounttextBox_TextChanged repeats the TotalPayments steps in place.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Excel = Microsoft.Office.Interop.Excel;
namespace TaldeVio
{
    public partial class SearchPurchaseInvoice : Form
    {
        /// <summary>
        /// Recalculates every derived amount in a fixed order, because each step parses the text
        /// the previous step wrote: discount, the three level taxes, the combined tax, the total
        /// and the balance. Example: before-discount 1000 and a 10 percent discount give 100.00.
        /// With SaleTaxlabel at 8.25, the tax on the 900 net is 74.25. Shipping of 20 makes the
        /// total 994.25, and 500 paid leaves a balance of 494.25.
        /// </summary>
        public void TotalPayments()
        {
            // Any failure, such as a box holding text that is not a number, is swallowed by the
            // empty catch. Fields already written keep their new values and the later ones keep
            // their old values.
            try
            {
                // The percent texts are copied so that an empty box can be read as zero without
                // writing anything back into it; the box stays empty while the user is typing.
                String Dis = DiscountPercenttextBox.Text;
                String StTax = StateTaxTextBox.Text;
                String CtTax = CountyTaxTextBox.Text;
                String CTTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    Dis = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StTax = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CtTax = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CTTax = "0.00";
                }

                // Unlike the percent boxes, an empty shipping charge is written back as 0.00, so
                // the box itself then shows the zero.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                
                // The discount is a percent of the amount before discount. The format keeps at
                // least two integer digits, a group separator and two decimals. For example, 2.5
                // percent of 333.33 is 8.33325 and is shown as 08.33, and 1234.5 becomes 1,234.50.
                // Later steps parse this text back, so they use the rounded discount.
                Double DisPer = Convert.ToDouble(Dis) / 100.0 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", DisPer);

                // Each level's tax is taken on the net amount: before-discount minus the rounded
                // discount read back from DiscounttextBox. With 1000, a 100.00 discount and a 6
                // percent rate, this gives 54.00.
                Double STaxPer = Convert.ToDouble(StTax) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", STaxPer);

                // The county and city amounts use the same net base. For example, 1.25 percent of
                // 900 is 11.25 and 1 percent is 9.00.
                Double CTaxPer = Convert.ToDouble(CtTax) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CTaxPer);

                Double CITaxPer = Convert.ToDouble(CTTax) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CITaxPer);

                // The combined tax uses the summed rate in SaleTaxlabel rather than adding the
                // three rounded amounts above, so the two can differ by a cent; 8.25 percent of
                // 900 is 74.25. If the label is not a number, the conversion throws here and the
                // total and balance keep their previous values.
                Double SaleTaxPer = Convert.ToDouble(SaleTaxlabel.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxPer);
                
                // This recalculation adds shipping. The check-box handlers build their total
                // from the net amount and tax alone, then call it.
                Double TotalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);

                // The balance is the formatted total read back, minus the paid amount after
                // MyFunctions.Conc_Val_Str has processed PaidtextBox's text. For example, 994.25
                // minus 500 gives 494.25, and paying more than the total gives a negative balance.
                Double BalanceAmount = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", BalanceAmount);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles the state level. When checked, it loads the state percent from the stored
        /// invoice and combines it with whichever of county and city are checked. When unchecked,
        /// it zeroes and disables the state box and combines county and city only. Example: state
        /// 6.00, county 1.25 and city 1.00, all checked, on a net 900 give SaleTaxlabel 8.25,
        /// amounts of 54.00, 11.25 and 9.00, and a tax of 74.25.
        /// </summary>
        private void StatecheckBox_Click(object sender, EventArgs e)
        {
            // Unlike the TextChanged handlers, errors here are shown to the user in a message box
            // instead of being ignored.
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
               
                // Called before any amount is read below from BeforeDiscounttextBox or
                // DiscounttextBox.
                BeforeDiscountRupee();
                // The locals start at zero, so a level that the chosen branch does not touch stays
                // out of the sums.
                Double SaleTax = 0.00, SalesTax1 = 0.00, CitySalesTax1 = 0.00, countySalesTax = 0.00;
                Double SaleTaxRupee = 0.00, SalesTax1Rupee = 0.00, CitySalesTax1Rupee = 0.00, countySalesTaxRupee = 0.00, totalAmt = 0.00;

                if (StatecheckBox.Checked)
                {
                    SaleTax = 0.00;
                    // The invoice row is found by VendorCode and SNo. OleDb binds the ?
                    // placeholders by position, so the two AddWithValue calls must stay in the
                    // same order as the placeholders.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    String sqlString = "SELECT * FROM PurchaseInvoiceInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(sqlString, conn);
                    cmd.Parameters.AddWithValue("?", VendorCodeTextBox.Text.ToString());
                    cmd.Parameters.AddWithValue("?", SNotextBox.Text);
                    cmd.Connection = conn;
                    conn.Open();

                    OleDbDataReader reader = cmd.ExecuteReader();

                    // Only the first matching row is read. With no match, nothing in the form
                    // changes here, and only TotalPayments at the end recalculates from the boxes
                    // as they stand.
                    if (reader.Read())
                    {
                        // Assigning Text raises StateTaxTextBox_TextChanged whenever the value
                        // differs, which recomputes everything through TotalPayments. The
                        // assignments below then overwrite the total without shipping or a new
                        // balance, until TotalPayments at the end.
                        StateTaxTextBox.Text = String.Format("{0:0.00}", reader["StateSalesTaxPercent"]);
                        // Re-enabled so the loaded rate can be edited; the unchecked branch below
                        // disables it.
                        StateTaxTextBox.Enabled = true;
                        // The combined rate covers only the levels whose check boxes are checked,
                        // whereas the TextChanged handlers add all three boxes. The two agree
                        // while each unchecked level's box holds 0.00, which is how the unchecked
                        // branches leave it.
                        if (CountycheckBox.Checked && CitycheckBox.Checked)
                        {
                            // The summed rate uses the raw database value, while the amounts below
                            // parse the two-decimal text just written into StateTaxTextBox.
                            SalesTax1 = Convert.ToDouble(reader["StateSalesTaxPercent"]);
                            countySalesTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            CitySalesTax1 = Convert.ToDouble(CityTaxTextBox.Text);
                            SaleTax = SalesTax1 + countySalesTax + CitySalesTax1;

                            SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                            // Each amount is that level's percent of the net amount; 6.00 percent
                            // of 900 is 54.00.
                            SalesTax1Rupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SalesTax1Rupee);

                            countySalesTaxRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countySalesTaxRupee);

                            CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                            // The combined amount adds the unrounded level amounts and formats
                            // only once.
                            SaleTaxRupee = SalesTax1Rupee + countySalesTaxRupee + CitySalesTax1Rupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                            // Net plus tax only: a net of 900 and a tax of 74.25 write 974.25
                            // here.
                            totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                        }
                        else
                        {
                            // The first condition already covered both county and city checked, so
                            // at most one of these two blocks runs. With neither checked, none
                            // runs, and SaleTaxlabel keeps its earlier value, which
                            // StateTaxTextBox_TextChanged updates only when the loaded rate
                            // changed the box's text.
                            if (CountycheckBox.Checked)
                            {
                                SalesTax1 = Convert.ToDouble(reader["StateSalesTaxPercent"]);
                                countySalesTax = Convert.ToDouble(CountyTaxTextBox.Text);

                                // State plus county, for example 6.00 plus 1.25 gives 7.25, and on
                                // 900 the amounts are 54.00 and 11.25, 65.25 in all.
                                SaleTax = SalesTax1 + countySalesTax;

                                SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                                SalesTax1Rupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SalesTax1Rupee);

                                countySalesTaxRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countySalesTaxRupee);

                                SaleTaxRupee = SalesTax1Rupee + countySalesTaxRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                                totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                            }

                            if (CitycheckBox.Checked)
                            {
                                SalesTax1 = Convert.ToDouble(reader["StateSalesTaxPercent"]);
                                CitySalesTax1 = Convert.ToDouble(CityTaxTextBox.Text);
                                // State plus city, for example 6.00 plus 1.00 gives 7.00, and on
                                // 900 a tax of 63.00.
                                SaleTax = SalesTax1 + CitySalesTax1;

                                SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                                SalesTax1Rupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SalesTax1Rupee);

                                CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                                SaleTaxRupee = SalesTax1Rupee + CitySalesTax1Rupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                                totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                            }

                        }

                    }
                    // The reader is closed and disposed before the connection it reads from.
                    reader.Close();
                    reader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Unchecked: the state rate and amount become zero and the box is locked, so
                    // only county and city remain in the combined rate and the total.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    // These parse the box texts directly; the empty-box guard above ensures each
                    // holds at least 0.00.
                    countySalesTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    CitySalesTax1 = Convert.ToDouble(CityTaxTextBox.Text);
                    SaleTax = countySalesTax + CitySalesTax1;

                    SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);
                    
                    countySalesTaxRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countySalesTaxRupee);

                    CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                    SaleTaxRupee = countySalesTaxRupee + CitySalesTax1Rupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                    totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);

                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception erCC)
            {
                MessageBox.Show(erCC.Message);
            }
        }

        /// <summary>
        /// Same flow as StatecheckBox_Click, for the county level. A checked box loads
        /// CountySalesTaxPercent from the matching PurchaseInvoiceInfo row and combines it with
        /// whichever of state and city are checked. An unchecked box is zeroed, disabled and left
        /// out. Example: county 1.25 with state 6.00 checked and city unchecked gives SaleTaxlabel
        /// 7.25 and, on a net 900, a tax of 65.25.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Written back for the same reason as in StatecheckBox_Click: the branches below
                // parse these boxes directly.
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
                Double SaleTax = 0.00, CountySalesTax1 = 0.00, CitySalesTax1 = 0.00, StateSalesTax = 0.00;
                Double SaleTaxRupee = 0.00, CountySalesTax1Rupee = 0.00, CitySalesTax1Rupee = 0.00, StateSalesTaxRupee = 0.00, totalAmt = 0.00;

                if (CountycheckBox.Checked)
                {
                    // Same positional lookup, with VendorCode bound first and SNo second.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    String sqlString = "SELECT * FROM PurchaseInvoiceInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(sqlString, conn);
                    cmd.Parameters.AddWithValue("?", VendorCodeTextBox.Text.ToString());
                    cmd.Parameters.AddWithValue("?", SNotextBox.Text);
                    cmd.Connection = conn;
                    conn.Open();

                    OleDbDataReader reader = cmd.ExecuteReader();

                    // With no matching row, the county box is left as it was, even though its
                    // check box is now checked.
                    if (reader.Read())
                    {
                        // Assigning Text raises CountyTaxTextBox_TextChanged whenever the value
                        // differs. The block below sets the total without shipping; TotalPayments at the end adds it.
                        CountyTaxTextBox.Text = String.Format("{0:0.00}", reader["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;
                        // The combination is chosen from the other two check boxes. Inside the
                        // else, at most one of the two inner blocks runs, and none runs if both
                        // are unchecked.
                        if (StatecheckBox.Checked && CitycheckBox.Checked)
                        {
                            StateSalesTax = Convert.ToDouble(StateTaxTextBox.Text);
                            // The rate comes from the record here, while the county amount below
                            // is taken from the two-decimal text just written.
                            CountySalesTax1 = Convert.ToDouble(reader["CountySalesTaxPercent"]);
                            CitySalesTax1 = Convert.ToDouble(CityTaxTextBox.Text);
                            SaleTax = StateSalesTax + CountySalesTax1 + CitySalesTax1;

                            SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                            StateSalesTaxRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateSalesTaxRupee);

                            CountySalesTax1Rupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountySalesTax1Rupee);

                            CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                            // The three unrounded amounts are summed, so with 54.00, 11.25 and
                            // 9.00 the tax is 74.25.
                            SaleTaxRupee = StateSalesTaxRupee + CountySalesTax1Rupee + CitySalesTax1Rupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                            totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                        }
                        else
                        {
                            if (StatecheckBox.Checked)
                            {
                                StateSalesTax = Convert.ToDouble(StateTaxTextBox.Text);
                                CountySalesTax1 = Convert.ToDouble(reader["CountySalesTaxPercent"]);
                                SaleTax = StateSalesTax + CountySalesTax1;

                                SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                                StateSalesTaxRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateSalesTaxRupee);

                                CountySalesTax1Rupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountySalesTax1Rupee);

                                SaleTaxRupee = StateSalesTaxRupee + CountySalesTax1Rupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                                totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                            }

                            // County and city only: state stays out of SaleTaxlabel on this path,
                            // whatever StateTaxTextBox holds.
                            if (CitycheckBox.Checked)
                            {
                                CountySalesTax1 = Convert.ToDouble(reader["CountySalesTaxPercent"]);
                                CitySalesTax1 = Convert.ToDouble(CityTaxTextBox.Text);
                                SaleTax = CountySalesTax1 + CitySalesTax1;

                                SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                                CountySalesTax1Rupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountySalesTax1Rupee);

                                CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                                SaleTaxRupee = CountySalesTax1Rupee + CitySalesTax1Rupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                                totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                            }

                        }

                    }

                    // The reader is closed before its connection, as in the state handler.
                    reader.Close();
                    reader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Unchecked: the county rate and amount go to zero and the box is disabled,
                    // and state and city are combined from their boxes as they stand.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    StateSalesTax = Convert.ToDouble(StateTaxTextBox.Text);
                    CitySalesTax1 = Convert.ToDouble(CityTaxTextBox.Text);
                    SaleTax = StateSalesTax + CitySalesTax1;

                    SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                    StateSalesTaxRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateSalesTaxRupee);

                    CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                    SaleTaxRupee = StateSalesTaxRupee + CitySalesTax1Rupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                    totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception erCC)
            {
                MessageBox.Show(erCC.Message);
            }
        }

        /// <summary>
        /// Same flow again, for the city level. It reads CitySalesTaxPercent when checked, and
        /// zeroes and disables the city box when unchecked. Example: city 1.00 with only county
        /// 1.25 checked gives SaleTaxlabel 2.25 and, on a net 900, 11.25 plus 9.00, a tax of 20.25.
        /// </summary>
        private void CitycheckBox_Click(object sender, EventArgs e)
        {


            try
            {
                // The empty boxes are filled here so the direct conversions in every branch below
                // can parse them.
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
                Double SaleTax = 0.00, CitySalesTax1 = 0.00, CountySalesTax1 = 0.00, StateSalesTax = 0.00;
                Double SaleTaxRupee = 0.00, CitySalesTax1Rupee = 0.00, CountySalesTax1Rupee = 0.00, StateSalesTaxRupee = 0.00, totalAmt = 0.00;

                if (CitycheckBox.Checked)
                {
                    // Same record lookup; the parameter order must match the order of the ?
                    // placeholders in the SQL.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    String sqlString = "SELECT * FROM PurchaseInvoiceInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(sqlString, conn);
                    cmd.Parameters.AddWithValue("?", VendorCodeTextBox.Text.ToString());
                    cmd.Parameters.AddWithValue("?", SNotextBox.Text);
                    cmd.Connection = conn;
                    conn.Open();

                    OleDbDataReader reader = cmd.ExecuteReader();

                    // Without a matching row, the city box and the combined rate are left
                    // untouched here.
                    if (reader.Read())
                    {
                        // Assigning Text raises CityTaxTextBox_TextChanged whenever the value
                        // differs. The block below sets the total without shipping; TotalPayments at the end adds it.
                        CityTaxTextBox.Text = String.Format("{0:0.00}", reader["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;
                        // All three checked: the three rates are summed into SaleTaxlabel and
                        // their amounts into SaleTaxRupeeTextBox.
                        if (CountycheckBox.Checked && StatecheckBox.Checked)
                        {
                            StateSalesTax = Convert.ToDouble(StateTaxTextBox.Text);
                            CountySalesTax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                            CitySalesTax1 = Convert.ToDouble(reader["CitySalesTaxPercent"]);
                            SaleTax = StateSalesTax + CountySalesTax1 + CitySalesTax1;

                            SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                            StateSalesTaxRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateSalesTaxRupee);

                            CountySalesTax1Rupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountySalesTax1Rupee);

                            CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                            SaleTaxRupee = StateSalesTaxRupee + CountySalesTax1Rupee + CitySalesTax1Rupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                            totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                        }
                        else
                        {
                            // Only one of county or state can be checked on this path, so at most
                            // one of the next two blocks runs.
                            if (CountycheckBox.Checked)
                            {
                                CountySalesTax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                                CitySalesTax1 = Convert.ToDouble(reader["CitySalesTaxPercent"]);

                                SaleTax = CountySalesTax1 + CitySalesTax1;

                                SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                                CountySalesTax1Rupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountySalesTax1Rupee);

                                CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                                SaleTaxRupee = CountySalesTax1Rupee + CitySalesTax1Rupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                                totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                            }

                            // State plus city, for example 6.00 and 1.00 give 7.00 and, on 900,
                            // 54.00 plus 9.00.
                            if (StatecheckBox.Checked)
                            {
                                StateSalesTax = Convert.ToDouble(StateTaxTextBox.Text);
                                CitySalesTax1 = Convert.ToDouble(reader["CitySalesTaxPercent"]);
                                SaleTax = StateSalesTax + CitySalesTax1;

                                SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                                StateSalesTaxRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateSalesTaxRupee);

                                CitySalesTax1Rupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CitySalesTax1Rupee);

                                SaleTaxRupee = StateSalesTaxRupee + CitySalesTax1Rupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                                totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                            }

                        }

                    }

                    // The reader is closed and disposed first, then the connection.
                    reader.Close();
                    reader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Unchecked: the city rate drops to zero and the box is disabled, and
                    // SaleTaxlabel becomes county plus state.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    CountySalesTax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                    StateSalesTax = Convert.ToDouble(StateTaxTextBox.Text);
                    SaleTax = CountySalesTax1 + StateSalesTax;

                    SaleTaxlabel.Text = String.Format("{0:0.00}", SaleTax);

                    StateSalesTaxRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateSalesTaxRupee);

                    CountySalesTax1Rupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountySalesTax1Rupee);

                    SaleTaxRupee = StateSalesTaxRupee + CountySalesTax1Rupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                    totalAmt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + SaleTaxRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception erCC)
            {
                MessageBox.Show(erCC.Message);
            }
        }

        private void PurInvDataGridView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recalculates after a discount percent edit. TotalPayments reads an empty box as zero
        /// without writing to it, so clearing the box does not fill it back in. Errors are ignored.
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
        /// Rebuilds SaleTaxlabel as the sum of all three rate boxes, regardless of the check boxes,
        /// then recalculates through TotalPayments. Example: 6, an empty box and 1.5 give 7.50.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String StTax = StateTaxTextBox.Text;
                String CtTax = CountyTaxTextBox.Text;
                String CTTax = CityTaxTextBox.Text;

                // An empty discount is written back as 0.00, while empty rate boxes are only read
                // as zero through the local copies, so a cleared rate box stays empty.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StTax = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CtTax = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CTTax = "0.00";
                }

                BeforeDiscountRupee();

                // Text that is not a number throws here, and the empty catch then leaves
                // SaleTaxlabel and all totals as they were.
                Double SaleTaxs = Convert.ToDouble(StTax);
                Double SalesTax1s = Convert.ToDouble(CtTax);
                Double CitySalesTax1s = Convert.ToDouble(CTTax);

                Double SumSaleTaxPer = SaleTaxs + SalesTax1s + CitySalesTax1s;

                SaleTaxlabel.Text = string.Format("{0:0.00}", SumSaleTaxPer);

                TotalPayments();
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Identical to StateTaxTextBox_TextChanged: it sums the three rate boxes into SaleTaxlabel
        /// and recalculates, so an edit to any level's rate updates the combined rate the same way.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String StTax = StateTaxTextBox.Text;
                String CtTax = CountyTaxTextBox.Text;
                String CTTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StTax = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CtTax = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CTTax = "0.00";
                }

                // Called before TotalPayments reads the amount boxes.
                BeforeDiscountRupee();
                
                Double SaleTaxs = Convert.ToDouble(StTax);
                Double SalesTax1s = Convert.ToDouble(CtTax);
                Double CitySalesTax1s = Convert.ToDouble(CTTax);

                // Example: state 6.00, county 1.25 and an empty city give 7.25.
                Double SumSaleTaxPer = SaleTaxs + SalesTax1s + CitySalesTax1s;

                SaleTaxlabel.Text = string.Format("{0:0.00}", SumSaleTaxPer);

                TotalPayments();
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Same as the other two rate handlers, for edits to the city rate; a change to the summing
        /// rule must be made in all three.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String StTax = StateTaxTextBox.Text;
                String CtTax = CountyTaxTextBox.Text;
                String CTTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StTax = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CtTax = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CTTax = "0.00";
                }

                BeforeDiscountRupee();
                
                Double SaleTaxs = Convert.ToDouble(StTax);
                Double SalesTax1s = Convert.ToDouble(CtTax);
                Double CitySalesTax1s = Convert.ToDouble(CTTax);

                // The sum of the three boxes, with empty ones counted as zero.
                Double SumSaleTaxPer = SaleTaxs + SalesTax1s + CitySalesTax1s;

                SaleTaxlabel.Text = string.Format("{0:0.00}", SumSaleTaxPer);

                TotalPayments();
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Repeats the steps of TotalPayments in place rather than calling it, so a change to the
        /// discount, tax, total or balance formula has to be made in both. Unlike the rate
        /// handlers, it does not call BeforeDiscountRupee.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String Dis = DiscountPercenttextBox.Text;
                String StTax = StateTaxTextBox.Text;
                String CtTax = CountyTaxTextBox.Text;
                String CTTax = CityTaxTextBox.Text;

                // As in TotalPayments, empty percents are zero only in the local copies and the
                // boxes stay empty.
                if (DiscountPercenttextBox.Text == "")
                {
                    Dis = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StTax = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CtTax = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CTTax = "0.00";
                }

                // An empty shipping charge is written back as 0.00 before the total parses it.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // The discount is formatted and read back, so the net below uses the rounded
                // value: 10 percent of 1000 gives 100.00 and a net of 900.
                Double DisPer = Convert.ToDouble(Dis) / 100.0 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", DisPer);

                Double STaxPer = Convert.ToDouble(StTax) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", STaxPer);

                Double CTaxPer = Convert.ToDouble(CtTax) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CTaxPer);

                Double CITaxPer = Convert.ToDouble(CTTax) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CITaxPer);

                // The combined tax comes from SaleTaxlabel, which the rate handlers keep as the
                // sum of the three rate boxes.
                Double SaleTaxPer = Convert.ToDouble(SaleTaxlabel.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxPer);

                // Shipping is included here, as in TotalPayments; 900 plus 74.25 plus 20 gives
                // 994.25.
                Double TotalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);

                // Total minus paid, so a 994.25 total with 500 paid leaves 494.25.
                Double BalanceAmount = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", BalanceAmount);
            }
            catch (Exception)
            {
            }
        }
    }
}
