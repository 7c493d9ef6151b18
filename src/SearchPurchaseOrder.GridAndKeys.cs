/*
 * Handles the line-item grid and the numeric input boxes of the purchase-order search form, and
 * checks the order before handing it to the Excel report. Grid edits are committed at once, so
 * each cell change, and each row removal, reruns DataGridValueUpdated. That method renumbers rows,
 * reformats prices, quantities and line totals, and writes the pre-discount total. The sale-tax
 * handler reads that total back from its text box before calling TotalPayments, and shipping
 * changes call TotalPayments directly. Export_Excel_File runs a fixed chain of checks and calls
 * ExcelReport_PO only when every check passes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using TaldeVio.Properties;
using System.Web.Mail;
using System.Net.Mail;

namespace TaldeVio
{
    public partial class SearchPurchaseOrder : Form
    {
        /// <summary>
        /// Rebuilds the grid from its cell values. Column 0 gets a 1-based row number, columns 2
        /// and 3 are reparsed as unit price and quantity, column 4 gets their product, and
        /// BeforeDiscounttextBox gets the running sum. Any exception ends the pass quietly, so rows
        /// after a failing cell keep their old text.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                int i;
                // Renumbering covers every row, including a lone row, and runs before any money is
                // parsed, so row numbers stay right even if parsing fails later.
                for (i = 0; i < PurOrderDataGridView.Rows.Count; i++)
                {
                    PurOrderDataGridView.Rows[i].Cells[0].Value = i + 1;

                }
                // AllSum starts at zero on each call, so the total is rebuilt from the grid rather
                // than adjusted.
                double sum, AllSum = 0;
                // With more than one row, the loop also covers the grid's last row. A null price
                // or quantity converts to 0 and adds nothing to the sum.
                if (PurOrderDataGridView.Rows.Count > 1)
                {
                    for (int j = 0; j < PurOrderDataGridView.Rows.Count; j++)
                    {
                        double UnitPrice = System.Convert.ToDouble(PurOrderDataGridView[2, j].Value);
                        double Quantity = System.Convert.ToDouble(PurOrderDataGridView[3, j].Value);
                        // Example: a unit price of 2.5 and a quantity of 4 give a line total of
                        // 10, shown as "10.00". A total of 1234.5 shows as "1,234.50".
                        sum = UnitPrice * Quantity;
                        PurOrderDataGridView.Rows[j].Cells[2].Value = string.Format("{0:0.00}", UnitPrice);
                        // The "0,0.00" pattern keeps at least two integer digits, so a quantity of
                        // 0.5 displays as "00.50" and 0 displays as "00.00".
                        PurOrderDataGridView.Rows[j].Cells[3].Value = string.Format("{0:0,0.00}", Quantity);
                        PurOrderDataGridView.Rows[j].Cells[4].Value = string.Format("{0:0,0.00}", sum);
                        AllSum += sum;
                        // The box is rewritten on every row, so after an exception it shows the
                        // sum up to the last row that parsed.
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", AllSum);
                    }
                }
                // A grid with exactly one row counts as having no items and shows a zero total,
                // "00.00" under this format. A grid with no rows leaves the box as it was.
                if (PurOrderDataGridView.Rows.Count == 1)
                {
                    AllSum = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", AllSum);
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        private void PurOrderDataGridView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After rows are removed, the totals are rebuilt and the shipping charge is reset to zero,
        /// shown as "00.00". When that changes the text, ShipChargetextBox_TextChanged runs
        /// TotalPayments. Errors are ignored.
        /// </summary>
        private void PurOrderDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int ShipCharge=0;
                    DataGridValueUpdated();
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", ShipCharge);
                
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Lets through digits, backspace (8), Tab and DEL (127), plus a decimal point only while
        /// the box has none. Every other key is swallowed by setting Handled. Example: with "12.5"
        /// in the box, '.' is blocked and '7' is allowed.
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int FirstPoint = 0;
                string AmntDueVal = DiscountPercenttextBox.Text;

                // FirstPoint becomes 1 if any character of the current text is a point. The scan
                // covers the whole text, not just the part before the caret.
                for (int i = 0; i < AmntDueVal.Length; i++)
                {
                    if (AmntDueVal[i].ToString() == ".")
                    {
                        FirstPoint = 1;
                    }
                }

                if (FirstPoint == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
        /// Same one-point numeric filter as DiscountPercenttextBox_KeyPress, applied to the state
        /// tax rate.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int FirstPoint = 0;
                string AmntDueVal = StateTaxTextBox.Text;

                for (int i = 0; i < AmntDueVal.Length; i++)
                {
                    if (AmntDueVal[i].ToString() == ".")
                    {
                        FirstPoint = 1;
                    }
                }

                if (FirstPoint == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
        /// Same one-point numeric filter, applied to the county tax rate.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int FirstPoint = 0;
                string AmntDueVal = CountyTaxTextBox.Text;

                for (int i = 0; i < AmntDueVal.Length; i++)
                {
                    if (AmntDueVal[i].ToString() == ".")
                    {
                        FirstPoint = 1;
                    }
                }

                if (FirstPoint == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
        /// Same one-point numeric filter, applied to the city tax rate.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int FirstPoint = 0;
                string AmntDueVal = CityTaxTextBox.Text;

                for (int i = 0; i < AmntDueVal.Length; i++)
                {
                    if (AmntDueVal[i].ToString() == ".")
                    {
                        FirstPoint = 1;
                    }
                }

                if (FirstPoint == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
        /// Each committed cell change reruns the full grid recalculation. Exceptions are ignored.
        /// </summary>
        private void PurOrderDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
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
        /// Commits an edit as soon as the cell becomes dirty. This makes CellValueChanged, and with
        /// it the recalculation, fire while the user is still in the cell rather than only after
        /// the cell is left.
        /// </summary>
        private void PurOrderDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {            
            try
            {
                if (PurOrderDataGridView.IsCurrentCellDirty)
                {
                    PurOrderDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sale tax amount = rate / 100 × (pre-discount total − discount). Example: rate "8.25",
        /// total "1,000.00" and discount "100.00" give 0.0825 × 900 = 74.25, shown as "74.25".
        /// TotalPayments then runs.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StrVal = SaleTaxlabel.Text;
                // An empty rate counts as zero. An empty total or discount box still throws, and
                // the swallowed exception leaves the tax amount unchanged and skips TotalPayments.
                if (SaleTaxlabel.Text == "")
                {
                    StrVal = "0.00";
                }
                double SaleTaxperVal = System.Convert.ToDouble(StrVal) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", (SaleTaxperVal));              
                TotalPayments();
            }
            catch (Exception ex)
            {

            }
        }
        
        /// <summary>
        /// Removes every selected row except the grid's last row, then renumbers column 0. The
        /// RowsRemoved handler also recalculates the totals.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int v = 0;
                int i;
                // The index buffer has one slot per row except the last. With no rows, the size is
                // -1, the allocation throws OverflowException, and the catch leaves the grid
                // unchanged.
                string[] Si = new string[(PurOrderDataGridView.Rows.Count) - 1];
                // Scanning from the bottom fills Si in descending index order, so each RemoveAt
                // only shifts rows already removed past, and the stored indices stay valid.
                // Example: selected rows 1 and 3 are removed as 3, then 1.
                for (i = (PurOrderDataGridView.Rows.Count) - 2; i >= 0; i--)
                {
                    if (PurOrderDataGridView.Rows[i].Selected == true)
                    {
                        Si[v] = PurOrderDataGridView.Rows[i].Index.ToString();
                        v = v + 1;
                    }
                }

                for (int s = 0; s < v; s++)
                {
                    PurOrderDataGridView.Rows.RemoveAt(System.Convert.ToInt32(Si[s]));
                }

                for (i = 0; i < PurOrderDataGridView.Rows.Count; i++)
                {
                    PurOrderDataGridView.Rows[i].Cells[0].Value = i + 1;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the pressed image only while PreviousImage is 0. MouseUp restores the normal image
        /// under the same condition.
        /// </summary>
        private void PreviousPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = Resources.prev_p;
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
                    PreviousPictureBox.Image = Resources.prev_n;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the pressed image only while NextImage is 0. MouseUp restores the normal image
        /// under the same condition.
        /// </summary>
        private void NextPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    NextPictureBox.Image = Resources.next_p;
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
                    NextPictureBox.Image = Resources.next_n;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Allows digits, letters A–Z and a–z, backspace, Tab, DEL and the character range '+' to
        /// '-', which takes in '+', ',' and '-'. Other characters, such as spaces and parentheses,
        /// are blocked.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= '+' && e.KeyChar <= '-') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == (char)8 || e.KeyChar == (char)Keys.Tab || e.KeyChar == (char)127)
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
        /// Swaps to the pressed print image. MouseUp puts back the normal one.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = Resources.print_p;
            }
            catch
            {
            }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = Resources.print_n;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps to the pressed calculator image. MouseUp puts back the normal one.
        /// </summary>
        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Resources.calc_p;
            }
            catch
            {
            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Resources.calc_n;
            }
            catch 
            {
            }
        }
        /// <summary>
        /// Same one-point numeric filter as the rate boxes, applied to the shipping charge.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int FirstPoint = 0;
                string AmntDueVal = ShipChargetextBox.Text;

                for (int i = 0; i < AmntDueVal.Length; i++)
                {
                    if (AmntDueVal[i].ToString() == ".")
                    {
                        FirstPoint = 1;
                    }
                }

                if (FirstPoint == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
        /// Any change to the shipping box reruns TotalPayments. This includes the reformatting done
        /// on Leave and the reset after rows are removed.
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
        /// Same one-point numeric filter, applied to the sale tax rate, whose TextChanged handler
        /// recomputes the tax amount.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int FirstPoint = 0;
                string AmntDueVal = SaleTaxlabel.Text;

                for (int i = 0; i < AmntDueVal.Length; i++)
                {
                    if (AmntDueVal[i].ToString() == ".")
                    {
                        FirstPoint = 1;
                    }
                }

                if (FirstPoint == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '.') || (e.KeyChar == (char)8) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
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
        /// Normalizes the shipping charge when focus leaves. A blank box becomes "0.00"; other text
        /// is reparsed and shown with grouping and two decimals, so "1234.5" becomes "1,234.50".
        /// Text that fails to parse stays as typed.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string ShippingVal = ShipChargetextBox.Text.ToString().Trim();
                if (ShippingVal == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", System.Convert.ToDouble(ShippingVal));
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

        private void SearchPurchaseOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
        }      

        #region ExcelFrom_PO

        /// <summary>
        /// Checks the order and calls ExcelReport_PO with send_mail only when all checks pass, in
        /// this order: at least one item row, no blank item name, price or quantity, no zero price
        /// or quantity, discount under 100, and each of the four tax rates under 100. A failed
        /// check shows one message and stops.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int TextBoxStr = 0;
            int Zero_Chk = 0;
            int AmtZero_Chk = 0;
            int QtyZero_Chk = 0;

            try
            {
                // A blank discount is stored as "0.00" so the later comparison can parse it. The
                // tax boxes get no such default: a blank one raises FormatException, which is
                // reported as an invalid format.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                // The row loop stops before the grid's last row. ItemNameBlankRowNo ends at the
                // last row checked, and RowNumber ends at the last row that has both price and
                // quantity.
                for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                {
                    ItemNameBlankRowNo = i;
                    // A null cell value makes ToString throw NullReferenceException, which the
                    // catch reports as a blank field.
                    string ItemNameText = PurOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string UnitPrice = PurOrderDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string QuantityVal = PurOrderDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);
                    QuantityVal = MyFunctions.Conc_Val_Str(QuantityVal);

                    // Every row is checked before anything is reported. The message therefore
                    // reflects the first failing rule across the whole grid, not the first failing
                    // row.
                    if (ItemNameText == "" || UnitPrice == "" || QuantityVal == "")
                    {
                        if (TextBoxStr == 0)
                        {
                            TextBoxStr = 1;
                        }
                        Zero_Chk = 1;
                    }

                    // Zero is tested only when both values are present, since an empty string
                    // cannot be converted.
                    if (UnitPrice != "" && QuantityVal != "")
                    {
                        RowNumber = i;
                        if (Convert.ToDouble(UnitPrice) == 0 || Convert.ToDouble(QuantityVal) == 0)
                        {
                            if (QtyZero_Chk == 0)
                            {
                                QtyZero_Chk = 1;
                            }
                            AmtZero_Chk = 1;
                        }
                    }
                }

                // Rows.Count > 1 is the at-least-one-item check, matching the loop's exclusion of
                // the last row.
                if (PurOrderDataGridView.Rows.Count > 1)
                {
                    if (Zero_Chk == 0)
                    {
                        if (AmtZero_Chk == 0)
                        {
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                // All four rates are parsed in one condition, so a blank one
                                // throws before any message about rates.
                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {
                                    ExcelReport_PO(send_mail);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // The Focus calls run from sale tax to state tax, and each
                                    // later call takes focus from the earlier one. When several
                                    // rates are 100 or more, focus ends on state tax first, then
                                    // county, city and sale tax, in that priority.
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
                // These two messages are matched by exact text and shown as the same
                // invalid-format message used for FormatException.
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

        #endregion

        /// <summary>
        /// Exports without sending mail, using the default send_mail of false.
        /// </summary>
        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File();
        }
    }
}
