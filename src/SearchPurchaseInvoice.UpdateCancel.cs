/*
 * Updates or cancels a saved purchase invoice from the search form and keeps the item stock counts
 * in ItemDetails in step with it. Updatebutton_Click checks the grid rows, the dates, the discount
 * and the tax fields in turn. It then runs one OleDb transaction that does four things: it takes
 * the previously saved quantities (ProductsName/ProductQty) back out of QtyBought2, rewrites the
 * invoice header, replaces the invoice's item lines, and adds the new quantities in, creating
 * ItemDetails rows for unknown item names. After the commit it refills ProductsName and ProductQty
 * from the grid, so a later update or cancel subtracts what is now saved. CancelDocbutton_Click
 * marks the invoice canceled, releases linked purchase orders and deliveries, and moves the saved
 * quantities from QtyBought2 to PurQtyReturned in one transaction. Both build their queries with
 * CommandWithValues, whose values bind by position.
 */
using System;

using System.Data;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TaldeVio
{
    public partial class SearchPurchaseInvoice : System.Windows.Forms.Form
    {

        //To Update Value.
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            // The buyer address is the only one of these four values that is trimmed. All four are
            // read before the try, so they are captured even if a later check fails.
            string buyeraddress = textBox_buyer_add.Text; buyeraddress = buyeraddress.Trim();
            bool chkAdd = checkBox_Add_Address.Checked;
            string newTittle = textBox_add_title.Text;
            string newAdd = textBox_new_add.Text;
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                //To Compute Discount According To Weather It Is Percentage Or Rupee Discount
                BeforeDiscountRupee();

                // Runs before DateString is used by ParseExact further down.
                DateFormatMethod();

                // These are flags for the row scan. a is set for bad quantity characters, b for a
                // blank field, c holds the first blank row and d latches it, e1 is set for bad
                // unit price characters, f for a zero value, g holds the first zero row and h
                // latches it.
                int a = 0, b = 0, c = 0, d = 0, e1 = 0, f = 0, g = 0, h = 0;

                ////For checking and giving warning about, whether any one has missed entering value.
                for (int i = 0; i < PurInvDataGridView.Rows.Count - 1; i++)
                {
                    // The loop stops at Count - 1, so the last grid row is never checked. The
                    // current row is stored before any cell is read: a null cell Value makes
                    // ToString throw NullReferenceException, and the outer catch then selects this
                    // row.
                    ItemNameBlankRowNo = i;
                    //To Check Any Field Is Blank or Not.
                    string name = PurInvDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    // Column 1 holds the item name, column 2 the quantity and column 3 the unit
                    // price. The same indexes are used again when the lines are saved.
                    string qty = PurInvDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string unitprice = PurInvDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                    // The blank, zero and character checks below run on the result of
                    // MyFunctions.Conc_Val_Str, not on the raw cell text.
                    qty = MyFunctions.Conc_Val_Str(qty);
                    unitprice = MyFunctions.Conc_Val_Str(unitprice);

                    // Any blank field in any row sets b. Only the first such row is kept in c,
                    // because d latches after the first hit. For example, blank rows 2 and 5 leave
                    // c = 2.
                    if (name == "" || qty == "" || unitprice == "")
                    {
                        if (d == 0) { d = 1; c = i; }
                        b = 1;
                    }

                    //To make sure that vendor has not entered zero value.
                    if (qty != "" && unitprice != "")
                    {
                        RowNumber = i;

                        if (Convert.ToDouble(qty) == 0 || Convert.ToDouble(unitprice) == 0)
                        {
                            // Like c, g keeps only the first row with a zero quantity or price,
                            // because h latches after the first hit.
                            if (h == 0) { h = 1; g = i; }
                            f = 1;
                        }

                        //Making sure that only numeric characters are entered in Quantity field.
                        for (int k = 0; k < qty.Length; k++)
                        {
                            // The quantity accepts only digits and '.', so a value such as "1,000"
                            // sets a even though it converts.
                            if (qty[k].ToString() == "1" || qty[k].ToString() == "2" || qty[k].ToString() == "3" || qty[k].ToString() == "4" || qty[k].ToString() == "5" || qty[k].ToString() == "6" || qty[k].ToString() == "7" || qty[k].ToString() == "8" || qty[k].ToString() == "9" || qty[k].ToString() == "0" || qty[k].ToString() == ".")
                            {
                            }
                            else
                            {
                                a = 1;
                            }
                        }

                        for (int j = 0; j < unitprice.Length; j++)
                        {
                            // The unit price also accepts ',', so "1,250.50" passes this scan
                            // while the same text in the quantity would not.
                            if (unitprice[j].ToString() == "1" || unitprice[j].ToString() == "2" || unitprice[j].ToString() == "3" || unitprice[j].ToString() == "4" || unitprice[j].ToString() == "5" || unitprice[j].ToString() == "6" || unitprice[j].ToString() == "7" || unitprice[j].ToString() == "8" || unitprice[j].ToString() == "9" || unitprice[j].ToString() == "0" || unitprice[j].ToString() == "." || unitprice[j].ToString() ==",")
                            {
                            }
                            else
                            {
                                e1 = 1;
                            }
                        }
                    }
                }

                // A count above 1 means at least one row exists besides the last row, which the
                // scan skipped.
                if (PurInvDataGridView.Rows.Count > 1)//Making sure that there is some value in data grid view and user does not left it blank.
                {
                    // This is set only after the row scan has finished. From here on, a conversion
                    // error no longer selects the RowNumber row in the outer catch.
                    ExceptionFromDataGrid = 1;
                    // The checks nest in a fixed order: blank fields, then zero values, then
                    // quantity characters, then price characters. Only the first failing check
                    // shows its message.
                    if (b == 0)
                    {
                        if (f == 0)//Making sure that quantity and unit price is not zero.
                        {
                            if (a == 0)//Making sure that only numeric characters are entered in Quantity field.
                            {
                                if (e1 == 0)//Making sure that only numeric characters are entered in unit rice field.
                                {

                            
                                    // Called before the date parse and the discount and tax
                                    // conversions that follow.
                                    MyFunctions.set_english_culture();
                                    DateTime due_date = DueDateTimePicker.Value;
                                    // The due date is stored as text in this year-month-day form,
                                    // not as a DateTime value.
                                    string dueDate = "yyyy-MM-dd";
                                    string purchase_date = dateTimePicker.Text;


                                    DateTime pur_inv_date = new DateTime();
                                    // If the picker text does not match DateString, ParseExact
                                    // throws FormatException. The outer catch shows this as an
                                    // invalid format.
                                    pur_inv_date = DateTime.ParseExact(purchase_date, DateString, null); //To Convert Computer Date to US Date Format.


                                    //To Get Date and Store in String Varlable.
                                    string DueDateTime = due_date.ToString(dueDate);

                                    // 0 lets the save go ahead; 1 stops it without any further
                                    // message.
                                    int CompareDate = 0;

                                    //To Validate Date.
                                    if (DateTime.Compare(due_date, pur_inv_date) < 0)
                                    {
                                        DialogResult laf;
                                        // A due date earlier than the purchase date only warns.
                                        // Yes keeps CompareDate at 0 and saves; No sets it to 1
                                        // and nothing is saved.
                                        laf = MessageBox.Show("Due Date is less than the Purchase Invoice Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (laf == DialogResult.Yes)
                                        {
                                            CompareDate = 0;
                                        }
                                        if (laf == DialogResult.No)
                                        {
                                            CompareDate = 1;
                                        }
                                    }

                                    if (CompareDate == 0)
                                    {
                                        // The discount must be below 100; exactly 100 is rejected
                                        // and goes to the "valid Discount" message.
                                        if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                                        {
                                            if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                                            {
                                                MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // The Focus calls run in reverse field order, so the
                                                // last call wins. Focus ends on the first blank
                                                // field in the order state, county, city, sales tax.
                                                if (SaleTaxlabel.Text == "") { SaleTaxlabel.Focus(); }
                                                if (CityTaxTextBox.Text == "") { CityTaxTextBox.Focus(); }
                                                if (CountyTaxTextBox.Text == "") { CountyTaxTextBox.Focus(); }
                                                if (StateTaxTextBox.Text == "") { StateTaxTextBox.Focus(); }
                                            }
                                            else
                                            {
                                                // Each of the four rates must be below 100. One rate
                                                // at 100 or more rejects them all.
                                                if ((Convert.ToDouble(StateTaxTextBox.Text) < 100) && (Convert.ToDouble(CountyTaxTextBox.Text) < 100) && (Convert.ToDouble(CityTaxTextBox.Text) < 100) && (Convert.ToDouble(SaleTaxlabel.Text) < 100))
                                                {
                                                    // A total of zero or less stops the save with its
                                                    // own message.
                                                    if (Convert.ToDouble(TotalPaymenttextBox.Text) > 0)
                                                    {
                                                        string name = VendorNametextBox.Text.Trim();
                                                        string company = CompanytextBox.Text.Trim();
                                                        string address = AddresstextBox.Text.Trim();
                                                        string phone = PhonetextBox.Text.Trim();
                                                        string refno = RefNotextBox.Text.Trim();
                                                        string comments = CommentstextBox.Text.Trim();

                                                        string beforediscount = BeforeDiscounttextBox.Text;
                                                        string discountpercent = DiscountPercenttextBox.Text;
                                                        string discount = DiscounttextBox.Text;
                                                        string statetaxpercent = StateTaxTextBox.Text;
                                                        string statetax = StateTaxRupeeTextBox.Text;
                                                        string countytaxpercent = CountyTaxTextBox.Text;
                                                        string countytax = CountyTaxRupeeTextBox.Text;
                                                        string citytaxpercent = CityTaxTextBox.Text;
                                                        string citytax = CityTaxRupeeTextBox.Text;
                                                        string taxpercent = SaleTaxlabel.Text.Trim();
                                                        string tax = SaleTaxRupeeTextBox.Text;
                                                        string shippingcharges = ShipChargetextBox.Text;
                                                        string totalpayments = TotalPaymenttextBox.Text;
                                                        string balance = BalancetextBox.Text;
                                                        // msgg records the transaction outcome. It is ""
                                                        // before commit, "True" after commit, and "False"
                                                        // after a rollback for an OleDbException. The
                                                        // catches and the success message below depend on
                                                        // it.
                                                        string msgg = "";

                                                        // g0 gates the database work. The limit check below
                                                        // can clear it, and then no connection is opened.
                                                        int g0 = 1;

                                                        // These fields go through Conc_Val_Str before they
                                                        // are bound. The tax amounts and the balance are
                                                        // bound as read from their boxes.
                                                        beforediscount = MyFunctions.Conc_Val_Str(beforediscount);
                                                        discountpercent = MyFunctions.Conc_Val_Str(discountpercent);
                                                        discount = MyFunctions.Conc_Val_Str(discount);
                                                        statetaxpercent = MyFunctions.Conc_Val_Str(statetaxpercent);
                                                        countytaxpercent = MyFunctions.Conc_Val_Str(countytaxpercent);
                                                        citytaxpercent = MyFunctions.Conc_Val_Str(citytaxpercent);
                                                        taxpercent = MyFunctions.Conc_Val_Str(taxpercent);
                                                        shippingcharges = MyFunctions.Conc_Val_Str(shippingcharges);
                                                        totalpayments = MyFunctions.Conc_Val_Str(totalpayments);

                                                        #region "Max Limit Check"
                                                        // A total above this fixed ceiling shows an error
                                                        // and skips all database work.
                                                        if (Convert.ToDouble(totalpayments) > Convert.ToDouble(922337203685477.6))
                                                        {
                                                            g0 = 0;
                                                            MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        #endregion

                                                        if (g0 == 1)
                                                        {
                                                        //Opening Connection.
                                                        OleDbConnection con = new OleDbConnection(connectionString);
                                                        // Stock for the previously saved lines is taken back
                                                        // out here, inside the transaction, so a rollback
                                                        // also undoes these subtractions.
                                                        con.Open();

                                                        //Opening Transaction.
                                                        OleDbTransaction trans = con.BeginTransaction();
                                                        // The whole save is one transaction. A failure in
                                                        // any step, including the item lookups, rolls back
                                                        // every change made before it.
                                                        try
                                                        {
                                                        //To Read Old Data From DB and Minus It From New Added Value.
                                                        for (int i1 = 0; i1 < ProductsName.Count; i1++)
                                                        {
                                                            // ProductsName and ProductQty hold the lines as last
                                                            // saved, not the edited grid. For example, a saved
                                                            // line of 10 with QtyBought2 at 40 becomes 30 here.
                                                            // If the grid now says 12, the loop further down
                                                            // makes it 42, a net change of +2.
                                                            string selectquery = "SELECT QtyBought2 FROM ItemDetails WHERE ItemName = ?";
                                                            OleDbCommand cmd = CommandWithValues(selectquery, con, trans, ProductsName[i1].ToString());
                                                            cmd.Connection = con;
                                                            OleDbDataReader dr = cmd.ExecuteReader();

                                                            double a1 = 0;
                                                            // If no ItemDetails row has this name, a1 stays 0.
                                                            // The stored result then becomes the negative of the
                                                            // saved quantity.
                                                            if (dr.Read())
                                                            {
                                                                string qty1 = MyFunctions.Conc_Val_Str(dr["QtyBought2"].ToString());
                                                                a1 = Convert.ToDouble(qty1);
                                                            }
                                                            // The reader is closed before the UPDATE runs on the
                                                            // same connection and transaction.
                                                            dr.Close(); dr.Dispose();
                                                            a1 = a1 - Convert.ToDouble(ProductQty[i1]);

                                                            //Query To Update Values In DB.
                                                            string updatequery = "UPDATE ItemDetails SET QtyBought2 = ? WHERE ItemName = ?";
                                                            // a1 is written as text made by ToString in the
                                                            // current culture.
                                                            OleDbCommand cmd1 = CommandWithValues(updatequery, con, trans, a1.ToString(), ProductsName[i1].ToString());
                                                            cmd1.ExecuteNonQuery();
                                                        }

                                                            //Updating Blank Value Also So It Can Let Us Insert Blank/New Value In Item Details.
                                                            string mainquery = "UPDATE PurchaseInvoiceInfo SET Name = ?, Company = ?, Address = ?, Phone = ?, BuyerDetails = ?, AddOtherAddress = ?, NewAddTitle = ?, NewAddDetails = ?, ReferenceNum = ?, DueDate = ?, Comments = ?, BeforeDiscount = ?, DiscountPercent = ?, Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?, CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?, CitySalesTax = ?, SalesTaxPercent = ?, SalesTax = ?, ShippingCharges = ?, TotalPayment = ?, Balance = ? WHERE VendorCode = ? AND SNo = ?";
                                                            // There are 27 values in the same order as the ?
                                                            // marks: 25 SET columns, then VendorCode and SNo.
                                                            // chkAdd is a bool, so AddWithValue binds
                                                            // AddOtherAddress as a boolean. Adding or moving a
                                                            // column means moving its value to the same
                                                            // position.
                                                            OleDbCommand cmdmain = CommandWithValues(mainquery, con, trans,
                                                                name, company, address, phone, buyeraddress, chkAdd, newTittle, newAdd, refno, DueDateTime, comments,
                                                                beforediscount, discountpercent, discount, statetaxpercent, statetax, countytaxpercent, countytax,
                                                                citytaxpercent, citytax, taxpercent, tax, shippingcharges, totalpayments, balance,
                                                                VendorCodeTextBox.Text, SNotextBox.Text);
                                                            cmdmain.ExecuteNonQuery();

                                                            //For deleting previous detail of item when editing.
                                                            string rowquery = "DELETE FROM PurchaseInvoiceItemDetails where SNo = ?";
                                                            OleDbCommand cmdrow = CommandWithValues(rowquery, con, trans, SNotextBox.Text);
                                                            // This removes every line with this SNo, whatever
                                                            // the vendor. The grid loop below inserts one line
                                                            // per row in their place.
                                                            cmdrow.ExecuteNonQuery();

                                                            //To update Payment part.
                                                            if (Convert.ToDouble(balance) == 0)
                                                            {
                                                                string updpayment = "UPDATE VendorPaymentInvoiceDetails SET ReferenceNum = ?, Comments = ?, Total = ?, Balance = ?, Status = 1 WHERE InvoiceNo = ?";
                                                                OleDbCommand cmdpayment = CommandWithValues(updpayment, con, trans, refno, comments, totalpayments, balance, SNotextBox.Text);
                                                                cmdpayment.ExecuteNonQuery();
                                                            }
                                                            else
                                                            {
                                                                string updpayment = "UPDATE VendorPaymentInvoiceDetails SET ReferenceNum = ?, Comments = ?, Total = ?, Balance = ?, Status = 0 WHERE InvoiceNo = ?";
                                                                OleDbCommand cmdpayment = CommandWithValues(updpayment, con, trans, refno, comments, totalpayments, balance, SNotextBox.Text);
                                                                cmdpayment.ExecuteNonQuery();
                                                            }

                                                            // Each grid row, again excluding the last, does
                                                            // three things: it inserts an invoice line, makes
                                                            // sure the item exists in ItemDetails, and adds its
                                                            // quantity to QtyBought2.
                                                            for (int i = 0; i < PurInvDataGridView.Rows.Count - 1; i++)
                                                            {
                                                                string pname = PurInvDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                string quantity = PurInvDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                string unitprice = PurInvDataGridView.Rows[i].Cells[3].Value.ToString();
                                                                // Column 4 holds the line total, which is stored as
                                                                // shown after Conc_Val_Str.
                                                                string toatal = PurInvDataGridView.Rows[i].Cells[4].Value.ToString();

                                                                quantity = MyFunctions.Conc_Val_Str(quantity);
                                                                unitprice = MyFunctions.Conc_Val_Str(unitprice);
                                                                toatal = MyFunctions.Conc_Val_Str(toatal);

                                                                string InsertQury = "INSERT INTO PurchaseInvoiceItemDetails(VendorCode, Details, Quantity, UnitPrice, Total, SNo) VALUES(?, ?, ?, ?, ?, ?);";
                                                                CommandWithValues(InsertQury, con, trans, VendorCodeTextBox.Text, pname, quantity, unitprice, toatal, SNotextBox.Text).ExecuteNonQuery();

                                                                #region "Blank Item Details"
                                                                ////For checking whether the item name is already available in ItemDetails DB or not.
                                                                string savequery = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                System.Data.OleDb.OleDbCommand cmditem = CommandWithValues(savequery, con, trans, pname.Trim());
                                                                System.Data.OleDb.OleDbDataReader dritem = cmditem.ExecuteReader();
                                                                int dummypro = 0;
                                                                if (dritem.Read())
                                                                {
                                                                    dummypro = 1;
                                                                }
                                                                else
                                                                { dummypro = 0; }
                                                                dritem.Close(); dritem.Dispose();

                                                                if (dummypro == 0) //If same item is not available then it will useful
                                                                {
                                                                    //For automatically assigning the item code.
                                                                    string stri = "SELECT ItemCode FROM ItemDetails";
                                                                    OleDbCommand cmdii = new OleDbCommand(stri, con, trans);
                                                                    OleDbDataAdapter dai = new OleDbDataAdapter(cmdii);
                                                                    DataSet dsi = new DataSet();
                                                                    dai.Fill(dsi);
                                                                    DataTable dti = dsi.Tables[0];
                                                                    int rowi = 0;
                                                                    if (dti.Rows.Count.ToString() == "0")
                                                                    {
                                                                        rowi = 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        rowi = dti.Rows.Count + 1;
                                                                    }

                                                                    // The date of a new item is taken as a short date
                                                                    // string in the current culture.
                                                                    string CurrentDate = DateTime.Now.ToShortDateString();
                                                                    int b0 = 0;
                                                                    // The new item code is one more than the largest
                                                                    // existing code. For example, a maximum of 17 gives
                                                                    // 18.
                                                                    string a0 = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
                                                                    System.Data.OleDb.OleDbCommand dommi = new System.Data.OleDb.OleDbCommand(a0, con, trans);
                                                                    dommi.Connection = con;
                                                                    System.Data.OleDb.OleDbDataReader dro = dommi.ExecuteReader();
                                                                    // MAX over an empty table returns one row with a
                                                                    // DBNull value; b0 then stays 0 and the first code
                                                                    // is 1.
                                                                    if (dro.Read() && dro["RowID"] != DBNull.Value)
                                                                    {
                                                                        // A code read here must fit an Int32, or
                                                                        // Convert.ToInt32 throws and the transaction rolls
                                                                        // back.
                                                                        b0 = Convert.ToInt32(dro["RowID"]);
                                                                    }
                                                                    // This value replaces the count-based rowi worked
                                                                    // out above; only the MAX result is used as the
                                                                    // code.
                                                                    rowi = b0 + 1;
                                                                    dro.Close(); dro.Dispose();

                                                                    string itemsave = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(?, ?, ?, ?);";
                                                                    // A newly created item stores this line's unit price
                                                                    // as its PurchaseItem value.
                                                                    CommandWithValues(itemsave, con, trans, rowi, pname, CurrentDate, unitprice).ExecuteNonQuery();
                                                                }

                                                                // The read runs again after any insert, so a
                                                                // just-created item is also found here.
                                                                string selitem = "SELECT QtyBought2 FROM ItemDetails WHERE ItemName = ?";
                                                                OleDbCommand cmdqty = CommandWithValues(selitem, con, trans, pname.Trim());
                                                                cmdqty.Connection = con;
                                                                OleDbDataReader drqty = cmdqty.ExecuteReader();

                                                                double qtybought2 = 0;
                                                                if (drqty.Read())
                                                                {
                                                                    string qty2 = MyFunctions.Conc_Val_Str (drqty["QtyBought2"].ToString());
                                                                    qtybought2 = Convert.ToDouble(qty2);
                                                                }
                                                                drqty.Close(); drqty.Dispose();
                                                                // The grid quantity is added to the stock. Two rows
                                                                // with the same item name each add their own
                                                                // quantity.
                                                                qtybought2 = qtybought2 + Convert.ToDouble(quantity);

                                                                //Query To Update Values In DB.
                                                                string updateitemquery = "UPDATE ItemDetails SET QtyBought2 = ? WHERE ItemName = ?";
                                                                CommandWithValues(updateitemquery, con, trans, qtybought2.ToString(), pname.Trim()).ExecuteNonQuery();
                                                                #endregion
                                                            }

                                                            // The commit comes before the lists are refilled and
                                                            // the event is raised. An error after this point
                                                            // cannot undo the saved data.
                                                            trans.Commit();
                                                            msgg = "True";
                                                            // The lists are rebuilt from the grid to match what
                                                            // was just saved. A second Update or a Cancel in the
                                                            // same session then subtracts these quantities
                                                            // rather than the older ones.
                                                            ProductsName.Clear(); ProductQty.Clear();

                                                            for (int i2 = 0; i2 < PurInvDataGridView.Rows.Count - 1; i2++)
                                                            {
                                                                string pname = PurInvDataGridView.Rows[i2].Cells[1].Value.ToString().Trim();
                                                                string quantity = PurInvDataGridView.Rows[i2].Cells[2].Value.ToString();

                                                                ProductsName.Add(pname);
                                                                ProductQty.Add(quantity);
                                                            }

                                                            string sno = SNotextBox.Text;
                                                            string total = string.Format("{0:0,0.00}", TotalPaymenttextBox.Text);
                                                            string purinvbalance = string.Format("{0:0,0.00}", BalancetextBox.Text);

                                                            string referencenumber = refno;
                                                            string comments1 = comments;

                                                            // The event passes the invoice number, the total,
                                                            // the balance, the reference and the comments to the
                                                            // subscriber.
                                                            ValueUpdatedEventArgs f2 = new ValueUpdatedEventArgs(sno, total, purinvbalance, referencenumber, comments1);
                                                            // ADV_UpdateEvent is raised only when a page has
                                                            // subscribed, and only after a successful commit.
                                                            if (ADV_UpdateEvent != null)
                                                                ADV_UpdateEvent(this, f2);

                                                        }
                                                        catch (OleDbException OexUp)
                                                        {
                                                            // A database error rolls back every step of the
                                                            // save. Known messages get friendlier text, and the
                                                            // connection is closed below.
                                                            trans.Rollback();
                                                            msgg = "False";
                                                            if (OexUp.Message == "Data type mismatch in criteria expression." || OexUp.Message == "Input string was not in a correct format.")
                                                            {
                                                                MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else if (OexUp.Message == "Overflow")
                                                            {
                                                                MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                            }
                                                            else
                                                            {
                                                                MessageBox.Show(OexUp.Message);
                                                            }
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                            // Any other error is rolled back only if the commit
                                                            // has not happened yet. If it fails after the
                                                            // commit, for example inside the event handler, the
                                                            // saved data stays. The connection is closed here
                                                            // because the rethrow skips the close below, and the
                                                            // outer catch then shows the message.
                                                            if (msgg != "True") { trans.Rollback(); }
                                                            con.Close(); con.Dispose();
                                                            throw;
                                                        }
                                                        //Closing Connection.
                                                        con.Close(); con.Dispose();

                                                        if (msgg == "True")
                                                        {
                                                            // The success message shows only when msgg is
                                                            // "True", that is, after the commit and after the
                                                            // connection is closed.
                                                            MessageBox.Show("Purchase invoice details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                        }
                                                        }
                                                    }

                                                    else
                                                    {
                                                        MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); //if pass 0, then warning
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    // Focus again ends on the first rate of 100 or more,
                                                    // in the order state, county, city, sales tax.
                                                    if (Convert.ToDouble(SaleTaxlabel.Text) >= 100) { SaleTaxlabel.Focus(); }
                                                    if (Convert.ToDouble(CityTaxTextBox.Text) >= 100) { CityTaxTextBox.Focus(); }
                                                    if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100) { CountyTaxTextBox.Focus(); }
                                                    if (Convert.ToDouble(StateTaxTextBox.Text) >= 100) { StateTaxTextBox.Focus(); }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100) { DiscountPercenttextBox.Focus(); }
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
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            
                            // The zero-value message clears all selection, then selects and
                            // scrolls to g, the first row with a zero quantity or price.
                            for (int i = 0; i < PurInvDataGridView.Rows.Count - 1; i++) 
                            { 
                                PurInvDataGridView.Rows[i].Selected = false;                         
                            }
                            PurInvDataGridView.Rows[g].Selected = true;
                            PurInvDataGridView.FirstDisplayedScrollingRowIndex = g;

                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        // The blank-field message clears all selection, then selects and scrolls
                        // to c, the first row with a blank field.
                        for (int i = 0; i < PurInvDataGridView.Rows.Count - 1; i++) 
                        {
                            PurInvDataGridView.Rows[i].Selected = false; 
                        }
                        PurInvDataGridView.Rows[c].Selected = true;
                        PurInvDataGridView.FirstDisplayedScrollingRowIndex = c;
                    }
                }
                else
                {
                    // With no rows besides the last one there is nothing to save, so focus moves
                    // to the item selection button.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                }
            }
            catch (System.Exception ex)
            {
                if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // ExceptionFromDataGrid is 0 only when the error happened during the row scan.
                    // RowNumber then points at the row whose quantity or price failed to convert.
                    if (ExceptionFromDataGrid == 0)
                    {
                        
                        for(int i=0;i<PurInvDataGridView.Rows.Count-1; i++)
                        {
                            PurInvDataGridView.Rows[i].Selected=false;
                        }
                        PurInvDataGridView.Rows[RowNumber].Selected = true;
                        PurInvDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                    }
                }
                else if (ex is NullReferenceException) // Mono words the message without the final period
                {
                    // A null cell Value during the scan lands here. The row stored in
                    // ItemNameBlankRowNo at the start of that iteration is selected.
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    for (int i = 0; i < PurInvDataGridView.Rows.Count - 1; i++)
                    {
                        PurInvDataGridView.Rows[i].Selected = false;
                    }
                    PurInvDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
                    PurInvDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any answer other than Yes returns without touching the database.
                DialogResult result1 = MessageBox.Show("Would you like to cancel the record? \n\nCanceling this record will not display for payment. Related previous purchase order & delivery order will reopen.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    OleDbConnection con = new OleDbConnection(connectionString);

                    con.Open();
                    OleDbTransaction trans = con.BeginTransaction();

                    string msgg = "";
                    // The cancel date is today as a short date string in the current culture.
                    string CanceledDate = DateTime.Now.Date.ToShortDateString();

                    try
                    {
                        // Status 2 marks the invoice canceled; the row is matched by both vendor
                        // and invoice number.
                        string updateitem = "UPDATE PurchaseInvoiceInfo SET CancelDate = ?, Status = 2 WHERE VendorCode = ? AND SNo = ?";
                        CommandWithValues(updateitem, con, trans, CanceledDate, VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();

                        // Purchase orders that this invoice used are reset to unlinked values, so
                        // they can be selected again. Only rows whose SelectionMethod is 'Invoice'
                        // and whose MethodSNo equals this invoice number are changed.
                        string reopenPO = "UPDATE PurchaseOrderInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE VendorCode = ? AND SelectionMethod='Invoice' AND MethodSNo = ?";
                        CommandWithValues(reopenPO, con, trans, VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();

                        // Purchase deliveries linked to this invoice are released in the same way
                        // as the purchase orders.
                        string reopenPD = "UPDATE PurchaseDeliveryInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE VendorCode = ? AND SelectionMethod='Invoice' AND MethodSNo = ?";
                        CommandWithValues(reopenPD, con, trans, VendorCodeTextBox.Text, SNotextBox.Text).ExecuteNonQuery();

                        // Each saved quantity is taken out of QtyBought2 and added to
                        // PurQtyReturned. For example, bought 30 and returned 2 with a line of 5
                        // become 25 and 7.
                        for (int i = 0; i < ProductsName.Count; i++)
                        {
                            // The quantities come from ProductsName and ProductQty, which hold the
                            // lines as last saved, not any unsaved edits in the grid.
                            string pname = ProductsName[i].ToString().Trim();
                            string qty = ProductQty[i].ToString();

                            string selectquery = "SELECT QtyBought2, PurQtyReturned FROM ItemDetails WHERE ItemName = ?";
                            OleDbCommand cmd = CommandWithValues(selectquery, con, trans, pname);
                            cmd.Connection = con;
                            OleDbDataReader dr = cmd.ExecuteReader();

                            double a1 = 0; double b1 = 0;
                            // An item name missing from ItemDetails leaves both values at 0. The
                            // update then stores a negative bought quantity and a positive
                            // returned quantity for a row that matches nothing.
                            if (dr.Read())
                            {
                                string qty1 = MyFunctions.Conc_Val_Str(dr["QtyBought2"].ToString());
                                a1 = Convert.ToDouble(qty1);
                                string qty2 = MyFunctions.Conc_Val_Str(dr["PurQtyReturned"].ToString());
                                b1 = Convert.ToDouble(qty2);
                            }
                            dr.Close(); dr.Dispose();
                            a1 = a1 - Convert.ToDouble(qty);
                            b1 = b1 + Convert.ToDouble(qty);

                            //Query To Update Values In DB.
                            string updatequery = "UPDATE ItemDetails SET QtyBought2 = ?, PurQtyReturned = ? WHERE ItemName = ?";
                            OleDbCommand cmd1 = CommandWithValues(updatequery, con, trans, a1.ToString(), b1.ToString(), pname);
                            cmd1.ExecuteNonQuery();
                        }
                        // The invoice status, the order and delivery releases and the stock moves
                        // all commit together or not at all.
                        trans.Commit();
                        msgg = "True";
                    }
                    catch (OleDbException OexDel)
                    {
                        // A database error rolls back every change and shows the message, and the
                        // form stays open.
                        trans.Rollback();
                        msgg = "False";
                        MessageBox.Show(OexDel.Message);
                    }
                    catch (System.Exception)
                    {
                        // Other errors roll back if not yet committed, close the connection and
                        // rethrow. The outer catch then shows the message.
                        if (msgg != "True") { trans.Rollback(); }
                        con.Close(); con.Dispose();
                        throw;
                    }
                    
                    con.Close(); con.Dispose();

                    if (msgg == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        
                        // The form closes only after a successful commit; on failure it stays
                        // open.
                        this.Close();
                    }
                }
            }
            catch (System.Exception a)
            {
                MessageBox.Show(a.Message);
            }
        }

        /// <summary>
        /// Each value is added in order as a parameter named "?". OleDb binds these by position, so
        /// the values must follow the order of the ? marks in the query. AddWithValue takes each
        /// parameter's type from the value's runtime type, so the int item code, the bool flag and
        /// the strings bind as different types. With no values, the command has no parameters.
        /// </summary>
        internal static OleDbCommand CommandWithValues(string query, OleDbConnection con, OleDbTransaction trans, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(query, con, trans);
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }
            return cmd;
        }
    }
}
