/*
 * Saves edits to an existing invoice and cancels an invoice against an OLE DB database, using one
 * transaction per action. The Update handler checks the item grid, the discount, the four tax
 * rates and the total. It then subtracts the quantities recorded in ProductsName and ProductQty
 * from ItemDetails.QtySold, rewrites the invoice header, replaces the line items from the grid and
 * adds the grid quantities back. After a commit it reloads those two lists from the grid, so the
 * next save or a cancel reverses what was just written. Cancel sets the invoice status to 2,
 * resets linked quotes and delivery orders, and moves the recorded quantities from QtySold to
 * QtyReturned; both actions bind their '?' parameters through AddParameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class InvoiceDetails : Form
    {
        /// <summary>
        /// Runs the checks as nested ifs, so only the first failing rule shows a message, in this
        /// order: no items, blank cell, zero value, non-numeric Quantity, non-numeric Unit Price, a
        /// due date the user rejects, discount, tax rates, total, and the total's upper limit. Only
        /// when all of them pass does it open the connection and write the invoice in one
        /// transaction. Exceptions thrown by the checks go to the outer catch, which maps them to
        /// messages by their text.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }

                // These two calls run before any check, so they still run when validation later
                // stops the save.
                BeforeDiscountRupee();

                DateFormatMethod();

                //numeric check starts here
                int exceptionrs = 0;
                // Each of these is a 0/1 flag that is set while the grid is scanned and never
                // cleared. ValBlankRowNo and ZeroRowNo keep the first row that broke their rule,
                // so the grid can later be moved to that row.
                int invalidunitprice = 0;
                int invalidvalue = 0;
                int nochange = 0;
                int blankvalue = 0;
                int ValBlankRowNo = 0;
                int zerovalue = 0;
                int ZeroRowNo = 0;

                // Scans every row except the last one. The check after the loop treats a grid
                // whose only row is that last one as having no items.
                for (int i = 0; i < this.InvoiceDataGridView.Rows.Count - 1; i++)
                {
                    // The row index is saved before any cell is read. If a cell's Value is null,
                    // ToString throws a NullReferenceException, and the outer catch uses this
                    // index to select the row that failed.
                    ItemNameBlankRowNo = i;

                    string itemname = this.InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string qty = this.InvoiceDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string unitprice = this.InvoiceDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    // Quantity and unit price pass through Conc_Val_Str before the blank test, so
                    // the test and all later checks use the converted text, not the raw cell text.
                    qty = Functions.MyFunctions.Conc_Val_Str(qty);
                    unitprice = Functions.MyFunctions.Conc_Val_Str(unitprice);

                    // A row with any of the three cells empty counts as blank. The scan still
                    // continues, so later rows can also set the zero and character flags.
                    if (itemname == "" || qty == "" || unitprice == "")
                    {
                        // Only the first blank row is recorded. With blanks in rows 2 and 5,
                        // ValBlankRowNo stays 2.
                        if (blankvalue == 0)
                        {
                            blankvalue = 1;
                            ValBlankRowNo = i;
                        }
                        nochange = 1;
                    }

                    // The zero and character checks need both numbers present. A row with only the
                    // item name blank is still checked here.
                    if (qty != "" && unitprice != "")
                    {
                        RowNumber = i;

                        // This conversion runs before the character loops below. Text that does
                        // not convert at all, such as "abc", throws here and is reported by the
                        // outer catch as an invalid format. Text that converts still has to pass
                        // the loops.
                        if (Convert.ToDouble(qty) == 0 || Convert.ToDouble(unitprice) == 0)
                        {
                            if (zerovalue == 0)
                            {
                                zerovalue = 1;
                                ZeroRowNo = i;
                            }

                            invalidvalue = 1;
                        }

                        for (int x = 0; x < qty.Length; x++)
                        {

                            if (qty[x].ToString() != "1")
                            {
                                if (qty[x].ToString() != "2")
                                {
                                    if (qty[x].ToString() != "3")
                                    {
                                        if (qty[x].ToString() != "4")
                                        {
                                            if (qty[x].ToString() != "5")
                                            {
                                                if (qty[x].ToString() != "6")
                                                {
                                                    if (qty[x].ToString() != "7")
                                                    {
                                                        if (qty[x].ToString() != "8")
                                                        {
                                                            if (qty[x].ToString() != "9")
                                                            {
                                                                if (qty[x].ToString() != "0")
                                                                {
                                                                    if (qty[x].ToString() != ".")
                                                                    {
                                                                        exceptionrs = 1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The same character test for the unit price also allows ','. So
                        // "1,250.00" passes here, although the same text in Quantity would fail.
                        for (int x = 0; x < unitprice.Length; x++)
                        {
                            if (unitprice[x].ToString() != "1")
                            {
                                if (unitprice[x].ToString() != "2")
                                {
                                    if (unitprice[x].ToString() != "3")
                                    {
                                        if (unitprice[x].ToString() != "4")
                                        {
                                            if (unitprice[x].ToString() != "5")
                                            {
                                                if (unitprice[x].ToString() != "6")
                                                {
                                                    if (unitprice[x].ToString() != "7")
                                                    {
                                                        if (unitprice[x].ToString() != "8")
                                                        {
                                                            if (unitprice[x].ToString() != "9")
                                                            {
                                                                if (unitprice[x].ToString() != "0")
                                                                {
                                                                    if (unitprice[x].ToString() != ".")
                                                                    {
                                                                        if (unitprice[x].ToString() != ",")
                                                                        {
                                                                            invalidunitprice = 1;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //numeric check end here

                if (InvoiceDataGridView.Rows.Count > 1)
                {
                    // Set to 1 once the grid scan has finished without throwing. The outer catch
                    // selects RowNumber only while this is 0, so format errors thrown by the later
                    // discount or tax conversions do not move the grid selection.
                    ExceptionFromDataGrid = 1;
                    // The order of this nesting sets which message wins when several flags are
                    // set. A row that is blank and another row that is zero show only the blank
                    // message.
                    if (nochange == 0)
                    {
                        if (invalidvalue == 0)
                        {
                            if (exceptionrs == 0)
                            {
                                if (invalidunitprice == 0)
                                {
                                    Functions.MyFunctions.set_english_culture();

                                    #region "code for date picker with format[18th november 2014;0:0:0].because of short date format its not woking"

                                    DateTime dtpm = DueDateTimePicker.Value;
                                    string strformat = "yyyy-MM-dd";
                                    string dtpmstring = dateTimePicker.Text;

                                    // ParseExact with a null provider uses the current culture and
                                    // the DateString pattern. It throws a FormatException if the
                                    // picker text does not match that pattern exactly, and the
                                    // outer catch reports that as an invalid format.
                                    DateTime _createDate = DateTime.ParseExact(dtpmstring, DateString, null);

                                    // The due date is stored as yyyy-MM-dd text. Only this string,
                                    // not the DateTime, is sent to the database.
                                    string datepm = dtpm.ToString(strformat);

                                    int datecompare = 0;
                                    // DateTime.Compare also compares the time of day. The picker
                                    // value keeps its time, while the parsed invoice date has only
                                    // the parts present in its text.
                                    if (DateTime.Compare(dtpm, _createDate) < 0)
                                    {
                                        DialogResult msg = MessageBox.Show("Due Date is less than the Invoice Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (msg == DialogResult.Yes)
                                        {
                                            datecompare = 0;
                                        }

                                        // Answering No sets datecompare to 1, which skips the rest
                                        // of the save without another message. The form stays as
                                        // it is for editing.
                                        if (msg == DialogResult.No)
                                        {
                                            datecompare = 1;
                                        }
                                    }

                                    if (datecompare == 0)
                                    {
                                        #endregion

                                        // A discount of 100 or more is rejected. Only the upper
                                        // bound is checked, so a negative percent passes this
                                        // test.
                                        if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                                        {
                                            if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                                            {
                                                MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                // Focus is moved to each blank box in turn, from
                                                // Sale to State. The box left with focus is
                                                // therefore the first blank one in the order State,
                                                // County, City, Sale.
                                                if (SaleTaxlabel.Text == "")
                                                    SaleTaxlabel.Focus();
                                                if (CityTaxTextBox.Text == "")
                                                    CityTaxTextBox.Focus();
                                                if (CountyTaxTextBox.Text == "")
                                                    CountyTaxTextBox.Focus();
                                                if (StateTaxTextBox.Text == "")
                                                    StateTaxTextBox.Focus();
                                            }
                                            else if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                            {
                                                // TotalPaymenttextBox is converted as typed here,
                                                // before Conc_Val_Str is applied to the total below.
                                                // A total of 0 or less stops the save with a
                                                // message.
                                                if (Convert.ToDouble(TotalPaymenttextBox.Text) > 0)
                                                {
                                                    #region "Update Query"

                                                    // The text fields are trimmed. The amount fields are
                                                    // read as typed, and some of them pass through
                                                    // Conc_Val_Str next.
                                                    string clientname = ClientNametextBox.Text.Trim();
                                                    string company = CompanytextBox.Text.Trim();
                                                    string address = AddresstextBox.Text.Trim();
                                                    string phone = PhonetextBox.Text.Trim();

                                                    string comments = CommentstextBox.Text.Trim();

                                                    string beforediscount = BeforeDiscounttextBox.Text;
                                                    string discountpercent = DiscountPercenttextBox.Text;
                                                    string discount = DiscounttextBox.Text;
                                                    string statetaxpercent = StateTaxTextBox.Text;
                                                    string statetaxrs = StateTaxRupeeTextBox.Text;
                                                    string countytaxpercent = CountyTaxTextBox.Text;
                                                    string countytaxrs = CountyTaxRupeeTextBox.Text;
                                                    string citytaxpercent = CityTaxTextBox.Text;
                                                    string citytaxrs = CityTaxRupeeTextBox.Text;
                                                    string salestaxpercent = SaleTaxlabel.Text.Trim();
                                                    string salestaxrs = SaleTaxRupeeTextBox.Text;
                                                    string shipcharges = ShipChargetextBox.Text;
                                                    string totalpayment = TotalPaymenttextBox.Text;
                                                    string balance = BalancetextBox.Text;
                                                    string isinsert = "";

                                                    // Cleared only by the total's limit check below. Its
                                                    // value decides whether the database is opened at
                                                    // all.
                                                    int validvalue = 1;

                                                    // Only these nine values pass through Conc_Val_Str.
                                                    // statetaxrs, countytaxrs, citytaxrs, salestaxrs and
                                                    // balance are sent in their raw text form.
                                                    beforediscount = Functions.MyFunctions.Conc_Val_Str(beforediscount);
                                                    discountpercent = Functions.MyFunctions.Conc_Val_Str(discountpercent);
                                                    discount = Functions.MyFunctions.Conc_Val_Str(discount);
                                                    statetaxpercent = Functions.MyFunctions.Conc_Val_Str(statetaxpercent);
                                                    countytaxpercent = Functions.MyFunctions.Conc_Val_Str(countytaxpercent);
                                                    citytaxpercent = Functions.MyFunctions.Conc_Val_Str(citytaxpercent);
                                                    salestaxpercent = Functions.MyFunctions.Conc_Val_Str(salestaxpercent);
                                                    shipcharges = Functions.MyFunctions.Conc_Val_Str(shipcharges);
                                                    totalpayment = Functions.MyFunctions.Conc_Val_Str(totalpayment);

                                                    // A total above this amount stops the save with an
                                                    // error before any connection is opened, so nothing
                                                    // is written.
                                                    double maxlimit = Convert.ToDouble(922337203685477.63);

                                                    if (Convert.ToDouble(totalpayment) > Convert.ToDouble(maxlimit))
                                                    {
                                                        validvalue = 0;
                                                        MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                                    }

                                                    if (validvalue == 1)
                                                    {
                                                        // Every command below is created with trans1. On
                                                        // success, the quantity reversal, the header update,
                                                        // the item delete, the item inserts and the quantity
                                                        // additions commit together. An OleDbException rolls
                                                        // all of them back.
                                                        OleDbConnection cnn = new OleDbConnection(connectionString);
                                                        cnn.Open();
                                                        OleDbTransaction trans1 = cnn.BeginTransaction();

                                                        try
                                                        {
                                                        // ProductsName and ProductQty hold the items and
                                                        // quantities of the invoice as last loaded or saved.
                                                        // Each quantity is first subtracted from QtySold, so
                                                        // the additions later in this transaction count the
                                                        // grid's quantities only once. Example: QtySold 10
                                                        // with 3 saved before becomes 7, and a grid quantity
                                                        // of 5 then brings it to 12.
                                                        for (int i = 0; i < ProductsName.Count; i++)
                                                        {
                                                            string selectQueryitem = "SELECT QtySold FROM ItemDetails WHERE ItemName = ?";
                                                            OleDbCommand itemcmd = new OleDbCommand(selectQueryitem, cnn, trans1);
                                                            itemcmd.Connection = cnn;
                                                            AddParameters(itemcmd, ProductsName[i].ToString());
                                                            OleDbDataReader itemdr = itemcmd.ExecuteReader();
                                                            double totalqty = 0;
                                                            // If the name has no ItemDetails row, totalqty stays
                                                            // 0. The UPDATE below then matches no row, so
                                                            // nothing is written for that name.
                                                            if (itemdr.Read())
                                                            {
                                                                string totalstr = itemdr["QtySold"].ToString();
                                                                totalstr = Functions.MyFunctions.Conc_Val_Str(totalstr);
                                                                totalqty = Convert.ToDouble(totalstr);
                                                            }
                                                            itemdr.Close();

                                                            totalqty = totalqty - Convert.ToDouble(ProductQty[i]);

                                                            string updateQueryQtySold = "UPDATE ItemDetails" +
                                                                                        " SET QtySold = ?" +
                                                                                        " WHERE ItemName = ?";
                                                            OleDbCommand updateQueryQtySoldCmd = new OleDbCommand(updateQueryQtySold, cnn, trans1);
                                                            AddParameters(updateQueryQtySoldCmd, totalqty.ToString(), ProductsName[i].ToString());
                                                            updateQueryQtySoldCmd.ExecuteNonQuery();
                                                        }

                                                            // OLE DB binds '?' by position, not by name, so the
                                                            // values passed below must keep this SET order, with
                                                            // SNo last. ClientCode is written into the command
                                                            // text from InvoiceClientCode.
                                                            string updateQuery1 = "UPDATE ClientsInvoiceInfo" +
                                                                        " SET Name = ?" +
                                                                        ", Company = ?" +
                                                                        ", Address = ?" +
                                                                        ", Phone = ?" +
                                                                        ", DueDate = ?" +
                                                                        ", Comments = ?" +
                                                                        ", BeforeDiscount = ?" +
                                                                        ", DiscountPercent = ?" +
                                                                        ", Discount = ?" +
                                                                        ", StateSalesTaxPercent = ?" +
                                                                        ", StateSalesTax = ?" +
                                                                        ", CountySalesTaxPercent = ?" +
                                                                        ", CountySalesTax = ?" +
                                                                        ", CitySalesTaxPercent = ?" +
                                                                        ", CitySalesTax = ?" +
                                                                        ", SalesTaxPercent = ?" +
                                                                        ", SalesTax = ?" +
                                                                        ", ShippingCharges = ?" +
                                                                        ", TotalPayment = ?" +
                                                                        ", Balance = ?" +
                                                                        " WHERE ClientCode = " + InvoiceClientCode +
                                                                        " AND SNo = ?";
                                                            OleDbCommand Updatequery1 = new OleDbCommand(updateQuery1, cnn, trans1);
                                                            // There are 21 values: the 20 SET columns in order,
                                                            // then SNotextBox.Text for the SNo filter. DueDate
                                                            // receives the yyyy-MM-dd string datepm.
                                                            AddParameters(Updatequery1, clientname, company, address, phone, datepm, comments,
                                                                beforediscount, discountpercent, discount, statetaxpercent, statetaxrs,
                                                                countytaxpercent, countytaxrs, citytaxpercent, citytaxrs, salestaxpercent,
                                                                salestaxrs, shipcharges, totalpayment, balance, SNotextBox.Text);
                                                            Updatequery1.ExecuteNonQuery();

                                                            // All existing line items of this invoice are
                                                            // deleted and then inserted again from the grid. A
                                                            // row removed from the grid is therefore removed
                                                            // from the table, and an edited row replaces the old
                                                            // one.
                                                            string updateQuery3 = "DELETE FROM ClientsInvoceItemDetails where ClientCode =" + InvoiceClientCode + " AND SNo = ?";
                                                            OleDbCommand updateQuery3cmd = new OleDbCommand(updateQuery3, cnn, trans1);
                                                            AddParameters(updateQuery3cmd, SNotextBox.Text);
                                                            updateQuery3cmd.ExecuteNonQuery();

                                                            // Skips the last grid row, like the validation scan.
                                                            // The cells were already checked there, so an empty
                                                            // Value here would mean the grid changed between the
                                                            // two loops.
                                                            for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                                                            {
                                                                string item = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                string qty = InvoiceDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                string unitprice = InvoiceDataGridView.Rows[i].Cells[3].Value.ToString();
                                                                string total = InvoiceDataGridView.Rows[i].Cells[4].Value.ToString();

                                                                qty = Functions.MyFunctions.Conc_Val_Str(qty);
                                                                unitprice = Functions.MyFunctions.Conc_Val_Str(unitprice);
                                                                total = Functions.MyFunctions.Conc_Val_Str(total);

                                                                // ClientCode is written into the VALUES text. The
                                                                // other five columns are bound in order: Details,
                                                                // Quantity, UnitPrice, Total, SNo.
                                                                string insertQuery = "INSERT INTO ClientsInvoceItemDetails(ClientCode, Details, Quantity, UnitPrice, Total, SNo) " +
                                                                    "VALUES('" + InvoiceClientCode + "', ?, ?, ?, ?, ?);";
                                                                OleDbCommand _Query = new OleDbCommand(insertQuery, cnn, trans1);
                                                                AddParameters(_Query, item, qty, unitprice, total, SNotextBox.Text);
                                                                _Query.ExecuteNonQuery();

                                                                // An item name that is not yet in ItemDetails is
                                                                // added to that table inside the same transaction,
                                                                // so a rollback also removes the new item.
                                                                string selectQueryitem = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                OleDbCommand itemcmd = new OleDbCommand(selectQueryitem, cnn, trans1);
                                                                AddParameters(itemcmd, item.Trim());
                                                                OleDbDataReader itemdr = itemcmd.ExecuteReader();

                                                                int rows = 0;

                                                                if (itemdr.Read())
                                                                {
                                                                    rows = 1;
                                                                }
                                                                else
                                                                {
                                                                    rows = 0;
                                                                }
                                                                itemdr.Close();
                                                                itemdr.Dispose();

                                                                // The new ItemCode is computed by reading every
                                                                // ItemCode through the transaction, so codes added
                                                                // earlier in this same loop are counted. Two new
                                                                // items on one invoice get consecutive codes.
                                                                if (rows == 0)
                                                                {
                                                                    string selectQuery = "SELECT ItemCode FROM ItemDetails";
                                                                    OleDbCommand selectQueryCmd = new OleDbCommand(selectQuery, cnn, trans1);
                                                                    OleDbDataAdapter da = new OleDbDataAdapter(selectQueryCmd);
                                                                    System.Data.DataSet ds3 = new System.Data.DataSet();
                                                                    da.Fill(ds3);
                                                                    System.Data.DataTable dt1 = ds3.Tables[0];

                                                                    int itemrow = 0;
                                                                    // Both branches give one more than the highest
                                                                    // existing ItemCode. With no rows the new ItemCode
                                                                    // is 1.
                                                                    if (dt1.Rows.Count.ToString() == "0")
                                                                    {
                                                                        itemrow = 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        foreach (DataRow coderow in dt1.Rows)
                                                                        {
                                                                            itemrow = Math.Max(itemrow, Convert.ToInt32(coderow["ItemCode"]));
                                                                        }
                                                                        itemrow = itemrow + 1;
                                                                    }

                                                                    // Today's date is turned into text in the short date
                                                                    // format of the thread's current culture.
                                                                    string currentdate = System.DateTime.Now.ToShortDateString();

                                                                    // The unit price typed on this invoice is stored as
                                                                    // the new item's SaleItem, and today's date as its
                                                                    // CurrentDate.
                                                                    string insertQueryItem = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) " +
                                                                                        "VALUES(" + itemrow + ", ?, ?, ?);";
                                                                    OleDbCommand _QueryItemDetails = new OleDbCommand(insertQueryItem, cnn, trans1);
                                                                    AddParameters(_QueryItemDetails, item, currentdate, unitprice);
                                                                    _QueryItemDetails.ExecuteNonQuery();
                                                                }

                                                                // QtySold is read again through trans1, so it
                                                                // includes the subtraction made at the start of this
                                                                // transaction. If an item appears on two grid rows,
                                                                // the second read also sees the first row's
                                                                // addition, so both quantities are summed.
                                                                string selectQueryitem1 = "SELECT QtySold FROM ItemDetails WHERE ItemName = ?";
                                                                OleDbCommand itemcmd1 = new OleDbCommand(selectQueryitem1, cnn, trans1);
                                                                itemcmd1.Connection = cnn;
                                                                AddParameters(itemcmd1, item.Trim());
                                                                OleDbDataReader itemdr1 = itemcmd1.ExecuteReader();
                                                                double totalqty = 0;
                                                                string totalstr = "";
                                                                if (itemdr1.Read())
                                                                {
                                                                    totalstr = itemdr1["QtySold"].ToString();
                                                                    totalstr = Functions.MyFunctions.Conc_Val_Str(totalstr);
                                                                    totalqty = Convert.ToDouble(totalstr);
                                                                }
                                                                itemdr1.Close();

                                                                // Example: after the reversal left QtySold at 7, a
                                                                // grid quantity of 5 writes 12.
                                                                totalqty = totalqty + Convert.ToDouble(qty);

                                                                string updateQueryQtySold1 = "UPDATE ItemDetails" +
                                                                                            " SET QtySold = ?" +
                                                                                            " WHERE ItemName = ?";
                                                                OleDbCommand updateQueryQtySoldCmd1 = new OleDbCommand(updateQueryQtySold1, cnn, trans1);
                                                                AddParameters(updateQueryQtySoldCmd1, totalqty.ToString(), item.Trim());
                                                                updateQueryQtySoldCmd1.ExecuteNonQuery();
                                                            }
                                                            // Commit makes every change above permanent. The
                                                            // code after it runs only when the commit did not
                                                            // throw.
                                                            trans1.Commit();

                                                            // Once the connection is closed, the success message
                                                            // depends on this text flag.
                                                            isinsert = "True";

                                                            // Both lists are emptied and refilled from the grid
                                                            // only after the commit. That way the next save
                                                            // reverses exactly the quantities that were saved
                                                            // this time.
                                                            ProductsName.Clear();
                                                            ProductQty.Clear();

                                                            for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                                                            {
                                                                string item = InvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                string invoiceqty = InvoiceDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                ProductsName.Add(item);
                                                                ProductQty.Add(invoiceqty);
                                                            }

                                                            string sno = SNotextBox.Text;
                                                            // The three amounts passed to the event are the text
                                                            // box contents, not the Conc_Val_Str values that
                                                            // were saved.
                                                            string totalpayment1 = string.Format("{0:0,0.00}", TotalPaymenttextBox.Text);
                                                            string balance1 = string.Format("{0:0,0.00}", BalancetextBox.Text);
                                                            string beforediscount1 = string.Format("{0:0,0.00}", BeforeDiscounttextBox.Text);

                                                            // v is invoked with this form and arguments carrying
                                                            // SNo, total payment, balance and the
                                                            // before-discount amount. This happens after Commit,
                                                            // so the database changes are already permanent when
                                                            // it runs.
                                                            ValueUpdatedEventArgs args = new ValueUpdatedEventArgs(sno, totalpayment1, balance1, beforediscount1);
                                                            v(this, args);
                                                        }
                                                        catch (OleDbException q)
                                                        {
                                                            // Rolls back every statement since BeginTransaction,
                                                            // including the QtySold reversals. The lists keep
                                                            // their old values, so a retry reverses the same
                                                            // quantities.
                                                            trans1.Rollback();
                                                            isinsert = "False";

                                                            // The exception message is compared word for word
                                                            // with these texts. Any other OLE DB error shows its
                                                            // own message.
                                                            if (q.Message == "Data type mismatch in criteria expression." || q.Message == "Input string was not in a correct format.")
                                                            {
                                                                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else if (q.Message == "Overflow")
                                                            {
                                                                MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show(q.Message);
                                                            }
                                                        }
                                                        // Runs after either the commit or the rollback, so
                                                        // the success message appears only once the
                                                        // connection is closed.
                                                        cnn.Close();
                                                        cnn.Dispose();
                                                        if (isinsert == "True")
                                                        {
                                                            MessageBox.Show("Invoice details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                    }
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // Reached when the total converts to 0 or a negative
                                                    // number. No connection has been opened.
                                                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }
                                            else
                                            {
                                                // Reached when all four rates are filled in but at
                                                // least one is 100 or more.
                                                MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // Each rate is converted again, and focus moves to
                                                // each rate that is 100 or more, from Sale to State.
                                                // The rate left with focus is the first failing one
                                                // in the order State, County, City, Sale.
                                                if (Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                                                    SaleTaxlabel.Focus();
                                                if (Convert.ToDouble(CityTaxTextBox.Text) >= 100)
                                                    CityTaxTextBox.Focus();
                                                if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100)
                                                    CountyTaxTextBox.Focus();
                                                if (Convert.ToDouble(StateTaxTextBox.Text) >= 100)
                                                    StateTaxTextBox.Focus();
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the discount percent is 100 or more.
                                            // The focus test repeats the same comparison.
                                            MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                                DiscountPercenttextBox.Focus();
                                        }
                                    }
                                }
                                else
                                {
                                    // Unit Price had a character other than a digit, '.' or ','.
                                    // No row is selected for this message.
                                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                // Quantity had a character other than a digit or '.'. No row is
                                // selected for this message.
                                MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // A zero quantity or unit price in any row blocks the save.
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Clears every selection except the last row, then selects and scrolls
                            // to the first zero row recorded in ZeroRowNo.
                            for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                            {
                                InvoiceDataGridView.Rows[i].Selected = false;
                            }

                            InvoiceDataGridView.Rows[ZeroRowNo].Selected = true;
                            InvoiceDataGridView.FirstDisplayedScrollingRowIndex = ZeroRowNo;
                        }
                    }
                    else
                    {
                        // Shown for the first row with an empty item name, quantity or unit price
                        // after Conc_Val_Str.
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                        {
                            InvoiceDataGridView.Rows[i].Selected = false;
                        }

                        // Selects the first blank row and scrolls it into view, so the user sees
                        // which row to fix.
                        InvoiceDataGridView.Rows[ValBlankRowNo].Selected = true;
                        InvoiceDataGridView.FirstDisplayedScrollingRowIndex = ValBlankRowNo;
                    }
                }
                else
                {
                    // Reached when the grid has no rows other than its last one.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                }
            }
            catch (Exception n)
            {
                // Catches exceptions from the checks, the date parse, the conversions, and any
                // exception not handled in the transaction block, and picks a message from the
                // exception's text.
                if (n.Message == "Data type mismatch in criteria expression." || n.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Selects the row only while ExceptionFromDataGrid is still 0, which points
                    // the user to the row whose quantity or unit price failed to convert during
                    // the scan.
                    if (ExceptionFromDataGrid == 0)
                    {
                        for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                        {
                            InvoiceDataGridView.Rows[i].Selected = false;
                        }

                        InvoiceDataGridView.Rows[RowNumber].Selected = true;
                        InvoiceDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                    }
                }
                else if (n is NullReferenceException) // Mono words the message without the final period
                {
                    // Most likely thrown by ToString on an empty grid cell during the scan.
                    // ItemNameBlankRowNo still holds the row being read when it was thrown.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    for (int i = 0; i < InvoiceDataGridView.Rows.Count - 1; i++)
                    {
                        InvoiceDataGridView.Rows[i].Selected = false;
                    }

                    InvoiceDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
                    InvoiceDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
                }
                else
                {
                    // Any other exception shows its raw message and leaves the form open.
                    MessageBox.Show(n.Message);
                }
            }
        }

        /// <summary>
        /// Handlers added or removed through this event are combined into w. CancelDocbutton_Click
        /// invokes w after a successful cancel, while Updatebutton_Click invokes v.
        /// </summary>
        public event ValueUpdatedEventHandler ValueUpdated1
        {
            add
            {
                w += value;
            }
            remove
            {
                w -= value;
            }
        }

        /// <summary>
        /// After a Yes answer, marks the invoice as cancelled, resets the quotes and delivery
        /// orders linked to it, and moves its recorded quantities from QtySold to QtyReturned, all
        /// in one transaction. On success it raises w with "Canceled" and closes the form.
        /// Answering No changes nothing.
        /// </summary>
        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult d = MessageBox.Show("Would you like to cancel the record? \n\nCanceling this record will not display for receipt. Related previous quotes & orders will re-open.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    // All statements below share trans1. If one of them throws an OleDbException,
                    // the status changes and the quantity moves are all rolled back.
                    OleDbConnection cnn = new OleDbConnection(connectionString);
                    cnn.Open();
                    OleDbTransaction trans1 = cnn.BeginTransaction();

                    string isinsert1 = "";
                    // Only the date part is kept. It is formatted with the current culture's short
                    // date pattern and stored as the CancelDate.
                    string currentdate = System.DateTime.Now.Date.ToShortDateString();

                    try
                    {
                        // Status 2 marks the invoice as cancelled. ClientCode is written into the
                        // text, and SNo is bound from SNotextBox.
                        string updateQuery4 = "UPDATE ClientsInvoiceInfo SET CancelDate = ?, Status = 2 WHERE ClientCode = " + InvoiceClientCode + " AND SNo = ?";
                        OleDbCommand updateQuery4cmd = new OleDbCommand(updateQuery4, cnn, trans1);
                        AddParameters(updateQuery4cmd, currentdate, SNotextBox.Text);
                        updateQuery4cmd.ExecuteNonQuery();

                        // Quotes linked to this invoice, through SelectionMethod 'Invoice' and a
                        // MethodSNo equal to the invoice SNo, get Status 0 and have the link
                        // cleared. This matches the confirmation text saying they re-open.
                        string updateQuery5 = "UPDATE ClientsQuoteInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE ClientCode = " + InvoiceClientCode + " AND SelectionMethod='Invoice' AND MethodSNo = ?";
                        OleDbCommand updateQuery5cmd = new OleDbCommand(updateQuery5, cnn, trans1);
                        AddParameters(updateQuery5cmd, SNotextBox.Text);
                        updateQuery5cmd.ExecuteNonQuery();

                        // Delivery orders linked the same way get the same reset as the quotes
                        // above.
                        string updateQuery6 = "UPDATE ClientsDeliveryOrderInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE ClientCode = " + InvoiceClientCode + " AND SelectionMethod='Invoice' AND MethodSNo = ?";
                        OleDbCommand updateQuery6cmd = new OleDbCommand(updateQuery6, cnn, trans1);
                        AddParameters(updateQuery6cmd, SNotextBox.Text);
                        updateQuery6cmd.ExecuteNonQuery();

                        // The quantities come from the item names and quantities last saved for
                        // this invoice, not from the grid as it is displayed now.
                        for (int i = 0; i < ProductsName.Count; i++)
                        {
                            string itemname = ProductsName[i].ToString().Trim();
                            string qty = ProductQty[i].ToString();

                            string selectQueryitem = "SELECT QtySold, QtyReturned FROM ItemDetails WHERE ItemName = ?";
                            OleDbCommand itemcmd = new OleDbCommand(selectQueryitem, cnn, trans1);
                            itemcmd.Connection = cnn;
                            AddParameters(itemcmd, itemname);
                            OleDbDataReader itemdr = itemcmd.ExecuteReader();
                            double totalqty = 0;
                            double totalreturnqty = 0;
                            // If the item has no ItemDetails row, both totals stay 0, and the
                            // UPDATE below matches no row.
                            if (itemdr.Read())
                            {
                                string soldqtystr = Functions.MyFunctions.Conc_Val_Str(itemdr["QtySold"].ToString());
                                string returnqtystr = Functions.MyFunctions.Conc_Val_Str(itemdr["QtyReturned"].ToString());

                                totalqty = Convert.ToDouble(soldqtystr);
                                totalreturnqty = Convert.ToDouble(returnqtystr);
                            }
                            itemdr.Close();

                            // Example: QtySold 10 and QtyReturned 1 with an invoice quantity of 3
                            // become 7 and 4.
                            totalqty = totalqty - Convert.ToDouble(qty);
                            totalreturnqty = totalreturnqty + Convert.ToDouble(qty);

                            string updateQueryQtySold = "UPDATE ItemDetails" +
                                                        " SET QtySold = ?, QtyReturned = ?" +
                                                        " WHERE ItemName = ?";
                            OleDbCommand updateQueryQtySoldCmd = new OleDbCommand(updateQueryQtySold, cnn, trans1);
                            AddParameters(updateQueryQtySoldCmd, totalqty.ToString(), totalreturnqty.ToString(), itemname);
                            updateQueryQtySoldCmd.ExecuteNonQuery();
                        }

                        // Commit writes the status changes and all the quantity moves together.
                        trans1.Commit();
                        isinsert1 = "True";
                    }
                    catch (OleDbException q)
                    {
                        // The rollback also undoes the status updates, and the form stays open
                        // with the invoice unchanged.
                        trans1.Rollback();
                        isinsert1 = "False";

                        MessageBox.Show(q.Message);
                    }
                    // Closed after either the commit or the rollback. The outcome is shown from
                    // isinsert1 afterwards.
                    cnn.Close();
                    cnn.Dispose();

                    // The form raises w and closes itself only after a commit. After a rollback it
                    // stays open.
                    if (isinsert1 == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        string canceled = "Canceled";
                        ValueUpdatedEventArgs args = new ValueUpdatedEventArgs(canceled);
                        // The arguments carry only the text "Canceled", unlike the four values
                        // that Updatebutton_Click sends through v.
                        w(this, args);
                        this.Close();
                    }
                }
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
        }

        /// <summary>
        /// Adds each value as a parameter named "?" in argument order. The OLE DB provider binds by
        /// position and ignores the name, so callers must pass values in the order their '?' marks
        /// appear in the command text.
        /// </summary>
        private static void AddParameters(OleDbCommand command, params object[] values)
        {
            foreach (object value in values)
            {
                // AddWithValue takes its type from the value passed. Every call in this file
                // passes strings, so the database converts them to the column types, and a
                // mismatch fails when the command runs.
                command.Parameters.AddWithValue("?", value);
            }
        }

        /// <summary>
        /// Closes the form without saving. Changes in the grid or fields are not written anywhere.
        /// </summary>
        private void Closelabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception raised while closing is shown as a message instead of being thrown
                // further.
                this.Close();
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
        }
    }
}
