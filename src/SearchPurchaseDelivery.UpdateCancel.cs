/*
 * Saves edits to a purchase delivery order, cancels one, and recalculates its discount, tax and
 * total fields, keeping item stock counts in step with the saved lines. Updatebutton_Click checks
 * the grid rows and header fields in a fixed order. When every check passes, it runs one OleDb
 * transaction that reverses the stock quantities held in ProductsName and ProductQty, rewrites the
 * header row, replaces every item line from the grid and adds the new quantities back. After a
 * commit it refills those two lists from the grid, so the next update or a CancelDocbutton_Click
 * reverses exactly what was last saved. CancelDocbutton_Click marks the order cancelled, reopens
 * its linked purchase orders and moves the listed quantities from QtyBought1 to PurQtyReturned,
 * while TotalPayments derives the money fields whose text the update stores.
 */
using MyDLL.Classes;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SearchPurchaseDelivery : Form
    {
        /// <summary>
        /// Validation failures each show one message and stop the method, and no database work
        /// starts until all of them pass. The checks run in this order: an empty grid, blank cells,
        /// zero values, non-numeric Quantity, non-numeric Unit Price, due date, discount, tax
        /// rates, total and then the amount limit. Exceptions thrown before the transaction opens
        /// are turned into user messages by the outer catch at the end.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // The address fields are read first and saved as they are. Only BillTo is trimmed,
                // and it goes to BuyerDetails, while not_show goes to AddOtherAddress as a bool
                // parameter.
                string BillTo = this.textBox_buyer_add.Text;
                BillTo = BillTo.Trim();
                bool not_show = this.checkBox_Add_Address.Checked;
                string title = this.textBox_add_title.Text;
                string text = this.textBox_new_add.Text;
                if (this.DiscountPercenttextBox.Text == "")
                {
                    this.DiscountPercenttextBox.Text = "0.00";
                }
                // These two calls run before the date pickers and money boxes are read below, so
                // any text they set is what the checks and the save use. Keep them ahead of the
                // reads.
                this.BeforeDiscountRupee();
                this.DateFormatMethod();
                // Each flag starts at 0 and stays 1 once any row fails its check. The grid loop
                // only records failures, and the nested ifs after it report just the first failing
                // kind.
                int intLgValue = 0;
                int intAlphaValue = 0;
                int intItemBlank = 0;
                int intBlankValue = 0;
                // These hold the index of the first row that failed, so the message branches can
                // select it and scroll to it. They stay 0 when no row fails.
                int number_row_blank = 0;
                int intzeroQty = 0;
                int intzeroCost = 0;
                int number_row_zero = 0;
                // Every grid loop in this method stops at Rows.Count - 1, so the last grid row is
                // never read or saved.
                for (int br = 0; br < this.PurDelOrderDataGridView.Rows.Count - 1; br++)
                {
                    // This is set before any cell is read. A null cell Value makes ToString throw
                    // NullReferenceException, and the outer catch then highlights the row this
                    // field points at.
                    this.ItemNameBlankRowNo = br;
                    // Column 1 is treated as the item name, column 2 as the quantity and column 3
                    // as the unit price, matching the messages and the INSERT further down.
                    string stritemName = this.PurDelOrderDataGridView.Rows[br].Cells[1].Value.ToString().Trim();
                    string strLgValue = this.PurDelOrderDataGridView.Rows[br].Cells[2].Value.ToString().Trim();
                    string strAlphaValue = this.PurDelOrderDataGridView.Rows[br].Cells[3].Value.ToString().Trim();
                    strLgValue = MyFunctions.Conc_Val_Str(strLgValue);
                    strAlphaValue = MyFunctions.Conc_Val_Str(strAlphaValue);
                    // A row counts as blank when any of the three strings is empty after trimming
                    // and Conc_Val_Str. Only the first blank row is kept: with rows 2 and 4 blank,
                    // number_row_blank ends as 2.
                    if ((stritemName == "") || (strLgValue == "") || (strAlphaValue == ""))
                    {
                        if (intBlankValue == 0)
                        {
                            intBlankValue = 1;
                            number_row_blank = br;
                        }
                        intItemBlank = 1;
                    }
                    // The zero and character checks need both numbers present. A row skipped here
                    // has already been flagged as blank above.
                    if ((strLgValue != "") && (strAlphaValue != ""))
                    {
                        this.RowNumber = br;
                        if ((Convert.ToDouble(strLgValue) == 0.0) || (Convert.ToDouble(strAlphaValue) == 0.0))
                        {
                            if (intzeroCost == 0)
                            {
                                intzeroCost = 1;
                                number_row_zero = br;
                            }
                            intzeroQty = 1;
                        }
                        // Any character in the column 2 string other than a digit or '.' sets
                        // intAlphaValue, which is reported as a non-numeric Quantity. For example,
                        // -3 parses and is not zero, but the '-' fails this loop, so negative
                        // quantities are refused.
                        for (int i = 0; i < strLgValue.Length; i++)
                        {
                            if ((strLgValue[i].ToString() != "1") && (strLgValue[i].ToString() != "2") && (strLgValue[i].ToString() != "3") && (strLgValue[i].ToString() != "4") && (strLgValue[i].ToString() != "5") && (strLgValue[i].ToString() != "6") && (strLgValue[i].ToString() != "7") && (strLgValue[i].ToString() != "8") && (strLgValue[i].ToString() != "9") && (strLgValue[i].ToString() != "0") && (strLgValue[i].ToString() != "."))
                            {
                                intAlphaValue = 1;
                            }
                        }
                        // Column 3 also accepts ',', so 1,250.00 passes while -5 sets intLgValue,
                        // which is reported as a non-numeric Unit Price.
                        for (int i = 0; i < strAlphaValue.Length; i++)
                        {
                            if ((strAlphaValue[i].ToString() != "1") && (strAlphaValue[i].ToString() != "2") && (strAlphaValue[i].ToString() != "3") && (strAlphaValue[i].ToString() != "4") && (strAlphaValue[i].ToString() != "5") && (strAlphaValue[i].ToString() != "6") && (strAlphaValue[i].ToString() != "7") && (strAlphaValue[i].ToString() != "8") && (strAlphaValue[i].ToString() != "9") && (strAlphaValue[i].ToString() != "0") && (strAlphaValue[i].ToString() != ".") && (strAlphaValue[i].ToString() != ","))
                            {
                                intLgValue = 1;
                            }
                        }
                    }
                }
                // More than one row means at least one row besides the skipped last row exists.
                // Otherwise the user is sent to ItemSelectionbutton.
                if (this.PurDelOrderDataGridView.Rows.Count > 1)
                {
                    // Once the grid loop has finished, this is set to 1. The outer catch
                    // highlights RowNumber only while the field is 0, so a format error in the
                    // header fields after this point does not select a grid row.
                    this.ExceptionFromDataGrid = 1;
                    if (intItemBlank == 0)
                    {
                        if (intzeroCost == 0)
                        {
                            if (intAlphaValue == 0)
                            {
                                if (intLgValue == 0)
                                {
                                    MyFunctions.set_english_culture();
                                    // The order date is parsed from the dateTimePicker text with
                                    // the DateString pattern. Text that does not match makes
                                    // ParseExact throw FormatException, which the outer catch
                                    // reports as an invalid format. The due date is saved as
                                    // yyyy-MM-dd text in start_datedata.
                                    DateTime dt_picker = this.DueDateTimePicker.Value;
                                    String strfomater = "yyyy-MM-dd";
                                    String dtvalue = Convert.ToString(this.dateTimePicker.Text);
                                    DateTime dt_myDate = DateTime.ParseExact(dtvalue, DateString, null);
                                    string start_datedata = dt_picker.ToString(strfomater);
                                    int intdate = 0;
                                    // A negative Compare result means the due date is earlier than
                                    // the order date. Yes keeps intdate at 0 and goes on, while No
                                    // sets it to 1 and the method ends without another message.
                                    if (DateTime.Compare(dt_picker, dt_myDate) < 0)
                                    {
                                        DialogResult saveresult = MessageBox.Show("Due Date is less than the Purchase Delivery Order Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (saveresult == DialogResult.Yes)
                                        {
                                            intdate = 0;
                                        }
                                        if (saveresult == DialogResult.No)
                                        {
                                            intdate = 1;
                                        }
                                    }
                                    if (intdate == 0)
                                    {
                                        // Only the upper bound is tested here: 100 or more shows
                                        // the discount message, while any lower value, including a
                                        // negative one, goes on to the tax checks.
                                        if (Convert.ToDouble(this.DiscountPercenttextBox.Text) < 100.0)
                                        {
                                            // One message covers every empty tax box. The focus
                                            // calls run for Sale, City, County and then State, so
                                            // the last empty box in that order keeps the focus:
                                            // with City and State both empty, State ends up
                                            // focused.
                                            if (this.StateTaxTextBox.Text == "" || this.CountyTaxTextBox.Text == "" || this.CityTaxTextBox.Text == "" || this.SaleTaxlabel.Text == "")
                                            {
                                                MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                if (this.SaleTaxlabel.Text == "")
                                                {
                                                    this.SaleTaxlabel.Focus();
                                                }
                                                if (this.CityTaxTextBox.Text == "")
                                                {
                                                    this.CityTaxTextBox.Focus();
                                                }
                                                if (this.CountyTaxTextBox.Text == "")
                                                {
                                                    this.CountyTaxTextBox.Focus();
                                                }
                                                if (this.StateTaxTextBox.Text == "")
                                                {
                                                    this.StateTaxTextBox.Focus();
                                                }
                                            }
                                            else if (Convert.ToDouble(this.StateTaxTextBox.Text) < 100.0 && Convert.ToDouble(this.CountyTaxTextBox.Text) < 100.0 && Convert.ToDouble(this.CityTaxTextBox.Text) < 100.0 && Convert.ToDouble(this.SaleTaxlabel.Text) < 100.0)
                                            {
                                                // The total is parsed straight from the box here,
                                                // before Conc_Val_Str runs on it below. A value of 0
                                                // or less stops the save with the message in the
                                                // else branch.
                                                if (Convert.ToDouble(this.TotalPaymenttextBox.Text) > 0.0)
                                                {
                                                    // Names, address, phone, reference and comments are
                                                    // trimmed. The money and percent strings are taken
                                                    // as they are and processed just below.
                                                    string BuyerCompany = this.VendorNametextBox.Text.Trim();
                                                    string Company = this.CompanytextBox.Text.Trim();
                                                    string BuyerAddress = this.AddresstextBox.Text.Trim();
                                                    string BuyerPhone = this.PhonetextBox.Text.Trim();
                                                    string BuyerReferenceNo = this.RefNotextBox.Text.Trim();
                                                    string BuyerComments = this.CommentstextBox.Text.Trim();
                                                    string BeforeDiscount = this.BeforeDiscounttextBox.Text;
                                                    string DiscountPercent = this.DiscountPercenttextBox.Text;
                                                    string Discount = this.DiscounttextBox.Text;
                                                    string stateSalesTaxPercent = this.StateTaxTextBox.Text;
                                                    string stateSalesTax = this.StateTaxRupeeTextBox.Text;
                                                    string countySalesTaxPercent = this.CountyTaxTextBox.Text;
                                                    string countySalesTax = this.CountyTaxRupeeTextBox.Text;
                                                    string citySalesTaxPercent = this.CityTaxTextBox.Text;
                                                    string citySalesTax = this.CityTaxRupeeTextBox.Text;
                                                    string salesTaxPercent = this.SaleTaxlabel.Text.Trim();
                                                    string salesTax = this.SaleTaxRupeeTextBox.Text;
                                                    string strShippingCharges = this.ShipChargetextBox.Text;
                                                    string strTotalPayment = this.TotalPaymenttextBox.Text;
                                                    // delFlag becomes True only after a commit. flag
                                                    // stays 1 unless the amount limit check below fails.
                                                    string delFlag = "";
                                                    int flag = 1;
                                                    #region check overflow
                                                    // The discount, percent, shipping and total strings
                                                    // pass through Conc_Val_Str before the limit test
                                                    // and before they are bound as parameters. The four
                                                    // tax amount strings do not, and are saved with the
                                                    // text their boxes hold.
                                                    BeforeDiscount = MyFunctions.Conc_Val_Str(BeforeDiscount);
                                                    DiscountPercent = MyFunctions.Conc_Val_Str(DiscountPercent);
                                                    Discount = MyFunctions.Conc_Val_Str(Discount);
                                                    stateSalesTaxPercent = MyFunctions.Conc_Val_Str(stateSalesTaxPercent);
                                                    countySalesTaxPercent = MyFunctions.Conc_Val_Str(countySalesTaxPercent);
                                                    citySalesTaxPercent = MyFunctions.Conc_Val_Str(citySalesTaxPercent);
                                                    salesTaxPercent = MyFunctions.Conc_Val_Str(salesTaxPercent);
                                                    strShippingCharges = MyFunctions.Conc_Val_Str(strShippingCharges);
                                                    strTotalPayment = MyFunctions.Conc_Val_Str(strTotalPayment);
                                                    // A total above this limit shows an error and leaves
                                                    // flag at 0, so no connection is opened.
                                                    if (Convert.ToDouble(strTotalPayment) > 922337203685477.6)
                                                    {
                                                        flag = 0;
                                                        MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    #endregion
                                                    if (flag == 1)
                                                    {

                                                        // Every command below is built with myTransaction,
                                                        // because OleDb requires a command on a connection
                                                        // with a pending local transaction to be enlisted in
                                                        // it. All the changes then commit or roll back
                                                        // together.
                                                        OleDbConnection myConnection = new OleDbConnection(this.connectionString);
                                                        myConnection.Open();
                                                        OleDbTransaction myTransaction = myConnection.BeginTransaction();

                                                        #region productquantityAdjust

                                                        // Each entry in ProductsName is paired with the
                                                        // entry at the same index in ProductQty, so the two
                                                        // lists must keep the same length and order. Each
                                                        // listed quantity is subtracted from QtyBought1:
                                                        // stock 10 with a listed 4 becomes 6.
                                                        for (int i = 0; i < this.ProductsName.Count; i++)
                                                        {
                                                            string myselect = "SELECT QtyBought1 FROM ItemDetails WHERE ItemName = ?";
                                                            OleDbCommand myCommmand = new OleDbCommand(myselect, myConnection, myTransaction);
                                                            myCommmand.Connection = myConnection;
                                                            // OLE DB binds the ? markers by position and ignores
                                                            // the parameter names, so the order of the
                                                            // AddWithValue calls must match the order of the
                                                            // markers.
                                                            myCommmand.Parameters.AddWithValue("?", ProductsName[i].ToString());
                                                            OleDbDataReader myReader = myCommmand.ExecuteReader();

                                                            double dbquantity = 0;
                                                            if (myReader.Read())
                                                            {
                                                                string BuyQty2 = MyFunctions.Conc_Val_Str(myReader["QtyBought1"].ToString());
                                                                dbquantity = Convert.ToDouble(BuyQty2);
                                                            }
                                                            // When no ItemDetails row matches, dbquantity starts
                                                            // from 0 and becomes negative, but the UPDATE below
                                                            // then matches no row and changes nothing.
                                                            dbquantity = dbquantity - Convert.ToDouble(this.ProductQty[i]);

                                                            string strSqlInventory = "UPDATE ItemDetails SET QtyBought1 = ? WHERE ItemName = ?";
                                                            OleDbCommand myCommmandInventory = new OleDbCommand(strSqlInventory, myConnection, myTransaction);
                                                            myCommmandInventory.Parameters.AddWithValue("?", dbquantity.ToString());
                                                            myCommmandInventory.Parameters.AddWithValue("?", ProductsName[i].ToString());
                                                            myCommmandInventory.ExecuteNonQuery();
                                                        }
                                                        // The lists are cleared only after a commit and
                                                        // filled again from the grid rows.

                                                        #endregion
                                                        // The stock reversal above runs inside this
                                                        // transaction. If it rolls back, the quantities are
                                                        // restored and the two lists are kept for the next
                                                        // save.

                                                        try
                                                        {
                                                            // The statement has 24 SET values followed by
                                                            // VendorCode and SNo, and the AddWithValue calls
                                                            // below follow exactly that order. A new column
                                                            // needs its parameter added at the matching
                                                            // position.
                                                            string strSql1 = "UPDATE PurchaseDeliveryInfo SET Name = ?, Company = ?, Address = ?, Phone = ?, BuyerDetails = ?, AddOtherAddress = ?, NewAddTitle = ?, NewAddDetails = ?, ReferenceNum = ?, DueDate = ?, Comments = ?, BeforeDiscount = ?, DiscountPercent = ?, Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?, CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?, CitySalesTax = ?, SalesTaxPercent = ?, SalesTax = ?, ShippingCharges = ?, TotalPayment = ? WHERE VendorCode = ? AND SNo = ?";
                                                            OleDbCommand myCommand1 = new OleDbCommand(strSql1, myConnection, myTransaction);
                                                            myCommand1.Parameters.AddWithValue("?", BuyerCompany);
                                                            myCommand1.Parameters.AddWithValue("?", Company);
                                                            myCommand1.Parameters.AddWithValue("?", BuyerAddress);
                                                            myCommand1.Parameters.AddWithValue("?", BuyerPhone);
                                                            myCommand1.Parameters.AddWithValue("?", BillTo);
                                                            // not_show is bound as a bool from the checkbox.
                                                            myCommand1.Parameters.AddWithValue("?", not_show);
                                                            myCommand1.Parameters.AddWithValue("?", title);
                                                            myCommand1.Parameters.AddWithValue("?", text);
                                                            myCommand1.Parameters.AddWithValue("?", BuyerReferenceNo);
                                                            // The due date goes in as the yyyy-MM-dd text built
                                                            // earlier, not as a DateTime.
                                                            myCommand1.Parameters.AddWithValue("?", start_datedata);
                                                            myCommand1.Parameters.AddWithValue("?", BuyerComments);
                                                            myCommand1.Parameters.AddWithValue("?", BeforeDiscount);
                                                            myCommand1.Parameters.AddWithValue("?", DiscountPercent);
                                                            myCommand1.Parameters.AddWithValue("?", Discount);
                                                            myCommand1.Parameters.AddWithValue("?", stateSalesTaxPercent);
                                                            myCommand1.Parameters.AddWithValue("?", stateSalesTax);
                                                            myCommand1.Parameters.AddWithValue("?", countySalesTaxPercent);
                                                            myCommand1.Parameters.AddWithValue("?", countySalesTax);
                                                            myCommand1.Parameters.AddWithValue("?", citySalesTaxPercent);
                                                            myCommand1.Parameters.AddWithValue("?", citySalesTax);
                                                            myCommand1.Parameters.AddWithValue("?", salesTaxPercent);
                                                            myCommand1.Parameters.AddWithValue("?", salesTax);
                                                            myCommand1.Parameters.AddWithValue("?", strShippingCharges);
                                                            myCommand1.Parameters.AddWithValue("?", strTotalPayment);
                                                            myCommand1.Parameters.AddWithValue("?", this.VendorCodeTextBox.Text);
                                                            myCommand1.Parameters.AddWithValue("?", this.SNotextBox.Text);
                                                            myCommand1.ExecuteNonQuery();

                                                            // All the stored lines for this VendorCode and SNo
                                                            // are deleted and then rebuilt from the grid. A row
                                                            // removed from the grid therefore disappears from
                                                            // the table.
                                                            string strSql2 = "DELETE FROM PurchaseDeliveryItemDetails where VendorCode = ? AND SNo = ?";
                                                            OleDbCommand myCommand2 = new OleDbCommand(strSql2, myConnection, myTransaction);
                                                            myCommand2.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                                                            myCommand2.Parameters.AddWithValue("?", SNotextBox.Text);
                                                            myCommand2.ExecuteNonQuery();

                                                            // For each grid row, this loop inserts its line,
                                                            // makes sure the item exists in ItemDetails, and
                                                            // adds the row's quantity to the stock.
                                                            for (int i = 0; i < this.PurDelOrderDataGridView.Rows.Count - 1; i++)
                                                            {
                                                                string ItemName = this.PurDelOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                // Unit holds the column 2 quantity and Amount the
                                                                // column 3 unit price. They are saved as Quantity
                                                                // and UnitPrice.
                                                                string Unit = this.PurDelOrderDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                string Amount = this.PurDelOrderDataGridView.Rows[i].Cells[3].Value.ToString();
                                                                string Total = this.PurDelOrderDataGridView.Rows[i].Cells[4].Value.ToString();
                                                                Unit = MyFunctions.Conc_Val_Str(Unit);
                                                                Amount = MyFunctions.Conc_Val_Str(Amount);
                                                                Total = MyFunctions.Conc_Val_Str(Total);
                                                                // The INSERT lists SNo before VendorCode, unlike the
                                                                // WHERE clauses elsewhere in this method, and the
                                                                // parameters below follow the INSERT order.
                                                                string stritem = "INSERT INTO PurchaseDeliveryItemDetails(SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
                                                                OleDbCommand myCommmand1 = new OleDbCommand(stritem, myConnection, myTransaction);
                                                                myCommmand1.Parameters.AddWithValue("?", this.SNotextBox.Text);
                                                                myCommmand1.Parameters.AddWithValue("?", this.VendorCodeTextBox.Text);
                                                                myCommmand1.Parameters.AddWithValue("?", ItemName);
                                                                myCommmand1.Parameters.AddWithValue("?", Unit);
                                                                myCommmand1.Parameters.AddWithValue("?", Amount);
                                                                myCommmand1.Parameters.AddWithValue("?", Total);
                                                                myCommmand1.ExecuteNonQuery();

                                                                // The existence check uses the trimmed item name,
                                                                // the same key used by the stock read and update
                                                                // below.
                                                                string myselect3 = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                OleDbCommand myCommmand3 = new OleDbCommand(myselect3, myConnection, myTransaction);
                                                                myCommmand3.Parameters.AddWithValue("?", ItemName.Trim());
                                                                OleDbDataReader myReader3 = myCommmand3.ExecuteReader();
                                                                int intitemExist = 0;
                                                                if (myReader3.Read())//check there is data in database
                                                                {
                                                                    intitemExist = 1;
                                                                }
                                                                else
                                                                {
                                                                    intitemExist = 0;
                                                                }
                                                                // The reader is closed before the next command runs
                                                                // on the same connection.
                                                                myReader3.Close();
                                                                myReader3.Dispose();

                                                                // An item name not yet in ItemDetails is inserted
                                                                // with a new code, today's date and the row's unit
                                                                // price as PurchaseItem. QtyBought1 is not set in
                                                                // the insert, and the lines below add this row's
                                                                // quantity to it.
                                                                if (intitemExist == 0)
                                                                {
                                                                    string strSqlInventory3 = "SELECT ItemCode FROM ItemDetails";
                                                                    OleDbCommand myCommmandInventory3 = new OleDbCommand(strSqlInventory3, myConnection, myTransaction);
                                                                    OleDbDataAdapter ad = new OleDbDataAdapter(myCommmandInventory3);
                                                                    DataSet ds = new DataSet();
                                                                    ad.Fill(ds);
                                                                    DataTable dt = ds.Tables[0];
                                                                    int code = 0;
                                                                    if (dt.Rows.Count.ToString() == "0")
                                                                    {
                                                                        code = 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        code = dt.Rows.Count + 1;
                                                                    }
                                                                    // the System.DateTime.Now.ToShortDateString() method gets the current date
                                                                    string datevalue = System.DateTime.Now.ToShortDateString();
                                                                    int itemcode = 0;
                                                                    // The new item code is one above the highest
                                                                    // existing code. For example, codes 1, 2 and 7 give
                                                                    // 8. If the table is empty, MAX returns DBNull,
                                                                    // itemcode stays 0, and the first code is 1.
                                                                    string strSqlInventorycode3 = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
                                                                    OleDbCommand myCommmandInventorycode3 = new OleDbCommand(strSqlInventorycode3, myConnection, myTransaction);
                                                                    myCommmandInventorycode3.Connection = myConnection;
                                                                    OleDbDataReader myReader22 = myCommmandInventorycode3.ExecuteReader();
                                                                    if (myReader22.Read() && myReader22["RowID"] != DBNull.Value)
                                                                    {
                                                                        itemcode = Convert.ToInt32(myReader22["RowID"]);
                                                                    }
                                                                    code = itemcode + 1;
                                                                    myReader22.Close();
                                                                    myReader22.Dispose();
                                                                    // The integer code is joined into the SQL text. The
                                                                    // other three values are bound in the order
                                                                    // ItemName, CurrentDate and PurchaseItem.
                                                                    string strSqlInventory5 = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(" + code + ", ?, ?, ?);";
                                                                    OleDbCommand myCommmandInventory5 = new OleDbCommand(strSqlInventory5, myConnection, myTransaction);
                                                                    myCommmandInventory5.Parameters.AddWithValue("?", ItemName);
                                                                    myCommmandInventory5.Parameters.AddWithValue("?", datevalue);
                                                                    myCommmandInventory5.Parameters.AddWithValue("?", Amount);
                                                                    myCommmandInventory5.ExecuteNonQuery();
                                                                }

                                                                // The quantity is added back after the reversal:
                                                                // stock 10 with an old line of 4 became 6, and a new
                                                                // line of 5 brings it to 11. The net change is +1,
                                                                // which matches the line going from 4 to 5.
                                                                string myselect33 = "SELECT QtyBought1 FROM ItemDetails WHERE ItemName = ?";
                                                                OleDbCommand myCommmand33 = new OleDbCommand(myselect33, myConnection, myTransaction);
                                                                myCommmand33.Connection = myConnection;
                                                                myCommmand33.Parameters.AddWithValue("?", ItemName.Trim());
                                                                OleDbDataReader myReader33 = myCommmand33.ExecuteReader();

                                                                double dbquantity = 0;
                                                                string BuyQty122 = "";
                                                                if (myReader33.Read())
                                                                {
                                                                    BuyQty122 = myReader33["QtyBought1"].ToString();
                                                                    BuyQty122 = MyFunctions.Conc_Val_Str(BuyQty122);
                                                                    dbquantity = Convert.ToDouble(BuyQty122);
                                                                }
                                                                // Two grid rows with the same item name each add
                                                                // their quantity, because each read sees the value
                                                                // updated earlier in this transaction.
                                                                dbquantity = dbquantity + Convert.ToDouble(Unit);

                                                                string strSqlInventory33 = "UPDATE ItemDetails SET QtyBought1 = ? WHERE ItemName = ?";
                                                                OleDbCommand myCommmandInventory33 = new OleDbCommand(strSqlInventory33, myConnection, myTransaction);
                                                                myCommmandInventory33.Parameters.AddWithValue("?", dbquantity.ToString());
                                                                myCommmandInventory33.Parameters.AddWithValue("?", ItemName.Trim());
                                                                myCommmandInventory33.ExecuteNonQuery();
                                                            }

                                                            // The commit makes the reversal, the header update,
                                                            // the rebuilt lines and the new stock counts visible
                                                            // together.
                                                            myTransaction.Commit();
                                                            delFlag = "True";
                                                            this.ProductsName.Clear();
                                                            this.ProductQty.Clear();

                                                            for (int i = 0; i < this.PurDelOrderDataGridView.Rows.Count - 1; i++)
                                                            {
                                                                string ItemName1 = this.PurDelOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                string Unit1 = this.PurDelOrderDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                this.ProductsName.Add(ItemName1);
                                                                this.ProductQty.Add(Unit1);
                                                            }
                                                        }
                                                        catch (Exception dbexc)
                                                        {
                                                            // Rolling back undoes every statement run in the
                                                            // transaction, and the form stays as it was so the
                                                            // user can correct it and save again.
                                                            myTransaction.Rollback();
                                                            delFlag = "False";
                                                            // The exception messages are matched by their exact
                                                            // text, so a message worded differently falls
                                                            // through to the raw message branch.
                                                            if (dbexc.Message == "Data type mismatch in criteria expression." || dbexc.Message == "Input string was not in a correct format.")
                                                            {
                                                                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else if (dbexc.Message == "Overflow")
                                                            {
                                                                MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show(dbexc.Message);
                                                            }
                                                        }
                                                        // The connection is closed whether the commit
                                                        // succeeded or the catch handled an error.
                                                        myConnection.Close();
                                                        myConnection.Dispose();

                                                        #region ifdelinsertissuccessful
                                                        // The success message appears only when delFlag was
                                                        // set right after the commit.
                                                        if (delFlag == "True")
                                                        {

                                                            MessageBox.Show("Purchase delivery order details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                                        }
                                                        #endregion
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                // The focus calls run from Sale to State, so the
                                                // last box at 100 or more in that order keeps the
                                                // focus.
                                                if (Convert.ToDouble(this.SaleTaxlabel.Text) >= 100.0) { this.SaleTaxlabel.Focus(); }
                                                if (Convert.ToDouble(this.CityTaxTextBox.Text) >= 100.0) { this.CityTaxTextBox.Focus(); }
                                                if (Convert.ToDouble(this.CountyTaxTextBox.Text) >= 100.0) { this.CountyTaxTextBox.Focus(); }
                                                if (Convert.ToDouble(this.StateTaxTextBox.Text) >= 100.0) { this.StateTaxTextBox.Focus(); }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            // The focus is moved to the discount box so that the
                                            // user can correct the value straight away.
                                            if (Convert.ToDouble(this.DiscountPercenttextBox.Text) >= 100.0) { this.DiscountPercenttextBox.Focus(); }
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            #region Method_to_select_datagridview_rowchange
                            // All rows are deselected first so that only the first zero row stays
                            // selected. Setting FirstDisplayedScrollingRowIndex then scrolls it
                            // into view.
                            for (int i = 0; i < this.PurDelOrderDataGridView.Rows.Count - 1; i++)
                            {
                                this.PurDelOrderDataGridView.Rows[i].Selected = false;
                            }
                            this.PurDelOrderDataGridView.Rows[number_row_zero].Selected = true;
                            this.PurDelOrderDataGridView.FirstDisplayedScrollingRowIndex = number_row_zero;
                            #endregion
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        #region Method_to_select_datagridview_rowchange
                        // The same highlight is applied to the first blank row found by the grid
                        // loop.
                        for (int i = 0; i < this.PurDelOrderDataGridView.Rows.Count - 1; i++)
                        {
                            this.PurDelOrderDataGridView.Rows[i].Selected = false;
                        }
                        this.PurDelOrderDataGridView.Rows[number_row_blank].Selected = true;
                        this.PurDelOrderDataGridView.FirstDisplayedScrollingRowIndex = number_row_blank;
                        #endregion
                    }
                }
                else
                {
                    // With no rows other than the skipped last row, nothing is checked or saved.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ItemSelectionbutton.Focus();
                }
            }
            catch (Exception exc)
            {
                if (exc.Message == "Data type mismatch in criteria expression." || exc.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (this.ExceptionFromDataGrid == 0)
                    {
                        #region Method_to_select_datagridview_rowchange
                        for (int i = 0; i < this.PurDelOrderDataGridView.Rows.Count - 1; i++)
                        {
                            this.PurDelOrderDataGridView.Rows[i].Selected = false;
                        }
                        this.PurDelOrderDataGridView.Rows[RowNumber].Selected = true;
                        this.PurDelOrderDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                        #endregion
                    }
                }
                else if (exc is NullReferenceException) // Mono words the message without the final period
                {
                    // A null cell reaches this branch from the grid loop and is reported as a
                    // blank entry. ItemNameBlankRowNo holds the row that was being read.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    #region Method_to_select_datagridview_rowchange
                    for (int i = 0; i < this.PurDelOrderDataGridView.Rows.Count - 1; i++)
                    {
                        this.PurDelOrderDataGridView.Rows[i].Selected = false;
                    }
                    this.PurDelOrderDataGridView.Rows[this.ItemNameBlankRowNo].Selected = true;
                    this.PurDelOrderDataGridView.FirstDisplayedScrollingRowIndex = this.ItemNameBlankRowNo;
                    #endregion
                }
                else
                {
                    // Any other exception shows its own message without changing the grid
                    // selection.
                    MessageBox.Show(exc.Message);
                }
            }
        }
        /// <summary>
        /// Cancelling needs a Yes answer. It then runs three kinds of change in one transaction,
        /// and the form closes only after a successful commit.
        /// </summary>
        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any answer other than Yes leaves the record and the form as they are.
                DialogResult dlgresult = MessageBox.Show("Would you like to cancel the record? \n\nCanceling this record will not display for invoice & previous related purchase orders will reopen.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgresult == DialogResult.Yes)
                {
                    OleDbConnection myConnection = new OleDbConnection(this.connectionString);
                    myConnection.Open();
                    OleDbTransaction myTransaction = myConnection.BeginTransaction();
                    string delFlag = "";
                    // Today's date is stored as short date text in CancelDate.
                    string curDate = System.DateTime.Now.Date.ToShortDateString();
                    try
                    {
                        // Status 2 is written together with the cancel date on the delivery record
                        // identified by VendorCode and SNo.
                        string strSql1 = "UPDATE PurchaseDeliveryInfo SET CancelDate = ?, Status = 2 WHERE VendorCode = ? AND SNo = ?";
                        OleDbCommand myCommand1 = new OleDbCommand(strSql1, myConnection, myTransaction);
                        myCommand1.Parameters.AddWithValue("?", curDate);
                        myCommand1.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                        myCommand1.Parameters.AddWithValue("?", SNotextBox.Text);
                        myCommand1.ExecuteNonQuery();

                        // Purchase orders for this vendor whose SelectionMethod is 'Delivery' and
                        // whose MethodSNo equals this SNo get Status 0, SelectionMethod '0' and
                        // MethodSNo 0, so they no longer point at this delivery.
                        string strSql2 = "UPDATE PurchaseOrderInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE VendorCode = ? AND SelectionMethod='Delivery' AND MethodSNo = ?";
                        OleDbCommand myCommand2 = new OleDbCommand(strSql2, myConnection, myTransaction);
                        myCommand2.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                        myCommand2.Parameters.AddWithValue("?", SNotextBox.Text);
                        myCommand2.ExecuteNonQuery();

                        // This uses the same paired lists that Updatebutton_Click refills after
                        // each commit. For example, QtyBought1 11, PurQtyReturned 2 and a listed 5
                        // become 6 and 7. For a missing item both counts start at 0, and the
                        // UPDATE matches no row.
                        for (int i = 0; i < ProductsName.Count; i++)
                        {
                            string ItemName = ProductsName[i].ToString().Trim();
                            string Unit = ProductQty[i].ToString();

                            string myselect = "SELECT QtyBought1, PurQtyReturned FROM ItemDetails WHERE ItemName = ?";
                            OleDbCommand myCommmand = new OleDbCommand(myselect, myConnection, myTransaction);
                            myCommmand.Connection = myConnection;
                            myCommmand.Parameters.AddWithValue("?", ItemName);
                            OleDbDataReader myReader = myCommmand.ExecuteReader();

                            double dbquantity = 0;
                            double dbQty = 0;
                            if (myReader.Read())
                            {
                                string BuyQty2 = MyFunctions.Conc_Val_Str(myReader["QtyBought1"].ToString());
                                string BuyQty3 = MyFunctions.Conc_Val_Str(myReader["PurQtyReturned"].ToString());
                                dbquantity = Convert.ToDouble(BuyQty2);
                                dbQty = Convert.ToDouble(BuyQty3);
                            }
                            dbquantity = dbquantity - Convert.ToDouble(Unit);
                            dbQty = dbQty + Convert.ToDouble(Unit);

                            string strSqlInventory = "UPDATE ItemDetails SET QtyBought1 = ?, PurQtyReturned = ? WHERE ItemName = ?";
                            OleDbCommand myCommmandInventory = new OleDbCommand(strSqlInventory, myConnection, myTransaction);
                            myCommmandInventory.Parameters.AddWithValue("?", dbquantity.ToString());
                            myCommmandInventory.Parameters.AddWithValue("?", dbQty.ToString());
                            myCommmandInventory.Parameters.AddWithValue("?", ItemName);
                            myCommmandInventory.ExecuteNonQuery();
                        }

                        // The cancel mark, the reopened orders and the stock moves are committed
                        // together.
                        myTransaction.Commit();
                        delFlag = "True";
                    }
                    catch (Exception dbexc)
                    {
                        // After a rollback the raw message is shown and the form stays open,
                        // because delFlag is False.
                        myTransaction.Rollback();
                        delFlag = "False";
                        MessageBox.Show(dbexc.Message);
                    }
                    myConnection.Close();
                    myConnection.Dispose();

                    if (delFlag == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The form closes only after the cancel has been committed.
                        this.Close();
                    }
                }
            }
            catch (Exception one)
            {
                // Errors outside the inner try, such as a failure to open the connection, show
                // their raw message.
                MessageBox.Show(one.Message);
            }
        }
        /// <summary>
        /// Discount and the four tax amounts are derived from the percent boxes and
        /// BeforeDiscounttextBox, then the total. Each result is written as text formatted with
        /// {0:0,0.00}, which groups thousands and pads to at least two integer digits, so 965 shows
        /// as 965.00 and 5 as 05.00.
        /// </summary>
        public void TotalPayments()
        {
            // Any failed conversion jumps to the empty catch. Fields already written keep their
            // new values, later fields keep their old text, and nothing is shown.
            try
            {
                string discperc = this.DiscountPercenttextBox.Text;
                string statetaxperc = this.StateTaxTextBox.Text;
                string countytaxperc = this.CountyTaxTextBox.Text;
                string citytaxperc = this.CityTaxTextBox.Text;
                // Empty percent boxes count as 0 without their text changing. SaleTaxlabel has no
                // such default, so an empty one throws and stops the recalculation.
                if (this.DiscountPercenttextBox.Text == "") { discperc = "0.00"; }
                if (this.StateTaxTextBox.Text == "") { statetaxperc = "0.00"; }
                if (this.CountyTaxTextBox.Text == "") { countytaxperc = "0.00"; }
                if (this.CityTaxTextBox.Text == "") { citytaxperc = "0.00"; }
                // Only the shipping box has its 0.00 written back, because the total below reads
                // it from the box itself.
                if (this.ShipChargetextBox.Text == "") { this.ShipChargetextBox.Text = "0.00"; }

                // Example: 10 percent of 1000 gives 100, shown as 100.00.
                double strDiscount = Convert.ToDouble(discperc) / 100 * Convert.ToDouble(this.BeforeDiscounttextBox.Text);
                this.DiscounttextBox.Text = string.Format("{0:0,0.00}", strDiscount);

                //calculate percentage to rupee
                double strtaxRupee = Convert.ToDouble(statetaxperc) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                // Each tax is taken on BeforeDiscount minus the discount read back from its
                // formatted text. The base is the rounded discount, so 5 percent of 1000 minus
                // 100.00 gives 45.00.
                this.StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", strtaxRupee);

                double strItemtaxRupee = Convert.ToDouble(countytaxperc) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                this.CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", strItemtaxRupee);

                double strCityItemtaxRupee = Convert.ToDouble(citytaxperc) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                this.CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", strCityItemtaxRupee);

                // The sales tax percent comes straight from SaleTaxlabel. Its amount is the only
                // tax added into the total below.
                double strsalestaxRupee = Convert.ToDouble(this.SaleTaxlabel.Text) / 100 * (Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text));
                this.SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", strsalestaxRupee);

                // Total is BeforeDiscount minus the discount, plus the sales tax amount and
                // shipping. The state, county and city amounts are shown but not added: 1000 - 100
                // + 45 + 20 gives 965.
                double strTotalPayment = Convert.ToDouble(this.BeforeDiscounttextBox.Text) - Convert.ToDouble(this.DiscounttextBox.Text) + Convert.ToDouble(this.SaleTaxRupeeTextBox.Text) + Convert.ToDouble(this.ShipChargetextBox.Text);
                this.TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", strTotalPayment);
            }
            catch
            {
            }
        }
    }
}
