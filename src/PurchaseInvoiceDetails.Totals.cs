/*
 * Recomputes the money fields of a purchase invoice form when quantities, prices, the discount,
 * the tax rates or the tax checkboxes change. DataGridValueUpdated turns the grid rows into line
 * totals and a pre-discount sum in BeforeDiscounttextBox. TotalPayments then works out the
 * discount, the per-level tax amounts, the sale tax, the total and the balance from that sum and
 * the percentage boxes. The state, county and city checkbox handlers either load their rate for
 * the current vendor and serial number from PurchaseInvoiceInfo, or zero and disable the rate box.
 * Unless an exception is raised, each of them ends by calling TotalPayments. SaleTaxlabel holds
 * the combined percentage and is the only rate TotalPayments applies to the sale tax, so the
 * handlers set it before calling TotalPayments.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class PurchaseInvoiceDetails : Form
    {
        /// <summary>
        /// Works out every figure below the line items from BeforeDiscounttextBox and the
        /// percentage boxes, and writes each result back as grouped text with two decimals. Later
        /// steps read earlier results back from their text boxes rather than from locals, so each
        /// step works on the rounded value that is shown. Example: before discount 1,000.00,
        /// discount 10, state 5, county 2, city 1, SaleTaxlabel 8.00, shipping 20 and paid 500 give
        /// a discount of 100.00, taxes of 45.00, 18.00 and 9.00, sale tax 72.00, a total of 992.00
        /// and a balance of 492.00.
        /// </summary>
        public void TotalPayments()
        {
            // Any failure from here on is swallowed by the empty catch and no message is shown.
            // Fields written before the failing step keep their new values, and the rest keep
            // their old ones.
            try
            {
                // A blank percentage box counts as zero only in these locals, and the box itself
                // stays blank. The shipping box below is different: it is overwritten with 0.00
                // because its text is parsed directly later.
                string discountPerCent, stateTextBox, countyTextBox, cityTextBox;

                discountPerCent = DiscountPercenttextBox.Text;
                stateTextBox = StateTaxTextBox.Text;
                countyTextBox = CountyTaxTextBox.Text;
                cityTextBox = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    discountPerCent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    stateTextBox = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countyTextBox = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTextBox = "0.00";
                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                double discountPer, stateTax, countyTax, cityTax, discount, stateTaxInRupee, countryTaxInRupee, cityTaxInRupee, saleTaxInRupee, totalPayment, balance;

                discountPer = Convert.ToDouble(discountPerCent);
                stateTax = Convert.ToDouble(stateTextBox);
                countyTax = Convert.ToDouble(countyTextBox);
                cityTax = Convert.ToDouble(cityTextBox);

                //Discount Amount
                discount = (discountPer / 100) * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", discount);

                //State Tax
                stateTaxInRupee = (stateTax / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                // The state, county and city amounts each apply their own percentage to the
                // discounted amount, for example 5 percent of 900.00 is 45.00. These amounts are
                // only displayed and do not feed the total.
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                //CountyTax
                countryTaxInRupee = (countyTax / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                //City Tax
                cityTaxInRupee = (cityTax / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                //Sale Tax
                saleTaxInRupee = ((Convert.ToDouble(SaleTaxlabel.Text) / 100) *
                    (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                // The sale tax uses the combined rate in SaleTaxlabel, not the three amounts
                // above. With rates summing to 8.00 on 900.00 it is 72.00, which matches 45.00 +
                // 18.00 + 9.00 up to rounding.
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                //Total Amount
                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                // The total is the discounted amount plus sale tax plus shipping: 1,000.00 −
                // 100.00 + 72.00 + 20.00 = 992.00. Sale tax and shipping are read from their
                // boxes, so a shipping charge typed by the user enters here.
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);

                //Balance
                balance = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                // The paid text goes through MyFunctions.Conc_Val_Str before parsing, and the
                // balance is read from the rounded total text. The balance becomes negative when
                // the amount paid exceeds the total, for example total 992.00 and paid 1,000.00
                // give −8.
                BalancetextBox.Text = string.Format("{0:0,0.00}", balance);
            }
            catch
            { }
        }

        /// <summary>
        /// When the state checkbox is checked, loads this invoice's state rate from the database
        /// and recomputes the taxes together with whichever of county and city is also checked.
        /// When it is unchecked, clears and disables the state rate and recomputes from county and
        /// city alone. Either path ends in TotalPayments, which rewrites the total with shipping
        /// and the balance. Any exception is reported in a message box.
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

                BeforeDiscountRupee();
                // Every local starts at zero. Only the rates and amounts of the levels that apply
                // in the chosen branch are set.
                double staTax = 0, countryTax = 0, cityTax = 0, saleTax = 0, stateTaxInRupee = 0, countryTaxInRupee = 0, cityTaxInRupee = 0, saleTaxInRupee = 0, totalPayment = 0;

                if (StatecheckBox.Checked == true)
                {
                    saleTax = 0;

                    // A new connection, command and reader are made on each click. The row is
                    // chosen by InvoiceVendorCode and the serial number in SNotextBox.
                    OleDbConnection thisConnection = new OleDbConnection(connectionString);
                    // Open the database using the connection 
                    String selectString = "SELECT * " +
                                "FROM PurchaseInvoiceInfo" +
                                " WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand selectCommand = new OleDbCommand(selectString, thisConnection);
                    // OleDb binds ? placeholders by position, not by name, so these AddWithValue
                    // calls must stay in the same order as VendorCode and SNo in the query. The @
                    // names play no part in the matching.
                    selectCommand.Parameters.AddWithValue("@VendorCode", InvoiceVendorCode);
                    selectCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);

                    selectCommand.Connection = thisConnection;
                    thisConnection.Open();

                    OleDbDataReader myReader = selectCommand.ExecuteReader();

                    // Only the first matching row is read. If no row matches, neither the rate
                    // boxes nor the totals change in this branch, and only the TotalPayments call
                    // at the end recalculates.
                    if (myReader.Read() == true)
                    {
                        // Setting this text raises StateTaxTextBox_TextChanged, which runs
                        // TotalPayments with shipping included. The branch below then writes
                        // TotalPaymenttextBox again, without shipping, until TotalPayments at the end.
                        StateTaxTextBox.Text = string.Format("{0:0.00}", myReader["StateSalesTaxPercent"]);
                        // The rate box is editable only while its level is checked, because the
                        // unchecked branch disables it.
                        StateTaxTextBox.Enabled = true;

                        // The case with both county and city checked is tested first, so at most
                        // one of the three cases below runs. If neither is checked, none runs
                        // here, and the state-only figures come from the text change and
                        // TotalPayments.
                        if (CountycheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            // The state rate comes straight from the row. The county and city
                            // rates come from their boxes, which hold whatever the user or their
                            // own checkbox handlers last put there.
                            staTax = Convert.ToDouble(myReader["StateSalesTaxPercent"]);
                            countryTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            cityTax = Convert.ToDouble(CityTaxTextBox.Text);

                            saleTax = staTax + countryTax + cityTax;
                            // SaleTaxlabel must hold the combined rate because TotalPayments
                            // applies it to compute the sale tax, for example 5.00 + 2.00 + 1.00 =
                            // 8.00.
                            SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + County Tax + City Tax

                            // Reads the state rate back from the text just written from the row,
                            // so it is the two-decimal value shown.
                            stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                            //CountyTax
                            countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                            //City Tax
                            cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                            //Sale Tax = State Tax + County Tax + City Tax
                            saleTaxInRupee = stateTaxInRupee + countryTaxInRupee + cityTaxInRupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                            //Total Amount
                            totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                            saleTaxInRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                        }
                        else
                        {
                            if (CountycheckBox.Checked == true)
                            {
                                // This case is state and county with city unchecked, for example
                                // 5.00 + 2.00 = 7.00, giving 45.00 + 18.00 = 63.00 on 900.00.
                                staTax = Convert.ToDouble(myReader["StateSalesTaxPercent"]);
                                countryTax = Convert.ToDouble(CountyTaxTextBox.Text);

                                saleTax = staTax + countryTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + County Tax

                                stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                                //CountyTax
                                countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                                //Sale Tax = State Tax + County Tax
                                saleTaxInRupee = stateTaxInRupee + countryTaxInRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                                //Total Amount
                                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                                saleTaxInRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                            }
                            if (CitycheckBox.Checked == true)
                            {
                                // This case is state and city with county unchecked, for example
                                // 5.00 + 1.00 = 6.00, giving 45.00 + 9.00 = 54.00 on 900.00.
                                staTax = Convert.ToDouble(myReader["StateSalesTaxPercent"]);
                                cityTax = Convert.ToDouble(CityTaxTextBox.Text);

                                saleTax = staTax + cityTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + City Tax

                                stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                                //City Tax
                                cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                                //Sale Tax = State Tax + City Tax
                                saleTaxInRupee = stateTaxInRupee + cityTaxInRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                                //Total Amount
                                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                                saleTaxInRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                            }
                        }
                    }
                    myReader.Close();
                    myReader.Dispose();

                    thisConnection.Close();
                    thisConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes both the state rate and its amount and disables the box,
                    // so the state level adds nothing to the label or the total.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;

                    // The county and city boxes are used as they stand. A level whose own checkbox
                    // handler last unchecked it holds 0.00 and so adds nothing.
                    countryTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    cityTax = Convert.ToDouble(CityTaxTextBox.Text);

                    // For example county 2.00 + city 1.00 gives 3.00, and on 900.00 the amounts
                    // are 18.00 + 9.00 = 27.00.
                    saleTax = countryTax + cityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //County Tax + City Tax
                    //CountyTax
                    countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                    //City Tax
                    cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                    //Sale Tax = County Tax + City Tax
                    saleTaxInRupee = countryTaxInRupee + cityTaxInRupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                    //Total Amount
                    totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                    saleTaxInRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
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
        /// When the county checkbox is checked, loads the county rate from CountySalesTaxPercent
        /// for this invoice and recomputes with whichever of state and city is also checked. When
        /// it is unchecked, zeroes and disables the county rate and recomputes from state and city.
        /// It ends in TotalPayments, which adds shipping and updates the balance.
        /// </summary>
        private void CountycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Blanks become 0.00 so the boxes parsed below always hold numeric text.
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
                double staTax = 0, countryTax = 0, cityTax = 0, saleTax = 0, stateTaxInRupee = 0, countryTaxInRupee = 0, cityTaxInRupee = 0, saleTaxInRupee = 0, totalPayment = 0;

                if (CountycheckBox.Checked == true)
                {
                    OleDbConnection thisConnection = new OleDbConnection(connectionString);
                    // Open the database using the connection 
                    String selectString = "SELECT * " +
                                "FROM PurchaseInvoiceInfo" +
                                " WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand selectCommand = new OleDbCommand(selectString, thisConnection);
                    // The parameters bind by position, as in the state handler: VendorCode first,
                    // then SNo.
                    selectCommand.Parameters.AddWithValue("@VendorCode", InvoiceVendorCode);
                    selectCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);

                    selectCommand.Connection = thisConnection;
                    thisConnection.Open();

                    OleDbDataReader myReader = selectCommand.ExecuteReader();

                    // With no matching row, the county box and totals are left as they were until
                    // TotalPayments runs.
                    if (myReader.Read() == true)
                    {
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", myReader["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;

                        // All three levels apply here. The state and city rates are read from
                        // their boxes and the county rate from the row.
                        if (StatecheckBox.Checked == true && CitycheckBox.Checked == true)
                        {
                            staTax = Convert.ToDouble(StateTaxTextBox.Text);
                            countryTax = Convert.ToDouble(myReader["CountySalesTaxPercent"]);
                            cityTax = Convert.ToDouble(CityTaxTextBox.Text);

                            saleTax = staTax + countryTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + County Tax + City Tax

                            stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                            //CountyTax
                            countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                            //City Tax
                            cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                            //Sale Tax = State Tax + County Tax + City Tax
                            saleTaxInRupee = stateTaxInRupee + countryTaxInRupee + cityTaxInRupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                            //Total Amount
                            totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                            saleTaxInRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                        }
                        else
                        {
                            // This case is state and county with city unchecked. The state rate
                            // comes from its box and the county rate from the row.
                            if (StatecheckBox.Checked == true)
                            {
                                staTax = Convert.ToDouble(StateTaxTextBox.Text);
                                countryTax = Convert.ToDouble(myReader["CountySalesTaxPercent"]);

                                saleTax = staTax + countryTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + County Tax

                                stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                                //CountyTax
                                countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                                //Sale Tax = State Tax + County Tax
                                saleTaxInRupee = stateTaxInRupee + countryTaxInRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                                //Total Amount
                                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                                saleTaxInRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                            }
                            // This case is county and city with state unchecked, so the state
                            // amount is not part of the sale tax, for example 2.00 + 1.00 = 3.00.
                            if (CitycheckBox.Checked == true)
                            {
                                countryTax = Convert.ToDouble(myReader["CountySalesTaxPercent"]);
                                cityTax = Convert.ToDouble(CityTaxTextBox.Text);

                                saleTax = countryTax + cityTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //County Tax + City Tax

                                //CountyTax
                                countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                                //City Tax
                                cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                                //Sale Tax = County Tax + City Tax
                                saleTaxInRupee = countryTaxInRupee + cityTaxInRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                                //Total Amount
                                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                                saleTaxInRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                            }
                        }
                    }
                    myReader.Close();
                    myReader.Dispose();

                    thisConnection.Close();
                    thisConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes the county rate and amount and disables the box, leaving
                    // state plus city.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;

                    staTax = Convert.ToDouble(StateTaxTextBox.Text);
                    cityTax = Convert.ToDouble(CityTaxTextBox.Text);

                    // For example state 5.00 + city 1.00 gives 6.00, and on 900.00 the amounts are
                    // 45.00 + 9.00 = 54.00.
                    saleTax = staTax + cityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + City Tax

                    stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                    //City Tax
                    cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                    //Sale Tax = State Tax + City Tax
                    saleTaxInRupee = stateTaxInRupee + cityTaxInRupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                    //Total Amount
                    totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                    saleTaxInRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Reports the failure text, whether from the database or from an unparsable or
                // DBNull rate.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// When the city checkbox is checked, loads the city rate from CitySalesTaxPercent for this
        /// invoice and recomputes with whichever of state and county is also checked. When it is
        /// unchecked, zeroes and disables the city rate and recomputes from state and county. It
        /// ends in TotalPayments for shipping and the balance.
        /// </summary>
        private void CitycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank boxes are set to 0.00 before any of them is parsed.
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
                double staTax = 0, countryTax = 0, cityTax = 0, saleTax = 0, stateTaxInRupee = 0, countryTaxInRupee = 0, cityTaxInRupee = 0, saleTaxInRupee = 0, totalPayment = 0;

                if (CitycheckBox.Checked == true)
                {
                    OleDbConnection thisConnection = new OleDbConnection(connectionString);
                    // Open the database using the connection 
                    String selectString = "SELECT * " +
                                "FROM PurchaseInvoiceInfo" +
                                " WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand selectCommand = new OleDbCommand(selectString, thisConnection);
                    selectCommand.Parameters.AddWithValue("@VendorCode", InvoiceVendorCode);
                    // Positional binding again: the order VendorCode, SNo must match the ? order
                    // in the query.
                    selectCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);

                    selectCommand.Connection = thisConnection;
                    thisConnection.Open();

                    OleDbDataReader myReader = selectCommand.ExecuteReader();

                    // Only the first matching row counts. Without one, the city figures stay
                    // unchanged until TotalPayments.
                    if (myReader.Read() == true)
                    {
                        CityTaxTextBox.Text = string.Format("{0:0.00}", myReader["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;

                        // All three levels apply. The state and county rates come from their boxes
                        // and the city rate from the row.
                        if (CountycheckBox.Checked == true && StatecheckBox.Checked == true)
                        {
                            staTax = Convert.ToDouble(StateTaxTextBox.Text);
                            countryTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            cityTax = Convert.ToDouble(myReader["CitySalesTaxPercent"]);

                            saleTax = staTax + countryTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + County Tax + City Tax

                            stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                            //CountyTax
                            countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                            //City Tax
                            cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                            //Sale Tax = State Tax + County Tax + City Tax
                            saleTaxInRupee = stateTaxInRupee + countryTaxInRupee + cityTaxInRupee;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                            //Total Amount
                            totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                            saleTaxInRupee;
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                        }
                        else
                        {
                            // This case is county and city with state unchecked, so no state
                            // amount is added.
                            if (CountycheckBox.Checked == true)
                            {
                                countryTax = Convert.ToDouble(CountyTaxTextBox.Text);
                                cityTax = Convert.ToDouble(myReader["CitySalesTaxPercent"]);

                                saleTax = countryTax + cityTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //County Tax + City Tax

                                //CountyTax
                                countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                                //City Tax
                                cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                                //Sale Tax = County Tax + City Tax
                                saleTaxInRupee = countryTaxInRupee + cityTaxInRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                                //Total Amount
                                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                                saleTaxInRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                            }
                            // This case is state and city with county unchecked, for example 5.00
                            // + 1.00 = 6.00.
                            if (StatecheckBox.Checked == true)
                            {
                                staTax = Convert.ToDouble(StateTaxTextBox.Text);
                                cityTax = Convert.ToDouble(myReader["CitySalesTaxPercent"]);

                                saleTax = staTax + cityTax;
                                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //State Tax + City Tax

                                stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                                //City Tax
                                cityTaxInRupee = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", cityTaxInRupee);
                                //Sale Tax = State Tax + City Tax
                                saleTaxInRupee = stateTaxInRupee + cityTaxInRupee;
                                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                                //Total Amount
                                totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                                saleTaxInRupee;
                                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                            }
                        }
                    }
                    myReader.Close();
                    myReader.Dispose();

                    thisConnection.Close();
                    thisConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes the city rate and amount and disables the box, leaving
                    // state plus county.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;

                    countryTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    staTax = Convert.ToDouble(StateTaxTextBox.Text);

                    // For example county 2.00 + state 5.00 gives 7.00, and on 900.00 the sale tax
                    // is 18.00 + 45.00 = 63.00.
                    saleTax = countryTax + staTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", saleTax); //County Tax + State Tax

                    stateTaxInRupee = (Convert.ToDouble(StateTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", stateTaxInRupee);
                    //CountyTax
                    countryTaxInRupee = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", countryTaxInRupee);
                    //Sale Tax = State Tax + County Tax
                    saleTaxInRupee = stateTaxInRupee + countryTaxInRupee;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saleTaxInRupee);

                    //Total Amount
                    totalPayment = (Convert.ToDouble(BeforeDiscounttextBox.Text)) - Convert.ToDouble(DiscounttextBox.Text) +
                    saleTaxInRupee;
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totalPayment);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Reports the failure text from the database, a parse or a DBNull rate column.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Renumbers the grid rows, then normalises each row's quantity and price, writes quantity
        /// × price into column 4 and puts the running sum into BeforeDiscounttextBox. For example
        /// rows of 3 × 12.50 and 2 × 100 give line totals 37.50 and 200.00 and a pre-discount sum
        /// of 237.50.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                // Writing cell values below can lead back into this method. While the flag is set,
                // a nested call returns at once instead of reformatting the grid again.
                if (DataGridValueUpdated_flag == true)
                {
                    return;
                }
                DataGridValueUpdated_flag = true;

                for (int loop = 0; loop < InvoiceDataGridView.Rows.Count; loop++)
                {
                    // Column 0 receives a 1-based row number, so after a row is deleted the
                    // numbering closes up.
                    InvoiceDataGridView.Rows[loop].Cells[0].Value = (loop + 1);
                }

                double totalPrice = 0;
                double masterTotal = 0;

                for (int loop = 0; loop < InvoiceDataGridView.Rows.Count; loop++)
                {
                    String qtyValue, priceValue;

                    // An empty quantity or price cell counts as 0, so that row's total is 0.00 and
                    // it adds nothing to the sum.
                    if (InvoiceDataGridView[2, loop].Value == null)
                    {
                        qtyValue = "0";
                    }
                    else
                    {
                        // Cell text goes through MyFunctions.Conc_Val_Str before parsing, as the
                        // paid amount does in TotalPayments.
                        qtyValue = MyFunctions.Conc_Val_Str(InvoiceDataGridView[2, loop].Value.ToString());
                    }
                    if (InvoiceDataGridView[3, loop].Value == null)
                    {
                        priceValue = "0";
                    }
                    else
                    {
                        priceValue = MyFunctions.Conc_Val_Str(InvoiceDataGridView[3, loop].Value.ToString());
                    }

                    // A value that still does not parse throws here. The catch then clears the
                    // guard, and this row and the rows after it keep their old values.
                    double qty = Convert.ToDouble(qtyValue);
                    double price = Convert.ToDouble(priceValue);
                    totalPrice = qty * price;

                    // Quantity and price are written back as formatted text, so on the next pass
                    // the parse reads them from those strings.
                    InvoiceDataGridView.Rows[loop].Cells[2].Value = string.Format("{0:0.00}", qty);
                    InvoiceDataGridView.Rows[loop].Cells[3].Value = string.Format("{0:0,0.00}", price);

                    // The line total is the unrounded product, shown to two decimals, for example
                    // 3 × 12.5 = 37.50.
                    InvoiceDataGridView.Rows[loop].Cells[4].Value = string.Format("{0:0,0.00}", totalPrice);

                    masterTotal = masterTotal + totalPrice;
                    // The pre-discount box is rewritten on every row and holds the full sum only
                    // after the last row. With no rows at all it keeps its previous value.
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", masterTotal);

                    DataGridValueUpdated_flag = false;
                }
                // Clearing the guard at the end lets the next edit run this method again.
                DataGridValueUpdated_flag = false;
            }
            catch (Exception)
            {//Only clear the guard - To Avoid the Error in 1st Time
                DataGridValueUpdated_flag = false;
            }
        }

        private void InvoiceDataGridView_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recalculates on every edit of the discount percentage. Text that cannot be parsed, such
        /// as a lone minus sign, is ignored until a later keystroke makes it valid.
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
        /// Rebuilds SaleTaxlabel as the sum of the three rate boxes, with blanks counted as zero,
        /// then recalculates all totals. For example 6.25 + 1.50 + 0.75 gives 8.50. Errors from
        /// partial input are discarded.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string staTax, countryTax, cityTax;
                staTax = StateTaxTextBox.Text;
                countryTax = CountyTaxTextBox.Text;
                cityTax = CityTaxTextBox.Text;

                // Only the discount box is written back. Blank tax boxes are zeroed just in the
                // locals, so the user's empty box is left as it is.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    staTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countryTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTax = "0.00";
                }

                BeforeDiscountRupee();
                double staTaxValue, countryTaxValue, cityTaxValue, saleTaxLabel;

                staTaxValue = Convert.ToDouble(staTax);
                countryTaxValue = Convert.ToDouble(countryTax);
                cityTaxValue = Convert.ToDouble(cityTax);

                saleTaxLabel = staTaxValue + countryTaxValue + cityTaxValue;
                // The label must be set before TotalPayments, which reads it to work out the sale
                // tax.
                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTaxLabel);

                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does the same work as the state rate handler: it sums all three rate boxes into
        /// SaleTaxlabel and recalculates. An edit to any rate box therefore produces the same
        /// combined rate.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string staTax, countryTax, cityTax;
                staTax = StateTaxTextBox.Text;
                countryTax = CountyTaxTextBox.Text;
                cityTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    staTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countryTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTax = "0.00";
                }

                BeforeDiscountRupee();
                double staTaxValue, countryTaxValue, cityTaxValue, saleTaxLabel;

                staTaxValue = Convert.ToDouble(staTax);
                countryTaxValue = Convert.ToDouble(countryTax);
                cityTaxValue = Convert.ToDouble(cityTax);

                saleTaxLabel = staTaxValue + countryTaxValue + cityTaxValue;
                // The label is updated before TotalPayments, because the sale tax is computed from
                // it.
                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTaxLabel);

                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sums the three rate boxes, with blanks as zero, into SaleTaxlabel and recalculates, just
        /// as the state and county rate handlers do. Parse errors while the user is typing are
        /// ignored.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string staTax, countryTax, cityTax;
                staTax = StateTaxTextBox.Text;
                countryTax = CountyTaxTextBox.Text;
                cityTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    staTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countryTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTax = "0.00";
                }

                BeforeDiscountRupee();
                double staTaxValue, countryTaxValue, cityTaxValue, saleTaxLabel;

                staTaxValue = Convert.ToDouble(staTax);
                countryTaxValue = Convert.ToDouble(countryTax);
                cityTaxValue = Convert.ToDouble(cityTax);

                saleTaxLabel = staTaxValue + countryTaxValue + cityTaxValue;
                // TotalPayments depends on this label, so it is written first, for example 5.00 +
                // 2.00 + 1.00 = 8.00.
                SaleTaxlabel.Text = string.Format("{0:0.00}", saleTaxLabel);

                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
    }
}
