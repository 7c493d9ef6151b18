/*
 * Recalculates the invoice's money fields whenever the pre-discount amount or the total changes,
 * and sets the previous and next navigation arrows from where the current serial number sits among
 * the vendor's invoices. The amount handler computes the discount and taxes, then the total and
 * the balance. The balance is also recomputed on its own whenever the total box changes. Both
 * navigation checks read the vendor's SNo values in the order the query returns them. Each check
 * then sets a flag, an image and a cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using TaldeVio.Properties;


namespace TaldeVio
{
    public partial class PurchaseInvoiceDetails : System.Windows.Forms.Form
    {
        /// <summary>
        /// Blank discount and tax boxes count as 0.00 only for this calculation, while a blank
        /// shipping box is written back as 0.00. Example: 1000 with 10% discount gives 100.00, and
        /// 5% state tax on the remaining 900 gives 45.00.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            // Any parse failure, such as an empty subtotal, is swallowed silently. Boxes written
            // before the failing step keep their new values and later boxes keep their old ones.
            try
            {
                MyFunctions.set_english_culture();
					

                string DPercent = DiscountPercenttextBox.Text;
                string STax = StateTaxTextBox.Text;
                string CtyTax = CountyTaxTextBox.Text;
                string CTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DPercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    STax = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CtyTax = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CTax = "0.00";
                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }


                double discount = Convert.ToDouble(DPercent) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                // Later steps re-read this formatted text, so they use the two-decimal value. The
                // format also pads to two integer digits, so 5 becomes "05.00".
                DiscounttextBox.Text = string.Format("{0:0,0.00}", discount);

                double STaxRupee = Convert.ToDouble(STax) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", STaxRupee);

                double CtyTaxRupee = Convert.ToDouble(CtyTax) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CtyTaxRupee);

                double CTaxRupee = Convert.ToDouble(CTax) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CTaxRupee);

                // The sale-tax rate comes from a label, not from an editable box.
                double SaleTaxRupee = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", SaleTaxRupee);

                // Only the sale-tax amount and shipping are added here. The state, county and city
                // amounts are shown but do not enter the total.
                double TotalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text) + Convert.ToDouble(SaleTaxRupeeTextBox.Text)
                    + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", TotalPayment);

                // The paid text passes through MyFunctions.Conc_Val_Str before parsing, so the
                // paid box may hold formatted text.
                double Balance = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", Balance);
            }

            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Recomputes only the balance. Unlike the handler above, a parse error here is shown in a
        /// message box.
        /// </summary>
        private void TotalPaymenttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double Balance = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                BalancetextBox.Text = string.Format("{0:0,0.00}", Balance);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Keeps the last SNo seen before reaching the current one. Rows 3, 7, 9 with current 7
        /// give "3", which enables the arrow. If the current SNo is the first row, did stays empty.
        /// If it is never found, did ends as the last row's SNo. The query has no ORDER BY, so
        /// "previous" follows the reader's order.
        /// </summary>
        public void CheckPreviousRecord()
        {
            try
            {
                OleDbConnection Conn = new OleDbConnection(connectionString);
                Conn.Open();

                string sqlStr = "SELECT SNo FROM PurchaseInvoiceInfo WHERE VendorCode = ?";
                OleDbCommand comd = new OleDbCommand(sqlStr, Conn);
                comd.Connection = Conn;
                comd.Parameters.AddWithValue("?", InvoiceVendorCode);

                string did = "";
                OleDbDataReader MyReader = comd.ExecuteReader();
                while (MyReader.Read())
                {
                    if (MyReader["SNo"].ToString() == SNotextBox.Text)
                    {
                        break;
                    }
                    else
                    {
                        did = MyReader["SNo"].ToString();
                    }
                }

                MyReader.Close();
                MyReader.Dispose();
                Conn.Close();


                // A flag of 1 pairs with the disabled image and default cursor; 0 pairs with the
                // enabled image and hand cursor.
                if (did == "")
                {
                    PreviousImage = 1;

                    PreviousPictureBox.Image = Resources.prev_d;
                    PreviousPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    PreviousImage = 0;

                    PreviousPictureBox.Image = Resources.prev_n;
                    PreviousPictureBox.Cursor = Cursors.Hand;
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// On a match, reads one further row to find the next SNo. Rows 3, 7, 9 with current 9
        /// leave did empty, which disables the arrow. A current SNo that is never found also
        /// disables it.
        /// </summary>
        public void CheckNextRecord()
        {
            // Any database error is swallowed, leaving NextImage and the arrow as they were.
            try
            {
                OleDbConnection Conn = new OleDbConnection(connectionString);
                Conn.Open();

                string sqlStr = "SELECT SNo FROM PurchaseInvoiceInfo WHERE VendorCode = ?";
                OleDbCommand comd = new OleDbCommand(sqlStr, Conn);
                comd.Connection = Conn;
                comd.Parameters.AddWithValue("?", InvoiceVendorCode);

                string did = "";
                OleDbDataReader MyReader = comd.ExecuteReader();
                while (MyReader.Read())
                {
                    if (MyReader["SNo"].ToString() == SNotextBox.Text)
                    {
                        if (MyReader.Read() == false)
                            break;

                        did = MyReader["SNo"].ToString();
                        break;
                    }
                }

                MyReader.Close();
                MyReader.Dispose();
                Conn.Close();

                if (did == "")
                {
                    NextImage = 1;

                    NextPictureBox.Image = Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    NextImage = 0;

                    NextPictureBox.Image = Resources.next_n;
                    NextPictureBox.Cursor = Cursors.Hand;
                }

            }
            catch
            {

            }
        }
    }
}
