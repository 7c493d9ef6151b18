/*
 * Keeps a purchase invoice form's money boxes in step: the discount percentage and amount, the
 * state, county and city sales-tax rates and their currency amounts, a combined rate label and the
 * total payment. Each of the three check box click handlers does one of two things for its tax
 * level. It either loads that level's rate for the vendor in VendorCodeTextBox from the
 * VendorDetails table, or it zeroes and disables the level. It then recomputes the affected
 * figures and hands off to TotalPayments. TotalPayments and the nearly identical
 * BeforeDiscounttextBox_TextChanged derive every figure from the boxes' current text. The rate
 * boxes' TextChanged handlers refresh SaleTaxlabel first, because TotalPayments reads that label
 * for the combined tax amount. All state lives in the form's controls as text that is parsed and
 * reformatted on each pass.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using PdfLibrary;



namespace TaldeVio
{
    public partial class SelectedPurchaseInvoice : Form
    {
        /// <summary>
        /// Handles a click on the state check box. With WinForms' default AutoCheck, Checked has
        /// already toggled when Click is raised, so the test below sees the new state.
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

                // Runs before any amount is read, so every calculation below uses
                // BeforeDiscounttextBox and DiscounttextBox as they stand after this call.
                BeforeDiscountRupee();

                // Locals ending in 1 hold rates in percent, and locals ending in 2 hold currency
                // amounts. Totaltax and Totaltax1 are their sums. All start at zero, so a level a
                // branch skips adds nothing.
                double Statetax1 = 0;
                double Countytax1 = 0;
                double Citytax1 = 0;
                double Totaltax = 0;
                double Statetax2 = 0;
                double Countytax2 = 0;
                double Citytax2 = 0;
                double Totaltax1 = 0;
                double Totalpayment = 0;

                if (StatecheckBox.Checked)
                {

                    Totaltax = 0;

                    OleDbConnection con = new OleDbConnection(connectionString);
                    // OleDb binds parameters by position, so the single ? takes the one value
                    // added below. The @VendorCode name is only a label.
                    string sql = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
                    OleDbCommand cmd = new OleDbCommand(sql, con);
                    cmd.Parameters.AddWithValue("@VendorCode", VendorCodeTextBox.Text);
                    cmd.Connection = con;
                    con.Open();
                    OleDbDataReader dr = cmd.ExecuteReader();
                    // Only the first matching row is read. If no vendor matches, none of the
                    // figures in this branch change, and only the cleanup and TotalPayments run.
                    if (dr.Read())
                    {
                        StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSaleTax"]);
                        StateTaxTextBox.Enabled = true;

                        // Chooses a branch by which other levels are also checked. The state rate
                        // comes from the reader, and the other rates come from their boxes, which
                        // earlier clicks filled or zeroed. If neither other box is checked, no
                        // branch runs, and the figures are left to TotalPayments.
                        if (CountycheckBox.Checked && CitycheckBox.Checked)
                        {
                            Statetax1 = Convert.ToDouble(dr["StateSaleTax"]);
                            Countytax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                            Citytax1 = Convert.ToDouble(CityTaxTextBox.Text);
                            // Example: rates of 6, 1.5 and 0.5 put a combined rate of 8.00 into
                            // SaleTaxlabel.
                            Totaltax = Statetax1 + Countytax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            // Each amount is its rate taken as a percentage of the net after
                            // discount. With 1,000.00 before discount and 100.00 off, a 6 percent
                            // rate gives 0.06 × 900 = 54.00. StateTaxTextBox is read back here, so
                            // this uses the two-decimal rate just written, not the raw reader
                            // value.
                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            // Adds the unrounded amounts, so the shown sum can differ by a cent
                            // from the shown parts. For example, 54.004 + 13.504 shows as 67.51,
                            // while the displayed 54.00 and 13.50 add to 67.50.
                            Totaltax1 = Statetax2 + Countytax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            // Net plus tax, before shipping: 900 + 72 gives 972.00 at a combined
                            // rate of 8 percent.
                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            // Same steps with the city level left out. Its locals stay zero, and
                            // CityTaxRupeeTextBox is not touched here.
                            Statetax1 = Convert.ToDouble(dr["StateSaleTax"]);
                            Countytax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                            Totaltax = Statetax1 + Countytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Totaltax1 = Statetax2 + Countytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                        else if (CitycheckBox.Checked)
                        {
                            // Same steps with the county level left out. Only the state and city
                            // amounts feed the totals.
                            Statetax1 = Convert.ToDouble(dr["StateSaleTax"]);
                            Citytax1 = Convert.ToDouble(CityTaxTextBox.Text);
                            Totaltax = Statetax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            Totaltax1 = Statetax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                    }
                    // Closes the reader before the connection. These calls are reached only when
                    // nothing above has thrown.
                    dr.Close();
                    dr.Dispose();
                    con.Close();
                    con.Dispose();
                }
                else
                {
                    // Unchecking zeroes this level's rate and amount and disables its box. It then
                    // rebuilds the combined rate and amounts from the county and city boxes alone,
                    // whatever their check boxes show.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;

                    Countytax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                    Citytax1 = Convert.ToDouble(CityTaxTextBox.Text);
                    Totaltax = Countytax1 + Citytax1;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                    // Example: county 1.5 and city 0.5 on a net of 900 give 13.50 and 4.50.
                    // SaleTaxRupeeTextBox then shows 18.00 and the total before shipping 918.00.
                    Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                    Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                    Totaltax1 = Countytax2 + Citytax2;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                    Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Parse failures, such as letters in a rate box, and database errors surface here
                // as their message text. Boxes written before the failure keep their new values.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of the state handler for the county level. When checked, the vendor's
        /// CountySaleTax fills CountyTaxTextBox, and the state and city rates are read from their
        /// own boxes.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Same empty-box defaults as the state handler, needed before the parses below.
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

                double Statetax1 = 0;
                double Countytax1 = 0;
                double Citytax1 = 0;
                double Totaltax = 0;
                double Statetax2 = 0;
                double Countytax2 = 0;
                double Citytax2 = 0;
                double Totaltax1 = 0;
                double Totalpayment = 0;

                if (CountycheckBox.Checked)
                {
                    // Same positional vendor-code lookup as the state handler. Each click runs the
                    // query again, and nothing is cached between clicks.
                    OleDbConnection con = new OleDbConnection(connectionString);
                    string sql = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
                    OleDbCommand cmd = new OleDbCommand(sql, con);
                    cmd.Parameters.AddWithValue("@VendorCode", VendorCodeTextBox.Text);
                    cmd.Connection = con;
                    con.Open();

                    OleDbDataReader dr = cmd.ExecuteReader();

                    // With no matching vendor row, the county box keeps its previous text and
                    // enabled state.
                    if (dr.Read())
                    {
                        // Overwrites any typed county rate with the stored one, at two decimals.
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySaleTax"]);
                        CountyTaxTextBox.Enabled = true;

                        // Here the state rate comes from StateTaxTextBox and the county rate from
                        // the reader. The county amount below still reads the box, so it uses the
                        // rounded rate just written.
                        if (StatecheckBox.Checked && CitycheckBox.Checked)
                        {
                            Statetax1 = Convert.ToDouble(StateTaxTextBox.Text);
                            Countytax1 = Convert.ToDouble(dr["CountySaleTax"]);
                            Citytax1 = Convert.ToDouble(CityTaxTextBox.Text);
                            Totaltax = Statetax1 + Countytax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            Totaltax1 = Statetax2 + Countytax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            // State and county only. City locals stay zero, and the city amount
                            // box is left as it was.
                            Statetax1 = Convert.ToDouble(StateTaxTextBox.Text);
                            Countytax1 = Convert.ToDouble(dr["CountySaleTax"]);
                            Totaltax = Statetax1 + Countytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Totaltax1 = Statetax2 + Countytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                        else if (CitycheckBox.Checked)
                        {
                            // County and city only. The state amount box is not updated in this
                            // branch.
                            Countytax1 = Convert.ToDouble(dr["CountySaleTax"]);
                            Citytax1 = Convert.ToDouble(CityTaxTextBox.Text);
                            Totaltax = Countytax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            Totaltax1 = Countytax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                    }
                    // Reader closed ahead of its connection, on the path without exceptions.
                    dr.Close();
                    dr.Dispose();
                    con.Close();
                    con.Dispose();
                }
                else
                {
                    // Unchecking the county level zeroes and disables its box. The combined rate
                    // and amounts are then rebuilt from the state and city boxes.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;

                    Statetax1 = Convert.ToDouble(StateTaxTextBox.Text);
                    Citytax1 = Convert.ToDouble(CityTaxTextBox.Text);
                    Totaltax = Statetax1 + Citytax1;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                    Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                    Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                    Totaltax1 = Statetax2 + Citytax2;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                    // Example: state 6 and city 0.5 on a net of 900 give 54.00 + 4.50, a 958.50
                    // total before shipping.
                    Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Shows the exception message. Figures written before the failure are left in
                // place.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Mirror of the other two handlers for the city level. When checked, the vendor's
        /// CitySaleTax fills CityTaxTextBox, and the state and county rates come from their boxes.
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

                // Called before any amount is computed, as in the other check box handlers.
                BeforeDiscountRupee();

                double Statetax1 = 0;
                double Countytax1 = 0;
                double Citytax1 = 0;
                double Totaltax = 0;
                double Statetax2 = 0;
                double Countytax2 = 0;
                double Citytax2 = 0;
                double Totaltax1 = 0;
                double Totalpayment = 0;

                if (CitycheckBox.Checked)
                {
                    // Vendor lookup by code, the same query the other handlers run. One parameter
                    // is bound to the one placeholder.
                    OleDbConnection con = new OleDbConnection(connectionString);
                    string sql = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
                    OleDbCommand cmd = new OleDbCommand(sql, con);
                    cmd.Parameters.AddWithValue("@VendorCode", VendorCodeTextBox.Text);
                    cmd.Connection = con;
                    con.Open();

                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        // Stored city rate, formatted to two decimals, replaces the box's text,
                        // and the box is enabled for edits.
                        CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySaleTax"]);
                        CityTaxTextBox.Enabled = true;

                        // All three levels are checked. The city rate comes from the reader, and
                        // the other two come from their boxes.
                        if (CountycheckBox.Checked && StatecheckBox.Checked)
                        {
                            Statetax1 = Convert.ToDouble(StateTaxTextBox.Text);
                            Countytax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                            Citytax1 = Convert.ToDouble(dr["CitySaleTax"]);
                            Totaltax = Statetax1 + Countytax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            Totaltax1 = Statetax2 + Countytax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            // County and city only. The state locals stay zero.
                            Countytax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                            Citytax1 = Convert.ToDouble(dr["CitySaleTax"]);
                            Totaltax = Countytax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            Totaltax1 = Countytax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            // State and city only. The county amount box is not updated here.
                            Statetax1 = Convert.ToDouble(StateTaxTextBox.Text);
                            Citytax1 = Convert.ToDouble(dr["CitySaleTax"]);
                            Totaltax = Statetax1 + Citytax1;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                            Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                            Citytax2 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Citytax2);

                            Totaltax1 = Statetax2 + Citytax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                            Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);
                        }
                    }
                    // Reader released before the connection.
                    dr.Close();
                    dr.Dispose();
                    con.Close();
                    con.Dispose();
                }
                else
                {

                    // Unchecking the city level zeroes its rate and amount and disables its box.
                    // It then totals the state and county levels from their boxes.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;

                    Countytax1 = Convert.ToDouble(CountyTaxTextBox.Text);
                    Statetax1 = Convert.ToDouble(StateTaxTextBox.Text);
                    Totaltax = Countytax1 + Statetax1;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", Totaltax);

                    // Example: state 6 and county 1.5 on a net of 900 give 54.00 and 13.50, so the
                    // total before shipping is 967.50.
                    Statetax2 = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Statetax2);

                    Countytax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Countytax2);

                    Totaltax1 = Statetax2 + Countytax2;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Totaltax1);

                    Totalpayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Totaltax1;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Totalpayment);

                }

                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Reports the failure text. Any boxes already rewritten keep their values.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the discount, each tax amount, the combined tax amount and the grand total
        /// from the boxes, ignoring the check boxes. An unchecked level adds nothing only because
        /// its click handler set its rate to 0.00.
        /// </summary>
        public void TotalPayments()
        {
            // Any failure, such as an empty or non-numeric BeforeDiscounttextBox, ends the method
            // silently. Boxes already written keep their new values, and the rest stay as they
            // were.
            try
            {

                // Empty rate boxes count as 0.00 through these local copies without being written
                // back, so a box being cleared stays empty. Only the shipping box gets 0.00
                // written into it.
                string rate = this.DiscountPercenttextBox.Text;
                string rate1 = this.StateTaxTextBox.Text;
                string rate2 = this.CountyTaxTextBox.Text;
                string rate3 = this.CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    rate = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    rate1 = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    rate2 = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    rate3 = "0.00";
                }

                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // The discount is the percentage of the pre-discount amount. For example, 10
                // percent of 333.33 is 33.333, shown as 33.33. The lines below read that rounded
                // text back, so they work on 333.33 − 33.33 = 300.00.
                double before4 = Convert.ToDouble(rate) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", before4);

                // Per-level amounts on the rounded net, so with a 300.00 net a 6 percent state
                // rate gives 18.00.
                double before5 = Convert.ToDouble(rate1) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before5);

                double before6 = Convert.ToDouble(rate2) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before6);

                double before7 = Convert.ToDouble(rate3) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before7);

                // The combined amount uses the rate in SaleTaxlabel, not the three amounts above,
                // so that label must be current before this method runs. Rounding can make it
                // differ by a cent from their sum.
                double before8 = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before8);

                // Unlike the check box handlers' own totals, this adds the shipping charge. Example: 900
                // after discount, 72 tax and 50 shipping give 1,022.00.
                double before3 = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", before3);
            }
            catch
            {

            }
        }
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
        /// Any state rate edit rebuilds the combined rate from all three boxes and then recomputes
        /// the amounts and the total.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {

                string rate = this.StateTaxTextBox.Text;
                string rate1 = this.CountyTaxTextBox.Text;
                string rate2 = this.CityTaxTextBox.Text;


                // Unlike the rate boxes, an empty discount percentage is written back as 0.00
                // rather than only being treated as zero.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    rate = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    rate1 = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    rate2 = "0.00";
                }

                // Runs before the rates are summed, matching the order the check box handlers use.
                BeforeDiscountRupee();

                double before = Convert.ToDouble(rate);
                double before1 = Convert.ToDouble(rate1);
                double before2 = Convert.ToDouble(rate2);

                // Example: 6, an empty box and 0.5 give 6.50. Empty boxes count as zero through
                // the local copies, and the label is written before TotalPayments reads it.
                double before5 = before + before1 + before2;
                SaleTaxlabel.Text = string.Format("{0:0.00}", before5);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the state rate handler, run when the county rate text changes. The
        /// combined rate sums all three boxes whatever the check boxes show.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {

                string rate = this.StateTaxTextBox.Text;
                string rate1 = this.CountyTaxTextBox.Text;
                string rate2 = this.CityTaxTextBox.Text;

                // An empty discount percentage becomes 0.00 in the box itself, while empty rates
                // only become 0.00 in their copies.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    rate = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    rate1 = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    rate2 = "0.00";
                }

                BeforeDiscountRupee();

                double before = Convert.ToDouble(rate);
                double before1 = Convert.ToDouble(rate1);
                double before2 = Convert.ToDouble(rate2);

                // Example: 6, 1.5 and 0.5 sum to 8.00. TotalPayments must follow the label update
                // because it reads SaleTaxlabel.
                double before5 = before + before1 + before2;
                SaleTaxlabel.Text = string.Format("{0:0.00}", before5);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as the other rate handlers, run when the city rate text changes. A
        /// non-numeric rate ends the handler silently in the catch, and SaleTaxlabel keeps its last
        /// value.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {

                string rate = this.StateTaxTextBox.Text;
                string rate1 = this.CountyTaxTextBox.Text;
                string rate2 = this.CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    rate = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    rate1 = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    rate2 = "0.00";
                }

                BeforeDiscountRupee();


                double before = Convert.ToDouble(rate);
                double before1 = Convert.ToDouble(rate1);
                double before2 = Convert.ToDouble(rate2);

                // Rebuilds the combined rate before the recalculation reads it.
                double before5 = before + before1 + before2;
                SaleTaxlabel.Text = string.Format("{0:0.00}", before5);
                TotalPayments();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Repeats the body of TotalPayments inline for edits to the pre-discount amount. It does
        /// not call BeforeDiscountRupee and uses SaleTaxlabel as it stands, and any parse failure
        /// is swallowed.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string rate = this.DiscountPercenttextBox.Text;
                string rate1 = this.StateTaxTextBox.Text;
                string rate2 = this.CountyTaxTextBox.Text;
                string rate3 = this.CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    rate = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    rate1 = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    rate2 = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    rate3 = "0.00";
                }

                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // Example: a 5 percent discount on 2,000.00 writes 100.00, and the tax lines below
                // use the net of 1,900.00.
                double before4 = Convert.ToDouble(rate) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", before4);

                double before5 = Convert.ToDouble(rate1) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before5);

                double before6 = Convert.ToDouble(rate2) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before6);

                double before7 = Convert.ToDouble(rate3) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before7);

                // Combined tax from the label's rate. At 8 percent of 1,900.00, this gives 152.00.
                double before8 = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", before8);

                // Total with shipping: 1,900.00 + 152.00 + 25.00 gives 2,077.00. An empty shipping
                // box was already set to 0.00 above.
                double before3 = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", before3);
            }
            catch (Exception)
            {
            }
        }
    }
}
