/*
 * Keeps the purchase delivery grid's line totals and subtotal current, limits which keys the
 * numeric and phone boxes accept, swaps button images on mouse press and release, and checks the
 * order before exporting it. Grid edits are committed as soon as a cell becomes dirty, which
 * raises CellValueChanged and reruns DataGridValueUpdated. That method writes each row's total and
 * the running sum into BeforeDiscounttextBox. Changes to the sales tax rate or the shipping charge
 * call TotalPayments. The export path runs from ExcelPicBox_Click through the checks in
 * Export_Excel_File, and only an order that passes every check reaches ExcelReport_PO.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;

using PdfLibrary;
using Color = System.Drawing.Color;
using CommonClass;

namespace TaldeVio
{
    public partial class SearchPurchaseDelivery : Form
    {
        #region Function....
        /// <summary>
        /// Recomputes the grid from its own cell text: column 0 gets the serial number, column 4
        /// gets quantity (column 2) times unit price (column 3), and the sum of column 4 goes to
        /// BeforeDiscounttextBox. Row removal, cell edits and the export checks all depend on the
        /// totals it writes.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                //for updating the serial number
                for (int i = 0; i < PurDelOrderDataGridView.Rows.Count; i++)
                {

                    // Serial numbers are 1-based and follow the current row order, so they close
                    // up again after a row is removed.
                    PurDelOrderDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }

                //for updating the total amount on every row
                double ProdTot;
                double BefDisc = 0;
                // Totals are computed only when there is more than one row; a grid with exactly
                // one row is handled by the branch below, which sets the subtotal to zero.
                if (PurDelOrderDataGridView.Rows.Count > 1)
                {
                    for (int i = 0; i < PurDelOrderDataGridView.Rows.Count; i++)
                    {
                        double ProdQty = Convert.ToDouble(PurDelOrderDataGridView[2, i].Value);
                        double ProdUnit = Convert.ToDouble(PurDelOrderDataGridView[3, i].Value);
                        ProdTot = ProdQty * ProdUnit;

                        // Quantity is written without thousands grouping, while unit price and
                        // line total use it. For example, quantity 3 and price 1500 give "3.00",
                        // "1,500.00" and "4,500.00".
                        PurDelOrderDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", ProdQty);
                        PurDelOrderDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", ProdUnit);
                        PurDelOrderDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", ProdTot);

                        //sum of total product amounts
                        BefDisc += ProdTot;
                        // The box is rewritten on every pass with the running sum, so it holds the
                        // full subtotal once the loop ends.
                        BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", BefDisc);
                    }
                }
                // With only one row left there is nothing to add up, so the subtotal is shown as
                // zero.
                if (PurDelOrderDataGridView.Rows.Count == 1)
                {
                    BefDisc = 0;
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", BefDisc);
                }

            }
            catch (Exception ex) { }
        }
        #endregion Function....

        private void PurDelOrderDataGridView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After rows are deleted, the serial numbers and subtotal are recalculated and the
        /// shipping charge is reset to zero.
        /// </summary>
        private void PurDelOrderDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int ShipCharge = 0;
                DataGridValueUpdated();
                ShipChargetextBox.Text = String.Format("{0:0,0.00}", ShipCharge);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Accepts digits, backspace (8), tab (9) and delete (127) at all times, and accepts '.'
        /// (46) only while the box has no dot yet. With "12.5" in the box, a second '.' is refused.
        /// The check reads the box's whole text, so a dot that is selected and about to be typed
        /// over still blocks a new dot.
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string str = DiscountPercenttextBox.Text;

                // count ends as 1 if at least one '.' appears anywhere in the current text, and as
                // 0 otherwise.
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        count = 1;
                    }
                }
                // Once a dot is present, only digits and the editing keys get through.
                if (count == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
                    // Before a dot is present, a single '.' is allowed along with digits and the
                    // editing keys.
                    if (((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
        /// Applies the same single-dot numeric filter as DiscountPercenttextBox_KeyPress to the
        /// state tax box.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string str = StateTaxTextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        count = 1;
                    }
                }
                if (count == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
                    if (((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
        /// Applies the same single-dot numeric filter as DiscountPercenttextBox_KeyPress to the
        /// county tax box.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string str = CountyTaxTextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        count = 1;
                    }
                }
                if (count == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
                    if (((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
        /// Applies the same single-dot numeric filter as DiscountPercenttextBox_KeyPress to the
        /// city tax box.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string str = CityTaxTextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        count = 1;
                    }
                }
                if (count == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
                    if (((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
        /// Each committed cell change recomputes the serial numbers, line totals and subtotal.
        /// </summary>
        private void PurDelOrderDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridValueUpdated();
            }
            catch { }
        }

        /// <summary>
        /// Commits a pending edit right away, so CellValueChanged fires while the user is still in
        /// the cell and not only when the cell loses focus. Without this, totals would lag behind
        /// what is typed or picked.
        /// </summary>
        private void PurDelOrderDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (PurDelOrderDataGridView.IsCurrentCellDirty)
                {
                    PurDelOrderDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch { }
        }

        /// <summary>
        /// Computes sales tax as rate / 100 × (subtotal − discount), then updates the overall
        /// totals. For example, rate 8, subtotal "1,000.00" and discount "100.00" give 0.08 × 900 =
        /// 72, shown as "72.00".
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SaleTaxRate = SaleTaxlabel.Text;
                // A blank rate counts as zero, so clearing the box shows no tax instead of failing
                // to convert.
                if (SaleTaxlabel.Text == "")
                {
                    SaleTaxRate = "0.00";
                }
                double SaleTaxAmount = Convert.ToDouble(SaleTaxRate) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", SaleTaxAmount);
                TotalPayments();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Deletes every selected row except the last one, then renumbers the rows that remain.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            int SelectedRows = 0;
            try
            {
                // One slot per row other than the last, which is enough even if every scanned row
                // is selected.
                string[] SelectION = new string[PurDelOrderDataGridView.Rows.Count - 1];

                // Scans from the bottom up, so indices are stored in descending order. If rows 1
                // and 3 are selected, the array holds {"3", "1"}; removing row 3 first leaves row
                // 1's index unchanged.
                for (int i = PurDelOrderDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    Boolean p = PurDelOrderDataGridView.Rows[i].Selected;
                    if (p == true)
                    {
                        SelectION[SelectedRows] = PurDelOrderDataGridView.Rows[i].Index.ToString();
                        SelectedRows++;
                    }
                }
                // Removes the rows in the stored high-to-low order, so no removal shifts an index
                // that is still waiting to be removed.
                for (int i = 0; i < SelectedRows; i++)
                {
                    PurDelOrderDataGridView.Rows.RemoveAt(Convert.ToInt32(SelectION[i]));
                }
                // Serial numbers are rewritten directly here; the RowsRemoved handler also
                // renumbers as each removal happens.
                for (int m = 0; m < PurDelOrderDataGridView.Rows.Count; m++)
                {
                    PurDelOrderDataGridView.Rows[m].Cells[0].Value = (m + 1);
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows prev_p while the mouse is held down, but only while PreviousImage is 0; the
        /// MouseUp handler puts back prev_n under the same condition.
        /// </summary>
        private void PreviousPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = Properties.Resources.prev_p;
                }
            }
            catch (Exception ex) { }
        }

        private void PreviousPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = Properties.Resources.prev_n;
                }
            }
            catch { }
        }

        /// <summary>
        /// Same press and release swap for the next button, shown only while NextImage is 0.
        /// </summary>
        private void NextPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    NextPictureBox.Image = Properties.Resources.next_p;
                }
            }
            catch { }
        }

        private void NextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    NextPictureBox.Image = Properties.Resources.next_n;
                }
            }
            catch { }
        }

        /// <summary>
        /// Accepts digits, '+', ',' and '-' (43–45), upper- and lower-case ASCII letters,
        /// backspace, tab and delete. Spaces, parentheses and every other character are refused.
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
            catch { }
        }

        /// <summary>
        /// Switches the print button between print_p while pressed and print_n after release.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = Properties.Resources.print_p;
            }
            catch { }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = Properties.Resources.print_n;
            }
            catch { }
        }

        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Loads the image from the images folder under path each time the button is
                // pressed or released, not from the embedded resources the other buttons use.
                CalcpictureBox.Image = Image.FromFile(path + "\\images\\calc-p.bmp");
            }
            catch { }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Image.FromFile(path + "\\images\\calc-n.bmp");
            }
            catch { }
        }

        /// <summary>
        /// Applies the same single-dot numeric filter as DiscountPercenttextBox_KeyPress to the
        /// shipping charge.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string str = ShipChargetextBox.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        count = 1;
                    }
                }
                if (count == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
                    if (((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
        /// Every edit of the shipping charge, including the reformatting done on Leave, refreshes
        /// the overall totals.
        /// </summary>
        private void ShipChargetextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TotalPayments();
            }
            catch { }
        }

        /// <summary>
        /// Applies the same single-dot numeric filter as DiscountPercenttextBox_KeyPress to the
        /// sales tax rate box.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string str = SaleTaxlabel.Text;

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                    {
                        count = 1;
                    }
                }
                if (count == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
                    if (((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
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
        /// Normalises the shipping charge when focus leaves the box: blank becomes "0.00", and
        /// "1500" becomes "1,500.00". The new text raises TextChanged, which runs TotalPayments
        /// again.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string ShipCha = ShipChargetextBox.Text.ToString().Trim();
                if (ShipCha == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = String.Format("{0:0,0.00}", Convert.ToDouble(ShipCha));
                }
            }
            catch { }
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
        private void SearchPurchaseDelivery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ProductsName.Clear();
                ProductQty.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Checks the order, then hands off to ExcelReport_PO, passing send_mail along. The checks
        /// run in a fixed order: at least one item; no blank name, quantity or price; no zero
        /// quantity or price; discount under 100; then all four tax rates under 100. The first
        /// check that fails shows its message and stops the export.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int ItemNameTextBlank = 0;
            int SerQtyPriceTextBlank = 0;
            int SerQtyPriceZero = 0;
            int SerQtyPriceZetoDutBlnk = 0;

            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                // The last grid row is left out of the scan, as it is in Removebutton_Click.
                for (int m = 0; m < PurDelOrderDataGridView.Rows.Count - 1; m++)
                {
                    ItemNameBlankRowNo = m;
                    // A cell whose Value is null throws NullReferenceException here. The catch
                    // below turns that into the "can not be left blank" message.
                    string ItemNameTextcheck = PurDelOrderDataGridView.Rows[m].Cells[1].Value.ToString().Trim();
                    string SerQtyText = PurDelOrderDataGridView.Rows[m].Cells[2].Value.ToString().Trim();
                    string SerPriceText = PurDelOrderDataGridView.Rows[m].Cells[3].Value.ToString().Trim();

                    SerQtyText = MyFunctions.Conc_Val_Str(SerQtyText);
                    SerPriceText = MyFunctions.Conc_Val_Str(SerPriceText);

                    if (ItemNameTextcheck == "" || SerQtyText == "" || SerPriceText == "")
                    {
                        if (ItemNameTextBlank == 0)
                        {
                            ItemNameTextBlank = 1;
                        }
                        SerQtyPriceTextBlank = 1;
                    }
                    // The zero test runs only when quantity and price both have text.
                    // ItemNameBlankRowNo ends up as the last row scanned, and RowNumber as the
                    // last row where both fields were filled.
                    if (SerQtyText != "" && SerPriceText != "")
                    {
                        this.RowNumber = m;
                        if (Convert.ToDouble(SerQtyText) == 0 || Convert.ToDouble(SerPriceText) == 0)
                        {
                            if (SerQtyPriceZero == 0)
                            {
                                SerQtyPriceZero = 1;
                            }
                            SerQtyPriceZetoDutBlnk = 1;
                        }
                    }
                }
                // More than one row is needed to count as having at least one item.
                if (PurDelOrderDataGridView.Rows.Count > 1)
                {
                    if (SerQtyPriceTextBlank == 0)
                    {
                        if (SerQtyPriceZetoDutBlnk == 0)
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
                                    // Every rate of 100 or more calls Focus in turn, so the last
                                    // one wins. If both city and state are out of range, focus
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
                    // With no items, the item selection and remove buttons are enabled again,
                    // focus goes to item selection, and the subtotal is reset to zero.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ItemSelectionbutton.Enabled = true;
                    Removebutton.Enabled = true;
                    ItemSelectionbutton.Focus();
                    if (PurDelOrderDataGridView.Rows.Count <= 1)
                    {
                        double BefDisc = 0;
                        BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", BefDisc);
                    }
                }
            }
            catch (FormatException e1)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e1)
            {
                // Other exceptions are matched by their exact message text, and any message not
                // listed is shown to the user unchanged.
                if (e1.Message == "Data type mismatch in criteria expression.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (e1.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (e1 is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(e1.Message);
                }
            }
        }

        /// <summary>
        /// The Excel picture box runs the export with send_mail left at its default of false.
        /// </summary>
        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File();
        }
    }
}
