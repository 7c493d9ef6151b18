/*
 * Handles the proforma form's edits, grid changes and key filtering, then checks the data before
 * an Excel export. The state, county and city tax rate boxes are summed into SaleTaxlabel. The
 * discount and each tax amount are applied to the discounted base taken from
 * BeforeDiscounttextBox, and the grand total goes into TotalPaymenttextBox. Grid rows come from
 * two places: events raised by a QuoteItemProformaSelection child form, or user edits that are
 * recalculated on every cell change. Every recalculation reads the totals back from formatted text
 * boxes, so each box feeds the next. Export_Excel_File runs a fixed chain of checks and calls
 * ExcelReport_PO only if every check passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaldeVio.Properties;
namespace TaldeVio
{
    public partial class SelectedDeliveryProforma : Form
    {

        /// <summary>
        /// Empty tax boxes count as zero only in local strings, so the boxes themselves stay blank.
        /// A blank discount box, by contrast, gets "0.00" written into it. The three rates are
        /// summed into SaleTaxlabel: state 6, county 1.5 and city 0.25 give "7.75". Text that will
        /// not parse, such as a lone ".", throws here, and the catch leaves the label unchanged.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTaxString = StateTaxTextBox.Text;
                string CountyTaxString = CountyTaxTextBox.Text;
                string CityTaxString = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxString = "0.00";

                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxString = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxString = "0.00";
                }
                // This is called before the rates are parsed, so it still runs when one of the
                // rate strings turns out to be unparseable.
                BeforeDiscountRupee();
                double StateTaxDouble = Convert.ToDouble(StateTaxString);
                double CountyTaxDouble = Convert.ToDouble(CountyTaxString);
                double CityTaxDouble = Convert.ToDouble(CityTaxString);
                double SaleTaxDouble = StateTaxDouble + CountyTaxDouble + CityTaxDouble;
                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTaxDouble);
                // This runs only after SaleTaxlabel has been updated, so the total uses the new
                // combined rate.
                TotalPayments();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The same computation as the county handler, so editing either box recomputes the same
        /// combined rate in SaleTaxlabel.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTaxString = StateTaxTextBox.Text;
                string CountyTaxString = CountyTaxTextBox.Text;
                string CityTaxString = CityTaxTextBox.Text;

                // This writes back into the control itself, unlike the tax strings below, which
                // are defaulted only locally.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxString = "0.00";

                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxString = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxString = "0.00";
                }
                BeforeDiscountRupee();

                double StateTaxDouble = Convert.ToDouble(StateTaxString);
                double CountyTaxDouble = Convert.ToDouble(CountyTaxString);
                double CityTaxDouble = Convert.ToDouble(CityTaxString);

                double SaleTaxDouble = StateTaxDouble + CountyTaxDouble + CityTaxDouble;
                SaleTaxlabel.Text = string.Format("{0:0.00}", SaleTaxDouble);
                TotalPayments();
            }
            catch (Exception)
            {

            }
        }

        private void SelectedDeliveryProforma_FormClosed(object sender, FormClosedEventArgs e)
        {


        }

        private void Closelabel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// The client details form is hosted inside the first control of this form's parent instead
        /// of opening as its own window. TopLevel must be false before the form is added to a
        /// Controls collection, because WinForms refuses to add a top-level form as a child
        /// control.
        /// </summary>
        private void ClientCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ShowClientDetails showclientdetails = new ShowClientDetails();
                showclientdetails.TopLevel = false;
                Parent.Controls[0].Controls.Add(showclientdetails);
                showclientdetails.SelectClientCode = ClientCodeTextBox.Text;
                showclientdetails.WindowState = FormWindowState.Maximized;
                showclientdetails.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes every amount from the before-discount total. Worked example: a total of
        /// 1,000.00 with a 10% discount gives a discount of 100.00 and a base of 900.00. A state
        /// rate of 6% on that base gives 54.00, and a SaleTaxlabel rate of 7.75% gives 69.75. With
        /// a ship charge of 20.00, the total is 1000 − 100 + 69.75 + 20 = 989.75. Any parse failure
        /// stops the chain partway, and the catch hides it.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string DiscountPercentString = DiscountPercenttextBox.Text;
                string StateTaxString = StateTaxTextBox.Text;
                string CountyTaxString = CountyTaxTextBox.Text;
                string CityTaxString = CityTaxTextBox.Text;

                // Blank discount and tax rates are treated as zero locally. The ship charge,
                // however, is written back into its box as "0.00".
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercentString = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxString = "0.00";

                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxString = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxString = "0.00";
                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // The discount is a percentage of the before-discount total. The "0,0.00" format
                // always shows at least two integer digits, so 5.5 is displayed as "05.50".
                double DiscountPercentDouble = Convert.ToDouble(DiscountPercentString) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", DiscountPercentDouble);
                // Each tax is charged on the discounted base. The discount is read back from the
                // formatted DiscounttextBox, so the base uses the value rounded to two decimals.
                double StateTaxDouble = Convert.ToDouble(StateTaxString) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxDouble);
                double CountyTaxDouble = Convert.ToDouble(CountyTaxString) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxDouble);
                double CityTaxDouble = Convert.ToDouble(CityTaxString) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxDouble);
                // The combined rate is read straight from SaleTaxlabel with no blank default. An
                // empty label throws here, and SaleTaxRupeeTextBox and the total are then left
                // unchanged.
                double SaleTaxDouble = (Convert.ToDouble(SaleTaxlabel.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));

                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxDouble);
                // The sale tax amount is parsed back from its formatted text, so the total adds
                // the rounded figure that the user sees.
                double TotalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens the quote item picker as an embedded, maximized child form and wires its four
        /// events to the handlers below. Show is not modal, so the Excel and mail icon check that
        /// follows sees the grid as it is before any quote is picked.
        /// </summary>
        private void SelectQuotebutton_Click(object sender, EventArgs e)
        {

            try
            {
                // The ValueUpdated handler adds each item's amount to this accumulator, so it must
                // start at zero for every new selection.
                QuoteTotalBeforeDiscountVar = 0;

                QuoteItemProformaSelection quoteitemselection = new QuoteItemProformaSelection();
                quoteitemselection.TopLevel = false;
                Parent.Controls[0].Controls.Add(quoteitemselection);

                quoteitemselection.SelectClientCode = ClientCodeTextBox.Text;
                quoteitemselection.ValueUpdated2 += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated2);
                quoteitemselection.ValueUpdated += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated);
                quoteitemselection.ValueUpdated1 += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated1);
                quoteitemselection.ValueUpdated3 += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated3);
                quoteitemselection.WindowState = FormWindowState.Maximized;
                quoteitemselection.Show();


                // The export and mail icons switch between their normal and disabled images, and
                // are enabled only while the grid has rows.
                if (ProformaDataGridView.RowCount > 0)
                {
                    this.ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_n;
                    this.ExcelPicBox.Enabled = true;
                    this.pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
                    this.pictureBox_MAIL.Enabled = true;
                }
                else
                {

                    this.ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_d;
                    this.ExcelPicBox.Enabled = false;
                    this.pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_d;
                    this.pictureBox_MAIL.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Puts the discount value sent by the picker into the discount box with the form's usual
        /// two-decimal grouping.
        /// </summary>
        void QuoteItemProformaSelection_ValueUpdated3(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                DiscountPercenttextBox.Text = string.Format("{0:0,0.00}", e.NewValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empties both the list of selected document numbers and the grid, so that a new selection
        /// does not add to an old one.
        /// </summary>
        void QuoteItemProformaSelection_ValueUpdated2(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                SelectedDocNum.Clear();
                ProformaDataGridView.Rows.Clear();

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Each document number the picker reports is appended to SelectedDocNum, in the order the
        /// events arrive.
        /// </summary>
        void QuoteItemProformaSelection_ValueUpdated1(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                SelectedDocNum.Add(e.NewValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds one quote item to the grid, locks the grid against further edits, and adds the
        /// item's amount to the running before-discount total.
        /// </summary>
        void QuoteItemProformaSelection_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Each array element is an assignment. It first writes the value into the grid's
                // current last row, and that written value then becomes the new row's cell value.
                // Rows.Count is read before Add, so with two items already listed plus the
                // trailing new row, Count is 3 and the item is numbered "3".
                ProformaDataGridView.Rows.Add(new object[] { ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[0].Value = ProformaDataGridView.Rows.Count.ToString(), ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1, ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[2].Value = e.NewValue2, ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue3, ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue4 });
                // The element assignments above left the same values in the row that was last
                // before the Add. These lines blank that row's cells again.
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[0].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[1].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[2].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[3].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // Once quote items are loaded, the grid is made read-only and row deletion, item
                // selection and Remove are all disabled. This keeps the grid matching the chosen
                // quote.
                ProformaDataGridView.ReadOnly = true;

                ProformaDataGridView.AllowUserToDeleteRows = false;
                ItemSelectionbutton.Enabled = false;
                Removebutton.Enabled = false;
                // The accumulator adds the raw item amount instead of re-summing the grid. Items
                // of 1,250.00 and 300.00 give 1,550.00.
                QuoteTotalBeforeDiscountVar += Convert.ToDouble(e.NewValue4);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", QuoteTotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Accepts only the digits '0'–'9', backspace (8), tab (9) and char 127, and accepts '.'
        /// (46) only while the text has no dot yet. For example, once "12.5" has been typed, '7'
        /// passes but a second '.' is rejected. The check looks at the whole current text, so a dot
        /// that is selected for replacement still blocks a new one.
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dotflag = 0;
                string str = DiscountPercenttextBox.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dotflag = 1;
                    }
                }
                if (dotflag == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Same numeric filter as the discount box: digits, backspace, tab, char 127, and at most
        /// one '.'.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dotflag = 0;
                string str = StateTaxTextBox.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dotflag = 1;
                    }
                }
                if (dotflag == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same single-dot numeric filter, applied to the county rate.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dotflag = 0;
                string str = CountyTaxTextBox.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dotflag = 1;
                    }
                }
                if (dotflag == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same single-dot numeric filter, applied to the city rate.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dotflag = 0;
                string str = CityTaxTextBox.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dotflag = 1;
                    }
                }
                if (dotflag == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);


            }
        }

        private void ProformaDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                int i;
                for (i = 0; i < ProformaDataGridView.Rows.Count; i++)
                {
                    ProformaDataGridView.Rows[i].Cells[0].Value = i + 1;
                }



                double Qty;
                double Price;
                double ExtPrice;
                double TotalPayment = 0;
                for (int j = 0; j < ProformaDataGridView.Rows.Count; j++)
                {
                    // For a quantity of "2" and a price of "1250", the row becomes "2.00",
                    // "1,250.00" and "2,500.00". The grouped text parses back cleanly on the next
                    // pass.
                    Qty = Convert.ToDouble(ProformaDataGridView[2, j].Value);
                    Price = Convert.ToDouble(ProformaDataGridView[3, j].Value);
                    ExtPrice = Qty * Price;
                    ProformaDataGridView.Rows[j].Cells[0].Value = j + 1;
                    ProformaDataGridView.Rows[j].Cells[2].Value = string.Format("{0:0.00}", Qty);
                    ProformaDataGridView.Rows[j].Cells[3].Value = string.Format("{0:0,0.00}", Price);
                    ProformaDataGridView.Rows[j].Cells[4].Value = string.Format("{0:0,0.00}", ExtPrice);
                    TotalPayment = TotalPayment + ExtPrice;
                    // The box is rewritten on every pass, so it holds the partial sums along the
                    // way and the full sum after the last row. With no rows at all, the box keeps
                    // its previous value.
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                }
                // This threshold is more than one row, which leaves the trailing row out, so the
                // icons are enabled only when at least one item row exists.
                if (ProformaDataGridView.RowCount > 1)
                {
                    this.ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_n;
                    this.ExcelPicBox.Enabled = true;
                    this.pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
                    this.pictureBox_MAIL.Enabled = true;

                }
                else
                {
                    this.ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_d;
                    this.ExcelPicBox.Enabled = false;
                    this.pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_d;
                    this.pictureBox_MAIL.Enabled = false;

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Commits a dirty cell at once, so CellValueChanged and the recalculation run while the
        /// user edits, instead of waiting until they leave the cell.
        /// </summary>
        private void ProformaDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (ProformaDataGridView.IsCurrentCellDirty)
                {


                    ProformaDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Renumbers the remaining rows and recomputes the amounts, but only while more than one
        /// row is left.
        /// </summary>
        private void ProformaDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int i;
                for (i = 0; i < ProformaDataGridView.Rows.Count; i++)
                {
                    ProformaDataGridView.Rows[i].Cells[0].Value = i + 1;
                }


                double Qty;
                double Price;
                double ExtPrice;
                double TotalPayment = 0;
                if (ProformaDataGridView.Rows.Count > 1)
                {
                    for (int j = 0; j < ProformaDataGridView.Rows.Count; j++)
                    {
                        Qty = Convert.ToDouble(ProformaDataGridView[2, j].Value);
                        Price = Convert.ToDouble(ProformaDataGridView[3, j].Value);
                        ExtPrice = Qty * Price;
                        ProformaDataGridView.Rows[j].Cells[0].Value = j + 1;
                        ProformaDataGridView.Rows[j].Cells[2].Value = string.Format("{0:0.00}", Qty);
                        ProformaDataGridView.Rows[j].Cells[3].Value = string.Format("{0:0,0.00}", Price);
                        ProformaDataGridView.Rows[j].Cells[4].Value = string.Format("{0:0,0.00}", ExtPrice);
                        TotalPayment = TotalPayment + ExtPrice;
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);

                    }
                }
                // A single remaining row is taken as no items at all: the before-discount total
                // and the ship charge are both reset to zero. With zero rows, neither branch runs
                // and the boxes keep their values.
                if (ProformaDataGridView.Rows.Count == 1)
                {
                    TotalPayment = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", TotalPayment);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same single-dot numeric filter, applied to the combined sale tax rate.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dotflag = 0;
                string str = SaleTaxlabel.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dotflag = 1;
                    }
                }
                if (dotflag == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the sale tax amount from the rate and the discounted base: 7.75% of (1,000 −
        /// 100) is 69.75. The total is then refreshed. A blank rate counts as zero, but a blank
        /// before-discount or discount box throws, and the catch swallows the error.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SaleTaxString = SaleTaxlabel.Text;
                if (SaleTaxlabel.Text == "")
                {
                    SaleTaxString = "0.00";

                }

                double SaleTaxDouble = (Convert.ToDouble(SaleTaxString) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));

                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxDouble);
                TotalPayments();
            }
            catch
            {

            }
        }



        /// <summary>
        /// Removes every selected item row. A string array sized Count − 1 holds the selected
        /// indices, which leaves room for every row except the trailing one.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int flag = 0;
                int i;
                string[] item = new string[ProformaDataGridView.Rows.Count - 1];
                // The scan runs from the second-to-last row down to the first, so indices are
                // collected highest first. For example, if rows 1 and 3 are selected, the array
                // holds {"3","1"}. Removing row 3 first does not shift row 1, so every stored
                // index stays valid.
                for (i = ProformaDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (ProformaDataGridView.Rows[i].Selected == true)
                    {
                        item[flag] = ProformaDataGridView.Rows[i].Index.ToString();
                        flag++;
                    }
                }
                int j;
                for (j = 0; j < flag; j++)
                {
                    ProformaDataGridView.Rows.RemoveAt(Convert.ToInt32(item[j]));
                }
                // Renumbers after the removals so column 0 stays 1, 2, 3 with no gaps.
                for (i = 0; i < ProformaDataGridView.Rows.Count; i++)
                {
                    ProformaDataGridView.Rows[i].Cells[0].Value = i + 1;
                }
            }
            catch
            {
            }

        }


        /// <summary>
        /// Accepts the digits '0'–'9', the characters '+', ',' and '-' (43–45), the ASCII letters
        /// A–Z and a–z, backspace, tab and char 127. Every other typed character is dropped.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 43 && e.KeyChar <= 45) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the pressed image while the mouse button is down. MouseUp restores the normal
        /// image.
        /// </summary>
        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_p;
            }
            catch
            {
            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_n;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pressed and normal image swap as the calculator icon, using the help images.
        /// </summary>
        private void HelppictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = TaldeVio.Properties.Resources.help_p;
            }
            catch
            {
            }

        }

        private void HelppictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = TaldeVio.Properties.Resources.help_n;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same single-dot numeric filter, applied to the ship charge.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dotflag = 0;
                string str = ShipChargetextBox.Text;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dotflag = 1;
                    }
                }
                if (dotflag == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Any ship charge edit refreshes the grand total. Errors are ignored, so text that will
        /// not parse just leaves the total as it was.
        /// </summary>
        private void ShipChargetextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TotalPayments();

            }
            catch
            {

            }
        }



        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When focus leaves the box, its text is normalized. Blank becomes "0.00", "1234.5"
        /// becomes "1,234.50" and "5" becomes "05.00". Text that will not parse throws, is caught,
        /// and is left as typed.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string ShipString = ShipChargetextBox.Text.ToString().Trim();
                if (ShipString == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(ShipString));
                }

            }
            catch
            {

            }
        }

        private void StateTaxTextBox_Leave(object sender, EventArgs e)
        {

        }

        private void CountyTaxTextBox_Leave(object sender, EventArgs e)
        {
        }

        private void CityTaxTextBox_Leave(object sender, EventArgs e)
        {

        }

        private void SaleTaxlabel_Leave(object sender, EventArgs e)
        {

        }



        private void HelppictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help page for this form by file name.
                MyFunctions.show_help_file("saledelivery.htm");
            }
            catch
            { }
        }

        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            // The icon click exports without sending mail. send_mail stays at its default of
            // false.
            Export_Excel_File();
        }

        /// <summary>
        /// Validates the form in a fixed order and shows only the first failure. The order is: at
        /// least one item row; no blank item name, quantity or price; no zero quantity or price; a
        /// discount below 100; then each tax rate and the combined rate below 100. ExcelReport_PO
        /// receives send_mail only after all of these checks pass.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int empty_flag = 0;
            int itemname_client_flag = 0;
            int itenameflag = 0;
            int quantityflag = 0;
            try
            {
                // A blank discount becomes "0.00" so the later percentage check can parse it. The
                // tax boxes get no such default, so a blank tax box ends up in the invalid-format
                // message.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }


                // The loop stops before the final row, which is treated as the trailing new-item
                // row and not as an item.
                for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                {
                    // After the loop, ItemNameBlankRowNo holds the last index visited. RowNumber
                    // holds the last row whose quantity and price were both non-blank.
                    ItemNameBlankRowNo = i;
                    // A cell that has never been filled has a null Value, so calling ToString
                    // throws. The NullReferenceException branch below reports that case as a blank
                    // field.
                    string itemname = ProformaDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = ProformaDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string price = ProformaDataGridView.Rows[i].Cells[3].Value.ToString().Trim();
                    qty = MyFunctions.Conc_Val_Str(qty);
                    price = MyFunctions.Conc_Val_Str(price);
                    // A blank in any row sets empty_flag. The loop keeps going, so later rows are
                    // still checked for zeros.
                    if (itemname == "" || qty == "" || price == "")
                    {
                        if (itenameflag == 0)
                        {
                            itenameflag = 1;
                        }
                        empty_flag = 1;
                    }
                    if (qty != "" && price != "")
                    {
                        RowNumber = i;
                        // This parse can throw a FormatException, which the first catch turns into
                        // the invalid-format message.
                        if (Convert.ToDouble(qty) == 0 || Convert.ToDouble(price) == 0)
                        {
                            if (quantityflag == 0)
                            {
                                quantityflag = 1;
                            }
                            itemname_client_flag = 1;
                        }
                    }
                }
                // Count > 1 means at least one real item besides the trailing row.
                if (ProformaDataGridView.Rows.Count > 1)
                {
                    if (empty_flag == 0)
                    {
                        if (itemname_client_flag == 0)
                        {
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {
                                    ExcelReport_PO(send_mail);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // Each failing box takes the focus in turn, so the last one
                                    // checked wins. If state is 120 and city is 150, the focus
                                    // ends on StateTaxTextBox.
                                    if (Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                                    {
                                        SaleTaxlabel.Focus();
                                    }
                                    if (Convert.ToDouble(CityTaxTextBox.Text) >= 100)
                                    {
                                        CityTaxTextBox.Focus();
                                    }
                                    if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100)
                                    {
                                        CountyTaxTextBox.Focus();
                                    }
                                    if (Convert.ToDouble(StateTaxTextBox.Text) >= 100)
                                    {
                                        StateTaxTextBox.Focus();
                                    }

                                }
                            }
                            else
                            {
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                {
                                    DiscountPercenttextBox.Focus();
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Also catches exceptions that carry these exact English message texts, so they
                // show the same invalid-format message as a FormatException.
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }
    }
}
