/*
 * Builds an Excel report of the delivery order shown on this form through Excel COM interop,
 * copying header labels and text boxes, the DeliveryOrderDataGridView rows, the totals and the
 * remarks into fixed cells of one worksheet. The send_mail flag picks the destination. When false,
 * the workbook goes to a path the user chooses and a file-open prompt follows. When true, it goes
 * to a temporary mail path, a mail dialog is shown modally, and the temporary file is deleted
 * afterwards. The remaining handlers swap picture box images on mouse events, and the mail
 * button's click passes true to Export_Excel_File.
 */
using System;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SearchDeliveryOrder : Form
    {
        /// <summary>
        /// Cells are written in a fixed order because each block's row depends on where the one
        /// before it ended. Any exception is reported in a message box rather than thrown to the
        /// caller.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                // Only the plain export asks for a path, and an empty Excel_export_path after the
                // dialog ends the method before Excel is started.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();
                    if (MyFunctions.Excel_export_path == "")
                    {
                        return;
                    }
                }

                // The same text is used as the merged title and as the input for the mail
                // attachment's file name.
                String Company_Name = "DELIVERY DETAIL";
                //declaration part
                Microsoft.Office.Interop.Excel.Workbook oWB = null;
                Microsoft.Office.Interop.Excel.Sheets oSheetsColl = null;
                Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
                Microsoft.Office.Interop.Excel.Range oRng = null;

                // Missing.Value fills every optional COM parameter left at Excel's default in
                // Workbooks.Add and SaveAs.
                object oMissing = System.Reflection.Missing.Value;

                //start excel

                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

                if (excelApp == null)
                {
                    System.Windows.Forms.MessageBox.Show("EXCEL could not be started.\n Check that your office installation and project references are correct.");
                    return;
                }

                excelApp.Visible = false;
                excelApp.UserControl = true;


                // The culture is switched before any workbook or cell is touched.
                MyFunctions.set_english_culture();

                // get a new workbook + worksheet collection           

                oWB = excelApp.Workbooks.Add(oMissing);
                oSheetsColl = excelApp.Worksheets;
                // The sheet is looked up by the name Sheet1 in the application's Worksheets
                // collection, which here holds the new workbook's sheets.
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oSheetsColl.get_Item("Sheet1");

                // row walks down column A for the four labels and ends at 5. That value later
                // positions the grid.
                int row = 1;
                int col = 1;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 1];
                oRng.Value2 = label2.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 1];
                oRng.Value2 = label3.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 1];
                oRng.Value2 = label4.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 1];
                oRng.Value2 = label5.Text;

                // col is used as a row index here, so the four values land in B1 to B4 beside
                // their labels.
                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[col++, 2];
                oRng.Value2 = ClientNametextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[col++, 2];
                oRng.Value2 = CompanytextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[col++, 2];
                oRng.Value2 = AddresstextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[col++, 2];
                oRng.Value2 = PhonetextBox.Text;

                // c3 tracks rows in column J (labels) and c4 tracks rows in column K (values), so
                // each label stays level with its value.
                int c3 = 1;
                int c4 = 1;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c3++, 10];
                oRng.Value2 = label6.Text + " :";

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c3++, 10];
                oRng.Value2 = label9.Text + " :";


                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c3++, 10];
                oRng.Value2 = label7.Text + " :";

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c3++, 10];
                oRng.Value2 = label17.Text + " :";

                // The cancel-date row is added only when a cancel date exists, giving J5/K5.
                // Otherwise the block stops at row 4.
                if (CancelDatetextBox.Text != "")
                {
                    oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c3++, 10];
                    oRng.Value2 = CancelDatelabel.Text + " :";
                }

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c4++, 11];
                oRng.Value2 = dateTimePicker.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c4++, 11];
                oRng.Value2 = DueDateTimePicker.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c4++, 11];
                oRng.Value2 = SNotextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c4++, 11];
                oRng.Value2 = Statuslabel.Text;

                // This must test the same condition as the label block above, or the label and
                // value columns would fall out of step.
                if (CancelDatetextBox.Text != "")
                {
                    oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[c4++, 11];
                    oRng.Value2 = CancelDatetextBox.Text;
                }


                // A7:E8 sits between the header block (rows 1 to 5) and the grid header row.
                oSheet.get_Range("A7", "E8").Merge(false);
                oRng = oSheet.get_Range("A7", "E8");
                oRng.Font.Bold = true;
                oRng.Font.Underline = true;
                oRng.FormulaR1C1 = Company_Name;
                oRng.HorizontalAlignment = 3;
                oRng.VerticalAlignment = 3;



                // row is 5 here, so the grid's column headers go on row 10.
                row = row + 5;

                for (int j = 0; j < DeliveryOrderDataGridView.Columns.Count; j++)
                {
                    oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, j + 1];
                    oRng.Font.Bold = true;
                    oRng.Value2 = DeliveryOrderDataGridView.Columns[j].HeaderText;
                }
                // Every grid row except the last one is written. Grid row i lands on sheet row 11
                // + i, because cells go to row + 1 before row advances. Example: Rows.Count 4
                // writes rows 11 to 13 and leaves row at 13.
                for (int i = 0; i < DeliveryOrderDataGridView.Rows.Count - 1; i++)
                {
                    for (int j = 0; j < DeliveryOrderDataGridView.Columns.Count; j++)
                    {
                        oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row + 1, j + 1];
                        oRng.Value2 = DeliveryOrderDataGridView[j, i].Value;
                    }
                    row++;

                }


                // This leaves one blank row after the data. In the example above, row becomes 14,
                // then both row and footer_start_row become 15.
                row++;
                int footer_start_row = row = row + 1;

                //add footer

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 3];
                oRng.Value2 = "Total :";

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 3];
                oRng.Value2 = label12.Text + " :";

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 3];
                oRng.Value2 = label14.Text + " :";

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 3];
                oRng.Value2 = TotalSaleTaxlabel.Text + " :";

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 3];
                oRng.Value2 = "Grand Total :";


                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[footer_start_row++, 5];
                oRng.Value2 = BeforeDiscounttextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[footer_start_row++, 5];
                oRng.Value2 = DiscounttextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[footer_start_row++, 5];
                oRng.Value2 = ShipChargetextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[footer_start_row++, 5];
                oRng.Value2 = SaleTaxRupeeTextBox.Text;

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[footer_start_row++, 5];
                oRng.Value2 = TotalPaymenttextBox.Text;

                // After five footer rows both counters are 20, so both step to 21. "Remarks :"
                // goes in A21 and the comment text in B21.
                row++;
                footer_start_row++;


                // remarks 

                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row++, 1];
                oRng.Font.Bold = true;
                oRng.Value2 = "Remarks :";


                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[footer_start_row++, 2];
                oRng.Value2 = CommentstextBox.Text;




                if (send_mail)
                {




                    // The temporary path is built from Company_Name, and any file already at that
                    // path is removed before SaveAs writes there.
                    MyFunctions.Create_Mail_Excel_File_Name_Path(Company_Name);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();



                    excelApp.Visible = false;
                    // Only the file path and xlNoChange access mode are given. All other SaveAs
                    // options stay at Excel's defaults.
                    oWB.SaveAs(MyFunctions.temp_mail_Path, oMissing, oMissing,
                                 oMissing, oMissing, oMissing,
                                 Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                 oMissing, oMissing, oMissing, oMissing, oMissing);
                    excelApp.Quit();

                }

                else
                {


                    excelApp.Visible = false;
                    oWB.SaveAs(MyFunctions.Excel_export_path, oMissing, oMissing,
                                 oMissing, oMissing, oMissing,
                                 Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                 oMissing, oMissing, oMissing, oMissing, oMissing);

                    excelApp.Quit();

                    // The file prompt comes after Quit, so Excel has already closed the workbook.
                    MyFunctions.open_file_box();

                }

                // Clearing the references and forcing a collection lets the runtime release the
                // COM objects. On this path the finally block then receives a null excelApp.
                oWB = null;
                excelApp = null;
                System.GC.Collect();




                // The mail dialog is shown only after the workbook is saved and Excel has quit.
                // The temporary attachment is deleted once the dialog closes.
                if (send_mail)
                {


                    Project_ID_Card_Part1.Forms.LOG.Direct_Mail Email_Form = new Project_ID_Card_Part1.Forms.LOG.Direct_Mail();
                    Email_Form.ShowDialog();

                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();


                }


             


            }
            catch (System.Runtime.InteropServices.COMException)
            {

                // A COMException anywhere in the export, not only at startup, produces this same
                // install message.
                System.Windows.Forms.MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception es)
            {
                // The class-factory failure is recognised by exact message text, so any other
                // wording falls through to the raw message below.
                if (es.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                {
                    System.Windows.Forms.MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(es.Message);
                }



            }
            finally
            {
                // Runs on every exit. After an exception it receives the Excel instance if one was
                // created, otherwise null.
                MyFunctions.Quit_Excel_Left_Open(excelApp);
            }

        }

        /// <summary>
        /// Shows the pressed image while the mouse button is held. Any exception from the resource
        /// swap is swallowed.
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
        /// Restores the normal image when the button is released.
        /// </summary>
        private void ExcelPicBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_n;
            }
            catch { }
        }

        private void PreviousPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The hover image is applied only while PreviousImage is 0. For any other value
                // the current image is left alone.
                if (PreviousImage == 0)
                {

                    PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_m;
                }
            }
            catch
            {

            }


        }

        private void PreviousPictureBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Uses the same PreviousImage gate as MouseMove, so the hover and normal images
                // switch only together.
                if (PreviousImage == 0)
                {
                    PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
                }
            }
            catch { }
        }

        private void NextPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Mirrors the Previous button, gated on NextImage being 0.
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

        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            // Passes true, so the export takes its mail branch.
            Export_Excel_File(true);
        }

        /// <summary>
        /// Unlike the Excel and navigation handlers, these image swaps have no try/catch.
        /// </summary>
        private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_p;
        }

        private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;
        }

     
    }
}
