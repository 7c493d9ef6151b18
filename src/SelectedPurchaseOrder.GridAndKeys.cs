using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Reflection;

using Project_ID_Card_Part1.Forms.LOG;

using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SelectedPurchaseOrder : Form
    {
        #region Validations

        /// <summary>
        /// Filters keys for the county tax box so it only takes a decimal number. Digits and the
        /// three listed control codes always pass, and a '.' passes only while the current text has
        /// none. For example, with "7.5" in the box a second '.' is rejected and '2' is accepted.
        /// Any exception is shown in a message box.
        /// </summary>
        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int k = 0;
                string str = CountyTaxTextBox.Text.ToString();

                // k becomes 1 if the existing text already holds a decimal point; the key being
                // typed is not part of Text yet.
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                        k = 1;
                }
                if (k == 1)
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
                else
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            catch(Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        /// <summary>
        /// Same decimal filter as the county tax box, applied to the city tax box's current text.
        /// </summary>
        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int k = 0;
                string str = CityTaxTextBox.Text.ToString();

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                        k = 1;
                }
                if (k == 1)
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
                else
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            catch(Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }


#endregion


        #region Functions

        /// <summary>
        /// Recomputes the whole grid on every cell change instead of only the edited row. It
        /// renumbers column 0, sets column 4 to unit price (column 2) times quantity (column 3),
        /// and rebuilds the subtotal. Errors are swallowed, so a cell that cannot be parsed leaves
        /// the remaining values as they were.
        /// </summary>
        private void PurOrderDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Renumbers serial numbers from 1, so deleting or inserting rows never leaves
                // gaps.
                for (int j = 0; j < PurOrderDataGridView.Rows.Count  ; j = j + 1)
                {
                    //Contains Item Sr No.
                    PurOrderDataGridView.Rows[j].Cells[0].Value = j + 1;
                }

                double total;
                double BeforeDiscountAmount = 0.0;
                

                // Example: unit price 12.5 and quantity 4 give total 50, shown as "12.50", "04.00"
                // and "50.00". The "0,0.00" pattern keeps at least two integer digits and adds
                // grouping, so 1234.5 becomes "1,234.50".
                for (int i = 0; i < PurOrderDataGridView.Rows.Count ; i = i + 1)
                {
                                 
                    double unitprice = Convert.ToDouble(PurOrderDataGridView[2, i].Value);
                    double quantity = Convert.ToDouble(PurOrderDataGridView[3, i].Value);
                    total = unitprice * quantity;
                    
                    PurOrderDataGridView.Rows[i].Cells[0].Value = i + 1;
                    PurOrderDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", unitprice);
                    PurOrderDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", quantity);
                    PurOrderDataGridView.Rows[i].Cells[4].Value  = String.Format("{0:0,0.00}", total);
                    BeforeDiscountAmount = BeforeDiscountAmount + total;
                    // The subtotal box is rewritten on each pass, so it ends holding the sum of
                    // every row once the loop finishes.
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", BeforeDiscountAmount);
                }
                // A row count of 1 is treated as no items, matching the export loops that stop at
                // Count - 1; the Excel and mail icons are enabled only when there is at least one
                // more row.
                if (PurOrderDataGridView.RowCount > 1)
                {
                    ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_n;
                    ExcelPicBox.Enabled = true;
                    pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;
                    pictureBox_MAIL.Enabled = true;
                }
                else
                {
                    ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_d;
                    ExcelPicBox.Enabled = false;
                    pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_d;
                    pictureBox_MAIL.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Commits the edit as soon as the current cell turns dirty, so CellValueChanged fires and
        /// the totals refresh while the user is still in the cell rather than only when the cell is
        /// left.
        /// </summary>
        private void PurOrderDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            
            try
            {
                if (this.PurOrderDataGridView.IsCurrentCellDirty)
                {
                    this.PurOrderDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds numbering, line totals and the subtotal after rows are deleted, in the same way
        /// as the value-changed handler. It does not touch the Excel and mail icons.
        /// </summary>
        private void PurOrderDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                for (int j = 0; j < PurOrderDataGridView.Rows.Count; j = j + 1)
                {
                    //Contains Item Sr No.
                    PurOrderDataGridView.Rows[j].Cells[0].Value = j + 1;
                }

                double total;
                double BeforeDiscountAmount = 0.0;

                // Totals are recomputed only while item rows remain beyond the single last row.
                if (PurOrderDataGridView.Rows.Count > 1)
                {

                    for (int i = 0; i < PurOrderDataGridView.Rows.Count; i = i + 1)
                    {

                        double unitprice = Convert.ToDouble(PurOrderDataGridView[2, i].Value);
                        double quantity = Convert.ToDouble(PurOrderDataGridView[3, i].Value);
                        total = unitprice * quantity;

                        PurOrderDataGridView.Rows[i].Cells[0].Value = i + 1;
                        PurOrderDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", unitprice);
                        PurOrderDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", quantity);
                        PurOrderDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", total);
                        BeforeDiscountAmount = BeforeDiscountAmount + total;
                        BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", BeforeDiscountAmount);
                    }
                }
                // With only the last row left, both the subtotal and the shipping charge are reset
                // to zero, which the "0,0.00" pattern shows as "00.00".
                if (PurOrderDataGridView.Rows.Count == 1)
                {
                    BeforeDiscountAmount = 0.00;
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", BeforeDiscountAmount);
                    ShipChargetextBox.Text = String.Format("{0:0,0.00}", BeforeDiscountAmount);
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Same decimal filter as the tax boxes, applied to the sales tax percent box.
        /// </summary>
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int k = 0;
                string str = SaleTaxlabel.Text.ToString();

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                        k = 1;
                }
                if (k == 1)
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
                else
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        /// <summary>
        /// Turns the sales tax percent into an amount and then refreshes the totals through
        /// TotalPayments.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string taxpercent = SaleTaxlabel.Text;
                // An empty percent box counts as zero tax so the parse below does not fail.
                if (SaleTaxlabel.Text == "")
                    taxpercent = "0.00";

                // Tax is charged on the subtotal after discount: 8 percent with subtotal
                // "1,000.00" and discount "100.00" gives 0.08 × 900 = 72, shown as "72.00". If any
                // box fails to parse, the catch leaves the old tax amount in place.
                double saletax = Convert.ToDouble(taxpercent) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
              
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", saletax);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes every selected item row, leaving out the grid's last row, and then renumbers the
        /// rows.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedCount = 0;

                // The index buffer has one slot per row except the last, which is enough because
                // the last row is never collected.
                string[] aa = new string[PurOrderDataGridView.Rows.Count - 1];

                // Scanning from the bottom up stores indices in descending order. If rows 1 and 3
                // are selected, aa holds "3" then "1".
                for (int i = PurOrderDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (PurOrderDataGridView.Rows[i].Selected == true)
                    {
                        aa[selectedCount] = (this.PurOrderDataGridView.Rows[i].Index).ToString();
                        selectedCount++;
                    }
                }
                // Removing the highest index first keeps the lower stored indices pointing at the
                // same rows. Each removal also raises RowsRemoved, which recomputes the totals.
                for (int j = 0; j < selectedCount; j++)
                {
                    PurOrderDataGridView.Rows.RemoveAt(Convert.ToInt32(aa[j]));
                }

                for (int k = 0; k < PurOrderDataGridView.Rows.Count; k++)
                {
                    PurOrderDataGridView.Rows[k].Cells[0].Value = k + 1;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Limits the phone box to letters, digits, the range from '+' to '-' and the listed
        /// control codes.
        /// </summary>
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The '+' to '-' range in character order covers '+', ',' and '-'.
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar >= '+' && e.KeyChar <= '-' || 
                    e.KeyChar >= 'A' && e.KeyChar <= 'Z' || e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                
                    e.Handled = false;
                else
                    e.Handled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The calculator and help picture boxes swap to their pressed image on mouse down and back
        /// to the normal image on mouse up.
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

        private void HelppictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = global::TaldeVio.Properties.Resources.help_p;
            }
            catch
            {
            }
        }

        private void HelppictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = global::TaldeVio.Properties.Resources.help_n;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same decimal filter as the tax boxes, applied to the shipping charge box.
        /// </summary>
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int k = 0;
                string str = ShipChargetextBox.Text.ToString();

                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i].ToString() == ".")
                        k = 1;
                }
                if (k == 1)
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
                else
                {
                    if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                        e.Handled = false;
                    else
                        e.Handled = true;
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
        }

        /// <summary>
        /// Each edit of the shipping charge refreshes the totals through TotalPayments, and any
        /// failure is ignored.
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
        /// Normalises the shipping charge when focus leaves the box. Blank text becomes "0.00" and
        /// a number is reformatted, so "1500" becomes "1,500.00".
        /// </summary>
        private void ShipChargetextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                string shipcharge = ShipChargetextBox.Text.ToString().Trim();
                if (shipcharge == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                else
                {
                    // Text that fails to parse throws here and the catch leaves it unchanged; the
                    // new text also raises TextChanged, which recomputes the totals.
                    ShipChargetextBox.Text = String.Format("{0:0,0.00}", Convert.ToDouble(shipcharge));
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

   

        private void SelectedPurchaseOrder_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        private void HelppictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the form's help page through MyFunctions, and any error is ignored.
                MyFunctions.show_help_file("purchaseorder.htm");
            }
            catch
            {
            }
        }
        #endregion


        /// <summary>
        /// Checks the grid and rates, then calls ExcelReport_PO with send_mail passed through. The
        /// checks run in a fixed order: at least one item, no blank fields, no zero price or
        /// quantity, discount below 100, and each tax rate below 100. Only the first failing check
        /// is reported. k marks a blank field and m marks a zero value.
        /// </summary>
        public void Export_Excel_File(bool send_mail = false)
        {
            int k = 0, l = 0, m = 0, n = 0;
            try
            {
                
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                
                // The last grid row is left out here, as in the other item loops.
                for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                {
                    ItemNameBlankRowNo = i;
                    // A cell with a null Value makes ToString throw NullReferenceException, which
                    // the catch below reports as a blank field.
                    string ItemName = PurOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string UnitPrice = PurOrderDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string Quantity = PurOrderDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);
                    Quantity = MyFunctions.Conc_Val_Str(Quantity);

                    // The loop keeps scanning after a blank field so that the zero check still
                    // runs on the other rows.
                    if (ItemName == "" || UnitPrice == "" || Quantity == "" )
                    {
                        if (l == 0)
                        {
                            l = 1;
                        }
                        k = 1;
                    }

                    // The zero check only parses rows whose price and quantity are both present
                    // after MyFunctions.Conc_Val_Str.
                    if (UnitPrice != "" && Quantity != "")
                    {
                        RowNumber = i;
                        if (Convert.ToDouble(UnitPrice) == 0.00 || Convert.ToDouble(Quantity) == 0.00)
                        {
                            if (n == 0)
                            {
                                n = 1;
                            }
                            m = 1;
                        }
                    }
                }
                // Counts above 1 mean at least one item row besides the last.
                if (PurOrderDataGridView.Rows.Count > 1)
                {
                    if (k == 0)
                    {
                        if (m == 0)
                        {
                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100.00)
                            {
                                // Every rate must parse, so an empty tax box throws
                                // FormatException and gets the invalid format message rather than
                                // the tax message.
                                if (Convert.ToDouble(StateTaxTextBox.Text) < 100.00 && Convert.ToDouble(CountyTaxTextBox.Text) < 100.00 && Convert.ToDouble(CityTaxTextBox.Text) < 100.00 && Convert.ToDouble(SaleTaxlabel.Text) < 100.00)
                                {
                                    ExcelReport_PO(send_mail);
                                }
                                else
                                {
                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // Each rate at or above 100 is checked in turn and later Focus
                                    // calls win. With city at 120 and state at 150, focus ends on
                                    // the state tax box.
                                    if(Convert.ToDouble(SaleTaxlabel.Text) >= 100.00){
                                        SaleTaxlabel.Focus();
                                    }
                                    if (Convert.ToDouble(CityTaxTextBox.Text) >= 100.00)
                                    {
                                        CityTaxTextBox.Focus();
                                    }
                                    if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100.00)
                                    {
                                        CountyTaxTextBox.Focus();
                                    }
                                    if (Convert.ToDouble(StateTaxTextBox.Text) >= 100.00)
                                    {
                                        StateTaxTextBox.Focus();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100.00)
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
            catch (System.FormatException)
            {
                // Any unparsable number in the checks or rates ends up here.
                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception es)
            {
                // Other exceptions are matched on their exact message text, so a change in the
                // runtime's wording sends them to the generic message box at the end.
                if (es.Message == "Data type mismatch in criteria expression.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    if (es.Message == "Input string was not in a correct format.") //when pressing done without any entries
                    {
                        MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        if (es is NullReferenceException) // Mono words the message without the final period
                        {
                            // Null cell values are reported as blank fields.
                            MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            MessageBox.Show(es.Message);
                        }
            }
        }

        /// <summary>
        /// Starts the plain export; send_mail defaults to false, so the user is asked for a save
        /// path.
        /// </summary>
        private void ExcelPicBox_Click(object sender, EventArgs e)
        {
            Export_Excel_File();
        }

        /// <summary>
        /// Builds a one-sheet workbook from the form. The fields go at the top left, the dates and
        /// numbers at the top right, a merged title below them, then the grid header and rows, the
        /// amounts summary and the remarks. When mailing it saves to a temporary path and opens the
        /// mail dialog; otherwise it saves to the path the user chose.
        /// </summary>
        void ExcelReport_PO(bool send_mail)
        {
            Excel.Application excelApp = null;
            try
            {
                // The save path is asked for before Excel starts, so a cancelled dialog (empty
                // path) returns without creating an Excel instance.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();
                    if (MyFunctions.Excel_export_path == "")
                        return;
                }
                // Create an Excel object
                string mySheetName = "PURCHASE ORDER DETAIL";
                Excel.Workbook wb = null;
                Excel.Sheets wsXLS = null;
                Excel.Worksheet ws = null;
                Excel.Range cell = null;

                object missing = Type.Missing;

                // Creating the Application object fails with a COM error when Excel is not
                // installed, and the catches below report that as a missing Excel.
                excelApp = new Excel.Application();

                if (excelApp == null)
                {
                    MessageBox.Show("EXCEL could not be started.\n Check that your office installation and project references are correct.");
                    return;
                }
                excelApp.Visible = false;
                excelApp.UserControl = true;

                MyFunctions.set_english_culture();

                // Create a new, empty workbook and add it to the collection returned 
                // by property Workbooks. The new workbook becomes the active workbook.
                wb = excelApp.Workbooks.Add(missing);
                wsXLS = excelApp.Worksheets;
                // The sheet is looked up by name in the new workbook's default sheets.
                ws = (Excel.Worksheet)((wsXLS))["Sheet1"];

                // i and j both count rows from 1: i for the labels in column A and j for the
                // values in column B. After four rows each they stand at 5.
                int i = 1, j = 1;
                //------------------------------Excel header part starts------------------------------

                cell = (Excel.Range)ws.Cells[i++, 1];
                cell.Value2 = label2.Text; //"To";
  
                cell = (Excel.Range)ws.Cells[i++, 1];
                cell.Value2 = label3.Text; //"Company";
             
                cell = (Excel.Range)ws.Cells[i++, 1];
                cell.Value2 = label4.Text; //"Address";
            
                cell = (Excel.Range)ws.Cells[i++, 1];
                cell.Value2 = label5.Text; //"Phone";
            
                cell = (Excel.Range)ws.Cells[j++, 2];
                cell.Value2 = VendorNametextBox.Text;
            
                cell = (Excel.Range)ws.Cells[j++, 2];
                cell.Value2 = CompanytextBox.Text;
        
                cell = (Excel.Range)ws.Cells[j++, 2];
                cell.Value2 = AddresstextBox.Text;

                cell = (Excel.Range)ws.Cells[j++, 2];
                cell.Value2 = PhonetextBox.Text;

               
                //--- writing right side



                int n = 1, m = 1;

                // The right-hand block uses columns J and K (10 and 11) over rows 1 to 4, with n
                // and m as its own row counters.
                cell = (Excel.Range)ws.Cells[n++, 10];
                cell.Value2 = label6.Text;
               
                cell = (Excel.Range)ws.Cells[n++, 10];
                cell.Value2 = appTitle + " :";

               
                cell = (Excel.Range)ws.Cells[n++, 10];
                cell.Value2 = label7.Text; //"S. No.";
              
                cell = (Excel.Range)ws.Cells[n++, 10];
                cell.Value2 = label14.Text; //"Ref. No.";
              
                cell = (Excel.Range)ws.Cells[m++, 11];
                cell.Value2 = dateTimePicker.Text;
             
                cell = (Excel.Range)ws.Cells[m++, 11];
                cell.Value2 = DueDateTimePicker.Text;
          
                cell = (Excel.Range)ws.Cells[m++, 11];
                cell.Value2 = SNotextBox.Text;
            
                cell = (Excel.Range)ws.Cells[m++, 11];
                cell.Value2 = RefNotextBox.Text;

       

                //--------------------purchase order title---------
                ws.get_Range("A7", "E8").Merge(false);
                // The title spans A7 to E8 at a fixed position, which works because the header
                // blocks never pass row 4.
                cell = ws.get_Range("A7", "E8");
                cell.Font.Bold = true;

                cell.FormulaR1C1 = mySheetName;
                cell.HorizontalAlignment = 3;
                cell.VerticalAlignment = 3;


                // i goes from 5 to 9, so the grid header is on row 9. Because rows are written at
                // i + 2, the first item lands on row 11 and row 10 stays empty.
                i = i + 4;
              
                for (int J = 0; J < PurOrderDataGridView.Columns.Count; J++)
                {
                    cell = (Excel.Range)ws.Cells[i, J + 1];
                    cell.Font.Bold = true;
                    cell.Value2 = PurOrderDataGridView.Columns[J].HeaderText;
                }

                // Draw datagridview Detail
                for (int I = 0; I < PurOrderDataGridView.Rows.Count - 1; I++)
                {
                    for (int J = 0; J < PurOrderDataGridView.Columns.Count; J++)
                    {
                        // Grid column J goes to sheet column J + 1, so the grid's line total
                        // column 4 lands in column E.
                        cell = (Excel.Range)ws.Cells[i + 2, J + 1];
                        cell.Value2 = PurOrderDataGridView[J, I].Value;
                    }
                    i++;
                }
                i++;
                // i is now the last item row. a marks where the amount column starts, on the row
                // of the labels in column C just below the items. With three items, the labels
                // fill rows 14 to 18 and the amounts fill E14 to E18.
                i += 1;
                int a = i;
                cell = (Excel.Range)ws.Cells[i++, 3];
                cell.Value2 = "Total :";

                cell = (Excel.Range)ws.Cells[i++, 3];
                cell.Value2 = label12.Text+" :"; //"Discount :";

                cell = (Excel.Range)ws.Cells[i++, 3];
                cell.Value2 = label15.Text + " :"; //"Shipping Charges :";
                
                cell = (Excel.Range)ws.Cells[i++, 3];
                cell.Value2 = TotalSaleTaxlabel.Text + " :"; //"Tax :";
                
                cell = (Excel.Range)ws.Cells[i++, 3];
                cell.Value2 = "Grand Total :";

                // b starts again at a so each amount sits on the same row as its label. Column E
                // lines the amounts up under the line totals.
                int b = a;
                cell = (Excel.Range)ws.Cells[b++, 5];
                cell.Value2 = BeforeDiscounttextBox.Text;

                cell = (Excel.Range)ws.Cells[b++, 5];
                cell.Value2 = DiscounttextBox.Text;

                cell = (Excel.Range)ws.Cells[b++, 5];
                cell.Value2 = ShipChargetextBox.Text;

                cell = (Excel.Range)ws.Cells[b++, 5];
                cell.Value2 = SaleTaxRupeeTextBox.Text;
            
                cell = (Excel.Range)ws.Cells[b++, 5];
                cell.Value2 = TotalPaymenttextBox.Text;

                // With three items this puts "Remarks :" at A20 and the comments text at B20.
                i++;
                b++;

                cell = (Excel.Range)ws.Cells[i++, 1];
                cell.Font.Bold = true;
                cell.Value2 = "Remarks :";
              
                cell = (Excel.Range)ws.Cells[b++, 2];
                cell.Value2 = CommentstextBox.Text;

                // On the mail path any old temporary attachment is removed before SaveAs writes
                // the new one, and Excel is hidden and quit before the mail dialog opens.
                if (send_mail)
                {
                    MyFunctions.Create_Mail_Excel_File_Name_Path(mySheetName);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                    excelApp.Visible = false;
                    wb.SaveAs(MyFunctions.temp_mail_Path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    excelApp.Quit();
                }
                else
                {
                    excelApp.Visible = false;
                    wb.SaveAs(MyFunctions.Excel_export_path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    excelApp.Quit();
                    // After saving, MyFunctions.open_file_box is called with the export path
                    // already set.
                    MyFunctions.open_file_box();
                }
 
                // excelApp is cleared once Quit has run, so on success the finally block receives
                // null, and on a failure it receives the instance that is still running.
                wb = null;

                excelApp = null;

                GC.Collect();
                if (send_mail)
                {
                    // The mail dialog is modal, so the temporary attachment is only removed after
                    // the user closes it.
                    Project_ID_Card_Part1.Forms.LOG.Direct_Mail dd = new Project_ID_Card_Part1.Forms.LOG.Direct_Mail();
                    dd.ShowDialog();
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
            }

            catch (System.Runtime.InteropServices.COMException)
            {
                // A COM failure at any step, not only at startup, is reported as Excel not being
                // installed.
                MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception es)
            {
                // Matches one exact class factory failure message and reports it as Excel not
                // being installed; any other message is shown as is.
                if (es.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                {
                    MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(es.Message);
                }
            }
            finally
            {
                // Always runs, so an Excel instance left open by an exception is handed to
                // MyFunctions.Quit_Excel_Left_Open.
                MyFunctions.Quit_Excel_Left_Open(excelApp);
            }
        }

        /// <summary>
        /// Swaps the Excel icon to its pressed image while the mouse is down and back to the normal
        /// image on release.
        /// </summary>
        private void ExcelPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_p;
            }
            catch
            {
            }
        }

        private void ExcelPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_n;
            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        void gridviewToTextFile()
        {
            
        }

        /// <summary>
        /// Runs the same checks as the Excel export, then saves to the temporary mail file and
        /// opens the mail dialog.
        /// </summary>
        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            Export_Excel_File(true);
        }

        /// <summary>
        /// Swaps the mail icon to its pressed image and back on release, without the try/catch the
        /// other icon handlers use.
        /// </summary>
        private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_p;
        }

        private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;
        }

        private void tableLayoutPanel5_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Enables the extra address title and address boxes only while checkBox_Add_Address is
        /// ticked, and disables them again when it is cleared.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Add_Address.Checked)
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

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel_buyer_Paint(object sender, PaintEventArgs e)
        {

        }

        
    }
}
