/*
 * Event handlers for the item report form's buttons, picture-box icons, date pickers and
 * checklist. Report display, Excel export, mail, print, calculator, help and find are all passed
 * to DisplayReport or MyFunctions, with ItemSelectionDataGridView as the shared source grid. Icon
 * handlers swap a pressed image on mouse-down and a normal image on mouse-up. The two date pickers
 * keep From no later than To. The Select All box and the three-item checklist keep each other in
 * step.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

namespace TaldeVio
{
    public partial class ItemsReport : Form
    {
        /// <summary>
        /// The button is disabled while DisplayReport runs and re-enabled afterwards, so it cannot
        /// start a second run meanwhile; any exception's message is shown in a dialog.
        /// </summary>
        private void DisplyReptbutton_Click(object sender, EventArgs e)
        {
            try
            {
                DisplyReptbutton.Enabled = false;

                DisplayReport(false);

                DisplyReptbutton.Enabled = true;
            }

            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }
            private void Closebutton_Click(object sender, EventArgs e)
            {
                try
                {
                    Close();
                }

                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                }

            }

            /// <summary>
            /// Exports the grid's rows under a fixed title through MyFunctions.Export_Excel_List;
            /// pictureBox_MAIL_Click makes the same call and differs only in the final argument.
            /// </summary>
            private void Excelbutton_Click(object sender, EventArgs e)
            {
                try
                {
                 
                    string Rpttitle = "Item Transaction Report";
                    MyFunctions.Export_Excel_List(ref ItemSelectionDataGridView, Rpttitle, false, "","","", 0, false, "","",false);
                   

                }

                catch (Exception x)
                {
                    // The exception text is compared exactly with one COM class-factory failure
                    // message and replaced by a friendlier notice; any other failure, or the same
                    // failure worded differently, falls through to the raw message.
                    if (x.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                    {
                        MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(x.Message);
                    }

                }
            }

            /// <summary>
            /// Builds the date-range header from the pickers' displayed text and pairs each total
            /// label with its textbox, so the printout shows e.g. "Quantity Sold" beside whatever
            /// SoldtextBox currently holds.
            /// </summary>
            private void Printbutton_Click(object sender, EventArgs e)
            {
                try
                {
                    // Called first, before any picker or textbox text is read into the header
                    // strings.
                    MyFunctions.set_english_culture();
                    string DateRangeMsg = "From: " + FromdateTimePicker.Text + "  To: " + TodateTimePicker.Text;
                    string TotcrdQuant = "Quantity Sold";
                    string CrdValue = "";
                    string TotdbQuant = "Quantity Purchased";
                    string DbValue = "";

                    CrdValue = SoldtextBox.Text;
                    DbValue = PurchasedtextBox.Text;

                    string Rpttitle = "Item Report";
                    MyFunctions.Print_Data_Grid_With_Date_And_Tot(ref ItemSelectionDataGridView, Rpttitle, DateRangeMsg, TotcrdQuant, CrdValue, TotdbQuant, DbValue);
                }

                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                }
            }

            private void CalcpictureBox_Click(object sender, EventArgs e)
            {

                try
                {

                    MyFunctions.Open_CalC();

                }

                catch (Exception x)
                {
                    MessageBox.Show(x.Message);
                }
            }

            /// <summary>
            /// Any failure opening the help page is swallowed with no message.
            /// </summary>
            private void HelppictureBox_Click(object sender, EventArgs e)
            {
                try
                {
                    MyFunctions.show_help_file("itemreport.htm");

                }

                catch 
                {
                  
                }
            }

            /// <summary>
            /// The MouseDown/MouseUp pairs below swap each icon's pressed (_p) and normal image,
            /// and any failure loading a resource leaves the current image as it is.
            /// </summary>
            private void Excelbutton_MouseDown(object sender, MouseEventArgs e)
            {
                try
                {

                    Excelbutton.Image = (Image)Properties.Resources.excel_p;
                }

                catch
                {
                    
                }
            }

            private void Excelbutton_MouseUp(object sender, MouseEventArgs e)
            {
                try
                {

                    Excelbutton.Image = (Image)Properties.Resources.excel_n;
                }

                catch
                {
                    
                }
            }

            private void Printbutton_MouseDown(object sender, MouseEventArgs e)
            {
                try
                {

                    Printbutton.Image = (Image)Properties.Resources.print_p;
                }

                catch
                {
                    
                }
            }

            private void Printbutton_MouseUp(object sender, MouseEventArgs e)
            {
                try
                {

                    Printbutton.Image = (Image)Properties.Resources.print_n;
                }

                catch
                {
                    
                }
            }


            private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
            {
                try
                {

                    CalcpictureBox.Image = (Image)Properties.Resources.calc_p;
                }

                catch
                {
                    
                }
            }

            private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
            {
                try
                {
                    CalcpictureBox.Image = (Image)Properties.Resources.calc_n;
                }

                catch
                {
                    
                }
            }

            private void HelppictureBox_MouseDown(object sender, MouseEventArgs e)
            {
                try
                {
                    HelppictureBox.Image = (Image)Properties.Resources.help_p;
                }

                catch
                {
                    
                }
            }

            private void HelppictureBox_MouseUp(object sender, MouseEventArgs e)
            {
                try
                {
                    HelppictureBox.Image = (Image)Properties.Resources.help_n;
                }

                catch
                {
                    
                }
            }

            /// <summary>
            /// The same rule is applied whichever picker changes: From's MaxDate follows To, and
            /// From is pulled back when it is later. Example: From 10th, To moved to 5th, so From
            /// becomes the 5th. Exceptions, such as the ArgumentException DateTimePicker throws
            /// when MaxDate would fall below MinDate, are swallowed.
            /// </summary>
            private void FromdateTimePicker_ValueChanged(object sender, EventArgs e)
            {
                try
                {
                    FromdateTimePicker.MaxDate = TodateTimePicker.Value;

                    if (FromdateTimePicker.Value > TodateTimePicker.Value)
                    {
                        // Setting Value raises this handler again; the second pass finds From
                        // equal to To and makes no further change.
                        FromdateTimePicker.Value = TodateTimePicker.Value;
                    }
                }

                catch
                {
                    
                }
            }

            /// <summary>
            /// Mirrors FromdateTimePicker_ValueChanged so that moving To earlier also clamps From.
            /// </summary>
            private void TodateTimePicker_ValueChanged(object sender, EventArgs e)
            {
                try
                {
                    FromdateTimePicker.MaxDate = TodateTimePicker.Value;

                    if (FromdateTimePicker.Value > TodateTimePicker.Value)
                    {
                        FromdateTimePicker.Value = TodateTimePicker.Value;
                    }
                }

                catch
                {
                    
                }
            }

            /// <summary>
            /// Runs on Click, after Checked has toggled, and sets items 0 to 2 to match. It assumes
            /// the list holds at least three items; a shorter list throws, and the empty catch
            /// hides the error.
            /// </summary>
            private void SelectAllcheckBox_Click(object sender, EventArgs e)
            {
                try
                {
                    if (SelectAllcheckBox.Checked == true)
                    {
                        checkedListBox.SetItemChecked(0, true);

                        checkedListBox.SetItemChecked(1, true);

                        checkedListBox.SetItemChecked(2, true);

                    }

                    else
                    {
                        checkedListBox.SetItemChecked(0, false);

                        checkedListBox.SetItemChecked(1, false);

                        checkedListBox.SetItemChecked(2, false);

                    }
                }

                catch
                {
                    
                }
            }

            
            /// <summary>
            /// Ticks Select All only when three or more items are checked, e.g. 2 checked gives
            /// unchecked and 3 gives checked. Setting Checked from code raises no Click, so this
            /// cannot re-trigger SelectAllcheckBox_Click.
            /// </summary>
            public void ListBoxCheckStatus()
            {
                if (checkedListBox.CheckedItems.Count < 3)
                {
                    SelectAllcheckBox.Checked = false;
                }

                else
                {
                    SelectAllcheckBox.Checked = true;
                }
                
            }

            /// <summary>
            /// Click, double-click and selection change all re-sync the Select All box with the
            /// list's current checked count.
            /// </summary>
            private void checkedListBox_MouseDoubleClick(object sender, MouseEventArgs e)
            {
                try
                {

                    ListBoxCheckStatus();
                }

                catch
                {
                    
                }
            }

            private void checkedListBox_Click(object sender, EventArgs e)
            {
                try
                {
                    
                     ListBoxCheckStatus();
                }

                catch
                {
                    
                }
            }

            private void checkedListBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                try
                {
                   
                   ListBoxCheckStatus();
                }

                catch
                {
                    
                }
            }

            /// <summary>
            /// Same export path as Excelbutton_Click, with true as the final argument, and the same
            /// exact-message check for the COM failure.
            /// </summary>
            private void pictureBox_MAIL_Click(object sender, EventArgs e)
            {
                try
                {

                    string Rpttitle = "Item Transaction Report";
                    MyFunctions.Export_Excel_List(ref ItemSelectionDataGridView, Rpttitle, false, "", "", "", 0, false, "", "",true);


                }

                catch (Exception x)
                {
                    if (x.Message == "Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154.")
                    {
                        MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(x.Message);
                    }

                }
            }

            /// <summary>
            /// Unlike the other icon handlers, the mail image swaps have no try/catch, so a
            /// resource failure here is not swallowed.
            /// </summary>
            private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
            {
                pictureBox_MAIL.Image = (Image)Properties.Resources.mail_p;
            }

            private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
            {
                pictureBox_MAIL.Image = (Image)Properties.Resources.mail;
            }

            /// <summary>
            /// Passes the grid by reference to MyFunctions.Open_Find_Box, which is given the same
            /// grid the report fills.
            /// </summary>
            private void button_Find_Click(object sender, EventArgs e)
            {
                MyFunctions.Open_Find_Box(ref ItemSelectionDataGridView);
            }

            private void tableLayoutPanel4_Paint(object sender, PaintEventArgs e)
            {

            }

            /// <summary>
            /// Designer-style disposal: the components container is released only during explicit
            /// disposal and when it exists, and the base Form is always disposed afterwards.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

    }
}
