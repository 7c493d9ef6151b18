/*
 * Keeps an invoice form's line-item grid and money fields consistent as the user edits them. Grid
 * edits are committed as soon as a cell turns dirty, which raises CellValueChanged. That handler
 * and RowsRemoved both call DataGridValueUpdated to renumber rows, reformat rate, quantity and
 * amount, and write the running pre-discount total. Sales-tax and shipping changes feed
 * TotalPayments. KeyPress filters keep the percentage, tax and charge boxes to digits with one
 * decimal point, and mouse handlers swap pressed and normal button images.
 */
using System;
using System.Data.OleDb;
using System.Data.Sql;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Timers;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;
using System.Runtime.Remoting.Channels;
using System.Web;
using System.Drawing.Drawing2D;
using PdfLibrary;
namespace TaldeVio
{
    public partial class InvoiceDetails : Form
    {
        /// <summary>
        /// Recomputes every line from the grid: column 0 gets a 1-based serial, column 4 gets rate
        /// (column 2) times quantity (column 3), and the sum goes to BeforeDiscounttextBox. Any
        /// exception ends the pass silently, leaving later rows unformatted.
        /// </summary>
        public void DataGridValueUpdated()
        {
            try
            {
                // Renumbering runs first and separately, so row numbers are set even if a later
                // rate or quantity fails to parse.
                for (int r = 0; r < InvoiceDataGridView.Rows.Count; r++)
                {
                    InvoiceDataGridView.Rows[r].Cells[0].Value = (r + 1);
                }

                double Amt;
                double totalAmt = 0;
                // With no rows the body never runs, and BeforeDiscounttextBox keeps whatever text
                // it had.
                for (int i = 0; i <InvoiceDataGridView.Rows.Count; i++)
                {
                    double rate = Convert.ToDouble(InvoiceDataGridView[2, i].Value);
                    double qty = Convert.ToDouble(InvoiceDataGridView[3, i].Value);
                    Amt = rate * qty;
                    InvoiceDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.00}", rate);
                    // The 0,0.00 pattern groups thousands and forces at least two integer digits:
                    // 1234.5 shows as 1,234.50 and 4 as 04.00. The rate column uses plain 0.00.
                    InvoiceDataGridView.Rows[i].Cells[3].Value = string.Format("{0:0,0.00}", qty);
                    InvoiceDataGridView.Rows[i].Cells[4].Value = string.Format("{0:0,0.00}", Amt);

                    totalAmt += Amt;
                    // Written inside the loop, so the box holds the running sum and equals the
                    // grand total after the last row. For example, rows of 2.50 x 4 and 1.25 x 2
                    // give 10.00, then 12.50.
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", totalAmt);
                }
            }
            catch (Exception ex) { }
        }

         /// <summary>
         /// Deleting rows, whether by the user or by Removebutton_Click, renumbers and retotals the
         /// remaining lines.
         /// </summary>
         private void InvoiceDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
             try {
                 DataGridValueUpdated();
             }
             catch (Exception ex) { }
        }

         
         
         /// <summary>
         /// Lets through only characters that keep the text a plain decimal number: digits,
         /// Backspace and Tab always, and a decimal point only while the text holds none. The same
         /// filter is repeated for the tax and shipping boxes below.
         /// </summary>
         private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int decCount = 0;
                String Shiptext = DiscountPercenttextBox.Text;
                // decCount only records whether a dot is present; it stays 1 however many dots
                // there are.
                for (int i = 0; i < Shiptext.Length; i++)
                {
                    string str = Shiptext[i].ToString();

                    if (str == ".")
                    {
                        decCount = 1;
                    }
                }


                if (decCount == 1)
                {
                    // Once a dot exists, char 127 (the ASCII DEL code) is accepted instead of
                    // Keys.Delete, because (char)Keys.Delete has value 46, the '.' character
                    // itself. For example, with 12.5 in the box, typing '.' is rejected while
                    // typing 7 is accepted.
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
                else
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Delete))
                    {
                        // In this branch the dot is allowed both as 46 and as Keys.Delete, which
                        // are the same value; Handled = false lets the key reach the box.
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

         /// <summary>
         /// Same one-decimal-point filter as the discount percentage box, applied to the state tax
         /// field.
         /// </summary>
         private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int decCount = 0;
                String Shiptext = StateTaxTextBox.Text;
                for (int i = 0; i < Shiptext.Length; i++)
                {
                    string str = Shiptext[i].ToString();

                    if (str == ".")
                    {
                        decCount = 1;
                    }
                }


                if (decCount == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
                else
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Delete))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        
         /// <summary>
         /// Same one-decimal-point filter, for the county tax field.
         /// </summary>
         private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int decCount = 0;
                String Shiptext = CountyTaxTextBox.Text;
                for (int i = 0; i < Shiptext.Length; i++)
                {
                    string str = Shiptext[i].ToString();

                    if (str == ".")
                    {
                        decCount = 1;
                    }
                }


                if (decCount == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
                else
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Delete))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

         /// <summary>
         /// Same one-decimal-point filter, for the city tax field.
         /// </summary>
         private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
         {
             try
             {
                 int decCount = 0;
                 String Shiptext = CityTaxTextBox.Text;
                 for (int i = 0; i < Shiptext.Length; i++)
                 {
                     string str = Shiptext[i].ToString();

                     if (str == ".")
                     {
                         decCount = 1;
                     }
                 }


                 if (decCount == 1)
                 {
                     if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
                     {
                         e.Handled = false;
                     }
                     else
                         e.Handled = true;
                 }
                 else
                     if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Delete))
                     {
                         e.Handled = false;
                     }
                     else
                         e.Handled = true;
             }
             catch (Exception ex) { MessageBox.Show(ex.Message); }
         }
      

        /// <summary>
        /// Every committed cell value triggers a full recompute of serials, amounts and the total;
        /// errors are swallowed so editing continues.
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

        private void InvoiceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing as soon as the cell turns dirty makes CellValueChanged fire during
                // editing rather than only when the user leaves the cell, so totals update as
                // values are entered.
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
        /// Same decimal filter for the sales tax percentage box, whose text feeds
        /// SaleTaxlabel_TextChanged.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int decCount = 0;
                String Shiptext = SaleTaxlabel.Text;
                
                for (int i = 0; i < Shiptext.Length; i++)
                {
                    string str = Shiptext[i].ToString();
                    
                    if (str == ".")
                    {
                        decCount = 1;
                    }
                }

              
                if (decCount == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
                else
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Delete))
                {
                    e.Handled = false;
                }
                else
                    e.Handled = true;
                
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Sales tax is the percentage applied to the amount after discount. For example, 8 with a
        /// before-discount total of 1,000.00 and a discount of 100.00 gives 0.08 x 900 = 72.00.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String percent = SaleTaxlabel.Text;

                // An emptied percentage counts as zero, so clearing the field sets the tax to 0.00
                // rather than failing to parse.
                if (SaleTaxlabel.Text == "")
                {
                    percent = "0.00";
                }

                // If either amount box is empty or non-numeric, this throws, and the catch leaves
                // the tax box and totals unchanged.
                double value = Convert.ToDouble(percent)/100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}",value);

                // Payment totals are refreshed only after the tax box holds the new value.
                TotalPayments();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Removes every selected grid row except the last row, then renumbers the serial column.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int rowCount = 0;

                // Sized one less than the row count because the last row is never examined. With
                // zero rows the size is negative, the allocation throws, and the catch ends the
                // click without changes.
                string[] str = new string[InvoiceDataGridView.Rows.Count - 1];
                // Scanning from the bottom collects indexes in descending order, so each RemoveAt
                // leaves the remaining collected indexes pointing at the same rows. For example,
                // selected rows 1 and 3 are stored as 3 then 1, and removing 3 first keeps row 1
                // in place.
                for (int i = InvoiceDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (InvoiceDataGridView.Rows[i].Selected == true)
                    {
                        str[rowCount] = InvoiceDataGridView.Rows[i].Index.ToString();
                        rowCount++;
                    }
                }

                for (int s = 0; s < rowCount; s++)
                {
                    InvoiceDataGridView.Rows.RemoveAt(Convert.ToInt32(str[s]));
                }
                // Each RemoveAt already raises RowsRemoved and a recalculation; this loop sets the
                // final numbering once all removals are done.
                for (int j = 0; j < InvoiceDataGridView.Rows.Count; j++)
                {
                    InvoiceDataGridView.Rows[j].Cells[0].Value = (j + 1);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows the pressed image only while PreviousImage is 0; otherwise the picture box keeps
        /// its current image.
        /// </summary>
        private void PreviousPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
          try
          {
            if (PreviousImage == 0)
            {

              string path = Application.StartupPath.ToString();

              PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_p;

            }

          }

          catch
          {

          }
        }

        /// <summary>
        /// Restores the normal image on release, under the same PreviousImage check as the press.
        /// </summary>
        private void PreviousPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
          try
          {
            if (PreviousImage == 0)
            {
              string path = Application.StartupPath.ToString();

              PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
            }
          }
          catch
          {

          }
        }

        /// <summary>
        /// Pressed image for the next button, gated by NextImage being 0 just as the previous
        /// button is gated by PreviousImage.
        /// </summary>
        private void NextPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
             try
            {
            if (NextImage == 0)
            {
                string path = Application.StartupPath.ToString();


                NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_p;

            }
            }
             catch
             {

             }
        }

        /// <summary>
        /// Restores the normal next image on release, under the same NextImage check.
        /// </summary>
        private void NextPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
          try
            {
            if (NextImage == 0)
            {
                string path = Application.StartupPath.ToString();

                NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_n;
            }
            }
          catch
          {

          }
        }
       
        /// <summary>
        /// Accepts digits, letters, Backspace, Tab and codes 43 to 45 ('+', ',' and '-').
        /// (char)Keys.Delete is 46, so '.' is accepted as well; everything else, including spaces
        /// and parentheses, is dropped.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar >= 43 && e.KeyChar <= 45)
                    || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122)
                    || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab)
                    || (e.KeyChar == (char)Keys.Delete))
                {
                    
                    e.Handled = false;
                }
                else
                    e.Handled = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Swaps to the pressed print image on mouse down; Printbutton_MouseUp puts the normal one
        /// back.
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
        /// Unlike the other buttons, these images are loaded from disk under the path field's
        /// images folder on every press and release. A missing or unreadable file throws, and the
        /// catch keeps the current image.
        /// </summary>
        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Image.FromFile(path + @"\images\calc-p.bmp");
            }
            catch
            {

            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = Image.FromFile(path + @"\images\calc-n.bmp");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same one-decimal-point filter, for the shipping charge.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int decCount = 0;
                String Shiptext = ShipChargetextBox.Text;
                for (int i = 0; i < Shiptext.Length; i++)
                {
                    string str = Shiptext[i].ToString();

                    if (str == ".")
                    {
                        decCount = 1;
                    }
                }


                if (decCount == 1)
                {
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)127))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
                else
                    if ((e.KeyChar >= 48 && e.KeyChar <= 57) || (e.KeyChar == 46) || (e.KeyChar == (char)Keys.Back) || (e.KeyChar == (char)Keys.Tab) || (e.KeyChar == (char)Keys.Delete))
                    {
                        e.Handled = false;
                    }
                    else
                        e.Handled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void ShipChargetextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Any change to the shipping charge, including the reformatting done on Leave,
                // refreshes the payment totals.
                TotalPayments();

            }
            catch
            {

            }
        }

        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {
        }

        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, a blank charge becomes 0.00 and a number is reformatted with
                // grouping, so 1500 becomes 1,500.00. Unparseable text throws and is left as
                // typed.
                String value = ShipChargetextBox.Text.ToString().Trim();
                if (value == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(value));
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

        private void InvoiceDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            try {

                // Both product lists are emptied when the form closes; any exception from clearing
                // is swallowed.
                ProductsName.Clear();
                ProductQty.Clear();
            }
            catch
            {

            }
        }
    }
}
