/*
 * Builds a delivery order from the item rows in ProformaDataGridView, checks it, and saves it to
 * the database in one OleDb transaction. ItemListForm_ValueUpdated appends a picked item as a row
 * with quantity 1 and adds its price to the running pre-discount total. BeforeDiscountRupee
 * renumbers and reformats every row and recomputes that total from the cells. OKbutton_Click calls
 * it first, then checks rows, dates, discount and tax rates in a fixed order, and stops at the
 * first failure with a message and a focused or selected control. When every check passes it
 * writes the order header, its item lines, item stock counts and the status of each selected
 * source document, commits, shows a print confirmation and closes the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;


namespace TaldeVio
{
  public partial class SelectedDeliveryProforma: Form
    {
        /// <summary>
        /// Handles another form's ValueUpdated event. NewValue1 goes into the item-name column and
        /// NewValue2 into both the unit-price and total columns, with quantity fixed at 1, so a
        /// picked item always starts as one unit at its own price.
        /// </summary>
        void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                // IList will accept object array so beginning with object arrary
                MyFunctions.set_english_culture();
                // The object array is built before Add runs. Each element is an assignment to the
                // row that is last at that moment, and its value is the value assigned. So those
                // values are written into the old last row and also passed to Add as the new row's
                // cells: number (the row count as text), name, 1, price, price.
                ProformaDataGridView.Rows.Add(
                new object[]
                {
                              ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[0].Value = (ProformaDataGridView.Rows.Count).ToString(),
                              ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,
                              ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[2].Value = 1,
                              ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue2,
                              ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue2
                });
                // After the add, all five cells of the row that is now last are reset to empty
                // strings. This keeps a blank trailing row at the bottom, which OKbutton_Click
                // leaves out of its loops by stopping at Rows.Count - 1.
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[0].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[1].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[2].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[3].Value = "";
                ProformaDataGridView.Rows[ProformaDataGridView.Rows.Count - 1].Cells[4].Value = "";

                // Keeps the running pre-discount total in step with the new row. For example, a
                // total of 1000 plus a price of 234.5 shows as 1,234.50. If NewValue2 does not
                // parse, the exception comes after the row was already added, and the catch only
                // shows the message.
                TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
                BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", TotalBeforeDiscountVar);
            }
            catch (Exception exp)
            {
                // Failures are reported, not undone: a row that was already added stays in the
                // grid.
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Recomputes the pre-discount total from the grid cells rather than from
        /// TotalBeforeDiscountVar. For each row it multiplies quantity by unit price, writes back a
        /// 1-based row number and formatted quantity, price and total, and adds the product to the
        /// sum.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                double dTotal1 = 0;
                // The loop covers every row, the trailing one included. A null cell converts to 0,
                // but a cell holding an empty string throws. Any conversion failure ends the loop
                // in the empty catch, leaving only the rows processed so far reformatted.
                for (int i = 0; i < ProformaDataGridView.Rows.Count; i++)
                {
                    double quatity = Convert.ToDouble(ProformaDataGridView[2, i].Value);
                    double unitPrice = Convert.ToDouble(ProformaDataGridView[3, i].Value);
                    double Total = quatity * unitPrice;
                    ProformaDataGridView.Rows[i].Cells[0].Value = (i + 1);
                    ProformaDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", quatity);
                    // Unit price and total get group separators, but quantity does not. For
                    // example, quantity 2 and price 1500 give "2.00", "1,500.00" and "3,000.00".
                    // The quantity character check in OKbutton_Click accepts no commas, which this
                    // formatting keeps true for quantities.
                    ProformaDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", unitPrice);
                    ProformaDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", Total);
                    dTotal1 += Total;
                    // The text box is updated inside the loop, so if a later row fails it shows
                    // the sum of the rows done before that row.
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", dTotal1);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Save handler. It validates the grid and the header fields in a fixed order and reports
        /// only the first failure. On success it writes everything in one transaction and closes
        /// the form after the print confirmation.
        /// </summary>
        private void OKbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank discount is treated as zero, so the numeric discount check further down
                // does not throw on an empty string.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00"; // Fixed Discount Text Box
                }
                // Runs first so the cells checked below hold freshly formatted values and
                // BeforeDiscounttextBox holds the recomputed sum.
                BeforeDiscountRupee();

                DateFormatMethod(); // Date Format method is run to convert dates into "yyyy-MM-dd".

                // Check flags. Each one is only ever set to 1 during a click: i2 for a blank cell,
                // abc12 for a zero quantity or price, i1 for a bad quantity character, i3 for a
                // bad unit-price character. i4 and i6 latch on the first hit, so FromRow and i5
                // keep the first offending row.
                int i1 = 0;
                int i2 = 0;
                int i3 = 0;
                int i4 = 0;
                int FromRow = 0;
                int abc12 = 0;
                int i5 = 0;
                int i6 = 0;
                // Stops before the last grid row, the trailing blank row kept by the add handler.
                for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                {
                    // Recorded before the cells are read. A null cell makes ToString throw
                    // NullReferenceException, and the outer catch then selects this row.
                    ItemNameBlankRowNo = i;
                    string ItemNameString = ProformaDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                    string TotalQuantity = ProformaDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
                    string UnitPrice = ProformaDataGridView.Rows[i].Cells[3].Value.ToString().Trim();
                    TotalQuantity = MyFunctions.Conc_Val_Str(TotalQuantity);
                    UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);
                    // The blank check uses the values after Conc_Val_Str, so a cell that becomes
                    // empty there also counts as blank.
                    if (ItemNameString == "" || TotalQuantity == "" || UnitPrice == "")
                    {
                        if (i4 == 0)
                        {
                            i4 = 1;
                            FromRow = i;
                        }
                        i2 = 1;
                    }

                    // The zero and character checks run only when both quantity and price are
                    // present. A row with a blank cell is already flagged by i2.
                    if (TotalQuantity != "" && UnitPrice != "")
                    {
                        RowNumber = i;
                        // The conversion runs before the character scans. Text that does not parse
                        // throws here and is reported as an invalid format by the outer catch, not
                        // by the quantity or price messages.
                        if ((Convert.ToDouble(TotalQuantity) == 0) || (Convert.ToDouble(UnitPrice) == 0))
                        {
                            if (i6 == 0)
                            {
                                i6 = 1;
                                i5 = i;
                            }
                            abc12 = 1;
                        }
                        // For checking Quantity is in number format or not.
                        for (int j = 0; j < TotalQuantity.Length; j++)
                        {
                            // Accepts only digits and '.', so a sign, comma or space sets i1. For
                            // example, "2.00" passes and "-2.00" fails.
                            if (TotalQuantity[j].ToString() != "1" && TotalQuantity[j].ToString() != "2" && TotalQuantity[j].ToString() != "3" && TotalQuantity[j].ToString() != "4" && TotalQuantity[j].ToString() != "5" && TotalQuantity[j].ToString() != "6" && TotalQuantity[j].ToString() != "7" && TotalQuantity[j].ToString() != "8" && TotalQuantity[j].ToString() != "9" && TotalQuantity[j].ToString() != "0" && TotalQuantity[j].ToString() != ".")
                                i1 = 1;
                        }
                        // For checking Unit Price is in number format or not.
                        for (int k = 0; k < UnitPrice.Length; k++)
                        {
                            // The same scan, but commas are also allowed because unit prices carry
                            // group separators. For example, "1,500.00" passes.
                            if (UnitPrice[k].ToString() != "1" && UnitPrice[k].ToString() != "2" && UnitPrice[k].ToString() != "3" && UnitPrice[k].ToString() != "4" && UnitPrice[k].ToString() != "5" && UnitPrice[k].ToString() != "6" && UnitPrice[k].ToString() != "7" && UnitPrice[k].ToString() != "8" && UnitPrice[k].ToString() != "9" && UnitPrice[k].ToString() != "0" && UnitPrice[k].ToString() != "." && UnitPrice[k].ToString() != ",")
                                i3 = 1;
                        }

                    }
                }

                // More than one row means at least one item row besides the trailing blank row.
                if (ProformaDataGridView.Rows.Count > 1)
                {
                    // Set only after the row loop has finished. The outer catch selects RowNumber
                    // only while this flag is still 0.
                    ExceptionFromDataGrid = 1;
                    // The order of precedence is blank cells, then zero values, then quantity
                    // characters, then unit-price characters. Only the first failing check is
                    // reported.
                    if (i2 == 0)
                    {
                        if (abc12 == 0)
                        {
                            if (i1 == 0)
                            {
                                if (i3 == 0)
                                {
                                    MyFunctions.set_english_culture();
                                    DateTime ofrDate = dateTimePicker.Value; // To fetch Order Form date.
                                    DateTime dueDate = DueDateTimePicker.Value; // To fetch Due date.
                                    string fmt = "yyyy-MM-dd"; // Fixing the Date Format.
                                    string OfrDate = ofrDate.ToString(fmt); // To save Order Form date
                                    string DueDate = dueDate.ToString(fmt); // To Save due date.
                                    // Stays 0 to continue. It becomes 1 only when the user
                                    // declines the date warning.
                                    int dateChecker = 0;

                                    // DateTime.Compare works on full values, time of day included.
                                    // So a due date on the same day but at an earlier time than
                                    // the order date also triggers the warning.
                                    if (DateTime.Compare(dueDate, ofrDate) < 0)
                                    {
                                        var dialogResult = MessageBox.Show("Due Date is less than the Delivery Order Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            dateChecker = 0;
                                        }
                                        // Answering No ends the click with no further message.
                                        // Nothing is saved and the form stays open.
                                        if (dialogResult == DialogResult.No)
                                        {
                                            dateChecker = 1;
                                        }
                                    }

                                    if (dateChecker == 0)
                                    {
                                        // The discount must be below 100. Text that does not parse
                                        // throws to the outer catch.
                                        if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
                                        {
                                            // Each of the four rate boxes must hold something
                                            // before any rate is converted.
                                            if ((StateTaxTextBox.Text == "") || (CountyTaxTextBox.Text == "") || (CityTaxTextBox.Text == "") || (SaleTaxlabel.Text == ""))
                                            {
                                                MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                // Focus is called in the order sales, city, county,
                                                // state. The last call wins, so when several boxes
                                                // are blank the state box ends up focused, then
                                                // county, then city.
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
                                            else
                                            {
                                                // for checking text box in exponential
                                                StateTaxTextBox.Text = MyFunctions.Conc_Val_Str(StateTaxTextBox.Text);
                                                CountyTaxTextBox.Text = MyFunctions.Conc_Val_Str(CountyTaxTextBox.Text);
                                                CityTaxTextBox.Text = MyFunctions.Conc_Val_Str(CityTaxTextBox.Text);
                                                SaleTaxlabel.Text = MyFunctions.Conc_Val_Str(SaleTaxlabel.Text);

                                                // Every rate must be below 100. A non-numeric rate
                                                // throws to the outer catch, which shows the invalid
                                                // format message.
                                                if ((Convert.ToDouble(StateTaxTextBox.Text) < 100) && (Convert.ToDouble(CountyTaxTextBox.Text) < 100) && (Convert.ToDouble(CityTaxTextBox.Text) < 100) && (Convert.ToDouble(SaleTaxlabel.Text) < 100))
                                                {
                                                    // A zero or negative total payment blocks the save
                                                    // with its own message.
                                                    if (Convert.ToDouble(TotalPaymenttextBox.Text) > 0)
                                                    {
                                                        string ClientCode = ClientCodeTextBox.Text;
                                                        string ClientSNo = SNotextBox.Text;
                                                        string ClientName = ClientNametextBox.Text.Trim();
                                                        string ClientComp = CompanytextBox.Text.Trim();
                                                        string ClientPostAddress = AddresstextBox.Text.Trim();
                                                        string ClientPhone = PhonetextBox.Text.Trim();
                                                        string Commentstring = CommentstextBox.Text.Trim();
                                                        string beforediscount = BeforeDiscounttextBox.Text;
                                                        string discountPercent = DiscountPercenttextBox.Text;
                                                        string discount = DiscounttextBox.Text;
                                                        string statename, statepercent, staterupee;
                                                        // The visibility of each tax checkbox decides
                                                        // whether its name, percent and amount are saved.
                                                        if (StatecheckBox.Visible == true)
                                                        {
                                                            statename = StatecheckBox.Text.Trim();
                                                            statepercent = StateTaxTextBox.Text;
                                                            staterupee = StateTaxRupeeTextBox.Text;
                                                        }
                                                        else
                                                        {
                                                            // A hidden tax is stored as an empty name with 0.00
                                                            // percent and 0.00 amount.
                                                            statename = "";
                                                            statepercent = "0.00";
                                                            staterupee = "0.00";
                                                        }
                                                        string countyname, countypercent, countyrupee;
                                                        if (CountycheckBox.Visible == true)
                                                        {
                                                            countyname = CountycheckBox.Text.Trim();
                                                            countypercent = CountyTaxTextBox.Text;
                                                            countyrupee = CountyTaxRupeeTextBox.Text;
                                                        }
                                                        else
                                                        {
                                                            countyname = "";
                                                            countypercent = "0.00";
                                                            countyrupee = "0.00";
                                                        }
                                                        string cityname, citypercent, cityrupee;
                                                        if (CitycheckBox.Visible == true)
                                                        {
                                                            cityname = CitycheckBox.Text.Trim();
                                                            citypercent = CityTaxTextBox.Text;
                                                            cityrupee = CityTaxRupeeTextBox.Text;

                                                        }
                                                        else
                                                        {
                                                            cityname = "";
                                                            citypercent = "0.00";
                                                            cityrupee = "0.00";
                                                        }
                                                        string totalSalesTaxName = TotalSaleTaxlabel.Text.Trim();
                                                        string totalSalestaxPercent = SaleTaxlabel.Text.Trim();
                                                        string totalSalestaxRupee = SaleTaxRupeeTextBox.Text;
                                                        string shipcharges = ShipChargetextBox.Text;
                                                        string totalPayment = TotalPaymenttextBox.Text;
                                                        beforediscount = MyFunctions.Conc_Val_Str(beforediscount);
                                                        discountPercent = MyFunctions.Conc_Val_Str(discountPercent);
                                                        discount = MyFunctions.Conc_Val_Str(discount);
                                                        statepercent = MyFunctions.Conc_Val_Str(statepercent);
                                                        countypercent = MyFunctions.Conc_Val_Str(countypercent);
                                                        citypercent = MyFunctions.Conc_Val_Str(citypercent);
                                                        totalSalestaxPercent = MyFunctions.Conc_Val_Str(totalSalestaxPercent);
                                                        shipcharges = MyFunctions.Conc_Val_Str(shipcharges);
                                                        totalPayment = MyFunctions.Conc_Val_Str(totalPayment);
                                                        // Becomes "True" only after the commit. It alone
                                                        // decides whether the print confirmation opens and
                                                        // the form closes.
                                                        string saveStatement = "";
                                                        string deliveryIDCombine = "";
                                                        int DataSaveCommit = 0;
                                                        int dataInsert = 1;
                                                        //For loop to merge common selected delivery challan id's
                                                        for (int i = 0; i < SelectedDocNum.Count; i++)
                                                        {
                                                            if (i == 0)
                                                            {
                                                                deliveryIDCombine = SelectedDocNum[i].ToString();
                                                            }
                                                            else
                                                            {
                                                                deliveryIDCombine = deliveryIDCombine + ", " + SelectedDocNum[i].ToString();
                                                            }
                                                        }
                                                        OleDbConnection myConnection = new OleDbConnection(connectionString);
                                                        try
                                                        {
                                                            myConnection.Open();
                                                            // Every write below runs in this one transaction. On
                                                            // an OleDbException the rollback undoes all
                                                            // statements already run in this save.
                                                            OleDbTransaction myTrans = myConnection.BeginTransaction();
                                                            try
                                                            {
                                                                // A total above this limit stops the save before any
                                                                // statement runs. With dataInsert at 0 nothing is
                                                                // written or committed, saveStatement stays empty,
                                                                // and the form stays open.
                                                                if (Convert.ToDouble(totalPayment) > 9.223372036854776E+14)
                                                                {
                                                                    dataInsert = 0;
                                                                    MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                if (dataInsert == 1)
                                                                {
                                                                    // OleDb binds "?" parameters by position, so
                                                                    // infoValues must list its 27 values in the column
                                                                    // order. The order date goes into QuoteDate and the
                                                                    // joined document numbers into QuoteNo.
                                                                    string SelectSno = "INSERT INTO ClientsDeliveryOrderInfo(SNo, ClientCode, Name, Company, Address, Phone, QuoteDate, DueDate, Comments, QuoteNo, BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                                                                    OleDbCommand myCmdSno = new OleDbCommand(SelectSno, myConnection, myTrans);
                                                                    object[] infoValues = { ClientSNo, ClientCode, ClientName, ClientComp, ClientPostAddress, ClientPhone, OfrDate, DueDate, Commentstring, deliveryIDCombine, beforediscount, discountPercent, discount, statename, statepercent, staterupee, countyname, countypercent, countyrupee, cityname, citypercent, cityrupee, totalSalesTaxName, totalSalestaxPercent, totalSalestaxRupee, shipcharges, totalPayment };
                                                                    foreach (object infoValue in infoValues)
                                                                    {
                                                                        myCmdSno.Parameters.AddWithValue("?", infoValue);
                                                                    }
                                                                    myCmdSno.ExecuteNonQuery();

                                                                    // With no WHERE clause, every row of DocLastNum gets
                                                                    // this delivery's SNo in DeliveryDoc.
                                                                    string sNoUpdate = "UPDATE DocLastNum SET DeliveryDoc = ?";
                                                                    OleDbCommand sNoUpdateStr = new OleDbCommand(sNoUpdate, myConnection, myTrans);
                                                                    sNoUpdateStr.Parameters.AddWithValue("?", ClientSNo);
                                                                    sNoUpdateStr.ExecuteNonQuery();

                                                                    // The status value is written into the SQL text as a
                                                                    // quoted literal and applies to every row of
                                                                    // FormNumbering.
                                                                    DataSaveCommit = DocNumProperties.SDeliveryStatus;
                                                                    string printStatusUpdate = "UPDATE FormNumbering SET SDelStatus ='" + DataSaveCommit + "'";
                                                                    OleDbCommand printStatus = new OleDbCommand(printStatusUpdate, myConnection, myTrans);
                                                                    printStatus.ExecuteNonQuery();

                                                                    // One pass per item row, skipping the trailing blank
                                                                    // row. Each pass saves the line, adds the item to
                                                                    // ItemDetails if it is missing, then raises its
                                                                    // QtySent.
                                                                    for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                                                                    {
                                                                        string name = ProformaDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
                                                                        string quantitty = ProformaDataGridView.Rows[i].Cells[2].Value.ToString();
                                                                        string Unitprice = ProformaDataGridView.Rows[i].Cells[3].Value.ToString();
                                                                        string tottal = ProformaDataGridView.Rows[i].Cells[4].Value.ToString();

                                                                        // These cells hold the text BeforeDiscountRupee
                                                                        // produced, such as "3,000.00". They pass through
                                                                        // Conc_Val_Str before being stored.
                                                                        quantitty = MyFunctions.Conc_Val_Str(quantitty);
                                                                        Unitprice = MyFunctions.Conc_Val_Str(Unitprice);
                                                                        tottal = MyFunctions.Conc_Val_Str(tottal);

                                                                        string DetailInsert = "INSERT INTO ClientsDeliveryOrderItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
                                                                        OleDbCommand myCmdSave = new OleDbCommand(DetailInsert, myConnection, myTrans);
                                                                        myCmdSave.Parameters.AddWithValue("?", ClientSNo);
                                                                        myCmdSave.Parameters.AddWithValue("?", ClientCode);
                                                                        myCmdSave.Parameters.AddWithValue("?", name);
                                                                        myCmdSave.Parameters.AddWithValue("?", quantitty);
                                                                        myCmdSave.Parameters.AddWithValue("?", Unitprice);
                                                                        myCmdSave.Parameters.AddWithValue("?", tottal);
                                                                        myCmdSave.ExecuteNonQuery();

                                                                        // Inserting non existing items into Database, which are fetched from Delivery Order to it's corresponding records. The same thing is done also for item selection method "Quotation Base Selection" and "Order Form Base Selection".
                                                                        string ItemNameRetrives = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
                                                                        // ChkBoxOrigin is 1 when an ItemDetails row with
                                                                        // this trimmed name already exists, and 0 when the
                                                                        // item must be created.
                                                                        OleDbCommand myCommand = new OleDbCommand(ItemNameRetrives, myConnection, myTrans);
                                                                        myCommand.Parameters.AddWithValue("?", name.Trim());
                                                                        OleDbDataReader MyReader1 = myCommand.ExecuteReader();
                                                                        int ChkBoxOrigin = 0;
                                                                        if (MyReader1.Read())
                                                                        {
                                                                            ChkBoxOrigin = 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            ChkBoxOrigin = 0;
                                                                        }
                                                                        if (ChkBoxOrigin == 0)
                                                                        {
                                                                            string ItemCodeString = "SELECT ItemCode FROM ItemDetails";
                                                                            OleDbCommand myCommandItemCode = new OleDbCommand(ItemCodeString, myConnection, myTrans);
                                                                            OleDbDataAdapter myDA = new OleDbDataAdapter(myCommandItemCode);
                                                                            DataSet myDS = new DataSet();
                                                                            myDA.Fill(myDS);
                                                                            DataTable mytable = myDS.Tables[0];

                                                                            int Increment = 0;
                                                                            int rowcount = mytable.Rows.Count;
                                                                            if (rowcount.ToString() == "0")
                                                                            {
                                                                                Increment = 1;
                                                                            }
                                                                            else
                                                                            {
                                                                                Increment = mytable.Rows.Count + 1;
                                                                            }
                                                                            int RowID = 0;
                                                                            // The new item code is MAX(ItemCode) + 1, or 1 when
                                                                            // MAX returns DBNull on an empty table. For example,
                                                                            // existing codes 1, 2 and 7 give 8.
                                                                            string rowCheck = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
                                                                            OleDbCommand selectCommand = new OleDbCommand(rowCheck, myConnection, myTrans);
                                                                            selectCommand.Connection = myConnection;
                                                                            OleDbDataReader myReader = selectCommand.ExecuteReader();
                                                                            if (myReader.Read() && myReader["RowID"] != DBNull.Value)
                                                                            {
                                                                                RowID = Convert.ToInt32(myReader["RowID"]);
                                                                            }
                                                                            Increment = RowID + 1;
                                                                            myReader.Close();
                                                                            myReader.Dispose();

                                                                            // A newly created item records the order date and
                                                                            // the row's unit price, the latter in the SaleItem
                                                                            // column.
                                                                            string InsertItemDetails = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(?, ?, ?, ?);";
                                                                            OleDbCommand myCmdUpdateItemSave = new OleDbCommand(InsertItemDetails, myConnection, myTrans);
                                                                            myCmdUpdateItemSave.Parameters.AddWithValue("?", Increment);
                                                                            myCmdUpdateItemSave.Parameters.AddWithValue("?", name);
                                                                            myCmdUpdateItemSave.Parameters.AddWithValue("?", OfrDate);
                                                                            myCmdUpdateItemSave.Parameters.AddWithValue("?", Unitprice);
                                                                            myCmdUpdateItemSave.ExecuteNonQuery();
                                                                        }
                                                                        // A missing QtySent row leaves the count at 0, so
                                                                        // the stored value becomes just this row's quantity.
                                                                        string ItemNameQtySent = "SELECT QtySent FROM ItemDetails WHERE ItemName = ?";
                                                                        OleDbCommand qtySentCommand = new OleDbCommand(ItemNameQtySent, myConnection, myTrans) { Connection = myConnection };
                                                                        qtySentCommand.Parameters.AddWithValue("?", name.Trim());
                                                                        OleDbDataReader MyReader2 = qtySentCommand.ExecuteReader();
                                                                        double qtysentItem = 0;
                                                                        if (MyReader2.Read())
                                                                        {
                                                                            string qtysntstr = MyFunctions.Conc_Val_Str(MyReader2["QtySent"].ToString());
                                                                            qtysentItem = Convert.ToDouble(qtysntstr);
                                                                        }
                                                                        // For example, a stored "10" plus a quantity of
                                                                        // "2.00" writes "12". Each update runs in this
                                                                        // transaction before the next row's read, so two
                                                                        // grid rows with the same item name add up.
                                                                        qtysentItem += Convert.ToDouble(quantitty);
                                                                        string qtysentUpdateString = "UPDATE ItemDetails SET QtySent = ? WHERE ItemName = ?";
                                                                        OleDbCommand myCmdSaveQty = new OleDbCommand(qtysentUpdateString, myConnection, myTrans);
                                                                        myCmdSaveQty.Parameters.AddWithValue("?", qtysentItem.ToString());
                                                                        myCmdSaveQty.Parameters.AddWithValue("?", name.Trim());
                                                                        myCmdSaveQty.ExecuteNonQuery();
                                                                    }
                                                                    //Update delivery challan status for selected delivery challan id's
                                                                    for (int i = 0; i < SelectedDocNum.Count; i++)
                                                                    {
                                                                        // Marks each selected source document in
                                                                        // ClientsQuoteInfo as used: Status 1,
                                                                        // SelectionMethod 'Delivery', and MethodSNo set to
                                                                        // the new delivery SNo, which links it to this
                                                                        // order.
                                                                        string statusUpdateStr = "UPDATE ClientsQuoteInfo SET Status = 1, SelectionMethod = 'Delivery', MethodSNo = ? WHERE SNo = ?";
                                                                        OleDbCommand myCmdSave = new OleDbCommand(statusUpdateStr, myConnection, myTrans);
                                                                        myCmdSave.Parameters.AddWithValue("?", ClientSNo);
                                                                        myCmdSave.Parameters.AddWithValue("?", SelectedDocNum[i].ToString());
                                                                        myCmdSave.ExecuteNonQuery();
                                                                    }
                                                                    // The commit comes only after the header, all item
                                                                    // lines, stock counts and document statuses are
                                                                    // written.
                                                                    myTrans.Commit();
                                                                    saveStatement = "True";
                                                                }
                                                            }
                                                            catch (OleDbException Oexp)
                                                            {
                                                                // Rolls back everything written so far in this save.
                                                                // Exceptions of other types skip this handler, leave
                                                                // through the finally below, and reach the method's
                                                                // outer catch.
                                                                myTrans.Rollback();
                                                                saveStatement = "False";
                                                                // Errors are told apart by their message text, so a
                                                                // provider wording that differs falls through to
                                                                // showing the raw message.
                                                                if ((Oexp.Message == "Data type mismatch in criteria expression.") || (Oexp.Message == "Input string was not in a correct format."))
                                                                {
                                                                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                else if ((Oexp.Message == "Overflow"))
                                                                {
                                                                    MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                else
                                                                {
                                                                    MessageBox.Show(Oexp.Message);
                                                                }
                                                            }
                                                            // Dispose may be called more than once, so the
                                                            // further Dispose in the finally block has no effect
                                                            // after this.
                                                            myConnection.Close();
                                                            myConnection.Dispose();
                                                        }
                                                        finally
                                                        {
                                                            if (myConnection != null)
                                                            {
                                                                ((IDisposable)myConnection).Dispose();
                                                            }
                                                        }
                                                        // The print confirmation is shown modally, and this
                                                        // form closes only after that dialog returns.
                                                        if (saveStatement == "True")
                                                        {
                                                            PrintingConfirmation PrintCongirm = new PrintingConfirmation();
                                                            // The handler is attached before ShowDialog so that
                                                            // it receives any ValueUpdated raised while the
                                                            // dialog is open.
                                                            PrintCongirm.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
                                                            PrintCongirm.ShowDialog();
                                                            Close();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Nothing has been written at this point; the form
                                                        // stays open for correction.
                                                        MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    // Same focus order as for blank rates: the last
                                                    // Focus call wins, so the state box is preferred
                                                    // when several rates are 100 or more.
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
                                        }
                                        else
                                        {
                                            MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            // Focuses the discount box after the message so the
                                            // user can correct it.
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
                            MessageBox.Show("'Quantity' and 'Unit Price' cannot be zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Clears every selection except the trailing row, then selects and
                            // scrolls to i5, the first row with a zero quantity or price.
                            for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                            {
                                ProformaDataGridView.Rows[i].Selected = false;
                            }
                            ProformaDataGridView.Rows[i5].Selected = true;
                            ProformaDataGridView.FirstDisplayedScrollingRowIndex = i5;
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Selects and scrolls to FromRow, the first row found with a blank name,
                        // quantity or price.
                        for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                        {
                            ProformaDataGridView.Rows[i].Selected = false;
                        }
                        ProformaDataGridView.Rows[FromRow].Selected = true;
                        ProformaDataGridView.FirstDisplayedScrollingRowIndex = FromRow;
                    }
                }
                else
                {
                    // Only the trailing blank row exists, so focus moves to the item selection
                    // button.
                    MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ItemSelectionbutton.Focus();
                }
            }
            catch (Exception excep)
            {
                // This catch handles conversion failures and null cells raised anywhere above,
                // again by matching message text. Any other exception is shown with its own
                // message.
                if ((excep.Message == "Data type mismatch in criteria expression.") || (excep.Message == "Input string was not in a correct format."))
                {
                    MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // A conversion failure raised while the flag is still 0 selects RowNumber, the
                    // last row that had both quantity and price present.
                    if (ExceptionFromDataGrid == 0)
                    {
                        for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                        {
                            ProformaDataGridView.Rows[i].Selected = false;
                        }
                        ProformaDataGridView.Rows[RowNumber].Selected = true;
                        ProformaDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
                    }
                }
                else if (excep is NullReferenceException) // Mono words the message without the final period
                {
                    MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                    {
                        ProformaDataGridView.Rows[i].Selected = false;
                    }
                    // ItemNameBlankRowNo is the last row the validation loop reached, which is the
                    // row whose null cell stopped it when the exception came from that loop.
                    ProformaDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
                    ProformaDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
                }
                else
                {
                    // Any other exception, including a failure raised during the save outside the
                    // OleDbException handler, is shown with its own message.
                    MessageBox.Show(excep.Message);
                }
            }
        }
    }
}
