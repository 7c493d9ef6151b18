/*
 * Recalculates the tax and payment figures of a purchase delivery shown on the form, and sets how
 * the previous and next record buttons look. The three checkbox handlers look up the record's
 * stored state, county or city rate by vendor code and serial number. They then derive each tax
 * amount, the summed sales tax and the payment total. The TextChanged handlers redo the sums from
 * the rates as typed. The form's text boxes are the only shared state: each step writes formatted
 * text that later steps parse back.
 */
namespace TaldeVio
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using TaldeVio;
    using System.Web;

	public partial class SearchPurchaseDelivery : Form
	{
		#region----------- StateCheckBox  -------------
		/// <summary>
		/// Toggles the state rate. When checked, the rate comes from the stored
		/// PurchaseDeliveryInfo row, and the tax figures are recomputed for whichever of the county
		/// and city boxes are also checked. When cleared, state tax is zeroed and only county and
		/// city count. Any exception, such as a non-numeric vendor code or amount, is shown in a
		/// message box, and fields written before it keep their new text.
		/// </summary>
		private void StatecheckBox_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(DiscountPercenttextBox.Text=="")
				{
					DiscountPercenttextBox.Text="0.00";
				}
				if(StateTaxTextBox.Text=="")
				{
					StateTaxTextBox.Text="0.00";
				}
				if(CountyTaxTextBox.Text=="")
				{
					CountyTaxTextBox.Text="0.00";
				}
				if(CityTaxTextBox.Text=="")
				{
					CityTaxTextBox.Text="0.00";
				}
				// Runs before any amount below is read from BeforeDiscounttextBox and
				// DiscounttextBox.
				this.BeforeDiscountRupee();

				// Every tax amount is a percentage of the discounted price, that is the
				// before-discount amount minus the discount. For example, 1,000.00 less 100.00
				// with state 5, county 2 and city 1 gives 45.00, 18.00 and 9.00, a sales tax of
				// 72.00 and a total of 972.00.
				double stateTax=0.00,countyTax=0.00,cityTax=0.00,totalTax=0.00,SRupeeAmount=0.00,CRupeeAmount=0.00,CiRupeeAmount=0.00,totalRupee=0.00,totale=0.00;
				if(StatecheckBox.Checked)
				{
					totalTax=0.00;
                    OleDbConnection connection = new OleDbConnection(connectionString);
				    // OleDb binds ? placeholders by position, not by name, so the parameters must
				    // be added in the order they appear in the query: vendor code first, then
				    // serial number.
				    string cmdText="SELECT * FROM PurchaseDeliveryInfo WHERE VendorCode = ? AND SNo = ?";
				    OleDbCommand cmd = new OleDbCommand(cmdText, connection);
                    // The vendor code is sent as a double, so a blank or non-numeric
                    // VendorCodeTextBox throws here, before the connection is opened.
                    cmd.Parameters.AddWithValue("VendorCode", Convert.ToDouble(VendorCodeTextBox.Text));
                    cmd.Parameters.AddWithValue("SNo", SNotextBox.Text);
					cmd.Connection=connection;
					connection.Open();
					OleDbDataReader dr=cmd.ExecuteReader();
					// Only the first matching row is used. If there is none, no rate or amount is
					// changed in this block, and only TotalPayments below runs on the existing
					// values.
					if(dr.Read())
					{
                        // The stored rate replaces whatever was typed. The box is re-enabled
                        // because clearing the checkbox disables it.
                        StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSalesTaxPercent"]);
						StateTaxTextBox.Enabled=true;
						// Only the state rate comes from the database; the county and city rates
						// are taken from their text boxes as they stand. If neither is checked,
						// none of these branches runs and only the rate box is refilled.
						if(CountycheckBox.Checked && CitycheckBox.Checked)
						{
							stateTax=Convert.ToDouble(dr["StateSalesTaxPercent"]);
							countyTax=Convert.ToDouble(CountyTaxTextBox.Text);
							cityTax=Convert.ToDouble(CityTaxTextBox.Text);
							totalTax=stateTax+countyTax+cityTax;
							// SaleTaxlabel holds the combined percentage, not an amount;
							// BeforeDiscounttextBox_TextChanged reads it back as a rate.
							SaleTaxlabel.Text=string.Format("{0:0.00}",totalTax);
							SRupeeAmount=( Convert.ToDouble(StateTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							StateTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",SRupeeAmount);
							CRupeeAmount=( Convert.ToDouble(CountyTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							CountyTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",CRupeeAmount);
							CiRupeeAmount=( Convert.ToDouble(CityTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							CityTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",CiRupeeAmount);
							totalRupee=SRupeeAmount+CRupeeAmount+CiRupeeAmount;
							SaleTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",totalRupee);
							// totale is the discounted price plus all included taxes, still
							// without shipping.
							totale=( Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
							TotalPaymenttextBox.Text=string.Format("{0:0,0.00}",totale);
						}
						else if(CountycheckBox.Checked)
						{
							stateTax=Convert.ToDouble(dr["StateSalesTaxPercent"]);
							countyTax=Convert.ToDouble(CountyTaxTextBox.Text);
							totalTax=stateTax+countyTax;
							SaleTaxlabel.Text=string.Format("{0:0.00}",totalTax);
							SRupeeAmount=( Convert.ToDouble(StateTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							StateTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",SRupeeAmount);
							CRupeeAmount=( Convert.ToDouble(CountyTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							CountyTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",CRupeeAmount);
							totalRupee=SRupeeAmount+CRupeeAmount;
							SaleTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",totalRupee);
							totale=( Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
							TotalPaymenttextBox.Text=string.Format("{0:0,0.00}",totale);
						}
						else if(CitycheckBox.Checked)
						{
							stateTax=Convert.ToDouble(dr["StateSalesTaxPercent"]);
							cityTax=Convert.ToDouble(CityTaxTextBox.Text);
							totalTax=stateTax+cityTax;
							SaleTaxlabel.Text=string.Format("{0:0.00}",totalTax);
							SRupeeAmount=( Convert.ToDouble(StateTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							StateTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",SRupeeAmount);
							CiRupeeAmount=( Convert.ToDouble(CityTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
							CityTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",CiRupeeAmount);
							totalRupee=SRupeeAmount+CiRupeeAmount;
							SaleTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",totalRupee);
							totale=( Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
							TotalPaymenttextBox.Text=string.Format("{0:0,0.00}",totale);
						}
					}
					// The reader is closed before the connection it reads from.
					dr.Close();
					dr.Dispose();
					connection.Close();
					connection.Dispose();
				}
				else
				{
					// Clearing the box zeroes both the state rate and its amount and disables the
					// box, so the county and city amounts alone make up the sales tax.
					StateTaxTextBox.Text="0.00";
					StateTaxRupeeTextBox.Text="0.00";
					StateTaxTextBox.Enabled=false;
					countyTax=Convert.ToDouble(CountyTaxTextBox.Text);
					cityTax=Convert.ToDouble(CityTaxTextBox.Text);
					totalTax=countyTax+cityTax;
					SaleTaxlabel.Text=string.Format("{0:0.00}",totalTax);
					CRupeeAmount=( Convert.ToDouble(CountyTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
					CountyTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",CRupeeAmount);
					CiRupeeAmount=( Convert.ToDouble(CityTaxTextBox.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
					CityTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",CiRupeeAmount);
					totalRupee=CRupeeAmount+CiRupeeAmount;
					SaleTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",totalRupee);
					totale=( Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
					TotalPaymenttextBox.Text=string.Format("{0:0,0.00}",totale);
				}
				// The branches above total without the shipping charge; TotalPayments adds it.
				TotalPayments();
			}
			catch(Exception ex)
			{
				// The message is shown and the handler ends here, so TotalPayments is not called
				// after a failure.
				MessageBox.Show(ex.Message);	
			}
		}
		#endregion

		/// <summary>
		/// Follows the state handler's flow with county in its place. When checked, the stored
		/// CountySalesTaxPercent fills the county box, and the figures are recomputed using the
		/// state and city rates from their boxes. When cleared, the county rate and amount are
		/// zeroed.
		/// </summary>
		private void CountycheckBox_Click(object sender, System.EventArgs e)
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
                this.BeforeDiscountRupee();

                double stateTax = 0.00, countyTax = 0.00, cityTax = 0.00, totalTax = 0.00, SRupeeAmount = 0.00, CRupeeAmount = 0.00, CiRupeeAmount = 0.00, totalRupee = 0.00, totale = 0.00;
                if (CountycheckBox.Checked)
                {
                    // This is the same parameterised lookup as in the state handler; only the
                    // CountySalesTaxPercent column of the matched row is used.
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    string cmdText = "SELECT * FROM PurchaseDeliveryInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue("VendorCode", Convert.ToDouble(VendorCodeTextBox.Text));
                    cmd.Parameters.AddWithValue("SNo", SNotextBox.Text);
                    cmd.Connection = connection;
                    connection.Open();
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySalesTaxPercent"]);
                        CountyTaxTextBox.Enabled = true;
                        // Branch order matters: the case with both other boxes checked is tested
                        // first, because the single-box tests after it would also match that case.
                        if (StatecheckBox.Checked && CitycheckBox.Checked)
                        {
                            stateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            countyTax = Convert.ToDouble(dr["CountySalesTaxPercent"]);
                            cityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            totalTax = stateTax + countyTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                            SRupeeAmount = (Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SRupeeAmount);
                            CRupeeAmount = (Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CRupeeAmount);
                            CiRupeeAmount = (Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CiRupeeAmount);
                            totalRupee = SRupeeAmount + CRupeeAmount + CiRupeeAmount;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                            totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            stateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            countyTax = Convert.ToDouble(dr["CountySalesTaxPercent"]);
                            totalTax = stateTax + countyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                            SRupeeAmount = (Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SRupeeAmount);
                            CRupeeAmount = (Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CRupeeAmount);
                            totalRupee = SRupeeAmount + CRupeeAmount;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                            totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                        }
                        else if (CitycheckBox.Checked)
                        {
                            // In this branch the state amount box is left as it was, and the sales
                            // tax counts only county and city.
                            countyTax = Convert.ToDouble(dr["CountySalesTaxPercent"]);
                            cityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            totalTax = countyTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                            CRupeeAmount = (Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CRupeeAmount);
                            CiRupeeAmount = (Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CiRupeeAmount);
                            totalRupee = CRupeeAmount + CiRupeeAmount;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                            totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                        }
                    }
                    dr.Close();
                    dr.Dispose();
                    connection.Close();
                    connection.Dispose();
                }
                else
                {
                    // Unchecking zeroes the county rate and amount, disables the box, and
                    // recomputes from the state and city boxes.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    stateTax = Convert.ToDouble(StateTaxTextBox.Text);
                    cityTax = Convert.ToDouble(CityTaxTextBox.Text);
                    totalTax = stateTax + cityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                    SRupeeAmount = (Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SRupeeAmount);
                    CiRupeeAmount = (Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CiRupeeAmount);
                    totalRupee = SRupeeAmount + CiRupeeAmount;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                    totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
			}
			catch(Exception ex)
			{
					MessageBox.Show(ex.Message);	
			}
		}

		/// <summary>
		/// Third of the matching handlers, for the city rate stored as CitySalesTaxPercent. When
		/// cleared, the state and county amounts alone form the sales tax.
		/// </summary>
		private void CitycheckBox_Click(object sender, System.EventArgs e)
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
                this.BeforeDiscountRupee();

                double stateTax = 0.00, countyTax = 0.00, cityTax = 0.00, totalTax = 0.00, SRupeeAmount = 0.00, CRupeeAmount = 0.00, CiRupeeAmount = 0.00, totalRupee = 0.00, totale = 0.00;
                if (CitycheckBox.Checked)
                {
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    string cmdText = "SELECT * FROM PurchaseDeliveryInfo WHERE VendorCode = ? AND SNo = ?";
                    OleDbCommand cmd = new OleDbCommand(cmdText, connection);
                    cmd.Parameters.AddWithValue("VendorCode", Convert.ToDouble(VendorCodeTextBox.Text));
                    cmd.Parameters.AddWithValue("SNo", SNotextBox.Text);
                    cmd.Connection = connection;
                    connection.Open();
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        // The stored city rate overwrites the typed one; CiRupeeAmount below reads
                        // it back from this box.
                        CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySalesTaxPercent"]);
                        CityTaxTextBox.Enabled = true;
                        // The checks run county-and-state, then county alone, then state alone;
                        // with neither checked, only the city rate box is refilled.
                        if (CountycheckBox.Checked && StatecheckBox.Checked)
                        {
                            stateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            countyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            cityTax = Convert.ToDouble(dr["CitySalesTaxPercent"]);
                            totalTax = stateTax + countyTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                            SRupeeAmount = (Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SRupeeAmount);
                            CRupeeAmount = (Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CRupeeAmount);
                            CiRupeeAmount = (Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CiRupeeAmount);
                            totalRupee = SRupeeAmount + CRupeeAmount + CiRupeeAmount;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                            totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            countyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            cityTax = Convert.ToDouble(dr["CitySalesTaxPercent"]);
                            totalTax = countyTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                            CRupeeAmount = (Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CRupeeAmount);
                            CiRupeeAmount = (Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CiRupeeAmount);
                            totalRupee = CRupeeAmount + CiRupeeAmount;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                            totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            stateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            cityTax = Convert.ToDouble(dr["CitySalesTaxPercent"]);
                            totalTax = stateTax + cityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                            SRupeeAmount = (Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SRupeeAmount);
                            CiRupeeAmount = (Convert.ToDouble(CityTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CiRupeeAmount);
                            totalRupee = SRupeeAmount + CiRupeeAmount;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                            totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                        }
                    }
                    dr.Close();
                    dr.Dispose();
                    connection.Close();
                    connection.Dispose();
                }
                else
                {
                    // With the city rate cleared, the total is rebuilt from the state and county
                    // boxes.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    countyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    stateTax = Convert.ToDouble(StateTaxTextBox.Text);
                    totalTax = countyTax + stateTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", totalTax);
                    SRupeeAmount = (Convert.ToDouble(StateTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SRupeeAmount);
                    CRupeeAmount = (Convert.ToDouble(CountyTaxTextBox.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CRupeeAmount);
                    totalRupee = SRupeeAmount + CRupeeAmount;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", totalRupee);
                    totale = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalRupee);
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", totale);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
			catch(Exception ex)
			{

					MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Recomputes through BeforeDiscountRupee and then TotalPayments whenever the discount
		/// percent changes. Exceptions are dropped without a message, so a value that does not
		/// parse yet produces no error while typing.
		/// </summary>
		private void DiscountPercenttextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				this.BeforeDiscountRupee();
				this.TotalPayments();
            }
            catch (Exception)
            {
            }
		}

        /// <summary>
        /// Refreshes the combined rate in SaleTaxlabel from the three rate boxes as the state rate
        /// is edited, then lets TotalPayments redo the total. Blank rate boxes are treated as 0.00
        /// through local copies, so the box being edited is never rewritten; only a blank discount
        /// percent is written back. Example: rates 5, blank and 1.5 give 6.50.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string stateTax = StateTaxTextBox.Text;
                string countyTax = CountyTaxTextBox.Text;
                string cityTax = CityTaxTextBox.Text;
                
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    stateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTax = "0.00";
                }
                
                this.BeforeDiscountRupee();
                // A rate that is not a number throws here, and the empty catch drops it silently,
                // leaving SaleTaxlabel at its last value and skipping TotalPayments.
                double sTax = Convert.ToDouble(stateTax);
                double cTax = Convert.ToDouble(countyTax);
                double ciTax = Convert.ToDouble(cityTax);
                double tTax = sTax + cTax + ciTax;
                SaleTaxlabel.Text = string.Format("{0:0.00}", tTax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Identical to the state rate handler, for edits to the county rate.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string stateTax = StateTaxTextBox.Text;
                string countyTax = CountyTaxTextBox.Text;
                string cityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    stateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTax = "0.00";
                }
                
                this.BeforeDiscountRupee();
                double sTax = Convert.ToDouble(stateTax);
                double cTax = Convert.ToDouble(countyTax);
                double ciTax = Convert.ToDouble(cityTax);
                double tTax = sTax + cTax + ciTax;
                SaleTaxlabel.Text = string.Format("{0:0.00}", tTax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Identical to the state rate handler, for edits to the city rate.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string stateTax = StateTaxTextBox.Text;
                string countyTax = CountyTaxTextBox.Text;
                string cityTax = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    stateTax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    countyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    cityTax = "0.00";
                }
                
                this.BeforeDiscountRupee();
                double sTax = Convert.ToDouble(stateTax);
                double cTax = Convert.ToDouble(countyTax);
                double ciTax = Convert.ToDouble(cityTax);
                double tTax = sTax + cTax + ciTax;
                SaleTaxlabel.Text = string.Format("{0:0.00}", tTax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
		/// <summary>
		/// Recomputes the discount, each tax amount, the sales tax and the payment total including
		/// shipping, all straight from the before-discount amount, without calling
		/// BeforeDiscountRupee or TotalPayments. Example: 1,000.00 at 10 percent gives a discount
		/// of 100.00. Rates 5, 2 and 1 with SaleTaxlabel at 8.00 give 45.00, 18.00, 9.00 and 72.00.
		/// Shipping of 25.00 brings the total to 997.00.
		/// </summary>
		private void BeforeDiscounttextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                string disper = DiscountPercenttextBox.Text;
                string state = StateTaxTextBox.Text;
                string county = CountyTaxTextBox.Text;
                string city = CityTaxTextBox.Text;
                if (DiscountPercenttextBox.Text == "")
                {
                    disper = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    state = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    county = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    city = "0.00";
                }
                // Shipping is the only blank field written back as 0.00, because the total below
                // parses that box itself rather than a local copy.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
				// A blank or non-numeric before-discount amount throws here; the catch ignores it
				// and no amount below is updated.
				double discount=(Convert.ToDouble(disper)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text)));
				DiscounttextBox.Text=string.Format("{0:0,0.00}",discount);
				// The tax base reads DiscounttextBox back after formatting, so each tax is taken
				// on the discount rounded to two places.
				double stateTax=(Convert.ToDouble(state)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
				StateTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",stateTax);
				double countyTax=(Convert.ToDouble(county)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
				CountyTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",countyTax);
				double cityTax=(Convert.ToDouble(city)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
				CityTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",cityTax);
				// The sales tax amount uses the combined rate in SaleTaxlabel rather than adding
				// the three amounts above. It therefore depends on that label having been
				// refreshed by the rate handlers.
				double saleTax=(Convert.ToDouble(SaleTaxlabel.Text)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));
				SaleTaxRupeeTextBox.Text=string.Format("{0:0,0.00}",saleTax);
				// The sales tax is parsed back from its formatted box, and the shipping charge is
				// added only here.
				double total=( Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text));
				TotalPaymenttextBox.Text=string.Format("{0:0,0.00}",total);
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Decides whether a record precedes the current SNo by scanning every SNo in the order the
		/// query returns them, then shows the enabled or disabled previous image. PreviousImage is
		/// set to 1 when nothing comes before and to 0 otherwise. Errors are swallowed and leave
		/// the button as it was.
		/// </summary>
		public void CheckPreviousRecord()
		{
			try
			{
				OleDbConnection connection = new OleDbConnection(connectionString);
				connection.Open();
				
				string cmdText="SELECT SNo FROM PurchaseDeliveryInfo";
				OleDbCommand cmd = new OleDbCommand(cmdText, connection);
				cmd.Connection=connection;
				OleDbDataReader dr=cmd.ExecuteReader();
				// rowNo keeps the SNo read just before the current one. With rows A, B and C and
				// current B, it ends as A; with current A, the loop breaks at once and it stays
				// empty.
				string rowNo="";
				while(dr.Read())
				{
					string tid=dr["SNo"].ToString();
					// SNo is compared as text, so it must match the box's text exactly.
					if(tid==SNotextBox.Text)
					{
						break;
					}
					rowNo=dr["SNo"].ToString();
				}
				dr.Close();
				dr.Dispose();
				connection.Close();

				// An empty rowNo means there is no earlier record, so the disabled image and
				// default cursor are shown.
				if(rowNo=="")
				{
					PreviousImage=1;
					PreviousPictureBox.Image=TaldeVio.Properties.Resources.prev_d;
					PreviousPictureBox.Cursor=Cursors.Default;
				}
				else
				{
					PreviousImage=0;
					PreviousPictureBox.Image=TaldeVio.Properties.Resources.prev_n;
					PreviousPictureBox.Cursor=Cursors.Hand;
				}
			}
			catch{}
		}
		/// <summary>
		/// Works like CheckPreviousRecord, but for the next button: it looks for a row after the
		/// current SNo. It sets NextImage to 1 with the disabled image when none exists, and to 0
		/// with the enabled image otherwise.
		/// </summary>
		public void CheckNextRecord()
		{
			try
			{
				OleDbConnection connection = new OleDbConnection(connectionString);
				connection.Open();
							
				string cmdText="SELECT SNo FROM PurchaseDeliveryInfo";
				OleDbCommand cmd = new OleDbCommand(cmdText, connection);
				cmd.Connection=connection;
				OleDbDataReader dr=cmd.ExecuteReader();
				string rowNo="";
				while(dr.Read())
				{
					string tid=dr["SNo"].ToString();
					if(tid==SNotextBox.Text)
					{
						// On a match the reader advances once more, and that row, if any, is the
						// next record. With rows A, B and C and current C, Read returns false and
						// rowNo stays empty.
						if(!dr.Read())
							break;
						rowNo=dr["SNo"].ToString();
						break;
					}
				}
				dr.Close();
				dr.Dispose();
				connection.Close();
				// rowNo also stays empty when the current SNo is never matched, which disables the
				// next button.
				if(rowNo=="")
				{
					NextImage=1;
					NextPictureBox.Image=TaldeVio.Properties.Resources.next_d;
					NextPictureBox.Cursor=Cursors.Default;
				}
				else
				{
					NextImage=0;
					NextPictureBox.Image=TaldeVio.Properties.Resources.next_n;
					NextPictureBox.Cursor=Cursors.Hand;
				}
			}
			catch{}
		}
	}
}
