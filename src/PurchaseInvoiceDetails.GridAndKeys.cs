/*
 * Event handlers for a purchase-invoice form: grid edits and row removals call
 * DataGridValueUpdated, and edits to the sales tax or shipping boxes call TotalPayments. The tax,
 * discount and shipping boxes share one key filter that allows digits and at most one decimal
 * point. The previous, next, print and calc images switch between a pressed and a normal picture
 * on mouse down and up. Most handlers catch and discard exceptions, so a failed parse or
 * recalculation leaves the UI as it was instead of stopping the form.
 */
using MSSql;
using MSSqlServer;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using PdfLibrary;

namespace TaldeVio
{
    public partial class PurchaseInvoiceDetails : Form
    {
        /// <summary>
        /// Each removed row changes the invoice lines, so the totals are rebuilt through
        /// DataGridValueUpdated; any exception is discarded, so the removal itself stands even if
        /// the recalculation throws.
        /// </summary>
        private void InvoiceDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Update datagridview panel, calc and summary panel
            try
            {
                DataGridValueUpdated();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Limits the discount box to a decimal number by scanning the whole current text for a
        /// point, whatever the caret or selection. Once a point exists, only digits, backspace, tab
        /// (9) and delete (127) pass; before that, a point also passes. Example: with "12", typing
        /// '.' is accepted; with "12.5", a second '.' is rejected. KeyPress sees only typed
        /// characters, so text set in code or pasted is not filtered here.
        /// </summary>
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only allow the decimal number. for the discount 

                int start = 0;
                string text = DiscountPercenttextBox.Text;

                // Any point anywhere in the text sets start to 1; the loop does not stop early, so
                // the flag only records presence.
                for (int i = 0; i < text.Length; i++)
                {

                    if (text[i].ToString() == ".")
                    {
                        start = 1;
                    }

                }

                if (start == 1)
                {
                    // Codes 48 to 57 are the characters '0' to '9'.
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
                else
                {
                    // No point typed yet, so one decimal point is also accepted alongside digits
                    // and the editing keys.
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '.' || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;// Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true;// invalid number we are rejecting.
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being discarded as in the other
                // handlers.
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Same one-point decimal filter as the discount box, applied to the state tax box.
        /// </summary>
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // only allow the decimal number for the State tax.

                int start = 0;
                string text = StateTaxTextBox.Text;

                for (int i = 0; i < text.Length; i++)
                {

                    if (text[i].ToString() == ".")
                    {
                        start = 1;
                    }

                }

                if (start == 1)
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number.we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
                else
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same one-point decimal filter, applied to the county tax box.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // only allow the decimal number for the county tax
                int start = 0;
                string text = CountyTaxTextBox.Text;

                for (int i = 0; i < text.Length; i++)
                {

                    if (text[i].ToString() == ".")
                    {
                        start = 1;
                    }

                }

                if (start == 1)
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number.we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
                else
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {   
                        e.Handled = false;// Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true;// invalid number we are rejecting.
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same one-point decimal filter, applied to the city tax box.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // only allow the decimal number for the city tax.

                int start = 0;
                string text = CityTaxTextBox.Text;

                for (int i = 0; i < text.Length; i++)
                {

                    if (text[i].ToString() == ".")
                    {
                        start = 1;
                    }

                }

                if (start == 1)
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number.we are allowning.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
                else
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// A committed cell value changes line amounts, so the summary is recalculated; exceptions
        /// are discarded.
        /// </summary>
        private void InvoiceDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridValueUpdated();
            }
            catch
            { }
        }

        /// <summary>
        /// Committing as soon as the cell turns dirty makes CellValueChanged fire right away,
        /// because for check box and combo box cells the grid otherwise raises it only when the
        /// user leaves the cell.
        /// </summary>
        private void InvoiceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // ----- Note -------
            // This methods  write in here for make sure the data gridview shows linked boxes in combo box and progress bar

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
        /// Turns the sales tax rate into an amount: rate / 100 times (before-discount amount minus
        /// discount). Example: rate 8, before discount 1,000.00, discount 100.00 gives 0.08 × 900 =
        /// 72, shown as "72.00". If any of the three boxes cannot be parsed, the exception is
        /// discarded and the amount and total keep their old values.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            // if it is empty concider as 0

            try
            {
                string salestax = SaleTaxlabel.Text;

                // A cleared rate box counts as zero, so the tax amount drops to 0.00 instead of
                // failing the parse.
                if (SaleTaxlabel.Text == "")
                {
                    salestax = "0.00";
                }

                double saletaxrup = (Convert.ToDouble(salestax) / 100.00) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                // The "0,0.00" pattern groups thousands, keeps two decimals and has at least two
                // integer digits, so 5 shows as "05.00" and 1234.5 as "1,234.50" under a culture
                // that uses commas.
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", saletaxrup);
                // Runs after the tax amount is written, so the total reads the new value.
                TotalPayments();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Deletes every selected grid row except the last one, then renumbers the first column. On
        /// an empty grid the array size is -1, which throws, and the exception is discarded.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Remove the selected rows.
                int counter = 0;
                string[] DeleteRowNo = new string[InvoiceDataGridView.Rows.Count - 1];

                // Walks upward from the second-to-last row, so the stored indexes are in
                // descending order. Example: rows 1 and 3 selected become "3", "1".
                for (int i = InvoiceDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (this.InvoiceDataGridView.Rows[i].Selected == true)
                    {
                        DeleteRowNo[counter] = (this.InvoiceDataGridView.Rows[i].Index).ToString();
                        counter++;
                    }
                }
                for (int i = 0; i < counter; i++)
                {
                    // Removing the higher index first means earlier removals never shift rows
                    // still to be removed; each RemoveAt also raises RowsRemoved, which
                    // recalculates the totals.
                    InvoiceDataGridView.Rows.RemoveAt(Convert.ToInt32(DeleteRowNo[i]));
                }
                for (int i = 0; i < InvoiceDataGridView.Rows.Count; i++)
                {
                    // Writes i + 1 into the first cell of every remaining row, so line numbers
                    // stay consecutive from 1 after deletions.
                    InvoiceDataGridView.Rows[i].Cells[0].Value = (i + 1);
                }
            }
            catch
            { }
        }

        private void PreviousPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The pressed picture is shown only while PreviousImage is 0; for any other value
                // the image is left alone.
                if (PreviousImage == 0)
                {
                    Application.StartupPath.ToString();
                    PreviousPictureBox.Image = Properties.Resources.prev_p;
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
                // Restores the normal picture under the same PreviousImage check as mouse down.
                if (PreviousImage == 0)
                {
                    Application.StartupPath.ToString();
                    PreviousPictureBox.Image = Properties.Resources.prev_n;
                }
            }
            catch
            {
            }
        }

        private void NextPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The pressed picture is shown only while NextImage is 0.
                if (NextImage == 0)
                {
                    Application.StartupPath.ToString();
                    NextPictureBox.Image = Properties.Resources.next_p;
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
                // Restores the normal picture under the same NextImage check.
                if (NextImage == 0)
                {
                    Application.StartupPath.ToString();
                    NextPictureBox.Image = Properties.Resources.next_n;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts digits, codes 43 to 45 ('+', ',' and '-'), the letters A to Z and a to z,
        /// backspace, tab and delete. Every other key is dropped, including parentheses and spaces.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // except number, char, '+' , '-' and '()' thing is allowed minus means for sweden format
                if (e.KeyChar >= 48 && e.KeyChar <= 57 || (e.KeyChar >= 43 && (e.KeyChar <= 45)) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 97 && e.KeyChar <= 122) || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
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

        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Shows the pressed print image while the mouse button is held.
                Printbutton.Image = Properties.Resources.print_p;
            }
            catch
            {
            }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Puts back the normal print image on release.
                Printbutton.Image = Properties.Resources.print_n;
            }
            catch
            {
            }
        }

        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Shows the pressed calc image while the mouse button is held.
                CalcpictureBox.Image = Properties.Resources.calc_p;
            }
            catch
            {
            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Puts back the normal calc image on release.
                CalcpictureBox.Image = Properties.Resources.calc_n;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same one-point decimal filter, applied to the shipping charge box; errors are shown in a
        /// message box.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // only allow the decimal number for the shipment
                int start = 0;
                string text = ShipChargetextBox.Text;

                for (int i = 0; i < text.Length; i++)
                {

                    if (text[i].ToString() == ".")
                    {
                        start = 1;
                    }

                }

                if (start == 1)
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
                else
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {   
                        e.Handled = false; // Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ShipChargetextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every change to the shipping charge, typed or reformatted on leave, refreshes
                // the payment total at once.
                TotalPayments();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same one-point decimal filter on the sales tax rate box; each accepted key changes its
        /// text, which runs the TextChanged handler above to recalculate the tax amount.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int start = 0;
                string text = SaleTaxlabel.Text;

                for (int i = 0; i < text.Length; i++)
                {

                    if (text[i].ToString() == ".")
                    {
                        start = 1;
                    }

                }

                if (start == 1)
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false; // Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true; // invalid number we are rejecting.
                    }
                }
                else
                {
                    if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar == '.' || e.KeyChar == '\b' || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;// Value number. we are alllowing.
                    }
                    else
                    {
                        e.Handled = true;// invalid number we are rejecting.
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
        /// Normalises the shipping charge when focus leaves: blank becomes "0.00", and any other
        /// value is reformatted, so "1234.5" becomes "1,234.50" under a culture that uses commas.
        /// Writing Text raises TextChanged, so the total is refreshed too. Text that cannot be
        /// parsed throws, the exception is discarded, and the box keeps what the user typed.
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                // it is to convert the value as decimal 0.00
                string shipcharges = ShipChargetextBox.Text.ToString().Trim();
                if (shipcharges == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(shipcharges));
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

        private void PurchaseInvoiceDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                // Empties both ProductsName and ProductQty when the form closes.
                ProductsName.Clear();
                ProductQty.Clear();

            }
            catch
            {
            }
        }

        private void InvoiceDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// The new address title and address boxes can be edited only while the check box is
        /// ticked; unticking disables them again without clearing their text.
        /// </summary>
        private void checkBox_Add_Address_CheckedChanged(object sender, EventArgs e)
        {
            //handle check box check and unchek event
            if (checkBox_Add_Address.Checked == true)
            {
                textBox_add_title.Enabled = true;
                textBox_new_add.Enabled = true;
            }
            else
            {
                textBox_add_title.Enabled = false;
                textBox_new_add.Enabled = false;
            }
        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the components container only when disposing is true and the container exists,
        /// then always passes the call to the base Form so its own resources are freed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
