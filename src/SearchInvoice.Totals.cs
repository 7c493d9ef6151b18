/*
 * Recomputes the money fields of the SearchInvoice form whenever the discount, a tax rate, the
 * pre-discount amount or one of the state, county and city tax checkboxes changes. Figures pass
 * through the form's text boxes: a value is computed, written with a two-decimal format, then
 * parsed again by the next step. The text boxes are the shared state, and each step depends on the
 * ones before it having run. The checkbox handlers load the chosen level's rate from the
 * ClientsInvoiceInfo row for the current ClientCode and SNo and rebuild the combined rate in
 * SaleTaxlabel. They then call TotalPayments, which recomputes the discount, per-level tax, sales
 * tax, total with shipping, and balance. The rate text-box handlers only rebuild SaleTaxlabel
 * before calling TotalPayments.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
namespace TaldeVio
{
    public partial class SearchInvoice : Form
    {
        /// <summary>
        /// Recomputes the money fields in a fixed order, because each step parses the text the
        /// previous step wrote: discount, the three per-level tax amounts, sales tax from the
        /// combined rate in SaleTaxlabel, then the total and balance. Example: before-discount
        /// 1000, discount 10, combined rate 8.00 and shipping 20 give a discount of 100.00, a tax
        /// base of 900, sales tax of 72.00 and a total of 992.00. Every exception is swallowed, so
        /// a bad entry stops the chain silently and leaves the fields written so far in place.
        /// </summary>
        public void TotalPayments()
        {
            try
            {
                string DiscountPercent = DiscountPercenttextBox.Text;
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTax = "0.00";
                }
                // Unlike the rates, an empty shipping charge is written back to its text box,
                // because the total below reads it from the box rather than from a local.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // The discount amount is the percentage of BeforeDiscounttextBox. That box is not
                // defaulted here, so an empty value throws and ends the method.
                double discount = (Convert.ToDouble(DiscountPercent) / 100) * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", discount);
                // Each level's amount is its own rate applied to the discounted amount. These
                // three boxes are for display and are not summed into the total.
                double statetaxrupee = (Convert.ToDouble(StateTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                double countytaxrupee = (Convert.ToDouble(CountyTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                double cityyaxrupee = (Convert.ToDouble(CityTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                // The sales tax that enters the total comes from the combined rate in
                // SaleTaxlabel, not from the three amounts above, so the label must be current
                // before this method runs. With rates 5, 2 and 1 and a label of 8.00, a base of
                // 900 gives 72.00 here and 45.00, 18.00 and 9.00 above. Because each figure is
                // rounded separately, the sum of the three can differ from this one by a cent.
                double SaleTaxRupee = (Convert.ToDouble(SaleTaxlabel.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                // Total = before-discount - discount + sales tax + shipping, each read from its
                // text box. The sales tax is read back from its formatted text, so the rounded
                // figure is what gets added.
                double totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                // The paid text goes through MyFunctions.Conc_Val_Str and its result is converted
                // and subtracted. The total is read back from its formatted text, so the balance
                // uses the two-decimal value; for example, a total of 992.00 and a paid value
                // converting to 500 give 492.00.
                double balance = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", balance);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Turns the state tax on or off for the invoice. Checking loads StateSalesTaxPercent from
        /// the matching ClientsInvoiceInfo row into StateTaxTextBox and recomputes the combined
        /// rate and amounts for whichever of county and city are also checked. Unchecking zeroes
        /// and disables the state rate and totals county and city alone. TotalPayments then
        /// rewrites the amount fields with shipping and balance included. Unlike in TotalPayments,
        /// errors here are shown in a message box.
        /// </summary>
        private void StatecheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty boxes are written back as "0.00" on screen, not just defaulted in locals,
                // because the branches below parse the text boxes directly.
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
                // BeforeDiscountRupee is called first so that whatever it sets is in place before
                // any branch reads BeforeDiscounttextBox and DiscounttextBox.
                BeforeDiscountRupee();
                double statesaletax = 0;
                double CountySaleTax = 0;
                double CitySaleTax = 0;
                double SaleTax = 0;
                double statetaxrupee = 0;
                double countytaxrupee = 0;
                double cityyaxrupee = 0;
                double SaleTaxRupee = 0;
                double totalrupee = 0;
                if (StatecheckBox.Checked == true)
                {
                    SaleTax = 0;
                    // A new connection is opened for each click and used to read one row. The
                    // query matches the invoice by ClientCodeTextBox and SNotextBox. OleDb binds
                    // "?" markers by position, so the two AddWithValue calls must stay in this
                    // order.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    string querystring = "SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(querystring, conn);
                    cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text.ToString());
                    cmd.Parameters.AddWithValue("?", SNotextBox.Text);
                    cmd.Connection = conn;
                    conn.Open();
                    OleDbDataReader dreader = cmd.ExecuteReader();
                    // If no row matches, nothing inside runs: the state rate keeps its text, and
                    // only the TotalPayments call at the end updates the fields.
                    if (dreader.Read() == true)
                    {
                        // The fetched rate is shown with two decimals and the box is re-enabled,
                        // undoing what the unchecked branch does. The amount lines below parse
                        // this box, so they use the two-decimal rate, while the combined rate adds
                        // the raw column value.
                        StateTaxTextBox.Text = string.Format("{0:0.00}", dreader["StateSalesTaxPercent"]);
                        StateTaxTextBox.Enabled = true;
                        // At most one combination with the other levels runs: both county and
                        // city, county alone, or city alone. With neither checked, no inner block
                        // runs, so nothing here sets SaleTaxlabel, and TotalPayments uses whatever
                        // rate the label already holds.
                        if (CountycheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            // Combined rate = fetched state rate + county and city rates from
                            // their boxes. With 5, 2 and 1 the label reads 8.00, and on a base of
                            // 900 the amounts are 45.00, 18.00 and 9.00, for a sales tax of 72.00.
                            statesaletax = Convert.ToDouble(dreader["StateSalesTaxPercent"]);
                            CountySaleTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            CitySaleTax = Convert.ToDouble(CityTaxTextBox.Text);
                            SaleTax = statesaletax + CountySaleTax + CitySaleTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                            statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                            countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                            cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                            SaleTaxRupee = statetaxrupee + countytaxrupee + cityyaxrupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                            totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                            // This total leaves out shipping; TotalPayments at the end adds it and
                            // updates the balance.
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                        }
                        else
                        {
                            // The both-checked case was handled above, so at most one of these two
                            // blocks runs. Each sums only the state and the one checked level and
                            // leaves the other level's amount box as it was; TotalPayments later
                            // recomputes that box from its rate.
                            if (CountycheckBox.Checked == true)
                            {
                                statesaletax = Convert.ToDouble(dreader["StateSalesTaxPercent"]);
                                CountySaleTax = Convert.ToDouble(CountyTaxTextBox.Text);
                                SaleTax = statesaletax + CountySaleTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                                statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                                countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                                SaleTaxRupee = statetaxrupee + countytaxrupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                                totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                            }
                            if (CitycheckBox.Checked == true)
                            {
                                statesaletax = Convert.ToDouble(dreader["StateSalesTaxPercent"]);
                                CitySaleTax = Convert.ToDouble(CityTaxTextBox.Text);
                                SaleTax = statesaletax + CitySaleTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                                statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                                cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                                SaleTaxRupee = statetaxrupee + cityyaxrupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                                totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                            }
                        }
                    }
                    // The reader is closed only after every branch above has finished reading
                    // columns from the current row.
                    dreader.Close();
                    dreader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Unchecking zeroes and disables the state rate, so the combined rate is
                    // county + city. These amounts use the county and city boxes as they stand,
                    // whether or not their own checkboxes are checked.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    // Rates of 2 and 1 give a label of 3.00, and on a base of 900 the county and
                    // city amounts are 18.00 and 9.00, for a sales tax of 27.00.
                    CountySaleTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    CitySaleTax = Convert.ToDouble(CityTaxTextBox.Text);
                    SaleTax = CountySaleTax + CitySaleTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                    countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                    cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                    SaleTaxRupee = countytaxrupee + cityyaxrupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                    totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Failures such as non-numeric box text or a database error show their message
                // here. The TotalPayments call is then skipped, so the fields keep whatever this
                // handler had already written.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Mirrors the state handler for the county level. Checking loads CountySalesTaxPercent
        /// from the matching ClientsInvoiceInfo row into CountyTaxTextBox, and unchecking zeroes
        /// and disables it. The combined rate is rebuilt from the other levels whose checkboxes are
        /// checked.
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
                double statesaletax = 0;
                double CountySaleTax = 0;
                double CitySaleTax = 0;
                double SaleTax = 0;
                double statetaxrupee = 0;
                double countytaxrupee = 0;
                double cityyaxrupee = 0;
                double SaleTaxRupee = 0;
                double totalrupee = 0;
                if (CountycheckBox.Checked == true)
                {
                    // The lookup uses the same positional parameters as the state handler; only
                    // the column read from the row differs.
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    string querystring = "SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(querystring, conn);
                    cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text.ToString());
                    cmd.Parameters.AddWithValue("?", SNotextBox.Text);
                    cmd.Connection = conn;
                    conn.Open();
                    OleDbDataReader dreader = cmd.ExecuteReader();
                    if (dreader.Read() == true)
                    {
                        // The county rate from the row is shown and enabled. The combined rate
                        // adds the raw column value, while the county amount lines parse this
                        // two-decimal text.
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", dreader["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;
                        // Only one combination runs; with neither state nor city checked,
                        // SaleTaxlabel is not set by this handler.
                        if (StatecheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            statesaletax = Convert.ToDouble(StateTaxTextBox.Text);
                            CountySaleTax = Convert.ToDouble(dreader["CountySalesTaxPercent"]);
                            CitySaleTax = Convert.ToDouble(CityTaxTextBox.Text);
                            SaleTax = statesaletax + CountySaleTax + CitySaleTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                            statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                            countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                            cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                            SaleTaxRupee = statetaxrupee + countytaxrupee + cityyaxrupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                            totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                        }
                        else
                        {
                            // The state rate here comes from StateTaxTextBox, which holds whatever
                            // rate was last loaded or typed, not a fresh database read.
                            if (StatecheckBox.Checked == true)
                            {
                                statesaletax = Convert.ToDouble(StateTaxTextBox.Text);
                                CountySaleTax = Convert.ToDouble(dreader["CountySalesTaxPercent"]);
                                SaleTax = statesaletax + CountySaleTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                                statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                                countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                                SaleTaxRupee = statetaxrupee + countytaxrupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                                totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                            }
                            // County and city: the state amount box is left untouched, and the
                            // label holds only county + city.
                            if (CitycheckBox.Checked == true)
                            {
                                CountySaleTax = Convert.ToDouble(dreader["CountySalesTaxPercent"]);
                                CitySaleTax = Convert.ToDouble(CityTaxTextBox.Text);
                                SaleTax = CountySaleTax + CitySaleTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                                countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                                cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                                SaleTaxRupee = countytaxrupee + cityyaxrupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                                totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                            }
                        }
                    }
                    // Only this path opens a connection, so only this path closes one; the
                    // unchecked path below reads nothing from the database.
                    dreader.Close();
                    dreader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // With county off, the combined rate is state + city from their boxes. For
                    // example, 5 and 1 give 6.00, and on a base of 900 that is 45.00 + 9.00 =
                    // 54.00 of sales tax before TotalPayments adds shipping.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    statesaletax = Convert.ToDouble(StateTaxTextBox.Text);
                    CitySaleTax = Convert.ToDouble(CityTaxTextBox.Text);
                    SaleTax = statesaletax + CitySaleTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                    statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                    cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                    SaleTaxRupee = statetaxrupee + cityyaxrupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                    totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // A reported error also skips the TotalPayments call.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Same pattern for the city level, reading CitySalesTaxPercent; the state and county rates
        /// it combines with are taken from their text boxes.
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
                double statesaletax = 0;
                double CountySaleTax = 0;
                double CitySaleTax = 0;
                double SaleTax = 0;
                double statetaxrupee = 0;
                double countytaxrupee = 0;
                double cityyaxrupee = 0;
                double SaleTaxRupee = 0;
                double totalrupee = 0;
                if (CitycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    string querystring = "SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(querystring, conn);
                    cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text.ToString());
                    cmd.Parameters.AddWithValue("?", SNotextBox.Text);
                    cmd.Connection = conn;
                    conn.Open();
                    OleDbDataReader dreader = cmd.ExecuteReader();
                    if (dreader.Read() == true)
                    {
                        // The city rate is shown with two decimals and re-enabled. The amount
                        // lines parse this text, while the combined rate uses the column value.
                        CityTaxTextBox.Text = string.Format("{0:0.00}", dreader["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;
                        // With all three levels checked, the three-level sum is used; otherwise at
                        // most one of the two blocks below runs.
                        if (CountycheckBox.Checked == true && StatecheckBox.Checked == true)
                        {
                            statesaletax = Convert.ToDouble(StateTaxTextBox.Text);
                            CountySaleTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            CitySaleTax = Convert.ToDouble(dreader["CitySalesTaxPercent"]);
                            SaleTax = statesaletax + CountySaleTax + CitySaleTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                            statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                            countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                            cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                            SaleTaxRupee = statetaxrupee + countytaxrupee + cityyaxrupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                            totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                        }
                        else
                        {
                            // County and city: the state amount box keeps its previous text.
                            if (CountycheckBox.Checked == true)
                            {
                                CountySaleTax = Convert.ToDouble(CountyTaxTextBox.Text);
                                CitySaleTax = Convert.ToDouble(dreader["CitySalesTaxPercent"]);
                                SaleTax = CountySaleTax + CitySaleTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                                countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                                cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                                SaleTaxRupee = countytaxrupee + cityyaxrupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                                totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                            }
                            // State and city: the county amount box keeps its previous text.
                            if (StatecheckBox.Checked == true)
                            {
                                statesaletax = Convert.ToDouble(StateTaxTextBox.Text);
                                CitySaleTax = Convert.ToDouble(dreader["CitySalesTaxPercent"]);
                                SaleTax = statesaletax + CitySaleTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                                statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                                cityyaxrupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityyaxrupee);
                                SaleTaxRupee = statetaxrupee + cityyaxrupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                                totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                            }
                        }
                    }
                    dreader.Close();
                    dreader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // With city off, the combined rate is state + county, for example 5 + 2 =
                    // 7.00, and the city amount is shown as 0.00.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    CountySaleTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    statesaletax = Convert.ToDouble(StateTaxTextBox.Text);
                    SaleTax = CountySaleTax + statesaletax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTax);
                    statetaxrupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", statetaxrupee);
                    countytaxrupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countytaxrupee);
                    SaleTaxRupee = statetaxrupee + countytaxrupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);
                    totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + SaleTaxRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalrupee);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // A reported error also skips the TotalPayments call.
                MessageBox.Show(ex.Message);
            }
        }
        private void InvoiceDataGridView_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Recomputes on every edit of the discount. Any exception is ignored, so the fields keep
        /// what had been written before it until the text parses.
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
        /// Runs on each edit of the state rate: it sums the three rate boxes, counting empty ones
        /// as zero, into SaleTaxlabel, then calls TotalPayments. The label must be written first
        /// because TotalPayments takes the sales tax from it; for example, 5, empty and 1 give
        /// 6.00.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;
                // Only the discount box is filled in on screen. Empty rate boxes are defaulted in
                // locals, so a rate box the user has cleared stays empty on screen.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTax = "0.00";
                }
                BeforeDiscountRupee();
                // Non-numeric rate text throws here and is ignored, leaving SaleTaxlabel and the
                // totals as they were.
                double x1 = Convert.ToDouble(StateTax);
                double x2 = Convert.ToDouble(CountyTax);
                double x3 = Convert.ToDouble(CityTax);
                double x = x1 + x2 + x3;
                SaleTaxlabel.Text = string.Format("{0:0.00}", x);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The same recomputation as the state rate handler, run when the county rate changes. The
        /// three copies must be kept identical, because any of them may be the last to set
        /// SaleTaxlabel.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTax = "0.00";
                }
                BeforeDiscountRupee();
                double x1 = Convert.ToDouble(StateTax);
                double x2 = Convert.ToDouble(CountyTax);
                double x3 = Convert.ToDouble(CityTax);
                double x = x1 + x2 + x3;
                SaleTaxlabel.Text = string.Format("{0:0.00}", x);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The city-rate copy of the same recomputation, which also ends by calling TotalPayments.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTax = "0.00";
                }
                BeforeDiscountRupee();
                double x1 = Convert.ToDouble(StateTax);
                double x2 = Convert.ToDouble(CountyTax);
                double x3 = Convert.ToDouble(CityTax);
                double x = x1 + x2 + x3;
                SaleTaxlabel.Text = string.Format("{0:0.00}", x);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Repeats the body of TotalPayments line for line, so a formula changed there has to be
        /// changed here too. It runs when the pre-discount amount changes and does not rebuild
        /// SaleTaxlabel, so the sales tax depends on the label already holding the combined rate.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string DiscountPercent = DiscountPercenttextBox.Text;
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTax = "0.00";
                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // An empty or non-numeric pre-discount amount throws here and the exception is
                // ignored, so the fields keep their previous values while the amount is being
                // typed.
                double discount = (Convert.ToDouble(DiscountPercent) / 100) * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}",discount);  
                double statetaxrupee=(Convert.ToDouble(StateTax)/100)*(Convert.ToDouble(BeforeDiscounttextBox.Text)-Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}",statetaxrupee);
                double countytaxrupee = (Convert.ToDouble(CountyTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}",countytaxrupee);
                double cityyaxrupee = (Convert.ToDouble(CityTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}",cityyaxrupee);
                double SaleTaxRupee = (Convert.ToDouble(SaleTaxlabel.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}",SaleTaxRupee);
                // As in TotalPayments, shipping is added after an empty shipping box has been set
                // to 0.00 on screen.
                double totalrupee = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text)+Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}",totalrupee);
                // The balance again uses the formatted total, so a total shown as 992.00 and a
                // paid value converting to 500 give 492.00.
                double balance = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}",balance);
            }
            catch (Exception)
            {
            }
        }
    }
}
