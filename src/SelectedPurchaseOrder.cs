/*
 * Keeps the purchase-order form's discount, sales-tax and total-payment fields in step with each
 * other. The state, county and city check-box Click handlers either load a rate from the
 * VendorDetails row that matches the vendor code or zero that rate. They fill in partial amounts,
 * and each ends by calling TotalPayments. TotalPayments recomputes the discount amount, each tax
 * amount, the sale-tax amount and the total with shipping, using only the text in the controls.
 * The discount-percentage and rate text handlers refresh the combined rate in SaleTaxlabel and
 * then call TotalPayments; the before-discount handler repeats the same arithmetic inline. Every
 * value is stored only as control text, so each step parses strings and formats them again.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class SelectedPurchaseOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles a click on the state check box. When it is checked, the state rate comes from
        /// the vendor's StateSaleTax column, and the rates and amounts are combined for whichever
        /// of the county and city boxes are also checked. When it is unchecked, the state rate and
        /// amount become 0.00 and the state rate box is disabled. Any exception is shown in a
        /// message box, for example one from a vendor code that is not a number.
        /// </summary>
        private void StatecheckBox_Click(object sender, System.EventArgs e)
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
                // BeforeDiscountRupee is called before any arithmetic, so the amounts below read
                // BeforeDiscounttextBox and DiscounttextBox as they stand after this call.
                BeforeDiscountRupee();

                // These are scratch values. x, y and z hold rates while they are being added
                // together, a, b and c hold the state, county and city tax amounts, y1 holds their
                // sum, and z1 holds the total before shipping.
                double x = 0;
                double y = 0;
                double z = 0;

                double a = 0;
                double b = 0;
                double c = 0;

                double y1 = 0;
                double z1 = 0;

                // Checked is read here as the state the box has after the click.
                if (StatecheckBox.Checked)
                {
                    x = 0;
                    // A connection is opened for this click and closed once the reader has been
                    // read.
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    string query6 = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
                    OleDbCommand command6 = new OleDbCommand(query6, connection);
                    // OLE DB binds ? placeholders by position, so the parameter name plays no
                    // part. The vendor code is converted to decimal first, so a blank or
                    // non-numeric code throws before the query runs.
                    command6.Parameters.AddWithValue("?", Convert.ToDecimal(VendorCodeTextBox.Text));
                    command6.Connection = connection;
                    connection.Open();
                    OleDbDataReader reader1 = command6.ExecuteReader();
                    // Only the first matching row is read. If there is no row, the rate and amount
                    // boxes keep their current text, and TotalPayments still runs afterwards.
                    if (reader1.Read())
                    {
                        // The database rate is shown with two decimals. The box is enabled again
                        // because the unchecked branch below disables it.
                        StateTaxTextBox.Text = String.Format("{0:0.00}", reader1["StateSaleTax"]);
                        StateTaxTextBox.Enabled = true;
                        if (CountycheckBox.Checked && CitycheckBox.Checked)
                        {
                            // With all three boxes checked, the combined rate is the database
                            // state rate plus the county and city rates already in their boxes.
                            // For example, 5 + 1 + 0.5 shows as 6.50.
                            y = Convert.ToDouble(reader1["StateSaleTax"]);
                            z = Convert.ToDouble(CountyTaxTextBox.Text);
                            x = Convert.ToDouble(CityTaxTextBox.Text);

                            y = y + z + x;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                            // Each amount is rate / 100 times the net price, which is the
                            // before-discount amount minus the discount amount. The state rate is
                            // read back from its box, so it is the database value rounded to two
                            // decimals. With a net of 900 and a rate of 5, this gives 45.
                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);
                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);
                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            // The sale-tax amount here is the sum of the three displayed amounts.
                            // With 45 + 9 + 4.5, this gives 58.50.
                            y1 = a + b + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            // When only county is also checked, the city amount box is left as it
                            // is here. TotalPayments later recomputes it from the city rate.
                            y = Convert.ToDouble(reader1["StateSaleTax"]);
                            z = Convert.ToDouble(CountyTaxTextBox.Text);

                            y = y + z;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);
                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);


                            y1 = a + b;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                        }
                        else if (CitycheckBox.Checked)
                        {
                            // When only city is also checked, the county amount box is left as it
                            // is here, and the combined rate is the state rate plus the city rate.
                            y = Convert.ToDouble(reader1["StateSaleTax"]);
                            x = Convert.ToDouble(CityTaxTextBox.Text);

                            y = y + x;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);

                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            y1 = a + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                        }

                    }
                    reader1.Close();
                    reader1.Dispose();
                    connection.Close();
                    connection.Dispose();
                }
                else
                {
                    // Unchecking sets the state rate and amount to 0.00 and disables the rate box,
                    // so no state rate can be typed while the state tax is off.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;

                    // The remaining combined rate comes from the county and city boxes, which the
                    // defaults above guarantee are not blank.
                    z = Convert.ToDouble(CountyTaxTextBox.Text);
                    x = Convert.ToDouble(CityTaxTextBox.Text);

                    y = z + x;
                    SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                    // The net price is taken from the discount box as it currently reads.
                    // TotalPayments recomputes the discount amount from the percentage afterwards.
                    b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);
                    c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                    y1 = b + c;

                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                    z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (System.Exception ab)
            {
                // Only the message is shown. Fields written before the failure keep their new
                // text.
                MessageBox.Show(ab.Message);
            }
        }
        /// <summary>
        /// Handles a click on the county check box, and works the same way as StatecheckBox_Click
        /// for the county rate. When it is checked, CountySaleTax from the vendor's row fills the
        /// county box, and figures are combined for whichever of state and city are also checked.
        /// When it is unchecked, the county rate and amount become 0.00 and the county box is
        /// disabled.
        /// </summary>
        private void CountycheckBox_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Blanks become 0.00 so the parses below do not throw on empty text.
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
                // The discount and before-discount boxes must be current before the amounts below
                // read them.
                BeforeDiscountRupee();

                double x = 0;
                double y = 0;
                double z = 0;

                double a = 0;
                double b = 0;
                double c = 0;

                double y1 = 0;
                double z1 = 0;


                if (CountycheckBox.Checked)
                {
                    // The lookup is the same as in the state handler: the vendor code is converted
                    // to decimal and bound by position to the single ? placeholder.
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    string query6 = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
                    OleDbCommand command6 = new OleDbCommand(query6, connection);
                    command6.Parameters.AddWithValue("?", Convert.ToDecimal(VendorCodeTextBox.Text));
                    command6.Connection = connection;
                    connection.Open();
                    OleDbDataReader reader1 = command6.ExecuteReader();
                    // With no matching vendor row, nothing in the if block runs, and only
                    // TotalPayments updates the figures.
                    if (reader1.Read())
                    {
                        // The county rate from the row is shown with two decimals and the box is
                        // enabled again after any earlier uncheck.
                        CountyTaxTextBox.Text = String.Format("{0:0.00}", reader1["CountySaleTax"]);
                        CountyTaxTextBox.Enabled = true;
                        if (StatecheckBox.Checked && CitycheckBox.Checked)
                        {
                            // All three boxes are checked here. State and city rates come from
                            // their boxes, and the county rate comes straight from the row.
                            x = Convert.ToDouble(StateTaxTextBox.Text);
                            y = Convert.ToDouble(reader1["CountySaleTax"]);
                            z = Convert.ToDouble(CityTaxTextBox.Text);

                            x = x + y + z;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", x);

                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);
                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);
                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            y1 = a + b + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            // When only state is also checked, the combined rate is state plus
                            // county, and the city amount box is not changed here.
                            x = Convert.ToDouble(StateTaxTextBox.Text);
                            y = Convert.ToDouble(reader1["CountySaleTax"]);

                            x = x + y;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", x);

                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);


                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);

                            y1 = a + b;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                        }
                        else if (CitycheckBox.Checked)
                        {
                            // When only city is also checked, the combined rate is county plus
                            // city, and the state amount box is not changed here.
                            y = Convert.ToDouble(reader1["CountySaleTax"]);
                            z = Convert.ToDouble(CityTaxTextBox.Text);

                            y = y + z;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);
                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            y1 = b + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                        }

                    }
                    reader1.Close();
                    reader1.Dispose();
                    connection.Close();
                    connection.Dispose();
                }
                else
                {
                    // Unchecking sets the county rate and amount to 0.00 and disables the county
                    // box. The combined rate then becomes state plus city.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;

                    x = Convert.ToDouble(StateTaxTextBox.Text);
                    z = Convert.ToDouble(CityTaxTextBox.Text);

                    y = x + z;
                    SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                    a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);
                    c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                    y1 = a + c;

                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                    z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (System.Exception ab)
            {
                // The error message is shown, and any fields set before the exception stay as they
                // were written.
                MessageBox.Show(ab.Message);
            }
        }
        /// <summary>
        /// Handles a click on the city check box, and works the same way as the state and county
        /// handlers. When it is checked, CitySaleTax from the vendor's row fills the city box and
        /// the figures are combined with the other checked boxes. When it is unchecked, the city
        /// rate and amount become 0.00 and the city box is disabled.
        /// </summary>
        private void CitycheckBox_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Blanks become 0.00 here, as in the other two check-box handlers.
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
                // BeforeDiscountRupee runs before the amounts, as in the other check-box handlers.
                BeforeDiscountRupee();

                double x = 0;
                double y = 0;
                double z = 0;

                double a = 0;
                double b = 0;
                double c = 0;

                double y1 = 0;
                double z1 = 0;


                if (CitycheckBox.Checked)
                {
                    // The vendor row is looked up again for this click. A vendor code that is not
                    // a number throws here and lands in the catch.
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    string query6 = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
                    OleDbCommand command6 = new OleDbCommand(query6, connection);
                    command6.Parameters.AddWithValue("?", Convert.ToDecimal(VendorCodeTextBox.Text));
                    command6.Connection = connection;
                    connection.Open();
                    OleDbDataReader reader1 = command6.ExecuteReader();
                    if (reader1.Read())
                    {
                        // The city rate from the row is shown with two decimals and its box is
                        // enabled again.
                        CityTaxTextBox.Text = String.Format("{0:0.00}", reader1["CitySaleTax"]);
                        CityTaxTextBox.Enabled = true;
                      
                        if (CountycheckBox.Checked && StatecheckBox.Checked)
                        {
                            // All three boxes are checked here. The state and county rates come
                            // from their boxes, and the city rate comes from the row.
                            x = Convert.ToDouble(StateTaxTextBox.Text);
                            y = Convert.ToDouble(CountyTaxTextBox.Text);
                            z = Convert.ToDouble(reader1["CitySaleTax"]);

                            x = x + y + z;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", x);

                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);
                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);
                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            y1 = a + b + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            // When only county is also checked, the combined rate is county plus
                            // city, and the state amount box is not changed here.
                            y = Convert.ToDouble(CountyTaxTextBox.Text);
                            z = Convert.ToDouble(reader1["CitySaleTax"]);

                            y = y + z;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                            b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);
                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            y1 = b + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                        }
                        else if (StatecheckBox.Checked)
                        {
                            // When only state is also checked, the combined rate is state plus
                            // city, and the county amount box is not changed here.
                            x = Convert.ToDouble(StateTaxTextBox.Text);
                            z = Convert.ToDouble(reader1["CitySaleTax"]);

                            x = x + z;
                            SaleTaxlabel.Text = String.Format("{0:0.00}", x);

                            a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);

                            c = Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", c);

                            y1 = a + c;

                            SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                            z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                            TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                        }

                    }
                    reader1.Close();
                    reader1.Dispose();
                    connection.Close();
                    connection.Dispose();
                }
                else
                {
                    // Unchecking sets the city rate and amount to 0.00 and disables the city box.
                    // The combined rate then becomes state plus county.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;


                    y = Convert.ToDouble(CountyTaxTextBox.Text);
                    x = Convert.ToDouble(StateTaxTextBox.Text);

                    y = y + x;
                    SaleTaxlabel.Text = String.Format("{0:0.00}", y);

                    a = Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", a);
                    b = Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", b);

                    y1 = a + b;

                    SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", y1);

                    z1 = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + y1;
                    TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", z1);

                }

                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (System.Exception ab)
            {
                // Parse or database errors are reported by message and not thrown further.
                MessageBox.Show(ab.Message);
            }

        }
        

        /// <summary>
        /// Recomputes every money field from the discount percentage, the three rate texts, the
        /// before-discount amount, the combined rate in SaleTaxlabel and the shipping charge. All
        /// three check-box handlers call it last, as do the discount-percentage and rate text
        /// handlers. Any exception is swallowed, so fields written before the failure keep their
        /// new values and the rest stay as they were.
        /// </summary>
        public void TotalPayments()
        {
            try
            {
                // Local copies let blank rates and a blank percentage count as 0.00 without
                // writing 0.00 into the boxes themselves.
                string DiscountPercenttext = DiscountPercenttextBox.Text;
                string StateTaxTextt = StateTaxTextBox.Text;
                string CountyTaxTextt = CountyTaxTextBox.Text;
                string CityTaxTextt = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttext = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextt = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextt = "0.00";

                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextt = "0.00";

                }
                // Unlike the rates, a blank shipping charge is written back into its box as 0.00.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // The discount amount is a percentage of the before-discount amount, so 10 percent
                // of 1000 is 100. It is written before the tax amounts because each of them reads
                // DiscounttextBox back.
                double Discountrupee = Convert.ToDouble(DiscountPercenttext) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = String.Format("{0:0,0.00}", Discountrupee);
                // Each tax amount applies its rate to the net price, using the discount as
                // displayed and therefore rounded to two decimals. With 1000 - 100 = 900 and a
                // rate of 5, this gives 45.00.
                double StateTaxRupeetext = Convert.ToDouble(StateTaxTextt) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateTaxRupeetext);
                double CountyTaxRupeetext = Convert.ToDouble(CountyTaxTextt) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyTaxRupeetext);
                double CityTaxRupeetext = Convert.ToDouble(CityTaxTextt) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityTaxRupeetext);
                // The sale-tax amount uses the combined rate in SaleTaxlabel, not the sum of the
                // three amounts above, so the label must be set before this call. The rate text
                // handlers set it first. A combined rate of 6.50 on 900 gives 58.50.
                double SaleTaxRupeetext = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", SaleTaxRupeetext);
                
                // The total is the net price plus the sale-tax amount as displayed plus shipping.
                // For example, 900 + 58.50 + 20 = 978.50. A blank before-discount amount throws at
                // the discount step instead.
                double TotalPaymenttext = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (Convert.ToDouble(SaleTaxRupeeTextBox.Text)) + (Convert.ToDouble(ShipChargetextBox.Text));
                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPaymenttext);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when the discount percentage text changes. It calls BeforeDiscountRupee and then
        /// recomputes every amount. TotalPayments never lets an exception out, so this catch only
        /// sees what BeforeDiscountRupee throws.
        /// </summary>
        private void DiscountPercenttextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {

                BeforeDiscountRupee();
                TotalPayments();

               
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Runs when the state rate text changes. It rebuilds the combined rate as state + county +
        /// city before TotalPayments runs, because TotalPayments bases the sale-tax amount on
        /// SaleTaxlabel.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string StateTaxtext = StateTaxTextBox.Text;
                string CountyTaxtext = CountyTaxTextBox.Text;
                string CityTaxtext = CityTaxTextBox.Text;
                // Only the discount percentage is written back as 0.00 here. Blank rates count as
                // zero through the local copies, and the rate boxes stay blank.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxtext = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxtext = "0.00";

                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxtext = "0.00";

                }

                BeforeDiscountRupee();
                // A rate that is not yet a number, such as a lone "." while typing, throws here.
                // The handler then ends silently, and the label and totals keep their last good
                // values.
                double a = Convert.ToDouble(StateTaxtext);
                double b = Convert.ToDouble(CountyTaxtext);
                double c = Convert.ToDouble(CityTaxtext);
                double d = a + b + c;
                // The label is formatted without group separators so that TotalPayments can parse
                // it as a plain rate.
                SaleTaxlabel.Text = String.Format("{0:0.00}", d);
                TotalPayments();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Runs when the county rate text changes and follows the same steps as
        /// StateTaxTextBox_TextChanged. All three rate handlers add the same three rates, so the
        /// label does not depend on which box changed.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string StateTaxtext = StateTaxTextBox.Text;
                string CountyTaxtext = CountyTaxTextBox.Text;
                string CityTaxtext = CityTaxTextBox.Text;
                // Only the discount percentage is written back as 0.00, and blank rates count as
                // zero locally.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxtext = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxtext = "0.00";

                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxtext = "0.00";

                }
                // BeforeDiscountRupee runs before the combined rate and totals are refreshed.
                BeforeDiscountRupee();
                double a = Convert.ToDouble(StateTaxtext);
                double b = Convert.ToDouble(CountyTaxtext);
                double c = Convert.ToDouble(CityTaxtext);
                double d = a + b + c;
                SaleTaxlabel.Text = String.Format("{0:0.00}", d);
                TotalPayments();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Runs when the city rate text changes and follows the same steps as the state and county
        /// rate handlers, ending in TotalPayments.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string StateTaxtext = StateTaxTextBox.Text;
                string CountyTaxtext = CountyTaxTextBox.Text;
                string CityTaxtext = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxtext = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxtext = "0.00";

                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxtext = "0.00";

                }
                // The label is refreshed here before TotalPayments reads it.
                BeforeDiscountRupee();
                double a = Convert.ToDouble(StateTaxtext);
                double b = Convert.ToDouble(CountyTaxtext);
                double c = Convert.ToDouble(CityTaxtext);
                double d = a + b + c;
                SaleTaxlabel.Text = String.Format("{0:0.00}", d);
                TotalPayments();
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Runs when the before-discount amount changes and repeats TotalPayments' arithmetic
        /// inline, without calling BeforeDiscountRupee. If the new amount is blank or not a number,
        /// the discount step throws. Every derived field then keeps its old value, except that a
        /// blank shipping charge has already been set to 0.00.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // As in TotalPayments, blank percentages and rates count as zero only through
                // these local copies.
                string DiscountPercenttext = DiscountPercenttextBox.Text;
                string StateTaxTextt = StateTaxTextBox.Text;
                string CountyTaxTextt = CountyTaxTextBox.Text;
                string CityTaxTextt = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttext = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextt = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextt = "0.00";

                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextt = "0.00";

                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // The discount is a percentage of the new amount. For example, 10 percent of 2000
                // gives 200.00, which each tax amount below then reads back.
                double Discountrupee = Convert.ToDouble(DiscountPercenttext) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = String.Format("{0:0,0.00}", Discountrupee);
                double StateTaxRupeetext = Convert.ToDouble(StateTaxTextt) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateTaxRupeetext);
                double CountyTaxRupeetext = Convert.ToDouble(CountyTaxTextt) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountyTaxRupeetext);
                double CityTaxRupeetext = Convert.ToDouble(CityTaxTextt) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CityTaxRupeetext);
                // This uses the combined rate in SaleTaxlabel, so it reflects whatever the rate
                // handlers or check-box handlers last wrote there.
                double SaleTaxRupeetext = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", SaleTaxRupeetext);
               
                // The total is the net price plus the displayed sale-tax amount plus shipping. For
                // example, 1800 + 117 + 0 = 1,917.00.
                double TotalPaymenttext = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (Convert.ToDouble(SaleTaxRupeeTextBox.Text)) + (Convert.ToDouble(ShipChargetextBox.Text));
                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPaymenttext);
            }
            catch (System.Exception)
            {

            }
        }
    }
}
