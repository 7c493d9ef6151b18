/*
 * Handles the events of the quote entry form. On load it reads the connection string, currency,
 * date style and next free quote number. Typing a client code fills the client fields and tax
 * rates from QuoteClientDetails. Grid edits and picked items go through BeforeDiscountRupee into
 * the amount before discount, and rate or amount changes end in TotalPayments. The OK button
 * validates the grid and the header, then writes the header, lines, last quote number and new item
 * names in one OleDb transaction before offering printing and closing. connectionString and
 * DateString are set on load and reused by later queries, while RowNumber, ItemNameBlankRowNo and
 * ExceptionFromDataGrid carry the row being checked from the validation loop into the outer catch.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedQuoteForm : Form
    {
        /// <summary>
        /// Empty until Load fills it from ConectionString.ConnString; every connection the form
        /// opens reads this field, so it has to be set before any query runs.
        /// </summary>
        public string connectionString = "";
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        /// <summary>
        /// The custom .NET date format built by DateFormatMethod from the stored style; Load
        /// applies it to both pickers, and it stays empty if DateFormat has no row.
        /// </summary>
        public string DateString;
        /// <summary>
        /// Running sum for picked items: ItemSelectionbutton_Click seeds it from the amount before
        /// discount box, and ItemListForm_ValueUpdated adds each picked price to it.
        /// </summary>
        private double TotalBeforeDiscountVar;
        /// <summary>
        /// Index of the last row the OK check loop found with both quantity and price non-blank;
        /// the outer catch selects it on a format error while ExceptionFromDataGrid is 0.
        /// </summary>
        public int RowNumber;
        /// <summary>
        /// Set to 1 by OKbutton_Click once the grid check loop finishes without throwing; while it
        /// is 0, a format error selects RowNumber in the grid.
        /// </summary>
        public int ExceptionFromDataGrid;
        /// <summary>
        /// The row the OK check loop is reading; if reading one of its cells throws
        /// NullReferenceException, the outer catch selects this row.
        /// </summary>
        public int ItemNameBlankRowNo;

        public SelectedQuoteForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new quote: the currency, dates in the company's date style and the number after the last
        /// one saved (DocLastNum.QuoteDoc), skipping numbers already taken. The client's code is
        /// typed in; see ClientCodeTextBox_TextChanged.
        /// </summary>
        private void SelectedQuoteForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must come first: DateFormatMethod and the DocLastNum query below both open
                // connections with this string.
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                CurrencySymbol();
                // DateFormatMethod fills DateString, which the two pickers then take as their
                // custom format.
                DateFormatMethod();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = DateString;
                DueDateTimePicker.Format = DateTimePickerFormat.Custom;
                DueDateTimePicker.CustomFormat = DateString;
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // Only the first row of DocLastNum is read; with no row, frmNo stays empty and
                // NextFormNo is given an empty string.
                OleDbCommand cmd = new OleDbCommand("SELECT QuoteDoc FROM DocLastNum", con);
                OleDbDataReader dr = cmd.ExecuteReader();
                string frmNo = "";
                if (dr.Read())
                {
                    frmNo = dr["QuoteDoc"].ToString();
                }
                dr.Close();
                con.Close();
                // Steps past the stored last number, then keeps stepping while checkIsDuplicate
                // returns 1. The box therefore shows the first number after the stored one that
                // checkIsDuplicate does not flag.
                frmNo = NextFormNo(frmNo);
                while (checkIsDuplicate(frmNo) == 1)
                {
                    frmNo = NextFormNo(frmNo);
                }
                SNotextBox.Text = frmNo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the first DateStyle row into DateString; Load and OKbutton_Click both call it.
        /// DateString is cleared first, so a failed read leaves it empty. Example: a stored style
        /// dd/mm/yyyy becomes dd/MM/yyyy.
        /// </summary>
        public void DateFormatMethod()
        {
            try
            {
                DateString = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT DateStyle FROM DateFormat", con);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // .NET reads "m" as minutes, so the stored style's "m" become "M".
                    DateString = dr["DateStyle"].ToString().Replace("m", "M");
                }
                dr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The client of the new quote: its name, company, address and phone and its tax rates (for
        /// the checked taxes) from QuoteClientDetails. A code that matches no client leaves the
        /// boxes blank.
        /// </summary>
        private void ClientCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only the four text fields are cleared first. The tax rate boxes keep their values
            // when the code matches no client, and unchecked taxes keep theirs even on a match.
            // Any error, including a failed connection, is caught and ignored, leaving the fields
            // as cleared.
            try
            {
                ClientNametextBox.Text = CompanytextBox.Text = AddresstextBox.Text = PhonetextBox.Text = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", con);
                // The trimmed code is the single parameter; OleDb binds ? placeholders by
                // position, not by name.
                cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text.Trim());
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    ClientNametextBox.Text = dr["BillClientName"].ToString();
                    CompanytextBox.Text = dr["BillCompanyName"].ToString();
                    AddresstextBox.Text = dr["BillAddress"].ToString();
                    PhonetextBox.Text = dr["BillPhone"].ToString();
                    // {0:0.00} shows a stored rate of 7.5 as 7.50. Setting a rate box's text
                    // raises its TextChanged, so the summed rate and the totals are recomputed.
                    if (StatecheckBox.Checked) { StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSaleTax"]); }
                    if (CountycheckBox.Checked) { CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySaleTax"]); }
                    if (CitycheckBox.Checked) { CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySaleTax"]); }
                }
                dr.Close();
                con.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens ShowClientDetails inside the first control of this form's parent instead of as a
        /// separate window, passing the code as typed.
        /// </summary>
        private void ClientCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ShowClientDetails showclientdetails = new ShowClientDetails();
                // A Form can only be added to a Controls collection once TopLevel is false;
                // WinForms throws otherwise.
                showclientdetails.TopLevel = false;
                Parent.Controls[0].Controls.Add(showclientdetails);
                showclientdetails.SelectClientCode = ClientCodeTextBox.Text;
                showclientdetails.WindowState = FormWindowState.Maximized;
                showclientdetails.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A tax ticked takes the client's rate from QuoteClientDetails, a tax left out counts
        /// 0.00; the rate box's TextChanged then sums the rates and recomputes the totals.
        /// </summary>
        private void TaxcheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves the three tax check boxes: the sender picks the matching rate
                // box and column. Any sender other than the state or county box is treated as the
                // city box.
                CheckBox box = (CheckBox)sender;
                TextBox rate = box == StatecheckBox ? StateTaxTextBox : box == CountycheckBox ? CountyTaxTextBox : CityTaxTextBox;
                string column = box == StatecheckBox ? "StateSaleTax" : box == CountycheckBox ? "CountySaleTax" : "CitySaleTax";
                // Unchecking, or a client code with no row, leaves the rate at 0.00.
                string value = "0.00";
                if (box.Checked)
                {
                    OleDbConnection con = new OleDbConnection(connectionString);
                    con.Open();
                    OleDbCommand cmd = new OleDbCommand("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", con);
                    // The code is passed as typed, without the Trim used in
                    // ClientCodeTextBox_TextChanged.
                    cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        value = string.Format("{0:0.00}", dr[column]);
                    }
                    dr.Close();
                    con.Close();
                }
                // The rate box is editable only while its tax is checked; writing the text
                // afterwards raises its TextChanged and so re-sums the rates.
                rate.Enabled = box.Checked;
                rate.Text = value;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // A state, county or city rate changed: the total rate is their sum (a blank rate counts 0).
        private void TaxTextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                double rates = 0;
                foreach (TextBox t in new TextBox[] { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox })
                {
                    // Example: 6.00, a blank box and 1.25 sum to 7.25.
                    rates += t.Text == "" ? 0 : Convert.ToDouble(t.Text);
                }
                SaleTaxlabel.Text = string.Format("{0:0.00}", rates);
                TotalPayments();
            }
            catch
            {
            }
        }

        // The amount before discount, the discount, the total rate or the shipping changed.
        private void Amount_TextChanged(object sender, EventArgs e)
        {
            TotalPayments();
        }

        /// <summary>
        /// The discount, each tax amount, the sales tax and the total, from the boxes: the
        /// discount is a percentage of the amount before discount, the taxes of the amount after it,
        /// and the total adds the sales tax and the shipping. Blank rates count 0.00.
        /// </summary>
        public void TotalPayments()
        {
            try
            {
                // A blank shipping box is filled with 0.00 first. Setting its text raises its
                // TextChanged, so the totals may be recomputed once inside this call before this
                // run goes on.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }
                // A blank or non-numeric amount before discount throws here, and the catch leaves
                // every computed box unchanged.
                double beforeDiscount = Convert.ToDouble(BeforeDiscounttextBox.Text);
                double discount = (DiscountPercenttextBox.Text == "" ? 0 : Convert.ToDouble(DiscountPercenttextBox.Text)) / 100 * beforeDiscount;
                DiscounttextBox.Text = string.Format("{0:0,0.00}", discount);
                // Net subtracts the discount parsed back from its formatted box, so it matches the
                // two decimals shown. Example: 1,234.56 at 10% gives 123.456, shown as 123.46, and
                // a net of 1,111.10.
                double net = beforeDiscount - Convert.ToDouble(DiscounttextBox.Text);
                // Index i pairs each rate with its amount box. The fourth pair takes the combined
                // rate in SaleTaxlabel, so SaleTaxRupeeTextBox holds the tax at the summed rate.
                TextBox[] rates = { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel };
                TextBox[] amounts = { StateTaxRupeeTextBox, CountyTaxRupeeTextBox, CityTaxRupeeTextBox, SaleTaxRupeeTextBox };
                for (int i = 0; i < rates.Length; i++)
                {
                    // Each amount is rate / 100 × net. Example: 7.25 on 1,111.10 gives 80.55475,
                    // shown as 80.55.
                    amounts[i].Text = string.Format("{0:0,0.00}", (rates[i].Text == "" ? 0 : Convert.ToDouble(rates[i].Text)) / 100 * net);
                }
                // Only the combined sales tax goes into the total; the state, county and city
                // amounts are shown but not added. Example: 1,111.10 + 80.55 + 0.00 = 1,191.65.
                double total = net + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", total);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Renumbers the rows from 1, sets each row total to quantity × unit price, and shows the
        /// sum as the amount before discount.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                // Reads column 2 (quantity) and column 3 (unit price), writes column 0 (line
                // number from 1) and column 4 (line total), and reformats columns 2 and 3. A cell
                // that does not parse throws, and the catch stops the loop, leaving later rows and
                // the amount box as they were.
                double dTotal1 = 0;
                for (int i = 0; i < QuoteDataGridView.Rows.Count; i++)
                {
                    double quatity = Convert.ToDouble(QuoteDataGridView[2, i].Value);
                    double unitPrice = Convert.ToDouble(QuoteDataGridView[3, i].Value);
                    double Total = quatity * unitPrice;
                    QuoteDataGridView.Rows[i].Cells[0].Value = (i + 1);
                    QuoteDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", quatity);
                    QuoteDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", unitPrice);
                    QuoteDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", Total);
                    dTotal1 += Total;
                    // The box is set inside the loop, so it shows the running sum after each row;
                    // with no rows it keeps its old text. Example: 2 × 10.00 and 1 × 5.50 give
                    // line totals 20.00 and 05.50 and an amount of 25.50.
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", dTotal1);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Any committed cell change renumbers the rows and recomputes the line totals and the
        /// amount before discount.
        /// </summary>
        private void QuoteDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            BeforeDiscountRupee();
        }

        /// <summary>
        /// Commits the edit as soon as the current cell turns dirty, so the value is pushed to the
        /// cell and CellValueChanged can fire before the user leaves it.
        /// </summary>
        private void QuoteDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (QuoteDataGridView.IsCurrentCellDirty)
                {
                    QuoteDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removing rows, here or through Removebutton_Click, recomputes the numbering and the
        /// amount before discount.
        /// </summary>
        private void QuoteDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            BeforeDiscountRupee();
        }

        /// <summary>
        /// Removes each selected row except the new-row placeholder, which the loop never reaches
        /// because it starts at Count - 2; WinForms refuses to remove that placeholder.
        /// </summary>
        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // From the bottom up, so that removing a row does not move the ones still to go.
                for (int i = QuoteDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (QuoteDataGridView.Rows[i].Selected)
                    {
                        QuoteDataGridView.Rows.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        //Button to open ItemListForm for adding items to the quote.
        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            // Blank discount and rate boxes become 0.00 so the totals can parse them. Each
            // assignment raises that box's TextChanged. A non-numeric amount before discount
            // throws below, and its message is shown without opening the picker.
            try
            {
                if (DiscountPercenttextBox.Text == "")
                    DiscountPercenttextBox.Text = "0.00";
                if (StateTaxTextBox.Text == "")
                    StateTaxTextBox.Text = "0.00";
                if (CountyTaxTextBox.Text == "")
                    CountyTaxTextBox.Text = "0.00";
                if (CityTaxTextBox.Text == "")
                    CityTaxTextBox.Text = "0.00";
                if (SaleTaxlabel.Text == "")
                    SaleTaxlabel.Text = "0.00";

                // Items picked in ItemListForm add to the sum already shown.
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);

                // The picker is given this form, "Sales" and ItemListForm_ValueUpdated as the
                // callback that receives each picked item.
                ItemListForm.Open_Picker(this, "Sales", ItemListForm_ValueUpdated);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // The item picked in the item list: a new line with quantity 1.00 and its price.
        void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // Each array element is an assignment expression: it writes into the current last
                // row and yields the same value, so Rows.Add gets the line number, name, quantity
                // 1.00, price, and a total equal to the price. Example: two lines plus the
                // placeholder make Count 3, so the new line is numbered 3.
                QuoteDataGridView.Rows.Add(new object[] {
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[0].Value = QuoteDataGridView.Rows.Count.ToString(),
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[2].Value = "1.00",
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue2,
                    QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue2 });
                // The add wrote into the new-row placeholder too; it is blanked again.
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[0].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[1].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[2].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[3].Value = "";
                QuoteDataGridView.Rows[QuoteDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // The price is added to the sum seeded by ItemSelectionbutton_Click instead of
                // re-summing the grid. Example: 25.50 plus a picked price of 12.00 gives 37.50.
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // Selects only the given row and scrolls to it.
        private void SelectRow(int row)
        {
            // Clears the selection on every row before the placeholder, then selects and scrolls
            // to row. The index must lie within Rows, or the collection's indexer throws.
            for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
            {
                QuoteDataGridView.Rows[i].Selected = false;
            }
            QuoteDataGridView.Rows[row].Selected = true;
            QuoteDataGridView.FirstDisplayedScrollingRowIndex = row;
        }

        /// <summary>
        /// Checks and saves the quote as SelectedDeliveryProforma and SelectedInvoiceForm save theirs:
        /// the same checks in the same order with the same messages; then the header, the lines, the
        /// last quote number and the items not yet known in one transaction (a quote moves no
        /// stock); then the print question, and the form closes.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank discount becomes 0.00 so that the later parse and the 100% check can
                // run.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                // Line totals and the amount before discount are recomputed from the grid before
                // any check. DateString is reloaded, but the dates saved below use the fixed
                // yyyy-MM-dd pattern.
                BeforeDiscountRupee();
                DateFormatMethod();

                // The loop records the first blank row, the first zero row, and whether any
                // quantity or price has a disallowed character. The messages below then follow a
                // fixed order whatever the order of the rows.
                int blankRow = -1, zeroRow = -1;
                bool badQuantity = false, badPrice = false;
                // The last grid row is the new-row placeholder and is skipped.
                for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                {
                    // A null cell throws on ToString; the catch below selects this row.
                    ItemNameBlankRowNo = i;
                    string ItemNameString = QuoteDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    // Quantity and price are passed through Conc_Val_Str first, and its result is
                    // what is tested and parsed.
                    string TotalQuantity = MyFunctions.Conc_Val_Str(QuoteDataGridView.Rows[i].Cells[2].Value.ToString());
                    string UnitPrice = MyFunctions.Conc_Val_Str(QuoteDataGridView.Rows[i].Cells[3].Value.ToString());
                    if ((ItemNameString == "" || TotalQuantity == "" || UnitPrice == "") && blankRow < 0)
                    {
                        blankRow = i;
                    }
                    // Rows with a blank quantity or price skip the zero and character checks,
                    // because blankRow already catches them.
                    if (TotalQuantity != "" && UnitPrice != "")
                    {
                        RowNumber = i;
                        if ((Convert.ToDouble(TotalQuantity) == 0 || Convert.ToDouble(UnitPrice) == 0) && zeroRow < 0)
                        {
                            zeroRow = i;
                        }
                        // Quantity may hold only digits and '.', the unit price also ','.
                        foreach (char c in TotalQuantity)
                        {
                            badQuantity |= "0123456789.".IndexOf(c) < 0;
                        }
                        foreach (char c in UnitPrice)
                        {
                            badPrice |= "0123456789.,".IndexOf(c) < 0;
                        }
                    }
                }

                // Only the placeholder row means there are no items; the loop above then ran zero
                // times.
                if (QuoteDataGridView.Rows.Count <= 1)
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                    return;
                }
                // From here on, a format error is no longer taken to come from a grid row, so the
                // outer catch does not select RowNumber.
                ExceptionFromDataGrid = 1;
                if (blankRow >= 0)
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SelectRow(blankRow);
                    return;
                }
                if (zeroRow >= 0)
                {
                    MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SelectRow(zeroRow);
                    return;
                }
                if (badQuantity)
                {
                    MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (badPrice)
                {
                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                MyFunctions.set_english_culture();
                // Dates go to the database as yyyy-MM-dd text, whatever DateString holds.
                string QuoteDate = dateTimePicker.Value.ToString("yyyy-MM-dd");
                string DueDate = DueDateTimePicker.Value.ToString("yyyy-MM-dd");
                // An earlier due date only asks, and Yes continues; because && stops first, the
                // question appears only when the due date compares lower.
                if (DateTime.Compare(DueDateTimePicker.Value, dateTimePicker.Value) < 0 &&
                    MessageBox.Show("Due Date is less than the Quote Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                // A discount of 100% or more is refused; 99.99 passes.
                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                {
                    MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DiscountPercenttextBox.Focus();
                    return;
                }
                // All four rate boxes are checked for blank before any is rewritten by
                // Conc_Val_Str. Each rewrite raises that box's TextChanged, which may recompute
                // the totals, and then each rate must be below 100.
                TextBox[] rateBoxes = { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel };
                foreach (TextBox t in rateBoxes)
                {
                    if (t.Text == "")
                    {
                        MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        t.Focus();
                        return;
                    }
                }
                foreach (TextBox t in rateBoxes)
                {
                    t.Text = MyFunctions.Conc_Val_Str(t.Text);
                }
                foreach (TextBox t in rateBoxes)
                {
                    if (Convert.ToDouble(t.Text) >= 100)
                    {
                        MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        t.Focus();
                        return;
                    }
                }
                // Uses the total as TotalPayments last computed it; zero or less is refused.
                if (Convert.ToDouble(TotalPaymenttextBox.Text) <= 0)
                {
                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // A tax whose check box is hidden is saved with a blank name and 0.00, as the
                // siblings do.
                string ClientSNo = SNotextBox.Text;
                string ClientCode = ClientCodeTextBox.Text;
                // The order of these 26 values must match the 26 columns of the INSERT below,
                // because OleDb binds ? parameters by position.
                object[] infoValues = { ClientSNo, ClientCode, ClientNametextBox.Text.Trim(), CompanytextBox.Text.Trim(), AddresstextBox.Text.Trim(),
                    PhonetextBox.Text.Trim(), QuoteDate, DueDate, CommentstextBox.Text.Trim(), MyFunctions.Conc_Val_Str(BeforeDiscounttextBox.Text),
                    MyFunctions.Conc_Val_Str(DiscountPercenttextBox.Text), MyFunctions.Conc_Val_Str(DiscounttextBox.Text),
                    StatecheckBox.Visible ? StatecheckBox.Text.Trim() : "", StatecheckBox.Visible ? StateTaxTextBox.Text : "0.00", StatecheckBox.Visible ? MyFunctions.Conc_Val_Str(StateTaxRupeeTextBox.Text) : "0.00",
                    CountycheckBox.Visible ? CountycheckBox.Text.Trim() : "", CountycheckBox.Visible ? CountyTaxTextBox.Text : "0.00", CountycheckBox.Visible ? MyFunctions.Conc_Val_Str(CountyTaxRupeeTextBox.Text) : "0.00",
                    CitycheckBox.Visible ? CitycheckBox.Text.Trim() : "", CitycheckBox.Visible ? CityTaxTextBox.Text : "0.00", CitycheckBox.Visible ? MyFunctions.Conc_Val_Str(CityTaxRupeeTextBox.Text) : "0.00",
                    TotalSaleTaxlabel.Text.Trim(), SaleTaxlabel.Text.Trim(), MyFunctions.Conc_Val_Str(SaleTaxRupeeTextBox.Text),
                    MyFunctions.Conc_Val_Str(ShipChargetextBox.Text), MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text) };
                // Becomes "True" only after Commit, and it alone decides whether the print
                // question is shown.
                string saveStatement = "";
                OleDbConnection myConnection = new OleDbConnection(connectionString);
                try
                {
                    myConnection.Open();
                    // Every command below is created with myTrans; OleDb refuses to run a command
                    // on a connection with a pending transaction unless the command carries it.
                    OleDbTransaction myTrans = myConnection.BeginTransaction();
                    try
                    {
                        OleDbCommand myCmdSno = new OleDbCommand("INSERT INTO ClientsQuoteInfo(SNo, ClientCode, Name, Company, Address, Phone, QuoteDate, DueDate, Comments, BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);", myConnection, myTrans);
                        foreach (object infoValue in infoValues)
                        {
                            myCmdSno.Parameters.AddWithValue("?", infoValue);
                        }
                        myCmdSno.ExecuteNonQuery();

                        // The UPDATE has no WHERE, so every DocLastNum row gets this number; Load
                        // reads the first row back for the next quote.
                        OleDbCommand sNoUpdate = new OleDbCommand("UPDATE DocLastNum SET QuoteDoc = ?", myConnection, myTrans);
                        sNoUpdate.Parameters.AddWithValue("?", ClientSNo);
                        sNoUpdate.ExecuteNonQuery();

                        // Uses the same bounds as the check loop, skipping the placeholder; each
                        // line is saved under the header's SNo and ClientCode.
                        for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                        {
                            string name = QuoteDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                            string Unitprice = MyFunctions.Conc_Val_Str(QuoteDataGridView.Rows[i].Cells[3].Value.ToString());
                            OleDbCommand myCmdSave = new OleDbCommand("INSERT INTO ClientsQuoteItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);", myConnection, myTrans);
                            myCmdSave.Parameters.AddWithValue("?", ClientSNo);
                            myCmdSave.Parameters.AddWithValue("?", ClientCode);
                            myCmdSave.Parameters.AddWithValue("?", name);
                            myCmdSave.Parameters.AddWithValue("?", MyFunctions.Conc_Val_Str(QuoteDataGridView.Rows[i].Cells[2].Value.ToString()));
                            myCmdSave.Parameters.AddWithValue("?", Unitprice);
                            myCmdSave.Parameters.AddWithValue("?", MyFunctions.Conc_Val_Str(QuoteDataGridView.Rows[i].Cells[4].Value.ToString()));
                            myCmdSave.ExecuteNonQuery();

                            // An item not yet known is added with the code MAX(ItemCode) + 1, the
                            // quote date and the line's unit price as its sale price.
                            OleDbCommand myCommand = new OleDbCommand("SELECT ItemName FROM ItemDetails WHERE ItemName = ?", myConnection, myTrans);
                            myCommand.Parameters.AddWithValue("?", name);
                            OleDbDataReader MyReader1 = myCommand.ExecuteReader();
                            // Any ItemDetails row with exactly this name counts as known; the
                            // reader is closed before the next command runs on the connection.
                            bool known = MyReader1.Read();
                            MyReader1.Close();
                            if (!known)
                            {
                                OleDbCommand selectCommand = new OleDbCommand("SELECT MAX(ItemCode) AS RowID FROM ItemDetails", myConnection, myTrans);
                                OleDbDataReader myReader = selectCommand.ExecuteReader();
                                int RowID = 0;
                                // On an empty table MAX gives NULL, RowID stays 0 and the new item
                                // gets code 1; with codes up to 41 it gets 42. Because this runs
                                // inside the transaction, an item added for an earlier line is
                                // found by a later line with the same name.
                                if (myReader.Read() && myReader["RowID"] != DBNull.Value)
                                {
                                    RowID = Convert.ToInt32(myReader["RowID"]);
                                }
                                myReader.Close();
                                OleDbCommand myCmdItemSave = new OleDbCommand("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(?, ?, ?, ?);", myConnection, myTrans);
                                myCmdItemSave.Parameters.AddWithValue("?", RowID + 1);
                                myCmdItemSave.Parameters.AddWithValue("?", name);
                                myCmdItemSave.Parameters.AddWithValue("?", QuoteDate);
                                myCmdItemSave.Parameters.AddWithValue("?", Unitprice);
                                myCmdItemSave.ExecuteNonQuery();
                            }
                        }
                        // Commits only after the header, the number, every line and every new item
                        // have been written; an OleDbException before this point rolls them all
                        // back.
                        myTrans.Commit();
                        saveStatement = "True";
                    }
                    catch (OleDbException Oexp)
                    {
                        myTrans.Rollback();
                        // The messages are chosen by exact text match on the exception message,
                        // after the rollback.
                        if ((Oexp.Message == "Data type mismatch in criteria expression.") || (Oexp.Message == "Input string was not in a correct format."))
                        {
                            MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (Oexp.Message == "Overflow")
                        {
                            MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show(Oexp.Message);
                        }
                    }
                }
                finally
                {
                    // The connection is disposed whether the save worked or not; an exception
                    // other than OleDbException passes on to the outer catch after this.
                    myConnection.Dispose();
                }
                if (saveStatement == "True")
                {
                    // The confirmation dialog is modal, with ValueUpdated routed to
                    // PrintingConfirmation_ValueUpdated, and the form closes only after it
                    // returns.
                    PrintingConfirmation PrintCongirm = new PrintingConfirmation();
                    PrintCongirm.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                    PrintCongirm.ShowDialog();
                    Close();
                }
            }
            catch (Exception excep)
            {
                if ((excep.Message == "Data type mismatch in criteria expression.") || (excep.Message == "Input string was not in a correct format."))
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ExceptionFromDataGrid == 0)
                    {
                        SelectRow(RowNumber);
                    }
                }
                else if (excep is NullReferenceException)
                {
                    // A NullReferenceException is taken as a blank grid cell, and
                    // ItemNameBlankRowNo gives the row the check loop had reached.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SelectRow(ItemNameBlankRowNo);
                }
                else
                {
                    MessageBox.Show(excep.Message);
                }
            }
        }
    }
}
