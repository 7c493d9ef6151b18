/*
 * Keeps a quote form's item grid and money fields in step with each other, and exports the quote
 * to an Excel workbook. Grid edits are committed at once, so CellValueChanged runs
 * DataGridValueUpdated. That method renumbers rows, formats quantity, price and line total, and
 * sums the line totals into the before-discount box; removing rows does the same and also resets
 * shipping. Several text boxes share one key filter that allows digits, a single decimal point and
 * editing keys. Export_Excel_File checks every item row and the discount and tax rates before
 * ExcelReport_PO builds the sheet, which is saved either to a chosen path or to a temporary file
 * for the mail dialog. Removal and export stop at Rows.Count - 1, which leaves out the grid's last
 * row.
 */
using System;
using System.Web;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

using Excel = Microsoft.Office.Interop.Excel;

using Project_ID_Card_Part1.Forms.LOG;

using PdfLibrary;

namespace TaldeVio
{
    public partial class SearchQuote : Form
    {
        /// <summary>
        /// Recomputes the grid's derived columns and the before-discount total from scratch on each
        /// call, so it can follow any edit or removal. Any exception is swallowed, which keeps
        /// whatever had already been written before the failure.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                int i;
                // Renumbers column 0 as 1, 2, 3… in display order, the last row included, so
                // numbering has no gaps after rows are inserted or deleted.
                for (i = 0; i < QuoteDataGridView.Rows.Count; i++)
                {
                    QuoteDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }

                double TotalPH;
                double BD = 0;

                if (QuoteDataGridView.Rows.Count > 1)
                {
                    for (int j = 0; j < QuoteDataGridView.Rows.Count; j++)
                    {
                        // Column 2 is read as quantity and column 3 as unit price, the same cells
                        // the export checks. Both are parsed back from the formatted text written
                        // on the previous pass, such as "1,234.50".
                        double d = Convert.ToDouble(QuoteDataGridView[2, j].Value);
                        double t = Convert.ToDouble(QuoteDataGridView[3, j].Value);
                        // Example: quantity 3 and unit price 12.5 give 37.5, written as "3.00",
                        // "12.50" and "37.50". Two such rows leave "75.00" in the before-discount
                        // box.
                        TotalPH = d * t;
                        QuoteDataGridView.Rows[j].Cells[2].Value = string.Format("{0:0.00}", d);
                        QuoteDataGridView.Rows[j].Cells[3].Value = string.Format("{0:0,0.00}", t);
                        QuoteDataGridView.Rows[j].Cells[4].Value = string.Format("{0:0,0.00}", TotalPH);
                        BD = BD + TotalPH;
                        // The box is rewritten on every pass, so once the loop ends it holds the
                        // sum of all rows.
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", BD);
                    }

                }

                // With exactly one row, the total is forced to 0 instead of being summed. The
                // format "0,0.00" asks for at least two integer digits, so 0 shows as "00.00".
                if (QuoteDataGridView.Rows.Count == 1)
                {
                    BD = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", BD);
                }
            }

            catch (Exception) { }
        }

        private void QuoteDataGridView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once for each removal event. Totals are recomputed first, then the shipping box is
        /// set to zero, and that box's TextChanged handler calls TotalPayments.
        /// </summary>
        private void QuoteDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                int ShipCharge = 0;

                DataGridValueUpdated();

                ShipChargetextBox.Text = string.Format("{0:0,0.00}", ShipCharge);
            }

            catch (Exception) { }
        }

        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // flag records whether the box's current text already holds a decimal point; once
                // it does, a further '.' is refused. Example: with "12.5" the key '.' is dropped,
                // with "12" it is accepted. Backspace (8), Tab (9) and Delete (127) always pass.
                // Any other non-digit key is dropped by setting Handled to true.
                int flag = 0;
                string st = DiscountPercenttextBox.Text;

                for (int sti = 0; sti < st.Length; sti++)
                {
                    if (st[sti].ToString() == ".")
                    {
                        flag = 1;
                    }
                }

                if (flag == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                    {
                        e.Handled = false;
                    }

                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }

        }

        /// <summary>
        /// Same one-point decimal filter as the discount box, tested against this box's own text.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int flag = 0;
                string st = StateTaxTextBox.Text;

                for (int sti = 0; sti < st.Length; sti++)
                {
                    if (st[sti].ToString() == ".")
                    {
                        flag = 1;
                    }
                }

                if (flag == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                    {
                        e.Handled = false;
                    }

                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Same one-point decimal filter as the discount box, tested against this box's own text.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int flag = 0;
                string st = CountyTaxTextBox.Text;

                for (int sti = 0; sti < st.Length; sti++)
                {
                    if (st[sti].ToString() == ".")
                    {
                        flag = 1;
                    }
                }

                if (flag == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                    {
                        e.Handled = false;
                    }

                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// Same one-point decimal filter as the discount box, tested against this box's own text.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int flag = 0;
                string st = CityTaxTextBox.Text;

                for (int sti = 0; sti < st.Length; sti++)
                {
                    if (st[sti].ToString() == ".")
                    {
                        flag = 1;
                    }
                }

                if (flag == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                    {
                        e.Handled = false;
                    }

                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }

        }

        /// <summary>
        /// Each committed cell change triggers a full recompute of numbering and totals.
        /// </summary>
        private void QuoteDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridValueUpdated();
            }

            catch (Exception) { }
        }

        /// <summary>
        /// Commits as soon as the current cell becomes dirty. CellValueChanged, and with it the
        /// totals, therefore run without waiting for the user to leave the cell.
        /// </summary>
        private void QuoteDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (QuoteDataGridView.IsCurrentCellDirty)
                {
                    QuoteDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Sales tax amount = rate percent × (before-discount − discount). Example: rate 8 with
        /// 1,000.00 and 100.00 gives 0.08 × 900 = 72, shown as "72.00". A blank rate counts as
        /// 0.00. Text that cannot be parsed throws, and the amount is left as it was.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string held = SaleTaxlabel.Text;

                if (SaleTaxlabel.Text == "")
                {
                    held = "0.00";
                }

                double ld = Convert.ToDouble(held);
                double TP = ((ld / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)));

                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TP);

                TotalPayments();
            }

            catch (Exception) { }
        }

        /// <summary>
        /// Collects the selected rows from the bottom up, skipping the grid's last row, then
        /// removes them in that descending order so each removal leaves the other stored indices
        /// valid. Example: if rows 1 and 3 are selected, index holds "3" then "1"; row 3 goes
        /// first, and row 1 is still at index 1.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int flag = 0;
                // Sized at Count − 1 because the last row is never collected, so at most that many
                // indices are stored.
                string[] index = new string[(QuoteDataGridView.Rows.Count - 1)];

                for (int i = (QuoteDataGridView.Rows.Count - 2); i >= 0; i--)
                {
                    if (QuoteDataGridView.Rows[i].Selected == true)
                    {
                        index[flag] = QuoteDataGridView.Rows[i].Index.ToString();
                        flag++;
                    }
                }

                for (int i = 0; i < flag; i++)
                {
                    QuoteDataGridView.Rows.RemoveAt(Convert.ToInt32(index[i]));
                }

                // Each RemoveAt also raises RowsRemoved, which renumbers and retotals; this loop
                // renumbers once more after all the removals.
                for (int i = 0; i < QuoteDataGridView.Rows.Count; i++)
                {
                    QuoteDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }
            }

            catch { }

        }

        /// <summary>
        /// Shows the pressed image on mouse down and the normal image on mouse up, but only while
        /// PreviousImage is 0.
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

            catch { }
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

            catch { }
        }

        /// <summary>
        /// Same pressed/normal image swap as the previous-button, gated on NextImage instead.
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

            catch { }
        }

        private void NextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    Application.StartupPath.ToString();
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
                }
            }

            catch { }
        }

        /// <summary>
        /// Accepts digits, ASCII letters (65–90 and 97–122), the range '+' to '-' (which covers
        /// '+', ',' and '-'), plus Backspace, Tab and Delete. Every other key is dropped, including
        /// spaces and parentheses.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || ((e.KeyChar >= '+' && e.KeyChar <= '-') || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122)) || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                {
                    e.Handled = false;
                }

                else
                {
                    e.Handled = true;
                }
            }
            catch
            { }

        }

        /// <summary>
        /// The print, calculator and Excel picture buttons each swap to the pressed image on mouse
        /// down and back to the normal image on mouse up.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = TaldeVio.Properties.Resources.print_p;
            }

            catch { }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = TaldeVio.Properties.Resources.print_n;
            }

            catch { }
        }

        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_p;
            }

            catch { }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_n;
            }

            catch { }
        }

        /// <summary>
        /// Same one-point decimal filter as the discount box, tested against the shipping text.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int flag = 0;
                string st = ShipChargetextBox.Text;

                for (int sti = 0; sti < st.Length; sti++)
                {
                    if (st[sti].ToString() == ".")
                    {
                        flag = 1;
                    }
                }

                if (flag == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                    {
                        e.Handled = false;
                    }

                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }

        }

        /// <summary>
        /// Any change to shipping re-runs TotalPayments, whether typed or set by code such as the
        /// reset on row removal or the reformat on leave.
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
        /// Same one-point decimal filter as the discount box, tested against the sales tax rate
        /// text.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int flag = 0;
                string st = SaleTaxlabel.Text;

                for (int sti = 0; sti < st.Length; sti++)
                {
                    if (st[sti].ToString() == ".")
                    {
                        flag = 1;
                    }
                }

                if (flag == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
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
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == (char)8 || e.KeyChar == (char)9 || e.KeyChar == (char)127)
                    {
                        e.Handled = false;
                    }

                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            catch (Exception er)
            {
                MessageBox.Show(er.Message);
            }

        }

        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On leaving, a blank shipping box becomes "0.00" and anything else is reformatted, e.g.
        /// "1234.5" becomes "1,234.50". Either change raises TextChanged. Text that Convert cannot
        /// parse is left as typed.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string st = ShipChargetextBox.Text.ToString().Trim();

                if (st == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(st));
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

        private void SearchQuote_FormClosed(object sender, FormClosedEventArgs e)
        {
          
        }

        /// <summary>
        /// Checks the quote before export and shows one message for the first rule broken, in this
        /// order: at least one item row; no blank name, quantity or price; no zero quantity or
        /// price; discount below 100; every tax rate below 100. ExcelReport_PO runs only when all
        /// checks pass, and send_mail is handed on unchanged.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int flag = 0, flag_left_blank = 0;
            int flag_check_zero_qty_amt = 0, flag_check_qty_amt_zero = 0;
            try
            {
                // Scans item rows only, stopping before the grid's last row. ItemNameBlankRowNo
                // ends holding the last index scanned. RowNumber ends holding the last row whose
                // quantity and price were both non-blank.
                for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                {
                    ItemNameBlankRowNo = i;

                    // A cell whose Value is null makes ToString throw NullReferenceException. The
                    // outer catch reports that as the blank-fields message.
                    String ItemName = QuoteDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    String Quantity = QuoteDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    String UnitPrice = QuoteDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    Quantity = MyFunctions.Conc_Val_Str(Quantity);
                    UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);

                    if (ItemName == "" || Quantity == "" || UnitPrice == "")
                    {
                        if (flag_left_blank == 0)
                        {
                            flag_left_blank = 1;
                        }

                        flag = 1;
                    }

                    // Zero is tested only when both values are present. A non-numeric value throws
                    // FormatException here and ends the whole check with the invalid-format
                    // message.
                    if (Quantity != "" && UnitPrice != "")
                    {
                        RowNumber = i;
                        if ((Convert.ToDouble(Quantity) == 0) || (Convert.ToDouble(UnitPrice) == 0))
                        {
                            if (flag_check_qty_amt_zero == 0)
                            {
                                flag_check_qty_amt_zero = 1;
                            }
                            flag_check_zero_qty_amt = 1;
                        }
                    }
                }

                // A count of 1 means the grid holds only the row the scan above skips, so there is
                // nothing to export.
                if (QuoteDataGridView.Rows.Count > 1)
                {
                    if (flag == 0)
                    {
                        if (flag_check_zero_qty_amt == 0)
                        {
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                            {
                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100
                                   && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                {
                                    ExcelReport_PO(send_mail);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    // Focus is set for each failing field in turn, so the last
                                    // failing one in this order keeps it. Example: with both the
                                    // sale and state rates at 100 or more, StateTaxTextBox ends up
                                    // focused.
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

            catch (Exception er)
            {
                // Two exception texts are matched by exact wording and shown as a format error.
                // NullReferenceException gets the blank-fields message, and any other error shows
                // its own text.
                if (er.Message == "Data type mismatch in criteria expression." || er.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                else if (er is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(er.Message);
                }            
            }
        }

        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File();
        }
        
        /// <summary>
        /// Builds the quote sheet in a hidden Excel instance. With send_mail false, the sheet is
        /// saved to a path the user chooses. With send_mail true, it goes to a temporary file that
        /// the mail dialog uses and that is deleted after the dialog closes.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            Excel.Application oXL = null;
            try
            {
                // Only the plain export asks for a path. If the path is still empty after the box
                // closes, the method returns before Excel is started.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();

                    if (MyFunctions.Excel_export_path == "")
                    {
                        return;
                    }
                }

                string Subject = "QUOTE DETAIL";

                Excel.Workbook oWB = null;
                Excel.Sheets oSheets = null;
                Excel.Worksheet oSheet = null;
                Excel.Range oRange = null;
                object oMissing = System.Reflection.Missing.Value;
                oXL = new Excel.ApplicationClass();
                oXL.Visible = false;
                oXL.UserControl = true;

                MyFunctions.set_english_culture();

                oWB = oXL.Workbooks.Add(oMissing);
                oSheets = oXL.Worksheets;
                oSheet = (Excel.Worksheet)oSheets["Sheet1"];

                // h1 and v1 walk rows 1–4, with client labels in column A and values in column B.
                // h1 ends at 5 and later anchors the item table.
                int h1 = 1; int v1 = 1;

                oRange = (Excel.Range)oSheet.Cells[h1++, 1];
                oRange.Value2 = label2.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 1];
                oRange.Value2 = label3.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 1];
                oRange.Value2 = label4.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 1];
                oRange.Value2 = label5.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[v1++, 2];
                oRange.Value2 = ClientNametextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[v1++, 2];
                oRange.Value2 = CompanytextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[v1++, 2];
                oRange.Value2 = AddresstextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[v1++, 2];
                oRange.Value2 = PhonetextBox.Text;

                // The right-hand block uses columns J and K on rows 1–4. Row 5 is added for the
                // cancel date only when one is filled in. This block never moves h1.
                int h2 = 1; int v2 = 1;

                oRange = (Excel.Range)oSheet.Cells[h2++, 10];
                oRange.Value2 = label6.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h2++, 10];
                oRange.Value2 = label7.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h2++, 10];
                oRange.Value2 = label9.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h2++, 10];
                oRange.Value2 = label17.Text + " :";

                if (CancelDatetextBox.Text != "")
                {
                    oRange = (Excel.Range)oSheet.Cells[h2++, 10];
                    oRange.Value2 = CancelDatelabel.Text + " :";
                }

                oRange = (Excel.Range)oSheet.Cells[v2++, 11];
                oRange.Value2 = dateTimePicker.Text;

                oRange = (Excel.Range)oSheet.Cells[v2++, 11];
                oRange.Value2 = SNotextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[v2++, 11];
                oRange.Value2 = DueDateTimePicker.Text;

                oRange = (Excel.Range)oSheet.Cells[v2++, 11];
                oRange.Value2 = Statuslabel.Text;

                if (CancelDatetextBox.Text != "")
                {
                    oRange = (Excel.Range)oSheet.Cells[v2++, 11];
                    oRange.Value2 = CancelDatetextBox.Text;
                }

                // The title is placed in A7:E8, merged, bold and underlined, between the header
                // blocks and the item table.
                oSheet.get_Range("A7", "E8").Merge(false);
                oRange = oSheet.get_Range("A7", "E8");
                oRange.Font.Bold = true;
                oRange.Font.Underline = true;
                oRange.FormulaR1C1 = Subject;
                oRange.HorizontalAlignment = 3;
                oRange.VerticalAlignment = 3;

                // h1 is 5 here, so the column headers land on row 10 and item rows start on row
                // 11.
                h1 = h1 + 5;
                int k, l;

                for (k = 0; k < QuoteDataGridView.Columns.Count; k++)
                {
                    oRange = (Excel.Range)oSheet.Cells[h1, k + 1];
                    oRange.Font.Bold = true;
                    oRange.Value2 = QuoteDataGridView.Columns[k].HeaderText;
                }

                // Copies every column of each item row, skipping the grid's last row. Each pass
                // writes to row h1 + 1 and then advances h1, so after n items h1 is 10 + n.
                for (k = 0; k < QuoteDataGridView.Rows.Count - 1; k++)
                {

                    for (l = 0; l < QuoteDataGridView.Columns.Count; l++)
                    {
                        oRange = (Excel.Range)oSheet.Cells[h1 + 1, l + 1];
                        oRange.Value2 = QuoteDataGridView[l, k].Value;
                    }

                    h1++;
                }

                h1 = h1 + 1;

                // Leaves one blank row after the items. h4 and h1 both start at the first totals
                // row; labels go in column C, and the amounts are copied as displayed text into
                // column E.
                int h4 = h1 = h1 + 1;

                oRange = (Excel.Range)oSheet.Cells[h1++, 3];
                oRange.Value2 = "Total :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 3];
                oRange.Value2 = label12.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 3];
                oRange.Value2 = label14.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 3];
                oRange.Value2 = TotalSaleTaxlabel.Text + " :";

                oRange = (Excel.Range)oSheet.Cells[h1++, 3];
                oRange.Value2 = "Grand Total :";

                oRange = (Excel.Range)oSheet.Cells[h4++, 5];
                oRange.Value2 = BeforeDiscounttextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[h4++, 5];
                oRange.Value2 = DiscounttextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[h4++, 5];
                oRange.Value2 = ShipChargetextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[h4++, 5];
                oRange.Value2 = SaleTaxRupeeTextBox.Text;

                oRange = (Excel.Range)oSheet.Cells[h4++, 5];
                oRange.Value2 = TotalPaymenttextBox.Text;

                // With 2 items, the totals fill rows 14–18. "Remarks :" and the comment text then
                // share row 20, as in the delivery order's export.
                h4++;

                h1++;
                oRange = (Excel.Range)oSheet.Cells[h1++, 1];
                oRange.Font.Bold = true;
                oRange.Value2 = "Remarks :";
                oRange = (Excel.Range)oSheet.Cells[h4++, 2];
                oRange.Value2 = CommentstextBox.Text;

                // The mail branch clears any previous attachment and saves to the temporary path.
                // The plain branch saves to the chosen path and then calls open_file_box. Both
                // quit Excel before going on.
                if (send_mail)
                {
                    MyFunctions.Create_Mail_Excel_File_Name_Path(Subject);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();

                    oXL.Visible = false;
                    oWB.SaveAs(MyFunctions.temp_mail_Path, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                    oXL.Quit();
                }

                else
                {
                    oXL.Visible = false;
                    oWB.SaveAs(MyFunctions.Excel_export_path, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                    oXL.Quit();
                    MyFunctions.open_file_box();
                }

                // oXL is set to null after a successful save. The finally block's
                // Quit_Excel_Left_Open therefore receives a live instance only when an exception
                // stopped the export before this point.
                oWB = null;
                oXL = null;
                GC.Collect();

                // The dialog is modal, so the temporary file stays on disk while the mail dialog
                // is open and is removed once it closes.
                if (send_mail)
                {
                    Direct_Mail d = new Direct_Mail();
                    d.ShowDialog();

                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
            }

            catch (COMException)
            {
                // Any COMException raised during the export, not only at start-up, is reported as
                // Excel being missing.
                MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            catch (Exception er)
            {
                // Matches the exact text of one COM creation failure and reports it the same way
                // as a missing Excel; other errors show their own message.
                if (er.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                {
                    MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(er.Message);
                }
            }
            finally
            {
                // Runs on every exit path, including the early return for an empty path, where oXL
                // is still null.
                MyFunctions.Quit_Excel_Left_Open(oXL);
            }
        }

        private void ExcelPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_p;
            }

            catch { }
        }

        private void ExcelPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_n;
            }

            catch { }
        }
    }
}
