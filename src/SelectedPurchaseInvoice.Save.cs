/*
 * Validates a purchase-invoice form and, if every check passes, writes the invoice, its item lines
 * and the related stock and document updates to an OleDb database in one transaction. The OK
 * button handler first reads each grid row, excluding the last. It then runs a fixed cascade of
 * checks on rows, dates, discount, tax rates and total, and each failure shows a message and
 * stops. Only when all checks pass does it open a connection, insert and update rows under a
 * single OleDbTransaction, commit, and then show a printing confirmation before closing the form.
 * The outer catch turns parse failures and null grid cells into messages and selects the offending
 * grid row, using the fields RowNumber, ItemNameBlankRowNo and ExceptionFromDataGrid that the
 * validation loop keeps up to date.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
	public partial class SelectedPurchaseInvoice : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles the OK button. Validation runs in a strict order: blank cells, then zero
		/// quantity or price, then bad characters in quantity, then bad characters in unit price,
		/// then due date, discount, tax rates and total payment. Only the first failing check is
		/// reported. Nothing is written to the database until every check has passed, and the form
		/// closes only after a successful commit.
		/// </summary>
		private void OKbutton_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The trimmed buyer address and the three optional-address values are captured
				// here and saved unchanged into BuyerDetails, AddOtherAddress, NewAddTitle and
				// NewAddDetails. Unlike the address, the title and new address text are not
				// trimmed.
				string sslash_address;
				sslash_address=textBox_buyer_add.Text;
				sslash_address=sslash_address.Trim();

				bool AddThisAdd;
				string NewAddTitle, NewAdd;
				AddThisAdd=checkBox_Add_Address.Checked;
				NewAddTitle=textBox_add_title.Text;
				NewAdd=textBox_new_add.Text;


				if(DiscountPercenttextBox.Text=="")
				{
					DiscountPercenttextBox.Text="0.00";
				}

				BeforeDiscountRupee();
				DateFormatMethod();

				// These are the validation flags filled by the row loop. ColType and ColType1 mark
				// a bad character in Quantity and Unit Price. ReturnValue3 marks any blank cell,
				// and ReturnValue4/5 keep the index of the first blank row. ReturnValue marks any
				// zero value, and ReturnValue6/1 keep the index of the first zero row.
				int ExceedDataGridColType=0, ExceedDataGridColType1=0;
				int ExceedDataGridReturnValue=0, ExceedDataGridReturnValue1=0;
				int ExceedDataGridReturnValue3=0, ExceedDataGridReturnValue4=0, ExceedDataGridReturnValue5=0, ExceedDataGridReturnValue6=0;
				// The loop stops at Rows.Count - 1, so the last grid row is never checked. The
				// save loop further down uses the same bound, which means the row checked here and
				// the row written there always match.
				for(int i=0; i<PurInvoiceDataGridView.Rows.Count - 1; i++)
				{
					// This is set before any cell is read. If a cell's Value is null, the ToString
					// call throws NullReferenceException, and the outer catch then uses this index
					// to select the row that failed.
					ItemNameBlankRowNo=i;

					// Cell 1 holds the item name, cell 2 the quantity and cell 3 the unit price.
					// The two numeric cells are passed through MyFunctions.Conc_Val_Str before
					// anything checks them.
					String Details=PurInvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
					String Details1=PurInvoiceDataGridView.Rows[i].Cells[2].Value.ToString().Trim();
					String Details2=PurInvoiceDataGridView.Rows[i].Cells[3].Value.ToString().Trim();

					Details1=MyFunctions.Conc_Val_Str(Details1);
					Details2=MyFunctions.Conc_Val_Str(Details2);

					// Only the first blank row is recorded, through the ReturnValue4 latch, so the
					// message later scrolls to the topmost offending row even when several rows
					// are blank.
					if(Details=="" || Details1=="" || Details2=="")
					{
						if(ExceedDataGridReturnValue4==0)
						{
							ExceedDataGridReturnValue4 = 1;
							ExceedDataGridReturnValue5 = i;
						}
						ExceedDataGridReturnValue3=1;
					}

					// Zero and character checks run only when both numbers are present. A row with
					// a blank quantity or price has already been flagged as blank above.
					if(Details1!="" && Details2!="")
					{
						RowNumber=i;
						// Either value being exactly zero flags the row. As with blanks, only the
						// first such row index is kept, in ExceedDataGridReturnValue1.
						if(Convert.ToDouble(Details1)==0 || Convert.ToDouble(Details2)==0)
						{
							if(ExceedDataGridReturnValue6==0)
							{
								ExceedDataGridReturnValue6 = 1;
								ExceedDataGridReturnValue1 = i;
							}
							ExceedDataGridReturnValue = 1;
						}
						// Quantity may contain only the digits 0-9 and '.'. For example, "12.5"
						// passes, while "1,000" or "3kg" sets ExceedDataGridColType.
						for(int j=0; j < Details1.Length; j++)
						{
							if(Details1[j].ToString() != "1")
							{
								if(Details1[j].ToString() != "2")
								{
									if(Details1[j].ToString() != "3")
									{
										if(Details1[j].ToString() != "4")
										{
											if(Details1[j].ToString() != "5")
											{
												if(Details1[j].ToString() != "6")
												{
													if(Details1[j].ToString() != "7")
													{
														if(Details1[j].ToString() != "8")
														{
															if(Details1[j].ToString() != "9")
															{
																if(Details1[j].ToString() != "0")
																{
																	if(Details1[j].ToString() != ".")
																	{
																		ExceedDataGridColType=1;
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
						// Unit Price may contain the digits 0-9, '.' and also ','. For example,
						// "1,250.00" passes here, but the same text in Quantity would be rejected.
						for(int j=0; j < Details2.Length; j++)
						{
							if(Details2[j].ToString() != "1")
							{
								if(Details2[j].ToString() != "2")
								{
									if(Details2[j].ToString() != "3")
									{
										if(Details2[j].ToString() != "4")
										{
											if(Details2[j].ToString() != "5")
											{
												if(Details2[j].ToString() != "6")
												{
													if(Details2[j].ToString() != "7")
													{
														if(Details2[j].ToString() != "8")
														{
															if(Details2[j].ToString() != "9")
															{
																if(Details2[j].ToString() != "0")
																{
																	if(Details2[j].ToString() != ".")
																	{
																		if(Details2[j].ToString() != ",")
																		{
																			ExceedDataGridColType1=1;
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

				// Rows.Count > 1 means the grid has at least one row besides the last one, which
				// the loops skip. Otherwise the user is asked to pick an item.
				if(PurInvoiceDataGridView.Rows.Count>1)
				{
					// From here on, a format error in the outer catch no longer moves the grid
					// selection, because later parse failures come from form fields and not from
					// grid rows.
					ExceptionFromDataGrid=1;
					if(ExceedDataGridReturnValue3==0)
					{
						if(ExceedDataGridReturnValue == 0)
						{
							if(ExceedDataGridColType==0)
							{
								if(ExceedDataGridColType1==0)
								{
									MyFunctions.set_english_culture();
									DateTime PurchaseInvoiceDate = dateTimePicker.Value;
									DateTime PurchaseInvoiceDueDate = DueDateTimePicker.Value;
									// Both dates are stored as zero-padded year-month-day text,
									// for example a four-digit year, then "-", two-digit month,
									// "-", two-digit day.
									string MyDateFormat = "yyyy-MM-dd";
									string PurInvDate = PurchaseInvoiceDate.ToString(MyDateFormat);
									string PurInvDueDate = PurchaseInvoiceDueDate.ToString(MyDateFormat);

									int ReturnValue;
									ReturnValue=0;

									// A due date earlier than the invoice date needs explicit
									// confirmation. Choosing No sets ReturnValue to 1, and the
									// method then ends with no further message.
									if(System.DateTime.Compare(PurchaseInvoiceDueDate, PurchaseInvoiceDate)<0)
									{
										DialogResult MyDialogResult;
												
										MyDialogResult = MessageBox.Show("Due Date is less than the Purchase Invoice Date.\nDo you want to continue?", "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
												
										if(MyDialogResult == DialogResult.Yes)
										{ 
											ReturnValue = 0;
										}

										if(MyDialogResult == DialogResult.No)
										{
											ReturnValue = 1;
										}
									}

									if(ReturnValue==0)
									{
										// The discount must be below 100 percent. An entry of 100
										// or more shows a message and focuses the discount box.
										if(Convert.ToDouble(DiscountPercenttextBox.Text)<100)
										{
											// Each Focus call moves the focus again, so the fields
											// are checked from last to first. That way the first
											// blank field in screen order (State) ends up focused.
											if(StateTaxTextBox.Text=="" || CountyTaxTextBox.Text=="" || CityTaxTextBox.Text=="" || SaleTaxlabel.Text=="")
											{
												MessageBox.Show("Tax rate should not be blank.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
																		
												if(SaleTaxlabel.Text=="")
												{
													SaleTaxlabel.Focus();
												}

												if(CityTaxTextBox.Text=="")
												{
													CityTaxTextBox.Focus();
												}

												if(CountyTaxTextBox.Text=="")
												{
													CountyTaxTextBox.Focus();
												}

												if(StateTaxTextBox.Text=="")
												{
													StateTaxTextBox.Focus();
												}
											}
											else
											{
												// The normalised tax texts are written back into the
												// controls, so the < 100 checks below and the values
												// saved later both use the same text.
												StateTaxTextBox.Text = MyFunctions.Conc_Val_Str(StateTaxTextBox.Text);
												CountyTaxTextBox.Text = MyFunctions.Conc_Val_Str(CountyTaxTextBox.Text);
												CityTaxTextBox.Text = MyFunctions.Conc_Val_Str(CityTaxTextBox.Text);
												SaleTaxlabel.Text = MyFunctions.Conc_Val_Str(SaleTaxlabel.Text);

												if(Convert.ToDouble(StateTaxTextBox.Text)<100 && Convert.ToDouble(CountyTaxTextBox.Text)<100 && Convert.ToDouble(CityTaxTextBox.Text)<100 && Convert.ToDouble(SaleTaxlabel.Text)<100)
												{
													// A total of zero or less blocks saving, with the
													// message in the matching else branch.
													if(Convert.ToDouble(TotalPaymenttextBox.Text)>0)
													{
														string VendorIDNum = VendorCodeTextBox.Text;
														string PurInvNum = SNotextBox.Text;
														string VendorName = VendorNametextBox.Text.Trim();
														string Company=CompanytextBox.Text.Trim();
														string Address=AddresstextBox.Text.Trim();
														string PhoneNum=PhonetextBox.Text.Trim();
														string ReferenceNum=RefNotextBox.Text.Trim();
														string CommentNum=CommentstextBox.Text.Trim();

														string BeforeDiscount=BeforeDiscounttextBox.Text;
														string DiscountPercent=DiscountPercenttextBox.Text;
														string Discount=DiscounttextBox.Text;

														string StateSaleTaxName;
														string StateSalesTaxPercent;
														string StateSalesTax;
														// A tax whose check box is hidden is saved with an
														// empty name, a rate of "0" and an amount of "0". A
														// visible tax takes its name from the check box
														// caption and its amounts from the text boxes.
														if(StatecheckBox.Visible==true)
														{
															StateSaleTaxName=StatecheckBox.Text.Trim();
															StateSalesTaxPercent=StateTaxTextBox.Text;
															StateSalesTax=StateTaxRupeeTextBox.Text;
														}
														else
														{
															StateSaleTaxName="";
															StateSalesTaxPercent="0";
															StateSalesTax="0";
														}

														string CountySaleTaxName;
														string CountySalesTaxPercent;
														string CountySalesTax;
														if(CountycheckBox.Visible==true)
														{
															CountySaleTaxName=CountycheckBox.Text.Trim();
															CountySalesTaxPercent=CountyTaxTextBox.Text;
															CountySalesTax=CountyTaxRupeeTextBox.Text;
														}
														else
														{
															CountySaleTaxName="";
															CountySalesTaxPercent="0";
															CountySalesTax="0";
														}

														string CitySaleTaxName;
														string CitySalesTaxPercent;
														string CitySalesTax;
														if(CitycheckBox.Visible==true)
														{
															CitySaleTaxName=CitycheckBox.Text.Trim();
															CitySalesTaxPercent=CityTaxTextBox.Text;
															CitySalesTax=CityTaxRupeeTextBox.Text;
														}
														else
														{
															CitySaleTaxName="";
															CitySalesTaxPercent="0";
															CitySalesTax="0";
														}

														string TotalSalesTaxName=TotalSaleTaxlabel.Text.Trim();
														string SalesTaxPercent=SaleTaxlabel.Text.Trim();
														string SalesTax=SaleTaxRupeeTextBox.Text;
														string ShippingCharges=ShipChargetextBox.Text;
														string TotalPayment=TotalPaymenttextBox.Text;

														string OKString="";
														string InvoiceDocs="";
														string PurchaseDeliverys="";
														int ValueTrue=0;

														int IsNumberValid = 1;

														// All money and rate values are normalised the same
														// way as the grid values before they are bound as
														// parameters.
														BeforeDiscount = MyFunctions.Conc_Val_Str(BeforeDiscount);
														DiscountPercent = MyFunctions.Conc_Val_Str(DiscountPercent);
														Discount = MyFunctions.Conc_Val_Str(Discount);
														StateSalesTaxPercent = MyFunctions.Conc_Val_Str(StateSalesTaxPercent);
														CountySalesTaxPercent = MyFunctions.Conc_Val_Str(CountySalesTaxPercent);
														CitySalesTaxPercent = MyFunctions.Conc_Val_Str(CitySalesTaxPercent);
														SalesTaxPercent = MyFunctions.Conc_Val_Str(SalesTaxPercent);
														ShippingCharges = MyFunctions.Conc_Val_Str(ShippingCharges);
														TotalPayment = MyFunctions.Conc_Val_Str(TotalPayment);

														// This joins the selected purchase order numbers
														// with ", ", for example 5 and 7 become "5, 7". The
														// result is stored in the PurOrderNo column.
														for(int SelectedDocNumCnt=0; SelectedDocNumCnt<SelectedDocNum.Count; SelectedDocNumCnt++)
														{
															if(SelectedDocNumCnt==0)
															{
																InvoiceDocs=SelectedDocNum[SelectedDocNumCnt].ToString();
															}
															else
															{
																InvoiceDocs=InvoiceDocs + ", " + SelectedDocNum[SelectedDocNumCnt].ToString();
															}
														}

														// The selected purchase delivery numbers are joined
														// the same way and stored in PurDeliveryNo.
														for(int SelectedDocNumCnt=0; SelectedDocNumCnt<SelectedDocNum1.Count; SelectedDocNumCnt++)
														{
															if(SelectedDocNumCnt==0)
															{
																PurchaseDeliverys=SelectedDocNum1[SelectedDocNumCnt].ToString();
															}
															else
															{
																PurchaseDeliverys=PurchaseDeliverys + ", " + SelectedDocNum1[SelectedDocNumCnt].ToString();
															}
														}


														// Every command below shares this connection and
														// myTransaction, so the invoice header, the item
														// lines, the item stock changes and the
														// order/delivery status changes either all commit
														// together or are all rolled back on an
														// OleDbException.
														OleDbConnection myAccessConn = new OleDbConnection(connectionString);

														try
														{
															myAccessConn.Open();
															OleDbTransaction myTransaction = myAccessConn.BeginTransaction();

															try
															{
																// Totals above this ceiling are refused before any
																// row is written. IsNumberValid drops to 0, nothing
																// is inserted or committed, and OKString stays
																// empty, so the form stays open.
																if(Convert.ToDouble(TotalPayment) > Convert.ToDouble(922337203685477.6))
																{
																	IsNumberValid = 0;
																	MessageBox.Show("Maximum Limit of 'Total Payment' has been Exceeds. \n Remove at least one highest Amount 'Item Detail'.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
																}

																if(IsNumberValid == 1)
																{
																	// OleDb binds "?" placeholders by position, not by
																	// name. The AddWithValue calls below must therefore
																	// follow the column list exactly, 34 values in the
																	// same order.
																	string PurInvInfo = "INSERT INTO PurchaseInvoiceInfo(SNo, VendorCode, Name, Company, Address, Phone, QuoteDate, ReferenceNum, DueDate, Comments, PurOrderNo, PurDeliveryNo, BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment, Balance, BuyerDetails, AddOtherAddress, NewAddTitle, NewAddDetails) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
																	OleDbCommand myCommandPurInvInfo = new OleDbCommand(PurInvInfo, myAccessConn, myTransaction);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", PurInvNum);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", VendorIDNum);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", VendorName);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", Company);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", Address);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", PhoneNum);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", PurInvDate);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", ReferenceNum);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", PurInvDueDate);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CommentNum);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", InvoiceDocs);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", PurchaseDeliverys);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", BeforeDiscount);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", DiscountPercent);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", Discount);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", StateSaleTaxName);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", StateSalesTaxPercent);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", StateSalesTax);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CountySaleTaxName);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CountySalesTaxPercent);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CountySalesTax);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CitySaleTaxName);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CitySalesTaxPercent);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", CitySalesTax);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", TotalSalesTaxName);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", SalesTaxPercent);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", SalesTax);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", ShippingCharges);
																	// TotalPayment is bound twice, once for the
																	// TotalPayment column and once for Balance, so a
																	// newly saved invoice starts with its balance equal
																	// to its total.
																	myCommandPurInvInfo.Parameters.AddWithValue("?", TotalPayment);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", TotalPayment);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", sslash_address);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", AddThisAdd);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", NewAddTitle);
																	myCommandPurInvInfo.Parameters.AddWithValue("?", NewAdd);
																	myCommandPurInvInfo.ExecuteNonQuery();

																	// This UPDATE has no WHERE clause, so it sets
																	// PInvoiceDoc on every row of DocLastNum to this
																	// invoice number.
																	string PInvDoc = "UPDATE DocLastNum SET PInvoiceDoc = ?";
																	OleDbCommand myCommandPInvDoc = new OleDbCommand(PInvDoc, myAccessConn, myTransaction);
																	myCommandPInvDoc.Parameters.AddWithValue("?", PurInvNum);
																	myCommandPInvDoc.ExecuteNonQuery();

																	// The status value comes from
																	// DocNumProperties.PInvoiceStatus and is written as
																	// text to every row of FormNumbering.
																	ValueTrue = DocNumProperties.PInvoiceStatus;
																	string PInvStat = "UPDATE FormNumbering SET PInvStatus = ?";
																	OleDbCommand myCommandPInvStat = new OleDbCommand(PInvStat, myAccessConn, myTransaction);
																	myCommandPInvStat.Parameters.AddWithValue("?", ValueTrue.ToString());
																	myCommandPInvStat.ExecuteNonQuery();

																	// This walks the same rows that passed validation.
																	// Each one yields an item line plus a stock update
																	// on ItemDetails.
																	for(int i=0; i<PurInvoiceDataGridView.Rows.Count - 1; i++)
																	{
																		// Although named SNo, this is the item name from
																		// cell 1. It is stored in the Details column and
																		// then used to look up ItemName.
																		string SNo = PurInvoiceDataGridView.Rows[i].Cells[1].Value.ToString().Trim();
																		string Quantity = PurInvoiceDataGridView.Rows[i].Cells[2].Value.ToString();
																		string UnitPrice = PurInvoiceDataGridView.Rows[i].Cells[3].Value.ToString();
																		string Total = PurInvoiceDataGridView.Rows[i].Cells[4].Value.ToString();

																		Quantity = MyFunctions.Conc_Val_Str(Quantity);
																		UnitPrice = MyFunctions.Conc_Val_Str(UnitPrice);
																		Total = MyFunctions.Conc_Val_Str(Total);

																		string PurInvItemDetails = "INSERT INTO PurchaseInvoiceItemDetails(SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?);";
																		OleDbCommand myCommandPurInvItemDetails = new OleDbCommand(PurInvItemDetails, myAccessConn, myTransaction);
																		myCommandPurInvItemDetails.Parameters.AddWithValue("?", PurInvNum);
																		myCommandPurInvItemDetails.Parameters.AddWithValue("?", VendorIDNum);
																		myCommandPurInvItemDetails.Parameters.AddWithValue("?", SNo);
																		myCommandPurInvItemDetails.Parameters.AddWithValue("?", Quantity);
																		myCommandPurInvItemDetails.Parameters.AddWithValue("?", UnitPrice);
																		myCommandPurInvItemDetails.Parameters.AddWithValue("?", Total);
																		myCommandPurInvItemDetails.ExecuteNonQuery();

																		// This checks whether the item already exists.
																		// TableItemBlank is 1 when a matching ItemName row
																		// is found, and 0 when the item must be created.
																		string SearchItem="SELECT ItemName FROM ItemDetails WHERE ItemName = ?";
																		OleDbCommand myCommandSearchItem = new OleDbCommand(SearchItem, myAccessConn, myTransaction);
																		myCommandSearchItem.Parameters.AddWithValue("?", SNo.Trim());
																		OleDbDataReader myReaderSearchItem = myCommandSearchItem.ExecuteReader();
						
																		int TableItemBlank=0;
						
																		if(myReaderSearchItem.Read())
																		{
																			TableItemBlank = 1;
																		}
																		else
																		{
																			TableItemBlank = 0;
																		}

																		if(TableItemBlank==0)
																		{
																			string selectQuery = "SELECT ItemCode FROM ItemDetails";
																			OleDbCommand myCommandIC = new OleDbCommand(selectQuery,myAccessConn, myTransaction);
																			OleDbDataAdapter myDataAdapter = new OleDbDataAdapter(myCommandIC);
																			DataSet myDataSet = new DataSet();
																			myDataAdapter.Fill(myDataSet);
																			DataTable myDataTable = myDataSet.Tables[0];
																			int ItemCode;
																			if(myDataTable.Rows.Count.ToString()=="0")
																			{
																				ItemCode=1;
																			}
																			else
																			{
																				ItemCode=myDataTable.Rows.Count + 1;
																			}

																			// The code that is actually stored is MAX(ItemCode)
																			// + 1. For example, existing codes 1, 2 and 5 give
																			// 6. On an empty table MAX returns NULL, MaxIdNum
																			// stays 0, and the new item gets code 1.
																			int MaxIdNum=0;
																			String SqlStr = "SELECT MAX(ItemCode) AS RowID FROM ItemDetails";
																			OleDbCommand myAccessCommand7 = new OleDbCommand(SqlStr, myAccessConn, myTransaction);

																			myAccessCommand7.Connection = myAccessConn;
																			OleDbDataReader myAccessReader6 = myAccessCommand7.ExecuteReader();

																			if (myAccessReader6.Read() && myAccessReader6["RowID"] != DBNull.Value)
																			{
																				MaxIdNum = Convert.ToInt32( myAccessReader6["RowID"] );
																			}

																			ItemCode=MaxIdNum + 1;

																			myAccessReader6.Close();
																			myAccessReader6.Dispose();

																			// A new item is created with today's invoice date
																			// text, and its PurchaseItem column is set to the
																			// unit price from this line.
																			String InsertIDQuery = "INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, PurchaseItem) VALUES(?, ?, ?, ?);";
																			OleDbCommand myCommandIDQuery = new OleDbCommand(InsertIDQuery, myAccessConn, myTransaction);
																			myCommandIDQuery.Parameters.AddWithValue("?", ItemCode);
																			myCommandIDQuery.Parameters.AddWithValue("?", SNo);
																			myCommandIDQuery.Parameters.AddWithValue("?", PurInvDate);
																			myCommandIDQuery.Parameters.AddWithValue("?", UnitPrice);
																			myCommandIDQuery.ExecuteNonQuery();
																		}

																		// Quantity is added to QtyBought2 when the mode is
																		// "Yes" or "Order", or whenever the item was just
																		// created. For example, a stored 10 plus a line
																		// quantity of 3 saves "13". If no row is read, the
																		// count starts from 0.
																		if(ItemQtyUpdationQuery=="Yes" || ItemQtyUpdationQuery == "Order" || TableItemBlank==0)
																		{
																			String InsertIDQuery2 = "SELECT QtyBought2 FROM ItemDetails WHERE ItemName = ?";
																			OleDbCommand myCommandIDQuery2 = new OleDbCommand(InsertIDQuery2, myAccessConn, myTransaction);
																			myCommandIDQuery2.Parameters.AddWithValue("?", SNo.Trim());
							
																			myCommandIDQuery2.Connection = myAccessConn;
																			OleDbDataReader myReader2 = myCommandIDQuery2.ExecuteReader();

																			double QtyBought2 = 0;
																			string QtyBought2Str="";

																			if (myReader2.Read())
																			{
																				QtyBought2Str = (myReader2["QtyBought2"]).ToString();
																				QtyBought2Str = MyFunctions.Conc_Val_Str(QtyBought2Str);
																				QtyBought2 = Convert.ToDouble(QtyBought2Str);
																			}
							
																			QtyBought2 = QtyBought2 + Convert.ToDouble(Quantity);
							
																			String UpdateIDQuery = "UPDATE ItemDetails SET QtyBought2 = ? WHERE ItemName = ?";
																			OleDbCommand myCommandIDQuery3 = new OleDbCommand(UpdateIDQuery, myAccessConn, myTransaction);
																			myCommandIDQuery3.Parameters.AddWithValue("?", QtyBought2.ToString());
																			myCommandIDQuery3.Parameters.AddWithValue("?", SNo.Trim());
																			myCommandIDQuery3.ExecuteNonQuery();
																		}
																		else if (ItemQtyUpdationQuery=="Delivery")
																		{
																			String InsertIDQuery2 = "SELECT QtyBought1, QtyBought2 FROM ItemDetails WHERE ItemName = ?";
																			OleDbCommand myCommandIDQuery2 = new OleDbCommand(InsertIDQuery2, myAccessConn, myTransaction);
																			myCommandIDQuery2.Parameters.AddWithValue("?", SNo.Trim());
							
																			myCommandIDQuery2.Connection = myAccessConn;
																			OleDbDataReader myReader2 = myCommandIDQuery2.ExecuteReader();

																			double QtyBought1 = 0;
																			double QtyBought2 = 0;
																			string QtyBought1Str="";
																			string QtyBought2Str="";

																			if (myReader2.Read())
																			{
																				QtyBought1Str = (myReader2["QtyBought1"]).ToString();
																				QtyBought1Str = MyFunctions.Conc_Val_Str(QtyBought1Str);
																				QtyBought1 = Convert.ToDouble(QtyBought1Str);

																				QtyBought2Str = (myReader2["QtyBought2"]).ToString();
																				QtyBought2Str = MyFunctions.Conc_Val_Str(QtyBought2Str);
																				QtyBought2 = Convert.ToDouble(QtyBought2Str);
																			}

																			QtyBought1 = QtyBought1 - Convert.ToDouble(Quantity);
																			QtyBought2 = QtyBought2 + Convert.ToDouble(Quantity);

																			String UpdateIDQuery = "UPDATE ItemDetails SET QtyBought1 = ?, QtyBought2 = ? WHERE ItemName = ?";
																			OleDbCommand myCommandIDQuery3 = new OleDbCommand(UpdateIDQuery, myAccessConn, myTransaction);
																			myCommandIDQuery3.Parameters.AddWithValue("?", QtyBought1.ToString());
																			myCommandIDQuery3.Parameters.AddWithValue("?", QtyBought2.ToString());
																			myCommandIDQuery3.Parameters.AddWithValue("?", SNo.Trim());
																			myCommandIDQuery3.ExecuteNonQuery();
																		}
																	}

																	// Each selected purchase order is marked Status = 1
																	// with SelectionMethod 'Invoice', and MethodSNo is
																	// set to this invoice number.
																	for(int SelectedDocNumCnt=0; SelectedDocNumCnt<SelectedDocNum.Count; SelectedDocNumCnt++)
																	{
																		string INV123String = "UPDATE PurchaseOrderInfo SET Status = 1, SelectionMethod = 'Invoice', MethodSNo = ? WHERE SNo = ?";
																		OleDbCommand MyCommandINV123 = new OleDbCommand(INV123String, myAccessConn, myTransaction);
																		MyCommandINV123.Parameters.AddWithValue("?", PurInvNum);
																		MyCommandINV123.Parameters.AddWithValue("?", SelectedDocNum[SelectedDocNumCnt].ToString());
																		MyCommandINV123.ExecuteNonQuery();
																	}

																	// Selected purchase deliveries are linked to this
																	// invoice in the same way.
																	for(int SelectedDocNumCnt=0; SelectedDocNumCnt<SelectedDocNum1.Count; SelectedDocNumCnt++)
																	{
																		string INV123String = "UPDATE PurchaseDeliveryInfo SET Status = 1, SelectionMethod = 'Invoice', MethodSNo = ? WHERE SNo = ?";
																		OleDbCommand MyCommandINV123 = new OleDbCommand(INV123String, myAccessConn, myTransaction);
																		MyCommandINV123.Parameters.AddWithValue("?", PurInvNum);
																		MyCommandINV123.Parameters.AddWithValue("?", SelectedDocNum1[SelectedDocNumCnt].ToString());
																		MyCommandINV123.ExecuteNonQuery();
																	}

																	// OKString becomes "True" only after a successful
																	// commit. That is the single condition that opens
																	// the printing dialog and closes the form.
																	myTransaction.Commit();
																	OKString="True";
																}
															}
															catch(OleDbException myoledbExc)
															{
																// Only OleDbException is handled here. Any other
																// exception thrown while the transaction is open
																// goes straight to the outer catch of this method.
																myTransaction.Rollback();
																OKString="False";
																// Known provider messages are mapped to friendly
																// text. Any other database error is shown as it is.
																if (myoledbExc.Message =="Data type mismatch in criteria expression." || myoledbExc.Message == "Input string was not in a correct format.")
																{
																	MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
																}
																else if (myoledbExc.Message =="Overflow")
																{
																	MessageBox.Show("Maximum limit of amount has been exceeded.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
																}
																else
																{
																	MessageBox.Show(myoledbExc.Message);
																}
															}

															myAccessConn.Close();
															myAccessConn.Dispose();
														}
														finally
														{
															// The connection is disposed even when an exception
															// skips the Close and Dispose calls above.
															if(myAccessConn!=null)
															{
																myAccessConn.Dispose();
															}
														}

														if(OKString == "True")
														{
															// The confirmation dialog is modal. Its ValueUpdated
															// event goes to PrintingConfirmation_ValueUpdated,
															// and this form closes only after the dialog
															// returns.
															PrintingConfirmation myPrintConfirmation = new PrintingConfirmation();
															myPrintConfirmation.ValueUpdated += new ValueUpdatedEventHandler(PrintingConfirmation_ValueUpdated);
															myPrintConfirmation.ShowDialog();

															this.Close();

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
																			
													// As with blank rates, the checks run from last to
													// first so that the first out-of-range field in
													// screen order keeps the focus.
													if(Convert.ToDouble(SaleTaxlabel.Text)>=100)
													{
														SaleTaxlabel.Focus();
													}

													if(Convert.ToDouble(CityTaxTextBox.Text)>=100)
													{
														CityTaxTextBox.Focus();
													}

													if(Convert.ToDouble(CountyTaxTextBox.Text)>=100)
													{
														CountyTaxTextBox.Focus();
													}

													if(Convert.ToDouble(StateTaxTextBox.Text)>=100)
													{
														StateTaxTextBox.Focus();
													}
												}
											}
										}
										else
										{
											MessageBox.Show("Please enter valid 'Discount'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
											if(Convert.ToDouble(DiscountPercenttextBox.Text)>=100)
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
							// All rows are deselected first, so only the first row with a zero
							// quantity or price stays selected and is scrolled into view.
							for(int i=0; i<PurInvoiceDataGridView.Rows.Count - 1; i++)
							{
								PurInvoiceDataGridView.Rows[i].Selected=false;
							}
							PurInvoiceDataGridView.Rows[ExceedDataGridReturnValue1].Selected=true;
							PurInvoiceDataGridView.FirstDisplayedScrollingRowIndex=ExceedDataGridReturnValue1;
						}
					}
					else
					{
						MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
						// The first row with a blank name, quantity or price is selected and
						// scrolled to, in the same way.
						for(int i=0; i<PurInvoiceDataGridView.Rows.Count - 1; i++)
						{
							PurInvoiceDataGridView.Rows[i].Selected=false;
						}
						PurInvoiceDataGridView.Rows[ExceedDataGridReturnValue5].Selected=true;
						PurInvoiceDataGridView.FirstDisplayedScrollingRowIndex=ExceedDataGridReturnValue5;
					}
				}
				else
				{
					MessageBox.Show("Please select or enter atleast one item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

					// The item selection and remove buttons are re-enabled, and focus goes to item
					// selection so the user can add a line.
					ItemSelectionbutton.Enabled = true;
					Removebutton.Enabled = true;
					ItemSelectionbutton.Focus();
				}
			}
			catch (Exception myException)
			{
				// Parse failures end up here. While ExceptionFromDataGrid is still 0, the failure
				// came from the grid loop, and RowNumber points at the row whose value could not
				// be converted.
				if (myException.Message =="Data type mismatch in criteria expression." || myException.Message == "Input string was not in a correct format.")
				{
					MessageBox.Show("Some entries are in invalid format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					if(ExceptionFromDataGrid==0)
					{
						for(int i=0; i<PurInvoiceDataGridView.Rows.Count - 1; i++)
						{
							PurInvoiceDataGridView.Rows[i].Selected=false;
						}
						PurInvoiceDataGridView.Rows[RowNumber].Selected=true;
						PurInvoiceDataGridView.FirstDisplayedScrollingRowIndex=RowNumber;
					}
				}
				else if (myException is NullReferenceException) // Mono words the message without the final period
				{
					MessageBox.Show("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
					for(int i=0; i<PurInvoiceDataGridView.Rows.Count - 1; i++)
					{
						PurInvoiceDataGridView.Rows[i].Selected=false;
					}
					// ItemNameBlankRowNo was set before that row's cells were read, so it points
					// at the row with the null cell.
					PurInvoiceDataGridView.Rows[ItemNameBlankRowNo].Selected=true;
					PurInvoiceDataGridView.FirstDisplayedScrollingRowIndex=ItemNameBlankRowNo;
				}
				else
				{
					MessageBox.Show(myException.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
