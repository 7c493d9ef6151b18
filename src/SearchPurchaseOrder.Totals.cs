/*
 * Keeps purchase order totals on the search form in step with the user's edits, and sets the
 * previous and next navigation arrows. Most handlers read the form's text boxes, treat blank
 * percent entries as 0.00, and write results back as formatted text that later steps parse again,
 * so the boxes themselves are the shared state. Each tax amount is its percent divided by 100,
 * times the before-discount amount less the discount. The state, county and city checkboxes reload
 * their percent from the PurchaseOrderInfo row matching VendorCode and SNo, or zero it when
 * cleared, and then call TotalPayments last. CheckPreviousRecord and CheckNextRecord scan every
 * SNo in reader order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class SearchPurchaseOrder : Form
    {
        /// <summary>
        /// Runs when the discount percent changes. It calls BeforeDiscountRupee and then
        /// TotalPayments, in that order, so the payment step always runs after the discount step.
        /// An exception from either call is discarded without a message, so any values already
        /// written stay on screen.
        /// </summary>
        private void DiscountPercenttextBox_TextChanged(object sender, EventArgs e)
        {
            // This handler has no blank-input guard of its own, so an empty or unparseable percent
            // is left to the helpers and to the empty catch below.
            try
            {
                ///To calculate the discount in rupee
                BeforeDiscountRupee();

                ///To calculate Total Payment
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes the combined sales tax percent in SaleTaxlabel when the state percent
        /// changes, then refreshes the total. Blank tax boxes count as 0.00 only through local
        /// copies, so those boxes stay blank on screen. A blank discount percent, by contrast, is
        /// written back into its box as "0.00".
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Local copies are parsed instead of the boxes so that a blank box can be replaced
                // by "0.00" without changing what the user sees.
                String STaxPer = StateTaxTextBox.Text;
                String CTaxPer = CountyTaxTextBox.Text;
                String STTaxPer = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { STaxPer = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CTaxPer = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { STTaxPer = "0.00"; }
                // Runs before SaleTaxlabel is rewritten below, so it sees the label's previous
                // value. TotalPayments runs only after the new label text is in place.
                BeforeDiscountRupee();
                ///calculates the sales tax percent
                double sPer = Convert.ToDouble(STaxPer);
                double cPer = Convert.ToDouble(CTaxPer);
                double stPer = Convert.ToDouble(STTaxPer);
                double stax = sPer + cPer + stPer;
                SaleTaxlabel.Text = String.Format("{0:0.00}", stax);

                ////Calculates the Total Payment
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the state handler, triggered by the county percent instead. The three tax
        /// TextChanged handlers share identical logic, so a change to one normally has to be made
        /// in all three.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String STaxPer = StateTaxTextBox.Text;
                String CTaxPer = CountyTaxTextBox.Text;
                String STTaxPer = CityTaxTextBox.Text;
                // A blank discount percent is written into the box itself, not into a local copy
                // like the tax percents.
                if (DiscountPercenttextBox.Text == "")
                { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { STaxPer = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CTaxPer = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { STTaxPer = "0.00"; }
                ///To calculate Before Discount Rupee
                BeforeDiscountRupee();
                ///To calculate the Total Sales Tax Percent
                double sPer = Convert.ToDouble(STaxPer);
                double cPer = Convert.ToDouble(CTaxPer);
                double stPer = Convert.ToDouble(STTaxPer);
                double stax = sPer + cPer + stPer;
                // SaleTaxlabel holds only the combined percent; the money amounts are computed
                // elsewhere from it and from the individual boxes.
                SaleTaxlabel.Text = String.Format("{0:0.00}", stax);

                ////Calculates the Total Payment
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the state and county handlers, triggered by the city percent.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String STaxPer = StateTaxTextBox.Text;
                String CTaxPer = CountyTaxTextBox.Text;
                String STTaxPer = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { STaxPer = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CTaxPer = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { STTaxPer = "0.00"; }
                ///To calculate before Discount rupee
                BeforeDiscountRupee();
                ///To calculate the Total Sales Tax Percent
                double sPer = Convert.ToDouble(STaxPer);
                double cPer = Convert.ToDouble(CTaxPer);
                double stPer = Convert.ToDouble(STTaxPer);
                double stax = sPer + cPer + stPer;
                // The label always shows two decimals, so 0.5 + 0 + 0 is shown as "0.50".
                SaleTaxlabel.Text = String.Format("{0:0.00}", stax);

                ////Calculates the Total Payment
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Recomputes every money field directly from the before-discount amount, without calling
        /// BeforeDiscountRupee or TotalPayments. Worked example: amount 1000 and discount 10% give
        /// a discount of 100.00. With state 6, county 1 and city 0.5, the tax amounts are 54.00,
        /// 9.00 and 4.50. With SaleTaxlabel at "7.50" the total tax is 67.50, and with shipping 20
        /// the total payment is 987.50.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The discount percent is also substituted through a local copy here, so a blank
                // box stays blank while counting as 0.
                String strDisPer = DiscountPercenttextBox.Text;
                String STaxPer = StateTaxTextBox.Text;
                String CTaxPer = CountyTaxTextBox.Text;
                String STTaxPer = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                { strDisPer = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { STaxPer = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CTaxPer = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { STTaxPer = "0.00"; }
                // A blank shipping charge is written back as "0.00" because the final total parses
                // ShipChargetextBox itself rather than a local copy.
                if (ShipChargetextBox.Text == "")
                { ShipChargetextBox.Text = "0.00"; }
                ///To calculate the discount in rupee
                double dis_per = Convert.ToDouble(strDisPer);
                // The before-discount text has no blank guard. An empty or non-numeric amount
                // throws here, and the catch skips every update below, so all derived boxes keep
                // their old values.
                double dis_amt = Convert.ToDouble(BeforeDiscounttextBox.Text);
                double Discount = (dis_per / 100) * dis_amt;
                DiscounttextBox.Text = String.Format("{0:0,0.00}", Discount);

                ////To calculate the State Tax Rupee
                double stx = Convert.ToDouble(STaxPer);
                // Taxable amount = before-discount amount minus the displayed discount, for
                // example 1000 - 100 = 900. The state tax is then 6 / 100 × 900 = 54, shown as
                // "54.00".
                double stax = (stx / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", stax);

                ///To calculate the County Tax Rupee
                double ctx = Convert.ToDouble(CTaxPer);
                // County tax uses the same taxable base: 1 / 100 × 900 = 9.
                double ctax = (ctx / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", ctax);

                ///To calculate the City Tax Rupee
                double stTax = Convert.ToDouble(STTaxPer);
                // City tax: 0.5 / 100 × 900 = 4.5, shown as "04.50" because the format keeps at
                // least two integer digits.
                double sttax = (stTax / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", sttax);

                ///To calculate the Total Sale Tax Rupee
                double saTx = Convert.ToDouble(SaleTaxlabel.Text);
                // The total tax comes from the percent already shown in SaleTaxlabel, not from the
                // three percents parsed above. It matches their sum only if a tax handler or
                // checkbox has refreshed the label. An empty label throws here, which leaves the
                // total payment unchanged. Example: 7.5 / 100 × 900 = 67.5.
                double sail_tax = (saTx / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", sail_tax);

                ///To calculate the Final Payment
                double Total_Amt = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text));
                // Total payment = taxable amount + total tax + shipping, for example 900 + 67.5 +
                // 20 = 987.5, shown as "987.50". This handler adds shipping itself, unlike the
                // checkbox handlers.
                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", Total_Amt);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns state tax on or off. Blank percent boxes are written back as "0.00" in the boxes
        /// themselves, because the branches below parse those boxes directly. When checked, the
        /// state percent is reloaded from the stored order; when cleared, it is zeroed and its box
        /// is disabled. Errors are shown to the user rather than discarded.
        /// </summary>
        private void StatecheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { StateTaxTextBox.Text = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CountyTaxTextBox.Text = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { CityTaxTextBox.Text = "0.00"; }
                ///To calculate Before Discount Rupee
                BeforeDiscountRupee();
                ///declaring the variables
                double StatePer = 0.00;
                double CountyPer = 0.00;
                double CityPer = 0.00;
                double TotalPer = 0.00;
                double StateRupee = 0.00;
                double CountyRupee = 0.00;
                double CityRupee = 0.00;
                double TotalRupee = 0.00;
                double TotalPT = 0.00;
                // Checked means the state rate applies again, so the stored rate for this vendor
                // and serial number replaces whatever is in the box.
                if (StatecheckBox.Checked == true)
                {
                    TotalPer = 0.00;

                    // A new connection is opened on each click and is disposed at the end of this
                    // branch once the reader is finished.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    // OleDb binds "?" placeholders by position, not by name. The two AddWithValue
                    // calls must therefore stay in VendorCode-then-SNo order; the "@" names do not
                    // affect the binding.
                    string sql = "SELECT * FROM PurchaseOrderInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd1 = new OleDbCommand(sql, conn);
                    cmd1.Parameters.AddWithValue("@VendorCode", this.VendorCodeTextBox.Text.ToString());
                    cmd1.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    cmd1.Connection = conn;
                    conn.Open();
                    OleDbDataReader oledbReader1 = cmd1.ExecuteReader();
                    
                    // Only the first matching row is used. If no row matches, the state box and
                    // totals are left as they were in this branch, and only the TotalPayments call
                    // after it runs.
                    if (oledbReader1.Read())
                    {
                        // The stored rate is shown with two decimals, and the box is enabled so
                        // the user can edit it.
                        StateTaxTextBox.Text = String.Format("{0:0.00}", oledbReader1["StateSalesTaxPercent"]);
                        StateTaxTextBox.Enabled = true;
                        // Which rates are summed depends on the other two checkboxes. The state
                        // rate comes from the row, and the county and city rates come from their
                        // boxes. With all three checked, 6 + 1 + 0.5 gives "7.50".
                        if ((CountycheckBox.Checked == true) && (CitycheckBox.Checked == true))
                        {
                            ///calculate the StatePer
                            StatePer = Convert.ToDouble(oledbReader1["StateSalesTaxPercent"]);
                            ////calculate the CountyPer
                            CountyPer = Convert.ToDouble(CountyTaxTextBox.Text);
                            /////calculate the CityPer
                            CityPer = Convert.ToDouble(CityTaxTextBox.Text);
                            ////calculate the TotalPer
                            TotalPer = StatePer + CountyPer + CityPer;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                            ///calculate the State Tax Rupee Amount
                            StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            // Each money amount is its percent over 100 times the taxable amount
                            // (before-discount amount less discount), for example 6 / 100 × 900 =
                            // 54.
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                            ////calculate the CountyRupee amount
                            CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                            ////calculate the CityRupee amount
                            CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                            ///calculate the TotalRupee amount
                            TotalRupee = StateRupee + CountyRupee + CityRupee;
                            // The total tax is the sum of the individual amounts, for example 54 +
                            // 9 + 4.5 = 67.5.
                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                            ////calculate the Total Payment
                            TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                        }
                        else
                        {
                            // The both-checked case was handled above, so at most one of the next
                            // two blocks runs. If neither county nor city is checked, only the
                            // state box changes here; SaleTaxlabel and the money boxes keep their
                            // previous text.
                            if (CountycheckBox.Checked == true)
                            {
                                ///calculate the StatePer
                                StatePer = Convert.ToDouble(oledbReader1["StateSalesTaxPercent"]);
                                ////calculate the CountyPer
                                CountyPer = Convert.ToDouble(CountyTaxTextBox.Text);
                                ////calculate the TotalPer
                                TotalPer = StatePer + CountyPer;
                                // State plus county only, for example 6 + 1 = "7.00". City amounts
                                // are not touched in this case.
                                SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                                ///calculate the State Tax Rupee Amount
                                StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                                ////calculate the CountyRupee amount
                                CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                                ///calculate the TotalRupee amount
                                TotalRupee = StateRupee + CountyRupee;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                                ////calculate the Total Payment
                                TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                            }
                            // State plus city only, for example 6 + 0.5 = "6.50". The county
                            // amount box is not touched.
                            if (CitycheckBox.Checked == true)
                            {
                                ///calculate the StatePer
                                StatePer = Convert.ToDouble(oledbReader1["StateSalesTaxPercent"]);
                                /////calculate the CityPer
                                CityPer = Convert.ToDouble(CityTaxTextBox.Text);
                                ////calculate the TotalPer
                                TotalPer = StatePer + CityPer;
                                SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                                ///calculate the State Tax Rupee Amount
                                StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                                ////calculate the CityRupee amount
                                CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                                ///calculate the TotalRupee amount
                                TotalRupee = StateRupee + CityRupee;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                                ////calculate the Total Payment
                                TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                            }
                        }
                    }

                    // The reader is closed before its connection. On this path both are disposed
                    // only after the query has succeeded.
                    oledbReader1.Close();
                    oledbReader1.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // When state tax is cleared, the state percent and amount are zeroed and the
                    // box is disabled. The totals are rebuilt from the county and city box
                    // contents whatever their checkboxes say; those boxes hold "0.00" when their
                    // own checkbox was cleared. Example: county 1 and city 0.5 on 900 give "1.50",
                    // amounts 9 and 4.5, a total tax of 13.5, and 913.5 before shipping.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    ////calculate the CountyPer
                    CountyPer = Convert.ToDouble(CountyTaxTextBox.Text);
                    /////calculate the CityPer
                    CityPer = Convert.ToDouble(CityTaxTextBox.Text);
                    ////calculate the TotalPer
                    TotalPer = CountyPer + CityPer;
                    SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                    ////calculate the CountyRupee amount
                    CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                    ////calculate the CityRupee amount
                    CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                    ///calculate the TotalRupee amount
                    TotalRupee = CountyRupee + CityRupee;
                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                    ////calculate the Total Payment
                    TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Failures here, such as a connection that cannot open or a non-numeric box, are
                // reported in a message box instead of being discarded as in the TextChanged
                // handlers.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the state checkbox for the county rate. The county percent comes from the row's
        /// CountySalesTaxPercent, while the state and city percents are read from their boxes.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { StateTaxTextBox.Text = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CountyTaxTextBox.Text = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { CityTaxTextBox.Text = "0.00"; }
                ///To calculate Before Discount Rupee
                BeforeDiscountRupee();
                ///declaring the variables
                double StatePer = 0.00;
                double CountyPer = 0.00;
                double CityPer = 0.00;
                double TotalPer = 0.00;
                double StateRupee = 0.00;
                double CountyRupee = 0.00;
                double CityRupee = 0.00;
                double TotalRupee = 0.00;
                double TotalPT = 0.00;
                // Checked reloads the county rate for the order identified by VendorCode and SNo.
                if (CountycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    // The placeholders are positional, as in the state handler, so the parameter
                    // order must match.
                    string sql = "SELECT * FROM PurchaseOrderInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd1 = new OleDbCommand(sql, conn);
                    cmd1.Parameters.AddWithValue("@VendorCode", this.VendorCodeTextBox.Text.ToString());
                    cmd1.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    cmd1.Connection = conn;
                    conn.Open();
                    OleDbDataReader oledbReader1 = cmd1.ExecuteReader();
                    
                    if (oledbReader1.Read())
                    {
                        // The stored county rate is shown with two decimals and its box is
                        // re-enabled for editing.
                        CountyTaxTextBox.Text = String.Format("{0:0.00}", oledbReader1["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;
                        // With all three checked the sum is state + county + city, for example 6 +
                        // 1 + 0.5 = 7.5.
                        if ((StatecheckBox.Checked == true) && (CitycheckBox.Checked == true))
                        {
                            ///calculate the StatePer
                            StatePer = Convert.ToDouble(StateTaxTextBox.Text);
                            ////calculate the CountyPer
                            CountyPer = Convert.ToDouble(oledbReader1["CountySalesTaxPercent"]);
                            /////calculate the CityPer
                            CityPer = Convert.ToDouble(CityTaxTextBox.Text);
                            ////calculate the TotalPer
                            TotalPer = StatePer + CountyPer + CityPer;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                            ///calculate the State Tax Rupee Amount
                            StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                            ////calculate the CountyRupee amount
                            CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                            ////calculate the CityRupee amount
                            CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                            ///calculate the TotalRupee amount
                            TotalRupee = StateRupee + CountyRupee + CityRupee;
                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                            ////calculate the Total Payment
                            TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                        }
                        else
                        {
                            // Only state and county are checked: 6 + 1 = "7.00". The city amount
                            // box keeps its text.
                            if (StatecheckBox.Checked == true)
                            {
                                ///calculate the StatePer
                                StatePer = Convert.ToDouble(StateTaxTextBox.Text);
                                ////calculate the CountyPer
                                CountyPer = Convert.ToDouble(oledbReader1["CountySalesTaxPercent"]);
                                ////calculate the TotalPer
                                TotalPer = StatePer + CountyPer;
                                SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                                ///calculate the State Tax Rupee Amount
                                StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                                ////calculate the CountyRupee amount
                                CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                                ///calculate the TotalRupee amount
                                TotalRupee = StateRupee + CountyRupee;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                                ////calculate the Total Payment
                                TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                            }
                            // Only county and city are checked: 1 + 0.5 = "1.50". The state amount
                            // box keeps its text.
                            if (CitycheckBox.Checked == true)
                            {
                                ////calculate the CountyPer
                                CountyPer = Convert.ToDouble(oledbReader1["CountySalesTaxPercent"]);
                                /////calculate the CityPer
                                CityPer = Convert.ToDouble(CityTaxTextBox.Text);
                                ////calculate the TotalPer
                                TotalPer = CountyPer + CityPer;
                                SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                                ////calculate the CountyRupee amount
                                CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                                ////calculate the CityRupee amount
                                CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                                ///calculate the TotalRupee amount
                                TotalRupee = CountyRupee + CityRupee;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                                ////calculate the Total Payment
                                TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                            }
                        }
                    }

                    // Reader and connection are released once the row has been used.
                    oledbReader1.Close();
                    oledbReader1.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Clearing county zeroes its percent and amount, disables the box, and totals
                    // the state and city boxes. Example: 6 and 0.5 on 900 give "6.50", amounts 54
                    // and 4.5, and 958.5 before shipping.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    ///calculate the StatePer
                    StatePer = Convert.ToDouble(StateTaxTextBox.Text);
                    /////calculate the CityPer
                    CityPer = Convert.ToDouble(CityTaxTextBox.Text);
                    ////calculate the TotalPer
                    TotalPer = StatePer + CityPer;
                    SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                    ///calculate the State Tax Rupee Amount
                    StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                    ////calculate the CityRupee amount
                    CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                    ///calculate the TotalRupee amount
                    TotalRupee = StateRupee + CityRupee;
                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                    ////calculate the Total Payment
                    TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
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
        /// Mirrors the other two checkboxes for the city rate. The city percent comes from the
        /// row's CitySalesTaxPercent, while the state and county percents are read from their
        /// boxes.
        /// </summary>
        private void CitycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "")
                { StateTaxTextBox.Text = "0.00"; }
                if (CountyTaxTextBox.Text == "")
                { CountyTaxTextBox.Text = "0.00"; }
                if (CityTaxTextBox.Text == "")
                { CityTaxTextBox.Text = "0.00"; }
                ///To calculate Before Discount Rupee
                BeforeDiscountRupee();
                ///declaring the variables
                double StatePer = 0.00;
                double CountyPer = 0.00;
                double CityPer = 0.00;
                double TotalPer = 0.00;
                double StateRupee = 0.00;
                double CountyRupee = 0.00;
                double CityRupee = 0.00;
                double TotalRupee = 0.00;
                double TotalPT = 0.00;
                // Checked reloads the stored city rate for the current vendor and serial number.
                if (CitycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    // Same positional query as the other checkboxes; VendorCode must be added
                    // before SNo.
                    string sql = "SELECT * FROM PurchaseOrderInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd1 = new OleDbCommand(sql, conn);
                    cmd1.Parameters.AddWithValue("@VendorCode", this.VendorCodeTextBox.Text.ToString());
                    cmd1.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    cmd1.Connection = conn;
                    conn.Open();
                    OleDbDataReader oledbReader1 = cmd1.ExecuteReader();
                    
                    if (oledbReader1.Read())
                    {
                        // The stored city rate is written with two decimals and the box is
                        // enabled.
                        CityTaxTextBox.Text = String.Format("{0:0.00}", oledbReader1["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;
                        // All three rates apply, for example 6 + 1 + 0.5 = "7.50".
                        if ((CountycheckBox.Checked == true) && (StatecheckBox.Checked == true))
                        {
                            ///calculate the StatePer
                            StatePer = Convert.ToDouble(StateTaxTextBox.Text);
                            ////calculate the CountyPer
                            CountyPer = Convert.ToDouble(CountyTaxTextBox.Text);
                            /////calculate the CityPer
                            CityPer = Convert.ToDouble(oledbReader1["CitySalesTaxPercent"]);
                            ////calculate the TotalPer
                            TotalPer = StatePer + CountyPer + CityPer;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                            ///calculate the State Tax Rupee Amount
                            StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                            ////calculate the CountyRupee amount
                            CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                            ////calculate the CityRupee amount
                            CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                            ///calculate the TotalRupee amount
                            TotalRupee = StateRupee + CountyRupee + CityRupee;
                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                            ////calculate the Total Payment
                            TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                        }
                        else
                        {
                            // Only county and city: 1 + 0.5 = "1.50". The state amount box is not
                            // touched.
                            if (CountycheckBox.Checked == true)
                            {
                                ////calculate the CountyPer
                                CountyPer = Convert.ToDouble(CountyTaxTextBox.Text);
                                /////calculate the CityPer
                                CityPer = Convert.ToDouble(oledbReader1["CitySalesTaxPercent"]);
                                ////calculate the TotalPer
                                TotalPer = CountyPer + CityPer;
                                SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                                ////calculate the CountyRupee amount
                                CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                                ////calculate the CityRupee amount
                                CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                                ///calculate the TotalRupee amount
                                TotalRupee = CountyRupee + CityRupee;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                                ////calculate the Total Payment
                                TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                            }
                            // Only state and city: 6 + 0.5 = "6.50". The county amount box is not
                            // touched.
                            if (StatecheckBox.Checked == true)
                            {
                                ///calculate the StatePer
                                StatePer = Convert.ToDouble(StateTaxTextBox.Text);
                                /////calculate the CityPer
                                CityPer = Convert.ToDouble(oledbReader1["CitySalesTaxPercent"]);
                                ////calculate the TotalPer
                                TotalPer = StatePer + CityPer;
                                SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                                ///calculate the State Tax Rupee Amount
                                StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                                ////calculate the CityRupee amount
                                CityRupee = ((Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityRupee);
                                ///calculate the TotalRupee amount
                                TotalRupee = StateRupee + CityRupee;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                                ////calculate the Total Payment
                                TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
                            }
                        }
                    }

                    // Reader and connection are released after the lookup.
                    oledbReader1.Close();
                    oledbReader1.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Clearing city zeroes its percent and amount, disables the box, and totals
                    // state and county. Example: 6 and 1 on 900 give "7.00", amounts 54 and 9, and
                    // 963 before shipping.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    ////calculate the CountyPer
                    CountyPer = Convert.ToDouble(CountyTaxTextBox.Text);
                    /////calculate the StatePer
                    StatePer = Convert.ToDouble(StateTaxTextBox.Text);
                    ////calculate the TotalPer
                    TotalPer = CountyPer + StatePer;
                    SaleTaxlabel.Text = String.Format("{0:0.00}", TotalPer);

                    ///calculate the State Tax Rupee Amount
                    StateRupee = ((Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateRupee);
                    ////calculate the CountyRupee amount
                    CountyRupee = ((Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyRupee);
                    ///calculate the TotalRupee amount
                    TotalRupee = StateRupee + CountyRupee;
                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", TotalRupee);

                    ////calculate the Total Payment
                    TotalPT = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (TotalRupee);
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPT);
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
        /// Decides whether the previous-record arrow is active for the SNo in SNotextBox. It reads
        /// every SNo in the order the provider returns them and remembers the one read just before
        /// the match. Example: rows 1, 2, 3 with "2" shown leave PreValue "1", so the arrow is
        /// enabled; with "1" shown it stays empty and the arrow is disabled.
        /// </summary>
        public void CheckPreviousRecord()
        {
            try
            {
                string startupDir = Application.StartupPath.ToString();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                
                // The query has no ORDER BY, so "previous" means the row read just before in the
                // provider's order, not necessarily a smaller number.
                string sql = "SELECT SNo FROM PurchaseOrderInfo";
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Connection = conn;
                OleDbDataReader resultValues = cmd.ExecuteReader();
                string PreValue = "";
                while (resultValues.Read())
                {
                    // The match is an exact string comparison, so surrounding spaces or leading
                    // zeros in the text box prevent a match.
                    if (resultValues["SNo"].ToString() == SNotextBox.Text)
                    {
                        // Breaking before the assignment below keeps PreValue on the row before
                        // the match. When nothing matches, the loop runs to the end and PreValue
                        // holds the last row's SNo.
                        break;
                    }
                    PreValue = resultValues["SNo"].ToString();
                }
                resultValues.Close();
                resultValues.Dispose();
                conn.Dispose();
                // An empty PreValue means the current SNo is the first row or the table is empty.
                // PreviousImage records which arrow image is shown: 1 for the disabled image with
                // the default cursor, 0 for the enabled image with the hand cursor.
                if (PreValue == "")
                {
                    PreviousImage = 1;
                    PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_d;
                    PreviousPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    PreviousImage = 0;
                    PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
                    PreviousPictureBox.Cursor = Cursors.Hand;
                }
            }
            catch (Exception)
            {
            }          
       }

        /// <summary>
        /// Decides whether the next-record arrow is active. On finding the current SNo, it reads
        /// one more row and keeps that row's SNo. Example: rows 1, 2, 3 with "2" shown give
        /// NextValue "3" and an enabled arrow; with "3" shown the extra read fails, NextValue stays
        /// empty, and the arrow is disabled.
        /// </summary>
        public void CheckNextRecord()
        {
            try
            {
                string startupDir = Application.StartupPath.ToString();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                
                // As in CheckPreviousRecord there is no ORDER BY, so "next" follows the provider's
                // row order.
                string sql = "SELECT SNo FROM PurchaseOrderInfo";
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                cmd.Connection = conn;
                OleDbDataReader resultValues = cmd.ExecuteReader();
                string NextValue = "";
                while (resultValues.Read())
                {
                    if (resultValues["SNo"].ToString() == SNotextBox.Text)
                    {
                        // This extra Read moves past the match. It returns false when the match is
                        // the last row, and the loop then ends with NextValue still empty.
                        if (resultValues.Read() == false)
                        {
                            break;
                        }
                        NextValue = resultValues["SNo"].ToString();
                        break;
                    }
                }
                resultValues.Close();
                resultValues.Dispose();
                conn.Dispose();
                // An empty NextValue covers both a last-row match and no match at all. In both
                // cases NextImage is set to 1 with the disabled image; otherwise it is 0 with the
                // enabled image and hand cursor.
                if (NextValue == "")
                {
                    NextImage = 1;
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    NextImage = 0;
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
                    NextPictureBox.Cursor = Cursors.Hand;
                }
            }
            catch (Exception)
            {

            }

        }
      }
}
