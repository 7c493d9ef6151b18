/*
 * Saves edits to an existing quote, cancels a quote, and recomputes the quote's money boxes from
 * its rate boxes. The update handler checks the item grid first: blank cells, zero values, then
 * stray characters in quantity and unit price. It then checks the due date against the quote date,
 * the discount and tax rates, and the total. Inside one OleDb transaction it rewrites the quote
 * header, deletes and re-inserts every item row, and adds item names not yet in ItemDetails. The
 * fields RowNumber, ItemNameBlankRowNo and ExceptionFromDataGrid are set during validation so the
 * outer catch can select the row that failed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace TaldeVio
{
    /// <summary>
    /// Description for SearchQuote.
    /// </summary>
    public partial class SearchQuote : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each failed check shows one message and stops. Checks run in a fixed order: grid blanks,
        /// grid zeros, quantity characters, unit price characters, due date, discount, tax rates,
        /// total, then the size cap. Only when all pass is the database touched, and only through
        /// one transaction.
        /// </summary>
        private void Updatebutton_Click(object sender, System.EventArgs e)
        {
            // The catch below maps parse and null failures raised anywhere in this handler to user
            // messages and, where it can, selects the offending grid row.
            try
            {

                #region Insert value for Discount and Percentage Tax when No value is entered

                // Only the discount gets a default here. Blank tax boxes are reported later as an
                // error instead of being filled in.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                #endregion

                #region Update Discount Rupees value

                // Runs before any validation, so it sees the "0.00" discount default set just
                // above.
                BeforeDiscountRupee();
                

                #endregion

                #region All Validation Details Here

                DateFormatMethod();



                // These are 0/1 flags. BlankValueCheck and ZeroCheckRowNo keep the index of the
                // first row that failed each test, so the grid can scroll to it.
                int WrongNo, WrongNo1, BlankValueCheck = 0, IfBlank = 0, BlankValue = 0, ZeroCheck = 0, ZeroCheckRowNo = 0;

                WrongNo = 0;
                WrongNo1 = 0;
                // The last grid row is left out here and in every other grid loop in this handler.
                // The check further down likewise treats a row count of 1 as no items entered.
                for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                {
                    // Set before the cells are read. If a cell's Value is null, ToString throws
                    // NullReferenceException, and the outer catch uses this index to highlight the
                    // row.
                    ItemNameBlankRowNo = i;
                    string ItemName = QuoteDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string Quantity = QuoteDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string UnitPrice = QuoteDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    // The blank, zero and character checks below all see the strings as returned
                    // by Conc_Val_Str, not the raw cell text.
                    Quantity = MyFunctions.Conc_Val_Str(Quantity);
                    UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);


                    // Any one empty field marks the row blank. IfBlank keeps only the first such
                    // row: if rows 2 and 5 are blank, BlankValueCheck stays 2.
                    if (ItemName == "" || Quantity == "" || UnitPrice == "")
                    {
                        if (IfBlank == 0)
                        {
                            IfBlank = 1;
                            BlankValueCheck = i;
                        }
                        BlankValue = 1;
                    }

                    if (Quantity != "" && UnitPrice != "")
                    {
                        RowNumber = i;

                        // Either value being zero fails the row. Only the first zero row is
                        // remembered, for selection. Text that does not parse throws here, before
                        // the character scans below, and goes straight to the outer catch.
                        if (Convert.ToDouble(Quantity) == 0 ||
                            Convert.ToDouble(UnitPrice) == 0)
                        {
                            if (ZeroCheck == 0)
                            {
                                ZeroCheck = 1;
                                ZeroCheckRowNo = i;
                            }

                            ZeroCheck = 1;
                        }


                        // Character whitelist for quantity: digits and '.' only. For example, "-5"
                        // parses to -5 and passes the zero test, but its '-' sets WrongNo. "1,5"
                        // is rejected because a comma is not allowed in quantity.
                        for (int j = 0; j < Quantity.Length; j++)
                        {
                            if (Quantity[j].ToString() != "1")
                            {
                                if (Quantity[j].ToString() != "2")
                                {
                                    if (Quantity[j].ToString() != "3")
                                    {
                                        if (Quantity[j].ToString() != "4")
                                        {
                                            if (Quantity[j].ToString() != "5")
                                            {
                                                if (Quantity[j].ToString() != "6")
                                                {
                                                    if (Quantity[j].ToString() != "7")
                                                    {
                                                        if (Quantity[j].ToString() != "8")
                                                        {
                                                            if (Quantity[j].ToString() != "9")
                                                            {
                                                                if (Quantity[j].ToString() != "0")
                                                                {
                                                                    if (Quantity[j].ToString() != ".")
                                                                    {
                                                                        WrongNo = 1;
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



                        // Same scan for unit price, except that ',' is also allowed here. So
                        // "1,200.50" passes while the same text in quantity would set WrongNo.
                        for (int j = 0; j < UnitPrice.Length; j++)
                        {
                            if (UnitPrice[j].ToString() != "1")
                            {
                                if (UnitPrice[j].ToString() != "2")
                                {
                                    if (UnitPrice[j].ToString() != "3")
                                    {
                                        if (UnitPrice[j].ToString() != "4")
                                        {
                                            if (UnitPrice[j].ToString() != "5")
                                            {
                                                if (UnitPrice[j].ToString() != "6")
                                                {
                                                    if (UnitPrice[j].ToString() != "7")
                                                    {
                                                        if (UnitPrice[j].ToString() != "8")
                                                        {
                                                            if (UnitPrice[j].ToString() != "9")
                                                            {
                                                                if (UnitPrice[j].ToString() != "0")
                                                                {
                                                                    if (UnitPrice[j].ToString() != ".")
                                                                    {
                                                                        if (UnitPrice[j].ToString() != ",")
                                                                        {
                                                                            WrongNo1 = 1;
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



                #endregion

                // A count above 1 means at least one row besides the last. Otherwise the user is
                // sent to the item selection button.
                if (QuoteDataGridView.Rows.Count > 1)
                {
                    // From here on, format exceptions are not tied to a grid row. With this set to
                    // 1, the outer catch no longer moves the grid selection.
                    ExceptionFromDataGrid = 1;



                    if (BlankValue == 0)
                    {

                        if (ZeroCheck == 0)
                        {
                            if (WrongNo == 0)
                            {
                                if (WrongNo1 == 0)
                                {
                                    MyFunctions.set_english_culture();
                                    // The picker's Value carries a time of day. The quote date
                                    // parsed below has midnight as its time, so a due date on the
                                    // same calendar day does not count as earlier.
                                    DateTime date = DueDateTimePicker.Value;
                                    string format = "yyyy-MM-dd";
                                    string str2 = dateTimePicker.Text;
                                    DateTime time2 = new DateTime();
                                    // The quote date is read back from the other picker's text
                                    // using the exact format held in DateString. Text that does
                                    // not match throws, and the outer catch shows the exception
                                    // message.
                                    time2 = DateTime.ParseExact(str2, DateString, null);

                                    // The due date is stored as a four-digit year, two-digit month
                                    // and two-digit day joined by dashes. It is formatted once
                                    // here, before the database work.
                                    string DueDateInStsndardFormat = date.ToString(format);

                                    // 0 means carry on. Answering No to the warning sets it to 1,
                                    // and the handler then ends without any further message.
                                    int flg5 = 0;
                                    if (DateTime.Compare(date, time2) < 0)
                                    {
                                        DialogResult result5 = MessageBox.Show("Due Date is less than the Quote Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                                        if (result5 == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            flg5 = 0;
                                        }
                                        if (result5 == System.Windows.Forms.DialogResult.No)
                                        {
                                            flg5 = 1;
                                        }
                                    }
                                    if (flg5 == 0)
                                    {
                                        // The discount must be under 100 percent. Because a blank
                                        // box was set to "0.00" earlier, text here that does not
                                        // parse throws to the outer catch.
                                        if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                                        {

                                            // Any blank tax box stops the save. The Focus calls
                                            // run in order, so the last one that fires wins: with
                                            // the city and state boxes both blank, the state box
                                            // ends up focused.
                                            if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                                            {

                                                MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);


                                                if (SaleTaxlabel.Text == "")
                                                {
                                                    SaleTaxlabel.Focus();
                                                }

                                                if (CityTaxTextBox.Text == "")
                                                {
                                                    CityTaxTextBox.Focus();
                                                }

                                                if (CountyTaxTextBox.Text == "")
                                                {
                                                    CountyTaxTextBox.Focus();
                                                }

                                                if (StateTaxTextBox.Text == "")
                                                {
                                                    StateTaxTextBox.Focus();
                                                }

                                            }

                                            else if (Convert.ToDouble(StateTaxTextBox.Text) < 100 && Convert.ToDouble(CountyTaxTextBox.Text) < 100 && Convert.ToDouble(CityTaxTextBox.Text) < 100 && Convert.ToDouble(SaleTaxlabel.Text) < 100)
                                            {
                                                // Reached only when all four tax rates parse and are
                                                // under 100. The total must be positive. The box
                                                // holds text formatted with group separators, such
                                                // as "1,234.50", and that text is parsed back here.
                                                if (Convert.ToDouble(TotalPaymenttextBox.Text) > 0)
                                                {


                                                    // Customer text fields are trimmed. The money fields
                                                    // below are taken as displayed and then passed
                                                    // through Conc_Val_Str.
                                                    string ClientName = ClientNametextBox.Text.Trim();
                                                    string ClientCompany = CompanytextBox.Text.Trim();
                                                    string ClientAddress = AddresstextBox.Text.Trim();
                                                    string ClientPhone = PhonetextBox.Text.Trim();
                                                    string Comments = CommentstextBox.Text.Trim();
                                                    string BeforeDiscount = BeforeDiscounttextBox.Text;
                                                    string DiscountPercent = DiscountPercenttextBox.Text;
                                                    string DiscountRupee = DiscounttextBox.Text;
                                                    string StateTax = StateTaxTextBox.Text;
                                                    string StateTaxRupee = StateTaxRupeeTextBox.Text;
                                                    string CountyTax = CountyTaxTextBox.Text;
                                                    string CountyTaxRupee = CountyTaxRupeeTextBox.Text;
                                                    string CityTax = CityTaxTextBox.Text;
                                                    string CityTaxRupee = CityTaxRupeeTextBox.Text;
                                                    string SaleTaxdata = SaleTaxlabel.Text.Trim();
                                                    string SaleTaxrupee = SaleTaxRupeeTextBox.Text;
                                                    string ShipCharge = ShipChargetextBox.Text;
                                                    string TotalPayment = TotalPaymenttextBox.Text;
                                                    // Set to "True" only after Commit returns. It
                                                    // decides whether the success message is shown once
                                                    // the connection is closed.
                                                    string InsertSuccess = "";



                                                    // 1 lets the save go ahead. The size cap check below
                                                    // sets it to 0 to skip all database work.
                                                    int TaxFldFlg = 1;

                                                    // The four tax amount strings (state, county, city,
                                                    // sales) are not passed through Conc_Val_Str; they
                                                    // go to the database exactly as shown in their
                                                    // boxes.
                                                    BeforeDiscount = MyFunctions.Conc_Val_Str(BeforeDiscount);
                                                    DiscountPercent = MyFunctions.Conc_Val_Str(DiscountPercent);
                                                    DiscountRupee = MyFunctions.Conc_Val_Str(DiscountRupee);
                                                    StateTax = MyFunctions.Conc_Val_Str(StateTax);
                                                    CountyTax = MyFunctions.Conc_Val_Str(CountyTax);
                                                    CityTax = MyFunctions.Conc_Val_Str(CityTax);
                                                    SaleTaxdata = MyFunctions.Conc_Val_Str(SaleTaxdata);
                                                    ShipCharge = MyFunctions.Conc_Val_Str(ShipCharge);
                                                    TotalPayment = MyFunctions.Conc_Val_Str(TotalPayment);

                                                    #region Total Payment(Rs)

                                                    // A total above this literal is refused before any
                                                    // connection is opened, so nothing is written and
                                                    // the user is asked to remove a large item.
                                                    if (Convert.ToDouble(TotalPayment) > 922337203685477.5807)
                                                    {
                                                        TaxFldFlg = 0;
                                                        MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'." +
                                                            "", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    #endregion



                                                    if (TaxFldFlg == 1)
                                                    {
                                                        // The connection is opened before BeginTransaction,
                                                        // because every command below is bound to both the
                                                        // connection and this transaction.
                                                        OleDbConnection conn;
                                                        conn = new OleDbConnection(connectionString);
                                                        conn.Open();

                                                        // Start a local transaction.
                                                        OleDbTransaction objTrans = conn.BeginTransaction();

                                                        String SQlStmt, SQlStmt1, SQlStmt3;

                                                        // Only OleDbException is handled here. Other
                                                        // exception types leave this block and reach the
                                                        // outer catch of the handler.
                                                        try
                                                        {

                                                            // Update Info
                                                            SQlStmt = "UPDATE ClientsQuoteInfo SET Name = ?, Company = ?, Address = ?, Phone = ?, DueDate = ?, Comments = ?, BeforeDiscount = ?" +
                                                                ", DiscountPercent = ?, Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?" +
                                                                ", CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?, CitySalesTax = ?" +
                                                                ", SalesTaxPercent = ?, SalesTax = ?, ShippingCharges = ?" +
                                                                ", TotalPayment = ? WHERE ClientCode = ? AND SNo = ?";


                                                            // OleDb binds parameters by position, not by name,
                                                            // so the 21 AddWithValue calls must stay in the same
                                                            // order as the 21 placeholders: 19 SET values, then
                                                            // ClientCode and SNo for the WHERE clause.
                                                            OleDbCommand MyCommand1 = new OleDbCommand(SQlStmt, conn, objTrans);
                                                            MyCommand1.Parameters.AddWithValue("?", ClientName);
                                                            MyCommand1.Parameters.AddWithValue("?", ClientCompany);
                                                            MyCommand1.Parameters.AddWithValue("?", ClientAddress);
                                                            MyCommand1.Parameters.AddWithValue("?", ClientPhone);
                                                            MyCommand1.Parameters.AddWithValue("?", DueDateInStsndardFormat);
                                                            MyCommand1.Parameters.AddWithValue("?", Comments);
                                                            MyCommand1.Parameters.AddWithValue("?", BeforeDiscount);
                                                            MyCommand1.Parameters.AddWithValue("?", DiscountPercent);
                                                            MyCommand1.Parameters.AddWithValue("?", DiscountRupee);
                                                            MyCommand1.Parameters.AddWithValue("?", StateTax);
                                                            MyCommand1.Parameters.AddWithValue("?", StateTaxRupee);
                                                            MyCommand1.Parameters.AddWithValue("?", CountyTax);
                                                            MyCommand1.Parameters.AddWithValue("?", CountyTaxRupee);
                                                            MyCommand1.Parameters.AddWithValue("?", CityTax);
                                                            MyCommand1.Parameters.AddWithValue("?", CityTaxRupee);
                                                            MyCommand1.Parameters.AddWithValue("?", SaleTaxdata);
                                                            MyCommand1.Parameters.AddWithValue("?", SaleTaxrupee);
                                                            MyCommand1.Parameters.AddWithValue("?", ShipCharge);
                                                            MyCommand1.Parameters.AddWithValue("?", TotalPayment);
                                                            MyCommand1.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                                                            MyCommand1.Parameters.AddWithValue("?", SNotextBox.Text);
                                                            MyCommand1.ExecuteNonQuery();


                                                            // Delete all details concern with the Quote No in ClientsQuoteItemDetails

                                                            SQlStmt1 = "DELETE FROM ClientsQuoteItemDetails where ClientCode = ? AND SNo = ?";
                                                            // Every item row for this quote key is deleted and
                                                            // then rebuilt from the grid. Rows the user removed
                                                            // disappear, and the stored rows match the grid
                                                            // exactly.
                                                            OleDbCommand MyCommand2 = new OleDbCommand(SQlStmt1, conn, objTrans);
                                                            MyCommand2.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                                                            MyCommand2.Parameters.AddWithValue("?", SNotextBox.Text);
                                                            MyCommand2.ExecuteNonQuery();


                                                            // The same rows as validation, with the last grid
                                                            // row again left out. The line total in column 4 is
                                                            // read here as well, though it was not checked
                                                            // above.
                                                            for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                                                            {

                                                                string ItemName = QuoteDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                string Quantity = QuoteDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                string UnitPrice = QuoteDataGridView.Rows[i].Cells[3].Value.ToString();
                                                                string Total = QuoteDataGridView.Rows[i].Cells[4].Value.ToString();

                                                                Quantity = MyFunctions.Conc_Val_Str(Quantity);
                                                                UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);
                                                                Total = MyFunctions.Conc_Val_Str(Total);

                                                                // Each row is inserted inside the same transaction.
                                                                // An OleDbException on any row rolls back the header
                                                                // update and the delete as well.
                                                                SQlStmt3 = "INSERT INTO ClientsQuoteItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
                                                                OleDbCommand MyCommand3 = new OleDbCommand(SQlStmt3, conn, objTrans);
                                                                MyCommand3.Parameters.AddWithValue("?", SNotextBox.Text);
                                                                MyCommand3.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                                                                MyCommand3.Parameters.AddWithValue("?", ItemName);
                                                                MyCommand3.Parameters.AddWithValue("?", Quantity);
                                                                MyCommand3.Parameters.AddWithValue("?", UnitPrice);
                                                                MyCommand3.Parameters.AddWithValue("?", Total);
                                                                MyCommand3.ExecuteNonQuery();



                                                                // Update Itembase if new item
                                                                String SQlStmt2 = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                // Looks up the item name in ItemDetails. Any
                                                                // returned row means the item is known and nothing
                                                                // is added for it.
                                                                OleDbCommand myCmd = new OleDbCommand(SQlStmt2, conn, objTrans);
                                                                myCmd.Parameters.AddWithValue("?", ItemName.Trim());
                                                                OleDbDataReader reader = myCmd.ExecuteReader();

                                                                int exists = 0;

                                                                if (reader.Read())
                                                                {
                                                                    exists = 1;
                                                                }
                                                                else
                                                                {
                                                                    exists = 0;
                                                                }
                                                                // The reader is closed before the connection runs
                                                                // its next command inside the transaction.
                                                                reader.Close();
                                                                reader.Dispose();

                                                                //Update value if the Item Name is not persist in ItemBase
                                                                if (exists == 0)
                                                                {

                                                                    // Loads every ItemCode just to count them. For
                                                                    // example, 3 rows gives a candidate code of 4, which
                                                                    // the MAX query below then replaces.
                                                                    String SQlStmt4 = "SELECT ItemCode FROM ItemDetails";
                                                                    OleDbCommand MyCommand4 = new OleDbCommand(SQlStmt4, conn, objTrans);
                                                                    OleDbDataAdapter MyAdapter = new OleDbDataAdapter(MyCommand4);
                                                                    DataSet _dataSet = new DataSet();
                                                                    DataTable table;
                                                                    MyAdapter.Fill(_dataSet);
                                                                    table = _dataSet.Tables[0];

                                                                    int ItemCode = 0;
                                                                    string strBool = table.Rows.Count.ToString();
                                                                    if (strBool == "0")
                                                                    {
                                                                        ItemCode = 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Receives Count of the row
                                                                        ItemCode = table.Rows.Count + 1;
                                                                    }

                                                                    DateTime dt = DateTime.Now;
                                                                    string currentDate;
                                                                    // The insert date is today's date as a short date
                                                                    // string in the current culture, not the quote's
                                                                    // date.
                                                                    currentDate = dt.ToShortDateString();

                                                                    int ItemCodeFrmItem = 0;

                                                                    // The new ItemCode is MAX(ItemCode) + 1. This
                                                                    // replaces the row-count value worked out above. On
                                                                    // an empty table MAX returns DBNull and
                                                                    // ItemCodeFrmItem stays 0, so the first code
                                                                    // is 1.
                                                                    string SQlStmt5 = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
                                                                    OleDbCommand myCmd1 = new OleDbCommand(SQlStmt5, conn, objTrans);
                                                                    myCmd1.Connection = conn;
                                                                    OleDbDataReader reader1 = myCmd1.ExecuteReader();
                                                                    if (reader1.Read() && reader1["RowID"] != DBNull.Value)
                                                                    {
                                                                        ItemCodeFrmItem = Convert.ToInt32(reader1["RowID"]);
                                                                    }
                                                                    ItemCode = ItemCodeFrmItem + 1;
                                                                    reader1.Close();
                                                                    reader1.Dispose();

                                                                    // New items get the next code, the name, today's
                                                                    // date, and this row's unit price stored as
                                                                    // SaleItem.
                                                                    string SQlStmt6 = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(?, ?, ?, ?);";
                                                                    OleDbCommand MyCommand5 = new OleDbCommand(SQlStmt6, conn, objTrans);
                                                                    MyCommand5.Parameters.AddWithValue("?", ItemCode);
                                                                    MyCommand5.Parameters.AddWithValue("?", ItemName);
                                                                    MyCommand5.Parameters.AddWithValue("?", currentDate);
                                                                    MyCommand5.Parameters.AddWithValue("?", UnitPrice);
                                                                    MyCommand5.ExecuteNonQuery();
                                                                }
                                                            }

                                                            // The commit runs only after the header update, the
                                                            // delete and every row insert have succeeded, so a
                                                            // failure part way through leaves the stored quote
                                                            // unchanged.
                                                            objTrans.Commit();

                                                            InsertSuccess = "True";

                                                        }
                                                        catch (OleDbException ex)
                                                        {

                                                            // Attempt to roll back the transaction.
                                                            objTrans.Rollback();

                                                            // The original error text is matched exactly, so a
                                                            // differently worded message falls through to the
                                                            // raw display at the end.
                                                            InsertSuccess = "False";

                                                            if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                                                            {
                                                                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else if (ex.Message == "Overflow")
                                                            {
                                                                MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show(ex.Message);
                                                            }

                                                        }

                                                        // Reached after both the committed path and the
                                                        // rolled-back path. An exception that is not an
                                                        // OleDbException skips this close.
                                                        conn.Close();

                                                        conn.Dispose();

                                                        // The success message shows only when the commit
                                                        // ran; a rolled-back save has already shown its own
                                                        // error.
                                                        if (InsertSuccess == "True")
                                                        {
                                                            MessageBox.Show("Quote details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A zero or negative total stops the save without
                                                    // touching the database.
                                                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                            }
                                            else
                                            {
                                                // At least one rate is 100 or more. The same
                                                // last-wins focus order as the blank check puts the
                                                // cursor on the state box when several rates are too
                                                // high.
                                                MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                if (Convert.ToDouble(SaleTaxlabel.Text) >= 100)
                                                {
                                                    SaleTaxlabel.Focus();
                                                }

                                                if (Convert.ToDouble(CityTaxTextBox.Text) >= 100)
                                                {
                                                    CityTaxTextBox.Focus();
                                                }

                                                if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100)
                                                {
                                                    CountyTaxTextBox.Focus();
                                                }

                                                if (Convert.ToDouble(StateTaxTextBox.Text) >= 100)
                                                {
                                                    StateTaxTextBox.Focus();
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // Reached when the discount is 100 percent or more, so
                                            // the focus test below always holds on this path.
                                            MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                            {
                                                DiscountPercenttextBox.Focus();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            // Clears any selection, then selects and scrolls to the first row with
                            // a zero, as recorded in ZeroCheckRowNo.
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            //Row color             
                            for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                            {
                                QuoteDataGridView.Rows[i].Selected = false;
                            }

                            QuoteDataGridView.Rows[ZeroCheckRowNo].Selected = true;
                            QuoteDataGridView.FirstDisplayedScrollingRowIndex = ZeroCheckRowNo;
                        }
                    }
                    else
                    {
                        // Same treatment for the first row with an empty item name, quantity or
                        // unit price, as recorded in BlankValueCheck.
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        //Row color

                        for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                        {

                            QuoteDataGridView.Rows[i].Selected = false;
                        }

                        QuoteDataGridView.Rows[BlankValueCheck].Selected = true;
                        QuoteDataGridView.FirstDisplayedScrollingRowIndex = BlankValueCheck;

                    }

                }
                else
                {
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                }
            }
            catch (Exception ex)
            {
                // Catches parse failures from any Convert call in this handler, and the OleDb
                // mismatch text if it escapes unhandled. The grid row is selected only when the
                // failure came from the validation loop.
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    if (ExceptionFromDataGrid == 0)
                    {
                        for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                        {

                            QuoteDataGridView.Rows[i].Selected = false;
                        }

                        // RowNumber holds the last row whose quantity and price were both
                        // non-empty, which is the row being converted when the parse failed.
                        QuoteDataGridView.Rows[RowNumber].Selected = true;
                        QuoteDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                    }
                }

                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    // A null cell Value causes this exception in the validation loop.
                    // ItemNameBlankRowNo was set for that row just before its cells were read.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    for (int i = 0; i < QuoteDataGridView.Rows.Count - 1; i++)
                    {

                        QuoteDataGridView.Rows[i].Selected = false;
                    }

                    QuoteDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
                    QuoteDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;

                }
                else
                {
                    // Any other exception shows its own text, with no row selection.
                    MessageBox.Show(ex.Message);
                }


            }
        }

        /// <summary>
        /// After a Yes, it stamps today's date as CancelDate and sets Status to 2 for the quote
        /// keyed by ClientCode and SNo, then closes the form on success. A No does nothing.
        /// </summary>
        private void CancelDocbutton_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("Would you like to cancel the record? \n\nBy canceling, will not display for delivery order and invoice.",
                                                        "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {

                    OleDbConnection conn;
                    conn = new OleDbConnection(connectionString);
                    // Opening the connection is outside the inner try, so a failure here is caught
                    // by the outer catch and shows the raw message.
                    conn.Open();

                    // Start a local transaction.
                    OleDbTransaction objTrans = conn.BeginTransaction();
                    String SQlStmt;

                    string InsertSuccess = "";

                    // Today's date without time, written as a short date string in the current
                    // culture.
                    string cancelDate = DateTime.Now.Date.ToShortDateString();

                    try
                    {
                        // Only the header row changes. The quote's item rows in
                        // ClientsQuoteItemDetails stay as they are.
                        SQlStmt = "UPDATE ClientsQuoteInfo SET CancelDate = ?, Status = 2 WHERE ClientCode = ? AND SNo = ?";
                        OleDbCommand MyCommand1 = new OleDbCommand(SQlStmt, conn, objTrans);
                        MyCommand1.Parameters.AddWithValue("?", cancelDate);
                        MyCommand1.Parameters.AddWithValue("?", ClientCodeTextBox.Text);
                        MyCommand1.Parameters.AddWithValue("?", SNotextBox.Text);
                        MyCommand1.ExecuteNonQuery();



                        // There is a single statement, but it still runs inside a transaction, so
                        // a failure rolls back and the form stays open.
                        objTrans.Commit();

                        InsertSuccess = "True";

                    }
                    catch (OleDbException ex)
                    {

                        // Attempt to roll back the transaction.
                        objTrans.Rollback();

                        InsertSuccess = "False";

                        MessageBox.Show(ex.Message);

                    }

                    conn.Close();

                    conn.Dispose();

                    // The form closes only after a committed cancel; after a rollback the user
                    // sees the error and can try again.
                    if (InsertSuccess == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the discount, the four tax amounts and the total from the rate boxes and
        /// BeforeDiscounttextBox, and writes each result back formatted. Blank discount and tax
        /// rates count as 0 only locally, but a blank ship charge box is filled with "0.00". Any
        /// parse failure is swallowed: boxes written before it keep their new values and later
        /// boxes stay unchanged.
        /// </summary>
        public void TotalPayments()
        {
            try
            {
                // Local copies let blank rates count as zero without writing "0.00" into those
                // boxes.
                string DiscountPercent = DiscountPercenttextBox.Text;
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;


                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercent = "0.00";
                }

                if (StateTaxTextBox.Text == "")
                {
                    StateTax = "0.00";
                }

                if (CountyTaxTextBox.Text == "")
                {
                    CountyTax = "0.00";
                }

                if (CityTaxTextBox.Text == "")
                {
                    CityTax = "0.00";
                }

                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }


                // The discount is a percentage of the pre-discount amount: 10 percent of 1000
                // gives 100, shown as "100.00".
                double DiscountVal = Convert.ToDouble(DiscountPercent) / 100 * Convert.ToDouble(BeforeDiscounttextBox.Text);
                // The "0,0.00" format forces at least two integer digits and group separators: 5
                // becomes "05.00", and 1234.5 becomes "1,234.50".
                DiscounttextBox.Text = String.Format("{0:0,0.00}", DiscountVal);


                // Each tax uses the discounted base, read back from the discount box just written,
                // so the discount must be computed first. For example, 5 percent of (1000 - 100)
                // gives 45.
                double StateSalesTax = Convert.ToDouble(StateTax) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", StateSalesTax);


                double CountySalesTax = Convert.ToDouble(CountyTax) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CountySalesTax);


                double CitySalesTax = Convert.ToDouble(CityTax) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", CitySalesTax);


                // SaleTaxlabel gets no blank default. Empty text throws here, and the empty catch
                // leaves the sales tax and total boxes unchanged.
                double SalesTax = Convert.ToDouble(SaleTaxlabel.Text) / 100 * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", SalesTax);

                // The total adds only the SaleTaxlabel amount and shipping to the discounted base.
                // For example, 1000 - 100 + 72 + 0 = 972, shown as "972.00".
                double TotalPayment = Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)
                    + Convert.ToDouble(SaleTaxRupeeTextBox.Text) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", TotalPayment);
            }
            catch
            {
            }
        }
    }
}
