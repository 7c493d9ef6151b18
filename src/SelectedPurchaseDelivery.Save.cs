/*
 * Saves a purchase delivery order from the form and then offers to print it. The OK handler checks
 * the item grid, dates, discount, tax rates and total in a fixed order, and it stops at the first
 * failure with a message and, for grid problems, a highlighted row. When every check passes, it
 * writes the header, the document counters, each item line, any new item catalogue entries,
 * running bought quantities and the status of the selected purchase orders inside one OleDb
 * transaction. After a commit it opens a printing confirmation dialog whose ValueUpdated event
 * builds the print text from the same form controls, and only then closes the form. Row indexes
 * recorded during the checks are fields shared with the outer catch, so an exception can point at
 * the row that caused it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace TaldeVio
{
	public partial class SelectedPurchaseDelivery : Form
	{
		/// <summary>
		/// Runs the whole save: checks, the transactional write, then the print prompt. Failures in
		/// the checks never touch the database. Any exception not handled inside reaches the final
		/// catch, which maps known messages to friendly text.
		/// </summary>
		private void OKbutton_Click(object sender, EventArgs e)
		{
			try
			{
                #region
                // Buyer and extra-address values are captured here and written into the last four
                // header columns unchanged, apart from the trim on the buyer text.
                string buyer_name = textBox_buyer_add.Text;
                buyer_name = buyer_name.Trim();

                bool check_add_add = checkBox_Add_Address.Checked;
                string add_add_title = textBox_add_title.Text;
                string new_add = textBox_new_add.Text;
                #endregion

                if (DiscountPercenttextBox.Text == "")
				{
					DiscountPercenttextBox.Text = "0.00";
				}
				BeforeDiscountRupee();
				DateFormatMethod();
				// Flags for the row scan, each 0 until set: f for a blank cell, c for a zero
				// value, n for a bad Quantity character, g for a bad Unit Price character. d and m
				// make h and k keep only the first blank row and the first zero row. Example: row
				// 0 fine, rows 1 and 3 blank gives f=1, h=1.
				int n = 0;
				int f = 0;
				int d = 0;
				int h = 0;
				int c = 0;
				int g = 0;
				int k = 0;
				int m = 0;
				// The loop stops before the last grid row, so when only that row exists Rows.Count
				// is 1 and the later check reports that no item was entered.
				for (int r = 0; r < PurDeliveryDataGridView.Rows.Count - 1; r++)
				{
					// Recorded before the cells are read: if a cell Value is null, ToString throws
					// NullReferenceException and the outer catch highlights this row.
					ItemNameBlankRowNo = r;
					// Cells 1, 2 and 3 are checked here and saved later as Details, Quantity and
					// UnitPrice.
					string text = PurDeliveryDataGridView.Rows[r].Cells[1].Value.ToString().Trim();
					string text2 = PurDeliveryDataGridView.Rows[r].Cells[2].Value.ToString().Trim();
					string text3 = PurDeliveryDataGridView.Rows[r].Cells[3].Value.ToString().Trim();
					text2 = MyFunctions.Conc_Val_Str(text2);
					text3 = MyFunctions.Conc_Val_Str(text3);
					if (text == "" || text2 == "" || text3 == "")
					{
						if (d == 0)
						{
							d = 1;
							h = r;
						}
						f = 1;
					}
					if (text2 != "" && text3 != "")
					{
						RowNumber = r;
						// A zero in either Quantity or Unit Price sets c; both values must parse
						// for this line to finish.
						if (Convert.ToDouble(text2) == 0.0 || Convert.ToDouble(text3) == 0.0)
						{
							if (m == 0)
							{
								m = 1;
								k = r;
							}
							c = 1;
						}
						// Each Quantity character must be a digit or '.'; anything else, including
						// a minus sign or a comma, sets n.
						for (int t = 0; t < text2.Length; t++)
						{
							switch (text2[t].ToString())
							{
							case "1":
							case "2":
							case "3":
							case "4":
							case "5":
							case "6":
							case "7":
							case "8":
							case "9":
							case "0":
							case ".":
								break;
							default:
								n = 1;
								break;
							}
						}
						// Unit Price allows the same characters plus ',', so "1,250.00" passes
						// this scan while the same text in Quantity would not.
						for (int u = 0; u < text3.Length; u++)
						{
							switch (text3[u].ToString())
							{
							case "1":
							case "2":
							case "3":
							case "4":
							case "5":
							case "6":
							case "7":
							case "8":
							case "9":
							case "0":
							case ".":
							case ",":
								break;
							default:
								g = 1;
								break;
							}
						}
					}
				}
				// ExceptionFromDataGrid becomes 1 only here, after every row has been scanned, so
				// an exception thrown inside the loop sees whatever value the field held before
				// this click. Errors are reported in a fixed order: blank, zero, Quantity, Unit
				// Price. Only the first one found is shown.
				if (PurDeliveryDataGridView.Rows.Count > 1)
				{
					ExceptionFromDataGrid = 1;
					if (f == 0)
					{
						if (c == 0)
						{
							if (n == 0)
							{
								if (g == 0)
								{
									// The culture is switched before formatting so that both dates
									// come out as yyyy-MM-dd text for QuoteDate and DueDate.
									MyFunctions.set_english_culture();
									DateTime value = dateTimePicker.Value;
									DateTime value2 = DueDateTimePicker.Value;
									string text4 = "yyyy-MM-dd";
									string text5 = value.ToString(text4);
									string text6 = value2.ToString(text4);
									int num2 = 0;
									// A due date earlier than the order date only warns. Yes keeps
									// num2 at 0 and goes on; No sets it to 1 and the click ends
									// without another message.
									if (DateTime.Compare(value2, value) < 0)
									{
										DialogResult dialogResult = MessageBox.Show("Due Date is less than the Purchase Delivery Order Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
										if (dialogResult == DialogResult.Yes)
										{
											num2 = 0;
										}
										if (dialogResult == DialogResult.No)
										{
											num2 = 1;
										}
									}
									if (num2 == 0)
									{
										// A discount of 100 percent or more is refused, and the
										// else branch puts focus on the discount box.
										if (Convert.ToDouble(DiscountPercenttextBox.Text) < 100.0)
										{
											// After the message, focus goes to a blank box. Each
											// Focus call replaces the previous one, so when
											// several boxes are blank, State wins over County,
											// County over City and City over the sales tax field.
											if (StateTaxTextBox.Text == "" || CountyTaxTextBox.Text == "" || CityTaxTextBox.Text == "" || SaleTaxlabel.Text == "")
											{
												MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
												// The four rates go through Conc_Val_Str and are
												// written back to the boxes before being compared,
												// so the boxes show that text afterwards.
												StateTaxTextBox.Text = MyFunctions.Conc_Val_Str(StateTaxTextBox.Text);
												CountyTaxTextBox.Text = MyFunctions.Conc_Val_Str(CountyTaxTextBox.Text);
												CityTaxTextBox.Text = MyFunctions.Conc_Val_Str(CityTaxTextBox.Text);
												SaleTaxlabel.Text = MyFunctions.Conc_Val_Str(SaleTaxlabel.Text);
												// Each rate must be below 100, and 100 itself fails.
												// The else branch puts focus on the failing box with
												// the same State-first priority as the blank check.
												if (Convert.ToDouble(StateTaxTextBox.Text) < 100.0 && Convert.ToDouble(CountyTaxTextBox.Text) < 100.0 && Convert.ToDouble(CityTaxTextBox.Text) < 100.0 && Convert.ToDouble(SaleTaxlabel.Text) < 100.0)
												{
													if (Convert.ToDouble(TotalPaymenttextBox.Text) > 0.0)
													{
														string text7 = VendorCodeTextBox.Text;
														string text8 = SNotextBox.Text;
														string text9 = VendorNametextBox.Text.Trim();
														string text10 = CompanytextBox.Text.Trim();
														string text11 = AddresstextBox.Text.Trim();
														string text12 = PhonetextBox.Text.Trim();
														string text13 = RefNotextBox.Text.Trim();
														string text14 = CommentstextBox.Text.Trim();
														string text15 = BeforeDiscounttextBox.Text;
														string text16 = DiscountPercenttextBox.Text;
														string text17 = DiscounttextBox.Text;
														string text18 = "";
														string text19 = "";
														string text20 = "";
														// A hidden tax checkbox means that tax is not in
														// use, so its name is saved empty and its percent
														// and amount as "0.00". The same rule repeats for
														// County and City.
														if (StatecheckBox.Visible)
														{
															text18 = StatecheckBox.Text.Trim();
															text19 = StateTaxTextBox.Text;
															text20 = StateTaxRupeeTextBox.Text;
														}
														else
														{
															text18 = "";
															text19 = "0.00";
															text20 = "0.00";
														}
														string text21 = "";
														string text22 = "";
														string text23 = "";
														if (CountycheckBox.Visible)
														{
															text21 = CountycheckBox.Text.Trim();
															text22 = CountyTaxTextBox.Text;
															text23 = CountyTaxRupeeTextBox.Text;
														}
														else
														{
															text21 = "";
															text22 = "0.00";
															text23 = "0.00";
														}
														string text24 = "";
														string text25 = "";
														string text26 = "";
														if (CitycheckBox.Visible)
														{
															text24 = CitycheckBox.Text.Trim();
															text25 = CityTaxTextBox.Text;
															text26 = CityTaxRupeeTextBox.Text;
														}
														else
														{
															text24 = "";
															text25 = "0.00";
															text26 = "0.00";
														}
														string text27 = TotalSaleTaxlabel.Text.Trim();
														string text28 = SaleTaxlabel.Text.Trim();
														string text29 = SaleTaxRupeeTextBox.Text;
														string text30 = ShipChargetextBox.Text;
														string text31 = TotalPaymenttextBox.Text;
														string text32 = "";
														string text33 = "";
														// num3 will hold the delivery status value written
														// to FormNumbering. num4 stays 1 unless the total
														// exceeds the limit below, which skips every write.
														int num3 = 0;
														int num4 = 1;
														text15 = MyFunctions.Conc_Val_Str(text15);
														text16 = MyFunctions.Conc_Val_Str(text16);
														text17 = MyFunctions.Conc_Val_Str(text17);
														text19 = MyFunctions.Conc_Val_Str(text19);
														text22 = MyFunctions.Conc_Val_Str(text22);
														text25 = MyFunctions.Conc_Val_Str(text25);
														text28 = MyFunctions.Conc_Val_Str(text28);
														text30 = MyFunctions.Conc_Val_Str(text30);
														text31 = MyFunctions.Conc_Val_Str(text31);
														// Joins the selected purchase order numbers into one
														// text for PurOrderNo; for example, 12 and 15 become
														// "12, 15". With no selection it stays empty.
														for (int q = 0; q < SelectedDocNum.Count; q++)
														{
															if (q == 0)
															{
																text33 = SelectedDocNum[q].ToString();
															}
															else
															{
																text33 = text33 + ", " + SelectedDocNum[q].ToString();
															}
														}
														// All database changes below share this connection
														// and transaction, so on an OleDbException the
														// header, counters, items and order status updates
														// are rolled back together.
														using (OleDbConnection Conn = new OleDbConnection(connectionString))
														{
															Conn.Open();
															OleDbTransaction oleDbTransaction = Conn.BeginTransaction();
															try
															{
																// When the total is above this limit nothing is
																// written, text32 stays empty and the form stays
																// open so items can be removed.
																if (Convert.ToDouble(text31) > 9.223372036854776E+14)
																{
																	num4 = 0;
																	MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
																}
                                                                
																if (num4 == 1)
																{
                                                                    // OleDb binds ? placeholders by position, not by the
                                                                    // @ names, so the AddWithValue calls below must stay
                                                                    // in the same order as the column list. A new column
                                                                    // needs its parameter added at the matching place.
                                                                    string cmdText = "INSERT INTO PurchaseDeliveryInfo(SNo, VendorCode, Name, Company, Address, Phone, QuoteDate, ReferenceNum, DueDate, Comments, PurOrderNo, BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment, BuyerDetails, AddOtherAddress, NewAddTitle, NewAddDetails) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                                                                    OleDbCommand insertInfoCommand = new OleDbCommand(cmdText, Conn, oleDbTransaction);
                                                                    insertInfoCommand.Parameters.AddWithValue("@SNo", text8);
                                                                    insertInfoCommand.Parameters.AddWithValue("@VendorCode", text7);
                                                                    insertInfoCommand.Parameters.AddWithValue("@Name", text9);
                                                                    insertInfoCommand.Parameters.AddWithValue("@Company", text10);
                                                                    insertInfoCommand.Parameters.AddWithValue("@Address", text11);
                                                                    insertInfoCommand.Parameters.AddWithValue("@Phone", text12);
                                                                    insertInfoCommand.Parameters.AddWithValue("@QuoteDate", text5);
                                                                    insertInfoCommand.Parameters.AddWithValue("@ReferenceNum", text13);
                                                                    insertInfoCommand.Parameters.AddWithValue("@DueDate", text6);
                                                                    insertInfoCommand.Parameters.AddWithValue("@Comments", text14);
                                                                    insertInfoCommand.Parameters.AddWithValue("@PurOrderNo", text33);
                                                                    insertInfoCommand.Parameters.AddWithValue("@BeforeDiscount", text15);
                                                                    insertInfoCommand.Parameters.AddWithValue("@DiscountPercent", text16);
                                                                    insertInfoCommand.Parameters.AddWithValue("@Discount", text17);
                                                                    insertInfoCommand.Parameters.AddWithValue("@StateSaleTaxName", text18);
                                                                    insertInfoCommand.Parameters.AddWithValue("@StateSalesTaxPercent", text19);
                                                                    insertInfoCommand.Parameters.AddWithValue("@StateSalesTax", text20);
                                                                    insertInfoCommand.Parameters.AddWithValue("@CountySaleTaxName", text21);
                                                                    insertInfoCommand.Parameters.AddWithValue("@CountySalesTaxPercent", text22);
                                                                    insertInfoCommand.Parameters.AddWithValue("@CountySalesTax", text23);
                                                                    insertInfoCommand.Parameters.AddWithValue("@CitySaleTaxName", text24);
                                                                    insertInfoCommand.Parameters.AddWithValue("@CitySalesTaxPercent", text25);
                                                                    insertInfoCommand.Parameters.AddWithValue("@CitySalesTax", text26);
                                                                    insertInfoCommand.Parameters.AddWithValue("@TotalSalesTaxName", text27);
                                                                    insertInfoCommand.Parameters.AddWithValue("@SalesTaxPercent", text28);
                                                                    insertInfoCommand.Parameters.AddWithValue("@SalesTax", text29);
                                                                    insertInfoCommand.Parameters.AddWithValue("@ShippingCharges", text30);
                                                                    insertInfoCommand.Parameters.AddWithValue("@TotalPayment", text31);
                                                                    insertInfoCommand.Parameters.AddWithValue("@BuyerDetails", buyer_name);
                                                                    insertInfoCommand.Parameters.AddWithValue("@AddOtherAddress", check_add_add);
                                                                    insertInfoCommand.Parameters.AddWithValue("@NewAddTitle", add_add_title);
                                                                    insertInfoCommand.Parameters.AddWithValue("@NewAddDetails", new_add);
                                                                    insertInfoCommand.ExecuteNonQuery();
																	// With no WHERE clause, every row of DocLastNum gets
																	// this document number as its PDeliveryDoc.
																	string cmdText2 = "UPDATE DocLastNum SET PDeliveryDoc = ?";
																	OleDbCommand docLastNumCommand = new OleDbCommand(cmdText2, Conn, oleDbTransaction);
																	docLastNumCommand.Parameters.AddWithValue("@PDeliveryDoc", text8);
																	docLastNumCommand.ExecuteNonQuery();
																	num3 = DocNumProperties.PDeliveryStatus;
																	// The status from DocNumProperties is concatenated
																	// into the SQL as quoted text, and with no WHERE
																	// clause every FormNumbering row is updated.
																	string cmdText3 = "UPDATE FormNumbering SET PDelStatus ='" + num3 + "'";
																	new OleDbCommand(cmdText3, Conn, oleDbTransaction).ExecuteNonQuery();
																	// Walks the same rows the checks scanned, again
																	// skipping the last grid row. Cells[4] is saved as
																	// the line Total.
																	for (int r = 0; r < PurDeliveryDataGridView.Rows.Count - 1; r++)
																	{
																		string text34 = PurDeliveryDataGridView.Rows[r].Cells[1].Value.ToString().Trim();
																		string text35 = PurDeliveryDataGridView.Rows[r].Cells[2].Value.ToString();
																		string text36 = PurDeliveryDataGridView.Rows[r].Cells[3].Value.ToString();
																		string text37 = PurDeliveryDataGridView.Rows[r].Cells[4].Value.ToString();
																		text35 = MyFunctions.Conc_Val_Str(text35);
																		text36 = MyFunctions.Conc_Val_Str(text36);
																		text37 = MyFunctions.Conc_Val_Str(text37);
																		string cmdText4 = "INSERT INTO PurchaseDeliveryItemDetails(SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
																		OleDbCommand insertItemCommand = new OleDbCommand(cmdText4, Conn, oleDbTransaction);
																		insertItemCommand.Parameters.AddWithValue("@SNo", text8);
																		insertItemCommand.Parameters.AddWithValue("@VendorCode", text7);
																		insertItemCommand.Parameters.AddWithValue("@Details", text34);
																		insertItemCommand.Parameters.AddWithValue("@Quantity", text35);
																		insertItemCommand.Parameters.AddWithValue("@UnitPrice", text36);
																		insertItemCommand.Parameters.AddWithValue("@Total", text37);
																		insertItemCommand.ExecuteNonQuery();
																		// Looks up the item name in the catalogue; an
																		// unknown name gets a new ItemDetails row before its
																		// bought quantity is updated below.
																		string cmdText5 = "SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
																		OleDbCommand itemNameCommand = new OleDbCommand(cmdText5, Conn, oleDbTransaction);
																		itemNameCommand.Parameters.AddWithValue("@ItemName", text34.Trim());
																		OleDbDataReader oleDbDataReader = itemNameCommand.ExecuteReader();
																		int num6 = 0;
																		if (oleDbDataReader.Read())
																		{
																			num6 = 1;
																		}
																		else
																		{
																			num6 = 0;
																		}
																		if (num6 == 0)
																		{
																			// The new ItemCode ends up as MAX(ItemCode) + 1 from
																			// the query below, which replaces the count-based
																			// value computed first; for example, a highest code
																			// of 41 gives 42. The row stores the order date and
																			// the unit price as PurchaseItem.
																			int num7 = 0;
																			string cmdText6 = "SELECT ItemCode FROM ItemDetails";
																			OleDbCommand selectCommand = new OleDbCommand(cmdText6, Conn, oleDbTransaction);
																			OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(selectCommand);
																			DataSet dataSet = new DataSet();
																			oleDbDataAdapter.Fill(dataSet);
																			DataTable dataTable = dataSet.Tables[0];
																			if (dataTable.Rows.Count.ToString() == "0")
																			{
																				num7 = 1;
																			}
																			else
																			{
																				num7 = dataTable.Rows.Count + 1;
																			}
																			int num8 = 0;
																			string commandText = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
																			OleDbCommand oleDbCommand = new OleDbCommand(commandText, Conn, oleDbTransaction);
																			oleDbCommand.Connection = Conn;
																			OleDbDataReader oleDbDataReader2 = oleDbCommand.ExecuteReader();
																			if (oleDbDataReader2.Read() && oleDbDataReader2["RowID"] != DBNull.Value)
																			{
																				// On an empty table MAX returns DBNull. That case
																				// skips this read, leaves num8 at 0 and makes the
																				// first code 1.
																				num8 = Convert.ToInt32(oleDbDataReader2["RowID"]);
																			}
																			num7 = num8 + 1;
																			oleDbDataReader2.Close();
																			oleDbDataReader2.Dispose();
																			string cmdText7 = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(?, ?, ?, ?);";
																			OleDbCommand insertItemDetailsCommand = new OleDbCommand(cmdText7, Conn, oleDbTransaction);
																			insertItemDetailsCommand.Parameters.AddWithValue("@ItemCode", num7);
																			insertItemDetailsCommand.Parameters.AddWithValue("@ItemName", text34);
																			insertItemDetailsCommand.Parameters.AddWithValue("@CurrentDate", text5);
																			insertItemDetailsCommand.Parameters.AddWithValue("@PurchaseItem", text36);
																			insertItemDetailsCommand.ExecuteNonQuery();
																		}
																		// Adds this line's Quantity to the stored QtyBought1
																		// for the item name; for example, a stored "10" and
																		// a quantity of "2.5" save "12.5". If no row is
																		// read, the sum starts at 0.
																		string cmdText8 = "SELECT QtyBought1 FROM ItemDetails WHERE ItemName = ?";
																		OleDbCommand qtyBoughtCommand = new OleDbCommand(cmdText8, Conn, oleDbTransaction);
																		qtyBoughtCommand.Parameters.AddWithValue("@ItemName", text34.Trim());
																		OleDbDataReader oleDbDataReader3 = qtyBoughtCommand.ExecuteReader();
																		double num9 = 0.0;
																		string text38 = "";
																		if (oleDbDataReader3.Read())
																		{
																			text38 = oleDbDataReader3["QtyBought1"].ToString();
																			text38 = MyFunctions.Conc_Val_Str(text38);
																			num9 = Convert.ToDouble(text38);
																		}
																		num9 += Convert.ToDouble(text35);
																		string cmdText9 = "UPDATE ItemDetails SET QtyBought1 = ? WHERE ItemName = ?";
																		OleDbCommand updateQtyCommand = new OleDbCommand(cmdText9, Conn, oleDbTransaction);
																		updateQtyCommand.Parameters.AddWithValue("@QtyBought1", num9.ToString());
																		updateQtyCommand.Parameters.AddWithValue("@ItemName", text34.Trim());
																		updateQtyCommand.ExecuteNonQuery();
																	}
																	// Each selected purchase order is marked Status = 1
																	// with SelectionMethod 'Delivery' and this
																	// delivery's SNo, which links it to the new
																	// document.
																	for (int r = 0; r < SelectedDocNum.Count; r++)
																	{
																		string cmdText10 = "UPDATE PurchaseOrderInfo SET Status = 1, SelectionMethod = 'Delivery', MethodSNo = ? WHERE SNo = ?";
																		OleDbCommand updateOrderCommand = new OleDbCommand(cmdText10, Conn, oleDbTransaction);
																		updateOrderCommand.Parameters.AddWithValue("@MethodSNo", text8);
																		updateOrderCommand.Parameters.AddWithValue("@SNo", Convert.ToString(SelectedDocNum[r]));
																		updateOrderCommand.ExecuteNonQuery();
																	}
																	// The commit comes after every write, and text32 =
																	// "True" is the only path that leads to the print
																	// prompt and closing the form.
																	oleDbTransaction.Commit();
																	text32 = "True";
																}
															}
															catch (OleDbException ex)
															{
																oleDbTransaction.Rollback();
																text32 = "False";
																if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
																{
																	MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
																}
																else if (ex.Message == "Overflow")
																{
																	MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
																}
																else
																{
																	MessageBox.Show(ex.Message);
																}
															}
															Conn.Close();
														}
														if (text32 == "True")
														{
															// The confirmation dialog is modal, so its
															// ValueUpdated handler runs and reads the form
															// controls before Close runs.
															PrintingConfirmation printingConfirmation = new PrintingConfirmation();
															printingConfirmation.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
															printingConfirmation.ShowDialog();
															Close();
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
													if (Convert.ToDouble(SaleTaxlabel.Text) >= 100.0)
													{
														SaleTaxlabel.Focus();
													}
													if (Convert.ToDouble(CityTaxTextBox.Text) >= 100.0)
													{
														CityTaxTextBox.Focus();
													}
													if (Convert.ToDouble(CountyTaxTextBox.Text) >= 100.0)
													{
														CountyTaxTextBox.Focus();
													}
													if (Convert.ToDouble(StateTaxTextBox.Text) >= 100.0)
													{
														StateTaxTextBox.Focus();
													}
												}
											}
										}
										else
										{
											MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
											if (Convert.ToDouble(DiscountPercenttextBox.Text) >= 100.0)
											{
												DiscountPercenttextBox.Focus();
											}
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
							// Clears any selection, then selects and scrolls to k, the first row
							// with a zero Quantity or Unit Price.
							for (int q = 0; q < PurDeliveryDataGridView.Rows.Count - 1; q++)
							{
								PurDeliveryDataGridView.Rows[q].Selected = false;
							}
							PurDeliveryDataGridView.Rows[k].Selected = true;
							PurDeliveryDataGridView.FirstDisplayedScrollingRowIndex = k;
						}
					}
					else
					{
						MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Clears any selection, then selects and scrolls to h, the first row with
						// a blank cell.
						for (int q = 0; q < PurDeliveryDataGridView.Rows.Count - 1; q++)
						{
							PurDeliveryDataGridView.Rows[q].Selected = false;
						}
						PurDeliveryDataGridView.Rows[h].Selected = true;
						PurDeliveryDataGridView.FirstDisplayedScrollingRowIndex = h;
					}
				}
				else
				{
					// Re-enables the item buttons and puts focus on item selection so rows can be
					// added.
					MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					ItemSelectionbutton.Enabled = true;
					Removebutton.Enabled = true;
					ItemSelectionbutton.Focus();
				}
			}
			catch (Exception ex)
			{
				// Known conversion messages are matched by exact text. The row at RowNumber is
				// highlighted only while ExceptionFromDataGrid is 0.
				if (ex.Message == "Data type mismatch in criteria expression." || ex.Message == "Input string was not in a correct format.")
				{
					MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					if (ExceptionFromDataGrid == 0)
					{
						for (int q = 0; q < PurDeliveryDataGridView.Rows.Count - 1; q++)
						{
							PurDeliveryDataGridView.Rows[q].Selected = false;
						}
						PurDeliveryDataGridView.Rows[RowNumber].Selected = true;
						PurDeliveryDataGridView.FirstDisplayedScrollingRowIndex = RowNumber;
					}
				}
				else if (ex is NullReferenceException) // Mono words the message without the final period
				{
					// Any NullReferenceException takes this branch, not only one from a null grid
					// cell, and it highlights the row last stored in ItemNameBlankRowNo.
					MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					for (int q = 0; q < PurDeliveryDataGridView.Rows.Count - 1; q++)
					{
						PurDeliveryDataGridView.Rows[q].Selected = false;
					}
					PurDeliveryDataGridView.Rows[ItemNameBlankRowNo].Selected = true;
					PurDeliveryDataGridView.FirstDisplayedScrollingRowIndex = ItemNameBlankRowNo;
				}
				else
				{
					// Any other exception is shown with its raw message.
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Builds the print text when the dialog reports "1"; any other value prints nothing. The
		/// Get_ calls on MyFunctions fill its static fields, so each field is read only after the
		/// call that sets it. Any exception ends the handler through the empty catch with no
		/// message.
		/// </summary>
		private void PrintingConfirmation_ValueUpdated(object sender, ValueUpdatedEventArgs e)
		{
            try
            {
                MyFunctions.set_english_culture();
                if (e.NewValue == "1")
                {
                    #region
                    // From and soldTo2 start with fixed titles but are replaced by the titles from
                    // MyFunctions below.
                    string From = "FROM:";
                    string soldTo2 = "VENDOR DETAILS:";
                    string sAdd = "";
                    // Buyer block: the buyer text, a blank line, the extra address title and the
                    // new address. Trim removes leading and trailing newlines when the extra parts
                    // are empty.
                    sAdd = textBox_buyer_add.Text;
                    sAdd = sAdd + "\n" + "\n" + textBox_add_title.Text;
                    sAdd = sAdd + "\n" + textBox_new_add.Text;
                    sAdd = sAdd.Trim();
                    
                    // Vendor block: the name line only if the name is not empty, then the company,
                    // then the address and phone lines when present.
                    string sTo = "";
                    if (VendorNametextBox.Text.Trim() != "")
                    {
                        sTo = VendorNametextBox.Text.Trim() + "\n";
                    }
                    sTo = sTo + CompanytextBox.Text.Trim();
                    if (AddresstextBox.Text.Trim() != "")
                    {
                        sTo = sTo + "\n" + AddresstextBox.Text.Trim();
                    }
                    if (PhonetextBox.Text.Trim() != "")
                    {
                        sTo = sTo + "\n" + PhonetextBox.Text.Trim();
                    }
                    string reward_Val = "";
                    string date_Val = dateTimePicker.Text;
                    string commission_Val = "";
                    string due_Date_Val = DueDateTimePicker.Text;
                    string ref_num = SNotextBox.Text;
                    string comment = CommentstextBox.Text.Trim();
                    string net = "";
                    string vat = "";
                    string subTotal = "";
                    string discount = "";
                    string total = "";
                    string paySign1 = "";
                    string paySign2 = "";
                    string currencySymbol = "";
                    string printLayout = "";

                    // "P" selects the layout settings that this call loads into
                    // MyFunctions.PrintLayout and the other print fields read next.
                    MyFunctions.Get_Print_Layout_Val("P");
                    printLayout = MyFunctions.PrintLayout;

                    string printBusinessName = MyFunctions.PrintBusinessName;

                    string printSubTitle = MyFunctions.PrintSubTitle;
                    string printLogo = MyFunctions.PrintLogo;
                    string printBusinessAddress = MyFunctions.PrintBusinessAddress;
                    string printBankDetails = MyFunctions.PrintBankDetails;
                    string sqlclientSoldToTitle = MyFunctions.ClientSoldToTitle;
                    From = sqlclientSoldToTitle;
                    string sqlclientShipToTitle = MyFunctions.ClientShipToTitle;
                    soldTo2 = sqlclientShipToTitle;
                    string soldToAddr1 = MyFunctions.soldToAddr1;
                    string shipToAddr2 = MyFunctions.shipToAddr2;
                    MyFunctions.Get_Comp_Name_Title();
                    string compPhone = MyFunctions.compPhone;
                    string compFax = MyFunctions.compFax;
                    string compEmail = MyFunctions.compEmail;
                    string compWebsite = MyFunctions.compWebsite;
                    string bank = MyFunctions.bank1;
                    string branch = MyFunctions.branch1;
                    string accNo = MyFunctions.accNo1;
                    MyFunctions.Get_Comp_Add_Fields();
                    string companyLogo = MyFunctions.CompanyLogo;
                    string company = MyFunctions.Company;
                    string subTitle = MyFunctions.subTitle;
                    string registration = MyFunctions.Registration;
                    string addressDetails = MyFunctions.AddressDetails;
                    string contact = MyFunctions.Contact;
                    string fax = MyFunctions.Fax;
                    string email = MyFunctions.Email;
                    string website = MyFunctions.Website;
                    string bankAccountDetails = MyFunctions.Get_Comp_Bank_Details();
                    // The Ref. No. line is appended before the override below, so when shipToAddr2
                    // is set the whole vendor block, including this line, is replaced.
                    if (RefNotextBox.Text.Trim() != "")
                    {
                        sTo = sTo + "\n" + "Ref. No. " + RefNotextBox.Text;
                    }
                    vat = SaleTaxlabel.Text + " %";
                    // Non-empty stored addresses replace the composed buyer and vendor blocks.
                    if (soldToAddr1 != "")
                    {
                        sAdd = soldToAddr1;
                    }
                    if (shipToAddr2 != "")
                    {
                        sTo = shipToAddr2;
                    }
                    // currencySymbol is empty here, so every amount starts with a single space,
                    // for example " 250.00".
                    net = currencySymbol + " " + BeforeDiscounttextBox.Text;
                    discount = DiscountPercenttextBox.Text + " %";
                    subTotal = currencySymbol + " " + DiscounttextBox.Text;
                    string shipCharge = currencySymbol + " " + ShipChargetextBox.Text;
                    total = currencySymbol + " " + SaleTaxRupeeTextBox.Text;
                    string tOT = currencySymbol + " " + TotalPaymenttextBox.Text;
                    paySign1 = "";
                    paySign2 = "";
                    string docType = "Purchase Delivery Order Details";
                    string docNum = ref_num;
                    NumToWords.Initialize();
                    // The total is formatted to two decimals before conversion to words; for
                    // example, 1234.5 becomes "1234.50". Initialize is called first each time.
                    string numInWord = NumToWords.Conversion(string.Format("{0:0.00}", Convert.ToDouble(TotalPaymenttextBox.Text)));
                    #endregion
                    // Printing needs either no logo path or a logo file that exists; a missing
                    // file shows the error and prints nothing. Only the four listed layouts print,
                    // and any other layout value does nothing.
                    if ((File.Exists(companyLogo)) || (companyLogo == ""))
                    {
                        if (((printLayout == "Centered") || (printLayout == "Left1")) || ((printLayout == "Window") || (printLayout == "Left2")))
                        {
                            PrintReportDGVInfoCenter.Print_DataGridView(PurDeliveryDataGridView, company, subTitle, addressDetails, bankAccountDetails, From, soldTo2, sAdd, sTo, docNum, docType, date_Val, registration, companyLogo, due_Date_Val, comment, net, numInWord, discount, subTotal, shipCharge, vat, total, tOT, paySign1, paySign2, reward_Val, commission_Val);
                        }
                    }
                    else
                    {
                        MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Closes the form without saving; any exception from Close is shown as a message.
		/// </summary>
		private void Cancelbutton_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
