/*
 * Keeps a quote form's discount, sales-tax and payment boxes in step as the user turns the state,
 * county and city tax levels on or off or edits percentages and amounts, and sets the previous and
 * next record arrows. Checking a level reads that level's stored percentage from ClientsQuoteInfo
 * for the current client code and SNo and writes it into the level's box. Each level's amount is
 * then its percentage of the before-discount amount less the discount. Unchecking a level zeroes
 * and disables it. The form's text boxes are the shared state: each step reads back what earlier
 * steps wrote as formatted strings, so BeforeDiscountRupee runs before the arithmetic and
 * TotalPayments runs after it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using PdfLibrary;

namespace TaldeVio
{
    public partial class SearchQuote : Form
    {
        #region Events
        /// <summary>
        /// Handles the state level. When Click fires, the checkbox's Checked already holds its new
        /// value. The other two checkboxes decide which levels the checked branch adds up. If only
        /// state is checked, no inner branch runs, so only the percentage is loaded and the amounts
        /// are left to TotalPayments.
        /// </summary>
        private void StatecheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "") { StateTaxTextBox.Text = "0.00"; }
                if (CountyTaxTextBox.Text == "") { CountyTaxTextBox.Text = "0.00"; }
                if (CityTaxTextBox.Text == "") { CityTaxTextBox.Text = "0.00"; }
                // Runs before any tax amount is computed, because every formula below reads
                // DiscounttextBox and BeforeDiscounttextBox.
                BeforeDiscountRupee();
                // M, N and O hold the state, county and city percentages; P is their sum. Q, R and
                // S are the matching money amounts, T is the tax total and U is the total before
                // shipping.
                double M = 0.00;
                double N = 0.00;
                double O = 0.00;
                double P = 0.00;
                double Q = 0.00;
                double R = 0.00;
                double S = 0.00;
                double T = 0.00;
                double U = 0.00;

                if (StatecheckBox.Checked == true)
                {
                    P = 0.00;
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    // The two ? placeholders are positional under OleDb, so the parameters must be
                    // added in this order: client code first, then SNo. The names given to
                    // AddWithValue do not matter.
                    String strSQL = "SELECT * FROM ClientsQuoteInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand MyCommand = new OleDbCommand(strSQL, conn);
                    MyCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text.ToString());
                    MyCommand.Parameters.AddWithValue("@SNo", this.SNotextBox.Text);
                    MyCommand.Connection = conn;
                    conn.Open();
                    OleDbDataReader reader = MyCommand.ExecuteReader();

                    // If no row matches the client code and SNo, nothing is loaded or recomputed
                    // here, but the connection is still closed and TotalPayments still runs.
                    if (reader.Read())
                    {
                        // The stored percentage is shown rounded to two decimals. The amount Q
                        // below reads this rounded text, while the combined label uses the raw
                        // stored value in M.
                        StateTaxTextBox.Text = String.Format("{0:0.00}", reader["StateSalesTaxPercent"]);
                        StateTaxTextBox.Enabled = true;
                        // All three levels are active. For example, a before-discount amount of
                        // 1000 with a discount of 100 leaves 900 to tax. At 6, 1 and 0.5 percent
                        // this gives Q=54, R=9 and S=4.5, so T=67.5 and U=967.5.
                        if (CountycheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            M = Convert.ToDouble(reader["StateSalesTaxPercent"]);
                            N = Convert.ToDouble(CountyTaxTextBox.Text);
                            O = Convert.ToDouble(CityTaxTextBox.Text);
                            P = M + N + O;
                            this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                            // Each level's amount is percent / 100 × (before-discount − discount).
                            // The discount is parsed back from its formatted text, so its grouping
                            // separator must still parse under the current culture.
                            Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                            R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                            S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                            T = Q + R + S;
                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                            // U is the taxable base plus tax. Shipping is not included yet.
                            U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                        }
                        else
                        {
                            // Only one of these two ifs can be true here, because both being
                            // checked was handled by the branch above.
                            if (CountycheckBox.Checked == true)
                            {
                                M = Convert.ToDouble(reader["StateSalesTaxPercent"]);
                                N = Convert.ToDouble(CountyTaxTextBox.Text);
                                P = M + N;
                                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                                Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                                R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                                T = Q + R;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                                U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                            }
                            // State and city are active and county is not, so R stays 0 and the
                            // county amount box is not touched.
                            if (CitycheckBox.Checked == true)
                            {
                                M = Convert.ToDouble(reader["StateSalesTaxPercent"]);
                                O = Convert.ToDouble(CityTaxTextBox.Text);
                                P = M + O;
                                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                                Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                                S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                                T = Q + S;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                                U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                            }
                        }
                    }
                    // The reader is closed before the connection. An exception thrown earlier
                    // skips these lines and jumps to the catch.
                    reader.Close();
                    reader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Unchecking zeroes both the percentage and the amount and disables the box so
                    // it cannot be edited.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    // County and city are added without checking their checkboxes. This relies on
                    // an unchecked level already holding "0.00", which each handler's unchecked
                    // branch writes.
                    N = Convert.ToDouble(CountyTaxTextBox.Text);
                    O = Convert.ToDouble(CityTaxTextBox.Text);
                    P = N + O;
                    this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                    R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                    S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                    T = R + S;
                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                    U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception Ex)
            {
                // Any parse, cast or database error from the steps above is shown to the user, and
                // the boxes are left in whatever partly updated state they reached.
                MessageBox.Show(Ex.Message);
            }
        }       

        /// <summary>
        /// Mirrors the state handler for the county level. It loads CountySalesTaxPercent and takes
        /// the state and city percentages from their text boxes instead of the database.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "") { StateTaxTextBox.Text = "0.00"; }
                if (CountyTaxTextBox.Text == "") { CountyTaxTextBox.Text = "0.00"; }
                if (CityTaxTextBox.Text == "") { CityTaxTextBox.Text = "0.00"; }
                BeforeDiscountRupee();
                double M = 0.00;
                double N = 0.00;
                double O = 0.00;
                double P = 0.00;
                double Q = 0.00;
                double R = 0.00;
                double S = 0.00;
                double T = 0.00;
                double U = 0.00;

                // The query and parameter order match the state handler. Only the column read from
                // the matching row differs.
                if (CountycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    String strSQL = "SELECT * FROM ClientsQuoteInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand MyCommand = new OleDbCommand(strSQL, conn);
                    MyCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text.ToString());
                    MyCommand.Parameters.AddWithValue("@SNo", this.SNotextBox.Text);
                    MyCommand.Connection = conn;
                    conn.Open();
                    OleDbDataReader reader = MyCommand.ExecuteReader();

                    if (reader.Read())
                    {
                        // The county percentage is written to its box first, because R below reads
                        // CountyTaxTextBox rather than the raw reader value.
                        CountyTaxTextBox.Text = String.Format("{0:0.00}", reader["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;
                        // All three levels are active, so the label is the state box plus the
                        // stored county value plus the city box.
                        if (StatecheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            M = Convert.ToDouble(StateTaxTextBox.Text);
                            N = Convert.ToDouble(reader["CountySalesTaxPercent"]);
                            O = Convert.ToDouble(CityTaxTextBox.Text);
                            P = M + N + O;
                            this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                            Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                            R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                            S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                            T = Q + R + S;
                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                            U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                        }
                        else
                        {
                            // County and state are active and city is not. The city amount box is
                            // left as it is and S stays 0.
                            if (StatecheckBox.Checked == true)
                            {
                                M = Convert.ToDouble(StateTaxTextBox.Text);
                                N = Convert.ToDouble(reader["CountySalesTaxPercent"]);
                                P = M + N;
                                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                                Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                                R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                                T = Q + R;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                                U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                            }
                            // County and city are active and state is not. Q stays 0, so T counts
                            // only the county and city amounts.
                            if (CitycheckBox.Checked == true)
                            {
                                N = Convert.ToDouble(reader["CountySalesTaxPercent"]);
                                O = Convert.ToDouble(CityTaxTextBox.Text);
                                P = N + O;
                                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                                R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                                S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                                T = R + S;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                                U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                            }
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Zeroing the county box lets the state and city handlers add it in
                    // unconditionally without changing their sums.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    // Only the state and city percentages feed the label and total here. County
                    // has just been set to zero.
                    M = Convert.ToDouble(StateTaxTextBox.Text);
                    O = Convert.ToDouble(CityTaxTextBox.Text);
                    P = M + O;
                    this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                    Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                    S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                    T = Q + S;
                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                    U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the other two checkbox handlers for the city level, loading CitySalesTaxPercent
        /// from the same row.
        /// </summary>
        private void CitycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "") { StateTaxTextBox.Text = "0.00"; }
                if (CountyTaxTextBox.Text == "") { CountyTaxTextBox.Text = "0.00"; }
                if (CityTaxTextBox.Text == "") { CityTaxTextBox.Text = "0.00"; }
                BeforeDiscountRupee();
                double M = 0.00;
                double N = 0.00;
                double O = 0.00;
                double P = 0.00;
                double Q = 0.00;
                double R = 0.00;
                double S = 0.00;
                double T = 0.00;
                double U = 0.00;

                // Checked already reflects the click, so this branch runs when city has just been
                // turned on.
                if (CitycheckBox.Checked == true)
                {
                    OleDbConnection conn = new OleDbConnection(connectionString);
                    String strSQL = "SELECT * FROM ClientsQuoteInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand MyCommand = new OleDbCommand(strSQL, conn);
                    MyCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text.ToString());
                    MyCommand.Parameters.AddWithValue("@SNo", this.SNotextBox.Text);
                    MyCommand.Connection = conn;
                    conn.Open();
                    OleDbDataReader reader = MyCommand.ExecuteReader();

                    if (reader.Read())
                    {
                        // CityTaxTextBox is filled before S is computed, because S reads the box
                        // rather than the reader.
                        CityTaxTextBox.Text = String.Format("{0:0.00}", reader["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;
                        // All three levels are active. This gives the same three-way sum and
                        // totals as the other handlers, with the city percentage taken from the
                        // database.
                        if (CountycheckBox.Checked == true && StatecheckBox.Checked == true)
                        {
                            M = Convert.ToDouble(StateTaxTextBox.Text);
                            N = Convert.ToDouble(CountyTaxTextBox.Text);
                            O = Convert.ToDouble(reader["CitySalesTaxPercent"]);
                            P = M + N + O;
                            this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                            Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                            R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                            S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                            T = Q + R + S;
                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                            U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                        }
                        else
                        {
                            // City and county are active and state is not, so Q stays 0 and the
                            // state amount box is not written.
                            if (CountycheckBox.Checked == true)
                            {
                                N = Convert.ToDouble(CountyTaxTextBox.Text);
                                O = Convert.ToDouble(reader["CitySalesTaxPercent"]);
                                P = N + O;
                                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                                R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                                S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                                T = R + S;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                                U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                            }
                            // City and state are active and county is not, so T is the state
                            // amount plus the city amount.
                            if (StatecheckBox.Checked == true)
                            {
                                M = Convert.ToDouble(StateTaxTextBox.Text);
                                O = Convert.ToDouble(reader["CitySalesTaxPercent"]);
                                P = M + O;
                                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                                Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                                S = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", S);
                                T = Q + S;
                                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                                U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                            }
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    conn.Close();
                    conn.Dispose();
                }
                else
                {
                    // Turning city off zeroes its percentage and amount and disables its box.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    // The state and county percentages are summed from their boxes. An unchecked
                    // level there is expected to hold "0.00".
                    N = Convert.ToDouble(CountyTaxTextBox.Text);
                    M = Convert.ToDouble(StateTaxTextBox.Text);
                    P = N + M;
                    this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                    Q = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Q);
                    R = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", R);
                    T = Q + R;
                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", T);
                    U = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + T;
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", U);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Re-derives the discount and totals while the percentage is being typed.
        /// </summary>
        private void DiscountPercenttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The empty catch hides parse errors from partial input such as "" or ".", leaving
                // the previous figures shown until the text parses.
                BeforeDiscountRupee();
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }  

        /// <summary>
        /// Recomputes the combined percentage label whenever the state percentage changes,
        /// including when a checkbox handler writes to the box.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Blank tax boxes are replaced with "0.00" only in these local copies, not in the
                // boxes themselves, so the text being typed is not overwritten. The discount box,
                // by contrast, is written back.
                String A = this.StateTaxTextBox.Text;
                String B = this.CountyTaxTextBox.Text;
                String C = this.CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "") { A = "0.00"; }
                if (CountyTaxTextBox.Text == "") { B = "0.00"; }
                if (CityTaxTextBox.Text == "") { C = "0.00"; }
                BeforeDiscountRupee();
                // Text that does not parse, such as a lone "-", throws here. The empty catch then
                // leaves the label at its last value.
                double M = Convert.ToDouble(A);
                double N = Convert.ToDouble(B);
                double O = Convert.ToDouble(C);
                double P = M + N + O;
                // For example, 6 + 1 + 0.5 shows as "7.50". This label is the combined rate that
                // BeforeDiscounttextBox_TextChanged uses for the total tax amount.
                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                // Runs after the label is updated, so totals computed from it see the new rate.
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Same recomputation as the state handler, triggered by edits to the county percentage. It
        /// also sums the label from all three boxes.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String A = this.StateTaxTextBox.Text;
                String B = this.CountyTaxTextBox.Text;
                String C = this.CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "") { A = "0.00"; }
                if (CountyTaxTextBox.Text == "") { B = "0.00"; }
                if (CityTaxTextBox.Text == "") { C = "0.00"; }
                BeforeDiscountRupee();
                double M = Convert.ToDouble(A);
                double N = Convert.ToDouble(B);
                double O = Convert.ToDouble(C);
                double P = M + N + O;
                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same recomputation as the state handler, triggered by edits to the city percentage.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String A = this.StateTaxTextBox.Text;
                String B = this.CountyTaxTextBox.Text;
                String C = this.CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "") { DiscountPercenttextBox.Text = "0.00"; }
                if (StateTaxTextBox.Text == "") { A = "0.00"; }
                if (CountyTaxTextBox.Text == "") { B = "0.00"; }
                if (CityTaxTextBox.Text == "") { C = "0.00"; }
                BeforeDiscountRupee();
                double M = Convert.ToDouble(A);
                double N = Convert.ToDouble(B);
                double O = Convert.ToDouble(C);
                double P = M + N + O;
                this.SaleTaxlabel.Text = String.Format("{0:0.00}", P);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        #endregion       

        /// <summary>
        /// Rebuilds the discount, each tax amount and the total payment from the before-discount
        /// amount. An empty or non-numeric amount throws and the catch leaves every other box
        /// unchanged.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Local copies let blank percentage boxes count as zero without changing the text
                // the user sees.
                String BD = DiscountPercenttextBox.Text;
                String S = StateTaxTextBox.Text;
                String C = CountyTaxTextBox.Text;
                String Ci = CityTaxTextBox.Text;

                if (this.DiscountPercenttextBox.Text == "") { BD = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { S = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { C = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { Ci = "0.00"; }
                // Unlike the percentages, the shipping charge is written back as "0.00", so a
                // blank shipping box becomes visible zero.
                if (ShipChargetextBox.Text == "") { ShipChargetextBox.Text = "0.00"; }
                // Discount = percent / 100 × before-discount. For example, 10 percent of 1000
                // gives 100, shown as "100.00".
                double V = Convert.ToDouble(BD) / 100 * Convert.ToDouble(this.BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = String.Format("{0:0,0.00}", V);
                // Each level is taxed on the amount after discount, read back from the formatted
                // DiscounttextBox. With before 1000 and discount 100, a 6 percent state rate gives
                // 54.
                double W = Convert.ToDouble(S) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", W);
                double Y = Convert.ToDouble(C) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Y);
                double Z = Convert.ToDouble(Ci) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", Z);
                // The total tax amount comes from the combined rate in SaleTaxlabel, not from
                // adding W, Y and Z. A stale or blank label makes this figure differ, and a blank
                // label throws.
                double X = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", X);
                // Total = before − discount + total tax + shipping. For example, 1000 − 100 + 67.5
                // + 20 gives "987.50".
                double T = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", T);
            }
            catch (Exception)
            {
            }
        }   
        /// <summary>
        /// Turns the previous-record arrow on or off depending on whether any SNo comes before the
        /// current one in the order the reader returns rows.
        /// </summary>
        public void CheckPreviousRecord()
        {
            try
            {
                String AppPath = Application.StartupPath.ToString();

                OleDbConnection MyConnection = new OleDbConnection(connectionString);
                MyConnection.Open();

                // No ORDER BY is given, so "previous" means the row read before the current one in
                // whatever order the provider returns.
                String Query = "SELECT SNo FROM ClientsQuoteInfo";
                OleDbCommand MyCommand = new OleDbCommand(Query, MyConnection);
                MyCommand.Connection = MyConnection;
                OleDbDataReader MyReader = MyCommand.ExecuteReader();
                String Sno = "";
                // Sno trails the loop and holds the last SNo seen before the match. For rows 1, 2,
                // 3 with the current record at 2, it ends as "1".
                while (MyReader.Read())
                {
                    // The values are compared as exact strings, so "02" does not match "2". If the
                    // current SNo is never found, Sno ends as the last row's value and the arrow
                    // is enabled.
                    if (MyReader["SNo"].ToString() == this.SNotextBox.Text)
                    {
                        break;
                    }
                    Sno = MyReader["SNo"].ToString();
                }
                MyReader.Close();
                MyReader.Dispose();
                MyConnection.Close();

                // An empty Sno means the current record was the first row read, or the table was
                // empty, so there is no previous record.
                if (Sno == "")
                {
                    // PreviousImage is 1 together with the disabled image and the default cursor,
                    // and 0 together with the normal image and the hand cursor.
                    PreviousImage = 1;
                    this.PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_d;
                    PreviousPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    PreviousImage = 0;
                    this.PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
                    PreviousPictureBox.Cursor = Cursors.Hand;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the next-record arrow on or off depending on whether a row follows the current SNo
        /// in the reader's order.
        /// </summary>
        public void CheckNextRecord()
        {
            try
            {
                String AppPath = Application.StartupPath.ToString();

                OleDbConnection MyConnection = new OleDbConnection(connectionString);
                MyConnection.Open();
                String Query = "SELECT SNo FROM ClientsQuoteInfo";
                OleDbCommand MyCommand = new OleDbCommand(Query, MyConnection);
                MyCommand.Connection = MyConnection;
                OleDbDataReader MyReader = MyCommand.ExecuteReader();
                String Sno = "";
                // The loop stops at the first row matching the current SNo. If no row matches, Sno
                // stays empty and the arrow is disabled.
                while (MyReader.Read())
                {
                    // SNo is compared as a string against the text box, with the same exact-match
                    // rule as CheckPreviousRecord.
                    if (MyReader["SNo"].ToString() == this.SNotextBox.Text)
                    {
                        // The extra Read steps to the row after the match. For rows 1, 2, 3 with
                        // the current record at 3, it returns false and Sno stays empty.
                        if (MyReader.Read() == false)
                        {
                            break;
                        }
                        Sno = MyReader["SNo"].ToString();
                        break;
                    }
                }
                MyReader.Close();
                MyReader.Dispose();
                MyConnection.Close();


                // An empty Sno means the current record is last, missing or the only one, so the
                // next arrow is shown disabled.
                if (Sno == "")
                {
                    // NextImage is 1 together with the disabled image, and 0 together with the
                    // normal image and hand cursor. If the database call fails, the empty catch
                    // leaves both unchanged.
                    NextImage = 1;
                    this.NextPictureBox.Image = TaldeVio.Properties.Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;

                }
                else
                {
                    NextImage = 0;
                    this.NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
                    NextPictureBox.Cursor = Cursors.Hand;
                }
            }
            catch
            {
            }
        }
    }
}
