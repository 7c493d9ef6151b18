/*
 * Builds and prints a purchase invoice, fills its item grid from purchase order or purchase
 * delivery selection forms, and keeps line numbers and totals in step with the grid. A selection
 * button resets the running total QuoteTotalBeforeDiscountVar, opens an embedded selection form
 * and subscribes to four of its events. One event clears the grid and records the source kind in
 * ItemQtyUpdationQuery, one records a document number in SelectedDocNum or SelectedDocNum1, one
 * adds an item row and one sets the discount percent. Grid edits and removals recompute line
 * numbers, line totals and BeforeDiscounttextBox, while keystroke filters limit the amount boxes
 * to digits and a single decimal point. Printing gathers business, party and amount texts and
 * hands them with the grid to PrintReportDGVInfoCenter.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Excel;
using System.Diagnostics;

using System.Net.Mail;
using TaldeVio.Properties;

namespace TaldeVio
{
    public partial class SelectedPurchaseInvoice : Form
    {
        //Printing Confirmation and Parameters
        private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)        
        {
            // The whole body sits in a try with an empty catch, so any exception ends the handler
            // without printing and without a message. One example is a TotalPaymenttextBox text
            // that cannot be converted to a number.
            try
            {
                MyFunctions.set_english_culture();
                // Only the value "1" prints; any other value leaves the handler doing nothing.
                if (e.NewValue == "1")
                {
                    //Parameters for Report From and To
                    string from_print_label1 = "FROM:";
                    string to_print_label2 = "VENDOR DETAILS:";
                    string from_print_label2 = "";

                    // The sender block is the buyer address, a blank line, the title and the new
                    // address. Trim removes only leading and trailing whitespace, so with an empty
                    // buyer address "\n\nTitle\nStreet" becomes "Title\nStreet". An empty middle
                    // part still leaves an inner blank line.
                    from_print_label2 = textBox_buyer_add.Text;
                    from_print_label2 = from_print_label2 + "\n\n" + textBox_add_title.Text;
                    from_print_label2 = from_print_label2 + "\n" + textBox_new_add.Text;
                    from_print_label2 = from_print_label2.Trim();

                    string to_print_label3 = "";

                    // The vendor block puts each non-empty part on its own line. The company text
                    // is appended even when empty, so with no vendor name and no company the block
                    // starts with a newline before the address.
                    if (VendorNametextBox.Text.Trim() != "")
                    {
                        to_print_label3 = VendorNametextBox.Text.Trim() + "\n";
                    }
                    to_print_label3 = to_print_label3 + CompanytextBox.Text.Trim();
                    if (AddresstextBox.Text.Trim() != "")
                    {
                        to_print_label3 = to_print_label3 + "\n" + AddresstextBox.Text.Trim();
                    }
                    if (PhonetextBox.Text.Trim() != "")
                    {
                        to_print_label3 = to_print_label3 + "\n" + PhonetextBox.Text.Trim();
                    }

                    string DocDate1 = "";
                    // Both pickers are read as their displayed text, so the printout shows dates
                    // in whatever format the pickers display.
                    string DocDateText = dateTimePicker.Text;
                    string DocDate2 = "";
                    string Duedate2 = DueDateTimePicker.Text;

                    string business_logo = "";

                    string Notes = SNotextBox.Text;
                    string Comments1 = CommentstextBox.Text.Trim();

                    string QuoteTotalBeforeDiscount2 = "";
                    string DiscountPercent1 = "";
                    string DiscountAmount2 = "";
                    string ShipingHandlingChargesAmt2 = "";
                    string state_tax_in_percent = "";

                    string state_tax_amt2 = "";
                    string TotalAmt2 = "";
                    string BalanceDue2 = "";
                    string AmountPaid2 = "";
                    string CurrencyCode = "";
                    string business_name = "";
                    string business_sub_title = "";
                    string business_reg_title = "";

                    string business_add_det = "";
                    string business_contact_det = "";
                    string business_bank_det = "";

                    //------------------------------------
                    //Get Sold, Ship & Business Details
                    //------------------------------------
                    //Addition of Title 
                    string soldToAddr = "";
                    string shipToAddr = "";

                    // Get_Print_Layout_Val is called before the MyFunctions layout fields are
                    // read, so the reads must stay after the call. PrintLayout is the value that
                    // later decides whether the grid is printed at all.
                    MyFunctions.Get_Print_Layout_Val("P");
                    string PrintLayout = MyFunctions.PrintLayout;
                    string option_print_name = MyFunctions.PrintBusinessName;
                    string option_print_subtitle = MyFunctions.PrintSubTitle;
                    string option_print_logo = MyFunctions.PrintLogo;
                    string option_print_address = MyFunctions.PrintBusinessAddress;
                    string option_print_bank = MyFunctions.PrintBankDetails;

                    //Parameters for Bill To and Ship To
                    from_print_label1 = MyFunctions.ClientSoldToTitle;
                    to_print_label2 = MyFunctions.ClientShipToTitle;
                    // If non-empty, these two values later replace the whole sender block and the
                    // whole vendor block.
                    soldToAddr = MyFunctions.soldToAddr1;
                    shipToAddr = MyFunctions.shipToAddr2;

                    //Business Information
                    MyFunctions.Get_Comp_Name_Title();
                    string business_phone = MyFunctions.compPhone;
                    string business_fax = MyFunctions.compFax;
                    string business_email = MyFunctions.compEmail;
                    string business_website = MyFunctions.compWebsite;
                    string business_bank1 = MyFunctions.bank1;
                    string business_branch = MyFunctions.branch1;
                    string business_bank_acNo = MyFunctions.accNo1;

                    //1. Report Header Part - Report Title, Name, Address, Bank Details
                    MyFunctions.Get_Comp_Add_Fields();
                    business_logo = MyFunctions.CompanyLogo;
                    business_name = MyFunctions.Company;
                    business_sub_title = MyFunctions.subTitle;
                    business_reg_title = MyFunctions.Registration;
                    business_add_det = MyFunctions.AddressDetails;
                    business_contact_det = MyFunctions.Contact;
                    string contact_fax = MyFunctions.Fax;
                    string contact_email = MyFunctions.Email;
                    string contact_website = MyFunctions.Website;
                    business_bank_det = MyFunctions.Get_Comp_Bank_Details();



                    // The reference number becomes the last line of the vendor block, so it
                    // disappears when a non-empty shipToAddr replaces that block below.
                    if (RefNotextBox.Text.Trim() != "")
                    {
                        to_print_label3 = to_print_label3 + "\nRef. No. " + RefNotextBox.Text;
                    }

                    // The SaleTaxlabel text is printed as a percent; for example "8" becomes "8
                    // %".
                    state_tax_in_percent = SaleTaxlabel.Text + " %";

                    // A non-empty sold-to address replaces the buyer block built at the start
                    // entirely, rather than being added to it.
                    if (soldToAddr != "")
                    {
                        from_print_label2 = soldToAddr;
                    }
                    //Addition of Title 
                    if (shipToAddr != "")
                    {
                        // Likewise, a non-empty ship-to address replaces the whole vendor block,
                        // including the vendor name, phone and reference lines.
                        to_print_label3 = shipToAddr;
                    }

                    // Each amount is CurrencyCode, a space and the on-screen text. The printed
                    // figures therefore keep the grouping and decimals already formatted in the
                    // text boxes.
                    QuoteTotalBeforeDiscount2 = CurrencyCode + " " + BeforeDiscounttextBox.Text;
                    DiscountPercent1 = DiscountPercenttextBox.Text + " %";
                    DiscountAmount2 = CurrencyCode + " " + DiscounttextBox.Text;
                    ShipingHandlingChargesAmt2 = CurrencyCode + " " + ShipChargetextBox.Text;
                    state_tax_amt2 = CurrencyCode + " " + SaleTaxRupeeTextBox.Text;
                    TotalAmt2 = CurrencyCode + " " + TotalPaymenttextBox.Text;
                    // Balance due is fixed at zero and amount paid equals the total, so the
                    // invoice prints as fully paid whatever was entered.
                    BalanceDue2 = CurrencyCode + " 0.00";
                    AmountPaid2 = CurrencyCode + " " + TotalPaymenttextBox.Text;

                    string pageTitle = "Purchase Invoice Details";
                    // The serial number text from SNotextBox travels in the pageNo argument slot
                    // of the print call.
                    string pageNo = Notes;

                    //To Convert Num to Words
                    NumToWords.Initialize();
                    // Initialize runs before Conversion. The total is parsed and re-formatted with
                    // "0.00", which drops grouping and forces two decimals, so a text of "1250.5"
                    // reaches Conversion as "1250.50".
                    string NumToWordsConversion = NumToWords.Conversion(string.Format("{0:0.00}", System.Convert.ToDouble(TotalPaymenttextBox.Text)));

                    //Check whether image exists or not
                    if (System.IO.File.Exists(business_logo) || business_logo == "")
                    {
                        // Only these four layout names reach the grid printer; any other layout
                        // value prints nothing and shows no message.
                        if (PrintLayout == "Centered" || PrintLayout == "Left1" || PrintLayout == "Window" || PrintLayout == "Left2")
                        {
                            // The grid is followed by 27 string arguments in positional order.
                            // Many of them sit side by side, so swapping two still compiles but
                            // prints text in the wrong place.
                            PrintReportDGVInfoCenter.Print_DataGridView(PurInvoiceDataGridView, business_name, business_sub_title, business_add_det, business_bank_det, from_print_label1, to_print_label2, from_print_label2, to_print_label3, pageNo, pageTitle, DocDateText, business_reg_title, business_logo, Duedate2, Comments1, QuoteTotalBeforeDiscount2, NumToWordsConversion, DiscountPercent1, DiscountAmount2, ShipingHandlingChargesAmt2, state_tax_in_percent, state_tax_amt2, TotalAmt2, BalanceDue2, AmountPaid2, DocDate1, DocDate2);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            { 
            }
        }

        //Cancel button
        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing is the whole action; any exception raised while the form closes is shown
                // as its message text.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closelabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Same behaviour as Cancelbutton_Click, for the close label.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Calculatorbutton_Click(object sender, EventArgs e)
        {
            try
            {
                Process procCalc = new Process();
                procCalc.EnableRaisingEvents = false;
                // Opening the calculator is left to MyFunctions.Open_CalC; any exception it throws
                // is shown in a message box.
                MyFunctions.Open_CalC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurInvoiceDataGridView_Click(object sender, EventArgs e)
        {
        }

        //2-3 Purchase Order Selection
        private void PurOrdSelbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The running total is reset before the selection form opens because
                // PurchaseOrderInvoiceSelection_ValueUpdated adds each incoming line total to it.
                // Without the reset, totals from an earlier selection would carry over.
                QuoteTotalBeforeDiscountVar = 0;
                // The selection form is made a non-top-level child and placed inside the first
                // control of this form's parent. This form therefore needs a parent holding at
                // least one control; otherwise the indexer throws and the error is shown.
                PurchaseOrderInvoiceSelection pis = new PurchaseOrderInvoiceSelection();
                pis.TopLevel = false;
                this.Parent.Controls[0].Controls.Add(pis);
                pis.SelectVendorCode = VendorCodeTextBox.Text;
                // Handlers are attached before Show so that events raised once the form is shown
                // reach this form. Each click creates a new selection form with its own
                // subscriptions.
                pis.ValueUpdated2 += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated2);
                pis.ValueUpdated += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated);
                pis.ValueUpdated1 += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated1);
                pis.ValueUpdated3 += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated3);
                pis.WindowState = FormWindowState.Maximized;                
                pis.Show();
                // Show returns without waiting for the selection, so this check sees the grid as
                // it was before any new rows arrive. CellValueChanged re-evaluates the same button
                // states as cells are written, but there it requires more than one row.
                if (PurInvoiceDataGridView.RowCount > 0)
                {
                    // The image and the Enabled flag are changed together so the picture shown
                    // matches whether the control reacts to clicks.
                    ExcelButton.Image = TaldeVio.Properties.Resources.excel_n;
                    ExcelButton.Enabled = true;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
                    pictureBox_MAIL.Enabled = true;
                }
                else
                {
                    ExcelButton.Image = TaldeVio.Properties.Resources.excel_d;
                    ExcelButton.Enabled = false;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_d;
                    pictureBox_MAIL.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated3(object sender, ValueUpdatedEventArgs e)        
        {
            try
            {
                // The discount percent sent by the selection form is written to
                // DiscountPercenttextBox through a "0,0.00" format.
                DiscountPercenttextBox.Text = string.Format("{0:0,0.00}", e.NewValue);                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated2(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Clears the order number list and the grid, and marks the source as "Order".
                // Because it empties the grid, it has to run before the selection sends rows, or
                // those rows would be wiped.
                SelectedDocNum.Clear();
                ItemQtyUpdationQuery = "Order";
                PurInvoiceDataGridView.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated1(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Each order number clears the delivery list SelectedDocNum1, so a grid filled
                // from orders keeps only order numbers. Repeated calls accumulate numbers,
                // duplicates included, in SelectedDocNum.
                SelectedDocNum1.Clear();
                SelectedDocNum.Add(e.NewValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Each array element is an assignment expression. Every value is therefore written
                // into the cells of the row that is last before Add, and it also becomes that
                // column's value in the newly added row. The row number uses the count read before
                // Add, and CellValueChanged renumbers all rows anyway.
                PurInvoiceDataGridView.Rows.Add(new object[] { 
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[0].Value = PurInvoiceDataGridView.Rows.Count.ToString(),  //Auto Num
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,    //ItemCode
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[2].Value = e.NewValue2,    //ItemQty
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue3,    //ItemPrice
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue4,    //ItemTotal
                });

                //Fix to show the line at the bottom
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[0].Value = "";                
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[1].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[2].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[3].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // Once a source document supplies rows, the grid is locked against editing and
                // deleting, and manual item selection and removal are disabled. This keeps the
                // lines matching the selected document.
                PurInvoiceDataGridView.ReadOnly = true;
                PurInvoiceDataGridView.AllowUserToDeleteRows = false;
                ItemSelectionbutton.Enabled = false;
                Removebutton.Enabled = false;
                // The line total from the event is parsed and added to the running total. The
                // "0,0.00" format groups thousands and keeps at least two integer digits, so
                // 1234.5 shows "1,234.50" and 5 shows "05.00". This write comes after the cell
                // writes, so it replaces the quantity-times-price total CellValueChanged wrote.
                QuoteTotalBeforeDiscountVar = QuoteTotalBeforeDiscountVar + System.Convert.ToDouble(e.NewValue4);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", QuoteTotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //1-4 Purchase Delivery Selection
        private void PurOrdDelverbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors PurOrdSelbutton_Click with the delivery selection form and its four
                // handlers: the same total reset, embedding, vendor code hand-over and button
                // state check.
                QuoteTotalBeforeDiscountVar = 0;
                PurchaseDeliveryInvoiceSelection pos = new PurchaseDeliveryInvoiceSelection();
                pos.TopLevel = false;
                this.Parent.Controls[0].Controls.Add(pos);
                pos.SelectVendorCode = VendorCodeTextBox.Text;                
                pos.ValueUpdated2 += new ValueUpdatedEventHandler(PurchaseDeliveryInvoiceSelection_ValueUpdated2);
                pos.ValueUpdated += new ValueUpdatedEventHandler(PurchaseDeliveryInvoiceSelection_ValueUpdated);
                pos.ValueUpdated1 += new ValueUpdatedEventHandler(PurchaseDeliveryInvoiceSelection_ValueUpdated1);
                pos.ValueUpdated3 += new ValueUpdatedEventHandler(PurchaseDeliveryInvoiceSelection_ValueUpdated3);
                pos.WindowState = FormWindowState.Maximized;
                pos.Show();
                if (PurInvoiceDataGridView.RowCount > 0)
                {
                    ExcelButton.Image = TaldeVio.Properties.Resources.excel_n;
                    ExcelButton.Enabled = true;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
                    pictureBox_MAIL.Enabled = true;
                }
                else
                {
                    ExcelButton.Image = TaldeVio.Properties.Resources.excel_d;
                    ExcelButton.Enabled = false;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_d;
                    pictureBox_MAIL.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseDeliveryInvoiceSelection_ValueUpdated3(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Same discount handling as the order path, for the delivery selection.
                DiscountPercenttextBox.Text = string.Format("{0:0,0.00}", e.NewValue);             
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseDeliveryInvoiceSelection_ValueUpdated2(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Mirror of the order reset with the two lists swapped: it clears SelectedDocNum1,
                // marks the source as "Delivery" and empties the grid.
                SelectedDocNum1.Clear();
                ItemQtyUpdationQuery = "Delivery";
                PurInvoiceDataGridView.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseDeliveryInvoiceSelection_ValueUpdated1(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Each delivery number clears the order list SelectedDocNum and accumulates in
                // SelectedDocNum1.
                SelectedDocNum.Clear();
                SelectedDocNum1.Add(e.NewValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseDeliveryInvoiceSelection_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Same row insertion, grid locking and running total as
                // PurchaseOrderInvoiceSelection_ValueUpdated; a change made to one path usually
                // has to be made to both.
                MyFunctions.set_english_culture();
                PurInvoiceDataGridView.Rows.Add(new object[] { 
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[0].Value = PurInvoiceDataGridView.Rows.Count.ToString(),  //Auto Num
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,    //ItemCode
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[2].Value = e.NewValue2,    //ItemQty
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue3,    //ItemPrice
                    PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue4    //ItemTotal
                });

                //Fix to show the line at the bottom
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[0].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[1].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[2].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[3].Value = "";
                PurInvoiceDataGridView.Rows[PurInvoiceDataGridView.Rows.Count - 1].Cells[4].Value = "";

                PurInvoiceDataGridView.ReadOnly = true;
                PurInvoiceDataGridView.AllowUserToDeleteRows = false;
                ItemSelectionbutton.Enabled = false;
                Removebutton.Enabled = false;
                QuoteTotalBeforeDiscountVar = QuoteTotalBeforeDiscountVar + System.Convert.ToDouble(e.NewValue4);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", QuoteTotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Discount Percent calculation
        private void DiscountPercenttextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digits, backspace (8), tab (9) and character 127 always pass. A '.' passes only
                // while the box contains no '.', so "12" accepts "." but "12.5" rejects a second
                // one. Setting Handled to true drops the key. The scan looks at the whole text,
                // not the selection, so a selected '.' cannot be overtyped with another '.'.
                int j = 0;
                string s2 = DiscountPercenttextBox.Text;
                for (int i = 0; i < s2.Length; i++)
                {
                    if (s2[i].ToString() == ".")
                    {
                        j = 1;
                    }
                }
                if (j == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;  // 0 to 9 handled 
                    }
                    else
                    {
                        e.Handled = true;   // handled                        
                    }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        //Sale Tax
        private void StateTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same keystroke filter as DiscountPercenttextBox_KeyPress, applied to
                // StateTaxTextBox.
                int j = 0;
                string s2 = StateTaxTextBox.Text;
                for (int i = 0; i < s2.Length; i++)
                {
                    if (s2[i].ToString() == ".")
                    {
                        j = 1;
                    }
                }
                if (j == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;  // 0 to 9 handled 
                    }
                    else
                    {
                        e.Handled = true;   // handled                        
                    }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CountyTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same keystroke filter as DiscountPercenttextBox_KeyPress, applied to
                // CountyTaxTextBox.
                int j = 0;
                string s2 = CountyTaxTextBox.Text;
                for (int i = 0; i < s2.Length; i++)
                {
                    if (s2[i].ToString() == ".")
                    {
                        j = 1;
                    }
                }
                if (j == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;  // 0 to 9 handled 
                    }
                    else
                    {
                        e.Handled = true;   // handled                        
                    }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void CityTaxTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same keystroke filter as DiscountPercenttextBox_KeyPress, applied to
                // CityTaxTextBox.
                int j = 0;
                string s2 = CityTaxTextBox.Text;
                for (int i = 0; i < s2.Length; i++)
                {
                    if (s2[i].ToString() == ".")
                    {
                        j = 1;
                    }
                }
                if (j == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;  // 0 to 9 handled 
                    }
                    else
                    {
                        e.Handled = true;   // handled                        
                    }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        //Cell value changed to change the line number and Item Total in the Purchase Invoice DataGridView
        private void PurInvoiceDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // After any cell change, every row is renumbered from 1. Each line total is rebuilt as
            // quantity (column 2) times price (column 3) and written to column 4, and the running
            // sum goes to BeforeDiscounttextBox. For example, rows (2, 10.5) and (1, 3) give
            // "21.00" and "03.00" and a total of "24.00".
            try
            {
                //Auto Num
                for (int i = 0; i < PurInvoiceDataGridView.Rows.Count; i++)
                {
                    PurInvoiceDataGridView.Rows[i].Cells[0].Value = i + 1;
                }

                double ItemTotal1, TotalPrice = 0;
                for (int i = 0; i < PurInvoiceDataGridView.Rows.Count; i++)
                {
                    double QtyMulQty1 = System.Convert.ToDouble(PurInvoiceDataGridView[2, i].Value);
                    double QtyMulPrice1 = System.Convert.ToDouble(PurInvoiceDataGridView[3, i].Value);
                    ItemTotal1 = QtyMulQty1 * QtyMulPrice1;                    
                    PurInvoiceDataGridView.Rows[i].Cells[0].Value = (i + 1);                    
                    PurInvoiceDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.00}", QtyMulQty1);
                    PurInvoiceDataGridView.Rows[i].Cells[3].Value = string.Format("{0:0,0.00}", QtyMulPrice1);                    
                    PurInvoiceDataGridView.Rows[i].Cells[4].Value = string.Format("{0:0,0.00}", ItemTotal1);
                    TotalPrice = TotalPrice + ItemTotal1;
                    // The total is written inside the loop, so it holds the full sum only after
                    // the last row. With no rows the box keeps its previous text.
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalPrice);
                }

                // More than one row is needed to enable export and mail, so a grid with a single
                // row counts as empty here.
                if (PurInvoiceDataGridView.RowCount > 1)
                {
                    ExcelButton.Image = TaldeVio.Properties.Resources.excel_n;
                    ExcelButton.Enabled = true;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
                    pictureBox_MAIL.Enabled = true;
                }
                else
                {
                    ExcelButton.Image = TaldeVio.Properties.Resources.excel_d;
                    ExcelButton.Enabled = false;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_d;
                    pictureBox_MAIL.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        //Cell Data updated in the Purchase Invoice DataGridView
        private void PurInvoiceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (PurInvoiceDataGridView.IsCurrentCellDirty)
                {
                    // Committing a dirty cell at once makes each edit raise CellValueChanged
                    // straight away rather than when the cell loses focus, so numbering and totals
                    // follow the user's typing.
                    PurInvoiceDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        //Rows removed in the Purchase Invoice DataGridView for TotalPrice calculation
        private void PurInvoiceDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // After removal, rows are renumbered first. Line totals and the before-discount sum
            // are then recomputed as in CellValueChanged, but only while more than one row
            // remains.
            try
            {
                //Auto Num
                for (int i = 0; i < PurInvoiceDataGridView.Rows.Count; i++)
                {
                    PurInvoiceDataGridView.Rows[i].Cells[0].Value = i + 1;
                }

                double ItemTotal1, TotalPrice = 0;
                if (PurInvoiceDataGridView.Rows.Count > 1)
                {
                    for (int i = 0; i < PurInvoiceDataGridView.Rows.Count; i++)
                    {
                        double QtyMulQty1 = System.Convert.ToDouble(PurInvoiceDataGridView[2, i].Value);
                        double QtyMulPrice1 = System.Convert.ToDouble(PurInvoiceDataGridView[3, i].Value);
                        ItemTotal1 = QtyMulQty1 * QtyMulPrice1;
                        PurInvoiceDataGridView.Rows[i].Cells[0].Value = i + 1;                        
                        PurInvoiceDataGridView.Rows[i].Cells[2].Value = string.Format("{0:0.00}", QtyMulQty1);
                        PurInvoiceDataGridView.Rows[i].Cells[3].Value = string.Format("{0:0,0.00}", QtyMulPrice1);                        
                        PurInvoiceDataGridView.Rows[i].Cells[4].Value = string.Format("{0:0,0.00}", ItemTotal1);
                        TotalPrice = TotalPrice + ItemTotal1;
                        BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalPrice);
                    }
                }
                // With a single row left, both the before-discount total and the shipping charge
                // are set to "00.00", the "0,0.00" form of 0. Changing the shipping text raises
                // ShipChargetextBox_TextChanged. With zero rows neither branch runs.
                if (PurInvoiceDataGridView.Rows.Count == 1)
                {
                    TotalPrice = 0;
                    BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalPrice);
                    ShipChargetextBox.Text = string.Format("{0:0,0.00}", TotalPrice);
                }
            }
            catch (Exception)
            {
            }
        }

        //Sales Tax
        private void SaleTaxlabel_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Check the registered values whethere they are floating point number
            try
            {
                // Same keystroke filter as DiscountPercenttextBox_KeyPress, applied to
                // SaleTaxlabel.
                int i = 0;
                string s2 = SaleTaxlabel.Text;
                for (int j = 0; j < s2.Length; j++)
                {
                    if (s2[j].ToString() == ".")
                    {
                        i = 1;
                    }
                }
                if (i == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;  // 0 to 9 handled 
                    }
                    else
                    {
                        e.Handled = true;   // handled                        
                    }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The tax amount is rate / 100 × (before-discount − discount), and an empty rate counts as
        /// 0.00. For example, rate 8, before-discount 500.00 and discount 50.00 give 0.08 × 450 =
        /// 36, shown "36.00". TotalPayments runs only after the new tax amount is written.
        /// Non-numeric text in any of the three boxes throws, and the empty catch leaves the tax
        /// amount and totals unchanged.
        /// </summary>
        private void SaleTaxlabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SaleTaxtextBoxText = SaleTaxlabel.Text;
                if (SaleTaxlabel.Text == "")
                {
                    SaleTaxtextBoxText = "0.00";
                }
                double Sub = System.Convert.ToDouble(SaleTaxtextBoxText) / 100 * (System.Convert.ToDouble(BeforeDiscounttextBox.Text) - System.Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Sub);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        //Remove items from Purchase Invoice DataGridView
        private void Removebutton_Click(object sender, EventArgs e)
        {            
            // Selected rows are collected scanning from Count − 2 down to 0, so the last row is
            // never removed and indices come out highest first. Removing from the end keeps lower
            // indices valid: with rows 0 and 2 selected, 2 goes before 0. Each RemoveAt raises
            // RowsRemoved, which renumbers and re-totals. With zero rows the array length is −1,
            // and the exception ends the handler through the empty catch.
            try
            {
                int r = 0;
                string[] strLastIndex = new string[PurInvoiceDataGridView.Rows.Count - 1];
                for (int j = PurInvoiceDataGridView.Rows.Count - 2; j >= 0; j--)
                {
                    if (PurInvoiceDataGridView.Rows[j].Selected == true)
                    {
                        strLastIndex[r] = PurInvoiceDataGridView.Rows[j].Index.ToString();
                        r = r + 1;
                    }
                }

                for (int k = 0; k < r; k++)
                {
                    PurInvoiceDataGridView.Rows.RemoveAt(Convert.ToInt32(strLastIndex[k]));
                }

                for (int k = 0; k < PurInvoiceDataGridView.Rows.Count; k++)
                {
                    //to set the line number
                    PurInvoiceDataGridView.Rows[k].Cells[0].Value = k + 1;
                }
            }
            catch
            {
            }
        }

        //Phone
        private void PhonetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The range '+' to '-' covers the three characters '+', ',' and '-', so commas
                // pass too. Letters of either case, digits, backspace, tab and 127 are also
                // allowed. Anything else, including spaces and parentheses, is dropped.
                if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= '+' && e.KeyChar <= '-') || (e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                {
                    e.Handled = false;  // digits, letters, + , - handled 
                }
                else
                {
                    e.Handled = true;   // handled                        
                }
            }
            catch
            {
            }
        }

        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The pressed image shows while the mouse button is down, and
                // CalcpictureBox_MouseUp puts back the normal image.
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_p;
            }
            catch
            {
            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_n;
            }
            catch
            {
            }
        }

        private void HelppictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Same pressed and normal image swap as the calculator picture, for the help
                // picture.
                HelppictureBox.Image = TaldeVio.Properties.Resources.help_p;
            }
            catch
            {
            }
        }

        private void HelppictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = TaldeVio.Properties.Resources.help_n;
            }
            catch
            {
            }
        }

        //Shipping/Handling
        private void ShipChargetextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Same keystroke filter as DiscountPercenttextBox_KeyPress, applied to
                // ShipChargetextBox.
                int j = 0;
                string s2 = ShipChargetextBox.Text;
                for (int i = 0; i < s2.Length; i++)
                {
                    if (s2[i].ToString() == ".")
                    {
                        j = 1;
                    }
                }
                if (j == 1)
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;  // 0 to 9 handled 
                    }
                    else
                    {
                        e.Handled = true;   // handled                        
                    }
                }
                else
                {
                    if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '.' || e.KeyChar == 8 || e.KeyChar == 9 || e.KeyChar == 127)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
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
                // Every text change, including the programmatic reset in
                // PurInvoiceDataGridView_RowsRemoved, calls TotalPayments, and any exception it
                // throws is swallowed.
                TotalPayments();
            }
            catch
            {
            }
        }

        private void DiscountPercenttextBox_Leave(object sender, EventArgs e)
        {
        }
    }
}
