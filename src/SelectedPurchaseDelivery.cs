/*
 * Recomputes a purchase form's discount, three-level sales tax and payable total whenever a tax
 * checkbox is clicked or a rate, discount or pre-discount amount changes. All state lives in the
 * form's controls: rates are percent strings in the three rate boxes, their sum is held in
 * SaleTaxlabel, and money amounts are written as "0,0.00" text that later steps parse again. Each
 * checkbox handler either loads its own rate for the vendor in VendorCodeTextBox from the
 * VendorDetails table, or zeroes and disables that rate box when unchecked, and then works out
 * partial figures. Every handler ends by calling TotalPayments, whose full recalculation, shipping
 * included, is what the form finally shows.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
	public partial class SelectedPurchaseDelivery : Form
	{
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
				// Called before any figure is computed; every amount below is based on
				// BeforeDiscounttextBox minus DiscounttextBox.
				BeforeDiscountRupee();
				double stateRate = 0.0;
				double countyRate = 0.0;
				double cityRate = 0.0;
				double totalRate = 0.0;
				double stateTax = 0.0;
				double countyTax = 0.0;
				double cityTax = 0.0;
				double totalTax = 0.0;
				double totalPayment = 0.0;
				// When checked, the state rate comes from the vendor's database row; when
				// unchecked, the else branch zeroes it.
				if (StatecheckBox.Checked)
				{
					totalRate = 0.0;
					OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
					// OleDb binds "?" placeholders by position, so the "@VendorCode" name given
					// below is only a label, and the value bound is the vendor code text as typed.
					string cmdText = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
					OleDbCommand oleDbCommand = new OleDbCommand(cmdText, oleDbConnection);
					oleDbCommand.Parameters.AddWithValue("@VendorCode", VendorCodeTextBox.Text);
					oleDbCommand.Connection = oleDbConnection;
					oleDbConnection.Open();
					OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
					// Only the first matching row is used. If no row matches, nothing is filled or
					// enabled here, the old rate stays in the box, and TotalPayments still runs
					// afterwards.
					if (oleDbDataReader.Read())
					{
						StateTaxTextBox.Text = $"{oleDbDataReader["StateSaleTax"]:0.00}";
						StateTaxTextBox.Enabled = true;
						// Cases for the other two checkboxes. Both-checked is handled first, so at
						// most one of the two inner ifs in the else can run. With neither of the
						// others checked, no inner block runs and only the rate box is filled
						// here.
						if (CountycheckBox.Checked && CitycheckBox.Checked)
						{
							// The county and city rates are read from their boxes, which their own
							// handlers' unchecked branches set to "0.00".
							stateRate = Convert.ToDouble(oleDbDataReader["StateSaleTax"]);
							countyRate = Convert.ToDouble(CountyTaxTextBox.Text);
							cityRate = Convert.ToDouble(CityTaxTextBox.Text);
							totalRate = stateRate + countyRate + cityRate;
							SaleTaxlabel.Text = $"{totalRate:0.00}";
							// Each level's amount is its rate percent of the net amount. Example:
							// before-discount 1000 and discount 25 give a base of 975, and a 5.00
							// rate gives 48.75. The "0,0.00" format adds group separators and pads
							// to at least two integer digits, so 5.5 shows as "05.50".
							stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
							countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
							cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
							// The combined amount adds the unrounded doubles, not the formatted
							// texts. Example: 48.75 + 9.75 + 4.875 gives 63.375 before formatting.
							totalTax = stateTax + countyTax + cityTax;
							SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
							// This total is net amount plus tax and has no shipping charge.
							// TotalPayments, called at the end of the handler, adds shipping.
							totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
							TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
						}
						else
						{
							// State and county only: city is left out of the rate sum and the
							// amounts, and CityTaxRupeeTextBox is not written here.
							if (CountycheckBox.Checked)
							{
								stateRate = Convert.ToDouble(oleDbDataReader["StateSaleTax"]);
								countyRate = Convert.ToDouble(CountyTaxTextBox.Text);
								totalRate = stateRate + countyRate;
								SaleTaxlabel.Text = $"{totalRate:0.00}";
								stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
								countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
								totalTax = stateTax + countyTax;
								SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
								totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
								TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
							}
							// State and city only: county is left out of the rate sum and the
							// amounts.
							if (CitycheckBox.Checked)
							{
								stateRate = Convert.ToDouble(oleDbDataReader["StateSaleTax"]);
								cityRate = Convert.ToDouble(CityTaxTextBox.Text);
								totalRate = stateRate + cityRate;
								SaleTaxlabel.Text = $"{totalRate:0.00}";
								stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
								cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
								totalTax = stateTax + cityTax;
								SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
								totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
								TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
							}
						}
					}
					// These releases run only when no exception is thrown above; on the normal
					// path the connection is closed before TotalPayments runs.
					oleDbDataReader.Close();
					oleDbDataReader.Dispose();
					oleDbConnection.Close();
					oleDbConnection.Dispose();
				}
				else
				{
					// Unchecked: the state rate and its amount become "0.00" and the box is
					// disabled, so any sum over all three rate boxes counts state as zero. County
					// and city are taken from their boxes whether or not their checkboxes are
					// ticked, relying on those boxes holding "0.00" when unticked.
					StateTaxTextBox.Text = "0.00";
					StateTaxRupeeTextBox.Text = "0.00";
					StateTaxTextBox.Enabled = false;
					countyRate = Convert.ToDouble(CountyTaxTextBox.Text);
					cityRate = Convert.ToDouble(CityTaxTextBox.Text);
					totalRate = countyRate + cityRate;
					SaleTaxlabel.Text = $"{totalRate:0.00}";
					countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
					CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
					cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
					CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
					totalTax = countyTax + cityTax;
					SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
					totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
					TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
				}
				// The branches above total without the shipping charge; TotalPayments adds it.
				TotalPayments();
			}
			catch (Exception ex)
			{
				// Shows the exception text, for example a FormatException from non-numeric rate
				// text or an invalid cast from a DBNull rate column; fields written before the
				// failure keep their new values.
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Mirrors the state handler, with county as the level loaded from the database and state
		/// and city read from their boxes.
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
				double stateRate = 0.0;
				double countyRate = 0.0;
				double cityRate = 0.0;
				double totalRate = 0.0;
				double stateTax = 0.0;
				double countyTax = 0.0;
				double cityTax = 0.0;
				double totalTax = 0.0;
				double totalPayment = 0.0;
				// Same query as the state handler, but it reads the CountySaleTax column.
				if (CountycheckBox.Checked)
				{
					OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
					string cmdText = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
					OleDbCommand oleDbCommand = new OleDbCommand(cmdText, oleDbConnection);
					oleDbCommand.Parameters.AddWithValue("@VendorCode", VendorCodeTextBox.Text);
					oleDbCommand.Connection = oleDbConnection;
					oleDbConnection.Open();
					OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
					if (oleDbDataReader.Read())
					{
						CountyTaxTextBox.Text = $"{oleDbDataReader["CountySaleTax"]:0.00}";
						CountyTaxTextBox.Enabled = true;
						// The cases cover state and city the same way as the state handler; at
						// most one of the inner ifs in the else runs.
						if (StatecheckBox.Checked && CitycheckBox.Checked)
						{
							stateRate = Convert.ToDouble(StateTaxTextBox.Text);
							countyRate = Convert.ToDouble(oleDbDataReader["CountySaleTax"]);
							cityRate = Convert.ToDouble(CityTaxTextBox.Text);
							totalRate = stateRate + countyRate + cityRate;
							SaleTaxlabel.Text = $"{totalRate:0.00}";
							stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
							countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
							cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
							totalTax = stateTax + countyTax + cityTax;
							SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
							totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
							TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
						}
						else
						{
							if (StatecheckBox.Checked)
							{
								stateRate = Convert.ToDouble(StateTaxTextBox.Text);
								countyRate = Convert.ToDouble(oleDbDataReader["CountySaleTax"]);
								totalRate = stateRate + countyRate;
								SaleTaxlabel.Text = $"{totalRate:0.00}";
								stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
								countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
								totalTax = stateTax + countyTax;
								SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
								totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
								TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
							}
							// County and city only: state is left out of the rate sum and the
							// amounts.
							if (CitycheckBox.Checked)
							{
								countyRate = Convert.ToDouble(oleDbDataReader["CountySaleTax"]);
								cityRate = Convert.ToDouble(CityTaxTextBox.Text);
								totalRate = countyRate + cityRate;
								SaleTaxlabel.Text = $"{totalRate:0.00}";
								countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
								cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
								totalTax = countyTax + cityTax;
								SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
								totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
								TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
							}
						}
					}
					oleDbDataReader.Close();
					oleDbDataReader.Dispose();
					oleDbConnection.Close();
					oleDbConnection.Dispose();
				}
				else
				{
					// Unchecked county is zeroed and disabled; state and city come from their
					// boxes as typed or as left by their own handlers.
					CountyTaxTextBox.Text = "0.00";
					CountyTaxRupeeTextBox.Text = "0.00";
					CountyTaxTextBox.Enabled = false;
					stateRate = Convert.ToDouble(StateTaxTextBox.Text);
					cityRate = Convert.ToDouble(CityTaxTextBox.Text);
					totalRate = stateRate + cityRate;
					SaleTaxlabel.Text = $"{totalRate:0.00}";
					stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
					StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
					cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
					CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
					totalTax = stateTax + cityTax;
					SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
					totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
					TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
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
		/// Mirrors the other two checkbox handlers, with city as the level loaded from the
		/// CitySaleTax column.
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
				double stateRate = 0.0;
				double countyRate = 0.0;
				double cityRate = 0.0;
				double totalRate = 0.0;
				double stateTax = 0.0;
				double countyTax = 0.0;
				double cityTax = 0.0;
				double totalTax = 0.0;
				double totalPayment = 0.0;
				if (CitycheckBox.Checked)
				{
					OleDbConnection oleDbConnection = new OleDbConnection(connectionString);
					string cmdText = "SELECT * FROM VendorDetails WHERE VendorCode = ?";
					OleDbCommand oleDbCommand = new OleDbCommand(cmdText, oleDbConnection);
					oleDbCommand.Parameters.AddWithValue("@VendorCode", VendorCodeTextBox.Text);
					oleDbCommand.Connection = oleDbConnection;
					oleDbConnection.Open();
					OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
					if (oleDbDataReader.Read())
					{
						CityTaxTextBox.Text = $"{oleDbDataReader["CitySaleTax"]:0.00}";
						CityTaxTextBox.Enabled = true;
						// The case order matches the other handlers: all three levels first, then
						// one partner level.
						if (CountycheckBox.Checked && StatecheckBox.Checked)
						{
							stateRate = Convert.ToDouble(StateTaxTextBox.Text);
							countyRate = Convert.ToDouble(CountyTaxTextBox.Text);
							cityRate = Convert.ToDouble(oleDbDataReader["CitySaleTax"]);
							totalRate = stateRate + countyRate + cityRate;
							SaleTaxlabel.Text = $"{totalRate:0.00}";
							stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
							countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
							cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
							CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
							totalTax = stateTax + countyTax + cityTax;
							SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
							totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
							TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
						}
						else
						{
							// County and city only: state is left out of the rate sum and the
							// amounts.
							if (CountycheckBox.Checked)
							{
								countyRate = Convert.ToDouble(CountyTaxTextBox.Text);
								cityRate = Convert.ToDouble(oleDbDataReader["CitySaleTax"]);
								totalRate = countyRate + cityRate;
								SaleTaxlabel.Text = $"{totalRate:0.00}";
								countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
								cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
								totalTax = countyTax + cityTax;
								SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
								totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
								TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
							}
							if (StatecheckBox.Checked)
							{
								stateRate = Convert.ToDouble(StateTaxTextBox.Text);
								cityRate = Convert.ToDouble(oleDbDataReader["CitySaleTax"]);
								totalRate = stateRate + cityRate;
								SaleTaxlabel.Text = $"{totalRate:0.00}";
								stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
								cityTax = Convert.ToDouble(CityTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
								CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
								totalTax = stateTax + cityTax;
								SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
								totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
								TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
							}
						}
					}
					oleDbDataReader.Close();
					oleDbDataReader.Dispose();
					oleDbConnection.Close();
					oleDbConnection.Dispose();
				}
				else
				{
					// Unchecked city is zeroed and disabled, and the rate sum is county plus
					// state.
					CityTaxTextBox.Text = "0.00";
					CityTaxRupeeTextBox.Text = "0.00";
					CityTaxTextBox.Enabled = false;
					countyRate = Convert.ToDouble(CountyTaxTextBox.Text);
					stateRate = Convert.ToDouble(StateTaxTextBox.Text);
					totalRate = countyRate + stateRate;
					SaleTaxlabel.Text = $"{totalRate:0.00}";
					stateTax = Convert.ToDouble(StateTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
					StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
					countyTax = Convert.ToDouble(CountyTaxTextBox.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
					CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
					totalTax = stateTax + countyTax;
					SaleTaxRupeeTextBox.Text = $"{totalTax:0,0.00}";
					totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + totalTax;
					TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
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
		/// Recomputes discount, per-level taxes, combined tax and total from the controls, and is
		/// the last step of every handler here. Blank discount and rate boxes count as zero through
		/// local copies that are not written back, but a blank shipping box is written as "0.00".
		/// The empty catch stops silently on bad input, for example a blank BeforeDiscounttextBox,
		/// which has no substitute; fields updated before the failure keep their new values and the
		/// rest keep their old ones.
		/// </summary>
		public void TotalPayments()
		{
			try
			{
				string discountText = DiscountPercenttextBox.Text;
				string stateText = StateTaxTextBox.Text;
				string countyText = CountyTaxTextBox.Text;
				string cityText = CityTaxTextBox.Text;
				if (DiscountPercenttextBox.Text == "")
				{
					discountText = "0.00";
				}
				if (StateTaxTextBox.Text == "")
				{
					stateText = "0.00";
				}
				if (CountyTaxTextBox.Text == "")
				{
					countyText = "0.00";
				}
				if (CityTaxTextBox.Text == "")
				{
					cityText = "0.00";
				}
				if (ShipChargetextBox.Text == "")
				{
					ShipChargetextBox.Text = "0.00";
				}
				double discount = Convert.ToDouble(discountText) / 100.0 * Convert.ToDouble(BeforeDiscounttextBox.Text);
				DiscounttextBox.Text = $"{discount:0,0.00}";
				// The per-level amounts are shown here, but the total below does not add them.
				double stateTax = Convert.ToDouble(stateText) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
				double countyTax = Convert.ToDouble(countyText) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
				double cityTax = Convert.ToDouble(cityText) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
				// The combined tax uses the rate sum in SaleTaxlabel rather than the three amounts
				// above, so SaleTaxlabel must already hold the current sum; the rate-box handlers
				// below set it just before calling here. Example: rates 5 + 1 = 6 on a base of 975
				// give 58.50.
				double saleTax = Convert.ToDouble(SaleTaxlabel.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				SaleTaxRupeeTextBox.Text = $"{saleTax:0,0.00}";
				// Adds the net amount, the combined tax read back from its rounded text, and
				// shipping. Example: 975 + 58.50 + 10.00 = 1043.50, shown as "1,043.50".
				double totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
				TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any discount edit recalculates everything through TotalPayments; any exception is
		/// discarded.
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
		/// Rebuilds SaleTaxlabel as the sum of all three rate boxes, with a blank box counted as
		/// zero but left blank on screen, then lets TotalPayments redo the amounts. Example: 5,
		/// blank and 0.5 give "5.50". A blank discount box, by contrast, is written back as "0.00".
		/// </summary>
		private void StateTaxTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string stateText = StateTaxTextBox.Text;
				string countyText = CountyTaxTextBox.Text;
				string cityText = CityTaxTextBox.Text;
				if (DiscountPercenttextBox.Text == "")
				{
					DiscountPercenttextBox.Text = "0.00";
				}
				if (StateTaxTextBox.Text == "")
				{
					stateText = "0.00";
				}
				if (CountyTaxTextBox.Text == "")
				{
					countyText = "0.00";
				}
				if (CityTaxTextBox.Text == "")
				{
					cityText = "0.00";
				}
				BeforeDiscountRupee();
				// Non-numeric rate text throws here, and the empty catch leaves SaleTaxlabel and
				// every amount as they were.
				double stateRate = Convert.ToDouble(stateText);
				double countyRate = Convert.ToDouble(countyText);
				double cityRate = Convert.ToDouble(cityText);
				double totalRate = stateRate + countyRate + cityRate;
				SaleTaxlabel.Text = $"{totalRate:0.00}";
				TotalPayments();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same steps as the state rate handler, so editing any of the three boxes gives the same
		/// rate sum and totals.
		/// </summary>
		private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string stateText = StateTaxTextBox.Text;
				string countyText = CountyTaxTextBox.Text;
				string cityText = CityTaxTextBox.Text;
				if (DiscountPercenttextBox.Text == "")
				{
					DiscountPercenttextBox.Text = "0.00";
				}
				if (StateTaxTextBox.Text == "")
				{
					stateText = "0.00";
				}
				if (CountyTaxTextBox.Text == "")
				{
					countyText = "0.00";
				}
				if (CityTaxTextBox.Text == "")
				{
					cityText = "0.00";
				}
				BeforeDiscountRupee();
				double stateRate = Convert.ToDouble(stateText);
				double countyRate = Convert.ToDouble(countyText);
				double cityRate = Convert.ToDouble(cityText);
				double totalRate = stateRate + countyRate + cityRate;
				SaleTaxlabel.Text = $"{totalRate:0.00}";
				TotalPayments();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same steps as the state and county rate handlers.
		/// </summary>
		private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string stateText = StateTaxTextBox.Text;
				string countyText = CountyTaxTextBox.Text;
				string cityText = CityTaxTextBox.Text;
				if (DiscountPercenttextBox.Text == "")
				{
					DiscountPercenttextBox.Text = "0.00";
				}
				if (StateTaxTextBox.Text == "")
				{
					stateText = "0.00";
				}
				if (CountyTaxTextBox.Text == "")
				{
					countyText = "0.00";
				}
				if (CityTaxTextBox.Text == "")
				{
					cityText = "0.00";
				}
				BeforeDiscountRupee();
				double stateRate = Convert.ToDouble(stateText);
				double countyRate = Convert.ToDouble(countyText);
				double cityRate = Convert.ToDouble(cityText);
				double totalRate = stateRate + countyRate + cityRate;
				SaleTaxlabel.Text = $"{totalRate:0.00}";
				TotalPayments();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs the same recalculation as TotalPayments inline, without calling
		/// BeforeDiscountRupee, so a new pre-discount amount updates the discount, taxes and total.
		/// </summary>
		private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string discountText = DiscountPercenttextBox.Text;
				string stateText = StateTaxTextBox.Text;
				string countyText = CountyTaxTextBox.Text;
				string cityText = CityTaxTextBox.Text;
				if (DiscountPercenttextBox.Text == "")
				{
					discountText = "0.00";
				}
				if (StateTaxTextBox.Text == "")
				{
					stateText = "0.00";
				}
				if (CountyTaxTextBox.Text == "")
				{
					countyText = "0.00";
				}
				if (CityTaxTextBox.Text == "")
				{
					cityText = "0.00";
				}
				// The shipping box is written as "0.00" before any parsing, so it is filled even
				// when the amount below fails to parse.
				if (ShipChargetextBox.Text == "")
				{
					ShipChargetextBox.Text = "0.00";
				}
				// A blank or non-numeric pre-discount amount throws here, and the empty catch
				// keeps the previous discount, taxes and total on screen.
				double discount = Convert.ToDouble(discountText) / 100.0 * Convert.ToDouble(BeforeDiscounttextBox.Text);
				DiscounttextBox.Text = $"{discount:0,0.00}";
				double stateTax = Convert.ToDouble(stateText) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				StateTaxRupeeTextBox.Text = $"{stateTax:0,0.00}";
				double countyTax = Convert.ToDouble(countyText) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				CountyTaxRupeeTextBox.Text = $"{countyTax:0,0.00}";
				double cityTax = Convert.ToDouble(cityText) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				CityTaxRupeeTextBox.Text = $"{cityTax:0,0.00}";
				// As in TotalPayments, the combined tax comes from the rate sum in SaleTaxlabel,
				// not from adding the per-level amounts.
				double saleTax = Convert.ToDouble(SaleTaxlabel.Text) / 100.0 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
				SaleTaxRupeeTextBox.Text = $"{saleTax:0,0.00}";
				double totalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
				TotalPaymenttextBox.Text = $"{totalPayment:0,0.00}";
			}
			catch (Exception)
			{
			}
		}
	}
}
