/*
 * Loads a stored purchase order into the form and runs its viewer actions. On load the connection,
 * culture, date and currency settings are set up first, then LoadOrder reads the order header from
 * PurchaseOrderInfo and its lines from PurchaseOrderItemDetails, fills the grid and fields, and
 * enables the editing buttons according to the order's status. The previous and next picture boxes
 * step through order numbers with PurchaseViewers.NeighbourRecord and reload the form through
 * LoadOrder. The item picker appends lines and keeps TotalBeforeDiscountVar as a running total.
 * Printing goes through PurchaseViewers.Print_Checked, which calls PrintMyReport only when the
 * lines, discount and rates pass its checks.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SearchPurchaseOrder : Form
    {
        /// <summary>
        /// The opener sets POrderNumber after the constructor and before Show, so the order is
        /// read here.
        /// </summary>
        private void SearchPurchaseOrder_Load(object sender, EventArgs e)
        {
            // Any failure during setup or loading is shown in a message box and the form stays
            // open, possibly only partly filled.
            try
            {
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                MyFunctions.set_english_culture();
                // LoadOrder formats numbers and writes dates with DateString, so the culture and
                // date format must be set before it runs.
                DateFormatMethod();
                CurrencySymbol();
                path = Application.StartupPath.ToString();
                // Under Mono a grid rebuilds its new row when the page is first asked for its
                // BindingContext (the item picker's list asks), and the RowsRemoved handler
                // then totals a half-built grid; asked here, that happens before the lines.
                BindingContext context = this.BindingContext;
                LoadOrder();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Shows the order PurchaseOrderNum: lines first, then the rates and the stored amounts, so
        /// the recalculation that the rate boxes set off ends on the saved figures.
        /// </summary>
        private void LoadOrder()
        {
            // Each load opens its own connection and closes it at the end, after both readers are
            // closed.
            OleDbConnection con = new OleDbConnection(connectionString);
            con.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM PurchaseOrderInfo WHERE SNo = ?", con);
            // OleDb binds "?" placeholders by position, not by name, so the AddWithValue calls
            // must follow the order of the placeholders in the SQL.
            cmd.Parameters.AddWithValue("?", PurchaseOrderNum);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                // The grid is cleared only when the order exists, so stepping to another order
                // replaces the old lines instead of adding to them.
                PurOrderDataGridView.Rows.Clear();
                OleDbCommand lines = new OleDbCommand("SELECT * FROM PurchaseOrderItemDetails WHERE VendorCode = ? AND SNo = ?", con);
                // The lines belong to an order through both its vendor code and its number, in
                // that placeholder order.
                lines.Parameters.AddWithValue("?", dr["VendorCode"].ToString());
                lines.Parameters.AddWithValue("?", dr["SNo"].ToString());
                OleDbDataReader lr = lines.ExecuteReader();
                while (lr.Read())
                {
                    // The first cell gets Rows.Count taken before the add, and that count includes
                    // the grid's new row, so the first line read is numbered 1. Prices use
                    // grouping: 1234.5 shows as 1,234.50.
                    PurOrderDataGridView.Rows.Add(PurOrderDataGridView.Rows.Count, lr["Details"].ToString(), string.Format("{0:0.00}", lr["Quantity"]), string.Format("{0:0,0.00}", lr["UnitPrice"]), string.Format("{0:0,0.00}", lr["Total"]));
                }
                lr.Close();

                SNotextBox.Text = dr["SNo"].ToString();
                VendorCodeTextBox.Text = dr["VendorCode"].ToString();
                VendorNametextBox.Text = dr["Name"].ToString();
                CompanytextBox.Text = dr["Company"].ToString();
                AddresstextBox.Text = dr["Address"].ToString();
                PhonetextBox.Text = dr["Phone"].ToString();
                textBox_buyer_add.Text = dr["BuyerDetails"].ToString();
                // The stored flag is converted with Convert.ToBoolean, so a null field throws and
                // the load is aborted into the message box.
                checkBox_Add_Address.Checked = Convert.ToBoolean(dr["AddOtherAddress"]);
                textBox_add_title.Text = dr["NewAddTitle"].ToString();
                textBox_new_add.Text = dr["NewAddDetails"].ToString();
                RefNotextBox.Text = dr["ReferenceNum"].ToString();
                // The quote date is written as text in DateString's format, while the due date
                // goes straight into the picker's Value.
                dateTimePicker.Text = Convert.ToDateTime(dr["QuoteDate"]).ToString(DateString);
                DueDateTimePicker.Value = Convert.ToDateTime(dr["DueDate"]);
                CommentstextBox.Text = dr["Comments"].ToString();

                // A tax level that did not apply was saved with an empty name (as
                // SelectedPurchaseDelivery saves it), so its check box stays hidden.
                StatecheckBox.Text = dr["StateSaleTaxName"].ToString();
                StatecheckBox.Visible = StatecheckBox.Text != "";
                CountycheckBox.Text = dr["CountySaleTaxName"].ToString();
                CountycheckBox.Visible = CountycheckBox.Text != "";
                CitycheckBox.Text = dr["CitySaleTaxName"].ToString();
                CitycheckBox.Visible = CitycheckBox.Text != "";
                // When no total-tax name is stored, the label keeps its current caption.
                if (dr["TotalSalesTaxName"].ToString() != "")
                {
                    TotalSaleTaxlabel.Text = dr["TotalSalesTaxName"].ToString();
                }

                // The totals recomputed from the new lines are overwritten below by the stored
                // discount, tax and total amounts.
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
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dr["TotalPayment"]);

                // Status 1: taken over by a delivery or an invoice; 2: cancelled (the print code
                // looks for "Canceled"). Only an open order can be changed or cancelled.
                int status = Convert.ToInt32(dr["Status"]);
                // Any status other than 1 or 2 is shown as Open.
                Statuslabel.Text = status == 2 ? "Canceled" : status == 1 ? "Closed" : "Open";
                // CancelDate is read only for a cancelled order, so other orders never convert
                // that field.
                CancelDatetextBox.Text = status == 2 ? Convert.ToDateTime(dr["CancelDate"]).ToString(DateString) : "";
                CancelDatelabel.Visible = CancelDatetextBox.Visible = status == 2;
                // All four editing buttons are enabled only for status 0, so a closed or cancelled
                // order can only be viewed, stepped through or printed.
                Updatebutton.Enabled = CancelDocbutton.Enabled = ItemSelectionbutton.Enabled = Removebutton.Enabled = status == 0;
            }
            dr.Close();
            con.Close();
            // These checks run for every load, including one that found no order, so the
            // navigation flags always match the number now shown.
            CheckPreviousRecord();
            CheckNextRecord();
        }

        private void PreviousPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                // PreviousImage is 1 when CheckPreviousRecord found no earlier order.
                if (PreviousImage == 0)
                {
                    // NeighbourRecord lists every SNo in the order the query returns them and
                    // steps from the number currently shown in SNotextBox. For example, with "3",
                    // "5" and "8" listed and "5" shown, step -1 gives "3".
                    PurchaseOrderNum = PurchaseViewers.NeighbourRecord(connectionString, SNotextBox.Text, -1, "SELECT SNo FROM PurchaseOrderInfo");
                    LoadOrder();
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
                if (NextImage == 0)
                {
                    PurchaseOrderNum = PurchaseViewers.NeighbourRecord(connectionString, SNotextBox.Text, 1, "SELECT SNo FROM PurchaseOrderInfo");
                    LoadOrder();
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
                // TopLevel must be false before a form can be added to a control collection. The
                // vendor form is placed inside the first control of this form's parent and
                // maximized there.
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
                // The running total is seeded from the total shown, for example "1,234.50" becomes
                // 1234.5, so each picked item adds to what is already on screen.
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);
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
                // Quantity is fixed at "1.00", so the line's total equals its unit price.
                PurOrderDataGridView.Rows.Add(PurOrderDataGridView.Rows.Count, e.NewValue1, "1.00", e.NewValue2, e.NewValue2);
                // Adding 250 to a running total of 1234.5 gives 1484.5, which is shown as
                // 1,484.50.
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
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
                // Closelabel and Closebutton both just close the form.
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

        /// <summary>Prints the order after the checks Export_Excel_File makes.</summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            // SaleTaxlabel is passed with the three tax rate boxes, so a total sales tax rate of
            // 100 or more is refused just like a single rate.
            PurchaseViewers.Print_Checked(PurOrderDataGridView, DiscountPercenttextBox, new TextBox[] { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel }, PrintMyReport);
        }

        /// <summary>
        /// The print of SelectedPurchaseDelivery (its PrintingConfirmation_ValueUpdated) for an
        /// order, with the cancel mark and date of a cancelled order.
        /// </summary>
        private void PrintMyReport()
        {
            // Loads the purchase print settings. The titles, default addresses and layout name are
            // then read from MyFunctions.
            MyFunctions.Get_Print_Layout_Val("P");
            string printLayout = MyFunctions.PrintLayout;
            string From = MyFunctions.ClientSoldToTitle;
            string soldTo2 = MyFunctions.ClientShipToTitle;
            // Trim drops the separating newlines when the extra title and address are empty, so
            // "X" + "\n\n" + "" + "\n" + "" becomes "X".
            string sAdd = (textBox_buyer_add.Text + "\n" + "\n" + textBox_add_title.Text + "\n" + textBox_new_add.Text).Trim();
            string sTo = "";
            if (VendorNametextBox.Text.Trim() != "")
            {
                sTo = VendorNametextBox.Text.Trim() + "\n";
            }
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
            // A non-empty configured address replaces the block built from the form's own fields.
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
            // Statuslabel reads "Canceled" only for status 2, as set in LoadOrder, so only a
            // cancelled order carries the mark.
            string canceled = Statuslabel.Text == "Canceled" ? "CANCELED" : "";
            NumToWords.Initialize();
            // The shown total is parsed and formatted again without grouping before it is put into
            // words: "1,234.50" becomes "1234.50".
            string numInWord = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
            // Printing goes ahead when no logo is configured or the logo file exists. Within that,
            // only the four named layouts print; any other layout does nothing.
            if (File.Exists(companyLogo) || companyLogo == "")
            {
                if (printLayout == "Centered" || printLayout == "Left1" || printLayout == "Window" || printLayout == "Left2")
                {
                    // Amounts are passed with a leading space and rates with " %" appended. The
                    // two empty strings fill report slots this order does not use.
                    PrintReportDGVInfoCenter.Print_DataGridView(PurOrderDataGridView, MyFunctions.Company, MyFunctions.subTitle, MyFunctions.AddressDetails, bankAccountDetails, From, soldTo2, sAdd, sTo, SNotextBox.Text, "Purchase Order Details", dateTimePicker.Text, MyFunctions.Registration, companyLogo, DueDateTimePicker.Text, CommentstextBox.Text.Trim(), " " + BeforeDiscounttextBox.Text, numInWord, DiscountPercenttextBox.Text + " %", " " + DiscounttextBox.Text, " " + ShipChargetextBox.Text, SaleTaxlabel.Text + " %", " " + SaleTaxRupeeTextBox.Text, " " + TotalPaymenttextBox.Text, "", "", canceled, CancelDatetextBox.Text);
                }
            }
            else
            {
                // Reached only when a logo path is set but no file is found at it.
                MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
