/*
 * Cancels a delivery order and keeps the order's discount, tax and grand-total boxes in step with
 * what the user edits. Cancelling runs three kinds of update in one OleDb transaction: the order
 * row is marked cancelled, the quotes linked to it are reopened, and each saved item quantity is
 * moved from sent back to returned in ItemDetails. The State, County and City checkboxes reload
 * their saved percent from the order row when checked, or zero it when unchecked. They then
 * rebuild the combined percent in SaleTaxlabel and call TotalPayments. The tax TextChanged
 * handlers form the same sum straight from the boxes, and TotalPayments derives every amount from
 * box texts, so SaleTaxlabel must be current before it runs.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Web;
using System.Windows.Forms;


namespace TaldeVio
{
	public partial class SearchDeliveryOrder : System.Windows.Forms.Form
	{
        /// <summary>
        /// Asks for confirmation, then cancels the order identified by ClientCodeTextBox and
        /// SNotextBox. All database changes share one connection and one transaction, so either the
        /// order, its quotes and the stock counters all change or, after a failure, none of them
        /// do. On success the form closes; on failure the error is shown and the form stays open
        /// with its current data.
        /// </summary>
        private void CancelDocbutton_Click(object sender, System.EventArgs e)
		{
            try
            {
                DialogResult NewDialogResult;
                // Answering No leaves the method without touching the database.
                NewDialogResult = MessageBox.Show("Would you like to cancel the record? \n\nCanceling this record will not display for invoice & previous related quotes will re-open.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (NewDialogResult == DialogResult.Yes)
                {
                    string status = "";
                    // Open and BeginTransaction sit outside the inner try, so a failure here goes
                    // to the outer catch, and no rollback is attempted.
                    OleDbConnection myConnection = new OleDbConnection(connectionString);
                    myConnection.Open();
                    OleDbTransaction transaction;
                    // Every command below is created with this transaction; OleDb rejects a
                    // command on a connection with a pending local transaction unless the command
                    // carries that transaction.
                    transaction = myConnection.BeginTransaction();
                    // The date is stored as the current culture's short date text with the time
                    // dropped, so the same day can be written in different formats on machines
                    // with different regional settings.
                    string CancelDate = System.DateTime.Now.Date.ToShortDateString();
                    try
                    {
                        // Status 2 marks the order cancelled. OleDb binds the ? placeholders by
                        // position, not by name, so the parameters must be added in the same order
                        // as CancelDate, ClientCode and SNo appear in the statement.
                        string sqls = "UPDATE ClientsDeliveryOrderInfo SET CancelDate=?, Status = 2 WHERE ClientCode = ? AND SNo = ?";
                        OleDbCommand insertCommand = new OleDbCommand(sqls, myConnection, transaction);
                        insertCommand.Parameters.AddWithValue("@CancelDate", CancelDate);
                        insertCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text);
                        insertCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                        insertCommand.ExecuteNonQuery();

                        // Quotes that were turned into this delivery order are found by
                        // SelectionMethod 'Delivery' plus a MethodSNo equal to this order's
                        // number. They are reset to Status 0 with their link cleared so they can
                        // be chosen again. Quotes for another client or another order number are
                        // untouched.
                        string sqlss = "UPDATE ClientsQuoteInfo SET Status = 0, SelectionMethod = '0', MethodSNo = 0 WHERE ClientCode = ? AND SelectionMethod='Delivery' AND MethodSNo = ?";
                        OleDbCommand insertCommands = new OleDbCommand(sqlss, myConnection, transaction);
                        insertCommands.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text);
                        insertCommands.Parameters.AddWithValue("@MethodSNo", SNotextBox.Text);
                        insertCommands.ExecuteNonQuery();

                        // The quantities come from the item names and quantities last saved for
                        // this delivery order, not from the grid as it is displayed now.
                        for (int i = 0; i < ProductsName.Count; i++)
                        {
                            // ProductsName and ProductQty are read at the same index, so they must
                            // be paired entry by entry in the same order.
                            string itemName = ProductsName[i].ToString().Trim();
                            string Qty = ProductQty[i].ToString();
                            Qty = MyFunctions.Conc_Val_Str(Qty);


                            // The item's current stock counters are read inside the same
                            // transaction, so the update below builds on the values as they stand
                            // during this cancellation.
                            string SQL = "SELECT QtySent, QtyReturned FROM ItemDetails WHERE ItemName = ?";
                            OleDbCommand myCommand = new OleDbCommand(SQL, myConnection, transaction);
                            myCommand.Connection = myConnection;
                            myCommand.Parameters.AddWithValue("@ItemName", itemName);
                            OleDbDataReader myDataReader = myCommand.ExecuteReader();
                            Double QtySent = 0.0;
                            Double QtyReturned = 0.0;
                            // When no ItemDetails row has this name, both counters stay 0. The
                            // later UPDATE then matches no row, so that item changes nothing.
                            if (myDataReader.Read())
                            {
                                string QtySents = MyFunctions.Conc_Val_Str(myDataReader["QtySent"].ToString());
                                string QtyReturneds = MyFunctions.Conc_Val_Str(myDataReader["QtyReturned"].ToString());
                                QtySent = Convert.ToDouble(QtySents);
                                QtyReturned = Convert.ToDouble(QtyReturneds);
                            }
                            // The reader is closed before the next command runs on the same
                            // connection and transaction.
                            myDataReader.Close();
                            // The cancelled quantity moves from sent to returned. For example,
                            // QtySent 10, QtyReturned 2 and Qty 3 give QtySent 7 and QtyReturned
                            // 5.
                            QtySent = QtySent - Convert.ToDouble(Qty);
                            QtyReturned = QtyReturned + Convert.ToDouble(Qty);
                            string sqls5 = "UPDATE ItemDetails SET QtySent=?, QtyReturned =? WHERE ItemName =?";
                            OleDbCommand insertCommand6 = new OleDbCommand(sqls5, myConnection, transaction);
                            // The new counters are passed as text produced by double.ToString, so
                            // they use the current culture's decimal separator.
                            insertCommand6.Parameters.AddWithValue("@QtySent", QtySent.ToString());
                            insertCommand6.Parameters.AddWithValue("@QtyReturned", QtyReturned.ToString());
                            insertCommand6.Parameters.AddWithValue("@ItemName", itemName);
                            insertCommand6.ExecuteNonQuery();

                        }
                        // Commit runs only after every item has been updated. Any exception before
                        // this point skips it and reaches the rollback in the catch below.
                        transaction.Commit();
                        status = "True";
                    }
                    catch (Exception odbe)
                    {
                        // Any exception rolls back here.
                        transaction.Rollback();
                        // status is the only outcome read after the connection is released;
                        // "False" skips the success message and leaves the form open.
                        status = "False";
                        MessageBox.Show(odbe.Message);
                    }
                    // The connection is closed after the commit, or after a rollback that
                    // completes, and only then is the outcome shown.
                    myConnection.Close();
                    myConnection.Dispose();
                    if (status == "True")
                    {
                        MessageBox.Show("Record Canceled.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
            }
            catch (Exception oldbe)
            {
                // Reports failures from opening the connection, from starting the transaction, or
                // from the rollback itself, since an exception thrown inside the inner catch lands
                // here.
                MessageBox.Show(oldbe.Message);
            }
           
		}

        /// <summary>
        /// Recomputes every money box from the texts of the percent boxes, BeforeDiscounttextBox,
        /// DiscounttextBox, SaleTaxlabel and ShipChargetextBox. Example: before discount 200,
        /// discount 10, state 5, SaleTaxlabel 8 and shipping 10 give a discount of 20, a base of
        /// 180, state tax 9, sale tax 14.40 and a total of 204.40. A parse failure drops into the
        /// empty catch, so boxes written before the failure keep their new values and the rest keep
        /// their old ones.
        /// </summary>
        public void TotalPayments()
        {
            try
            {
                // An empty percent box is treated as 0 only for this calculation; the box itself
                // stays empty.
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
                
                // Unlike the percent boxes, an empty shipping box is written back as "0.00", so
                // the form shows the value that was used.
                if (ShipChargetextBox.Text == "")
                {
                    ShipChargetextBox.Text = "0.00";
                }

                // The discount is a percent of BeforeDiscounttextBox, which must already hold a
                // number; if that box is empty, the conversion fails and the whole recalculation
                // stops.
                double Discount = (Convert.ToDouble(DiscountPercent) / 100) * Convert.ToDouble(BeforeDiscounttextBox.Text);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", Discount);

                //State Sale Tax Rupees
                double StateTaxRupes = (Convert.ToDouble(StateTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                // Each of the three tax amounts is charged on the amount after discount, so a 10
                // percent discount on 200 leaves a base of 180 for state, county and city alike.
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", StateTaxRupes);
                //County Sale Tax in Rupees
                double CountyTaxRupes = (Convert.ToDouble(CountyTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CountyTaxRupes);
                //City Sale Tax in Rupees
                double CityTaxRupes = (Convert.ToDouble(CityTax) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", CityTaxRupes);

                //Sale Tax Total in Percent
                double Tax3 = (Convert.ToDouble((SaleTaxlabel.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                // The sale tax total is computed on its own, not by adding the three boxes above.
                // It applies the combined percent in SaleTaxlabel to the same base, so
                // SaleTaxlabel must already have been refreshed by a checkbox or tax TextChanged
                // handler.
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);
                // The grand total is the discounted amount plus the two-decimal sale tax text plus
                // shipping: 180 + 14.40 + 10 = 204.40.
                double Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + Convert.ToDouble(SaleTaxRupeeTextBox.Text)) + Convert.ToDouble(ShipChargetextBox.Text);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
            }
            catch (Exception)
            {
            }
        }
       
        /// <summary>
        /// Toggles the state tax for this order. Checking the box reloads the saved state percent
        /// from the order row and rebuilds the combined percent with whichever of County and City
        /// are checked. Unchecking it zeroes the state percent and amount and locks the box. Either
        /// way TotalPayments runs last and rewrites all the amounts from the boxes.
        /// </summary>
        private void StatecheckBox_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextBox.Text = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextBox.Text = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextBox.Text = "0.00";
                }
                // BeforeDiscountRupee runs before any amount is read, so everything below works
                // from the box contents it leaves behind.
                BeforeDiscountRupee();
                double StateTax = 0.0;
                double CountyTax = 0.0;
                double CityTax = 0.0;
                double Tax = 0.0;
                double TaxRupes = 0.0;
                double Tax1 = 0.0;
                double Tax2 = 0.0;
                double Tax3 = 0.0;
                double Tax4 = 0.0;
                
                // The Click event of a CheckBox is raised after it toggles, so Checked already
                // holds the new state: true means the state tax was just turned on.
                if (StatecheckBox.Checked)
                {
                    Tax = 0.0;
                    OleDbConnection myConnection = new OleDbConnection(connectionString);
                    // The saved order row is read again by client code and order number, to get
                    // the percent stored with the order rather than the value last typed.
                    string SQL = "SELECT * FROM ClientsDeliveryOrderInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand myCommand = new OleDbCommand(SQL, myConnection);
                    myCommand.Connection = myConnection;
                    myCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text.ToString());
                    myCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    myConnection.Open();
                    OleDbDataReader myDataReader = myCommand.ExecuteReader();
                    // If no row matches, nothing below runs and the state box keeps its current
                    // text.
                    if (myDataReader.Read())
                    {
                        // The stored percent replaces whatever the user had typed in the state
                        // box, and the box is enabled for editing.
                        StateTaxTextBox.Text = string.Format("{0:0.00}", myDataReader["StateSalesTaxPercent"]);

                        StateTaxTextBox.Enabled = true;
                        // The branches cover three cases: County and City both checked, only
                        // County, and only City. The label is the stored state percent plus the
                        // box values of the checked ones, for example 5 + 2 + 1.5 = 8.50.
                        if (CountycheckBox.Checked && CitycheckBox.Checked)
                        {
                            StateTax = Convert.ToDouble((myDataReader["StateSalesTaxPercent"]));
                            CountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            CityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            Tax = StateTax + CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes = Tax1 + Tax2 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            // The label leaves out the city percent here, and only the state and
                            // county amounts are written before TotalPayments runs.
                            StateTax = Convert.ToDouble((myDataReader["StateSalesTaxPercent"]));
                            CountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            Tax = StateTax + CountyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);

                            //Total
                            TaxRupes = Tax1 + Tax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}",  TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);

                        }
                        else if (CitycheckBox.Checked)
                        {
                            StateTax = Convert.ToDouble((myDataReader["StateSalesTaxPercent"]));
                            CityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            Tax = StateTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                         
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes = Tax1 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                    }
                    myDataReader.Close();
                    myDataReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes both the state percent and its amount and disables the
                    // box, so it cannot be edited until the tax is checked again.
                    StateTaxTextBox.Text = "0.00";
                    StateTaxRupeeTextBox.Text = "0.00";
                    StateTaxTextBox.Enabled = false;
                    // County and City are summed from their boxes whether or not their checkboxes
                    // are ticked. An unticked one counts as 0 when its own handler has set its box
                    // to "0.00". For example, county 2 and city 1.5 give a label of 3.50.
                    CountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    CityTax = Convert.ToDouble(CityTaxTextBox.Text);
                    Tax = CountyTax + CityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                    //For County
                    Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);
                    //For City
                    Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                    //Total
                    TaxRupes = Tax2 + Tax3;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                    Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                // Any conversion or database error is shown, and the boxes may be left partly
                // updated.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the state handler for the county tax. Checking the box reloads
        /// CountySalesTaxPercent from the saved order row; unchecking it zeroes and disables the
        /// county box. In both cases the combined percent in SaleTaxlabel is rebuilt from the other
        /// boxes before TotalPayments rewrites the amounts.
        /// </summary>
        private void CountycheckBox_Click(object sender, System.EventArgs e)
        {
           
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextBox.Text = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextBox.Text = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextBox.Text = "0.00";
                }
                BeforeDiscountRupee();
                double StateTax = 0.0;
                double CountyTax = 0.0;
                double CityTax = 0.0;
                double Tax = 0.0;

                double TaxRupes = 0.0;
                double Tax1 = 0.0;
                double Tax2 = 0.0;
                double Tax3 = 0.0;
                double Tax4 = 0.0;

                // Checked is already the new state here, so the database is read only when the
                // county tax was just turned on.
                if (CountycheckBox.Checked)
                {
                    OleDbConnection myConnection = new OleDbConnection(connectionString);
                    string SQL = "SELECT * FROM ClientsDeliveryOrderInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand myCommand = new OleDbCommand(SQL, myConnection);
                    myCommand.Connection = myConnection;
                    myCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text.ToString());
                    myCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    myConnection.Open();

                    OleDbDataReader myDataReader = myCommand.ExecuteReader();
                    if (myDataReader.Read())
                    {

                        // Only the county box is overwritten from the row; the state and city
                        // percents come from their boxes as they stand.
                        CountyTaxTextBox.Text = string.Format("{0:0.00}", myDataReader["CountySalesTaxPercent"]);

                        CountyTaxTextBox.Enabled = true;
                        // With both others checked, the label is state box plus stored county plus
                        // city box, for example 5 + 2 + 1.5 = 8.50.
                        if (StatecheckBox.Checked && CitycheckBox.Checked)
                        {
                            StateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            CountyTax = Convert.ToDouble((myDataReader["CountySalesTaxPercent"]));
                            CityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            Tax = StateTax + CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes =  Tax1 + Tax2 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            StateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            CountyTax = Convert.ToDouble((myDataReader["CountySalesTaxPercent"]));
                            Tax = StateTax + CountyTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);


                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);

                            //Total
                            TaxRupes =  Tax1 + Tax2;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                        else if (CitycheckBox.Checked)
                        {
                            // With only City checked besides County, the label leaves out the
                            // state percent even if the state box still holds a value.
                            CountyTax = Convert.ToDouble((myDataReader["CountySalesTaxPercent"]));
                            CityTax = Convert.ToDouble(CityTaxTextBox.Text);
                            Tax = CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes = Tax2 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                    }
                    myDataReader.Close();
                    myDataReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                else
                {
               
                    // Unchecking zeroes and disables the county box. The label becomes state box
                    // plus city box, such as 5 + 1.5 = 6.50.
                    CountyTaxTextBox.Text = "0.00";
                    CountyTaxRupeeTextBox.Text = "0.00";
                    CountyTaxTextBox.Enabled = false;
                    StateTax = Convert.ToDouble(StateTaxTextBox.Text);
                    CityTax = Convert.ToDouble(CityTaxTextBox.Text);
                    Tax = StateTax + CityTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                    //For State
                    Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                    //For City
                    Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                    //Total
                    TaxRupes = Tax1 + Tax3;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                    Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                }

                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same pattern for the city tax. Checking the box reads CitySalesTaxPercent;
        /// unchecking it zeroes the city box. After the label is rebuilt, TotalPayments produces
        /// the final amounts, including shipping.
        /// </summary>
        private void CitycheckBox_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
                }
                if (StateTaxTextBox.Text == "")
                {
                    StateTaxTextBox.Text = "0.00";
                }
                if (CountyTaxTextBox.Text == "")
                {
                    CountyTaxTextBox.Text = "0.00";
                }
                if (CityTaxTextBox.Text == "")
                {
                    CityTaxTextBox.Text = "0.00";
                }
                BeforeDiscountRupee();
                double StateTax = 0.0;
                double CountyTax = 0.0;
                double CityTax = 0.0;
                double Tax = 0.0;
              
                double TaxRupes = 0.0;
                double Tax1 = 0.0;
                double Tax2 = 0.0;
                double Tax3 = 0.0;
                double Tax4 = 0.0;
                
                if (CitycheckBox.Checked)
                {
                    OleDbConnection myConnection = new OleDbConnection(connectionString);
                    string SQL = "SELECT * FROM ClientsDeliveryOrderInfo WHERE ClientCode = ? AND SNo = ?";
                    OleDbCommand myCommand = new OleDbCommand(SQL, myConnection);
                    myCommand.Connection = myConnection;
                    myCommand.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text.ToString());
                    myCommand.Parameters.AddWithValue("@SNo", SNotextBox.Text);
                    myConnection.Open();
                    OleDbDataReader myDataReader = myCommand.ExecuteReader();
                    if (myDataReader.Read())
                    {
                        // The stored city percent replaces the typed value before any sum is
                        // formed.
                        CityTaxTextBox.Text = string.Format("{0:0.00}", myDataReader["CitySalesTaxPercent"]);
                   
                        CityTaxTextBox.Enabled = true;
                        // The branch order differs from the other two handlers but covers the same
                        // cases: both others checked, only County, or only State.
                        if (CountycheckBox.Checked && StatecheckBox.Checked)
                        {
                            StateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            CountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            CityTax = Convert.ToDouble((myDataReader["CitySalesTaxPercent"]));
                            Tax = StateTax + CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes = Tax1 + Tax2 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                        else if (CountycheckBox.Checked)
                        {
                            CountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                            CityTax = Convert.ToDouble((myDataReader["CitySalesTaxPercent"]));
                            Tax = CountyTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For County
                            Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes = Tax2 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                        else if (StatecheckBox.Checked)
                        {
                            StateTax = Convert.ToDouble(StateTaxTextBox.Text);
                            CityTax = Convert.ToDouble((myDataReader["CitySalesTaxPercent"]));
                            Tax = StateTax + CityTax;
                            SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                            //For State
                            Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                           
                            //For City
                            Tax3 = (Convert.ToDouble(CityTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                            CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax3);

                            //Total
                            TaxRupes = Tax1 + Tax3;
                            SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes); ;
                            Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                            TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                        }
                    }
                    myDataReader.Close();
                    myDataReader.Dispose();
                    myConnection.Close();
                    myConnection.Dispose();
                }
                else
                {
                    // Unchecking zeroes and disables the city box. The label becomes county plus
                    // state from their boxes, so 2 + 5 gives 7.00.
                    CityTaxTextBox.Text = "0.00";
                    CityTaxRupeeTextBox.Text = "0.00";
                    CityTaxTextBox.Enabled = false;
                    CountyTax = Convert.ToDouble(CountyTaxTextBox.Text);
                    StateTax = Convert.ToDouble(StateTaxTextBox.Text);
                    Tax = CountyTax + StateTax;
                    SaleTaxlabel.Text = string.Format("{0:0.00}", Tax);

                    //For State
                    Tax1 = (Convert.ToDouble((StateTaxTextBox.Text)) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax1);
                    //For County
                    Tax2 = (Convert.ToDouble(CountyTaxTextBox.Text) / 100) * (Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text));
                    CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", Tax2);

                    //Total
                    TaxRupes = Tax1 + Tax2;
                    SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", TaxRupes);
                    Tax4 = ((Convert.ToDouble(BeforeDiscounttextBox.Text) - Convert.ToDouble(DiscounttextBox.Text)) + TaxRupes);
                    TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", Tax4);
                }
                // The branches above total without the shipping charge; TotalPayments adds it.
                TotalPayments();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the totals on every change of the discount text. A partial entry such as "."
        /// or "-" fails to parse, and the empty catch leaves the previous totals showing.
        /// </summary>
        private void DiscountPercenttextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                BeforeDiscountRupee();
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds the combined percent from the three tax boxes whenever the state percent text
        /// changes, then recomputes the totals. Unlike the checkbox handlers, it ignores which
        /// checkboxes are ticked and uses the box values directly.
        /// </summary>
        private void StateTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;

                // An empty discount box is written back as "0.00" on the form, while empty tax
                // boxes are only read as 0 here. Writing the discount box raises that box's
                // TextChanged event.
                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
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

                BeforeDiscountRupee();
                // For example, state "6", county "" and city "1.5" sum to 7.50 in the label. A
                // text such as "abc" fails here, and the label keeps its old value.
                double Sav1 = Convert.ToDouble(StateTax);
                double Sav2 = Convert.ToDouble(CountyTax);
                double Sav3 = Convert.ToDouble(CityTax);
                double Sav = Sav1 + Sav2 + Sav3;
                SaleTaxlabel.Text = string.Format("{0:0.00}", Sav);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the same calculation as the state handler, triggered by edits to the county
        /// percent.
        /// </summary>
        private void CountyTaxTextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string StateTax = StateTaxTextBox.Text;
                string CountyTax = CountyTaxTextBox.Text;
                string CityTax = CityTaxTextBox.Text;

                if (DiscountPercenttextBox.Text == "")
                {
                    DiscountPercenttextBox.Text = "0.00";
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
                // BeforeDiscountRupee runs before the sum, so TotalPayments reads the box contents
                // it leaves behind.
                BeforeDiscountRupee();
                double Sav1 = Convert.ToDouble(StateTax);
                double Sav2 = Convert.ToDouble(CountyTax);
                double Sav3 = Convert.ToDouble(CityTax);
                double Sav = Sav1 + Sav2 + Sav3;
                SaleTaxlabel.Text = string.Format("{0:0.00}", Sav);
                TotalPayments();
            }
            catch (Exception)
            {
            }
        }
       
     
	}
}
