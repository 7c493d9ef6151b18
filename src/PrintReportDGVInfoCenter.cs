/*
 * Prints a DataGridView as a purchase or sales document through a print preview. The page holds a
 * company and client header, the item table, a totals block, the amount in words, remarks and
 * signature lines. Print_DataGridView gathers column, row and page options, copies every report
 * string into static fields and hooks the event handlers to a new print document before it opens
 * the preview. PrintDoc_BeginPrint resets the row cursor, counters and column lists.
 * PrintDoc_PrintPage runs once per page, carries RowPos, PageNo and NewPage across calls, and
 * prints the totals only after the last row and only where they fit. DrawFooter numbers each page
 * below the margin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Threading;

namespace TaldeVio
{
    class PrintReportDGVInfoCenter
    {
        #region Declarations      
        /// <summary>
        /// StrFormat is rebuilt for each printed cell, so it holds only the alignment of the last
        /// cell drawn. The Near, NearTop, Center and Far formats are rebuilt each time a page
        /// header is drawn.
        /// </summary>
        static StringFormat StrFormat;
        static StringFormat StrFormatNear;
        static StringFormat StrFormatNearTop;
        static StringFormat StrFormatCenter;
        static StringFormat StrFormatFar;
        /// <summary>
        /// Points at one of the formats above, picked from the layout name in PrintDoc_PrintPage.
        /// It aligns the heading lines, the bank detail and the bottom address.
        /// </summary>
        static StringFormat Heading_layout;       
        /// <summary>
        /// Parallel lists with one entry per printed column, in grid order: left edge, width (both
        /// boxed ints, cast back with (int)) and the column's runtime type. BeginPrint clears them
        /// and page one fills them, so every later page reuses the page-one layout.
        /// </summary>
        static ArrayList ColumnLefts = new ArrayList();
        static ArrayList ColumnWidths = new ArrayList();
        static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Height of the row being drawn. Measuring raises it to fit the tallest cell, with a floor
        /// of 27, and it is set back to 27 after each row.
        /// </summary>
        static int CellHeight = 27;
        /// <summary>
        /// Sum of the grid pixel widths of the columns that are both visible and selected, filled
        /// in BeginPrint. It is only the denominator of the FitToPageWidth scaling.
        /// </summary>
        static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to print. It survives between PrintPage calls, which is how
        /// each page continues where the last one stopped. A row that does not fit is not passed
        /// over, so it opens the next page.
        /// </summary>
        static int RowPos;
        /// <summary>
        /// True when the next row drawn must be preceded by the page header and the column
        /// headings.
        /// </summary>
        static bool NewPage;
        /// <summary>
        /// Page counter for layout decisions: while it is 1, PrintPage rebuilds the column lists
        /// and resets FirstPage. PageNum, further down, counts pages only for the footer text.
        /// </summary>
        static int PageNo;
        /// <summary>
        /// Counts the rows printed on page one and is passed to DrawFooter.
        /// </summary>
        static int RowsPerPage;
        /// <summary>
        /// Filled from ConectionString.ConnString() in Print_DataGridView. PrintDoc_PrintPage opens
        /// an OleDb connection with it on every page.
        /// </summary>
        public static string connectionString = "";
        /// <summary>
        /// Both are replaced on each Print_DataGridView call, and the controller becomes the
        /// document's PrintController.
        /// </summary>
        public static PrintDocumentClasses.MyPrintDocument printDoc;
        public static System.Drawing.Printing.PrintController controller;
        static DataGridView dgv;
        public static PrintPreviewDialog ppvw;
        
        /// <summary>
        /// Report strings copied from the Print_DataGridView arguments. For many of them an empty
        /// value skips the matching line, row or box when the page is drawn. Any non-empty Canceled
        /// prints the cancel caption.
        /// </summary>
        static string PrintTitle = "";
        static string Company = "";
        static string SubTitle = "";
        static string Registration = "";
        static string Address = "";
        static string CurrentDate = "";
        static string CompanyLogo = "";
        static string DocNumber = "";
        static string DocTitle = "";
        static string BankDetail = "";
        static string ClientSoldToTitle = "";
        static string ClientShipToTitle = "";
        static string ClientSoldToAddress = "";
        static string ClientShipToAddress = "";
        static string Canceled = "";
        static string CancelDate = "";
        static string DueDate = "";
        static string Remarks = "";
        static string Total = "";
        static string TotalPaymentWords = "";
        static string DiscountPercent = "";
        static string Discount = "";
        static string ShipCharge = "";
        static string TotalSalesTaxPercent = "";
        static string TotalSalesTax = "";
        static string GrandTotal = "";
        static string PaidAmount = "";
        static string BalanceDue = "";
        /// <summary>
        /// Header texts of the columns chosen in the options dialog. Columns are matched by
        /// HeaderText everywhere, so two columns that share a header text are printed or skipped
        /// together.
        /// </summary>
        static List<string> SelectedColumns = new List<string>();
        static List<string> AvailableColumns = new List<string>();
        /// <summary>
        /// Comes from the options dialog. When it is false, only grid rows whose Selected flag is
        /// set are printed.
        /// </summary>
        static bool PrintAllRows = true;
        /// <summary>
        /// When true, columns are scaled so their widths together fill the margin width. When
        /// false, the grid pixel widths are used as they are.
        /// </summary>
        static bool FitToPageWidth = true;
        /// <summary>
        /// Height of the column heading row, set on page one to the measured header text of the
        /// last selected column plus 11.
        /// </summary>
        static int HeaderHeight = 0;
        #endregion

        #region Print_DataGridView
        /// <summary>
        /// Entry point. It shows the options dialog, the page setup dialog and then the preview,
        /// and returns early if any of them is not closed with OK; handlers that were already
        /// attached are removed first. The string arguments are stored in static fields that
        /// PrintDoc_PrintPage reads later, so they must be set before the preview starts raising
        /// print events. Exceptions are shown in a message box, not thrown.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string CompanyName , string CompSubTitle , string CompAddressDetails, string CompBankDetails, string SoldToTitle, string ShipToTitle, string CompClientSoldToAddress, string CompClientShipToAddress, string DocNo, string Title, string curDate, string CompRegistration, string Logo, string RptDueDate, string RptRemarks, string RptTotal, string RptTotalPaymentWords, string RptDiscountPercent, string RptDiscount, string RptShipCharge, string RptTotalSalesTaxPercent, string RptTotalSalesTax, string RptGrandTotal, string RptPaidAmount, string RptBalanceDue, string cancel, string CancalDate)
        {
            // A new document and controller are made on every call, so handlers attached in an
            // earlier call are not on this document.
            printDoc = new PrintDocumentClasses.MyPrintDocument();
            controller = new PrintDocumentClasses.MyPrintController();
            printDoc.PrintController = controller;
            

            try
            {

                // Kept in a static field because BeginPrint, PrintPage and DrawFooter all read the
                // grid.
                dgv = dgv1;
                // Under Mono a column's InheritedStyle does not take the grid's font and colour, which the
                // header lines below draw with; the columns take them from the grid here.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    GridCol.DefaultCellStyle.Font = GridCol.InheritedStyle.Font ?? dgv.DefaultCellStyle.Font;
                    GridCol.DefaultCellStyle.ForeColor = GridCol.InheritedStyle.ForeColor.IsEmpty ? dgv.DefaultCellStyle.ForeColor : GridCol.InheritedStyle.ForeColor;
                }
                // Cleared first because the list is static and would otherwise keep header texts
                // from an earlier call. Only visible columns are offered.
                AvailableColumns.Clear();
                foreach (DataGridViewColumn dgvc in dgv.Columns)
                    if (dgvc.Visible) AvailableColumns.Add(dgvc.HeaderText);

                PrintOptions PrintOptionsDialog = new PrintOptions(AvailableColumns);
                // Hides the dialog's selected-rows option. PrintAllRows is still read back from
                // the dialog afterward.
                PrintOptionsDialog.rdoSelectedRows.Visible = false;
                if (PrintOptionsDialog.ShowDialog() != DialogResult.OK) return;

                // The title is trimmed, so a title of only spaces counts as empty and is not
                // printed.
                PrintTitle = PrintOptionsDialog.PrintTitle.Trim();
                PrintAllRows = PrintOptionsDialog.PrintAllRows;
                FitToPageWidth = PrintOptionsDialog.FitToPageWidth;
                SelectedColumns = PrintOptionsDialog.GetSelectedColumns();
                // Zeroed here, and again by BeginPrint at the start of each rendering pass.
                RowsPerPage = 0;
                Company = CompanyName;
                SubTitle = CompSubTitle;
                Registration = CompRegistration;
                Address = CompAddressDetails;
                CurrentDate = curDate;
                CancelDate = CancalDate;
                CompanyLogo = Logo;
                DocNumber = DocNo;
                DocTitle = Title;
                BankDetail = CompBankDetails;
                ClientSoldToTitle = SoldToTitle;
                ClientShipToTitle = ShipToTitle;
                ClientSoldToAddress = CompClientSoldToAddress;
                ClientShipToAddress = CompClientShipToAddress;
                DueDate = RptDueDate;
                Remarks = RptRemarks;
                Total = RptTotal;
                TotalPaymentWords = RptTotalPaymentWords;
                DiscountPercent = RptDiscountPercent;
                Discount = RptDiscount;
                ShipCharge = RptShipCharge;
                TotalSalesTaxPercent = RptTotalSalesTaxPercent;
                TotalSalesTax = RptTotalSalesTax;
                GrandTotal = RptGrandTotal;
                PaidAmount = RptPaidAmount;
                BalanceDue = RptBalanceDue;
                Canceled = cancel;

                // The dialog edits printDoc's own page settings, so the paper and margins chosen
                // here set the MarginBounds that every layout step measures against.
                PageSetupDialog setupdlg = new PageSetupDialog();
                setupdlg.Document = printDoc;
                // Handlers are attached before the page setup dialog, and each cancel path below
                // detaches all three so a cancelled run leaves nothing subscribed.
                printDoc.BeginPrint += PrintDoc_BeginPrint;
                printDoc.PrintPage += PrintDoc_PrintPage;
                printDoc.EndPrint += printDoc_EndPrint;
                if (setupdlg.ShowDialog() != DialogResult.OK)
                {
                    printDoc.BeginPrint -= PrintDoc_BeginPrint;
                    printDoc.PrintPage -= PrintDoc_PrintPage;
                    printDoc.EndPrint -= printDoc_EndPrint;
                    return;
                }
                // Read after both dialogs. Every PrintPage call opens its layout-table connection
                // with it.
                ConectionString con = new ConectionString();
                connectionString = con.ConnString();


                #region PrintPreview

                // Reset so the footer numbering starts at Page 1. BeginPrint resets it again for
                // each rendering pass.
                PageNum = 0;

                Thread.Sleep(500);

                int w = setupdlg.PageSettings.PaperSize.Width;
                int h = setupdlg.PageSettings.PaperSize.Height;

                // Showing the preview renders the document: BeginPrint runs, PrintPage repeats
                // while HasMorePages is true, then EndPrint runs.
                ppvw = new System.Windows.Forms.PrintPreviewDialog();
                ppvw.Document = printDoc;
                System.Windows.Forms.DialogResult result = ppvw.ShowDialog();

                
                    // On a result other than OK the handlers are removed. On OK they stay on this
                    // printDoc, which the next call replaces.
                    if (result != System.Windows.Forms.DialogResult.OK)
                    {
                        printDoc.BeginPrint -= PrintDoc_BeginPrint;
                        printDoc.PrintPage -= PrintDoc_PrintPage;
                        printDoc.EndPrint -= printDoc_EndPrint;
                        return;
                    }
                #endregion
            }
            catch (InvalidPrinterException Ex)
            {
                // A printer settings error gets this fixed message. Any other exception shows its
                // full text.
                MessageBox.Show("Printer settings are not valid. Please re-Open Software");
            }
            catch (Exception Ex)
            {

                MessageBox.Show(Ex.ToString() + " : " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }


        }

        #endregion
        #region printDoc_EndPrint

        /// <summary>
        /// Attached and detached together with the other two handlers, and does nothing.
        /// </summary>
        static void printDoc_EndPrint(object sender, PrintEventArgs e)
        {
        }

        #endregion
        #region PrintDoc_BeginPrint
        /// <summary>
        /// Runs at the start of every rendering pass, including a print started from the preview.
        /// It rewinds RowPos, PageNo, PageNum and NewPage and empties the column lists; without it,
        /// a second pass would start past the last row with stale column positions.
        /// </summary>
        static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try

            {
                #region Page Setup Setting
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                #endregion

                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                // CellHeight starts at 0 here. The first measured row lifts it to at least 27.
                CellHeight = 0;
                RowsPerPage = 0;
                TotalWidth = 0;

                // Calculating Total Widths
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    // Only columns that are both visible and selected add to TotalWidth, the same
                    // set that gets laid out on page one.
                    if (GridCol.Visible) if (SelectedColumns.Contains(GridCol.HeaderText)) TotalWidth += GridCol.Width;
                }

                PageNo = 1;
                PageNum = 0;
                NewPage = true;
                RowPos = 0;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        #endregion

        /// <summary>
        /// Holds "0" until the first-page header block is drawn, then "1". PrintPage resets it to
        /// "0" whenever PageNo is 1, so the company, client and document boxes appear on the first
        /// page only.
        /// </summary>
        public static string FirstPage = "0";
        /// <summary>
        /// Number of pages DrawFooter has numbered so far.
        /// </summary>
        public static int PageNum = 0;
        /// <summary>
        /// Sum of the printed column widths, rebuilt on page one. It sets the width of the title
        /// bar, the totals box and the separator lines so they line up with the table.
        /// </summary>
        public static float totalwidth=0;
        #region PrintDoc_PrintPage
        /// <summary>
        /// Draws one page. It first loads captions and show/hide flags from the layout tables and
        /// estimates the height of the totals block and of the bottom address. On page one it lays
        /// out the columns. It then draws rows from RowPos, adding a header on a new page, and
        /// stops with HasMorePages true when a row would come within 100 of the bottom margin.
        /// After the last row it prints the totals if they fit; otherwise it ends the page and
        /// prints them on the next.
        /// </summary>
        static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int width = 0;
            float x = 0F;
            #region Printer Setup
            // Layout name read from MyFunctions.PrintLayout. The code below tests for "Centered",
            // "Left1", "Left2" and "Window".
            string Receipt_Place = MyFunctions.PrintLayout;

            // yReportTitle is the running y position of the table. It starts at the top margin on
            // every call and moves below the header when one is drawn.
            int yReportTitle = e.MarginBounds.Top;
            int xReportTitle = e.MarginBounds.Left;


            float ypos = 0;

            // Flags from the PrintLayout table. A value of 0 shows the sold-to part, the ship-to
            // part, the remarks and the amount in words respectively; any other value hides them.
            // They stay 0, so everything is shown, when no row is read.
            int fromto = 0;
            int vendor = 0;
            int remarks = 0;
            int w = 0;
            // 0 reads the purchase caption table, 1 the sales table.
            int TableLayout = 0;

            string DateCaption = "";
            string RegNoCaption = "";
            string OrderNoCaption = "";
            string DueDateCaption = "";

            string CancelCaption = "";
            string CancelDateCaption = "";

            string TotalLabel = "";
            string DiscountLabel = "";
            string ShippingLabel = "";
            string SalesTaxLabel = "";
            string GrandTotalLabel = "";
            string PaidAmountLabel = "";
            string BalanceDueLabel = "";

            string ReceiverSign = "";
            string AuthorizedSign = "";

            string RptHeader = "";
            string RemarksLabel = "";

            // Captions for the table headings, in the order of the visible grid columns, taken
            // from the layout table.
            string[] displayTable = new string[5];



            // The layout tables are read again on every PrintPage call. These reads sit before the
            // try below, so an exception here is not caught by this method's handlers.
            OleDbConnection Conn = new OleDbConnection(connectionString);

            Conn.Open();

            string CommandText = "SELECT * FROM PrintLayout";
            OleDbCommand Cmd = new OleDbCommand(CommandText, Conn);
            Cmd.Connection = Conn;
            OleDbDataReader DR = Cmd.ExecuteReader();

            string PurGood = "Purchase Invoice Details";
            string PurOrder = "Purchase Order Details";
            string PurDelivery = "Purchase Delivery Order Details";
            string SaleQuotation = "Quote Details";
            string SaleInvoice = "Invoice Details";
            string SaleDelivery = "Delivery Order Details";

            // The branch depends on DocTitle matching one of the six titles above. Any other title
            // keeps TableLayout at 0, leaves the flags at 0 and gets the purchase captions.
            if (DocTitle == PurGood || DocTitle == PurOrder || DocTitle == PurDelivery)
            {
                TableLayout = 0;
                // Only the first row of each layout table is used.
                if (DR.Read())
                {
                    fromto = Convert.ToInt32(DR["PurFrom"]);
                    vendor = Convert.ToInt32(DR["PurVendor"]);
                    remarks = Convert.ToInt32(DR["PurRemarks"]);

                    w = Convert.ToInt32(DR["AmountInWords"]);


                }
            }
            else if (DocTitle == SaleQuotation || DocTitle == SaleInvoice || DocTitle == SaleDelivery)
            {
                TableLayout = 1;
                if (DR.Read())
                {
                    fromto = Convert.ToInt32(DR["SaleFrom"]);
                    vendor = Convert.ToInt32(DR["SaleVendor"]);
                    remarks = Convert.ToInt32(DR["SaleRemarks"]);

                    w = Convert.ToInt32(DR["AmountInWords"]);


                }
            }

            DR.Close();
            DR.Dispose();

            //Connection

            if (Conn.State == ConnectionState.Closed)
                Conn.Open();

            if (TableLayout == 0)
            {
                string CommandText2 = "SELECT * FROM PrintLayoutPurchase";

                OleDbCommand Cmd2 = new OleDbCommand(CommandText2, Conn);
                Cmd2.Connection = Conn;

                OleDbDataReader DR2 = Cmd2.ExecuteReader();
                if (DR2.Read())
                {

                    DateCaption = DR2["pDatePur"].ToString();
                    RegNoCaption = DR2["pRegNo"].ToString();
                    OrderNoCaption = DR2["pOrderNo"].ToString();
                    DueDateCaption = DR2["pDueDate"].ToString();
                    CancelDateCaption = DR2["pCancelDate"].ToString();
                    CancelCaption = DR2["pCancel"].ToString();

                    TotalLabel = DR2["pTotal"].ToString();
                    // Two spaces separate the label from the percentage appended to it when the
                    // row is drawn.
                    DiscountLabel = DR2["pDiscount"].ToString() + "  ";
                    ShippingLabel = DR2["pShipping"].ToString();
                    SalesTaxLabel = DR2["pSalesTax"].ToString() + "  ";
                    GrandTotalLabel = DR2["pGrandTotal"].ToString();
                    PaidAmountLabel = DR2["pPaidAmount"].ToString();
                    BalanceDueLabel = DR2["pBalanceDue"].ToString();

                    ReceiverSign = DR2["pReceiverSign"].ToString();
                    AuthorizedSign = DR2["pAuthorizedSign"].ToString();

                    RptHeader = DR2["pRptHeader"].ToString();
                    RemarksLabel = DR2["pRemarks"].ToString();

                    // This placeholder text counts as no header, so the DocTitle bar is printed
                    // instead.
                    if (RptHeader == "To Add Title Click Here")
                        RptHeader = "";

                    displayTable[0] = DR2["pSNoPur"].ToString();
                    displayTable[1] = DR2["pItemNamePur"].ToString();
                    displayTable[2] = DR2["pQuantityPur"].ToString();
                    displayTable[3] = DR2["pUnitPricePur"].ToString();
                    displayTable[4] = DR2["pSubTotalPur"].ToString();
                    


                }
                DR2.Close();
                DR2.Dispose();
            }
            else if (TableLayout == 1)
            {
                string CommandText3 = "SELECT * FROM PrintLayoutSales";
                OleDbCommand Cmd3 = new OleDbCommand(CommandText3, Conn);
                Cmd3.Connection = Conn;

                OleDbDataReader DR3 = Cmd3.ExecuteReader();
                if (DR3.Read())
                {
                    DateCaption = DR3["sDateSale"].ToString();
                    RegNoCaption = DR3["sRegNoSale"].ToString();
                    OrderNoCaption = DR3["sOrderNo"].ToString();
                    DueDateCaption = DR3["sDueDate"].ToString();
                    CancelDateCaption = DR3["sCancelDate"].ToString();
                    CancelCaption = DR3["sCancel"].ToString();

                    TotalLabel = DR3["sSubTotal"].ToString();
                    DiscountLabel = DR3["sDiscount"].ToString() + "  ";
                    ShippingLabel = DR3["sShipping"].ToString();
                    SalesTaxLabel = DR3["sSalesTax"].ToString() + "  ";
                    GrandTotalLabel = DR3["sGrandTotal"].ToString();
                    PaidAmountLabel = DR3["sPaidAmount"].ToString();
                    BalanceDueLabel = DR3["sBalanceDue"].ToString();

                    ReceiverSign = DR3["sReceiverSign"].ToString();
                    AuthorizedSign = DR3["sAuthorizedSign"].ToString();

                    RptHeader = DR3["sRptHeader"].ToString();
                    RemarksLabel = DR3["sRemarks"].ToString();

                    if (RptHeader == "To Add Title Click Here")
                        RptHeader = "";

                    displayTable[0] = DR3["sSNoSale"].ToString();
                    displayTable[1] = DR3["sItemNameSale"].ToString();
                    displayTable[2] = DR3["sQuantitySale"].ToString();
                    displayTable[3] = DR3["sUnitPriceSale"].ToString();
                    displayTable[4] = DR3["sTotalSale"].ToString();
                    
                }

                DR3.Close();
                DR3.Dispose();
            }


            //Closing and Disposing
            Conn.Close();
            Conn.Dispose();


            #endregion






            // Heights of the totals rows, each measured in the width its text gets when drawn: a
            // quarter of the margin plus 10 for labels, minus 10 for values. The comparisons below
            // keep the taller height of each pair, and the results feed TotalPayment1.
            float txtHTotal = e.Graphics.MeasureString(Total, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

            float txtHDiscountPercent = e.Graphics.MeasureString(DiscountPercent, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
            float txtHShipCharge = e.Graphics.MeasureString(ShipCharge, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;
            float txtHTotalSalesTaxPercent = e.Graphics.MeasureString(TotalSalesTaxPercent, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
            float txtHGrandTotal = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

            float txtHDiscount = e.Graphics.MeasureString(Discount, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;
            float txtHShipping = e.Graphics.MeasureString(ShippingLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
            float txtHTotalSalesTax = e.Graphics.MeasureString(TotalSalesTax, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;
            float txtHAmountDue = e.Graphics.MeasureString(GrandTotalLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;

            if (txtHDiscountPercent < txtHDiscount)
                txtHDiscountPercent = txtHDiscount;
            if (txtHShipCharge < txtHShipping)
                txtHShipCharge = txtHShipping;
            if (txtHTotalSalesTaxPercent < txtHTotalSalesTax)
                txtHTotalSalesTaxPercent = txtHTotalSalesTax;
            if (txtHGrandTotal < txtHAmountDue)
                txtHGrandTotal = txtHAmountDue;




            // Stays 0 when PaidAmount is empty, so the paid and balance rows then add nothing to
            // the estimate.
            float TotalPaidAmount = 0;



            if (PaidAmount != "")
            {
                float amountPaid = e.Graphics.MeasureString(PaidAmount, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 3 - 20).Height;
                float amountDue = e.Graphics.MeasureString(BalanceDue, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 3 - 20).Height;


                float totalpaidhght = e.Graphics.MeasureString("Paid Amount", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                float totaldueamthght = e.Graphics.MeasureString("Balance Due", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;

                if (amountPaid < totalpaidhght)
                    amountPaid = totalpaidhght;
                if (amountDue < totaldueamthght)
                    amountDue = totaldueamthght;

                // Uses the taller of each value and its label, plus 30 for the row gaps and the
                // extra separator line.
                TotalPaidAmount = amountPaid + amountDue + 30;

            }



            // Counted whether or not the amount in words is shown.
            float AmountInWords = e.Graphics.MeasureString("Amount (In Words):  " + TotalPaymentWords, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 20;


            float TotalRemarks = 0;
            if (Remarks != "")
            {
                float remarksHGT = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 20;
                TotalRemarks = remarksHGT;
            }

            // x1 is the height the address takes: measured width divided by margin width, times
            // measured height. For example, an address 325 wide and 13 tall in a 650 margin gives
            // 0.5 × 13 = 6.5. The bottom divider, address and bank detail are all placed relative
            // to x1.
            float txtHPrintAdd = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;


            float fontsize = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;

            int alpha = e.MarginBounds.Width;
            float lines = txtHPrintAdd / alpha;
            float x1 = lines * fontsize;


            // Same width ratio for the bank detail. It stays 0 when there is none.
            float CompBankdHGT = 0;
            if (BankDetail != "")
            {

                float txtHPrintbank = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                float fontsizebank = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                int alphabank = e.MarginBounds.Width;
                float linesbank = txtHPrintbank / alphabank;
                CompBankdHGT = linesbank * fontsizebank;

            }



            // TotalPayment1 estimates the height of the totals, the words and the remarks, with 85
            // for gaps. TotalWords2 is the space kept at the bottom for the bank detail and
            // address. Both are compared with the space left after the last row.
            float TotalPayment1 = txtHTotal + txtHDiscountPercent + txtHShipCharge + txtHTotalSalesTaxPercent + txtHGrandTotal + TotalPaidAmount + AmountInWords + TotalRemarks + 85;


            float TotalWords2 = x1 + CompBankdHGT + 40;

            #region Printing Codes
            try
            {

                // On page one the column layout is rebuilt and FirstPage is reset so the full
                // header is drawn.
                if (PageNo == 1)
                {
                    FirstPage = "0";


                    totalwidth = 0;
                    // Calculating Total Widths

                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible) if (SelectedColumns.Contains(GridCol.HeaderText))
                            {

                                // With FitToPageWidth the width works out to the grid width times
                                // margin / TotalWidth, floored. For grid widths 100, 200 and 100
                                // (TotalWidth 400) and a 650 margin, the columns get 162, 325 and
                                // 162, together 649.
                                if (FitToPageWidth)
                                    width = (int)Math.Floor((double)GridCol.Width / (double)TotalWidth * (double)TotalWidth
                                        * ((double)e.MarginBounds.Width / (double)TotalWidth));
                                else
                                    width = GridCol.Width;

                                // Get Column Text Size

                                SizeF Size = e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, width);
                                // Overwritten for each column, so the heading row height comes
                                // from the last selected column.
                                HeaderHeight = (int)Size.Height + 11;

                                // Columns are laid out left to right, starting at the left margin.
                                ColumnLefts.Add(xReportTitle);
                                ColumnWidths.Add(width);
                                ColumnTypes.Add(GridCol.GetType());
                                xReportTitle += width;
                                totalwidth += width;
                            }
                    }

                }




                // Runs until every row is drawn or a page break returns. RowPos advances only
                // after a row is drawn or skipped.
                while (RowPos <= dgv.Rows.Count - 1)
                {



                    #region Print Heading
                    int HgtYCorr = 0;
                    int widthCorr = width;
                    int xCorr = e.MarginBounds.Left;

                    int iRow = 0;
                    int iCol = 0;
                    int icol = 0;

                    DataGridViewRow GridRow = dgv.Rows[RowPos];

                    // The grid's new-row placeholder is never printed. When PrintAllRows is false,
                    // unselected rows are skipped too.
                    if (GridRow.IsNewRow || (!PrintAllRows && GridRow.Selected == false))
                    {
                        RowPos++;
                        continue;
                    }


                    // iRow counts every column, so it indexes GridRow.Cells; icol counts only
                    // selected columns, so it indexes ColumnWidths. Each cell is measured in its
                    // printed width and 10 is added. A cell 40 tall gives 50, which becomes
                    // CellHeight. A cell 12 tall gives 22: that leaves a CellHeight of 27
                    // unchanged, or, while CellHeight is still 0 from BeginPrint, sets it and is
                    // then lifted to 27.
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            HgtYCorr = 0;
                            // A cell whose Value is null is measured as empty text.
                            SizeF GridCellSize = e.Graphics.MeasureString(Convert.ToString(GridRow.Cells[iRow].Value), GridRow.Cells[iRow].InheritedStyle.Font, (int)ColumnWidths[icol]);
                            HgtYCorr = (int)GridCellSize.Height + 10;
                            if (CellHeight < HgtYCorr)
                            {
                                CellHeight = HgtYCorr;
                                if (CellHeight < 27)
                                    CellHeight = 27;
                            }

                            xCorr += widthCorr;
                            icol++;
                        }
                        iRow++;
                    }




                    // A row is started only if its bottom plus 100 stays above the bottom margin.
                    // For example, with the margin bottom at 1000, yReportTitle at 880 and
                    // CellHeight 27, 1007 ≥ 1000, so the page ends and this row opens the next
                    // one.
                    int HtCorr = yReportTitle + CellHeight + 100;


                    if (HtCorr >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {

                        // The footer is drawn and NewPage and PageNo advance, while RowPos stays
                        // put. The next call therefore draws the header first and then this row.
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }

                    else
                    {
                        // Draw Header
                        if (NewPage)
                        {

                            #region Page Setup Setting

                            StrFormatNear = new StringFormat();
                            StrFormatNear.Alignment = StringAlignment.Near;
                            StrFormatNear.LineAlignment = StringAlignment.Center;
                            StrFormatNear.Trimming = StringTrimming.EllipsisCharacter;

                            StrFormatNearTop = new StringFormat();
                            StrFormatNearTop.Alignment = StringAlignment.Near;
                            StrFormatNearTop.LineAlignment = StringAlignment.Near;
                            StrFormatNearTop.Trimming = StringTrimming.EllipsisCharacter;


                            StrFormatCenter = new StringFormat();
                            StrFormatCenter.Alignment = StringAlignment.Center;
                            StrFormatCenter.LineAlignment = StringAlignment.Center;
                            StrFormatCenter.Trimming = StringTrimming.EllipsisCharacter;

                            StrFormatFar = new StringFormat();
                            StrFormatFar.Alignment = StringAlignment.Far;
                            StrFormatFar.LineAlignment = StringAlignment.Center;
                            StrFormatFar.Trimming = StringTrimming.EllipsisCharacter;


                            // "Centered" centres the heading lines and the three other names align
                            // them left. Any other value leaves Heading_layout as it was from an
                            // earlier page or run.
                            if (Receipt_Place == "Centered")
                                Heading_layout = StrFormatCenter;
                            else if (Receipt_Place == "Left1")
                                Heading_layout = StrFormatNear;
                            else if (Receipt_Place == "Left2")
                                Heading_layout = StrFormatNear;
                            else if (Receipt_Place == "Window")
                                Heading_layout = StrFormatNear;



                            #endregion



                            Pen blackPen = new Pen(Brushes.Black, 1);

                            // ypos tracks how far down the header has been drawn. xpos, xWidth and
                            // yposHgt are the margin's left edge, width and bottom.
                            ypos = (float)e.MarginBounds.Top;
                            float xpos = (float)e.MarginBounds.Left;
                            int xCorrectPos = e.MarginBounds.Right;
                            float yposHgt = (float)e.MarginBounds.Bottom;
                            float xWidth = (float)e.MarginBounds.Width;
                            float LogoWidth = 100;
                            float LogoHeight = 100;




                            if (FirstPage == "0")
                            {
                                #region Printing Header Details

                                // Window layout: if the title, company and subtitle together end
                                // less than 120 below the top, ypos moves down so the measured
                                // block ends 120 below it. For example, a top of 100 with heights
                                // 16, 22 and 19 (57 in all) gives ypos = 220 − 57 = 163.
                                if (Receipt_Place == "Window")
                                {
                                    float PrintTitleHgt = ypos + e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float txtHeadingNameHgt = PrintTitleHgt + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float txtSubHeadingNameHgt = txtHeadingNameHgt + e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;


                                    if (txtSubHeadingNameHgt < ypos + 120)
                                    {
                                        float titlecurrhght = ypos + 120;
                                        float titlehght = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        float txtHeadNamHgtB = titlehght + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        float txtSubHeadNamHgt = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        float totalhdng = txtHeadNamHgtB + txtSubHeadNamHgt;
                                        ypos = titlecurrhght - totalhdng;

                                    }

                                }

                                //Printing Logo
                                if (CompanyLogo != "")
                                {
                                    // With both sides at 100, ratioY is 1, LogoHeight stays 100
                                    // and the logo is drawn 100 by 100.
                                    float ratioX = 0;
                                    float ratioY = 0;
                                    if (LogoWidth >= LogoHeight)
                                    {
                                        ratioY = LogoWidth / LogoHeight;
                                        LogoWidth = 100;
                                        LogoHeight = LogoWidth * ratioY;
                                        float temp = LogoHeight - 100;
                                        LogoHeight = 100 - temp;
                                    }
                                    else
                                    {
                                        ratioX = LogoHeight / LogoWidth;
                                        LogoWidth = 100;
                                        LogoHeight = LogoWidth * ratioX;
                                    }

                                    // For layouts other than Window the logo goes at the top,
                                    // centred for "Centered" and at the left margin for "Left1"
                                    // and "Left2". ypos then moves to 100 below the top margin so
                                    // the text starts beneath it.
                                    if (Receipt_Place != "Window")
                                    {
                                        if (Receipt_Place == "Centered")
                                        {
                                            // x is the left margin plus half the margin width
                                            // minus 50, which centres the 100-wide logo.
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), xpos + xWidth / 2 - LogoHeight / 2, ypos, LogoHeight, LogoWidth);
                                        }
                                        else if (Receipt_Place == "Left1")
                                        {
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), xpos, ypos, LogoHeight, LogoWidth);
                                        }
                                        else if (Receipt_Place == "Left2")
                                        {
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), xpos, ypos, LogoHeight, LogoWidth);
                                        }
                                        else if (Receipt_Place == "Window")
                                        {
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), xpos + xWidth - LogoHeight, ypos - 120, LogoHeight, LogoWidth);
                                        }


                                        ypos = e.MarginBounds.Top + LogoWidth;
                                    }


                                }



                                // Printing Print Title
                                if (PrintTitle != "")
                                {

                                    // Each heading line gets a box lines × measured height tall,
                                    // plus 15, where lines is measured width ÷ margin width; ypos
                                    // moves down by the same amount. For example, a title 650 wide
                                    // and 22 tall in a 650 margin gets a box 37 high.
                                    float PrintTitletxtWidth = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float PrintTitletxtHeight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    int PrintTitleWidth = e.MarginBounds.Width;
                                    float PrintTitlelines = PrintTitletxtWidth / PrintTitleWidth;

                                    float PrintTitleReceipt_h = PrintTitlelines * PrintTitletxtHeight;
                                    e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width, PrintTitleReceipt_h + 15), Heading_layout);
                                    ypos = ypos + PrintTitleReceipt_h + 15;
                                }

                                //Header Title
                                if (Company != "")
                                {

                                    float CompanytxtWidth = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float CompanytxtHeight = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    int CompanyWidth = e.MarginBounds.Width;
                                    float Companylines = CompanytxtWidth / CompanyWidth;

                                    float Companyh = Companylines * CompanytxtHeight;
                                    e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width, Companyh + 15), Heading_layout);
                                    ypos = ypos + Companyh + 15;
                                }

                                //Header Sub Title
                                if (SubTitle != "")
                                {

                                    float SubTitletxtWidth = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float SubTitletxtHeight = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    int SubTitleWidth = e.MarginBounds.Width;
                                    float SubTitlelines = SubTitletxtWidth / SubTitleWidth;

                                    float SubTitleh = SubTitlelines * SubTitletxtHeight;
                                    e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width, SubTitleh + 15), Heading_layout);
                                    // The subtitle is followed by a 20 gap rather than 15.
                                    ypos = ypos + SubTitleh + 20;
                                }


                                // Only the Left2 layout prints the address under the headings; the
                                // other layouts print it at the bottom of every page. x1 is
                                // recomputed the same way as before, and ypos moves 3 past it.
                                if (Receipt_Place == "Left2")
                                    if (Address != "")
                                    {
                                        float txtAddresstxtWidth = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                                        float txtAddresstxtHeight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        int txtAddressWidth = e.MarginBounds.Width;
                                        float txtAddresslines = txtAddresstxtWidth / txtAddressWidth;

                                        x1 = txtAddresslines * txtAddresstxtHeight;
                                        e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width, x1), StrFormatNear);
                                        ypos = ypos + x1 + 3;
                                    }

                                e.Graphics.DrawLine(blackPen, xpos, ypos, xWidth + xpos, ypos);
                                ypos += 15;

                                // In the Window layout the logo sits at the right margin from 120
                                // to 20 above ypos. That puts it beside the heading lines, ending
                                // 5 above the divider.
                                if (Receipt_Place == "Window")
                                    if (CompanyLogo != "")
                                    {
                                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), xpos + xWidth - LogoHeight, ypos - 120, LogoHeight, LogoWidth);
                                        ypos += 10;
                                    }

                                // Both address boxes share one height: the taller of the two
                                // addresses measured in a third of the margin less 15, with a
                                // floor of 70. The boxes add 20 to it and the text areas add 15.
                                float ClientSoldAddressHGT = e.Graphics.MeasureString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15).Height;
                                float ClientShipAddressHGT = e.Graphics.MeasureString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15).Height;

                                float txtHeadingRectHgt = 0;

                                if (ClientSoldAddressHGT > ClientShipAddressHGT)
                                    txtHeadingRectHgt = ClientSoldAddressHGT;
                                else
                                    txtHeadingRectHgt = ClientShipAddressHGT;

                                if (txtHeadingRectHgt < 70)
                                    txtHeadingRectHgt = 70;
                                // The sold-to title goes in the first third and the ship-to title
                                // in the second third, offset by 15. Each is hidden when its flag
                                // is not 0.
                                if (fromto == 0)
                                {
                                    e.Graphics.DrawString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                                }
                                if (vendor == 0)
                                {
                                    e.Graphics.DrawString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 15, ypos, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                                }

                                // ypos always advances by the sold-to title's height, and also by
                                // the ship-to title's height when the sold-to title is empty.
                                ypos = ypos + e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                if (ClientSoldToTitle == "")
                                {

                                    ypos = ypos + e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                }

                                if (fromto == 0)
                                {
                                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, ypos, e.MarginBounds.Width / 3f - 5, txtHeadingRectHgt + 20);

                                    e.Graphics.DrawString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, ypos + 5, e.MarginBounds.Width / 3f - 15, txtHeadingRectHgt + 15), StrFormatNearTop);
                                }

                                if (vendor == 0)
                                {
                                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f + 5, ypos, e.MarginBounds.Width / 3f - 5, txtHeadingRectHgt + 20);

                                    e.Graphics.DrawString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 10, ypos + 5, e.MarginBounds.Width / 3f - 15, txtHeadingRectHgt + 15), StrFormatNearTop);
                                }
                                // The third box, for the document details, is drawn whatever the
                                // flags are.
                                e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 10, ypos, e.MarginBounds.Width / 3f - 10, txtHeadingRectHgt + 20);
                                
                                
                                #region Print Doc
                                // The document details are one string of caption-plus-value lines
                                // joined by "\n": date, registration only when Registration is
                                // set, order number, due date, and cancel date only when
                                // CancelDate is set. The four branches cover those two choices.
                                if (Registration != "")
                                {
                                    if (CancelDate != "")
                                    {

                                        e.Graphics.DrawString(DateCaption + CurrentDate + "\n" + RegNoCaption + Registration + "\n" + OrderNoCaption + DocNumber + "\n" + DueDateCaption + DueDate + "\n" + CancelDateCaption + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, ypos + 5, e.MarginBounds.Width / 3f - 20, txtHeadingRectHgt + 15), StrFormatNearTop);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(DateCaption + CurrentDate + "\n" + RegNoCaption + Registration + "\n" + OrderNoCaption + DocNumber + "\n" + DueDateCaption + DueDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, ypos + 5, e.MarginBounds.Width / 3f - 20, txtHeadingRectHgt + 15), StrFormatNearTop);
                                    }
                                }
                                else
                                {
                                    if (CancelDate != "")
                                    {

                                        e.Graphics.DrawString(DateCaption + CurrentDate + "\n" + OrderNoCaption + DocNumber + "\n" + DueDateCaption + DueDate + "\n" + CancelDateCaption + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, ypos + 5, e.MarginBounds.Width / 3f - 20, txtHeadingRectHgt + 15), StrFormatNearTop);
                                    }
                                    else
                                    {
                                        e.Graphics.DrawString(DateCaption + CurrentDate + "\n" + OrderNoCaption + DocNumber + "\n" + DueDateCaption + DueDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, ypos + 5, e.MarginBounds.Width / 3f - 20, txtHeadingRectHgt + 15), StrFormatNearTop);
                                    }
                                }


                                // The section below the heading lines is kept at least 170 tall,
                                // even though the boxes were drawn from the smaller height. For
                                // example, a height of 70 draws boxes 90 tall but moves ypos 180.
                                if (txtHeadingRectHgt < 170)
                                {
                                    txtHeadingRectHgt = 170;
                                }
                                ypos = ypos + txtHeadingRectHgt + 10;
                                #endregion

                                // The title bar shows RptHeader when it is set, otherwise
                                // DocTitle. Its frame is totalwidth wide to match the table, while
                                // the text is centred over the margin width.
                                if (RptHeader != "")
                                {

                                    float RptHeadertitlehght = e.Graphics.MeasureString(RptHeader, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 5;
                                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, ypos, totalwidth, RptHeadertitlehght);
                                    e.Graphics.DrawString(RptHeader, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width, RptHeadertitlehght), StrFormatCenter);

                                    float tempypos = ypos;
                                    ypos = tempypos + e.Graphics.MeasureString(RptHeader, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 5;

                                }
                                else
                                {
                                    float HeaderTitleHgt = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 5;
                                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, ypos, totalwidth, HeaderTitleHgt);
                                    e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, ypos, e.MarginBounds.Width, HeaderTitleHgt), StrFormatCenter);

                                    float tempypos = ypos;
                                    ypos = tempypos + e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 5;

                                }

                                // Marks the first-page header as drawn, so later pages get only
                                // the bottom lines and column headings.
                                FirstPage = "1";

                            }
                            #endregion

                            #region Page SetUp
                            // Drawn on every new page: the bank detail above the divider, the
                            // divider x1 + 25 above the bottom margin, and the address below it
                            // unless the layout is Left2.
                            float CompBankdHGT1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                            float txtHPrintbank1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;

                            int alphabank1 = e.MarginBounds.Width;

                            float linesbank1 = CompBankdHGT1 / alphabank1;

                            float tt = linesbank1 * txtHPrintbank1;

                            e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (x1 + tt + 40), e.MarginBounds.Width, tt + 10), Heading_layout);

                            e.Graphics.DrawLine(blackPen, xpos, yposHgt - (x1 + 25), xWidth + xpos, yposHgt - (x1 + 25));
                            if (Receipt_Place != "Left2")
                            {

                                e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (x1 + 20), e.MarginBounds.Width, x1 + 10), Heading_layout);

                            }

                            #endregion

                            // The table starts directly under whatever header was drawn.
                            yReportTitle = (int)ypos;
                            iCol = 0;

                            #region Print Column Headers
                            StrFormat = new StringFormat();
                            StrFormat.Alignment = StringAlignment.Center;
                            StrFormat.LineAlignment = StringAlignment.Center;
                            StrFormat.Trimming = StringTrimming.EllipsisCharacter;

                            // icol counts every visible column, so displayTable[icol] pairs the
                            // i-th visible grid column with the i-th caption from the layout
                            // table. iCol counts only printed columns and indexes the layout
                            // lists. Headings use the column's own font and colour on a light grey
                            // fill.
                            icol = 0;
                            foreach (DataGridViewColumn GridCol in dgv.Columns)
                            {
                                if (GridCol.Visible)
                                {

                                    if (!SelectedColumns.Contains(GridCol.HeaderText))
                                    {
                                        icol++;
                                        continue;
                                    }

                                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)ColumnLefts[iCol], yReportTitle, (int)ColumnWidths[iCol], HeaderHeight));


                                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)ColumnLefts[iCol], yReportTitle, (int)ColumnWidths[iCol], HeaderHeight));


                                    e.Graphics.DrawString(displayTable[icol].ToString(), GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[iCol], yReportTitle, (int)ColumnWidths[iCol], HeaderHeight), StrFormatCenter);

                                    icol++;
                                    iCol++;
                                }
                            }

                            #endregion

                            // Clearing NewPage stops the header from being drawn again for the
                            // next row on this page.
                            NewPage = false;
                            yReportTitle += HeaderHeight;

                        }

                    }

                    iCol = 0;
                    foreach (DataGridViewCell Cel in GridRow.Cells)
                    {
                        if (Cel.OwningColumn.Visible)
                        {
                            if (SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                            {
                                // Alignment is chosen by header text: "Total" and "Unit Price" are
                                // right-aligned, "S. No." is centred and every other column is
                                // left-aligned.
                                if (Cel.OwningColumn.HeaderText == "Total" || Cel.OwningColumn.HeaderText == "Unit Price")
                                {
                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Far;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                                }
                                else if (Cel.OwningColumn.HeaderText == "S. No.")
                                {

                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Center;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                                }
                                else
                                {
                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Near;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                                }

                                // Only cells of text-box columns get their value drawn, but every
                                // printed cell gets a border.
                                if (((Type)ColumnTypes[iCol]).Name == "DataGridViewTextBoxColumn")
                                    e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[iCol], yReportTitle, (int)ColumnWidths[iCol], CellHeight), StrFormat);


                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)ColumnLefts[iCol], yReportTitle, (int)ColumnWidths[iCol], CellHeight));
                                
                                iCol++;
                            }

                        }
                    }

                    #endregion
                    yReportTitle += CellHeight;


                    // x holds the bottom of the last row so the totals can follow it. It stays 0
                    // when no row was drawn on this call.
                    x = yReportTitle;

                    // Back to the floor of 27, so the next row's measurement starts from it.
                    CellHeight = 27; //returning Cell height
                    RowPos++;
                    // Only rows on page one are counted.
                    if (PageNo == 1)
                        RowsPerPage++;
                }

                RowsPerPage--;





                // The space below the last row, after the bottom reserve TotalWords2 and another
                // 10, must hold TotalPayment1. For example, bottom 1000, TotalWords2 60, x 760 and
                // TotalPayment1 200 give 1000 − 830 = 170 < 200, so the page ends. On the next
                // call RowPos is already past the end, so no rows or header are drawn, x stays 0
                // and the totals start at the top.
                if ((e.MarginBounds.Bottom - (TotalWords2 + x + 10)) < TotalPayment1)
                {

                    DrawFooter(e, RowsPerPage);
                    e.HasMorePages = true;
                    return;


                }
                else if ((e.MarginBounds.Bottom - (TotalWords2 + x)) > TotalPayment1)
                {
                    Pen blackPen = new Pen(Brushes.Black, 1);
                    // x is 0 only when the totals start a page of their own. They then begin at
                    // the top margin, and the bank detail, divider and address, normally drawn
                    // with the page header, are drawn here.
                    if (x == 0)
                    {
                        x = e.MarginBounds.Top;

                        float CompBankdHGT2 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                        float txtHPrintbank2 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;

                        int alphabank2 = e.MarginBounds.Width;

                        float linesbank2 = CompBankdHGT2 / alphabank2;

                        float tt1 = linesbank2 * txtHPrintbank2;

                        e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (x1 + tt1 + 40), e.MarginBounds.Width, tt1 + 10), Heading_layout);

                        e.Graphics.DrawLine(blackPen, e.MarginBounds.Left, e.MarginBounds.Bottom - (x1 + 25), e.MarginBounds.Width + e.MarginBounds.Left, e.MarginBounds.Bottom - (x1 + 25));
                        if (Receipt_Place != "Left2")
                        {
                            e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (x1 + 20), e.MarginBounds.Width, x1 + 10), Heading_layout);
                        }

                    }
                    // Top edge of the frame drawn around all the totals rows.
                    float LinePrintY = x;


                    // Each totals row puts its label in the third quarter, starting at the middle
                    // of the margin. The value starts at right − (its width + 2), so it ends 2
                    // short of the right margin. x then moves down by the taller of the two
                    // heights plus 5.
                    float TotalAmountWidth = e.Graphics.MeasureString(Total, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                    float TotalAmountHeight = e.Graphics.MeasureString(TotalLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                    float TotalAmountHeight1 = e.Graphics.MeasureString(Total, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

                    e.Graphics.DrawString(TotalLabel, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmountHeight + 10), StrFormatNear);
                    e.Graphics.DrawString(Total, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmountWidth + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmountHeight1 + 10), StrFormatNear);

                    if (TotalAmountHeight1 > TotalAmountHeight)
                        TotalAmountHeight = TotalAmountHeight1;


                    x += (TotalAmountHeight + 5);



                    // The cancel caption is drawn in a framed box at the left, level with the
                    // discount row.
                    if (Canceled != "")
                    {
                        float CancelHgtWd = e.Graphics.MeasureString(CancelCaption, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Width;
                        float CancelHgt = e.Graphics.MeasureString(CancelCaption, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Height;
                        e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + 15, x, CancelHgtWd + 5, CancelHgt + 15);
                        e.Graphics.DrawString(CancelCaption, new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 20, x, CancelHgtWd + 5, CancelHgt + 15), StrFormatNear);

                    }


                    float TotalAmount1Width = e.Graphics.MeasureString(Discount, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                    float TotalAmount1Height = e.Graphics.MeasureString(DiscountLabel + DiscountPercent, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                    float TotalAmount1Height1 = e.Graphics.MeasureString(Discount, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

                    e.Graphics.DrawString(DiscountLabel + DiscountPercent, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmount1Height + 10), StrFormatNear);
                    e.Graphics.DrawString(Discount, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount1Width + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmount1Height1 + 10), StrFormatNear);


                    if (TotalAmount1Height1 > TotalAmount1Height)
                        TotalAmount1Height = TotalAmount1Height1;


                    x += (TotalAmount1Height + 5);

                    float TotalAmount2Width = e.Graphics.MeasureString(ShipCharge, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                    float TotalAmount2Height1 = e.Graphics.MeasureString(ShipCharge, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;
                    float TotalAmount2Height = e.Graphics.MeasureString(ShippingLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;

                    e.Graphics.DrawString(ShippingLabel, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmount2Height + 10), StrFormatNear);
                    e.Graphics.DrawString(ShipCharge, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount2Width + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmount2Height1 + 10), StrFormatNear);


                    if (TotalAmount2Height1 > TotalAmount2Height)
                        TotalAmount2Height = TotalAmount2Height1;

                    x += (TotalAmount2Height + 5);


                    float TotalAmount3Width = e.Graphics.MeasureString(TotalSalesTax, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                    float TotalAmount3Height = e.Graphics.MeasureString(SalesTaxLabel + TotalSalesTaxPercent, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                    float TotalAmount3Height1 = e.Graphics.MeasureString(TotalSalesTax, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

                    e.Graphics.DrawString(SalesTaxLabel + TotalSalesTaxPercent, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmount3Height + 10), StrFormatNear);

                    // When the label wraps taller than the value, the value moves down by the
                    // difference so it lines up with the label's last line.
                    if (TotalAmount3Height > TotalAmount3Height1)
                    {
                        e.Graphics.DrawString(TotalSalesTax, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount3Width + 2), x + TotalAmount3Height - TotalAmount3Height1, e.MarginBounds.Width / 4f - 10, TotalAmount3Height1 + 10), StrFormatNear);
                    }

                    else
                    {
                        e.Graphics.DrawString(TotalSalesTax, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount3Width + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmount3Height1 + 10), StrFormatNear);

                    }



                    if (TotalAmount3Height < TotalAmount3Height1)
                        TotalAmount3Height = TotalAmount3Height1;

                    x += (TotalAmount3Height + 5);

                    // Separator across the table width above the grand total.
                    e.Graphics.DrawLine(blackPen, e.MarginBounds.Left, x, e.MarginBounds.Left + totalwidth, x);

                    x = x + 1;

                    float TotalAmount4Width = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                    float TotalAmount4Height = e.Graphics.MeasureString(GrandTotalLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                    float TotalAmount4Height1 = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

                    e.Graphics.DrawString(GrandTotalLabel, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmount4Height + 10), StrFormatNear);
                    e.Graphics.DrawString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount4Width + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmount4Height1 + 10), StrFormatNear);


                    if (TotalAmount4Height1 > TotalAmount4Height)
                        TotalAmount4Height = TotalAmount4Height1;

                    x += (TotalAmount4Height + 5);

                    // The paid amount row, with its own separator, appears only when PaidAmount is
                    // set.
                    if (PaidAmount != "")
                    {

                        e.Graphics.DrawLine(blackPen, e.MarginBounds.Left, x, e.MarginBounds.Left + totalwidth, x);
                        x = x + 1;

                        float TotalAmount5Width = e.Graphics.MeasureString(PaidAmount, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                        float TotalAmount5Height = e.Graphics.MeasureString(PaidAmountLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                        float TotalAmount5Height1 = e.Graphics.MeasureString(PaidAmount, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

                        e.Graphics.DrawString(PaidAmountLabel, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmount5Height + 10), StrFormatNear);
                        e.Graphics.DrawString(PaidAmount, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount5Width + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmount5Height1 + 10), StrFormatNear);


                        if (TotalAmount5Height1 > TotalAmount5Height)
                            TotalAmount5Height = TotalAmount5Height1;

                        x += (TotalAmount5Height + 5);
                    }



                    float TotalAmount6Width = e.Graphics.MeasureString(BalanceDue, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                    float TotalAmount6Height = e.Graphics.MeasureString(BalanceDueLabel, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                    float TotalAmount6Height1 = e.Graphics.MeasureString(BalanceDue, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;

                    // The balance row is measured either way, but it is drawn and x advances only
                    // when BalanceDue is set.
                    if (BalanceDue != "")
                    {
                        e.Graphics.DrawString(BalanceDueLabel, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, x, e.MarginBounds.Width / 4f + 10, TotalAmount6Height + 10), StrFormatNear);
                        e.Graphics.DrawString(BalanceDue, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - (TotalAmount6Width + 2), x, e.MarginBounds.Width / 4f - 10, TotalAmount6Height1 + 10), StrFormatNear);


                        if (TotalAmount6Height1 > TotalAmount6Height)
                            TotalAmount6Height = TotalAmount6Height1;

                        x += (TotalAmount6Height + 5);
                    }



                    // Frames everything from the Total row down to here at table width.
                    float BoxHeight = x - LinePrintY;
                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, LinePrintY, totalwidth, BoxHeight);

                    // w == 0 shows the amount in words, and its space is kept even when
                    // TotalPaymentWords is empty. Otherwise only a 10 gap is left.
                    if (w == 0)
                    {
                        float amtinwordsHeight = e.Graphics.MeasureString("Amount (In Words):  " + TotalPaymentWords, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;

                        if (TotalPaymentWords != "")
                        {
                            e.Graphics.DrawString("Amount (In Words):  " + TotalPaymentWords, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, x, e.MarginBounds.Width, amtinwordsHeight + 10), StrFormatNear);
                        }


                        x += amtinwordsHeight + 10;
                    }
                    else
                    {
                        x = x + 10;
                    }



                    // The remarks height plus 50 is added to x whether or not the remarks are
                    // shown, which sets the gap above the signature lines.
                    float RemarksHeight = e.Graphics.MeasureString(RemarksLabel + " :" + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;


                    if (remarks == 0)
                    {
                        if (Remarks != "")
                            e.Graphics.DrawString(RemarksLabel + " :" + Remarks, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, x, e.MarginBounds.Width, RemarksHeight + 10), StrFormatNear);
                    }

                    x = x + RemarksHeight + 50;

                    // The receiver signature sits at the left margin. The authorized signature is
                    // placed at the right margin minus its measured width.
                    float AuthorizedSignWidth = e.Graphics.MeasureString(AuthorizedSign, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Width;
                    float ReceiversSignHeight = e.Graphics.MeasureString(ReceiverSign, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Height;
                    float AuthorizedSignHeight = e.Graphics.MeasureString(AuthorizedSign, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Height;

                    e.Graphics.DrawString(ReceiverSign, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, x, e.MarginBounds.Width / 2f, ReceiversSignHeight + 10), StrFormatNear);
                    e.Graphics.DrawString(AuthorizedSign, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - AuthorizedSignWidth, x, e.MarginBounds.Width / 2f, AuthorizedSignHeight + 10), StrFormatNear);



                    DrawFooter(e, RowsPerPage);

                }

                // Reached only after the totals have been drawn, so this ends the document.
                e.HasMorePages = false;

            }


            catch (NullReferenceException Ex)
            {
                // A NullReferenceException while drawing gets this fixed message; other exceptions
                // show their own message. Drawing on this page stops where the exception occurred.
                MessageBox.Show("Data Values are not Proper");
            }
            catch (Exception exc)
            {

                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion
        }



        #endregion

        #region Print Footer
        /// <summary>
        /// Increments PageNum and draws "Page N" 5 below the bottom margin. The x position is the
        /// left margin plus half of the margin width left over after the width of the page number
        /// alone. For example, a left margin of 100, a width of 650 and a number 8 wide give 100 +
        /// 321 = 421.
        /// </summary>
        private static void DrawFooter(System.Drawing.Printing.PrintPageEventArgs e, int RowsPerPage)
        {
            PageNum++;
            string PageString = "Page " + PageNum;

            // Center
            e.Graphics.DrawString(PageString, dgv.Font, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(PageNum.ToString(), dgv.Font, e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 5);

        }
        #endregion



    }
}
