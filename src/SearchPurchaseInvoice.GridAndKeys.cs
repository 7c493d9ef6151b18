/*
 * Code-behind for the purchase invoice search form's item grid, entry keys and export. Grid events
 * (a dirty cell being committed, a cell value changing, rows being removed) all lead to
 * DataGridValueUpdated. That method renumbers the rows, formats quantity, unit price and amount,
 * and writes the running sum to BeforeDiscounttextBox. The KeyPress handlers filter what can be
 * typed into the rate, shipping and phone boxes. The sale tax handler turns a percentage into an
 * amount and then calls TotalPayments. Export_Excel_File checks the rows and rates before it calls
 * ExcelReport_PO.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Web;


namespace TaldeVio
{
    public partial class SearchPurchaseInvoice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Recomputes the grid from its own cells: column 0 gets a 1-based row number, column 4
        /// gets quantity (column 2) times unit price (column 3), and the sum goes to
        /// BeforeDiscounttextBox. For example, Qty 3 and UnitPrice 1250.5 give 3751.5, shown as
        /// "3,751.50", with the quantity shown as "3.00". The "0,0.00" pattern has two integer zero
        /// placeholders, so a zero total shows as "00.00". Any exception is swallowed, which leaves
        /// the grid and total partly updated.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                int i;

                // Numbering runs over every row, including the last, so numbers stay contiguous
                // after inserts and removals.
                for (i = 0; i < PurInvDataGridView.Rows.Count; i++)
                {
                    PurInvDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }

                double Result;

                double BeforeDiscountTotal = 0;

                // The code treats a grid with a single row as holding no items, so sums are only
                // computed when there is more than one row.
                if (PurInvDataGridView.Rows.Count > 1)
                {
                    for (int RowNo = 0; RowNo < PurInvDataGridView.Rows.Count; RowNo++)
                    {
                        double  Qty = Convert.ToDouble(PurInvDataGridView[2, RowNo].Value);

                        double UnitPrice = Convert.ToDouble(PurInvDataGridView[3, RowNo].Value);
                        Result = Qty * UnitPrice;
                        PurInvDataGridView.Rows[RowNo].Cells[2].Value = string.Format("{0:0.00}", Qty);
                        PurInvDataGridView.Rows[RowNo].Cells[3].Value = string.Format("{0:0,0.00}", UnitPrice);
                        PurInvDataGridView.Rows[RowNo].Cells[4].Value = string.Format("{0:0,0.00}", Result);
                        BeforeDiscountTotal = BeforeDiscountTotal + Result;
                        // The total box is rewritten on each iteration, so after the loop it holds
                        // the full sum. If a later row fails to parse, it keeps the partial sum up
                        // to the row before.
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", BeforeDiscountTotal);

                    }
                }
                // With only one row left there are no item lines, so the subtotal is forced back
                // to zero.
                if (PurInvDataGridView.Rows.Count == 1)
                {
                    BeforeDiscountTotal = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", BeforeDiscountTotal);

                }


            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// After rows are removed, this recalculates the subtotal. Once only one row remains, it
        /// also resets shipping to zero, which the "0,0.00" pattern shows as "00.00".
        /// </summary>
        private void PurInvDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int ShipCharge = 0;

                DataGridValueUpdated();

                if (PurInvDataGridView.Rows.Count == 1)
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", ShipCharge);

                }
            }
            catch (Exception)
            {
            }

        }       
        
        /// <summary>
        /// Lets only numeric input into the discount percent: digits 0–9 (codes 48–57), backspace
        /// (8), tab (9) and delete (127). A decimal point (46) is also allowed, but only while the
        /// text has no point yet. Setting Handled to true throws the keystroke away.
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string valpercent = DiscountPercenttextBox.Text;

                // This only marks whether the current text holds any point. It checks the whole
                // text, not the selection about to be replaced.
                for (int loopIndex = 0; loopIndex < valpercent.Length; loopIndex++)
                {
                    if (valpercent[loopIndex].ToString() == ".")
                    {
                        count = 1;
                    }
                }

                if (count == 1)
                {

                    // A point is already present, so a second one (46) is left out of the allowed
                    // set.
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    // No point yet, so one decimal point (46) is accepted along with digits and
                    // the editing keys.
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception method)
            {
                MessageBox.Show(method.Message);
            }
        }
      
        /// <summary>
        /// Same filter as the discount box: digits, backspace, tab and delete, plus one decimal
        /// point.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string valpercent = StateTaxTextBox.Text;

                for (int loopIndex = 0; loopIndex < valpercent.Length; loopIndex++)
                {
                    if (valpercent[loopIndex].ToString() == ".")
                    {
                        count = 1;
                    }
                }

                if (count == 1)
                {

                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception method)
            {
                MessageBox.Show(method.Message);
            }
        }
   
        /// <summary>
        /// Same filter as the discount box: digits, backspace, tab and delete, plus one decimal
        /// point.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string valpercent = CountyTaxTextBox.Text;

                for (int loopIndex = 0; loopIndex < valpercent.Length; loopIndex++)
                {
                    if (valpercent[loopIndex].ToString() == ".")
                    {
                        count = 1;
                    }
                }

                if (count == 1)
                {

                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception method)
            {
                MessageBox.Show(method.Message);
            }
        }
    
        /// <summary>
        /// Same filter as the discount box: digits, backspace, tab and delete, plus one decimal
        /// point.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string valpercent = CityTaxTextBox.Text;

                for (int loopIndex = 0; loopIndex < valpercent.Length; loopIndex++)
                {
                    if (valpercent[loopIndex].ToString() == ".")
                    {
                        count = 1;
                    }
                }

                if (count == 1)
                {

                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception method)
            {
                MessageBox.Show(method.Message);
            }
        }
       
        /// <summary>
        /// Every committed cell edit leads here, so the numbering, line amounts and subtotal follow
        /// each change to the grid.
        /// </summary>
        private void PurInvDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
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
        /// Commits the pending edit as soon as the current cell turns dirty. CellValueChanged, and
        /// the recalculation it drives, then runs right away instead of waiting until the cell
        /// loses focus.
        /// </summary>
        private void PurInvDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (PurInvDataGridView.IsCurrentCellDirty)
                {
                    PurInvDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }        
        /// <summary>
        /// Turns the sale tax percent into an amount on the discounted subtotal, then refreshes the
        /// totals through TotalPayments. For example, 8 percent on 1,000.00 with a 50.00 discount
        /// gives 0.08 × 950 = 76, shown as "76.00".
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string TaxPercent = SaleTaxlabel.Text;
                // A blank rate is treated as zero, so clearing the box gives a zero tax amount
                // instead of a parse failure.
                if (SaleTaxlabel.Text == "")
                {
                    TaxPercent = "0.00";
                }
                // If the subtotal or discount text cannot be parsed, the exception is swallowed.
                // The tax amount then keeps its old value and TotalPayments is not called.
                double SaleRupee = Convert.ToDouble(TaxPercent) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleRupee);


                TotalPayments();
            }
            catch (Exception)
            {
            }
        } 

        /// <summary>
        /// Removes every selected row except the last one, then renumbers column 0.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int option = 0;

                // The array has one slot for each row the scan can visit. With zero rows the size
                // is -1, which throws, and the empty catch swallows it.
                string[] indexArr = new string[PurInvDataGridView.Rows.Count - 1];

                // The scan runs from the second-to-last row down to row 0, so the indices are
                // collected in descending order. Removing higher indices first keeps the lower
                // indices in the list valid. For example, with rows 1 and 3 selected, row 3 is
                // removed before row 1.
                for (int i = PurInvDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (PurInvDataGridView.Rows[i].Selected == true)
                    {
                        indexArr[option] = PurInvDataGridView.Rows[i].Index.ToString();
                        option += 1;
                    }
                }

                for (int j = 0; j < option; j++)
                {
                    // Each RemoveAt raises RowsRemoved, which recomputes the subtotal as rows go.
                    PurInvDataGridView.Rows.RemoveAt(Convert.ToInt32(indexArr[j]));
                }

                for (int i = 0; i < PurInvDataGridView.Rows.Count; i++)
                {
                    PurInvDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the pressed image for the previous button, but only while PreviousImage is 0.
        /// Otherwise the image is left as it is.
        /// </summary>
        private void PreviousPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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

        /// <summary>
        /// Restores the normal previous image under the same PreviousImage == 0 condition as the
        /// mouse-down handler.
        /// </summary>
        private void PreviousPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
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
        /// Shows the pressed image for the next button, but only while NextImage is 0.
        /// </summary>
        private void NextPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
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

        /// <summary>
        /// Restores the normal next image under the same NextImage == 0 condition.
        /// </summary>
        private void NextPictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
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
        /// Allowed keys are digits (48–57), codes 43–45 ('+', ',' and '-'), letters A–Z (65–90) and
        /// a–z (97–122), plus backspace, tab and delete. Every other key is discarded.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 43 && e.KeyChar <= 45) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122) || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps in the pressed print image. The mouse-up handler below swaps it back.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = global::TaldeVio.Properties.Resources.print_p;
            }
            catch
            {

            }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = global::TaldeVio.Properties.Resources.print_n;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Swaps in the pressed calculator image. The mouse-up handler below swaps it back.
        /// </summary>
        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = global::TaldeVio.Properties.Resources.calc_p;
            }
            catch
            {

            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = global::TaldeVio.Properties.Resources.calc_n;
            }
            catch
            {

            }
        }


        /// <summary>
        /// Same filter as the rate boxes: digits, backspace, tab and delete, plus one decimal
        /// point.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string valship = ShipChargetextBox.Text;

                for (int loopIndex = 0; loopIndex < valship.Length; loopIndex++)
                {
                    if (valship[loopIndex].ToString() == ".")
                    {
                        count = 1;
                    }
                }

                if (count == 1)
                {

                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) ||  (e.KeyChar == 46  || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)) 
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            catch (Exception method)
            {
                MessageBox.Show(method.Message);
            }

        }

        /// <summary>
        /// Every change to the shipping text recomputes the totals. Any exception from
        /// TotalPayments is swallowed.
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
        /// Same filter as the rate boxes: digits, backspace, tab and delete, plus one decimal
        /// point.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int count = 0;
                string salevalue = SaleTaxlabel.Text;

                for (int loopIndex = 0; loopIndex < salevalue.Length; loopIndex++)
                {
                    if (salevalue[loopIndex].ToString() == ".")
                    {
                        count = 1;
                    }
                }

                if (count == 1)
                {

                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46 || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127))
                    {
                        e.Handled = false;
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            catch (Exception method)
            {
                MessageBox.Show(method.Message);
            }
        }

        
       
        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Normalizes the shipping charge when focus leaves the box.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string ValStr = ShipChargetextBox.Text.ToString().Trim();
                if (ValStr == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    // For example, "1234.5" becomes "1,234.50". Text that cannot be parsed is left
                    // as it is, because the exception is swallowed.
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(ValStr));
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
        private void SearchPurchaseInvoice_FormClosed(object sender, FormClosedEventArgs e)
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
        /// Checks the invoice before it calls ExcelReport_PO(send_mail). The checks run in this
        /// order: more than one row, no blank name, quantity or price, no zero quantity or price,
        /// discount under 100, and all four tax rates under 100. The first check that fails shows a
        /// message and stops the export.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int BlankFlag = 0, val1 = 0, val2 = 0, ValFlag = 0;
            try
            {

                // The scan skips the last row, which the code treats as not holding an item.
                for (int RowNoBlnk = 0; RowNoBlnk < PurInvDataGridView.Rows.Count - 1; RowNoBlnk++)
                {
                    // ItemNameBlankRowNo ends up holding the last row scanned, not the first blank
                    // one.
                    ItemNameBlankRowNo = RowNoBlnk;
                    // A null cell in any of these columns makes ToString throw a
                    // NullReferenceException. The catch below reports that as a blank field.
                    string Val1 = PurInvDataGridView.Rows[RowNoBlnk].Cells[1].Value.ToString().Trim(); //Item Name
                    string Val2 = PurInvDataGridView.Rows[RowNoBlnk].Cells[2].Value.ToString().Trim(); //Qty
                    string Val3 = PurInvDataGridView.Rows[RowNoBlnk].Cells[3].Value.ToString().Trim(); //UntPrice

                    Val2 = MyFunctions.Conc_Val_Str(Val2);
                    Val3 = MyFunctions.Conc_Val_Str(Val3);

                    // val1 records that at least one row has a blank name, quantity or price.
                    if (Val1 == "" || Val2 == "" || Val3 == "")
                    {
                        if (BlankFlag == 0)
                        {
                            BlankFlag = 1;
                        }
                        val1 = 1;
                    }
                    // The zero check only runs when both numbers are present. RowNumber ends up
                    // holding the last row where both were present.
                    if (Val2 != "" && Val3 != "")
                    {
                        RowNumber = RowNoBlnk;
                        if (Convert.ToDouble(Val2) == 0 || Convert.ToDouble(Val3) == 0)
                        {
                            if (ValFlag == 0)
                            {
                                ValFlag = 1;
                            }
                            val2 = 1;
                        }

                    }
                }
                if (PurInvDataGridView.Rows.Count > 1)
                {
                    if (val1 == 0)
                    {
                        if (val2 == 0)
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
                                    // The checks run sale, city, county, then state, so the last
                                    // failing box keeps the focus. For example, if the city rate
                                    // is 120 and the state rate is 150, focus ends on
                                    // StateTaxTextBox.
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
                    // With no item rows, the item buttons are turned back on and focused so the
                    // user can add lines.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ItemSelectionbutton.Enabled = true;
                    Removebutton.Enabled = true;
                    ItemSelectionbutton.Focus();

                    if (PurInvDataGridView.Rows.Count == 1)
                    {
                        double BeforeDiscountTotal = 0;
                        // This path uses the "0.00" pattern, so the subtotal shows "0.00" here and
                        // not the "00.00" that DataGridValueUpdated writes.
                        BeforeDiscounttextBox.Text = string.Format("{0:0.00}", BeforeDiscountTotal);
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
            catch (Exception ee)
            {
                // Parse and data-type errors that arrive as a general Exception are matched by
                // their message text and shown as the same invalid-format message.
                if (ee.Message == "Data type mismatch in criteria expression." || ee.Message == "Input string was not in a correct format.")
                {


                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (ee is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Any other failure is shown with its raw message.
                    MessageBox.Show(ee.Message);
                }
            }
        }


        /// <summary>
        /// Exports without mail, using the default send_mail of false.
        /// </summary>
        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File();

        }


    }
}
