/*
 * Backs the invoice-search form's item grid, the keystroke filters on its numeric and phone boxes,
 * the pressed and normal button images, and the checks run before an Excel export. When a grid
 * cell is edited it is committed at once, which raises CellValueChanged; that calls
 * DataGridValueUpdated to renumber the rows, reformat quantity, price and line totals, and refill
 * the pre-discount total. Changes to the sale tax and shipping boxes feed TotalPayments.
 * Export_Excel_File fills in a blank discount, runs the before-discount and date helpers, then
 * checks the items and rates, and calls ExcelReport_PO only if every check passes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SearchInvoice : Form
    {
        /// <summary>
        /// Recomputes the grid from its own cells. Column 2 is quantity and column 3 is unit cost;
        /// both are written back formatted, and column 4 gets their product. For example, qty 2 and
        /// cost 1500 become "2.00", "1,500.00" and "3,000.00". The pattern "0,0.00" keeps at least
        /// two integer digits, so a cost of 5 shows as "05.00". Any exception, such as text that
        /// will not parse, is swallowed, and rows already handled keep their new values.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                int n;

                // Numbers every row from 1, including the last row, which the loops in
                // Removebutton_Click and Export_Excel_File skip.
                for (n = 0; n < InvoiceDataGridView.Rows.Count; n++)
                {
                    InvoiceDataGridView.Rows[n].Cells[0].Value = n + 1;
                }

                double total_item_amt;
                double beforediscount = 0;

                // Totals are summed only when there is more than one row. With exactly one row the
                // block below resets the total to zero. With zero rows neither block runs, so
                // BeforeDiscounttextBox keeps its old text.
                if (InvoiceDataGridView.Rows.Count > 1)
                {
                    for (int i = 0; i < InvoiceDataGridView.Rows.Count; i++)
                    {
                        double qty = Convert.ToDouble(InvoiceDataGridView[2, i].Value);
                        double unitcost = Convert.ToDouble(InvoiceDataGridView[3, i].Value);

                        total_item_amt = qty * unitcost;

                        InvoiceDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.00}", qty);
                        InvoiceDataGridView.Rows[i].Cells[3].Value = string.Format("{0:0,0.00}", unitcost);
                        InvoiceDataGridView.Rows[i].Cells[4].Value = string.Format("{0:0,0.00}", total_item_amt);

                        beforediscount = beforediscount + total_item_amt;

                        // Written on each pass, so after the loop it holds the full sum. Lines of
                        // 3,000 and 250 end as "3,250.00".
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", beforediscount);
                    }
                }

                if (InvoiceDataGridView.Rows.Count == 1)
                {
                    beforediscount = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", beforediscount);
                }
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Recomputes the totals after rows are removed, then resets shipping to zero. Zero
        /// formatted with "0,0.00" shows as "00.00". When that assignment changes the text,
        /// ShipChargetextBox_TextChanged runs and calls TotalPayments.
        /// </summary>
        private void InvoiceDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int shipcharge_value = 0;
                DataGridValueUpdated();
                ShipChargetextBox.Text = string.Format("{0:0,0.00}", shipcharge_value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the box to an unsigned decimal. Digits 0–9, backspace (8), tab (9) and 127 are
        /// always allowed. A '.' is accepted only while the current text has no dot: with "12" a
        /// dot is accepted, with "12.5" it is rejected. No minus sign is accepted, so a negative
        /// value cannot be typed. Setting Handled to true drops the key.
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dot_count = 0;

                string str = DiscountPercenttextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    // dot_count only works as a flag; it is 1 if any dot is found, however many
                    // there are.
                    if (str[i].ToString() == ".")
                    {
                        dot_count = 1;
                    }
                }

                if (dot_count == 1)
                {
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))))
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
                // Any error inside the filter is shown to the user rather than swallowed, unlike
                // most other handlers here.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same one-dot numeric filter as DiscountPercenttextBox_KeyPress, applied to the state tax
        /// rate.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dot_count = 0;

                string str = StateTaxTextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dot_count = 1;
                    }
                }

                if (dot_count == 1)
                {
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))))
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
        /// Same one-dot numeric filter, applied to the county tax rate.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dot_count = 0;

                string str = CountyTaxTextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dot_count = 1;
                    }
                }

                if (dot_count == 1)
                {
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))))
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
        /// Same one-dot numeric filter, applied to the city tax rate.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dot_count = 0;

                string str = CityTaxTextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dot_count = 1;
                    }
                }

                if (dot_count == 1)
                {
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))))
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
        /// Every committed cell change reruns the whole-grid recalculation, so the numbering, line
        /// totals and pre-discount total track edits.
        /// </summary>
        private void InvoiceDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridValueUpdated();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A DataGridView normally raises CellValueChanged only when a cell edit is committed.
        /// Committing as soon as the cell becomes dirty makes the totals update during editing
        /// instead of only after the user leaves the cell.
        /// </summary>
        private void InvoiceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (InvoiceDataGridView.IsCurrentCellDirty)
                {
                    InvoiceDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns the sale tax rate into an amount: rate / 100 × (before-discount total − discount).
        /// For example, rate 8, before-discount 3,250.00 and discount 250.00 give 0.08 × 3000 =
        /// "240.00". An empty rate counts as 0.00. If any of the three texts fails to parse, the
        /// exception is swallowed and the old amount and total stay.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string saletax_str = SaleTaxlabel.Text;

                if (SaleTaxlabel.Text == "")
                {
                    saletax_str = "0.00";
                }

                double saletax_Val = Convert.ToDouble(saletax_str) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saletax_Val);

                // The payment total is refreshed only after the tax amount has been rewritten, so
                // it uses the new tax.
                TotalPayments();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes every selected row except the last grid row, then renumbers the rows.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int q = 0;
                // Sized for all rows except the last. With no rows at all the size is −1, and the
                // resulting exception is caught and ignored.
                string[] select_row_index = new string[InvoiceDataGridView.Rows.Count - 1];

                // Indices are collected from the bottom up, so removals happen highest index first
                // and an earlier removal never shifts a pending one. For example, selecting rows 1
                // and 3 stores [3, 1], and row 3 is removed before row 1.
                for (int i = InvoiceDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (InvoiceDataGridView.Rows[i].Selected)
                    {
                        select_row_index[q] = InvoiceDataGridView.Rows[i].Index.ToString();
                        q++;
                    }
                }

                for (int m = 0; m < q; m++)
                {
                    // Each RemoveAt raises RowsRemoved, which recomputes the totals and resets
                    // shipping for every removed row.
                    InvoiceDataGridView.Rows.RemoveAt(Convert.ToInt32(select_row_index[m]));
                }

                for (int m = 0; m < InvoiceDataGridView.Rows.Count; m++)
                {
                    InvoiceDataGridView.Rows[m].Cells[0].Value = m + 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the pressed image on mouse down only while PreviousImage is 0; MouseUp restores
        /// the normal image under the same condition.
        /// </summary>
        private void PreviousPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_p;
                }
            }
            catch
            {
            }
        }

        private void PreviousPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pressed and normal image swap for the next button, gated on NextImage being 0 in both
        /// handlers.
        /// </summary>
        private void NextPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_p;
                }
            }
            catch
            {
            }
        }

        private void NextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Allows digits, character codes 43–45 ('+', ',' and '-'), ASCII letters in either case,
        /// backspace, tab and 127. Spaces and parentheses are blocked.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || ((e.KeyChar >= 43) && (e.KeyChar <= 45)) || ((e.KeyChar >= 65) && (e.KeyChar <= 90)) || ((e.KeyChar >= 97) && (e.KeyChar <= 122)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
        /// Press and release image swap for the print button, with no condition.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = TaldeVio.Properties.Resources.print_p;
            }
            catch
            {

            }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = TaldeVio.Properties.Resources.print_n;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Press and release image swap for the calculator picture box, with no condition.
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
        /// Same one-dot numeric filter, applied to the shipping charge.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dot_count = 0;

                string str = ShipChargetextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dot_count = 1;
                    }
                }

                if (dot_count == 1)
                {
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))))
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
        /// Any change to the shipping text, whether typed, set on leave or reset on row removal,
        /// recomputes the payment total.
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

        /// <summary>
        /// Same one-dot numeric filter, applied to the sale tax rate box.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int dot_count = 0;

                string str = SaleTaxlabel.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        dot_count = 1;
                    }
                }

                if (dot_count == 1)
                {
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57)) || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127)))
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
                    if ((((e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == '.') || (e.KeyChar == 8) || (e.KeyChar == 9) || (e.KeyChar == 127))))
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

        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Normalises shipping on leave. Blank text becomes "0.00", "1500" becomes "1,500.00" and
        /// "5" becomes "05.00". Text that does not parse, such as a lone ".", is left as typed
        /// because the exception is swallowed. A changed value raises TextChanged, which recomputes
        /// the total.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string shipcharge_str = ShipChargetextBox.Text.ToString().Trim();

                if (shipcharge_str == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(shipcharge_str));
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

        /// <summary>
        /// Empties the ProductsName and ProductQty collections when the form closes.
        /// </summary>
        private void SearchInvoice_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ProductsName.Clear();
                ProductQty.Clear();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs its checks in a fixed nested order: at least one item row, no blank fields, no zero
        /// quantity or price, discount below 100, and every tax rate below 100. Only the first
        /// check that fails shows its message and stops the export. When every check passes,
        /// send_mail is passed unchanged to ExcelReport_PO.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            try
            {
                #region Zero Percent Handling

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                #endregion

                #region Before Discount Calc

                BeforeDiscountRupee();

                #endregion

                DateFormatMethod();

                #region Error And Data Handling

                int item_name_check_error = 0;
                int blank_item_error = 0;
                int blank_item_error_qty = 0;
                int blank_item_error_price = 0;

                // Excludes the last grid row. ItemNameBlankRowNo is left holding the last row
                // index examined. RowNumber is left holding the last row that has both a quantity
                // and a price.
                for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    ItemNameBlankRowNo = i;
                    // A cell whose Value is null makes ToString throw NullReferenceException. The
                    // catch below maps that exception to the blank-fields message.
                    string item_name = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string item_qty = InvoiceDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string item_price = InvoiceDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    item_qty = MyFunctions.Conc_Val_Str(item_qty);
                    item_price = MyFunctions.Conc_Val_Str(item_price);

                    // One blank name, quantity or price in any row fails the whole set, even if
                    // the other rows are complete.
                    if (item_name == "" || item_qty == "" || item_price == "")
                    {
                        if (blank_item_error == 0)
                        {
                            blank_item_error = 1;
                        }

                        item_name_check_error = 1;
                    }

                    // The zero test runs only when both values are present. Non-numeric text
                    // throws FormatException here, which the first catch reports as an invalid
                    // format. A zero in either field sets blank_item_error_price, and that flag is
                    // the one tested below.
                    if (item_qty != "" && item_price != "")
                    {
                        RowNumber = i;

                        if (Convert.ToDouble(item_qty) == 0 || Convert.ToDouble(item_price) == 0)
                        {
                            if (blank_item_error_qty == 0)
                            {
                                blank_item_error_qty = 1;
                            }

                            blank_item_error_price = 1;
                        }
                    }
                }

                // More than one row means at least one row besides the last, which the loop above
                // skipped.
                if (InvoiceDataGridView.Rows.Count > 1)
                {
                    if (item_name_check_error == 0)
                    {
                        if (blank_item_error_price == 0)
                        {
                            // A discount of 100 or more is rejected before the tax rates are
                            // looked at.
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                // Each of the four rates must be below 100. Parsing the rates here
                                // can also throw FormatException, which is handled by the first
                                // catch.
                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {

                                    ExcelReport_PO(send_mail);

                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                    // The rates are tested in the order sale, city, county, state,
                                    // and each failing box takes focus in turn, so the last
                                    // failing box keeps it. For example, city 120 and state 150
                                    // leave focus on StateTaxTextBox.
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
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                {
                                    DiscountPercenttextBox.Focus();
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                #endregion
            }
            catch (FormatException)
            {
                // Reached when a discount, rate, quantity or price holds text that does not parse
                // as a number.
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception Ex)
            {
                // These branches compare the exact message text, so they apply only when the
                // exception is worded exactly this way. Otherwise control falls through to the
                // later branches.
                if (Ex.Message == "Data type mismatch in criteria expression.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                else if (Ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                else if (Ex is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                else
                {
                    // Any other error is shown with its raw message.
                    MessageBox.Show(Ex.Message);
                }
            }
        }

        /// <summary>
        /// The Excel picture box exports without sending mail.
        /// </summary>
        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File(false);
        }
    }
}
