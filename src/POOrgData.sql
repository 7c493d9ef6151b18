-- POOrgData: the schema of the program's database, in SQLite's dialect. The Jet stand-in
-- (stubs/Jet) creates the database file from this script when the file does not exist.
-- Dates are stored as text 'YYYY-MM-DD HH:MM:SS'; Jet's numeric columns are INTEGER or REAL.
CREATE TABLE ClientsQuoteInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  QuoteDate DATETIME /*inferred*/, DueDate DATETIME, CancelDate DATETIME, Comments TEXT,
  BeforeDiscount REAL DEFAULT 0, DiscountPercent REAL DEFAULT 0, Discount REAL DEFAULT 0,
  StateSaleTaxName TEXT /*inferred*/, StateSalesTaxPercent REAL DEFAULT 0, StateSalesTax REAL DEFAULT 0,
  CountySaleTaxName TEXT /*inferred*/, CountySalesTaxPercent REAL DEFAULT 0, CountySalesTax REAL DEFAULT 0,
  CitySaleTaxName TEXT /*inferred*/, CitySalesTaxPercent REAL DEFAULT 0, CitySalesTax REAL DEFAULT 0,
  TotalSalesTaxName TEXT /*inferred*/, SalesTaxPercent REAL DEFAULT 0, SalesTax REAL DEFAULT 0,
  ShippingCharges REAL DEFAULT 0, TotalPayment REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0, SelectionMethod TEXT COLLATE NOCASE DEFAULT '0', MethodSNo INTEGER DEFAULT 0);
CREATE TABLE ClientsDeliveryOrderInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  QuoteDate DATETIME NOT NULL, DueDate DATETIME, CancelDate DATETIME, Comments TEXT,
  QuoteNo TEXT,
  BeforeDiscount REAL DEFAULT 0, DiscountPercent REAL DEFAULT 0, Discount REAL DEFAULT 0,
  StateSaleTaxName TEXT, StateSalesTaxPercent REAL DEFAULT 0, StateSalesTax REAL DEFAULT 0,
  CountySaleTaxName TEXT, CountySalesTaxPercent REAL DEFAULT 0, CountySalesTax REAL DEFAULT 0,
  CitySaleTaxName TEXT, CitySalesTaxPercent REAL DEFAULT 0, CitySalesTax REAL DEFAULT 0,
  TotalSalesTaxName TEXT, SalesTaxPercent REAL DEFAULT 0, SalesTax REAL DEFAULT 0,
  ShippingCharges REAL DEFAULT 0, TotalPayment REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0, SelectionMethod TEXT COLLATE NOCASE DEFAULT '0', MethodSNo INTEGER DEFAULT 0);
CREATE TABLE ClientsInvoiceInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  QuoteDate DATETIME NOT NULL, DueDate DATETIME, CancelDate DATETIME, Comments TEXT,
  QuoteNo TEXT, DeliveryNo TEXT,
  BeforeDiscount REAL DEFAULT 0, DiscountPercent REAL DEFAULT 0, Discount REAL DEFAULT 0,
  StateSaleTaxName TEXT, StateSalesTaxPercent REAL DEFAULT 0, StateSalesTax REAL DEFAULT 0,
  CountySaleTaxName TEXT, CountySalesTaxPercent REAL DEFAULT 0, CountySalesTax REAL DEFAULT 0,
  CitySaleTaxName TEXT, CitySalesTaxPercent REAL DEFAULT 0, CitySalesTax REAL DEFAULT 0,
  TotalSalesTaxName TEXT, SalesTaxPercent REAL DEFAULT 0, SalesTax REAL DEFAULT 0,
  ShippingCharges REAL DEFAULT 0, TotalPayment REAL DEFAULT 0, Paid REAL DEFAULT 0, Balance REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0);
-- PurchaseOrderInfo / PurchaseDeliveryInfo / PurchaseInvoiceInfo: same block with VendorCode instead of ClientCode, plus
--   BuyerDetails TEXT, AddOtherAddress INTEGER DEFAULT 0 /*yes-no*/, NewAddTitle TEXT, NewAddDetails TEXT, ReferenceNum TEXT
CREATE TABLE PurchaseOrderInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  BuyerDetails TEXT, AddOtherAddress INTEGER DEFAULT 0, NewAddTitle TEXT,
  NewAddDetails TEXT, ReferenceNum TEXT,
  QuoteDate DATETIME /*inferred*/, DueDate DATETIME, CancelDate DATETIME, Comments TEXT,
  BeforeDiscount REAL DEFAULT 0, DiscountPercent REAL DEFAULT 0, Discount REAL DEFAULT 0,
  StateSaleTaxName TEXT /*inferred*/, StateSalesTaxPercent REAL DEFAULT 0, StateSalesTax REAL DEFAULT 0,
  CountySaleTaxName TEXT /*inferred*/, CountySalesTaxPercent REAL DEFAULT 0, CountySalesTax REAL DEFAULT 0,
  CitySaleTaxName TEXT /*inferred*/, CitySalesTaxPercent REAL DEFAULT 0, CitySalesTax REAL DEFAULT 0,
  TotalSalesTaxName TEXT /*inferred*/, SalesTaxPercent REAL DEFAULT 0, SalesTax REAL DEFAULT 0,
  ShippingCharges REAL DEFAULT 0, TotalPayment REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0, SelectionMethod TEXT COLLATE NOCASE DEFAULT '0', MethodSNo INTEGER DEFAULT 0);
CREATE TABLE PurchaseDeliveryInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  BuyerDetails TEXT, AddOtherAddress INTEGER DEFAULT 0, NewAddTitle TEXT,
  NewAddDetails TEXT, ReferenceNum TEXT,
  QuoteDate DATETIME NOT NULL, DueDate DATETIME, CancelDate DATETIME, Comments TEXT,
  PurOrderNo TEXT,
  BeforeDiscount REAL DEFAULT 0, DiscountPercent REAL DEFAULT 0, Discount REAL DEFAULT 0,
  StateSaleTaxName TEXT, StateSalesTaxPercent REAL DEFAULT 0, StateSalesTax REAL DEFAULT 0,
  CountySaleTaxName TEXT, CountySalesTaxPercent REAL DEFAULT 0, CountySalesTax REAL DEFAULT 0,
  CitySaleTaxName TEXT, CitySalesTaxPercent REAL DEFAULT 0, CitySalesTax REAL DEFAULT 0,
  TotalSalesTaxName TEXT, SalesTaxPercent REAL DEFAULT 0, SalesTax REAL DEFAULT 0,
  ShippingCharges REAL DEFAULT 0, TotalPayment REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0, SelectionMethod TEXT COLLATE NOCASE DEFAULT '0', MethodSNo INTEGER DEFAULT 0);
CREATE TABLE PurchaseInvoiceInfo (
  id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  BuyerDetails TEXT, AddOtherAddress INTEGER DEFAULT 0, NewAddTitle TEXT,
  NewAddDetails TEXT, ReferenceNum TEXT,
  QuoteDate DATETIME NOT NULL, DueDate DATETIME, CancelDate DATETIME, Comments TEXT,
  PurOrderNo TEXT, PurDeliveryNo TEXT,
  BeforeDiscount REAL DEFAULT 0, DiscountPercent REAL DEFAULT 0, Discount REAL DEFAULT 0,
  StateSaleTaxName TEXT, StateSalesTaxPercent REAL DEFAULT 0, StateSalesTax REAL DEFAULT 0,
  CountySaleTaxName TEXT, CountySalesTaxPercent REAL DEFAULT 0, CountySalesTax REAL DEFAULT 0,
  CitySaleTaxName TEXT, CitySalesTaxPercent REAL DEFAULT 0, CitySalesTax REAL DEFAULT 0,
  TotalSalesTaxName TEXT, SalesTaxPercent REAL DEFAULT 0, SalesTax REAL DEFAULT 0,
  ShippingCharges REAL DEFAULT 0, TotalPayment REAL DEFAULT 0, Balance REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0);
-- line items (6x)
CREATE TABLE ClientsQuoteItemDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER,
  Details TEXT COLLATE NOCASE, Quantity REAL DEFAULT 0, UnitPrice REAL DEFAULT 0, Total REAL DEFAULT 0);
CREATE TABLE ClientsDeliveryOrderItemDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER,
  Details TEXT COLLATE NOCASE, Quantity REAL DEFAULT 0, UnitPrice REAL DEFAULT 0, Total REAL DEFAULT 0);
CREATE TABLE ClientsInvoceItemDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER,
  Details TEXT COLLATE NOCASE, Quantity REAL DEFAULT 0, UnitPrice REAL DEFAULT 0, Total REAL DEFAULT 0);
CREATE TABLE PurchaseOrderItemDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER,
  Details TEXT COLLATE NOCASE, Quantity REAL DEFAULT 0, UnitPrice REAL DEFAULT 0, Total REAL DEFAULT 0);
CREATE TABLE PurchaseDeliveryItemDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER,
  Details TEXT COLLATE NOCASE, Quantity REAL DEFAULT 0, UnitPrice REAL DEFAULT 0, Total REAL DEFAULT 0);
CREATE TABLE PurchaseInvoiceItemDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER,
  Details TEXT COLLATE NOCASE, Quantity REAL DEFAULT 0, UnitPrice REAL DEFAULT 0, Total REAL DEFAULT 0);
CREATE TABLE ItemDetails (ItemCode INTEGER NOT NULL /*likely PK in Access; not enforced because of the COUNT+1 path*/,
  ItemName TEXT COLLATE NOCASE NOT NULL, CurrentDate DATETIME, SaleItem REAL DEFAULT 0, PurchaseItem REAL DEFAULT 0,
  QtySold REAL DEFAULT 0, QtySent REAL DEFAULT 0, QtyReturned REAL DEFAULT 0,
  QtyBought1 REAL DEFAULT 0, QtyBought2 REAL DEFAULT 0, PurQtyReturned REAL DEFAULT 0);
CREATE TABLE QuoteClientDetails (ClientCode INTEGER PRIMARY KEY, BillClientName TEXT,
  BillCompanyName TEXT, BillAddress TEXT, BillCity TEXT, BillState TEXT, BillCountry TEXT,
  BillPhone TEXT, BillEmail TEXT, BillMobile TEXT, BillFax TEXT,
  ShipClientName TEXT, ShipCompanyName TEXT, ShipAddress TEXT, ShipCity TEXT, ShipState TEXT,
  ShipCountry TEXT, ShipPhone TEXT,
  StateSaleTax REAL DEFAULT 0, CountySaleTax REAL DEFAULT 0, CitySaleTax REAL DEFAULT 0);
CREATE TABLE VendorDetails (VendorCode INTEGER PRIMARY KEY, Name TEXT, Company TEXT,
  Address TEXT, City TEXT, State TEXT, Country TEXT, Phone TEXT, Mobile TEXT, Fax TEXT, Email TEXT,
  StateSaleTax REAL DEFAULT 0, CountySaleTax REAL DEFAULT 0, CitySaleTax REAL DEFAULT 0);
CREATE TABLE ClientsRecieptInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, ClientCode INTEGER NOT NULL,
  ClientName TEXT, Company TEXT, Address TEXT, Phone TEXT,
  RecieptDate DATETIME NOT NULL, InvoiceNo TEXT, TotalPayment REAL NOT NULL DEFAULT 0, Paid REAL DEFAULT 0,
  PayWithoutInvoice REAL NOT NULL DEFAULT 0, Comments TEXT, Status INTEGER NOT NULL DEFAULT 0, CancelDate DATETIME);
-- one row per receipt: how it was paid; a cheque's DepositNo is the DepositInfo.SNo it went into (0: not yet)
CREATE TABLE PaymentDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, PaymentOption TEXT,
  ChequeNo TEXT, ChequeDate DATETIME, BankName TEXT, Branch TEXT, AccountNo TEXT, Amount REAL DEFAULT 0,
  DepositNo INTEGER DEFAULT 0);
CREATE TABLE ClientsReceiptInvoicePayment (id INTEGER PRIMARY KEY AUTOINCREMENT, ReceiptNo INTEGER NOT NULL,
  InvoiceNo INTEGER, PaymentOption TEXT, PaidAmount REAL DEFAULT 0, BalanceAmount REAL DEFAULT 0);
CREATE TABLE VendorPaymentsInvoicePayment (id INTEGER PRIMARY KEY AUTOINCREMENT, ReceiptNo INTEGER NOT NULL,
  InvoiceNo INTEGER, PaymentOption TEXT, PaidAmount REAL DEFAULT 0, BalanceAmount REAL DEFAULT 0);
CREATE TABLE VendorPaymentInvoiceDetails (id INTEGER PRIMARY KEY AUTOINCREMENT, InvoiceNo INTEGER NOT NULL,
  ReferenceNum TEXT, Comments TEXT, Total REAL DEFAULT 0, Balance REAL DEFAULT 0,
  Status INTEGER NOT NULL DEFAULT 0);
-- vendor payments (their lines are VendorPaymentsInvoicePayment by ReceiptNo = SNo) and bank deposits
CREATE TABLE VendorPaymentsInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, VendorCode INTEGER NOT NULL,
  Name TEXT, Company TEXT, Address TEXT, Phone TEXT,
  PaymentDate DATETIME NOT NULL, InvoiceNo TEXT, TotalPayment REAL NOT NULL DEFAULT 0, Paid REAL DEFAULT 0,
  PayWithoutInvoice REAL NOT NULL DEFAULT 0, PaymentOption TEXT, ChequeNo TEXT, ChequeDate DATETIME, BankName TEXT,
  Branch TEXT, AccountNo TEXT, Comments TEXT, Status INTEGER NOT NULL DEFAULT 0);
CREATE TABLE DepositInfo (id INTEGER PRIMARY KEY AUTOINCREMENT, SNo INTEGER NOT NULL, DepositDate DATETIME NOT NULL,
  BankCode INTEGER, BankName TEXT, Branch TEXT, AccountNo TEXT, BankRef TEXT, PaymentOption TEXT,
  NoOfCheques INTEGER DEFAULT 0, Total REAL DEFAULT 0, Status INTEGER NOT NULL DEFAULT 0);
-- single-row settings
CREATE TABLE DateFormat (DateStyle TEXT NOT NULL);
CREATE TABLE DocLastNum (DeliveryDoc INTEGER DEFAULT 0, InvoiceDoc INTEGER DEFAULT 0,
  PDeliveryDoc INTEGER DEFAULT 0, PInvoiceDoc INTEGER DEFAULT 0, QuoteDoc INTEGER DEFAULT 0, POrderDoc INTEGER DEFAULT 0);
CREATE TABLE FormNumbering (Status INTEGER NOT NULL DEFAULT 0, SDelStatus INTEGER DEFAULT 0,
  SInvStatus INTEGER DEFAULT 0, PDelStatus INTEGER DEFAULT 0, PInvStatus INTEGER DEFAULT 0, POrdStatus INTEGER DEFAULT 0);
CREATE TABLE PrintLayout (SaleFrom INTEGER NOT NULL DEFAULT 0, SaleVendor INTEGER NOT NULL DEFAULT 0,
  SaleRemarks INTEGER NOT NULL DEFAULT 0, PurFrom INTEGER NOT NULL DEFAULT 0, PurVendor INTEGER NOT NULL DEFAULT 0,
  PurRemarks INTEGER NOT NULL DEFAULT 0, AmountInWords INTEGER NOT NULL DEFAULT 0);
-- company, bank accounts and print layout, read by MyFunctions and written by CompanySetup
CREATE TABLE CompanyDetails (CompanyName TEXT DEFAULT '', SubTitle TEXT DEFAULT '',
  Registration TEXT DEFAULT '', Address TEXT DEFAULT '', Phone TEXT DEFAULT '', Fax TEXT DEFAULT '',
  Email TEXT DEFAULT '', Website TEXT DEFAULT '', CurrencySymbol TEXT DEFAULT '$', Logo TEXT DEFAULT '',
  BankName TEXT DEFAULT '', BankBranch TEXT DEFAULT '', BankAccountNo TEXT DEFAULT '');
CREATE TABLE BankAccountDetails (BankCode INTEGER PRIMARY KEY, BankName TEXT, Branch TEXT,
  AccountName TEXT, AccountNo TEXT, AccountType TEXT, Address TEXT, Phone TEXT,
  OpeningBalance REAL DEFAULT 0);
CREATE TABLE PrintLayoutSales (sLayout TEXT DEFAULT 'Centered', sBusinessName INTEGER DEFAULT 1,
  sSubTitle INTEGER DEFAULT 1, sLogo INTEGER DEFAULT 1, sBusinessAddress INTEGER DEFAULT 1,
  sBankDetails INTEGER DEFAULT 1, sSoldToTitle TEXT DEFAULT 'SOLD TO:', sShipToTitle TEXT DEFAULT 'SHIP TO:',
  sSoldToAddr TEXT DEFAULT '', sShipToAddr TEXT DEFAULT '',
  sDateSale TEXT, sRegNoSale TEXT, sOrderNo TEXT, sDueDate TEXT, sCancelDate TEXT, sCancel TEXT,
  sSubTotal TEXT, sDiscount TEXT, sShipping TEXT, sSalesTax TEXT, sGrandTotal TEXT, sPaidAmount TEXT,
  sBalanceDue TEXT, sReceiverSign TEXT, sAuthorizedSign TEXT, sRptHeader TEXT, sRemarks TEXT,
  sSNoSale TEXT, sItemNameSale TEXT, sQuantitySale TEXT, sUnitPriceSale TEXT, sTotalSale TEXT);
CREATE TABLE PrintLayoutPurchase (pLayout TEXT DEFAULT 'Centered', pBusinessName INTEGER DEFAULT 1,
  pSubTitle INTEGER DEFAULT 1, pLogo INTEGER DEFAULT 1, pBusinessAddress INTEGER DEFAULT 1,
  pBankDetails INTEGER DEFAULT 1, pSoldToTitle TEXT DEFAULT 'FROM:', pShipToTitle TEXT DEFAULT 'VENDOR DETAILS:',
  pSoldToAddr TEXT DEFAULT '', pShipToAddr TEXT DEFAULT '',
  pDatePur TEXT, pRegNo TEXT, pOrderNo TEXT, pDueDate TEXT, pCancelDate TEXT, pCancel TEXT,
  pTotal TEXT, pDiscount TEXT, pShipping TEXT, pSalesTax TEXT, pGrandTotal TEXT, pPaidAmount TEXT,
  pBalanceDue TEXT, pReceiverSign TEXT, pAuthorizedSign TEXT, pRptHeader TEXT, pRemarks TEXT,
  pSNoPur TEXT, pItemNamePur TEXT, pQuantityPur TEXT, pUnitPricePur TEXT, pSubTotalPur TEXT);
-- mail settings, written by EmailSendForm; Direct_Mail and EmailSendForm send with them
-- (Project_ID_Card_Part1.Mail_Configuration). LoginOption: the security options page.
CREATE TABLE MailSettings (User_name TEXT DEFAULT '', Email_ID TEXT DEFAULT '', Password TEXT DEFAULT '',
  SMTP_Server TEXT DEFAULT '', Port_no INTEGER DEFAULT 587);
CREATE TABLE LoginOption (Status INTEGER NOT NULL DEFAULT 0, Password TEXT DEFAULT '');
-- the rows that must exist; FormNumbering.Status 0: the company is not set up yet
INSERT INTO DateFormat VALUES ('mm/dd/yyyy');
INSERT INTO DocLastNum VALUES (0,0,0,0,0,0);
INSERT INTO FormNumbering VALUES (0,0,0,0,0,0);
INSERT INTO PrintLayout VALUES (0,0,0,0,0,0,0);
INSERT INTO CompanyDetails (CompanyName) VALUES ('');
INSERT INTO MailSettings (User_name) VALUES ('');
INSERT INTO LoginOption (Status) VALUES (0);
INSERT INTO PrintLayoutSales (sDateSale, sRegNoSale, sOrderNo, sDueDate, sCancelDate, sCancel,
  sSubTotal, sDiscount, sShipping, sSalesTax, sGrandTotal, sPaidAmount, sBalanceDue, sReceiverSign,
  sAuthorizedSign, sRptHeader, sRemarks, sSNoSale, sItemNameSale, sQuantitySale, sUnitPriceSale, sTotalSale)
  VALUES ('Date: ', 'Reg. No.: ', 'Order No.: ', 'Due Date: ', 'Cancel Date: ', 'CANCELLED', 'Sub Total', 'Discount',
  'Shipping', 'Sales Tax', 'Grand Total', 'Paid Amount', 'Balance Due', 'Receiver''s Signature',
  'Authorized Signature', 'To Add Title Click Here', 'Remarks', 'S.No.', 'Item Name', 'Quantity',
  'Unit Price', 'Total');
INSERT INTO PrintLayoutPurchase (pDatePur, pRegNo, pOrderNo, pDueDate, pCancelDate, pCancel,
  pTotal, pDiscount, pShipping, pSalesTax, pGrandTotal, pPaidAmount, pBalanceDue, pReceiverSign,
  pAuthorizedSign, pRptHeader, pRemarks, pSNoPur, pItemNamePur, pQuantityPur, pUnitPricePur, pSubTotalPur)
  VALUES ('Date: ', 'Reg. No.: ', 'Order No.: ', 'Due Date: ', 'Cancel Date: ', 'CANCELLED', 'Total', 'Discount',
  'Shipping', 'Sales Tax', 'Grand Total', 'Paid Amount', 'Balance Due', 'Receiver''s Signature',
  'Authorized Signature', 'To Add Title Click Here', 'Remarks', 'S.No.', 'Item Name', 'Quantity',
  'Unit Price', 'Sub Total');
