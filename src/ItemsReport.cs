/*
 * Fills an item report grid on a Windows Forms window from an OLE DB database queried with
 * Access-style #date# literals. It lists line items from client delivery orders, client invoices,
 * purchase deliveries and purchase invoices whose header date falls in a chosen range.
 * DisplayReport reads two date pickers, an item combo box and a checked list with three entries,
 * and uses them to pick one of fourteen hard-wired branches. In each branch it runs a date query
 * on each chosen header table, then a per-header item query on the same open connection, adding
 * one numbered grid row per item line. After the connection closes, the grid's sold and purchased
 * quantity columns are summed into two text boxes, and the print, Excel and mail controls are
 * switched on or off to match.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TaldeVio
{
    public partial class ItemsReport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the grid from scratch on each call. The three checked-list entries choose row
        /// sets. Entry 0 adds client delivery-order and invoice headers whose Status is not 2.
        /// Entry 1 adds the same from the two purchase header tables. Entry 2 adds headers from all
        /// four tables whose Status is 2. A table wanted by both its own entry and entry 2 is
        /// queried once, with no Status condition. Combo index 0 lists every item; any other index
        /// keeps only item lines whose Details equals the chosen text. top_five matters only when
        /// index 0 is chosen and all three entries are checked.
        /// </summary>
        public void DisplayReport(bool top_five = false)
        {
            // Opening the connection, every query and every conversion all run inside this try.
            // The first exception stops the report where it is, and the catch at the end shows its
            // message. Any rows already added stay in the grid.
            try
            {
                // CheckedItems.Count is positive when any entry is checked. The branches below
                // test only entries 0, 1 and 2 with GetItemChecked, which throws if the list has
                // fewer than three entries. With nothing checked, the else part near the end shows
                // a prompt and does not touch the grid.
                if (checkedListBox.CheckedItems.Count > 0)
                {
                    // The date literals, QuoteDate parsing and the 0.00 number formats below all
                    // read the culture in effect on this thread, so this call comes before any of
                    // them.
                    MyFunctions.set_english_culture();

                    // The display button stays disabled while the queries run. It is enabled again
                    // after the connection has been closed, once the branches are done.
                    DisplyReptbutton.Enabled = false;
                    // Runs before the grid is cleared and before any QDate below is formatted with
                    // DateString.
                    DateFormatMethod();

                    // Clearing first means each call shows only this run's rows, and the numbering
                    // in the first column restarts at 1.
                    ItemSelectionDataGridView.Rows.Clear();

                    // A running row number shared by every branch and every table. It is
                    // incremented before each Rows.Add, so numbering continues from one table to
                    // the next. Example: two delivery-order lines get 1 and 2, and the first
                    // invoice line after them gets 3.
                    int Total = 0;
                    System.Globalization.CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");

                    string DateFormat = "MM/dd/yyyy HH:mm:ss";
                    DateFormat = "yyyy-MM-dd"; // ignore above sting

                    // Formatting to the year-month-day pattern and parsing back drops the time of
                    // day. A picker value with an afternoon time therefore becomes midnight of the
                    // same day.
                    string USFromDate1 = FromdateTimePicker.Value.ToString(DateFormat);
                    string USToDate1 = TodateTimePicker.Value.ToString(DateFormat);

                    // fromdate and todate are the two picked days at 00:00. They are used only
                    // inside the SQL date literals below; no row is filtered by date in code.
                    DateTime fromdate = System.Convert.ToDateTime(USFromDate1);
                    DateTime todate = System.Convert.ToDateTime(USToDate1);

                    // Every Rows.Add below puts Total, an int, in the first column, so that column
                    // is declared as holding Int32 values.
                    ItemSelectionDataGridView.Columns[0].ValueType = typeof(System.Int32);
                    // Access Connectivity API

                    System.Data.OleDb.OleDbConnection Conn = new System.Data.OleDb.OleDbConnection(connectionString);
                    // One connection is opened here and shared by every command in the chosen
                    // branch. Each item command runs while the header reader on this connection is
                    // still open. The connection is closed and disposed after the branches.
                    Conn.Open();

                    // no filter without new adding
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == false && checkedListBox.GetItemChecked(2) == false)
                    {
                        // Index 0 with only entry 0 checked: client delivery-order headers in the
                        // range whose Status is not 2, then client invoice headers with the same
                        // condition. Dates go into #...# literals as MM/dd/yy. In a .NET custom
                        // format the slash stands for the current culture's date separator, so the
                        // literal's exact text depends on that culture. Both comparisons are
                        // inclusive, so headers dated on either picked day at midnight match.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        // The outer reader walks the header rows forward once and stays open while
                        // each header's item lines are fetched.
                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        // One pass per header: read its number, date and status, then add one grid
                        // row per item line that carries the same SNo.
                        while (SQLRecordset1.Read())
                        {
                            // SNo is read as text and passed as the item query's only parameter.
                            // The match therefore depends on the provider comparing this text with
                            // the item table's SNo column.
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            // QuoteDate goes to text and back, and both steps use the current
                            // culture. A DBNull date becomes an empty string, which
                            // Convert.ToDateTime rejects with a FormatException, ending the report
                            // in the catch block.
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            // QDate is the display date for every item row of this header. It is
                            // built once per header with the pattern held in DateString.
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            // Status is compared as text. "0" and "1" label the header Sold. Any
                            // other value, including a DBNull that turns into an empty string,
                            // labels it Returned. All item rows of the header share this label.
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Item lines for the current header. OLE DB binds each ? placeholder
                            // by position, not by the @ name passed to AddWithValue, so the one
                            // parameter added below fills the one placeholder.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            // QuoteNo is added as a string parameter; the name @SNo has no effect
                            // on the binding.
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            // The inner reader runs on the same connection while the outer reader
                            // is still positioned on the current header.
                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                // Fixed "0.00" text that fills the other quantity column of a
                                // sales-side row. Here the real quantity goes fourth and this
                                // filler fifth; purchase rows below reverse the two.
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                // Incremented before the add, so the first row of a run gets 1,
                                // not 0.
                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            // The inner reader is closed and disposed before the outer reader
                            // moves on, so the next header's item command starts with no reader
                            // left open from this one.
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        // The header reader is closed before SQLRecordset1 is pointed at the
                        // invoice headers below.
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Second table of this branch: client invoice headers in the same range
                        // with Status not 2. Their item rows come after all delivery-order rows
                        // and continue the Total numbering.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        // The variable is reused for the invoice header reader; the earlier reader
                        // was closed just above.
                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            // Same per-header date conversion as for delivery orders: a DBNull or
                            // unparsable QuoteDate ends the report.
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Client invoice item lines are read from the table named
                            // ClientsInvoceItemDetails and matched on the header's SNo text.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            // Single positional parameter, as in the delivery-order item query.
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                // Document type shown for rows from client invoices;
                                // delivery-order rows above show Delivery Order.
                                string QuotationType = "Invoice";

                                Total++;
                                // Same layout as delivery-order rows: quantity fourth, filler
                                // fifth, so invoice quantities feed the same total as
                                // delivery-order quantities.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            // Closed before the next invoice header is read.
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        // Last table of this branch; nothing else reads from the connection until
                        // it is closed after the branches.
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Index 0 with only entry 1 checked: purchase delivery headers, then purchase
                    // invoice headers, both in range with Status not 2. No client table is read.
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == false && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == false)
                    {
                        // Purchase delivery headers in the inclusive date range whose Status is
                        // not 2.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        // The header reader stays open while each header's purchase delivery items
                        // are read.
                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            // A purchase header's date goes through the same text round trip, with
                            // the same exception if it is DBNull.
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // For purchase headers, "0" and "1" give Purchased instead of Sold;
                            // every other value still gives Returned.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery item lines for this header, matched by the same
                            // positional SNo parameter.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            // The only parameter; its name does not matter for the ? binding.
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                // For purchase rows the filler comes before the quantity, so the
                                // quantity lands in the fifth column and the fourth holds 0.00.
                                // This swap is what sends purchase quantities to a different total
                                // at the end than sales quantities.
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Example: a purchase delivery line with Quantity 4 is added as
                                // number, Details, QDate, "0.00", "4.00", "Purchase Delivery",
                                // status.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            // Inner reader closed before the next purchase delivery header.
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        // Header reader closed before the purchase invoice query reuses the
                        // variable.
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers follow, with the same range and Status
                        // condition. Their rows are numbered after the purchase delivery rows.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            // Same date conversion per purchase invoice header.
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Same text test: 0 or 1 is Purchased, anything else is Returned.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice item lines, matched by SNo in the same way as the
                            // other three item tables.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                // Rows from this table are typed Purchase Invoice.
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout again: filler fourth, quantity fifth.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        // End of this branch's reads.
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Index 0 with only entry 2 checked: all four header tables, each limited to
                    // Status = 2. They are read in the order client delivery orders, client
                    // invoices, purchase deliveries, purchase invoices.
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == false && checkedListBox.GetItemChecked(1) == false && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Only client delivery-order headers whose Status equals 2 are read,
                        // within the same inclusive date range.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // The query only returns Status 2, so the text read is "2" and every
                            // row here is labelled Returned.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Items of each returned delivery order, with no item-name condition
                            // because index 0 is chosen.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Delivery-order rows keep the sales layout even when returned, so
                                // their quantities count toward the same total as sold quantities.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers with Status = 2; their rows also use the sales
                        // layout and the Returned label.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Again always Returned, since only Status 2 headers come back.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice item lines of each returned invoice.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                // Sales layout, type Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Purchase delivery headers with Status = 2. Their rows switch to the
                        // purchase layout, so their quantities go to the other total.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Purchased is not reached here because every header read has Status
                            // 2.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout: filler fourth, quantity fifth.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Last table of this branch: purchase invoice headers with Status = 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Same outcome as above: Returned for every header from this query.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Rows typed Purchase Invoice in the purchase layout.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        // After this the branch ends and the connection is closed below.
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Index 0 with entries 0 and 1 checked and entry 2 clear: all four header
                    // tables with Status not 2, client tables first. The rows equal those of the
                    // entry-0-only branch followed by those of the entry-1-only branch.
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == false)
                    {
                        // Client delivery-order headers, Status not 2.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Delivery-order items per header, with no name condition.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Sales layout; numbering starts at 1 here and runs on through all
                                // four tables.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers, Status not 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice item lines for each header, from ClientsInvoceItemDetails.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers, Status not 2; from here on rows use the
                        // purchase layout.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery items per header.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout: filler fourth, quantity fifth.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers, Status not 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice items per header.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        // End of this branch.
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Index 0 with entries 0 and 2 checked. The two client tables are read with no
                    // Status condition, because entry 0 takes Status other than 2 and entry 2
                    // takes Status 2. The two purchase tables, wanted only by entry 2, are limited
                    // to Status = 2.
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == false && checkedListBox.GetItemChecked(2) == true)
                    {
                        // No Status condition: every client delivery-order header in the range is
                        // listed.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // With every status present, each header is labelled Sold for 0 or 1
                            // and Returned otherwise.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers in the range, any status.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Same per-header labelling for invoices.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Purchase delivery headers limited to Status = 2, so only returned
                        // purchase deliveries appear in this branch.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Always Returned here because of the Status = 2 condition.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout for these returned deliveries.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers limited to Status = 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Always Returned, as above.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Index 0 with entries 1 and 2 checked: the mirror of the previous branch.
                    // Client tables are limited to Status = 2, and purchase tables take every
                    // status.
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == false && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Only returned client delivery orders, Status = 2.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Every header here yields Returned.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Only returned client invoices, Status = 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Every header here yields Returned.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers in the range with no Status condition.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Purchased for 0 or 1, Returned for any other value.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout for all purchase delivery rows.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers in the range with no Status condition.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            // Same labelling for purchase invoices.
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Index 0 with all three entries checked: all four tables with no Status
                    // condition. This is the only branch where top_five has any effect.
                    if (ItemNamecomboBox.SelectedIndex == 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Default first query: client delivery-order headers in the date range,
                        // any status.
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        
                        //limit 10	
                        if (top_five)
                            SQLQuery = "SELECT TOP 10 * FROM [ClientsDeliveryOrderInfo] ORDER BY [id] DESC";

                        // When top_five is true, SQLQuery now holds the ten
                        // ClientsDeliveryOrderInfo rows with the highest id, with every column and
                        // no date condition. The loop below still reads SNo, QuoteDate and Status
                        // by name. Only this first table changes: client invoices and both
                        // purchase tables below still use the date range. The limit counts
                        // headers, and each header may add several item rows.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        // In top_five mode headers arrive in descending id order. Otherwise the
                        // query has no ORDER BY and rows come in the provider's order.
                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Item lines for each header, whether it came from the date query or
                            // the top-ten query.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Client invoice headers in the range, any status, whatever top_five is.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice item lines per header.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers in the range, any status.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery item lines per header.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers in the range, any status.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice item lines per header.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        // Last of the unfiltered branches; the filtered ones below use the same
                        // table combinations.
                        SQLRecordset1.Dispose();
                    }
                    // with filter
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == false && checkedListBox.GetItemChecked(2) == false)
                    {
                        // The item name every item line must equal in its Details column, trimmed
                        // of surrounding spaces. If nothing is selected, SelectedIndex is -1,
                        // which also leads to these branches, and SelectedItem.ToString() throws a
                        // NullReferenceException that the catch block reports.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding filter
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        // The header query itself has no item condition, so headers without a
                        // matching line are read but add no rows.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Two positional placeholders. OLE DB fills them in the order the
                            // parameters are added, so SNo must be added before the item name.
                            // Swapping the two AddWithValue calls would compare SNo with the item
                            // name and Details with the header number.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            // First parameter, bound to SNo=?.
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            // Second parameter, bound to Details=?; only lines whose Details equal
                            // the trimmed combo text are returned.
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            // Usually yields zero or a few lines per header, depending on how many
                            // lines of this header carry the chosen item.
                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Details in the row is the matched item name as stored, so every
                                // row of a filtered run shows the same item.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers, Status not 2; their item lines get the same name
                        // condition.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice item lines limited to the chosen item, with the parameters
                            // in SNo, then Details order.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            // Second positional value for Details=?.
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                // Sales layout, so filtered invoice quantities count toward the
                                // same total as delivery-order ones.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        // End of the filtered entry-0-only branch.
                        SQLRecordset1.Dispose();
                    }
                    // Filtered, entry 1 only: the two purchase tables with Status not 2, item
                    // lines limited to the chosen name.
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == false && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == false)
                    {
                        // Same trimmed combo text, with the same null case when nothing is
                        // selected.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding filter
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery lines of this header that carry the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            // Added second to fill the second placeholder.
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout: filler fourth, quantity fifth.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers, Status not 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice lines of this header with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Filtered, entry 2 only: all four tables with Status = 2, so every row is
                    // labelled Returned.
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == false && checkedListBox.GetItemChecked(1) == false && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Item name used for all four item queries in this branch.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding filter
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        // Returned client delivery orders in the range.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Lines of the returned delivery order that carry the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Sales layout with the Returned label.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Returned client invoices in the range.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Lines of the returned invoice with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Returned purchase deliveries in the range.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Lines of the returned purchase delivery with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout with the Returned label.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Returned purchase invoices in the range.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Lines of the returned purchase invoice with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Last rows of this branch; purchase layout.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Filtered, entries 0 and 1: all four tables with Status not 2, limited to the
                    // chosen item.
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == false)
                    {
                        // Item name shared by the four item queries below.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        // Client delivery-order headers, Status not 2.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Delivery-order lines with the chosen item, SNo bound first.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Sales layout.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers, Status not 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers, Status not 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout from here to the end of the branch.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers, Status not 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status <> 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Filtered, entries 0 and 2: client tables with any status and purchase tables
                    // with Status = 2, item lines limited to the chosen name.
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == false && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Item name for the four item queries below.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        // The client delivery-order query has no Status condition in this branch.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Delivery-order lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Sales layout, labelled Sold or Returned per header.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers with no Status condition.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers limited to Status = 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Returned purchase delivery lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout, always labelled Returned here.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers limited to Status = 2.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Returned purchase invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, always labelled Returned here.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Filtered, entries 1 and 2: client tables limited to Status = 2 and purchase
                    // tables with any status, item lines limited to the chosen name.
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == false && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Item name for the four item queries below.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        // Only returned client delivery orders.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Returned delivery-order lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Sales layout, always Returned in this branch.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Only returned client invoices.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status = 2";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Returned invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers with no Status condition.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout, labelled Purchased or Returned per header.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers with no Status condition.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                    }
                    // Filtered, all three entries: all four tables with any status, limited to the
                    // chosen item. top_five is not read here, so with an item chosen the date
                    // range always applies.
                    if (ItemNamecomboBox.SelectedIndex != 0 && checkedListBox.GetItemChecked(0) == true && checkedListBox.GetItemChecked(1) == true && checkedListBox.GetItemChecked(2) == true)
                    {
                        // Item name for all four item queries below.
                        string ItemNameString = ItemNamecomboBox.SelectedItem.ToString().Trim();

                        // New adding
                        string SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsDeliveryOrderInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        // Client delivery-order headers in the range, any status.
                        System.Data.OleDb.OleDbCommand DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        System.Data.OleDb.OleDbDataReader SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Delivery-order lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsDeliveryOrderItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Delivery Order";

                                Total++;
                                // Sales layout.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();
                        // Client invoice headers in the range, any status.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM ClientsInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Sold";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM ClientsInvoceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string Catg = "0.00";
                                string QuotationType = "Invoice";

                                Total++;
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, String.Format("{0:0.00}", Quantity), Catg, QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase delivery headers in the range, any status.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseDeliveryInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase delivery lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseDeliveryItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Delivery";

                                Total++;
                                // Purchase layout.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        SQLRecordset1.Dispose();

                        // Purchase invoice headers in the range, any status.
                        SQLQuery = "SELECT SNo, QuoteDate, Status FROM PurchaseInvoiceInfo WHERE QuoteDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND QuoteDate<=#" + todate.ToString("MM/dd/yy") + "#";
                        DBCommand1 = new System.Data.OleDb.OleDbCommand(SQLQuery, Conn);
                        DBCommand1.Connection = Conn;

                        SQLRecordset1 = DBCommand1.ExecuteReader();
                        while (SQLRecordset1.Read())
                        {
                            string QuoteNo = SQLRecordset1["SNo"].ToString();

                            string quoteDateString = null;
                            quoteDateString = SQLRecordset1["QuoteDate"].ToString();
                            DateTime quoteDate = System.Convert.ToDateTime(quoteDateString);
                            string QDate = quoteDate.ToString(DateString);

                            string Status = "";
                            string OrderStatus = SQLRecordset1["Status"].ToString();
                            if (OrderStatus == "0" || OrderStatus == "1")
                            {
                                Status = "Purchased";
                            }
                            else
                            {
                                Status = "Returned";
                            }

                            // Purchase invoice lines with the chosen item.
                            string SQLQuery2 = "SELECT * FROM PurchaseInvoiceItemDetails WHERE SNo=? AND Details=?";
                            System.Data.OleDb.OleDbCommand DBCommand2 = new System.Data.OleDb.OleDbCommand(SQLQuery2, Conn);
                            DBCommand2.Connection = Conn;
                            DBCommand2.Parameters.AddWithValue("@SNo", QuoteNo);
                            DBCommand2.Parameters.AddWithValue("@Details", ItemNameString);

                            System.Data.OleDb.OleDbDataReader SQLRecordset2 = DBCommand2.ExecuteReader();
                            while (SQLRecordset2.Read())
                            {
                                string Catg = "0.00";
                                double Quantity = System.Convert.ToDouble(SQLRecordset2["Quantity"]);
                                string QuotationType = "Purchase Invoice";

                                Total++;
                                // Purchase layout, type Purchase Invoice.
                                ItemSelectionDataGridView.Rows.Add(Total, SQLRecordset2["Details"].ToString(), QDate, Catg, String.Format("{0:0.00}", Quantity), QuotationType, Status);
                            }
                            SQLRecordset2.Close();
                            SQLRecordset2.Dispose();
                        }
                        SQLRecordset1.Close();
                        // End of the last branch; at most one of the fourteen branches ran.
                        SQLRecordset1.Dispose();
                    }
                    // Reached after whichever branch ran. It is also reached directly if none
                    // matched, for example when only an entry beyond the first three is checked.
                    Conn.Close();
                    Conn.Dispose();
                    // Re-enabled only after the connection is released.
                    DisplyReptbutton.Enabled = true;
                    // Zero rows means no branch added anything, either because no item line
                    // matched or because no branch applied.
                    if (ItemSelectionDataGridView.Rows.Count > 0)
                    {
                        // The two sums start at zero for each run.
                        double TotalSold = 0, TotalPur = 0;
                        // Visits every grid row. Each row holds its quantity in one quantity
                        // position and the text 0.00 in the other, so it adds to only one of the
                        // two sums.
                        for (int i = 0; i < (ItemSelectionDataGridView.Rows.Count); i++)
                        {
                            TotalSold += System.Convert.ToDouble(ItemSelectionDataGridView.Rows[i].Cells["QuantitySold"].Value);
                            // Reads the cell by column name QuantityPurchased, in the same way.
                            TotalPur += System.Convert.ToDouble(ItemSelectionDataGridView.Rows[i].Cells["QuantityPurchased"].Value);
                        }

                        // Shown with two decimals. Example: sums of 3.5 and 4 appear as 3.50 and
                        // 4.00.
                        SoldtextBox.Text = String.Format("{0:0.00}", TotalSold);
                        PurchasedtextBox.Text = String.Format("{0:0.00}", TotalPur);

                        // With rows present, the print, Excel and mail controls get the print_n,
                        // excel_n and mail images.
                        Printbutton.Image = global::TaldeVio.Properties.Resources.print_n;
                        Excelbutton.Image = global::TaldeVio.Properties.Resources.excel_n;
                        pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail;

                        // The output controls are enabled only when the grid has rows.
                        pictureBox_MAIL.Enabled = true;
                        Printbutton.Enabled = true;
                        Excelbutton.Enabled = true;
                    }
                    else
                    {
                        // No rows: both totals are reset to 0.00 so no figures from an earlier run
                        // remain.
                        SoldtextBox.Text = "0.00";
                        PurchasedtextBox.Text = "0.00";

                        // The print_d, excel_d and mail_d images replace the others while there is
                        // nothing to output.
                        Printbutton.Image = global::TaldeVio.Properties.Resources.print_d;
                        Excelbutton.Image = global::TaldeVio.Properties.Resources.excel_d;
                        pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_d;

                        // Disabled together so none of the three outputs can run on an empty grid.
                        pictureBox_MAIL.Enabled = false;
                        Printbutton.Enabled = false;
                        Excelbutton.Enabled = false;
                        // Shown after the controls are reset, once the connection is already
                        // closed.
                        MessageBox.Show("No record found.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    // With no entry checked, nothing is queried and the grid is left as it was.
                    // The output controls are reset only if the grid is already empty, so rows
                    // from an earlier run stay usable.
                    if (ItemSelectionDataGridView.Rows.Count == 0)
                    {
                        // Totals are cleared only in the empty-grid case.
                        SoldtextBox.Text = "0.00";
                        PurchasedtextBox.Text = "0.00";

                        Printbutton.Image = global::TaldeVio.Properties.Resources.print_d;
                        Excelbutton.Image = global::TaldeVio.Properties.Resources.excel_d;
                        pictureBox_MAIL.Image = global::TaldeVio.Properties.Resources.mail_d;

                        pictureBox_MAIL.Enabled = false;
                        Printbutton.Enabled = false;
                        Excelbutton.Enabled = false;
                    }
                    // The prompt appears whether or not the grid was empty.
                    MessageBox.Show("Please select status of item to display report.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the controls, the connection, a query or a conversion is
                // shown as its message text only.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
