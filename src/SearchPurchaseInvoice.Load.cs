/*
 * Shows one saved purchase invoice from an OleDb database and lets the user step to neighbouring
 * invoices, add picked items, print it, or export it to an Excel sheet that is saved or mailed.
 * The Load handler fills connectionString and the format settings, then LoadInvoice reads the
 * invoice header row and its item lines into the grid, text boxes and the ProductsName/ProductQty
 * lists. PurInvoiceNum selects the invoice: the navigation handlers change it and call LoadInvoice
 * again. The item picker adds rows to the same grid and keeps TotalBeforeDiscountVar in step. The
 * print and Excel paths read back only what is on the form, not the database.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SearchPurchaseInvoice : Form
    {
        /// <summary>
        /// The opener sets PInvoiceNumber after the constructor and before Show, so the invoice is
        /// read here.
        /// </summary>
        private void SearchPurchaseInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadInvoice and the navigation handlers all open connections with
                // connectionString, so it has to be set before them.
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                // Runs before DateFormatMethod and LoadInvoice, both of which format or parse
                // numbers and dates.
                MyFunctions.set_english_culture();
                // LoadInvoice formats the quote and cancel dates with DateString, so these calls
                // come before it.
                DateFormatMethod();
                CurrencySymbol();
                path = Application.StartupPath.ToString();
                // Under Mono a grid rebuilds its new row when the page is first asked for its
                // BindingContext (the item picker's list asks), and the RowsRemoved handler
                // then totals a half-built grid; asked here, that happens before the lines.
                BindingContext context = this.BindingContext;
                // Runs last, once the connection string, culture, date format and binding context
                // are all in place.
                LoadInvoice();
            }
            catch (Exception ex)
            {
                // Any failure only shows its message, and the form stays open with whatever had
                // been filled in so far.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the invoice PurInvoiceNum: lines first, then the rates and the stored amounts, so
        /// the recalculation that the rate boxes set off ends on the saved figures. The lines also
        /// go into ProductsName/ProductQty, which Updatebutton_Click takes off stock before it
        /// adds the edited lines.
        /// </summary>
        private void LoadInvoice()
        {
            OleDbConnection con = new OleDbConnection(connectionString);
            con.Open();
            // OleDb binds parameters by position, so the "?" names don't matter; what counts is
            // the order in which they are added.
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM PurchaseInvoiceInfo WHERE SNo = ?", con);
            cmd.Parameters.AddWithValue("?", PurInvoiceNum);
            OleDbDataReader dr = cmd.ExecuteReader();
            // If no row matches, nothing is cleared and the form keeps the previous invoice's
            // contents; the neighbour checks below still run.
            if (dr.Read())
            {
                // Clearing the grid and both lists first stops lines from piling up when the user
                // moves from one invoice to the next.
                PurInvDataGridView.Rows.Clear();
                ProductsName.Clear();
                ProductQty.Clear();
                // Lines are matched on both VendorCode and SNo, taken from the header row that was
                // just read.
                OleDbCommand lines = new OleDbCommand("SELECT * FROM PurchaseInvoiceItemDetails WHERE VendorCode = ? AND SNo = ?", con);
                lines.Parameters.AddWithValue("?", dr["VendorCode"].ToString());
                lines.Parameters.AddWithValue("?", dr["SNo"].ToString());
                OleDbDataReader lr = lines.ExecuteReader();
                while (lr.Read())
                {
                    // The first cell is Rows.Count at the moment of adding, and the grid keeps a
                    // new-row placeholder, so the first line is numbered 1 and the second 2. With
                    // "0,0.00", a value under 10 shows two integer digits, so 5 becomes "05.00"
                    // and 1234.5 becomes "1,234.50".
                    PurInvDataGridView.Rows.Add(PurInvDataGridView.Rows.Count, lr["Details"].ToString(), string.Format("{0:0.00}", lr["Quantity"]), string.Format("{0:0,0.00}", lr["UnitPrice"]), string.Format("{0:0,0.00}", lr["Total"]));
                    // Details and quantity go in as raw strings, unformatted, and line up by index
                    // with the grid rows added above.
                    ProductsName.Add(lr["Details"].ToString());
                    ProductQty.Add(lr["Quantity"].ToString());
                }
                lr.Close();

                SNotextBox.Text = dr["SNo"].ToString();
                VendorCodeTextBox.Text = dr["VendorCode"].ToString();
                VendorNametextBox.Text = dr["Name"].ToString();
                CompanytextBox.Text = dr["Company"].ToString();
                AddresstextBox.Text = dr["Address"].ToString();
                PhonetextBox.Text = dr["Phone"].ToString();
                textBox_buyer_add.Text = dr["BuyerDetails"].ToString();
                checkBox_Add_Address.Checked = Convert.ToBoolean(dr["AddOtherAddress"]);
                textBox_add_title.Text = dr["NewAddTitle"].ToString();
                textBox_new_add.Text = dr["NewAddDetails"].ToString();
                RefNotextBox.Text = dr["ReferenceNum"].ToString();
                // The quote date is set through Text in the DateString format, while the due date
                // is set directly through Value.
                dateTimePicker.Text = Convert.ToDateTime(dr["QuoteDate"]).ToString(DateString);
                DueDateTimePicker.Value = Convert.ToDateTime(dr["DueDate"]);
                CommentstextBox.Text = dr["Comments"].ToString();

                // A tax level that did not apply was saved with an empty name (see
                // SelectedPurchaseInvoice), so its check box stays hidden.
                StatecheckBox.Text = dr["StateSaleTaxName"].ToString();
                StatecheckBox.Visible = StatecheckBox.Text != "";
                CountycheckBox.Text = dr["CountySaleTaxName"].ToString();
                CountycheckBox.Visible = CountycheckBox.Text != "";
                CitycheckBox.Text = dr["CitySaleTaxName"].ToString();
                CitycheckBox.Visible = CitycheckBox.Text != "";
                // An empty stored name leaves the label's current caption as it is, whether that
                // comes from the designer or from the previous invoice.
                if (dr["TotalSalesTaxName"].ToString() != "")
                {
                    TotalSaleTaxlabel.Text = dr["TotalSalesTaxName"].ToString();
                }

                // Totals the freshly loaded lines first; the stored amounts written below then
                // overwrite whatever that recalculation and the rate boxes produce.
                BeforeDiscountRupee();
                DiscountPercenttextBox.Text = string.Format("{0:0.00}", dr["DiscountPercent"]);
                StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSalesTaxPercent"]);
                CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySalesTaxPercent"]);
                CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySalesTaxPercent"]);
                SaleTaxlabel.Text = string.Format("{0:0.00}", dr["SalesTaxPercent"]);
                ShipChargetextBox.Text = string.Format("{0:0,0.00}", dr["ShippingCharges"]);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", dr["BeforeDiscount"]);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", dr["Discount"]);
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["StateSalesTax"]);
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["CountySalesTax"]);
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["CitySalesTax"]);
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["SalesTax"]);
                // Paid goes in first: a new total recomputes the balance from it.
                PaidtextBox.Text = string.Format("{0:0,0.00}", Convert.ToDouble(dr["TotalPayment"]) - Convert.ToDouble(dr["Balance"]));
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dr["TotalPayment"]);
                // Balance is written last, so the saved balance wins over any balance recomputed
                // when the total changed.
                BalancetextBox.Text = string.Format("{0:0,0.00}", dr["Balance"]);

                // Status 2: cancelled (the print code looks for "Canceled"). Only an open invoice
                // can be changed or cancelled.
                int status = Convert.ToInt32(dr["Status"]);
                // Every status other than 2 shows "Open", but only status 0 enables the edit
                // buttons below, so a status 1 invoice shows as Open yet stays locked.
                Statuslabel.Text = status == 2 ? "Canceled" : "Open";
                // CancelDate is read only for status 2; other rows get an empty text, which the
                // Excel export also checks.
                CancelDatetextBox.Text = status == 2 ? Convert.ToDateTime(dr["CancelDate"]).ToString(DateString) : "";
                CancelDatelabel.Visible = CancelDatetextBox.Visible = status == 2;
                Updatebutton.Enabled = CancelDocbutton.Enabled = ItemSelectionbutton.Enabled = Removebutton.Enabled = status == 0;
            }
            dr.Close();
            con.Close();
            // Both neighbour checks run after every load, even when no row was found, based on the
            // current SNotextBox.
            CheckPreviousRecord();
            CheckNextRecord();
        }

        private void PreviousPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // PreviousImage is 1 when CheckPreviousRecord found no earlier invoice.
                if (PreviousImage == 0)
                {
                    // Passes the shown SNo and the direction -1; the result becomes PurInvoiceNum,
                    // which LoadInvoice then reads.
                    PurInvoiceNum = PurchaseViewers.NeighbourRecord(connectionString, SNotextBox.Text, -1, "SELECT SNo FROM PurchaseInvoiceInfo");
                    LoadInvoice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void NextPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // NextImage plays the same role for the following invoice as PreviousImage does
                // for the earlier one.
                if (NextImage == 0)
                {
                    PurInvoiceNum = PurchaseViewers.NeighbourRecord(connectionString, SNotextBox.Text, 1, "SELECT SNo FROM PurchaseInvoiceInfo");
                    LoadInvoice();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The form's DataGridValueUpdated renumbers the lines and totals them.</summary>
        public void BeforeDiscountRupee()
        {
            DataGridValueUpdated();
        }

        private void VendorCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VendorDetails vendordetails = new VendorDetails();
                vendordetails.TopLevel = false;
                // Puts the vendor page inside the first control of this form's parent, so the form
                // has to be hosted; without a parent the exception ends up in the message box.
                this.Parent.Controls[0].Controls.Add(vendordetails);
                vendordetails.WindowState = FormWindowState.Maximized;
                vendordetails.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the running total from the box, parsed under the current culture, so that
                // picked items add onto the figure already shown.
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);
                // Each pick comes back through ItemListForm_ValueUpdated.
                ItemListForm.Open_Picker(this, "Purchase", ItemListForm_ValueUpdated);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The picked item (NewValue1) comes in as one unit at its purchase price (NewValue2).</summary>
        void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Quantity is fixed at "1.00", and the unit price and the line total are both
                // NewValue2. Example: picking an item at 12.50 when the total is 100.00 adds a
                // 12.50 line and shows 112.50.
                PurInvDataGridView.Rows.Add(PurInvDataGridView.Rows.Count, e.NewValue1, "1.00", e.NewValue2, e.NewValue2);
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                // Only the before-discount box is updated here; the discount, tax and grand-total
                // boxes are not recomputed in this method.
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountVar);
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
                MyFunctions.Open_CalC();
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
                // Both close handlers do the same thing.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Prints the invoice after the checks Export_Excel_File makes.</summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            // Passes the grid, the discount box, the four rate controls and PrintMyReport as the
            // callback to run.
            PurchaseViewers.Print_Checked(PurInvDataGridView, DiscountPercenttextBox, new TextBox[] { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel }, PrintMyReport);
        }

        /// <summary>
        /// The print of SelectedPurchaseInvoice (its PrintingConfirmation_ValueUpdated), with the
        /// amount paid, the balance and the cancel mark and date of a cancelled invoice.
        /// </summary>
        private void PrintMyReport()
        {
            // Loads the "P" layout settings, which PrintLayout and the two titles are read from
            // immediately afterwards.
            MyFunctions.Get_Print_Layout_Val("P");
            string printLayout = MyFunctions.PrintLayout;
            string From = MyFunctions.ClientSoldToTitle;
            string soldTo2 = MyFunctions.ClientShipToTitle;
            // Buyer details, a blank line, the extra address title and the extra address; Trim
            // drops the leading and trailing newlines left when parts are empty.
            string sAdd = (textBox_buyer_add.Text + "\n" + "\n" + textBox_add_title.Text + "\n" + textBox_new_add.Text).Trim();
            string sTo = "";
            if (VendorNametextBox.Text.Trim() != "")
            {
                sTo = VendorNametextBox.Text.Trim() + "\n";
            }
            // Company is always added, while the vendor name, address, phone and reference number
            // each get their own line only when they are non-empty.
            sTo = sTo + CompanytextBox.Text.Trim();
            if (AddresstextBox.Text.Trim() != "")
            {
                sTo = sTo + "\n" + AddresstextBox.Text.Trim();
            }
            if (PhonetextBox.Text.Trim() != "")
            {
                sTo = sTo + "\n" + PhonetextBox.Text.Trim();
            }
            if (RefNotextBox.Text.Trim() != "")
            {
                sTo = sTo + "\n" + "Ref. No. " + RefNotextBox.Text;
            }
            // A non-empty configured address replaces the whole built block, not just a part of
            // it.
            if (MyFunctions.soldToAddr1 != "")
            {
                sAdd = MyFunctions.soldToAddr1;
            }
            if (MyFunctions.shipToAddr2 != "")
            {
                sTo = MyFunctions.shipToAddr2;
            }
            MyFunctions.Get_Comp_Add_Fields();
            string companyLogo = MyFunctions.CompanyLogo;
            string bankAccountDetails = MyFunctions.Get_Comp_Bank_Details();
            // Depends on the Statuslabel text that LoadInvoice set, so the print shows what was
            // loaded, not the current database state.
            string canceled = Statuslabel.Text == "Canceled" ? "CANCELED" : "";
            NumToWords.Initialize();
            // The total is parsed and reformatted with two decimals and no grouping before it is
            // turned into words, for example "1,234.50" becomes "1234.50".
            string numInWord = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
            // An empty logo path is allowed; a layout other than the four named ones prints
            // nothing and shows no message.
            if (File.Exists(companyLogo) || companyLogo == "")
            {
                if (printLayout == "Centered" || printLayout == "Left1" || printLayout == "Window" || printLayout == "Left2")
                {
                    PrintReportDGVInfoCenter.Print_DataGridView(PurInvDataGridView, MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails, bankAccountDetails, From, soldTo2, sAdd, sTo, SNotextBox.Text, "Purchase Invoice Details", dateTimePicker.Text, MyFunctions.Registration, companyLogo, DueDateTimePicker.Text, CommentstextBox.Text.Trim(), " " + BeforeDiscounttextBox.Text, numInWord, DiscountPercenttextBox.Text + " %", " " + DiscounttextBox.Text, " " + ShipChargetextBox.Text, SaleTaxlabel.Text + " %", " " + SaleTaxRupeeTextBox.Text, " " + TotalPaymenttextBox.Text, " " + PaidtextBox.Text, " " + BalancetextBox.Text, canceled, CancelDatetextBox.Text);
                }
            }
            else
            {
                MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    

        /// <summary>
        /// Raised after an update is committed with the invoice number, total, balance, reference
        /// number and remarks, for the page that lists the vendor's invoices for payment.
        /// </summary>
        public event ValueUpdatedEventHandler ADV_UpdateEvent;

        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            Export_Excel_File(true);
        }

        private void checkBox_Add_Address_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when LoadInvoice changes Checked, so the extra-address boxes follow the
            // stored flag.
            textBox_add_title.Enabled = checkBox_Add_Address.Checked;
            textBox_new_add.Enabled = checkBox_Add_Address.Checked;
        }

        /// <summary>
        /// The invoice sheet, as SearchPurchaseDelivery's ExcelReport_PO builds the delivery
        /// sheet, with the amount paid and the balance under the grand total. Saved to the chosen
        /// file, or with send_mail to the mail attachment that Direct_Mail sends.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            Excel.Application exlApp = null;
            try
            {
                // Only a file save asks for a path; an empty path returns before Excel is started,
                // and the finally block still runs with a null application.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();
                    if (MyFunctions.Excel_export_path == "")
                    {
                        return;
                    }
                }
                string rpt_Title = "PURCHASE INVOICE DETAIL";
                // Missing.Value fills the optional COM arguments of Add and SaveAs.
                object Default = System.Reflection.Missing.Value;
                exlApp = new Excel.Application();
                exlApp.Visible = false;
                exlApp.UserControl = true;
                MyFunctions.set_english_culture();
                Excel.Workbook exlWkb = exlApp.Workbooks.Add(Default);
                // Relies on the new workbook containing a sheet named "Sheet1".
                Excel.Worksheet exlWks = (Excel.Worksheet)exlApp.Worksheets.get_Item("Sheet1");
                Excel.Range exlRng;

                // Vendor in columns A and B, the invoice header in columns J and K.
                string[] vendor = { label2.Text, VendorNametextBox.Text, label3.Text, CompanytextBox.Text, label4.Text, AddresstextBox.Text, label5.Text, PhonetextBox.Text };
                // Pairs go caption, value: i 0, 2, 4, 6 fill rows 1 to 4 in columns A and B.
                for (int i = 0; i < vendor.Length; i += 2)
                {
                    ((Excel.Range)exlWks.Cells[i / 2 + 1, 1]).Value2 = vendor[i];
                    ((Excel.Range)exlWks.Cells[i / 2 + 1, 2]).Value2 = vendor[i + 1];
                }
                string[] header = { label15.Text, dateTimePicker.Text, label9.Text + " :", DueDateTimePicker.Text, label16.Text, SNotextBox.Text, label14.Text, RefNotextBox.Text, label18.Text, Statuslabel.Text, CancelDatelabel.Text + " :", CancelDatetextBox.Text };
                int rcnt = 1;
                for (int i = 0; i < header.Length; i += 2)
                {
                    // The sixth pair, the cancel date, is written only when there is a date, so
                    // rcnt ends at 6 without it and 7 with it.
                    if (i == 10 && CancelDatetextBox.Text == "")
                    {
                        break;
                    }
                    ((Excel.Range)exlWks.Cells[rcnt, 10]).Value2 = header[i];
                    ((Excel.Range)exlWks.Cells[rcnt++, 11]).Value2 = header[i + 1];
                }

                // The title takes A7:E8, below the four vendor rows.
                exlWks.get_Range("A7", "E8").Merge(false);
                exlRng = exlWks.get_Range("A7", "E8");
                exlRng.Font.Bold = true;
                exlRng.Font.Underline = true;
                exlRng.FormulaR1C1 = rpt_Title;
                exlRng.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                exlRng.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;

                // The grid below the title, without its new-row placeholder.
                rcnt += 4;
                // rcnt 6 plus 4 gives column headers on row 10, or row 11 for a cancelled invoice.
                for (int colct = 0; colct < PurInvDataGridView.Columns.Count; colct++)
                {
                    exlRng = (Excel.Range)exlWks.Cells[rcnt, colct + 1];
                    exlRng.Font.Bold = true;
                    exlRng.Value2 = PurInvDataGridView.Columns[colct].HeaderText;
                }
                // Rows.Count - 1 leaves out the grid's new-row placeholder, the same one that made
                // line numbering start at 1.
                for (int rctl = 0; rctl < PurInvDataGridView.Rows.Count - 1; rctl++)
                {
                    rcnt++;
                    for (int colct = 0; colct < PurInvDataGridView.Columns.Count; colct++)
                    {
                        ((Excel.Range)exlWks.Cells[rcnt, colct + 1]).Value2 = PurInvDataGridView[colct, rctl].Value;
                    }
                }

                // Totals: captions in column C, amounts in column E; then the remarks.
                rcnt += 2;
                // Seven caption/value pairs fill seven rows, from Total down to Balance; the
                // one-row gap above comes from rcnt += 2.
                string[] totals = { "Total :", BeforeDiscounttextBox.Text, label12.Text + " :", DiscounttextBox.Text, label19.Text + " :", ShipChargetextBox.Text, TotalSaleTaxlabel.Text + " :", SaleTaxRupeeTextBox.Text, "Grand Total :", TotalPaymenttextBox.Text, label6.Text + " :", PaidtextBox.Text, label7.Text + " :", BalancetextBox.Text };
                for (int i = 0; i < totals.Length; i += 2)
                {
                    ((Excel.Range)exlWks.Cells[rcnt, 3]).Value2 = totals[i];
                    ((Excel.Range)exlWks.Cells[rcnt++, 5]).Value2 = totals[i + 1];
                }
                // Leaves one empty row between Balance and the remarks line.
                rcnt++;
                exlRng = (Excel.Range)exlWks.Cells[rcnt, 1];
                exlRng.Font.Bold = true;
                exlRng.Value2 = "Remarks :";
                ((Excel.Range)exlWks.Cells[rcnt, 2]).Value2 = CommentstextBox.Text;

                if (send_mail)
                {
                    // Any old attachment file is removed before saving, and again once the mail
                    // dialog has closed.
                    MyFunctions.Create_Mail_Excel_File_Name_Path(rpt_Title);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                    exlWkb.SaveAs(MyFunctions.temp_mail_Path, Excel.XlFileFormat.xlWorkbookNormal, Default, Default, Default, Default, Excel.XlSaveAsAccessMode.xlNoChange, Default, Default, Default, Default, Default);
                    exlApp.Quit();
                    // Set to null once Quit has run, so the finally call gets null on both save
                    // paths.
                    exlApp = null;
                    Project_ID_Card_Part1.Forms.LOG.Direct_Mail Direct_Mail = new Project_ID_Card_Part1.Forms.LOG.Direct_Mail();
                    Direct_Mail.ShowDialog();
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
                else
                {
                    exlWkb.SaveAs(MyFunctions.Excel_export_path, Excel.XlFileFormat.xlWorkbookNormal, Default, Default, Default, Default, Excel.XlSaveAsAccessMode.xlNoChange, Default, Default, Default, Default, Default);
                    exlApp.Quit();
                    exlApp = null;
                    MyFunctions.open_file_box();
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return and both catch blocks.
                MyFunctions.Quit_Excel_Left_Open(exlApp);
            }
        }
    }
}
