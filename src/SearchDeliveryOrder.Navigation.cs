/*
 * Recalculates the delivery order's tax and payment boxes when tax or amount text changes, and
 * enables or disables the previous/next navigation images by scanning the SNo column of
 * ClientsDeliveryOrderInfo. The two tax handlers treat empty boxes as "0.00" and work out amounts
 * from percentages. They write formatted results back into text boxes that later steps parse
 * again. The record checks compare each SNo, in reader order, with SNotextBox. They set
 * PreviousImage or NextImage to 1 when there is no neighbour and 0 otherwise, and swap the picture
 * and cursor to match. Any exception in these four methods is caught and ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Mail;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web;
using PdfLibrary;
namespace TaldeVio
{
    public partial class SearchDeliveryOrder : Form
    {
        #region Textbox Events
       
        /// <summary>
        /// Sums the state, county and city tax percentages into SaleTaxlabel. An empty discount box
        /// is overwritten with "0.00", but empty tax boxes are only replaced in local copies, so
        /// the user's box stays blank.
        /// </summary>
        private void CityTaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string StateTaxTextStr = StateTaxTextBox.Text;
                string CountyTaxTextStr = CountyTaxTextBox.Text;
                string CityTaxTextStr = CityTaxTextBox.Text;


                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextStr = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextStr = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextStr = "0.00";
                }

                // This runs before SaleTaxlabel gets the new sum, so anything it reads from that
                // label still sees the previous total.
                BeforeDiscountRupee();

                double p = Convert.ToDouble(StateTaxTextStr);
                double q = Convert.ToDouble(CountyTaxTextStr);
                double r = Convert.ToDouble(CityTaxTextStr);
                // For example, 6.25 + 1.00 + 0.50 gives 7.75, shown as "7.75".
                double s = p + q + r;
                SaleTaxlabel.Text = string.Format("{0:0.00}", ((s)));
                TotalPayments();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Works out the discount, each tax amount and the total payment from the pre-discount
        /// amount. Each step parses boxes that earlier steps have just filled.
        /// </summary>
        private void BeforeDiscounttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string DiscountPercenttextStr = DiscountPercenttextBox.Text;
                string StateTaxTextStr = StateTaxTextBox.Text;
                string CountyTaxTextStr = CountyTaxTextBox.Text;
                string CityTaxTextStr = CityTaxTextBox.Text;


                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextStr = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextStr = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextStr = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextStr = "0.00";
                }

                // Unlike the tax percentages, an empty shipping charge is written back into the
                // box itself.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // The discount is percent / 100 * amount, so 10 on 1000 gives 100. The "0,0.00"
                // format forces at least two integer digits and adds grouping, so 5 shows as
                // "05.00" and 1000 as "1,000.00".
                double Di = Convert.ToDouble(DiscountPercenttextStr) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", (Di));

                // The taxable base is the amount minus the discount after it has been reparsed
                // from its formatted box, so the rounded two-decimal value is used. With 1000, a
                // discount of 100 and 6.25 percent, this gives 56.25.
                double s = Convert.ToDouble(StateTaxTextStr) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", (s));

                double c = Convert.ToDouble(CountyTaxTextStr) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", (c));

                double o = Convert.ToDouble(CityTaxTextStr) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", (o));

                // SaleTaxlabel holds the summed percentage set by the city tax handler. If it does
                // not parse, the exception skips this and every later step.
                double u = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", (u));

                // The total is the discounted amount plus sales tax plus shipping. For example,
                // 900 + 69.75 (7.75 percent) + 0 gives 969.75.
                double v = (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + (Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text));
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", ((v)));
            }
            catch (Exception ex)
            {
            }
        }
        #endregion

        /// <summary>
        /// PrevID keeps the last SNo read before the current one matches. With no ORDER BY,
        /// "previous" means previous in the order the provider returns rows.
        /// </summary>
        public void CheckPreviousRecord()             // It 'll check the previous record of ClientsDeliveryOrderInfo(Table) based on SNo ... if there  is no previous it'll set the PreviousImage=1;
        {

            try
            {

                Application.StartupPath.ToString();

                OleDbConnection ConPrev = new OleDbConnection(connectionString);                //Connection established in string "connectionString"
                ConPrev.Open();                                                              //connection opened

                String StrSQLPrevious = "SELECT SNo FROM ClientsDeliveryOrderInfo";       //Sql Query for ClientsDeliveryOrderInfo(Table)

                OleDbCommand cmdStrSQLPrevious = new OleDbCommand(StrSQLPrevious, ConPrev);

                cmdStrSQLPrevious.Connection = ConPrev;
                OleDbDataReader drPrevPage = cmdStrSQLPrevious.ExecuteReader();

                string PrevID = "";
                while (drPrevPage.Read())
                {
                    // If the current SNo is never found, the loop runs to the end and PrevID holds
                    // the last row's SNo, so the previous image still turns on.
                    if ((drPrevPage["SNo"].ToString() == this.SNotextBox.Text))                            //If current record reached
                        break;

                    PrevID = drPrevPage["SNo"].ToString();
                }
                drPrevPage.Close();
                drPrevPage.Dispose();
                drPrevPage.Dispose();
                ConPrev.Close();

                // An empty PrevID means the current record is the first row or the table is empty.
                // Both show the disabled image and the default cursor.
                if (PrevID == "")
                {
                    PreviousImage = 1;
                    PreviousPictureBox.Image = Properties.Resources.prev_d;
                    PreviousPictureBox.Cursor = Cursors.Default;

                }
                else
                {
                    PreviousImage = 0;
                    PreviousPictureBox.Image = Properties.Resources.prev_n;
                    PreviousPictureBox.Cursor = Cursors.Hand;
                }

            }
            catch
            {


            }
        }



        /// <summary>
        /// When the current SNo matches, the reader moves on one more row. That row's SNo, if it
        /// exists, becomes NextID.
        /// </summary>
        public void CheckNextRecord()                // It 'll check the Next record of ClientsDeliveryOrderInfo(Table) based on SNo ... if there  is no next it'll set the NextImage=1;
        {

            try
            {
                Application.StartupPath.ToString();

                OleDbConnection ConNext = new OleDbConnection(connectionString);                //Connection established in string "connectionString"
                ConNext.Open();                                                              //connection opened
                String StrSQLNext = "SELECT SNo FROM ClientsDeliveryOrderInfo";       //Sql Query for ClientsDeliveryOrderInfo(Table)

                OleDbCommand cmdStrSQLNext = new OleDbCommand(StrSQLNext, ConNext);

                cmdStrSQLNext.Connection = ConNext;
                OleDbDataReader drNextPage = cmdStrSQLNext.ExecuteReader();

                string NextID = "";
                while (drNextPage.Read())
                {

                    if (drNextPage["SNo"].ToString() == SNotextBox.Text)
                    {
                        // A failed extra Read means the current record is the last row, so NextID
                        // stays empty.
                        if (!(drNextPage.Read()))
                            break;
                        else
                        {
                            NextID = drNextPage["SNo"].ToString();   // if its has next record it should move
                            break;
                        }

                    }



                }
                drNextPage.Close();
                drNextPage.Dispose();
                drNextPage.Dispose();
                ConNext.Close();
                // NextID is also empty when the current SNo is not found at all, because the loop
                // then ends without setting it.
                if (NextID == "")
                {
                    NextImage = 1;
                    NextPictureBox.Image = Properties.Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;

                }
                else
                {
                    NextImage = 0;
                    NextPictureBox.Image = Properties.Resources.next_n;
                    NextPictureBox.Cursor = Cursors.Hand;
                }



            }
            catch
            {


            }
        }
    }
}
