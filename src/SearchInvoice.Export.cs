/*
 * Builds an Excel workbook from the invoice form's labels, text boxes and grid through Office COM
 * interop. It then either saves the workbook to a path the user picks and offers to open it, or
 * saves it to a temporary mail path and shows a mail dialog. The Excel application object is kept
 * in a local declared outside the try block, so the finally block can hand it to
 * MyFunctions.Quit_Excel_Left_Open after success, cancel or failure. The remaining handlers swap
 * picture box images for pressed and hover states.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SearchInvoice : Form
    {
        #region Excel Report
        /// <summary>
        /// Lays out a fixed sheet. Client labels go in A1:A4 with values in B1:B4. Invoice labels
        /// go in J1:J4 with values in K1:K4, plus row 5 when there is a cancel date. The title is
        /// merged over A7:E8 and the grid header sits on row 10. With three data rows, the data
        /// fills rows 11 to 13, the totals fill rows 15 to 22 in columns C and E, and the remarks
        /// go on row 24.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            // Declared before the try so the finally block can reach it even when setup throws
            // partway.
            Excel.Application oXL = null;
            try
            {
                // Only the file export asks for a path, and an empty path returns before Excel is
                // started; the finally block still runs, with oXL still null.
                if (send_mail == false)
                {
                    MyFunctions.Open_export_exel_path_box();
                    if (MyFunctions.Excel_export_path == "") { return; }
                }
                string excel_title_name = "INVOICE DETAIL";

                oXL = default(Excel.Application);
                Excel.Workbook oWB = default(Excel.Workbook);
                Excel.Sheets oSheetsColl = default(Excel.Sheets);
                Excel.Worksheet oSheet = default(Excel.Worksheet);
                Excel.Range oRng = default(Excel.Range);
                object oMissing = System.Reflection.Missing.Value;
                oXL = new Excel.Application();
                oXL.Visible = false;
                oXL.UserControl = true;
                MyFunctions.set_english_culture();
                oWB = oXL.Workbooks.Add(oMissing);
                oSheetsColl = oXL.Worksheets;
                // Looks the sheet up by its name "Sheet1", so this depends on the default name of
                // the new workbook's first sheet.
                oSheet = (Excel.Worksheet)oSheetsColl["Sheet1"];
                
                
                // i and allignment both run over rows 1 to 4, keeping each label in column A
                // beside its value in column B.
                int i = 1;
                int allignment = 1;

                oRng = oSheet.Cells[i++, 1];
                oRng.Value2 = label2.Text + " :";
                oRng = oSheet.Cells[i++, 1];
                oRng.Value2 = label3.Text + " :";
                oRng = oSheet.Cells[i++, 1];
                oRng.Value2 = label4.Text + " :";
                oRng = oSheet.Cells[i++, 1];
                oRng.Value2 = label5.Text + " :";

                oRng = oSheet.Cells[allignment++, 2];
                oRng.Value2 = ClientNametextBox.Text;
                oRng = oSheet.Cells[allignment++, 2];
                oRng.Value2 = CompanytextBox.Text;
                oRng = oSheet.Cells[allignment++, 2];
                oRng.Value2 = AddresstextBox.Text;
                oRng = oSheet.Cells[allignment++, 2];
                oRng.Value2 = PhonetextBox.Text;

                int j = 1;
                int k = 1;

                oRng = oSheet.Cells[j++, 10];
                oRng.Value2 = label6.Text + " :";
                oRng = oSheet.Cells[j++, 10];
                oRng.Value2 = label9.Text + " :";
                oRng = oSheet.Cells[j++, 10];
                oRng.Value2 = label7.Text + " :";
                oRng = oSheet.Cells[j++, 10];
                oRng.Value2 = label17.Text + " :";
                // This test and the one before the value column both check CancelDatetextBox, so
                // the cancel label and its value are added or left out together.
                if (CancelDatetextBox.Text != "")
                {
                    oRng = oSheet.Cells[j++, 10];
                    oRng.Value2 = CancelDatelabel.Text + " :";
                }

                oRng = oSheet.Cells[k++, 11];
                oRng.Value2 = dateTimePicker.Text;
                oRng = oSheet.Cells[k++, 11];
                oRng.Value2 = DueDateTimePicker.Text;
                oRng = oSheet.Cells[k++, 11];
                oRng.Value2 = SNotextBox.Text;
                oRng = oSheet.Cells[k++, 11];
                oRng.Value2 = Statuslabel.Text;
                if (CancelDatetextBox.Text != "")
                {
                    oRng = oSheet.Cells[k++, 11];
                    oRng.Value2 = CancelDatetextBox.Text;
                }

                oSheet.get_Range("A7", "E8").Merge(false);
                oRng = oSheet.get_Range("A7", "E8");
                oRng.Font.Bold = true;
                oRng.Font.Underline = true;
                oRng.FormulaR1C1 = excel_title_name;
                oRng.HorizontalAlignment = 3;
                oRng.VerticalAlignment = 3;  
                
                
                // After the four client rows i is 5, so adding 5 puts the column headers on row
                // 10.
                i = i + 5;
                for (int x = 0; x < InvoiceDataGridView.Columns.Count; x++)
                {
                    oRng = oSheet.Cells[i, x + 1];
                    oRng.Font.Bold = true;
                    oRng.Value2 = InvoiceDataGridView.Columns[x].HeaderText;
                }

                // Rows.Count - 1 leaves out the grid's last row. Each value is written at row i +
                // 1, so the first data row lands on row 11 and i ends on the last data row.
                for (int x = 0; x < InvoiceDataGridView.Rows.Count - 1; x++)
                {
                    for (int y = 0; y < InvoiceDataGridView.Columns.Count; y++)
                    {
                        oRng = oSheet.Cells[i + 1, y + 1];
                        oRng.Value2 = InvoiceDataGridView[y, x].Value;
                    }
                    i++;
                }
                // Leaves one blank row after the data, and p starts on the same row as i so each
                // total label in column C lines up with its value in column E.
                i++;

                int p = i = i + 1;
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = "Total :";
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = label12.Text + " :";
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = label18.Text + " :";
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = TotalSaleTaxlabel.Text + " :";
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = "Grand Total :";
                oRng = oSheet.Cells[i++, 3];
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = label14.Text + " :";
                oRng = oSheet.Cells[i++, 3];
                oRng.Value2 = label15.Text + " :";

                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = BeforeDiscounttextBox.Text;
                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = DiscounttextBox.Text;
                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = ShipChargetextBox.Text;
                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = SaleTaxRupeeTextBox.Text;
                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = TotalPaymenttextBox.Text;
                oRng = oSheet.Cells[p++, 5];
                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = PaidtextBox.Text;
                oRng = oSheet.Cells[p++, 5];
                oRng.Value2 = BalancetextBox.Text;

                // Skips one more row, so the remarks label in column A and the comment text in
                // column B share a row.
                i++; p++;
                oRng = oSheet.Cells[i++, 1];
                oRng.Font.Bold = true;
                oRng.Value2 = "Remarks :";
                oRng = oSheet.Cells[p++, 2];
                oRng.Value2 = CommentstextBox.Text;

            // The mail path first builds the temporary file name from the title and deletes any
            // earlier temporary file before saving over that path.
            if (send_mail == true)
            {
                MyFunctions.Create_Mail_Excel_File_Name_Path(excel_title_name);
                MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                oXL.Visible = false;
                oWB.SaveAs(MyFunctions.temp_mail_Path, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                oXL.Quit();
            }
            else
            {
                oXL.Visible = false;
                oWB.SaveAs(MyFunctions.Excel_export_path, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                oXL.Quit();
                MyFunctions.open_file_box();
            }

                // Drops the managed references to the workbook and application and forces a
                // garbage collection after Excel has been told to quit.
                oWB = null;
                oXL = null;
                GC.Collect();
                if (send_mail == true)
                {
                    // The mail dialog is modal, so the temporary attachment is deleted only after
                    // the user closes it.
                    Project_ID_Card_Part1.Forms.LOG.Direct_Mail Direct_Mail = new Project_ID_Card_Part1.Forms.LOG.Direct_Mail();
                    Direct_Mail.ShowDialog();
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception exp)
            {
                // Compares the full English message text, so the installed-Excel message shows
                // only when the text matches exactly; any other exception shows its raw message.
                if (exp.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                {
                    MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(exp.Message);
                }
            }
            finally
            {
                // Runs on every exit path, including the early return, passing whatever oXL holds
                // at that point, which is null after a completed save.
                MyFunctions.Quit_Excel_Left_Open(oXL);
            }
        }
        #endregion

        #region Other Buttons

        #region ExcelPicBox
        /// <summary>
        /// Shows the pressed image while the button is held; the empty catch ignores any failure to
        /// set the image.
        /// </summary>
        private void ExcelPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_p;
            }
            catch { }
        }
        /// <summary>
        /// Restores the normal image when the mouse button is released.
        /// </summary>
        private void ExcelPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_n;
            }
            catch { }
        }
        #endregion
       
        #region PreviousPictureBox
        private void PreviousPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The hover image is shown only while PreviousImage is 0; any other value leaves
                // the current image in place.
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_m;
                }
            }
            catch { }
        }
        private void PreviousPictureBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the normal image on leave under the same PreviousImage check as the
                // hover handler.
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
                }
            }
            catch { }
        }
        #endregion

        #region NextPictureBox
        private void NextPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The same hover swap as the previous button, gated on NextImage being 0.
                if (NextImage == 0)
                {
                    NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_m;
                }
            }
            catch { }
        }
        private void NextPictureBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (NextImage == 0)
                {
                    NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_n;
                }
            }
            catch { }
        }
        #endregion

       #region pictureBox_MAIL
        /// <summary>
        /// Runs the export in mail mode, which ends in the mail dialog instead of a save-path
        /// prompt.
        /// </summary>
        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            Export_Excel_File(true);
        }
        /// <summary>
        /// Unlike the other image handlers, these two have no try block, so a failure while loading
        /// the image is not caught here.
        /// </summary>
        private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_p;
        }

        private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;
        }
        #endregion

        #endregion
    }
}
