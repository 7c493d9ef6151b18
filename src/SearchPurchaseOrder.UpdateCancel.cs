/*
 * Saves edits to an existing purchase order, cancels one, and recomputes its money fields from the
 * form. The update handler checks the item grid, the dates, the discount and the tax rates. It
 * stops at the first rule that fails, shows a message and, for grid rules, selects the row at
 * fault. When every check passes it rewrites the order header, deletes and re-inserts the order's
 * item rows, and adds unknown item names to ItemDetails, all in one OleDb transaction keyed by
 * VendorCode and SNo. The cancel handler marks the same key cancelled, and TotalPayments writes
 * the derived amounts back as formatted text, which the update later stores.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    public partial class SearchPurchaseOrder : Form
    {
        /// <summary>
        /// The checks run in a fixed order and only the first failure is reported: a blank cell, a
        /// zero quantity or price, a disallowed character in a quantity, then in a unit price, then
        /// the due date, the discount, the tax rates and the total. The database is opened only
        /// after all of them pass, so a rejected click changes nothing stored.
        /// </summary>
        private void Updatebutton_Click(object sender, EventArgs e)
        {
            string  Chk_Buyer_add;
            bool Add_Other_Address;
            string Add_Other_Address_Title;
            string Mutiline_Add_Other_Address;
            // The buyer address and the other-address fields are read before any validation and go
            // into the UPDATE unchanged, apart from trimming the buyer address; the checkbox state
            // is bound as a bool.
            Chk_Buyer_add = textBox_buyer_add.Text;
            Chk_Buyer_add = Chk_Buyer_add.Trim();
            Add_Other_Address = checkBox_Add_Address.Checked;
            Add_Other_Address_Title = textBox_add_title.Text;
            Mutiline_Add_Other_Address = textBox_new_add.Text;
            
            
                try
                {
                    if (DiscountPercenttextBox.Text == "")
                    {
                        DiscountPercenttextBox.Text = "0.00";
                    }

                    // Both helpers run before any check reads the form, so the checks and the
                    // stored values see whatever they leave in the boxes.
                    BeforeDiscountRupee();
                    DateFormatMethod();

                    // Exception1 and Exception2 mark a disallowed character in any quantity or
                    // unit price, and rowFlag and negFlag mark a blank or zero row anywhere;
                    // itemFlag and rowSelFlag only make ItemFlagRowNo and rowNegNum keep the first
                    // such row.
                    int Exception1 = 0;
                    int Exception2 = 0;
                    int rowNegNum = 0;
                    int rowSelFlag = 0;
                    int rowFlag = 0;
                    int negFlag = 0;
                    int itemFlag = 0;
                    int ItemFlagRowNo = 0;
                    // Rows.Count - 1 leaves out the final grid row, which in a DataGridView that
                    // allows adding rows is the empty new-row entry; the save loop below uses the
                    // same range.
                    for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                    {
                        // Set before any cell is read: a cell whose Value is null throws
                        // NullReferenceException on ToString, and the outer catch then selects
                        // this row as the blank one.
                        ItemNameBlankRowNo = i;
                        string chkitemname = PurOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                        string chkquantity = PurOrderDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                        string chkunitprice = PurOrderDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

                        // Blank and zero tests below compare the text returned by Conc_Val_Str,
                        // not the raw cell text.
                        chkquantity = MyFunctions.Conc_Val_Str(chkquantity);
                        chkunitprice = MyFunctions.Conc_Val_Str(chkunitprice);
                        
                        // One blank cell is enough to flag the row, and only the first blank row
                        // is remembered; with rows 2 and 5 blank, ItemFlagRowNo stays 2.
                        if (chkitemname == "" || chkquantity == "" || chkunitprice == "")
                        {
                            if (itemFlag == 0)
                            {
                                itemFlag = 1;
                                ItemFlagRowNo = i;
                            }
                            rowFlag = 1;
                        }
                        // The zero and character checks run only when both quantity and price are
                        // present, so a row with a blank name but filled numbers is still checked
                        // here.
                        if (chkquantity != "" && chkunitprice != "")
                        {
                            RowNumber = i;
                            // Both "0" and "0.00" count as zero here. A negative such as "-3"
                            // passes this test but fails the character check below, because '-' is
                            // not an allowed character.
                            if (Convert.ToDouble(chkquantity) == 0 || Convert.ToDouble(chkunitprice) == 0)
                            {
                                if (rowSelFlag == 0)
                                {
                                    rowSelFlag = 1;
                                    rowNegNum = i;
                                }
                                negFlag = 1;
                            }
                            for (int j = 0; j < chkquantity.Length; j++)
                            {
                                if (chkquantity[j].ToString() != "1")
                                {
                                    if (chkquantity[j].ToString() != "2")
                                    {
                                        if (chkquantity[j].ToString() != "3")
                                        {
                                            if (chkquantity[j].ToString() != "4")
                                            {
                                                if (chkquantity[j].ToString() != "5")
                                                {
                                                    if (chkquantity[j].ToString() != "6")
                                                    {
                                                        if (chkquantity[j].ToString() != "7")
                                                        {
                                                            if (chkquantity[j].ToString() != "8")
                                                            {
                                                                if (chkquantity[j].ToString() != "9")
                                                                {
                                                                    if (chkquantity[j].ToString() != "0")
                                                                    {
                                                                        if (chkquantity[j].ToString() != ".")
                                                                        {
                                                                            Exception1 = 1;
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
                            // The same whitelist for unit price also allows ',', so "1,250.00"
                            // passes here while a quantity of "1,250" sets Exception1.
                            for (int j = 0; j < chkunitprice.Length; j++)
                            {
                                if (chkunitprice[j].ToString() != "1")
                                {
                                    if (chkunitprice[j].ToString() != "2")
                                    {
                                        if (chkunitprice[j].ToString() != "3")
                                        {
                                            if (chkunitprice[j].ToString() != "4")
                                            {
                                                if (chkunitprice[j].ToString() != "5")
                                                {
                                                    if (chkunitprice[j].ToString() != "6")
                                                    {
                                                        if (chkunitprice[j].ToString() != "7")
                                                        {
                                                            if (chkunitprice[j].ToString() != "8")
                                                            {
                                                                if (chkunitprice[j].ToString() != "9")
                                                                {
                                                                    if (chkunitprice[j].ToString() != "0")
                                                                    {
                                                                        if (chkunitprice[j].ToString() != ".")
                                                                        {
                                                                            if (chkunitprice[j].ToString() != ",")
                                                                            {
                                                                                Exception2 = 1;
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

                    // Needs at least one row before the final grid row; with only that row the
                    // loop above did nothing and the user is asked to add an item.
                    if (PurOrderDataGridView.Rows.Count > 1)
                    {
                        // Set once the row loop has finished. From here on, a format error from
                        // date, discount or tax parsing reaches the outer catch with this at 1,
                        // and no grid row is selected for it.
                        ExceptionFromDataGrid = 1;
                        // Grid flags are tested in order: blanks first, then zeros, then quantity
                        // characters, then unit price characters. Each failure has its own else
                        // branch further down.
                        if (rowFlag == 0)
                        {
                            if (negFlag == 0)
                            {
                                if (Exception1 == 0)
                                {
                                    if (Exception2 == 0)
                                    {
                                        // Called before the due date and order date are parsed and
                                        // compared below.
                                        MyFunctions.set_english_culture();
                                        
                                        // The order date comes from the picker's Text, parsed with
                                        // the DateString format. If the text does not match that
                                        // format, ParseExact throws and the outer catch shows the
                                        // exception text.
                                        DateTime DueDate = DueDateTimePicker.Value;
                                        string DueDatestring = "yyyy-MM-dd";
                                        string CurDate = dateTimePicker.Text;
                                        DateTime Cdate = default(DateTime);
                                        Cdate = DateTime.ParseExact(CurDate, DateString, null);
                                        // The due date is bound as this yyyy-MM-dd string, not as
                                        // a DateTime, for the DueDate column.
                                        string da = DueDate.ToString(DueDatestring);

                                        int dateFlag=0;

                                        // A due date earlier than the order date only warns. Yes
                                        // keeps dateFlag 0 and the save goes on; No sets it to 1
                                        // and the click ends with no further message.
                                        if (DateTime.Compare(DueDate, Cdate)<0)
                                        {
                                            DialogResult bResult = MessageBox.Show("Due Date is less than the Purchase Order Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                            if (bResult == DialogResult.Yes)
                                            {
                                                dateFlag = 0;
                                            }
                                            if (bResult == DialogResult.No)
                                            {
                                                dateFlag = 1;
                                            }
                                        }


                                        if (dateFlag==0)
                                        {
                                            // A discount of 100 percent or more is rejected in the
                                            // matching else branch below, before any tax rate is
                                            // examined.
                                            if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                                            {
                                                // Each Focus call below moves focus, so the last
                                                // blank box in the order Sale, City, County, State
                                                // ends up focused. With City and State both blank,
                                                // focus lands on State.
                                                if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                                                    // Reached only when all four rates parse below 100.
                                                    // The total is read from the formatted box, so
                                                    // "1,000.00" parses as 1000 through the group
                                                    // separator.
                                                    if (Convert.ToDouble(TotalPaymenttextBox.Text) > 0)
                                                    {
                                                        string Name = VendorNametextBox.Text.Trim();
                                                        string Company = CompanytextBox.Text.Trim();
                                                        string Address = AddresstextBox.Text.Trim();
                                                        string Phone = PhonetextBox.Text.Trim();
                                                        string RefNum = RefNotextBox.Text.Trim();
                                                          
                                                        string Comments = CommentstextBox.Text.Trim();

                                                        // StateRupee, CountyRupee, CityRupee and SalesTaxRup
                                                        // keep the box text as is, while the other amounts
                                                        // below are passed through Conc_Val_Str before
                                                        // binding.
                                                        string BDiscount = BeforeDiscounttextBox.Text;
                                                        string DPercent = DiscountPercenttextBox.Text;
                                                        string Discount = DiscounttextBox.Text;
                                                        string StatePercent = StateTaxTextBox.Text;
                                                        string StateRupee = StateTaxRupeeTextBox.Text;
                                                        string CountyPercent = CountyTaxTextBox.Text;
                                                        string CountyRupee = CountyTaxRupeeTextBox.Text;
                                                        string CityPercent = CityTaxTextBox.Text;
                                                        string CityRupee = CityTaxRupeeTextBox.Text;
                                                        string SalesTaxPer = SaleTaxlabel.Text.Trim();
                                                        string SalesTaxRup = SaleTaxRupeeTextBox.Text;
                                                        string Shipping = ShipChargetextBox.Text;
                                                        string TotalPayment = TotalPaymenttextBox.Text;
                                                        // Stays "" until the transaction ends: "True" after
                                                        // Commit, "False" after an OleDbException. Only
                                                        // "True" shows the success message.
                                                        string Update = "";

                                                        // Cleared only by the total-payment ceiling check;
                                                        // while 0, nothing is written and the user has to
                                                        // remove items.
                                                        int flag = 1;

                                                        BDiscount = MyFunctions.Conc_Val_Str(BDiscount);
                                                        DPercent = MyFunctions.Conc_Val_Str(DPercent);
                                                        Discount = MyFunctions.Conc_Val_Str(Discount);
                                                        StatePercent = MyFunctions.Conc_Val_Str(StatePercent);
                                                        CountyPercent = MyFunctions.Conc_Val_Str(CountyPercent);
                                                        CityPercent = MyFunctions.Conc_Val_Str(CityPercent);
                                                        SalesTaxPer = MyFunctions.Conc_Val_Str(SalesTaxPer);

                                                        Shipping = MyFunctions.Conc_Val_Str(Shipping);
                                                        TotalPayment = MyFunctions.Conc_Val_Str(TotalPayment);


                                                        // The total is compared as a double against this
                                                        // fixed ceiling, and a larger total is refused
                                                        // before any connection is opened.
                                                        if (Convert.ToDouble(TotalPayment) > Convert.ToDouble(922337203685477.58))
                                                        {
                                                            flag = 0;
                                                            System.Windows.Forms.MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                        }

                                                        if (flag == 1)
                                                        {
                                                            // Every command below is created with myTrans. The
                                                            // header update, the item rewrite and any new
                                                            // ItemDetails rows therefore commit or roll back
                                                            // together.
                                                            OleDbConnection myConnection = new OleDbConnection(connectionString);
                                                            myConnection.Open();
                                                            OleDbTransaction myTrans = myConnection.BeginTransaction();
                                                            try
                                                            {
                                                                // OleDb binds "?" placeholders by position, not by
                                                                // name. The 24 SET values must be added in exactly
                                                                // the column order written here, followed by
                                                                // VendorCode and then SNo for the WHERE clause.
                                                                string updateIntoPurOrder = "UPDATE PurchaseOrderInfo SET Name = ?, Company = ?, Address = ?, Phone = ?, BuyerDetails = ?, AddOtherAddress = ?, NewAddTitle = ?, NewAddDetails = ?, ReferenceNum = ?, DueDate = ?, Comments = ?, BeforeDiscount = ?, DiscountPercent = ?, Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?, CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?, CitySalesTax = ?, SalesTaxPercent = ?, SalesTax = ?, ShippingCharges = ?, TotalPayment = ? WHERE VendorCode = ? AND SNo = ?";

                                                                OleDbCommand updateCommand = new OleDbCommand(updateIntoPurOrder, myConnection, myTrans);
                                                                updateCommand.Parameters.AddWithValue("?", Name);
                                                                updateCommand.Parameters.AddWithValue("?", Company);
                                                                updateCommand.Parameters.AddWithValue("?", Address);
                                                                updateCommand.Parameters.AddWithValue("?", Phone);
                                                                updateCommand.Parameters.AddWithValue("?", Chk_Buyer_add);
                                                                updateCommand.Parameters.AddWithValue("?", Add_Other_Address);
                                                                updateCommand.Parameters.AddWithValue("?", Add_Other_Address_Title);
                                                                updateCommand.Parameters.AddWithValue("?", Mutiline_Add_Other_Address);
                                                                updateCommand.Parameters.AddWithValue("?", RefNum);
                                                                updateCommand.Parameters.AddWithValue("?", da);
                                                                updateCommand.Parameters.AddWithValue("?", Comments);
                                                                updateCommand.Parameters.AddWithValue("?", BDiscount);
                                                                updateCommand.Parameters.AddWithValue("?", DPercent);
                                                                updateCommand.Parameters.AddWithValue("?", Discount);
                                                                updateCommand.Parameters.AddWithValue("?", StatePercent);
                                                                updateCommand.Parameters.AddWithValue("?", StateRupee);
                                                                updateCommand.Parameters.AddWithValue("?", CountyPercent);
                                                                updateCommand.Parameters.AddWithValue("?", CountyRupee);
                                                                updateCommand.Parameters.AddWithValue("?", CityPercent);
                                                                updateCommand.Parameters.AddWithValue("?", CityRupee);
                                                                updateCommand.Parameters.AddWithValue("?", SalesTaxPer);
                                                                updateCommand.Parameters.AddWithValue("?", SalesTaxRup);
                                                                updateCommand.Parameters.AddWithValue("?", Shipping);
                                                                updateCommand.Parameters.AddWithValue("?", TotalPayment);
                                                                updateCommand.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                                                                updateCommand.Parameters.AddWithValue("?", SNotextBox.Text);
                                                                updateCommand.ExecuteNonQuery();

                                                                // All stored items for the order are deleted and
                                                                // rebuilt from the grid. Rows removed in the grid
                                                                // disappear from the table, and stored row order
                                                                // follows grid order.
                                                                string deleteItemDetails = "DELETE FROM PurchaseOrderItemDetails where VendorCode = ? AND SNo = ?";
                                                                OleDbCommand deleteCommand = new OleDbCommand(deleteItemDetails, myConnection, myTrans);
                                                                deleteCommand.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                                                                deleteCommand.Parameters.AddWithValue("?", SNotextBox.Text);
                                                                deleteCommand.ExecuteNonQuery();

                                                                for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                                                                {
                                                                    // The item name is trimmed here, so the stored name
                                                                    // and the ItemDetails lookup both use the trimmed
                                                                    // text; the numbers go through Conc_Val_Str instead.
                                                                    string itemname = PurOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                    string quantity = PurOrderDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                    string unitprice = PurOrderDataGridView.Rows[i].Cells[3].Value.ToString();
                                                                    string total = PurOrderDataGridView.Rows[i].Cells[4].Value.ToString();

                                                                    quantity = MyFunctions.Conc_Val_Str(quantity);
                                                                    unitprice = MyFunctions.Conc_Val_Str(unitprice);
                                                                    total = MyFunctions.Conc_Val_Str(total);
                                                                    

                                                                    // The column list starts with SNo, then VendorCode,
                                                                    // the reverse of the WHERE order above, and the
                                                                    // parameters follow this list.
                                                                    string insertIntoPODetails = "INSERT INTO PurchaseOrderItemDetails(SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
                                                                    OleDbCommand insertDetailsCommand = new OleDbCommand(insertIntoPODetails, myConnection, myTrans);
                                                                    insertDetailsCommand.Parameters.AddWithValue("?", SNotextBox.Text);
                                                                    insertDetailsCommand.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                                                                    insertDetailsCommand.Parameters.AddWithValue("?", itemname);
                                                                    insertDetailsCommand.Parameters.AddWithValue("?", quantity);
                                                                    insertDetailsCommand.Parameters.AddWithValue("?", unitprice);
                                                                    insertDetailsCommand.Parameters.AddWithValue("?", total);
                                                                    insertDetailsCommand.ExecuteNonQuery();
                                                                    // Exact-name lookup on the same transaction, so a
                                                                    // name inserted for an earlier grid row is seen here
                                                                    // and a repeated name is added to ItemDetails only
                                                                    // once.
                                                                    string matchServicename = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                    OleDbCommand comm1 = new OleDbCommand(matchServicename, myConnection, myTrans);
                                                                    comm1.Parameters.AddWithValue("?", itemname.Trim());
                                                                    
                                                                    OleDbDataReader reader1 = comm1.ExecuteReader();

                                                                    int flagItem = 0;
                                                                    // Only whether a first row exists matters; its value
                                                                    // is not read.
                                                                    if (reader1.Read())
                                                                    {
                                                                        flagItem = 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        flagItem = 0;
                                                                    }
                                                                    // The reader is closed before the next command runs
                                                                    // on this connection.
                                                                    reader1.Close();
                                                                    if (flagItem == 0)
                                                                    {
                                                                        string showItemQuery = "SELECT ItemCode FROM ItemDetails";
                                                                        OleDbCommand cmd = new OleDbCommand(showItemQuery, myConnection, myTrans);
                                                                        OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
                                                                        DataSet ds = new DataSet();
                                                                        adapter.Fill(ds);
                                                                        DataTable Custable = ds.Tables[0];
                                                                        int num = 0;
                                                                        if (Custable.Rows.Count.ToString() == "0")
                                                                        {
                                                                            num = 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            num = Custable.Rows.Count + 1;
                                                                        }

                                                                        DateTime CurrentDay = DateTime.Now;
                                                                        string Date = CurrentDay.ToShortDateString();

                                                                        int ICode = 0;

                                                                        // The new item code is the highest ItemCode plus
                                                                        // one. With a maximum of 41 the new code is 42; on
                                                                        // an empty table MAX returns DBNull, ICode stays 0,
                                                                        // and the code is 1.
                                                                        string InCode = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
                                                                        OleDbCommand command = new OleDbCommand(InCode, myConnection, myTrans);
                                                                        command.Connection = myConnection;
                                                                        OleDbDataReader dbdr = command.ExecuteReader();
                                                                        if (dbdr.Read() && dbdr["RowID"] != DBNull.Value)
                                                                        {
                                                                            ICode = Convert.ToInt32(dbdr["RowID"]);
                                                                        }
                                                                        num = ICode + 1;

                                                                        dbdr.Close();
                                                                        dbdr.Dispose();

                                                                        // The new catalogue entry records today's date as
                                                                        // short date text and this row's unit price as
                                                                        // PurchaseItem.
                                                                        string insertItemDetails = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(?, ?, ?, ?);";

                                                                        OleDbCommand insertItemCommand = new OleDbCommand(insertItemDetails, myConnection, myTrans);
                                                                        insertItemCommand.Parameters.AddWithValue("?", num);
                                                                        insertItemCommand.Parameters.AddWithValue("?", itemname);
                                                                        insertItemCommand.Parameters.AddWithValue("?", Date);
                                                                        insertItemCommand.Parameters.AddWithValue("?", unitprice);
                                                                        insertItemCommand.ExecuteNonQuery();
                                                                    }

                                                                }
                                                                // Reached only if every statement for the header and
                                                                // all rows succeeded.
                                                                myTrans.Commit();

                                                                Update = "True";
                                                            }
                                                            catch (OleDbException e1)
                                                            {
                                                                // Undoes the header update, the delete and any
                                                                // inserts together, so the stored order stays
                                                                // exactly as it was before the click.
                                                                myTrans.Rollback();

                                                                Update = "False";
                                                                // Known provider messages are turned into friendlier
                                                                // text; any other OleDbException shows its own
                                                                // message.
                                                                if (e1.Message == "Data type mismatch in criteria expression." || e1.Message == "Input string was not in a correct format.")
                                                                {
                                                                    System.Windows.Forms.MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                                }
                                                                else if (e1.Message == "Overflow")
                                                                {
                                                                    System.Windows.Forms.MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                                }
                                                                else
                                                                {
                                                                    System.Windows.Forms.MessageBox.Show(e1.Message);
                                                                }
                                                            }
                                                            // Runs after either Commit or Rollback, before the
                                                            // success message is shown.
                                                            myConnection.Close();
                                                            myConnection.Dispose();

                                                            if (Update == "True")
                                                            {
                                                                System.Windows.Forms.MessageBox.Show("Purchase order details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    // Only rates of 100 or more take focus. As above,
                                                    // the last assignment wins, so State has priority
                                                    // over County, City and Sale.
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
                                                System.Windows.Forms.MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100)
                                                {
                                                    DiscountPercenttextBox.Focus();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show("Only numeric values are allowed in 'Unit Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Only numeric values are allowed in 'Quantity'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Clears every selection, then selects the first row that had a
                                // zero quantity or price and scrolls it into view.
                                for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                                {
                                    PurOrderDataGridView.Rows[i].Selected = false;
                                }
                                PurOrderDataGridView.Rows[rowNegNum].Selected = true;
                                PurOrderDataGridView.FirstDisplayedScrollingRowIndex = rowNegNum;
                            }
                        }
                        else
                        {
                            // Shown when any row had a blank name, quantity or unit price. The
                            // first such row is selected and scrolled into view.
                            System.Windows.Forms.MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                            {
                                PurOrderDataGridView.Rows[i].Selected = false;
                            }
                            PurOrderDataGridView.Rows[ItemFlagRowNo].Selected = true;
                            PurOrderDataGridView.FirstDisplayedScrollingRowIndex = ItemFlagRowNo;
                        }
                    }
                    else
                    {
                        // No item rows exist; focus moves to the item selection button so the user
                        // can add one.
                        System.Windows.Forms.MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ItemSelectionbutton.Focus();
                    }
                }
                catch (Exception e2)
                {
                    // The messages tested below show their own text. Any other exception shows its
                    // message as is.
                    if (e2.Message == "Data type mismatch in criteria expression." || e2.Message == "Input string was not in a correct format.")
                    {
                        System.Windows.Forms.MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Still 0 only when the failure came from the row loop, where RowNumber
                        // holds the row being parsed; later failures show the message without
                        // selecting a row.
                        if (ExceptionFromDataGrid == 0)
                        {
                            for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                            {
                                PurOrderDataGridView.Rows[i].Selected = false;
                            }
                            PurOrderDataGridView.Rows[RowNumber].Selected = true;
                            PurOrderDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                        }
                    }
                    else if (e2 is NullReferenceException) // Mono words the message without the final period
                    {
                        // A null cell Value ends the row loop here. ItemNameBlankRowNo was set at
                        // the start of that iteration, so it points at the row with the empty
                        // cell.
                        System.Windows.Forms.MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        for (int i = 0; i < PurOrderDataGridView.Rows.Count - 1; i++)
                        {
                            PurOrderDataGridView.Rows[i].Selected = false;
                        }
                        PurOrderDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
                        PurOrderDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
                    }
                    else
                    {
                        // Any other failure, including a date text that does not match DateString,
                        // shows the raw exception message.
                        System.Windows.Forms.MessageBox.Show(e2.Message);
                    }
                }
        }

        /// <summary>
        /// Asks for confirmation, then marks the order identified by VendorCode and SNo cancelled
        /// in one transaction. The form closes only when the update commits.
        /// </summary>
        private void CancelDocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Any answer other than Yes ends the method without touching the database.
                DialogResult result = MessageBox.Show("Would you like to cancel the record? \n\nBy canceling, will not display for purchase delivery & invoice.","Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    OleDbConnection myConnection = new OleDbConnection(connectionString);

                    myConnection.Open();
                    OleDbTransaction myTrans = myConnection.BeginTransaction();
                    string Cancel = "";

                    // Today's date is stored as short date text in the current culture, not as a
                    // DateTime value.
                    string todayDate = System.DateTime.Now.Date.ToShortDateString();

                    try
                    {
                        // CancelDate and Status are set together for the one VendorCode and SNo
                        // pair. The item rows are left as they are.
                        string cancelPurchaseOrder = "UPDATE PurchaseOrderInfo SET CancelDate = ?, Status = 2 WHERE VendorCode = ? AND SNo = ?";

                        OleDbCommand cancelCommand = new OleDbCommand(cancelPurchaseOrder, myConnection, myTrans);
                        cancelCommand.Parameters.AddWithValue("?", todayDate);
                        cancelCommand.Parameters.AddWithValue("?", VendorCodeTextBox.Text);
                        cancelCommand.Parameters.AddWithValue("?", SNotextBox.Text);
                        cancelCommand.ExecuteNonQuery();
                        myTrans.Commit();
                        Cancel = "True";
                    }
                    catch (OleDbException e1)
                    {
                        // Only OleDbException is rolled back here; Cancel becomes "False", so the
                        // form stays open after the message.
                        myTrans.Rollback();

                        Cancel = "False";

                        System.Windows.Forms.MessageBox.Show(e1.Message);
                    }
                    myConnection.Close();
                    myConnection.Dispose();

                    if (Cancel == "True")
                    {
                        System.Windows.Forms.MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form is closed only after a committed cancel.
                        this.Close();
                    }
                }
            }
            catch (Exception exp1)
            {
                // Catches failures outside the inner try, such as the connection failing to open,
                // and shows their message.
                System.Windows.Forms.MessageBox.Show(exp1.Message);
            }
        }
       
        /// <summary>
        /// Derives the discount, the four tax amounts and the total payment from the percentage
        /// boxes and BeforeDiscounttextBox, writing each result back as formatted text.
        /// </summary>
        public void TotalPayments()
        {
            // Any parse failure jumps to the empty catch. Boxes already assigned keep their new
            // values and the rest keep their old ones; a blank SaleTaxlabel, which is not
            // defaulted, stops the method at the sales tax line.
            try
            {
                string DPercent = DiscountPercenttextBox.Text;
                string StatePercent = StateTaxTextBox.Text;
                string CountyPercent = CountyTaxTextBox.Text;
                string CityPercent = CityTaxTextBox.Text;
                // Blank percentages count as zero only in the local copies and the boxes stay
                // blank; a blank shipping charge is instead written into its box as "0.00".
                if (DiscountPercenttextBox.Text == "")
                {
                    DPercent = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StatePercent = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyPercent = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityPercent = "0.00";
                }
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // Example: BeforeDiscount 1000 and DPercent 10 give a discount of 100, shown as
                // "100.00". The "0,0.00" format adds group separators, so 1000 shows as
                // "1,000.00".
                double discount = (Convert.ToDouble(DPercent) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text));
                DiscounttextBox.Text = String.Format("{0:0,0.00}", discount);
                // Each tax is charged on the amount after discount, and the discount is read back
                // from the text just written, so it is already rounded to two places. Example: 5
                // percent of 1000 - 100 gives 45.
                double statetax = (Convert.ToDouble(StatePercent) / 100) * ((Convert.ToDouble(BeforeDiscounttextBox.Text)) - (Convert.ToDouble(DiscounttextBox.Text)));
                StateTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", statetax);
                double countytax = (Convert.ToDouble(CountyPercent) / 100) * ((Convert.ToDouble(BeforeDiscounttextBox.Text)) - (Convert.ToDouble(DiscounttextBox.Text)));
                CountyTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", countytax);
                double citytax = (Convert.ToDouble(CityPercent) / 100) * ((Convert.ToDouble(BeforeDiscounttextBox.Text)) - (Convert.ToDouble(DiscounttextBox.Text)));
                CityTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", citytax);
                // SaleTaxlabel is read with no blank default. At 8 percent on 900 this gives 72.
                double saletax = (Convert.ToDouble(SaleTaxlabel.Text) / 100) * ((Convert.ToDouble(BeforeDiscounttextBox.Text)) - (Convert.ToDouble(DiscounttextBox.Text)));
                SaleTaxRupeeTextBox.Text = String.Format("{0:0,0.00}", saletax);
                // The total adds only the sales tax amount and shipping to the discounted amount;
                // the state, county and city amounts are shown but not summed. Example: 1000 - 100
                // + 72 + 20 shipping = 992, shown as "992.00".
                double payment = ((Convert.ToDouble(BeforeDiscounttextBox.Text)) - (Convert.ToDouble(DiscounttextBox.Text)) + Convert.ToDouble(SaleTaxRupeeTextBox.Text)) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = String.Format("{0:0,0.00}", payment);
            }
            catch
            {
            }

        }
    }
}
