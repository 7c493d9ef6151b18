/*
 * Sets up the form for a new invoice. On load it takes the connection string, the stored date
 * style and the next invoice number, and a typed client code fills the billing details and the
 * checked tax rates. Lines come either from the item picker, one at a time with quantity 1.00, or
 * from QuoteItemProformaSelection, which brings in the lines of chosen quotes or delivery orders
 * and then locks the grid. The selection handlers rely on ValueUpdated2 running first: it clears
 * the grid and both number lists and sets ItemQtyUpdationQuery, which ValueUpdated1 reads to
 * choose a list. Cell edits and row removals rerun BeforeDiscountRupee, and changes to the amount
 * boxes rerun TotalPayments.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedInvoiceForm : Form
    {
        /// <summary>
        /// Empty until the load handler sets it; each database call here opens and closes its own
        /// connection with it.
        /// </summary>
        public string connectionString = "";
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        /// <summary>
        /// The custom format of both date pickers, built by DateFormatMethod; it stays empty if
        /// DateFormat has no row.
        /// </summary>
        public string DateString;
        /// <summary>
        /// Sum for picked items, seeded from BeforeDiscounttextBox when the picker opens; each
        /// picked price is added to it.
        /// </summary>
        private double TotalBeforeDiscountVar;
        /// <summary>
        /// Sum for taken-over lines, set to zero when a document selection opens; each line's total
        /// is added to it.
        /// </summary>
        private double QuoteTotalBeforeDiscountVar;
        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        // The quotes (SelectedDocNum) or delivery orders (SelectedDocNum1) taken over, by SNo.
        public ArrayList SelectedDocNum = new ArrayList();
        /// <summary>
        /// Both lists are cleared together when a selection starts, and ValueUpdated1 fills only
        /// the one that matches ItemQtyUpdationQuery.
        /// </summary>
        public ArrayList SelectedDocNum1 = new ArrayList();
        // How the save books the stock: "Yes" for picked items and "Quote" add to QtySold;
        // "Delivery" moves the quantity from QtySent to QtySold.
        public string ItemQtyUpdationQuery = "Yes";

        public SelectedInvoiceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new invoice: dates in the company's date style and the number after the last one saved
        /// (DocLastNum.InvoiceDoc). The client's code is typed in; see ClientCodeTextBox_TextChanged.
        /// </summary>
        private void SelectedInvoiceForm_Load(object sender, EventArgs e)
        {
            // Any failure, such as no database or a non-numeric InvoiceDoc, is shown in a message
            // box, and the form stays open.
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                DateFormatMethod();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = DateString;
                DueDateTimePicker.Format = DateTimePickerFormat.Custom;
                DueDateTimePicker.CustomFormat = DateString;
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // Only the first DocLastNum row is read, and the new number is its InvoiceDoc plus
                // one: 107 shows 108. If the table is empty, the number box is left unchanged.
                OleDbCommand cmd = new OleDbCommand("SELECT InvoiceDoc FROM DocLastNum", con);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // A null InvoiceDoc makes Convert.ToInt64 throw, and the message is then shown
                    // by the catch.
                    SNotextBox.Text = (Convert.ToInt64(dr["InvoiceDoc"]) + 1).ToString();
                }
                dr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void DateFormatMethod()
        {
            try
            {
                // Cleared first, so when there is no row or the query fails the pickers get an
                // empty format rather than an older one.
                DateString = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT DateStyle FROM DateFormat", con);
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first row counts; a stored "dd/mm/yyyy", for example, becomes
                // "dd/MM/yyyy".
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
        /// The client of the new invoice: its name, company, address and phone and its tax rates
        /// (for the checked taxes) from QuoteClientDetails. A code that matches no client leaves the
        /// boxes blank.
        /// </summary>
        private void ClientCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the code box. Errors are dropped without a message, and
            // whatever was written before them stays.
            try
            {
                // Cleared before the lookup, so a code that matches nothing shows no earlier
                // client. The tax rate boxes are not cleared here.
                ClientNametextBox.Text = CompanytextBox.Text = AddresstextBox.Text = PhonetextBox.Text = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // OleDb binds by position, so the trimmed code fills the single "?" whatever name
                // it is given.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", con);
                cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text.Trim());
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    ClientNametextBox.Text = dr["BillClientName"].ToString();
                    CompanytextBox.Text = dr["BillCompanyName"].ToString();
                    AddresstextBox.Text = dr["BillAddress"].ToString();
                    PhonetextBox.Text = dr["BillPhone"].ToString();
                    // Each rate is written with two decimals, so 6.5 shows "6.50". An unchecked
                    // tax keeps its current box text.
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

        private void ClientCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                ShowClientDetails showclientdetails = new ShowClientDetails();
                // A form must stop being top-level before it can be added to another control's
                // Controls; it is then shown inside the parent's first child control rather than
                // as a window of its own.
                showclientdetails.TopLevel = false;
                // A missing Parent or an empty Parent.Controls throws here, and the message box
                // shows the error.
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
        /// Renumbers the rows from 1, sets each row total to quantity × unit price, and shows the
        /// sum as the amount before discount.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                double dTotal1 = 0;
                for (int i = 0; i < InvoiceDataGridView.Rows.Count; i++)
                {
                    // Group separators are accepted, so a price written back as "1,250.00" reads
                    // as 1250 on the next pass.
                    double quatity = Convert.ToDouble(InvoiceDataGridView[2, i].Value);
                    double unitPrice = Convert.ToDouble(InvoiceDataGridView[3, i].Value);
                    double Total = quatity * unitPrice;
                    // Rows are numbered again from 1 on every pass, so removing a row closes the
                    // gap in the numbers.
                    InvoiceDataGridView.Rows[i].Cells[0].Value = (i + 1);
                    InvoiceDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", quatity);
                    InvoiceDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", unitPrice);
                    // For quantity 2 and price 1250 the total is 2500, shown as "2,500.00". The
                    // "0,0.00" pattern always has at least two integer digits, so a price of 5
                    // shows "05.00".
                    InvoiceDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", Total);
                    dTotal1 += Total;
                    // Set inside the loop, so after a stop the box holds the sum up to the last
                    // row that parsed. Changes to its text run Amount_TextChanged.
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", dTotal1);
                }
            }
            catch (Exception) { }
        }

        // The amount before discount, the combined rate or the shipping changed: the totals follow.
        private void Amount_TextChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to the before-discount box, the combined-rate box
            // and the shipping box.
            TotalPayments();
        }

        private void InvoiceDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            BeforeDiscountRupee();
        }

        private void InvoiceDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits as soon as the cell turns dirty, so CellValueChanged, and with it the
                // sum, follows each change instead of waiting until the cell is left.
                if (InvoiceDataGridView.IsCurrentCellDirty)
                {
                    InvoiceDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        private void InvoiceDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Each removal, whether by the user or by Removebutton_Click, renumbers the rows and
            // sums them again.
            BeforeDiscountRupee();
        }

        private void Removebutton_Click(object sender, EventArgs e)
        {
            // Errors are ignored. Starting at Count minus two skips the new-row placeholder, which
            // the grid does not allow to be removed.
            try
            {
                // From the bottom up, so that removing a row does not move the ones still to go.
                for (int i = InvoiceDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (InvoiceDataGridView.Rows[i].Selected)
                    {
                        // Each RemoveAt raises RowsRemoved, so the totals are recomputed once per
                        // removed row.
                        InvoiceDataGridView.Rows.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        //Button to open ItemListForm for adding items to the invoice.
        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each blank discount or rate box is set to "0.00" before the picker opens.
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

                // The handler passed here receives the picked items; it runs after the seeding
                // above, so picked prices add to the total already shown.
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
                // Each array element is an assignment into the current last row, the placeholder,
                // and the assigned value becomes the element. Rows.Count is read before the add,
                // so with 2 lines and the placeholder the new line is numbered "3". Its total is
                // the price, because the quantity is 1.00.
                InvoiceDataGridView.Rows.Add(new object[] {
                    InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[0].Value = InvoiceDataGridView.Rows.Count.ToString(),
                    InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,
                    InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[2].Value = "1.00",
                    InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue2,
                    InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue2 });
                // The add wrote into the new-row placeholder too; it is blanked again.
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[0].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[1].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[2].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[3].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // A seeded 100.00 and a price of "25.50" give 125.5, shown as "125.50".
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", TotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SelectQuotebutton_Click(object sender, EventArgs e)
        {
            Open_Document_Selection("Quote");
        }

        private void SelectDeliverybutton_Click(object sender, EventArgs e)
        {
            Open_Document_Selection("Delivery");
        }

        /// <summary>
        /// Opens the client's open quotes or delivery orders, as SelectedDeliveryProforma's
        /// SelectQuotebutton_Click does; the chosen documents' lines replace the grid's.
        /// </summary>
        private void Open_Document_Selection(string selectionMethod)
        {
            try
            {
                // Starts from zero, not from the grid, because the selection's ValueUpdated2
                // clears the grid before any line arrives.
                QuoteTotalBeforeDiscountVar = 0;
                QuoteItemProformaSelection quoteitemselection = new QuoteItemProformaSelection();
                quoteitemselection.TopLevel = false;
                // Shown inside the parent's first child control, as with the client details; a
                // missing parent ends in the message box.
                Parent.Controls[0].Controls.Add(quoteitemselection);
                quoteitemselection.SelectClientCode = ClientCodeTextBox.Text;
                quoteitemselection.SelectionMethod = selectionMethod;
                // All four handlers belong to this selection form instance only, and each call
                // creates a new instance.
                quoteitemselection.ValueUpdated2 += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated2);
                quoteitemselection.ValueUpdated += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated);
                quoteitemselection.ValueUpdated1 += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated1);
                quoteitemselection.ValueUpdated3 += new ValueUpdatedEventHandler(QuoteItemProformaSelection_ValueUpdated3);
                quoteitemselection.WindowState = FormWindowState.Maximized;
                quoteitemselection.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void QuoteItemProformaSelection_ValueUpdated3(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // The value goes into the box as it is, and that box's TextChanged handler then
                // runs.
                DiscountPercenttextBox.Text = e.NewValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // A selection starts: only its documents are taken over, and the stock is booked as for
        // their kind ("Quote" or "Delivery").
        void QuoteItemProformaSelection_ValueUpdated2(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // The sender's SelectionMethod is the "Quote" or "Delivery" passed to
                // Open_Document_Selection, and it decides how the save books the stock.
                ItemQtyUpdationQuery = ((QuoteItemProformaSelection)sender).SelectionMethod;
                SelectedDocNum.Clear();
                SelectedDocNum1.Clear();
                InvoiceDataGridView.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void QuoteItemProformaSelection_ValueUpdated1(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // Any other value, including the starting "Yes" if ValueUpdated2 has not run,
                // sends the number to SelectedDocNum.
                if (ItemQtyUpdationQuery == "Delivery")
                {
                    SelectedDocNum1.Add(e.NewValue);
                }
                else
                {
                    SelectedDocNum.Add(e.NewValue);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // A line of a chosen document; the grid is then locked, as in SelectedDeliveryProforma.
        void QuoteItemProformaSelection_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                // As with a picked item, each element is written into the placeholder and then
                // added as a new line. Here the quantity, price and total come from the document
                // as they are, not calculated.
                InvoiceDataGridView.Rows.Add(new object[] { InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[0].Value = InvoiceDataGridView.Rows.Count.ToString(), InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1, InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[2].Value = e.NewValue2, InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue3, InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue4 });
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[0].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[1].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[2].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[3].Value = "";
                InvoiceDataGridView.Rows[InvoiceDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // Once a line has been taken over, the grid cannot be edited or have rows deleted,
                // and the item and remove buttons are disabled. A later selection still clears and
                // refills the grid.
                InvoiceDataGridView.ReadOnly = true;
                InvoiceDataGridView.AllowUserToDeleteRows = false;
                ItemSelectionbutton.Enabled = false;
                Removebutton.Enabled = false;
                // Line totals "1,200.00" and "300.00" give 1500, shown as "1,500.00".
                QuoteTotalBeforeDiscountVar += Convert.ToDouble(e.NewValue4);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", QuoteTotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
