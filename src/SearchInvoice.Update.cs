/*
 * Saves edits to a loaded invoice, or cancels it, while keeping the item stock counts in
 * ItemDetails in step. Updatebutton_Click first validates the grid and the form fields. In one
 * OleDb transaction it then takes the quantities held in ProductsName and ProductQty off QtySold,
 * rewrites the header and all lines, adds unknown items and books the new quantities. After the
 * commit it rebuilds those two lists from the grid. CancelDocbutton_Click reads the same lists, so
 * they must always match what was last written.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SearchInvoice
    {
        /// <summary>
        /// Saves the invoice as InvoiceDetails.Updatebutton_Click does: the same checks in the same
        /// order, then, in one transaction, the quantities booked at the last load or save are taken
        /// off QtySold and the header, the lines, new items and the new QtySold are written.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                BeforeDiscountRupee();
                DateFormatMethod();

                // Each flag is 0 or 1. blankvalue and zerovalue keep only the first offending row,
                // because they are tested before being set. exceptionrs and invalidunitprice may
                // be set by any row and record no row.
                int blankvalue = 0, ValBlankRowNo = 0, zerovalue = 0, ZeroRowNo = 0, exceptionrs = 0, invalidunitprice = 0;
                // The last grid row is left out here, and every other grid loop in this file uses
                // the same Count - 1 bound.
                for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    // This is set before the cells are read. If a cell Value is null, ToString
                    // throws NullReferenceException, and the outer catch then selects this row.
                    ItemNameBlankRowNo = i;
                    string itemname = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[2].Value.ToString().Trim());
                    string unitprice = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[3].Value.ToString().Trim());
                    if ((itemname == "" || qty == "" || unitprice == "") && blankvalue == 0)
                    {
                        blankvalue = 1;
                        ValBlankRowNo = i;
                    }
                    // Zero and character checks run only when both quantity and unit price are
                    // non-empty; blank rows are already caught by blankvalue.
                    if (qty != "" && unitprice != "")
                    {
                        RowNumber = i;
                        if ((Convert.ToDouble(qty) == 0 || Convert.ToDouble(unitprice) == 0) && zerovalue == 0)
                        {
                            zerovalue = 1;
                            ZeroRowNo = i;
                        }
                        foreach (char c in qty)
                        {
                            if ("0123456789.".IndexOf(c) < 0) exceptionrs = 1;
                        }
                        foreach (char c in unitprice)
                        {
                            // Unit price also accepts ',', so "1,250.00" passes; quantity does
                            // not.
                            if ("0123456789.,".IndexOf(c) < 0) invalidunitprice = 1;
                        }
                    }
                }

                // The empty-grid test comes after the loop, which simply does nothing when there
                // is no row to check.
                if (InvoiceDataGridView.Rows.Count <= 1)
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                    return;
                }
                // From here on ExceptionFromDataGrid is 1, so the outer catch does not select
                // RowNumber for format errors raised after this point.
                ExceptionFromDataGrid = 1;
                // Checks run in a fixed order and the first failure returns. Only the blank and
                // zero messages select a row.
                if (blankvalue == 1)
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SelectRow(ValBlankRowNo);
                    return;
                }
                if (zerovalue == 1)
                {
                    MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SelectRow(ZeroRowNo);
                    return;
                }
                if (exceptionrs == 1)
                {
                    MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (invalidunitprice == 1)
                {
                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                MyFunctions.set_english_culture();
                DateTime dtpm = DueDateTimePicker.Value;
                // The invoice date is parsed from the picker's text with the DateString pattern. A
                // mismatch throws and is shown by the outer catch.
                DateTime _createDate = DateTime.ParseExact(dateTimePicker.Text, DateString, null);
                // The due date is stored as yyyy-MM-dd text.
                string datepm = dtpm.ToString("yyyy-MM-dd");
                // Because of the short-circuit, the Yes/No question appears only when the due date
                // is earlier than the invoice date; answering Yes carries on with the save.
                if (DateTime.Compare(dtpm, _createDate) < 0
                    && MessageBox.Show("Due Date is less than the Invoice Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                // Discounts of 100 or more are refused; 99.99 passes.
                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                {
                    MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DiscountPercenttextBox.Focus();
                    return;
                }
                if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                {
                    MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (Convert.ToDouble(StateTaxTextBox.Text) >= 100 || Convert.ToDouble(CountyTaxTextBox.Text) >= 100 || Convert.ToDouble(CityTaxTextBox.Text) >= 100 || Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                {
                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (Convert.ToDouble(TotalPaymenttextBox.Text) <= 0)
                {
                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string totalpayment = MyFunctions.Conc_Val_Str(TotalPaymenttextBox.Text);
                // Totals above this bound are refused before anything is written.
                if (Convert.ToDouble(totalpayment) > 922337203685477.63)
                {
                    MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Every command below is given trans1. OleDb refuses to run a command on a
                // connection with a pending transaction unless that transaction is set on it.
                OleDbConnection cnn = new OleDbConnection(connectionString);
                cnn.Open();
                // Set to "True" only after the commit, so the success message after the connection
                // closes appears only when everything was written.
                string isinsert = "";
                OleDbTransaction trans1 = cnn.BeginTransaction();
                try
                {
                    // This reverses the last booking before the new one is made. For example, with
                    // Pen booked at 5 and QtySold 20, this leaves 15; if the grid still shows Pen
                    // at 7, the call in the line loop makes it 22, a net change of +2.
                    for (int i = 0; i < ProductsName.Count; i++)
                    {
                        AddQtySold(cnn, trans1, ProductsName[i].ToString(), -Convert.ToDouble(ProductQty[i]));
                    }
                    OleDbCommand update = new OleDbCommand("UPDATE ClientsInvoiceInfo SET Name = ?, Company = ?, Address = ?, Phone = ?, DueDate = ?, Comments = ?"
                        + ", BeforeDiscount = ?, DiscountPercent = ?, Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?"
                        + ", CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?, CitySalesTax = ?, SalesTaxPercent = ?"
                        + ", SalesTax = ?, ShippingCharges = ?, TotalPayment = ?, Balance = ? WHERE ClientCode = ? AND SNo = ?", cnn, trans1);
                    // These 22 values fill the 22 "?" markers in order: 20 SET columns, then
                    // ClientCode and SNo for the WHERE clause.
                    AddParameters(update, ClientNametextBox.Text.Trim(), CompanytextBox.Text.Trim(), AddresstextBox.Text.Trim(), PhonetextBox.Text.Trim(),
                        datepm, CommentstextBox.Text.Trim(), MyFunctions.Conc_Val_Str(BeforeDiscounttextBox.Text),
                        MyFunctions.Conc_Val_Str(DiscountPercenttextBox.Text), MyFunctions.Conc_Val_Str(DiscounttextBox.Text),
                        MyFunctions.Conc_Val_Str(StateTaxTextBox.Text), StateTaxRupeeTextBox.Text, MyFunctions.Conc_Val_Str(CountyTaxTextBox.Text),
                        CountyTaxRupeeTextBox.Text, MyFunctions.Conc_Val_Str(CityTaxTextBox.Text), CityTaxRupeeTextBox.Text,
                        MyFunctions.Conc_Val_Str(SaleTaxlabel.Text), SaleTaxRupeeTextBox.Text, MyFunctions.Conc_Val_Str(ShipChargetextBox.Text),
                        totalpayment, BalancetextBox.Text, ClientCodeTextBox.Text, SNotextBox.Text);
                    update.ExecuteNonQuery();

                    // Lines are replaced wholesale, so rows removed from the grid disappear and
                    // edited rows are not matched one by one.
                    OleDbCommand delete = new OleDbCommand("DELETE FROM ClientsInvoceItemDetails WHERE ClientCode = ? AND SNo = ?", cnn, trans1);
                    AddParameters(delete, ClientCodeTextBox.Text, SNotextBox.Text);
                    delete.ExecuteNonQuery();

                    for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                    {
                        string item = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                        string qty = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[2].Value.ToString());
                        string unitprice = MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[3].Value.ToString());
                        OleDbCommand insert = new OleDbCommand("INSERT INTO ClientsInvoceItemDetails(ClientCode, Details, Quantity, UnitPrice, Total, SNo) VALUES(?, ?, ?, ?, ?, ?)", cnn, trans1);
                        // Values follow the column list: client code, item, quantity, unit price,
                        // the line total from cell 4, then SNo.
                        AddParameters(insert, ClientCodeTextBox.Text, item, qty, unitprice,
                            MyFunctions.Conc_Val_Str(InvoiceDataGridView.Rows[i].Cells[4].Value.ToString()), SNotextBox.Text);
                        insert.ExecuteNonQuery();

                        // An item that ItemDetails does not have yet is added with the next code
                        // and this line's price, so that its QtySold can be booked.
                        OleDbCommand known = new OleDbCommand("SELECT ItemName FROM ItemDetails WHERE ItemName = ?", cnn, trans1);
                        // An item counts as known when the query returns any row. The reader is
                        // closed before the next command runs on the same connection.
                        AddParameters(known, item);
                        OleDbDataReader knowndr = known.ExecuteReader();
                        bool isknown = knowndr.Read();
                        knowndr.Close();
                        if (!isknown)
                        {
                            OleDbDataReader maxdr = new OleDbCommand("SELECT MAX(ItemCode) AS RowID FROM ItemDetails", cnn, trans1).ExecuteReader();
                            // MAX returns DBNull on an empty table, so the first item gets code 1.
                            // Otherwise the code is MAX + 1; for example, MAX 41 gives 42.
                            int itemrow = maxdr.Read() && maxdr["RowID"] != DBNull.Value ? Convert.ToInt32(maxdr["RowID"]) + 1 : 1;
                            maxdr.Close();
                            OleDbCommand newitem = new OleDbCommand("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(?, ?, ?, ?)", cnn, trans1);
                            // The unit price of this line is stored as the new item's SaleItem,
                            // and CurrentDate as today's short date text.
                            AddParameters(newitem, itemrow, item, DateTime.Now.ToShortDateString(), unitprice);
                            newitem.ExecuteNonQuery();
                        }
                        // Runs for known and new items alike, so every saved line adds its
                        // quantity to QtySold.
                        AddQtySold(cnn, trans1, item, Convert.ToDouble(qty));
                    }
                    trans1.Commit();
                    isinsert = "True";

                    // The lists are rebuilt only after the commit, so the next save or a cancel
                    // reverses exactly what this save booked. ProductQty keeps the raw cell text.
                    ProductsName.Clear();
                    ProductQty.Clear();
                    for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                    {
                        ProductsName.Add(InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim());
                        ProductQty.Add(InvoiceDataGridView.Rows[i].Cells[2].Value.ToString());
                    }
                    // Listeners hear of the save only on success, receiving the SNo, total,
                    // balance and pre-discount amount as text.
                    if (ValueUpdated != null)
                    {
                        ValueUpdated(this, new ValueUpdatedEventArgs(SNotextBox.Text, TotalPaymenttextBox.Text, BalancetextBox.Text, BeforeDiscounttextBox.Text));
                    }
                }
                catch (OleDbException q)
                {
                    // The rollback also undoes the reversal of old quantities, leaving QtySold as
                    // it was before the click.
                    trans1.Rollback();
                    isinsert = "False";
                    // Messages are matched by exact text to choose a friendlier wording.
                    if (q.Message == "Data type mismatch in criteria expression." || q.Message == "Input string was not in a correct format.")
                        MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else if (q.Message == "Overflow")
                        MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(q.Message);
                }
                cnn.Close();
                cnn.Dispose();
                if (isinsert == "True")
                {
                    MessageBox.Show("Invoice details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception n)
            {
                // Format errors from any step land here. A row is selected only while
                // ExceptionFromDataGrid is 0.
                if (n.Message == "Data type mismatch in criteria expression." || n.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (ExceptionFromDataGrid == 0)
                    {
                        SelectRow(RowNumber);
                    }
                }
                else if (n is NullReferenceException)
                {
                    // A NullReferenceException is reported as a blank cell in the last row reached
                    // in the validation loop.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    SelectRow(ItemNameBlankRowNo);
                }
                else
                {
                    MessageBox.Show(n.Message);
                }
            }
        }

        /// <summary>
        /// Cancels the invoice as InvoiceDetails.CancelDocbutton_Click does: Status 2 and today's
        /// date, the quotes and delivery orders it took over open again, and each saved line's
        /// quantity moves from QtySold to QtyReturned, all in one transaction.
        /// </summary>
        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written unless the user answers Yes.
                DialogResult d = MessageBox.Show("Would you like to cancel the record? \n\nCanceling this record will not display for receipt. Related previous quotes & orders will re-open.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    OleDbConnection cnn = new OleDbConnection(connectionString);
                    cnn.Open();
                    OleDbTransaction trans1 = cnn.BeginTransaction();
                    string isinsert1 = "";
                    try
                    {
                        OleDbCommand cancel = new OleDbCommand("UPDATE ClientsInvoiceInfo SET CancelDate = ?, Status = 2 WHERE ClientCode = ? AND SNo = ?", cnn, trans1);
                        AddParameters(cancel, DateTime.Now.Date.ToShortDateString(), ClientCodeTextBox.Text, SNotextBox.Text);
                        cancel.ExecuteNonQuery();
                        // The table names come from this fixed array. The statement reopens quotes
                        // and delivery orders whose SelectionMethod is 'Invoice' and whose
                        // MethodSNo is this invoice's SNo, resetting both fields.
                        foreach (string table in new string[] { "ClientsQuoteInfo", "ClientsDeliveryOrderInfo" })
                        {
                            OleDbCommand reopen = new OleDbCommand("UPDATE " + table + " SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE ClientCode = ? AND SelectionMethod='Invoice' AND MethodSNo = ?", cnn, trans1);
                            AddParameters(reopen, ClientCodeTextBox.Text, SNotextBox.Text);
                            reopen.ExecuteNonQuery();
                        }
                        // Quantities come from ProductsName and ProductQty, not the grid, so
                        // unsaved grid edits are not counted. For example, with qty 5, QtySold 20
                        // and QtyReturned 3, the item becomes 15 and 8.
                        for (int i = 0; i < ProductsName.Count; i++)
                        {
                            string itemname = ProductsName[i].ToString().Trim();
                            double qty = Convert.ToDouble(ProductQty[i].ToString());
                            OleDbCommand itemcmd = new OleDbCommand("SELECT QtySold, QtyReturned FROM ItemDetails WHERE ItemName = ?", cnn, trans1);
                            AddParameters(itemcmd, itemname);
                            OleDbDataReader itemdr = itemcmd.ExecuteReader();
                            double totalqty = 0, totalreturnqty = 0;
                            // When the item row is missing, both totals stay 0 and the UPDATE
                            // below matches no row.
                            if (itemdr.Read())
                            {
                                totalqty = Convert.ToDouble(MyFunctions.Conc_Val_Str(itemdr["QtySold"].ToString()));
                                totalreturnqty = Convert.ToDouble(MyFunctions.Conc_Val_Str(itemdr["QtyReturned"].ToString()));
                            }
                            itemdr.Close();
                            OleDbCommand update = new OleDbCommand("UPDATE ItemDetails SET QtySold = ?, QtyReturned = ? WHERE ItemName = ?", cnn, trans1);
                            AddParameters(update, (totalqty - qty).ToString(), (totalreturnqty + qty).ToString(), itemname);
                            update.ExecuteNonQuery();
                        }
                        // Only after the commit is the form closed. On an OleDb error the rollback
                        // leaves every table unchanged and the form stays open.
                        trans1.Commit();
                        isinsert1 = "True";
                    }
                    catch (OleDbException q)
                    {
                        trans1.Rollback();
                        isinsert1 = "False";
                        MessageBox.Show(q.Message);
                    }
                    cnn.Close();
                    cnn.Dispose();
                    if (isinsert1 == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
        }

        /// <summary>Adds qty (negative to take off) to the item's QtySold.</summary>
        private static void AddQtySold(OleDbConnection cnn, OleDbTransaction trans, string item, double qty)
        {
            // Read-then-write inside the caller's transaction. With no matching row the total is
            // just qty, and the UPDATE then changes nothing.
            OleDbCommand select = new OleDbCommand("SELECT QtySold FROM ItemDetails WHERE ItemName = ?", cnn, trans);
            AddParameters(select, item);
            OleDbDataReader dr = select.ExecuteReader();
            // For example, a stored QtySold of "20" with qty -5 gives 15, written back as text.
            double total = (dr.Read() ? Convert.ToDouble(MyFunctions.Conc_Val_Str(dr["QtySold"].ToString())) : 0) + qty;
            dr.Close();
            OleDbCommand update = new OleDbCommand("UPDATE ItemDetails SET QtySold = ? WHERE ItemName = ?", cnn, trans);
            AddParameters(update, total.ToString(), item);
            update.ExecuteNonQuery();
        }

        /// <summary>
        /// OleDb parameters are positional and the "?" name is not used for matching. Values must
        /// therefore be passed in the same order as the markers in the SQL, and AddWithValue takes
        /// each parameter's type from the value's .NET type.
        /// </summary>
        private static void AddParameters(OleDbCommand command, params object[] values)
        {
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("?", value);
            }
        }

        /// <summary>Selects and shows the grid row that a message is about, as InvoiceDetails does.</summary>
        private void SelectRow(int row)
        {
            // Clears the selection on all rows but the last. Then it selects the given row and
            // scrolls it to the top; an index outside the grid throws.
            for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
            {
                InvoiceDataGridView.Rows[i].Selected = false;
            }
            InvoiceDataGridView.Rows[row].Selected = true;
            InvoiceDataGridView.FirstDisplayedScrollingRowIndex = row;
        }
    }
}
