/*
 * Builds a purchase delivery report as an Excel workbook through COM interop, filling it from this
 * form's labels, text boxes and delivery grid. When send_mail is false it asks for an export path,
 * saves there and offers to open the file. When it is true it saves to a temporary mail path,
 * shows a mail dialog and then removes that file. The remaining handlers swap picture box images
 * on mouse events and enable the new-address fields from a checkbox. Saving relies on paths held
 * in MyFunctions, set by the calls made just before each save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TaldeVio.Purchase_Organizer.BLL;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SearchPurchaseDelivery : Form
    {


        /// <summary>
        /// Two counters walk down the sheet: rcnt places label columns and rcnt1 (later rcnt2)
        /// places the matching value columns, so each label row lines up with its value row.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            // Declared outside the try so the finally block can pass whatever instance is still
            // referenced to Quit_Excel_Left_Open.
            Excel.Application exlApp = null;
            try
            {
                // An empty export path means the user cancelled the path prompt, so nothing is
                // created.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();

                    if (MyFunctions.Excel_export_path == "")
                    {
                        return;
                    }
                }
                string rpt_Title = "PURCHASE DELIVERY DETAIL";


                ////Create new instance of Excel
                Excel.Workbook exlWkb = null;
                Excel.Sheets exlSht = null;
                Excel.Worksheet exlWks = null;
                Excel.Range exlRng = null;
                object Default = System.Reflection.Missing.Value;

                exlApp = new Excel.Application();

                if (exlApp == null)
                {
                    MessageBox.Show("EXCEL could not be started.\n Check that your office installation and project references are correct.");
                    return;
                }


                exlApp.Visible = false;
                //Turn on interactve mode
                exlApp.UserControl = true;
                MyFunctions.set_english_culture();

                exlWkb = exlApp.Workbooks.Add(Default);




                exlSht = exlApp.Worksheets;

                // The sheet is looked up by name, so the new workbook must contain a sheet called
                // Sheet1.
                exlWks = (Excel.Worksheet)exlSht.get_Item("Sheet1");

                int rcnt = 1;
                int rcnt1 = 1;

                //EXT VENDOR DETAIL
                exlRng = exlWks.Cells[rcnt++, 1];
                exlRng.Value2 = label2.Text;
                exlRng = exlWks.Cells[rcnt++, 1];
                exlRng.Value2 = label3.Text;
                exlRng = exlWks.Cells[rcnt++, 1];
                exlRng.Value2 = label4.Text;
                exlRng = exlWks.Cells[rcnt++, 1];
                exlRng.Value2 = label5.Text;

                exlRng = exlWks.Cells[rcnt1++, 2];
                exlRng.Value2 = VendorNametextBox.Text;
                exlRng = exlWks.Cells[rcnt1++, 2];
                exlRng.Value2 = CompanytextBox.Text;
                exlRng = exlWks.Cells[rcnt1++, 2];
                exlRng.Value2 = AddresstextBox.Text;
                exlRng = exlWks.Cells[rcnt1++, 2];
                exlRng.Value2 = PhonetextBox.Text;


                // The company block restarts at row 1 in columns J and K, beside the vendor block
                // in columns A and B.
                rcnt = 1;
                rcnt1 = 1;
                //********************** INT COMPANY DETAIL*****************************

                exlRng = exlWks.Cells[rcnt++, 10];
                exlRng.Value2 = label15.Text;
                exlRng = exlWks.Cells[rcnt++, 10];
                exlRng.Value2 = label9.Text + " :";
                exlRng = exlWks.Cells[rcnt++, 10];
                exlRng.Value2 = label16.Text;
                exlRng = exlWks.Cells[rcnt++, 10];
                exlRng.Value2 = label14.Text;
                exlRng = exlWks.Cells[rcnt++, 10];
                exlRng.Value2 = label18.Text;
                // The cancel date row is added to both the label and the value column only when a
                // cancel date exists, so the block is five or six rows and the pairs stay aligned.
                if (CancelDatetextBox.Text != "")
                {
                    exlRng = exlWks.Cells[rcnt++, 10];
                    exlRng.Value2 = CancelDatelabel.Text + " :";
                }


                exlRng = exlWks.Cells[rcnt1++, 11];
                exlRng.Value2 = dateTimePicker.Text;
                exlRng = exlWks.Cells[rcnt1++, 11];
                exlRng.Value2 = DueDateTimePicker.Text;
                exlRng = exlWks.Cells[rcnt1++, 11];
                exlRng.Value2 = SNotextBox.Text;
                exlRng = exlWks.Cells[rcnt1++, 11];
                exlRng.Value2 = RefNotextBox.Text;
                exlRng = exlWks.Cells[rcnt1++, 11];
                exlRng.Value2 = Statuslabel.Text;
                if (CancelDatetextBox.Text != "")
                {
                    exlRng = exlWks.Cells[rcnt1++, 11];
                    exlRng.Value2 = CancelDatetextBox.Text;
                }


                //**************************************************************



                exlWks.get_Range("A7", "E8").Merge(false);
                // The title occupies the merged cells A7:E8 regardless of how many rows the header
                // blocks used.
                exlRng = exlWks.get_Range("A7", "E8");
                exlRng.Font.Bold = true;
                exlRng.Font.Underline = true;
                exlRng.FormulaR1C1 = rpt_Title;
                exlRng.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                exlRng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;


                // rcnt is 6 after the company block, or 7 with a cancel date, so the column
                // headings land on row 11 or 12.
                rcnt += 5;


                //************************** HEADING *******************************


                int colct;

                for (colct = 0; colct < PurDelOrderDataGridView.Columns.Count; colct++)
                {
                    exlRng = exlWks.Cells[rcnt, colct + 1];
                    exlRng.Font.Bold = true;
                    exlRng.Value2 = PurDelOrderDataGridView.Columns[colct].HeaderText;
                }
                //********************* DATA ****************************************
                int rctl;
                // The last grid row is never exported; each data row is written one row below
                // rcnt, so with Rows.Count of 4 and headings on row 11, data fills rows 12 to 14
                // and rcnt ends at 14.
                for (rctl = 0; rctl < PurDelOrderDataGridView.Rows.Count - 1; rctl++)
                {
                    for (colct = 0; colct < PurDelOrderDataGridView.Columns.Count; colct++)
                    {
                        exlRng = exlWks.Cells[rcnt + 1, colct + 1];
                        exlRng.Value2 = PurDelOrderDataGridView[colct, rctl].Value;
                    }
                    rcnt++;
                }
                //******************************* TOTAL **************************
                rcnt++;
                // Both counters jump two rows past the last data row, leaving one blank row;
                // continuing the example, totals start on row 16.
                int rcnt2 = rcnt = rcnt + 1;


                // Total labels go in column C and their amounts in column E, five rows each, for
                // example rows 16 to 20.
                exlRng = exlWks.Cells[rcnt++, 3];
                exlRng.Value2 = "Total :";
                exlRng = exlWks.Cells[rcnt++, 3];
                exlRng.Value2 = label12.Text + " :";
                exlRng = exlWks.Cells[rcnt++, 3];
                exlRng.Value2 = label6.Text + " :";
                exlRng = exlWks.Cells[rcnt++, 3];
                exlRng.Value2 = TotalSaleTaxlabel.Text + " :";
                exlRng = exlWks.Cells[rcnt++, 3];
                exlRng.Value2 = "Grand Total :";



                exlRng = exlWks.Cells[rcnt2++, 5];
                exlRng.Value2 = BeforeDiscounttextBox.Text;
                exlRng = exlWks.Cells[rcnt2++, 5];
                exlRng.Value2 = DiscounttextBox.Text;
                exlRng = exlWks.Cells[rcnt2++, 5];
                exlRng.Value2 = ShipChargetextBox.Text;
                exlRng = exlWks.Cells[rcnt2++, 5];
                exlRng.Value2 = SaleTaxRupeeTextBox.Text;
                exlRng = exlWks.Cells[rcnt2++, 5];
                exlRng.Value2 = TotalPaymenttextBox.Text;

                // One blank row separates the totals from the remarks line, which in the example
                // lands on row 22 with the label in A and the comments in B.
                rcnt++;
                rcnt2++;

                exlRng = exlWks.Cells[rcnt++, 1];
                exlRng.Font.Bold = true;
                exlRng.Value2 = "Remarks :";
                exlRng = exlWks.Cells[rcnt2++, 2];
                exlRng.Value2 = CommentstextBox.Text;

                if (send_mail)
                {
                    // The temporary attachment is cleared before saving and again after the mail
                    // dialog closes.
                    MyFunctions.Create_Mail_Excel_File_Name_Path(rpt_Title);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                    exlApp.Visible = false;
                    exlWkb.SaveAs(MyFunctions.temp_mail_Path, Excel.XlFileFormat.xlWorkbookNormal, Default,
                                        Default, Default, Default, Excel.XlSaveAsAccessMode.xlNoChange,
                                        Default, Default, Default, Default, Default);
                    // Excel is quit before the mail dialog opens.
                    exlApp.Quit();
                }
                else
                {
                    exlApp.Visible = false;
                    exlWkb.SaveAs(MyFunctions.Excel_export_path, Excel.XlFileFormat.xlWorkbookNormal, Default,
                                        Default, Default, Default, Excel.XlSaveAsAccessMode.xlNoChange,
                                        Default, Default, Default, Default, Default);
                    exlApp.Quit();
                    // Excel is quit before the open-file prompt is shown.
                    MyFunctions.open_file_box();
                }
                // Clearing exlApp here means the finally block receives null after a successful
                // run and a live instance only when an exception left Excel running.
                exlWkb = null;
                exlApp = null;
                GC.Collect();

                if (send_mail)
                {
                    Project_ID_Card_Part1.Forms.LOG.Direct_Mail Direct_Mail = new Project_ID_Card_Part1.Forms.LOG.Direct_Mail();
                    Direct_Mail.ShowDialog();
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
            }

            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Matched against one exact message text, so any other wording falls through to
                // showing the raw exception message.
                if (ex.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                {
                    MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
            finally
            {
                // Runs on success and on every caught failure.
                MyFunctions.Quit_Excel_Left_Open(exlApp);
            }
        }

        private void ExcelPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Shows the pressed image; any failure to set the image is ignored.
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
                // Restores the normal image; any failure to set the image is ignored.
                ExcelPicBox.Image = global::TaldeVio.Properties.Resources.excel_n;
            }
            catch
            {
            }
        }

        private void PreviousPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover image is applied only while PreviousImage is 0; any other value leaves the
            // current image untouched.
            if (PreviousImage == 0)
            {
                PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_m;
            }
        }

        private void PreviousPictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image under the same PreviousImage check as the hover handler.
            if (PreviousImage == 0)
            {
                PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
            }
        }

        private void NextPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover image is applied only while NextImage is 0; any other value leaves the
            // current image untouched.
            if (NextImage == 0)
            {
                NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_m;
            }
        }

        private void NextPictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image under the same NextImage check as the hover handler.
            if (NextImage == 0)
            {
                NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_n;
            }
        }

        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            // Passing true requests the mail path rather than a plain file export.
            Export_Excel_File(true);
        }

        private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
        {
            this.pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_p;
        }

        private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
        {
            this.pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;
        }

        private void checkBox_Add_Address_CheckedChanged(object sender, EventArgs e)
        {
            // Both new-address fields follow the checkbox state together, enabled when it is
            // checked and disabled otherwise.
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
