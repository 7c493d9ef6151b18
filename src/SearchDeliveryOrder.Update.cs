/*
 * Handles the events of the delivery-order editing form: closing it, opening the client details
 * and the item picker, adding picked items to the grid, and saving the edited order. Picked items
 * arrive through ItemListForm's ValueUpdated event, which appends a grid row and adds to
 * TotalBeforeDiscountVar and the before-discount box. Updatebutton_Click validates the grid and
 * the amount boxes in a fixed order. It then uses one OleDb transaction to take the quantities
 * held in ProductsName and ProductQty off ItemDetails.QtySent, rewrite the order header and item
 * lines, add unknown items to ItemDetails, and add the new quantities back. After a commit,
 * ProductsName and ProductQty are refilled from the grid, so the next save starts by undoing this
 * one's quantities.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace TaldeVio
{
	public partial class SearchDeliveryOrder : Form
	{
		#region Form Events

		//Close Form using label.
		private void Closelabel_Click(object sender, EventArgs e)
		{
			// Any exception raised while the form closes is shown in a message box instead of
			// leaving the handler.
			try
			{
				this.Close();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		//Close Form using button.
		private void Closebutton_Click(object sender, EventArgs e)
		{
			// Behaves exactly like the label handler, so both close paths act the same.
			try
			{
				this.Close();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		//LinkLabel to open ShowClientDetails form corresponding to the client code of this form.
		private void ClientCodeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The details form is hosted as a child control, not as a window: with TopLevel
				// false it can be added to the Controls of the first control of this form's
				// parent. If Parent or Controls[0] is missing, the catch shows the exception.
				ShowClientDetails ShowClientDetailsObj = new ShowClientDetails();
				ShowClientDetailsObj.TopLevel = false;
				this.Parent.Controls[0].Controls.Add(ShowClientDetailsObj);
				// The client code is handed over before Show, so the details form already has it
				// when it is first displayed.
				ShowClientDetailsObj.SelectClientCode = ClientCodeTextBox.Text;
				ShowClientDetailsObj.WindowState = FormWindowState.Maximized;
				ShowClientDetailsObj.Show();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		//Button to open ItemListForm for adding items in the list of order items of the customer and the delivery order.
		private void ItemSelectionbutton_Click(object sender, EventArgs e)
		{
			try
			{
				// Blank discount and tax fields are set to 0.00 here, so each of them holds a
				// number before the item list is opened.
				if(DiscountPercenttextBox.Text == "")
					DiscountPercenttextBox.Text = "0.00";
				if(StateTaxTextBox.Text == "")
					StateTaxTextBox.Text = "0.00";
				if(CountyTaxTextBox.Text == "")
					CountyTaxTextBox.Text = "0.00";
				if(CityTaxTextBox.Text == "")
					CityTaxTextBox.Text = "0.00";
				if(SaleTaxlabel.Text == "")
					SaleTaxlabel.Text = "0.00";

				// The running total starts from the sum already shown, so each picked item adds
				// onto the existing lines. A blank or non-numeric BeforeDiscounttextBox throws
				// here, and the item list is not opened.
				TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);

				// Every click creates a new ItemListForm with its own ValueUpdated subscription to
				// this form. PriceType is set to Sales before the form is shown.
				ItemListForm ItemListFormObj = new ItemListForm();
				ItemListFormObj.TopLevel = false;
				ItemListFormObj.PriceType = "Sales";
				this.Parent.Controls[0].Controls.Add(ItemListFormObj);

				// Each selection raised by the list calls ItemListForm_ValueUpdated, which appends
				// the row and updates the total.
				ItemListFormObj.ValueUpdated += new ValueUpdatedEventHandler(ItemListForm_ValueUpdated);

				ItemListFormObj.WindowState = FormWindowState.Maximized;
				ItemListFormObj.Show();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		//A custom event defined, to pass selected Item Name from ItemListForm to SearchDeliveryOrder.
		private void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
		{
			try
			{
				// set_english_culture runs before any number in this handler is converted or
				// formatted.
				MyFunctions.set_english_culture();
				
				DataGridViewRowCollection DataGridRows = DeliveryOrderDataGridView.Rows;
				// Each array element is an assignment. It writes the value into the row that is
				// last before the Add and also yields that value for the new row. The new row gets
				// a serial number equal to the row count before the Add (4 when the grid has 4
				// rows), the item name from NewValue1, quantity 1.00, and NewValue2 as both unit
				// price and line total.
				DataGridRows.Add(new object[]{
					DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[0].Value = Convert.ToString(DeliveryOrderDataGridView.Rows.Count),
					DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[1].Value = Convert.ToString(e.NewValue1),
					DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[2].Value = "1.00",
					DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[3].Value = Convert.ToString(e.NewValue2),
					DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[4].Value = Convert.ToString(e.NewValue2)});

				// After the Add, all five cells of the row that is now last are blanked. The
				// Update loops stop before this last row.
				DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[0].Value = "";
				DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[1].Value = "";
				DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[2].Value = "";
				DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[3].Value = "";
				DeliveryOrderDataGridView.Rows[DeliveryOrderDataGridView.Rows.Count - 1].Cells[4].Value = "";

				//Here Net Amount of the product is added in TotalBeforeDiscountVar for showing the Sum in BeforeDiscountTextBox.
				TotalBeforeDiscountVar += Convert.ToDouble(e.NewValue2);
				// The format 0,0.00 groups thousands, keeps two decimals and shows at least two
				// integer digits: 1234.5 becomes 1,234.50 and 5 becomes 05.00.
				BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}",TotalBeforeDiscountVar);

			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		//Button to open Calculator for helping user.
		private void Calculatorbutton_Click(object sender, EventArgs e)
		{
			try
			{
				// Any exception raised while opening the calculator is reported in a message box.
				MyFunctions.Open_CalC();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		//Button to update delivery order details.
		private void Updatebutton_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the discount is defaulted here; blank tax fields are caught further down
				// with their own message.
				if(DiscountPercenttextBox.Text == "")
					DiscountPercenttextBox.Text = "0.00";
				
				BeforeDiscountRupee();
				DateFormatMethod();

				// These flags cover the whole grid. The First...Row values remember only the first
				// offending row, which is the row selected when that check fails. The Flag values
				// record whether any row failed.
				int FlagQtyForAlpha = 0;
				int FlagPriceForAlpha = 0;
				int FirstBlankFound = 0, FirstBlankRow = 0, FlagForBlank = 0;
				int FirstZeroRow = 0, FirstZeroFound = 0;
				int FlagForZero = 0;

				// Rows 0 to Count-2 are checked, leaving out the last grid row, which the
				// ValueUpdated handler keeps blank.
				for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
				{
					// This is set before the cells are read. A null cell Value makes ToString
					// throw NullReferenceException, and the outer catch then selects this row.
					ItemNameBlankRowNo = i;

					string ItemNameVar = DeliveryOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
					string QuantityVar = DeliveryOrderDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
					string UnitPriceVar = DeliveryOrderDataGridView.Rows[i].Cells[3].Value.ToString().Trim();
					
					// Quantity and price pass through Conc_Val_Str before the blank check and the
					// numeric checks, so every check sees its result rather than the raw cell
					// text.
					QuantityVar = MyFunctions.Conc_Val_Str(QuantityVar);
					UnitPriceVar = MyFunctions.Conc_Val_Str(UnitPriceVar);
					
					// A blank name, quantity or price marks the row but does not stop the loop.
					// Only the first blank row is remembered for selection.
					if((ItemNameVar == "")||(QuantityVar == "")||(UnitPriceVar == ""))
					{
						if(FirstBlankFound == 0)
						{
							FirstBlankFound = 1;
							FirstBlankRow = i;
						}
						FlagForBlank = 1;
					}
					
					if((QuantityVar != "") && (UnitPriceVar != ""))
					{
						RowNumber = i;

						if((Convert.ToDouble(QuantityVar) == 0) || (Convert.ToDouble(UnitPriceVar) == 0))
						{
							if(FirstZeroFound == 0)
							{
								FirstZeroFound = 1;
								FirstZeroRow = i;
							}
							FlagForZero = 1;
						}
						
						// Each quantity character must be a digit or a point. Text that parses can
						// still fail here: 1,000 and 1e3 both convert, but the comma or the e sets
						// FlagQtyForAlpha.
						for(int j = 0; j < QuantityVar.Length ; j++)
						{
							if(QuantityVar[j].ToString() != "1")
							{
								if(QuantityVar[j].ToString() != "2")
								{
									if(QuantityVar[j].ToString() != "3")
									{
										if(QuantityVar[j].ToString() != "4")
										{
											if(QuantityVar[j].ToString() != "5")
											{
												if(QuantityVar[j].ToString() != "6")
												{
													if(QuantityVar[j].ToString() != "7")
													{
														if(QuantityVar[j].ToString() != "8")
														{
															if(QuantityVar[j].ToString() != "9")
															{
																if(QuantityVar[j].ToString() != "0")
																{
																	if(QuantityVar[j].ToString() != ".")
																	{
																		FlagQtyForAlpha = 1;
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
						
						// Price accepts the same characters as quantity plus the comma. So
						// 1,250.00 passes here, while the same text in the quantity column is
						// rejected.
						for(int j = 0; j < UnitPriceVar.Length; j++)
						{
							if(UnitPriceVar[j].ToString() != "1")
							{
								if(UnitPriceVar[j].ToString() != "2")
								{
									if(UnitPriceVar[j].ToString() != "3")
									{
										if(UnitPriceVar[j].ToString() != "4")
										{
											if(UnitPriceVar[j].ToString() != "5")
											{
												if(UnitPriceVar[j].ToString() != "6")
												{
													if(UnitPriceVar[j].ToString() != "7")
													{
														if(UnitPriceVar[j].ToString() != "8")
														{
															if(UnitPriceVar[j].ToString() != "9")
															{
																if(UnitPriceVar[j].ToString() != "0")
																{
																	if(UnitPriceVar[j].ToString() != ".")
																	{
																		if(UnitPriceVar[j].ToString() != ",")
																		{
																			FlagPriceForAlpha = 1;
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
                
				// A count above 1 means there is at least one row besides the last. Otherwise
				// nothing is saved and focus moves to the item button.
				if(DeliveryOrderDataGridView.Rows.Count > 1)
				{
					// From here on, a format exception no longer selects a grid row in the outer
					// catch. This method only ever sets the field to 1.
					ExceptionFromDataGrid = 1;
					
					// Grid checks are applied in the order blank, zero, quantity characters, price
					// characters, and only the first one that fails is reported.
					if(FlagForBlank == 0)
					{
						if(FlagForZero == 0)
						{
							if(FlagQtyForAlpha == 0)
							{
								if(FlagPriceForAlpha == 0)
								{
									//Checking for the DueDate, whether it is less than the date of order or not.
									DateTime DueDateValue = DueDateTimePicker.Value;
									// The due date is stored as yyyy-MM-dd text, whatever format
									// the picker displays.
									string Culture = "yyyy-MM-dd";
									MyFunctions.set_english_culture();
									string dateChecking = dateTimePicker.Text;
									DateTime dateChecking2 = new DateTime();
									// The order date is parsed back from the picker's displayed
									// text using the DateString pattern. That pattern must match
									// the picker's text, or ParseExact throws and the outer catch
									// shows the error.
									dateChecking2 = DateTime.ParseExact(dateChecking, DateString, null);

									string dueDate = DueDateValue.ToString(Culture);
									int DueDateFlag = 0;
										
									// Only a due date earlier than the order date asks the user.
									// Answering No sets DueDateFlag, and nothing is saved and no
									// further message appears.
									if(DateTime.Compare(DueDateValue, dateChecking2) < 0)
									{
										DialogResult dlgRes = MessageBox.Show("Due Date is less than the Delivery Order Date.\nDo you want to continue?", "Warning!", (MessageBoxButtons.YesNo), MessageBoxIcon.Warning);
										if(dlgRes == DialogResult.Yes)
										{
											DueDateFlag = 0;
										}
										if(dlgRes == DialogResult.No)
										{
											DueDateFlag = 1;
										}
									}

									if(DueDateFlag == 0)
									{
										//Checks for discount and tax rates to be less than 100 % and updates the ClientsDeliveryOrderInfo Table.
										if(Convert.ToDouble(DiscountPercenttextBox.Text) < 100)
										{
											if((StateTaxTextBox.Text == "") || (CountyTaxTextBox.Text == "") || (CityTaxTextBox.Text == "") || (SaleTaxlabel.Text == ""))
											{
												MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
												// Focus calls run from the last field to the first,
												// so the final call wins: with City and State both
												// blank, StateTaxTextBox ends up focused.
												if(SaleTaxlabel.Text == "") SaleTaxlabel.Focus();
												if(CityTaxTextBox.Text == "") CityTaxTextBox.Focus();
												if(CountyTaxTextBox.Text == "") CountyTaxTextBox.Focus();
												if(StateTaxTextBox.Text == "") StateTaxTextBox.Focus();
											}
											else if((Convert.ToDouble(StateTaxTextBox.Text) < 100) && (Convert.ToDouble(CountyTaxTextBox.Text) < 100) && (Convert.ToDouble(CityTaxTextBox.Text) < 100) && (Convert.ToDouble(SaleTaxlabel.Text) < 100))
											{
												//Checks for Total Payment to be greater than zero and updates the ClientsDeliveryOrderInfo Table.
												if(Convert.ToDouble(TotalPaymenttextBox.Text) > 0)
												{
													// Text fields are trimmed. The amount fields are
													// read as shown and then passed through
													// Conc_Val_Str, except the four tax amount boxes,
													// which are saved as read.
													string ClientNameVar = ClientNametextBox.Text.Trim();
													string CompanyNameVar = CompanytextBox.Text.Trim();
													string AddressVar = AddresstextBox.Text.Trim();
													string PhoneVar = PhonetextBox.Text.Trim();
													string CommentsVar = CommentstextBox.Text.Trim();
													string BeforeDiscountVar = BeforeDiscounttextBox.Text;
													string DiscountPercentVar = DiscountPercenttextBox.Text;
													string DiscountVar = DiscounttextBox.Text;
													string StateTaxPercentVar = StateTaxTextBox.Text;
													string StateTaxVar = StateTaxRupeeTextBox.Text;
													string CountyTaxPercentVar = CountyTaxTextBox.Text;
													string CountyTaxVar = CountyTaxRupeeTextBox.Text;
													string CityTaxPercentVar = CityTaxTextBox.Text;
													string CityTaxVar = CityTaxRupeeTextBox.Text;
													string SaleTaxPercentVar = SaleTaxlabel.Text.Trim();
													string SaleTaxVar = SaleTaxRupeeTextBox.Text;
													string ShippingChargesVar = ShipChargetextBox.Text;
													string TotalPaymentVar = TotalPaymenttextBox.Text;
													string MessageForProcess = "";
													int FlagForConc = 1;
													
													BeforeDiscountVar = MyFunctions.Conc_Val_Str(BeforeDiscountVar);
													DiscountPercentVar = MyFunctions.Conc_Val_Str(DiscountPercentVar);
													DiscountVar = MyFunctions.Conc_Val_Str(DiscountVar);
													StateTaxPercentVar = MyFunctions.Conc_Val_Str(StateTaxPercentVar);
													CountyTaxPercentVar = MyFunctions.Conc_Val_Str(CountyTaxPercentVar);
													CityTaxPercentVar = MyFunctions.Conc_Val_Str(CityTaxPercentVar);
													SaleTaxPercentVar = MyFunctions.Conc_Val_Str(SaleTaxPercentVar);
													ShippingChargesVar = MyFunctions.Conc_Val_Str(ShippingChargesVar);
													TotalPaymentVar = MyFunctions.Conc_Val_Str(TotalPaymentVar);
										
													// A total payment above this limit stops the save
													// with an error before any database work; otherwise
													// FlagForConc stays 1.
													if(Convert.ToDouble(TotalPaymentVar) > Convert.ToDouble(922337203685477.6))
													{
														FlagForConc  = 0;
														MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
													}

													if(FlagForConc == 1)
													{
														// The connection is opened before the transaction
														// begins. It is closed after the inner try and
														// catch, whether the save committed or rolled back.
														OleDbConnection myconnection = new OleDbConnection(connectionString);
														myconnection.Open();
														OleDbTransaction MyTransaction = myconnection.BeginTransaction();
														try
														{
														// Undo the quantities recorded at the last load or
														// save: each item in ProductsName has its ProductQty
														// taken off QtySent. The rows are added back later in
														// the same transaction. For example, QtySent 10
														// with a stored 4 becomes 6; a later save of 5 makes
														// it 11.
														for(int i = 0; i < ProductsName.Count; i++)
														{
															// Each command is given MyTransaction, because OleDb
															// refuses to run a command without the transaction
															// while that connection has one pending.
															string query = "SELECT QtySent FROM ItemDetails WHERE ItemName = ?";
															OleDbCommand cmd = new OleDbCommand(query, myconnection, MyTransaction);
															cmd.Connection = myconnection;
															// Item names are passed as parameters. An item with
															// no ItemDetails row reads as 0, and its UPDATE
															// matches no rows.
															cmd.Parameters.AddWithValue("@ItemName", ProductsName[i].ToString());
															OleDbDataReader dreader = cmd.ExecuteReader();
															double ItemQtyVar = 0;
															if(dreader.Read())
															{
																string Tempstr = dreader["QtySent"].ToString();
																Tempstr = MyFunctions.Conc_Val_Str(Tempstr);
																ItemQtyVar = Convert.ToDouble(Tempstr);
															}
															dreader.Close();
															// ProductQty holds the quantity text kept after the
															// last commit and is converted here. An item listed
															// twice is subtracted once for each entry.
															ItemQtyVar = ItemQtyVar - Convert.ToDouble(ProductQty[i]);
															string DecreaseQuery = "UPDATE ItemDetails SET QtySent = ? WHERE ItemName = ?";
															OleDbCommand DecreaseQueryCMD = new OleDbCommand(DecreaseQuery, myconnection, MyTransaction);
															DecreaseQueryCMD.Parameters.AddWithValue("@QtySent", ItemQtyVar.ToString());
															DecreaseQueryCMD.Parameters.AddWithValue("@ItemName", ProductsName[i].ToString());
															DecreaseQueryCMD.ExecuteNonQuery();
														}
															// OleDb binds ? placeholders by position, not by the
															// @ names. The AddWithValue calls must therefore
															// stay in the same order as the placeholders in this
															// SQL.
															string QuerytoUpdateOrderInfo = "UPDATE ClientsDeliveryOrderInfo SET Name = ?, Company = ?"
																+ ", Address = ?, Phone = ?, DueDate = ?"
																+ ", Comments = ?, BeforeDiscount = ?, DiscountPercent = ?"
																+ ", Discount = ?, StateSalesTaxPercent = ?, StateSalesTax = ?"
																+ ", CountySalesTaxPercent = ?, CountySalesTax = ?, CitySalesTaxPercent = ?"
																+ ", CitySalesTax = ?, SalesTaxPercent = ?, SalesTax = ?"
																+ ", ShippingCharges = ?, TotalPayment = ?"
																+ " WHERE ClientCode = ? AND SNo = ?";
															// The header update, item deletion, inserts and
															// catalogue changes all share MyTransaction. Any
															// exception rolls all of them back together.
															OleDbCommand cmdtoUpdateOrderInfo = new OleDbCommand(QuerytoUpdateOrderInfo, myconnection, MyTransaction);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@Name", ClientNameVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@Company", CompanyNameVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@Address", AddressVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@Phone", PhoneVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@DueDate", dueDate);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@Comments", CommentsVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@BeforeDiscount", BeforeDiscountVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@DiscountPercent", DiscountPercentVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@Discount", DiscountVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@StateSalesTaxPercent", StateTaxPercentVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@StateSalesTax", StateTaxVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@CountySalesTaxPercent", CountyTaxPercentVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@CountySalesTax", CountyTaxVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@CitySalesTaxPercent", CityTaxPercentVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@CitySalesTax", CityTaxVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@SalesTaxPercent", SaleTaxPercentVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@SalesTax", SaleTaxVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@ShippingCharges", ShippingChargesVar);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@TotalPayment", TotalPaymentVar);
															// ClientCode and SNo from the form identify the
															// order in both the header update and the line
															// delete.
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text);
															cmdtoUpdateOrderInfo.Parameters.AddWithValue("@SNo", SNotextBox.Text);
															cmdtoUpdateOrderInfo.ExecuteNonQuery();

															// Every line of the order is deleted and then
															// rewritten from the grid, so rows removed from the
															// grid disappear and edited rows are replaced.
															string QuerytoDeleteItemDet = "DELETE FROM ClientsDeliveryOrderItemDetails where ClientCode = ? AND SNo = ?";
															OleDbCommand cmdtoDeleteItemDet = new OleDbCommand(QuerytoDeleteItemDet, myconnection, MyTransaction);
															cmdtoDeleteItemDet.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text);
															cmdtoDeleteItemDet.Parameters.AddWithValue("@SNo", SNotextBox.Text);
															cmdtoDeleteItemDet.ExecuteNonQuery();

															// Uses the same row range as the validation loop.
															// Each grid row becomes one item line and then
															// updates the item catalogue.
															for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
															{
																string ItemNameVar = DeliveryOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
																// Unlike the item name, quantity, price and total
																// are not trimmed before Conc_Val_Str.
																string QuantityVar = DeliveryOrderDataGridView.Rows[i].Cells[2].Value.ToString();
																string UnitPriceVar = DeliveryOrderDataGridView.Rows[i].Cells[3].Value.ToString();
																string TotalVar = DeliveryOrderDataGridView.Rows[i].Cells[4].Value.ToString();

																QuantityVar = MyFunctions.Conc_Val_Str(QuantityVar);
																UnitPriceVar = MyFunctions.Conc_Val_Str(UnitPriceVar);
																TotalVar = MyFunctions.Conc_Val_Str(TotalVar);

																string QuerytoInsertItemDet = "INSERT INTO ClientsDeliveryOrderItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
																OleDbCommand cmdtoInsertItemDet = new OleDbCommand(QuerytoInsertItemDet, myconnection, MyTransaction);
																cmdtoInsertItemDet.Parameters.AddWithValue("@SNo", SNotextBox.Text);
																cmdtoInsertItemDet.Parameters.AddWithValue("@ClientCode", ClientCodeTextBox.Text);
																cmdtoInsertItemDet.Parameters.AddWithValue("@Details", ItemNameVar);
																cmdtoInsertItemDet.Parameters.AddWithValue("@Quantity", QuantityVar);
																cmdtoInsertItemDet.Parameters.AddWithValue("@UnitPrice", UnitPriceVar);
																cmdtoInsertItemDet.Parameters.AddWithValue("@Total", TotalVar);
																cmdtoInsertItemDet.ExecuteNonQuery();

																// The item name is looked up in ItemDetails. A name
																// not found there is added as a new catalogue item
																// before its quantity is counted.
																string ItemNamePresenceQuery = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
																OleDbCommand cmdforItemnamePresence = new OleDbCommand(ItemNamePresenceQuery, myconnection, MyTransaction);
																cmdforItemnamePresence.Parameters.AddWithValue("@ItemName", ItemNameVar.Trim());
																OleDbDataReader drforItemnamePresence = cmdforItemnamePresence.ExecuteReader();
																
																int ItemnamecheckVar = 0;
																if(drforItemnamePresence.Read())
																{
																	ItemnamecheckVar = 1;
																}
																else
																{
																	ItemnamecheckVar = 0;
																}
																drforItemnamePresence.Close();
																drforItemnamePresence.Dispose();
																
																if(ItemnamecheckVar == 0)
																{
																	string QuerytoExtractItemCodefromItemDet = "SELECT ItemCode FROM ItemDetails";
																	OleDbCommand cmdtoExtractItemCodefromItemDet = new OleDbCommand(QuerytoExtractItemCodefromItemDet, myconnection, MyTransaction);
																	OleDbDataAdapter da = new OleDbDataAdapter(cmdtoExtractItemCodefromItemDet);
																	DataSet dstoExtractItemCodefromItemDet = new DataSet();
																	da.Fill(dstoExtractItemCodefromItemDet);

																	DataTable dttoExtractItemCodefromItemDet = dstoExtractItemCodefromItemDet.Tables[0];
																	int RecoutVar = 0;
																	if(dttoExtractItemCodefromItemDet.Rows.Count.ToString() == "0")
																		RecoutVar = 1;
																	else
																		RecoutVar = dttoExtractItemCodefromItemDet.Rows.Count + 1;
																	// The new item's date is stored as the short-date
																	// text of the current time.
																	string currentdateVar = DateTime.Now.ToShortDateString();

																	// Retrieve the RowID.
																	int count = 0;
																	string querytoretrieve = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
																	OleDbCommand commandtoretrieve = new OleDbCommand(querytoretrieve, myconnection, MyTransaction);
																	commandtoretrieve.Connection = myconnection;
																	OleDbDataReader readertoretrieve = commandtoretrieve.ExecuteReader();
																	if (readertoretrieve.Read() && readertoretrieve["RowID"] != DBNull.Value)
																	{
																		count = Convert.ToInt32(readertoretrieve["RowID"]);
																	}

																	// The new item code is MAX(ItemCode) + 1. For
																	// example, MAX 41 gives 42; an empty table returns
																	// DBNull, count stays 0, and the code is 1.
																	RecoutVar = count + 1;
													
																	readertoretrieve.Close();
																	readertoretrieve.Dispose();

																	// A new item is inserted with only its code, name,
																	// date and the line's unit price in SaleItem.
																	string QuerytoInsertItemDetails = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(?, ?, ?, ?);";
																	OleDbCommand cmdtoInsertItemDetails = new OleDbCommand(QuerytoInsertItemDetails, myconnection, MyTransaction);
																	cmdtoInsertItemDetails.Parameters.AddWithValue("@ItemCode", RecoutVar);
																	cmdtoInsertItemDetails.Parameters.AddWithValue("@ItemName", ItemNameVar);
																	cmdtoInsertItemDetails.Parameters.AddWithValue("@CurrentDate", currentdateVar);
																	cmdtoInsertItemDetails.Parameters.AddWithValue("@SaleItem", UnitPriceVar);
																	cmdtoInsertItemDetails.ExecuteNonQuery();
																}

																// QtySent is read again for each row, so the same
																// item on two grid rows is added twice: two rows of
																// 3 raise it by 6.
																string QuerytoExtractQtyfromItemDet = "SELECT QtySent FROM ItemDetails WHERE ItemName = ?";
																OleDbCommand cmdforExtractQtyfromItemDet = new OleDbCommand(QuerytoExtractQtyfromItemDet, myconnection, MyTransaction);
																cmdforExtractQtyfromItemDet.Connection = myconnection;
																cmdforExtractQtyfromItemDet.Parameters.AddWithValue("@ItemName", ItemNameVar.Trim());
																OleDbDataReader drtoExtractQtyfromItemDet = cmdforExtractQtyfromItemDet.ExecuteReader();

																double ItemQtyVar = 0;
																string Tempstr = "";
																if (drtoExtractQtyfromItemDet.Read())
																{
																	Tempstr = drtoExtractQtyfromItemDet["QtySent"].ToString();
																	Tempstr = MyFunctions.Conc_Val_Str(Tempstr);
																	ItemQtyVar = Convert.ToDouble(Tempstr);
																}
																drtoExtractQtyfromItemDet.Close();
																// Add this row's quantity to the stock sent. This is
																// the counterpart of the subtraction done at the start
																// of the transaction.
																ItemQtyVar = ItemQtyVar + Convert.ToDouble(QuantityVar);

																string QuerytoIncreaseQty = "UPDATE ItemDetails SET QtySent = ? WHERE ItemName = ?";
																OleDbCommand cmdtoIncreaseQty = new OleDbCommand(QuerytoIncreaseQty, myconnection, MyTransaction);
																cmdtoIncreaseQty.Parameters.AddWithValue("@QtySent", ItemQtyVar.ToString());
																cmdtoIncreaseQty.Parameters.AddWithValue("@ItemName", ItemNameVar.Trim());
																cmdtoIncreaseQty.ExecuteNonQuery();
															}

															// The commit comes only after every row is
															// processed. MessageForProcess then decides whether
															// the success message appears once the connection is
															// closed.
															MyTransaction.Commit();
															MessageForProcess = "True";
															// The lists are emptied and refilled only after a
															// commit. After a failed save they keep the last
															// saved quantities.
															ProductsName.Clear();
															ProductQty.Clear();

															// The lists are rebuilt from the grid rows just
															// saved, keeping the quantity cell text unconverted.
															// The next save converts it when it subtracts.
															for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
															{
																string ItemNameVar = DeliveryOrderDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
																string QuantityVar = DeliveryOrderDataGridView.Rows[i].Cells[2].Value.ToString();

																ProductsName.Add(ItemNameVar);
																ProductQty.Add(QuantityVar);
															}
														}
														catch (Exception Exc)
														{
															// Rollback undoes the header update, the line delete
															// and inserts, any new catalogue items and every
															// QtySent change made in this attempt.
															MyTransaction.Rollback();
															MessageForProcess = "False";

															// Errors are matched on their message text; any
															// other message is shown as it is.
															if((Exc.Message == "Data type mismatch in criteria expression.") || (Exc.Message == "Input string was not in a correct format."))
															{
																MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
															}
															else if(Exc.Message == "Overflow")
															{
																MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
															}
															else
															{
																MessageBox.Show(Exc.Message);
															}
														}
														myconnection.Close();
														myconnection.Dispose();
														if(MessageForProcess == "True")
														{
															MessageBox.Show("Delivery order details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
														}
													}
												}
												else
												{
													MessageBox.Show("'Total Payment' should be greater than zero.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
												}
											}
											else
											{
												MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
												// Each field at or above 100 takes focus in turn, so
												// the last call wins and StateTaxTextBox has
												// priority.
												if(Convert.ToDouble(SaleTaxlabel.Text) >= 100) SaleTaxlabel.Focus();
												if(Convert.ToDouble(CityTaxTextBox.Text) >= 100) CityTaxTextBox.Focus();
												if(Convert.ToDouble(CountyTaxTextBox.Text) >= 100) CountyTaxTextBox.Focus();
												if(Convert.ToDouble(StateTaxTextBox.Text) >= 100) StateTaxTextBox.Focus();
											}
										}
										else
										{
											MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
											if(Convert.ToDouble(DiscountPercenttextBox.Text) >= 100) DiscountPercenttextBox.Focus();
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
							// All row selections are cleared so that only the first zero row is
							// selected, and the grid scrolls to it.
							for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
							{
								DeliveryOrderDataGridView.Rows[i].Selected = false;
							}
							DeliveryOrderDataGridView.Rows[FirstZeroRow].Selected = true;
							DeliveryOrderDataGridView.FirstDisplayedScrollingRowIndex = FirstZeroRow;
						}
					}
					else
					{
						MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
						for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
						{
							DeliveryOrderDataGridView.Rows[i].Selected = false;
						}
						// For a blank name, quantity or price, FirstBlankRow is selected and
						// scrolled to in the same way.
						DeliveryOrderDataGridView.Rows[FirstBlankRow].Selected = true;
						DeliveryOrderDataGridView.FirstDisplayedScrollingRowIndex = FirstBlankRow;
					}
				}
				else
				{
					MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Focus moves to the item button, which is how rows are added.
					ItemSelectionbutton.Focus();
				}
			}			
			catch(Exception exc)
			{
				if((exc.Message == "Data type mismatch in criteria expression.") || (exc.Message == "Input string was not in a correct format."))
				{
					MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					if(ExceptionFromDataGrid == 0)
					{
						for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
						{
							DeliveryOrderDataGridView.Rows[i].Selected = false;
						}
						DeliveryOrderDataGridView.Rows[RowNumber].Selected = true;
						DeliveryOrderDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
					}
				}
				else if(exc is NullReferenceException) // Mono words the message without the final period
				{
					// A null cell Value in the validation loop ends up here. ItemNameBlankRowNo
					// holds the row being read when it threw, and that row is selected.
					MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
					for(int i = 0; i < (DeliveryOrderDataGridView.Rows.Count - 1); i++)
					{
						DeliveryOrderDataGridView.Rows[i].Selected = false;
					}
					DeliveryOrderDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
					DeliveryOrderDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
				}
				else
				{
					// Any other error is shown with its own message.
					MessageBox.Show(exc.Message);
				}
			}
		}
		#endregion
	}
}
