/*
 * Builds a purchase-order spreadsheet in a hidden Excel instance from the form's labels, text
 * boxes and grid, then saves it to a user-chosen path or to a temporary mail attachment. The
 * header block, the item table, the totals block and the remarks are written in that order, each
 * placed by row counters carried over from the block before. The remaining handlers swap button
 * images on mouse events and enable or disable the new-address fields from a checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Project_ID_Card_Part1.Forms.LOG;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace TaldeVio
{
    public partial class SearchPurchaseOrder : Form
    {
        #region Report
        /// <summary>
        /// Writes the report and either saves it for the user (send_mail false) or saves it as a
        /// temporary attachment and opens the mail dialog (send_mail true). Errors are shown in
        /// message boxes, and the finally block always hands oXL to Quit_Excel_Left_Open.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            Excel.Application oXL = null;
            try
            {
                // Only the plain export asks for a path; an empty path counts as a cancel and
                // returns before Excel is started.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();
                    if (MyFunctions.Excel_export_path == "")
                    {
                        return;
                    }
                }

                string fname = "PURCHASE ORDER DETAIL";

                Excel.Workbook oWB = null;
                Excel.Sheets m_sheets = null;

                Excel.Worksheet oSheet = null;
                Excel.Range oRng = null;
                // Missing.Value fills every optional COM parameter left at Excel's default in
                // Workbooks.Add and SaveAs.
                object m_objOpt = System.Reflection.Missing.Value;

                oXL = new Excel.Application(); // start Excel
                if (oXL == null)
                {
                    System.Windows.Forms.MessageBox.Show("EXCEL could not be started.\n Check that your office installation and project references are correct.");
                    return;
                }
                oXL.Visible = false;
                oXL.UserControl = true;

                MyFunctions.set_english_culture();
                oWB = (Excel.Workbook)oXL.Workbooks.Add(m_objOpt);
                m_sheets = oXL.Worksheets;
                // Relies on a new workbook having a sheet named "Sheet1"; without one, the indexer
                // throws and the catch blocks report it.
                oSheet = (Excel.Worksheet)m_sheets["Sheet1"];


                // Both counters start at row 1 so each label in column A sits beside its value in
                // column B, filling rows 1 to 4.
                int excelrowcompany = 1;
                int excelrowvendor = 1;

                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 1]; oRng.Value2 = label2.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 1]; oRng.Value2 = label3.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 1]; oRng.Value2 = label4.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 1]; oRng.Value2 = label5.Text;

                oRng = (Excel.Range)oSheet.Cells[excelrowvendor++, 2]; oRng.Value2 = VendorNametextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowvendor++, 2]; oRng.Value2 = CompanytextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowvendor++, 2]; oRng.Value2 = AddresstextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowvendor++, 2]; oRng.Value2 = PhonetextBox.Text;

                // Column J holds captions and column K their values, rows 1 to 5. The cancel-date
                // row is added to both columns under the same test, so caption and value stay on
                // one row.
                int excelrowPO1 = 1;
                int excelrowPO2 = 1;

                oRng = (Excel.Range)oSheet.Cells[excelrowPO1++, 10]; oRng.Value2 = label15.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowPO1++, 10]; oRng.Value2 = label9.Text + " :";
                oRng = (Excel.Range)oSheet.Cells[excelrowPO1++, 10]; oRng.Value2 = label16.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowPO1++, 10]; oRng.Value2 = label14.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowPO1++, 10]; oRng.Value2 = label18.Text;
                if (CancelDatetextBox.Text != "")
                {
                    oRng = (Excel.Range)oSheet.Cells[excelrowPO1++, 10]; oRng.Value2 = CancelDatelabel.Text + " :";
                }

                oRng = (Excel.Range)oSheet.Cells[excelrowPO2++, 11]; oRng.Value2 = dateTimePicker.Text; //Get value from Textbox
                oRng = (Excel.Range)oSheet.Cells[excelrowPO2++, 11]; oRng.Value2 = DueDateTimePicker.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowPO2++, 11]; oRng.Value2 = SNotextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowPO2++, 11]; oRng.Value2 = RefNotextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowPO2++, 11]; oRng.Value2 = Statuslabel.Text;
                if (CancelDatetextBox.Text != "")
                {
                    oRng = (Excel.Range)oSheet.Cells[excelrowPO2++, 11]; oRng.Value2 = CancelDatetextBox.Text;
                }

                // The title is merged across A7:E8, between the four header rows and the item
                // table.
                oSheet.get_Range("A7", "E8").Merge((false));
                oRng = oSheet.get_Range("A7", "E8");
                oRng.Font.Bold = true;
                oRng.Font.Underline = true;
                oRng.FormulaR1C1 = fname;
                oRng.HorizontalAlignment = 3;
                oRng.VerticalAlignment = 3;
                // After four increments excelrowcompany is 5, so adding 5 puts the column headers
                // on row 10.
                excelrowcompany += 5;
                for (int c = 0; c < PurOrderDataGridView.Columns.Count; c++)
                {
                    oRng = (Excel.Range)oSheet.Cells[excelrowcompany, c + 1];
                    oRng.Font.Bold = true;
                    oRng.Value2 = PurOrderDataGridView.Columns[c].HeaderText;
                }

                // Stops one short of Rows.Count, so the grid's last row is never exported. Each
                // row is written at excelrowcompany + 1 before the counter advances, so data
                // starts on row 11 and, after N rows, the counter is 10 + N.
                for (int r = 0; r < PurOrderDataGridView.Rows.Count - 1; r++)
                {
                    for (int c = 0; c < PurOrderDataGridView.Columns.Count; c++)
                    {
                        oRng = (Excel.Range)oSheet.Cells[excelrowcompany + 1, c + 1];
                        oRng.Value2 = PurOrderDataGridView[c, r].Value;
                    }
                    excelrowcompany++;
                }

                // Both assignments target the same variable, so the net effect is adding 2. With 3
                // item rows the counter goes from 13 to 15.
                excelrowcompany = excelrowcompany += 2;
                // Saved before the labels advance excelrowcompany, so the amounts in column E line
                // up with the captions in column C. With 3 items both blocks cover rows 15 to 19.
                int excelrowcompanytotal = excelrowcompany;
                ///EXCEL TOTAL
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 3]; oRng.Value2 = "Total :";
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 3]; oRng.Value2 = label12.Text + " :";
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 3]; oRng.Value2 = label6.Text + " :";
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 3]; oRng.Value2 = TotalSaleTaxlabel.Text + " :";
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 3]; oRng.Value2 = "Grand Total :";

                oRng = (Excel.Range)oSheet.Cells[excelrowcompanytotal++, 5]; oRng.Value2 = BeforeDiscounttextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompanytotal++, 5]; oRng.Value2 = DiscounttextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompanytotal++, 5]; oRng.Value2 = ShipChargetextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompanytotal++, 5]; oRng.Value2 = SaleTaxRupeeTextBox.Text;
                oRng = (Excel.Range)oSheet.Cells[excelrowcompanytotal++, 5]; oRng.Value2 = TotalPaymenttextBox.Text;

                // Both counters reach the same row after the five totals, so this skips one blank
                // row and keeps the remarks caption (column A) and the comment text (column B)
                // side by side. With 3 items that is row 21.
                excelrowcompany++;
                excelrowcompanytotal++;

                ///// COMMMENT PO
                /////COMMENT TEXT
                oRng = (Excel.Range)oSheet.Cells[excelrowcompany++, 1]; oRng.Font.Bold = true;
                oRng.Value2 = "Remarks :";
                oRng = (Excel.Range)oSheet.Cells[excelrowcompanytotal++, 2]; oRng.Value2 = CommentstextBox.Text;

                // Mail mode derives a temporary path from fname and deletes any leftover
                // attachment first, so SaveAs writes to a free path.
                if (send_mail)
                {
                    MyFunctions.Create_Mail_Excel_File_Name_Path(fname);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                    oXL.Visible = false;
                    oWB.SaveAs(MyFunctions.temp_mail_Path, m_objOpt, m_objOpt, m_objOpt, m_objOpt, m_objOpt, Excel.XlSaveAsAccessMode.xlNoChange, m_objOpt, m_objOpt, m_objOpt, m_objOpt, m_objOpt);
                    oXL.Quit();
                }
                else
                {
                    oXL.Visible = false;
                    oWB.SaveAs(MyFunctions.Excel_export_path, m_objOpt, m_objOpt, m_objOpt, m_objOpt, m_objOpt, Excel.XlSaveAsAccessMode.xlNoChange, m_objOpt, m_objOpt, m_objOpt, m_objOpt, m_objOpt);
                    oXL.Quit();
                    // Runs only after Excel has quit, so the saved file is no longer held by the
                    // hidden instance when open_file_box is called.
                    MyFunctions.open_file_box();
                }

                // Clearing oXL here means a normal run passes null to Quit_Excel_Left_Open in
                // finally. An exception after Excel started leaves the live instance for it to
                // close.
                oWB = null;
                oXL = null;
                GC.Collect();
                // The dialog opens only after the workbook is saved and Excel has quit. The
                // temporary attachment is removed once the dialog closes.
                if (send_mail)
                {
                    Direct_Mail f = new Direct_Mail();
                    f.ShowDialog();
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
            }
            catch (COMException)
            {
                System.Windows.Forms.MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Compares the full message text of the class-factory failure. Any other wording,
                // including a localized one, falls through to showing the raw message.
                if (ex.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                {
                    System.Windows.Forms.MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                MyFunctions.Quit_Excel_Left_Open(oXL);
            }
        }
        /// <summary>
        /// Shows the pressed image while the button is held down. Any exception from loading the
        /// resource is swallowed, so the handler never interrupts the form.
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
        /// <summary>
        /// Restores the normal image on release, also swallowing any failure.
        /// </summary>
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
        /// <summary>
        /// The hover image is applied only while NextImage is 0. Any other value leaves the current
        /// image in place.
        /// </summary>
        private void NextPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (NextImage == 0)
            {
                NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_m;
            }
        }
        /// <summary>
        /// Restores the normal image on leave under the same NextImage test, so a non-zero value
        /// keeps its image through hover and leave.
        /// </summary>
        private void NextPictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (NextImage == 0)
            {
                NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_n;
            }
        }
        /// <summary>
        /// Same rule as the Next button, keyed on PreviousImage.
        /// </summary>
        private void PreviousPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (PreviousImage == 0)
            {
                PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_m;
            }
        }
        private void PreviousPictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PreviousImage == 0)
            {
                PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
            }
        }
        #endregion
        /// <summary>
        /// Clicking the mail button passes true to Export_Excel_File.
        /// </summary>
        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            Export_Excel_File(true);
        }
        /// <summary>
        /// Shows the pressed image while held; unlike the Excel button, these two handlers do not
        /// catch exceptions.
        /// </summary>
        private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_p;
        }
        private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;
        }
        /// <summary>
        /// The title and address boxes are enabled only while the checkbox is ticked, and unticking
        /// disables both again.
        /// </summary>
        private void checkBox_Add_Address_CheckedChanged(object sender, EventArgs e)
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
    }
}
