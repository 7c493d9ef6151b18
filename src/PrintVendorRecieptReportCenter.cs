/*
 * Prints vendor payment receipts through System.Drawing.Printing in two forms: an invoice-wise
 * receipt, whose payment rows come from the VendorPaymentsInvoicePayment table and can run over
 * several pages, and a one-page receipt for a payment made without invoice reference. Each public
 * entry point copies its arguments into static fields and hooks its own BeginPrint and PrintPage
 * handlers to a new document. It then shows a page-setup dialog and a preview, calls Print when
 * the preview returns OK, and unhooks the handlers. The page handlers receive only the event
 * arguments, so they read everything else from those static fields, the PrintLayout table and
 * MyFunctions.PrintLayout. The static counters State, FirstPage and PageNum carry progress from
 * one page event to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
namespace TaldeVio
{
    /// <summary>
    /// Every member is static, so each call of an entry point replaces the values used by the
    /// previous job, and the page handlers always draw whatever the fields hold when the page event
    /// fires.
    /// </summary>
    class PrintVendorRecieptReportCenter
    {
        /// <summary>
        /// These fields carry receipt text from the entry points to the page handlers. An empty
        /// string means "leave this part out", because most drawing blocks test for "" before they
        /// draw.
        /// </summary>
        private static string PrintTitle = "";
        private static string Company = "";
        private static string SubTitle = "";
        private static string Registration = "";
        private static string Address = "";
        private static string CurrentDate = "";
        private static string CompanyLogo = "";
        private static string DocNumber = "";
        private static string DocTitle = "";
        private static string BankDetail = "";
        private static string ClientSoldToTitle = "";
        private static string ClientShipToTitle = "";
        private static string ClientSoldToAddress = "";
        private static string ClientShipToAddress = "";
        /// <summary>
        /// Text shown in a bordered box near the end of the receipt. When it is empty, the box is
        /// skipped and, in the invoice-wise form, it adds no height to ClosingHeight.
        /// </summary>
        private static string Canceled = "";
        private static string CancelDate = "";
        /// <summary>
        /// In the invoice-wise form this is drawn as the advance-payment amount in the totals box.
        /// In the no-invoice form it is the sum quoted in the acknowledgement sentence.
        /// </summary>
        private static string SumWithoutInv = "";
        private static string Remarks = "";
        /// <summary>
        /// The no-invoice entry point stores the payment mode here, and its page handler compares
        /// it with "Cheque" to decide whether to print cheque details.
        /// </summary>
        private static string GrandTotal = "";
        private static string AmountinWords = "";
        private static string Reference = "";
        /// <summary>
        /// "0" until the invoice-wise header has been drawn, then "1", so continuation pages start
        /// their table at the top margin without repeating the heading. BeginPrint resets it to
        /// "0".
        /// </summary>
        public static string FirstPage = "0";
        /// <summary>
        /// Incremented each time a page number is drawn, so it equals the number of the page being
        /// finished.
        /// </summary>
        public static int PageNum = 0;
        /// <summary>
        /// Index of the next payment row still to be printed. It survives between PrintPage events
        /// so that a continuation page resumes where the previous page stopped.
        /// </summary>
        public static int State = 0;
        /// <summary>
        /// Cheque fields, filled only by the no-invoice entry point and printed only when the
        /// payment mode is "Cheque".
        /// </summary>
        public static string CheckDate = "";
        public static string CheckNo = "";
        public static string AccountNo1 = "";
        public static string Branch1 = "";
        public static string BankName1 = "";
        /// <summary>
        /// Set by both entry points before any page renders. The invoice-wise page handler fetches
        /// its own connection string instead of reading this field.
        /// </summary>
        public static string connectionString = "";

        /// <summary>
        /// StrFormat is built in BeginPrint. The other formats are rebuilt at the start of every
        /// page by the page handlers.
        /// </summary>
        static StringFormat StrFormat;
        static StringFormat StrFormatNear;
        static StringFormat StrFormatNearTop;
        static StringFormat StrFormatCenter;
        static StringFormat StrFormatFar;
        /// <summary>
        /// Points to one of the formats above, chosen from the layout name. When the layout name
        /// matches none of the four known values, it keeps whatever it held from an earlier page or
        /// job.
        /// </summary>
        static StringFormat Heading_layout;
        /// <summary>
        /// Extra width, in hundredths of an inch, added to some full-width boxes in landscape. Only
        /// the invoice-wise path sets it.
        /// </summary>
        public static float RightMargin = 0;
        public static PrintPreviewDialog ppvw;
        /// <summary>
        /// Entry point for the invoice-wise receipt. It stores the arguments, lets the user pick
        /// page settings and preview the result, and prints on confirmation. Any exception thrown
        /// here is shown in an error box instead of being passed to the caller.
        /// </summary>
        public static void Print_WithoutDataGridView(string CompanyName, string CompSubTitle, string CompAddressDetails, string CompBankDetails, string SoldToTitle, string ShipToTitle, string CompClientSoldToAddress, string CompClientShipToAddress, string DocNo, string Title, string curDate, string CompRegistration, string Logo, string SumWithoutInvo, string Comment, string GrandTotalAmt, string cancel, string AmountWords, string ReferenceNo, string CancalDate)
        {
            // The document and print controller come from PrintDocumentClasses and are replaced on
            // each call, so no handlers carry over from an earlier job.
            PrintDocumentClasses.MyPrintDocument pd = new PrintDocumentClasses.MyPrintDocument();
            System.Drawing.Printing.PrintController PC = new PrintDocumentClasses.MyPrintController();
            pd.PrintController = PC;
            try
            {
                #region Assign Values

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
                SumWithoutInv = SumWithoutInvo;
                Remarks = Comment;
                GrandTotal = GrandTotalAmt;
                Canceled = cancel;
                AmountinWords = AmountWords;
                Reference = ReferenceNo;


                #endregion

                // The page-setup dialog edits pd's own settings, so the margins chosen here are
                // the MarginBounds the page handler lays out against.
                PageSetupDialog PG=new PageSetupDialog();
                PG.Document=pd ;
                // Handlers are attached before any dialog appears, and every exit path below
                // detaches them again.
                pd.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                pd.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
                if (PG.ShowDialog() != DialogResult.OK)
                {
                    // Removing with a new delegate works because delegates for the same static
                    // method compare equal.
                    pd.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    pd.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }

                // Looks up the connection string once per job and stores it in the shared field.
                ConectionString con = new ConectionString();
                connectionString = con.ConnString();

                // Landscape adds 2 units to the width of the document-title banner and the totals
                // box. Portrait adds nothing.
                if (PG.PageSettings.Landscape == true)
                {
                    RightMargin = 2;
                }
                else
                {
                    RightMargin = 0;
                }
                // Resets the page counter before the preview renders. BeginPrint resets it again
                // for each rendering.
                PageNum = 0;
                int Width = PG.PageSettings.PaperSize.Width;
                int Height = PG.PageSettings.PaperSize.Height;

                // Showing the preview renders the whole document, which raises BeginPrint and
                // every PrintPage event. That is why the counters must be reset in BeginPrint
                // rather than only here.
                ppvw = new PrintPreviewDialog();



                ppvw.Document = pd;

                if (ppvw.ShowDialog () != DialogResult.OK)
                {
                    pd.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    pd.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }



                // Renders the document a second time for the printer. BeginPrint runs again first,
                // so State, FirstPage and PageNum start from zero once more.
                pd.Print();

                pd.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                pd.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs before the first page of each rendering, both in the preview and in the real print.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                #region StringFormat
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                #endregion
                // Without this reset, the print after a preview would start with State past the
                // last row and FirstPage already "1", so it would print no heading and no payment
                // rows.
                FirstPage = "0";
                PageNum = 0;
                State = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws one page of the invoice-wise receipt. The first page gets the full heading, each
        /// page gets the bank-detail and address footer and as many payment rows as fit, and the
        /// totals, remarks and signature section goes on the page where it fits. Setting
        /// e.HasMorePages to true asks for another call, which continues from State.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Flags from the PrintLayout table. A non-zero PurFrom hides the sold-to block,
            // PurVendor hides the ship-to block and PurRemarks hides the remarks. All three
            // default to 0, which means show.
            int PurFrom=0, PurVendor = 0, PurRemarks = 0;

            // This database access sits outside the try block. A failure here leaves the handler
            // without the error box used further down.
            ConectionString con = new ConectionString();
            string connect1 = "";
            connect1 = con.ConnString();

            OleDbConnection conn4 = new OleDbConnection(connect1);
            conn4.Open();

            // Only the first row of PrintLayout is read, and only for documents titled exactly
            // "Vendor Payment Details". Any other title keeps all three flags at 0.
            string sql4 = "SELECT * FROM PrintLayout";
            OleDbCommand dcmd4 = new OleDbCommand(sql4, conn4);
            dcmd4.Connection = conn4;
            OleDbDataReader drow4 = dcmd4.ExecuteReader();

            string Title2 = "Vendor Payment Details";

            if (DocTitle == Title2)
            {
                if (drow4.Read())
                {
                    PurFrom = Convert.ToInt32(drow4["PurFrom"]);
                    PurVendor = Convert.ToInt32(drow4["PurVendor"]);
                    PurRemarks = Convert.ToInt32(drow4["PurRemarks"]);
                }
            }
            // The reader and connection are released before any drawing starts. The payment query
            // later opens a second connection.
            drow4.Close();
            drow4.Dispose();
            conn4.Close();
            conn4.Dispose();

            #region Remarks

            // Heights measured before drawing are used to reserve space. This one, plus 20 for
            // padding, feeds ClosingHeight. It stays 0 when there are no remarks.
            float Remarks_size = 0;
            if (Remarks != "")
            {
                SizeF Remarkssize = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                Remarks_size = Remarkssize.Height + 20;
            }
            #endregion

            #region Amount In Words

            // Always measured, even when the amount in words is empty, because the closing section
            // always moves down by this text's height.
            SizeF AmountInWordsSize = e.Graphics.MeasureString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
            float Deposit = AmountInWordsSize.Height + 20;

            #endregion

            #region Company Address

            // The address height is estimated as (measured width / margin width) x measured
            // height. For example, a one-line address measuring 325 by 13 inside a 650-wide margin
            // gives 0.5 x 13 = 6.5, and a wrapped address measuring 640 by 26 gives about 25.6.
            SizeF CompAddressSize = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
            float CompAddress_width = CompAddressSize.Width;
            SizeF CompAddressheight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
            float CompAddress_height = CompAddressheight.Height;
            float Width = e.MarginBounds.Width;
            float CompAddressPer = CompAddress_width / Width;
            float CompAddressHeight = CompAddressPer * CompAddress_height;

            #endregion

            #region Bank Details

            // Uses the same width-ratio estimate as the address, and is 0 when there are no bank
            // details.
            float BankDetailHeight = 0;
            if (BankDetail != "")
            {
                SizeF CompBankDetailsSize = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                float CompBankDetail_width = CompBankDetailsSize.Width;
                SizeF CompBankDetailheight = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                float CompBankDetail_height = CompBankDetailheight.Height;
                float CompBankDetailWidth = e.MarginBounds.Width;
                float CompBankDetailPer = CompBankDetail_width / CompBankDetailWidth;
                BankDetailHeight = CompBankDetailPer * CompBankDetail_height;
            }
            #endregion


            #region Sum Without Invoice
            // Measured at a quarter of the margin width, the width the advance amount occupies in
            // the totals box.
            float SumWithoutInvHeight = 0;
            if (SumWithoutInv != "")
            {
                SizeF SumWithoutInvheight = e.Graphics.MeasureString(SumWithoutInv, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width / 4);
                SumWithoutInvHeight = SumWithoutInvheight.Height;
            }
            #endregion

            #region Cancled Height

            // Measured in 12-point text at a third of the margin width, plus 10 for the box
            // padding.
            float CanceledHeight = 0;
            if (Canceled != "")
            {
                SizeF Canceledheight = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3);
                CanceledHeight = Canceledheight.Height + 10;
            }

            #endregion

            #region Height & Width
            // ClosingHeight is the space the totals, words, cancel box, remarks and signatures
            // need. FooterHeight is the space kept free at the bottom. For example, with no
            // remarks or cancel text, a 14-high words line, a 6.5 address and no bank or advance
            // text, ClosingHeight = 0 + 34 + 0 + 100 = 134 and FooterHeight = 6.5 + 0 + 0 + 40 =
            // 46.5.
            float ClosingHeight = Remarks_size + Deposit + CanceledHeight + 100;
            float FooterHeight = CompAddressHeight + BankDetailHeight + SumWithoutInvHeight + 40;
            #endregion

            #region StringFormat
            try
            {
                // Near-centre, near-top, centred and far formats all trim with an ellipsis, so
                // text that overflows its rectangle is cut instead of spilling over.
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
                string LayoutName;
                // The layout name is read fresh on every page, so it also decides the logo
                // position and where the company address goes.
                LayoutName = MyFunctions.PrintLayout;


                // Centered centres the heading lines. Left1, Left2 and Window all align them to
                // the left.
                if (LayoutName == "Centered")
                {
                    Heading_layout = StrFormatCenter;
                }
                else if (LayoutName == "Left1")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (LayoutName == "Left2")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (LayoutName == "Window")
                {
                    Heading_layout = StrFormatNear;
                }
                Pen blackPen = new Pen(Brushes.Black, 1);

                #endregion

                #region Margin

                // topMargin is the running vertical cursor. Every block below draws at it and then
                // moves it down.
                float topMargin = e.MarginBounds.Top;
                float leftMargin = e.MarginBounds.Left;
                float rightMargin = e.MarginBounds.Right;
                float bottomMargin = e.MarginBounds.Bottom;
                float screenWidth = e.MarginBounds.Width;
                #endregion

                // The logo is drawn in an L_max by TempLogoSize box. Both start at 100, so the
                // first branch below runs with Per = 1 and keeps the box at 100 by 100.
                float L_max = 100;
                float TempLogoSize = 100;

                #region Heading

                // The heading block runs only on the first page of a rendering. It ends by setting
                // FirstPage to "1".
                if (FirstPage == "0")
                {
                    // In the Window layout the first top-margin shift makes the title, company and
                    // subtitle lines together take at least 120 units. For example, if their
                    // heights total 60, topMargin moves down by 60 so that they end 120 below the
                    // margin top.
                    if (LayoutName == "Window")
                    {
                        float PTitleHeight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float CompTitleHeight = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float SubTitleTextHeight = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                        if (topMargin + PTitleHeight + CompTitleHeight + SubTitleTextHeight < topMargin + 120)
                        {
                            topMargin = topMargin + 120 - (PTitleHeight + CompTitleHeight + SubTitleTextHeight);
                        }
                    }

                    // Traced with the starting values, Per = 100 / 100 = 1, TempLogoSize = 100,
                    // L_max = 100, PerSubs = 0 and L_max = 100 - 0 = 100.
                    if (CompanyLogo != "")
                    {
                        float Per = 0;
                        float Per1 = 0;
                        if (TempLogoSize >= L_max)
                        {
                            Per = TempLogoSize / L_max;
                            TempLogoSize = 100;
                            L_max = (TempLogoSize * Per);
                            float PerSubs = L_max - 100;
                            L_max = (100 - PerSubs);
                        }
                        else
                        {
                            Per1 = L_max / TempLogoSize;
                            TempLogoSize = 100;
                            L_max = (TempLogoSize * Per1);
                        }

                        // Centered places the logo at the horizontal middle of the margin, and
                        // Left1 and Left2 place it at the left margin. Window defers the logo
                        // until after the rule line, where it goes to the right.
                        if (LayoutName != "Window")
                        {
                            if (LayoutName == "Centered")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + screenWidth / 2 - L_max / 2, topMargin, L_max, TempLogoSize);
                            }
                            else if (LayoutName == "Left1" || LayoutName == "Left2")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin, topMargin, L_max, TempLogoSize);
                            }
                            // After a Centered, Left1 or Left2 logo, the cursor restarts at margin
                            // top plus the logo height. This also discards any shift made for the
                            // Window layout.
                            topMargin = e.MarginBounds.Top + TempLogoSize;
                        }
                    }

                    // The rectangle height uses the same width-ratio estimate as the address, plus
                    // 15, and the cursor advances by the same amount.
                    if (PrintTitle != "")
                    {
                        SizeF PTitle_size = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float CopyDuplcate_Width = PTitle_size.Width;
                        SizeF PTitle_height = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float CopyDuplcate_height = PTitle_height.Height;
                        float CopyDuplcate_screenWidth = e.MarginBounds.Width;
                        float CopyDuplcate_Per = CopyDuplcate_Width / CopyDuplcate_screenWidth;
                        float CopyDuplcateHeight = CopyDuplcate_Per * CopyDuplcate_height;

                        e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, CopyDuplcateHeight + 15), Heading_layout);
                        topMargin = topMargin + CopyDuplcateHeight + 15;
                    }

                    // The company name is drawn in 14-point bold with the chosen heading
                    // alignment. Space is reserved with the width-ratio estimate plus 15.
                    if (Company != "")
                    {
                        SizeF Comp_size = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float Comp_Width = Comp_size.Width;
                        SizeF Comp_height = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float Comp_height1 = Comp_height.Height;
                        float Comp_screenWidth = e.MarginBounds.Width;
                        float Comp_Per = Comp_Width / Comp_screenWidth;
                        float CompHeight = Comp_Per * Comp_height1;

                        e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, CompHeight + 15), Heading_layout);
                        topMargin = topMargin + CompHeight + 15;
                    }
                    // The subtitle rectangle adds 15 to the estimate, but the cursor advances by
                    // 20, which leaves a 5-unit gap before the next block.
                    if (SubTitle != "")
                    {
                        SizeF SubTitle_size = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                        float CommercialOfferTitle_Width = SubTitle_size.Width;
                        SizeF SubTitle_height = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                        float SubTitle_height1 = SubTitle_height.Height;
                        float CommercialOfferTitle_screenWidth = e.MarginBounds.Width;
                        float CommercialOfferTitle_Per = CommercialOfferTitle_Width / CommercialOfferTitle_screenWidth;
                        float SubTitleHeight = CommercialOfferTitle_Per * SubTitle_height1;

                        e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, SubTitleHeight + 15), Heading_layout);
                        topMargin = topMargin + SubTitleHeight + 20;

                    }
                    // Only Left2 prints the company address at the top. The footer further down
                    // skips the address for Left2, so it appears only once.
                    if (LayoutName == "Left2")
                    {
                        if (Address != "")
                        {

                            SizeF CompAddress_size = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                            float CompAdd_width = CompAddress_size.Width;
                            SizeF CompAddress_height1 = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                            float CompAdd_height = CompAddress_height1.Height;
                            float CompAdd_screenWidth = e.MarginBounds.Width;
                            float CompAdd_Per = CompAdd_width / CompAdd_screenWidth;
                            CompAddressHeight = CompAdd_Per * CompAdd_height;

                            e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, CompAddressHeight), StrFormatNear);
                            topMargin = topMargin + CompAddressHeight + 3;

                        }
                    }

                    // A full-width rule closes the heading, and the content below starts 15 units
                    // lower.
                    e.Graphics.DrawLine(blackPen, leftMargin, topMargin, screenWidth + leftMargin, topMargin);
                    topMargin = topMargin + 15;

                    // With the cursor 15 below the rule, the logo's top lands 105 above the rule
                    // and its bottom 5 above it, at the right edge of the heading area.
                    if (LayoutName == "Window")
                    {

                        if (CompanyLogo != "")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + screenWidth - L_max, topMargin - 120, L_max, TempLogoSize);
                            topMargin = topMargin + 10;

                        }
                    }

                    // Both address boxes wrap text at a third of the width less 15. The taller of
                    // the two sets one shared height, so the three boxes stay level.
                    SizeF compsize = e.Graphics.MeasureString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15);
                    float temphsize = compsize.Height;

                    SizeF compsize1 = e.Graphics.MeasureString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15);
                    float temphsize1 = compsize1.Height;


                    float temph = 0;
                    if (temphsize > temphsize1)
                    {
                        temph = temphsize;
                    }
                    else
                    {
                        temph = temphsize1;
                    }

                    // Boxes are at least 70 + 20 = 90 units tall, even when the addresses are
                    // short or empty.
                    if (temph < 70)
                    {
                        temph = 70;
                    }

                    // The sold-to title sits over the left third. The ship-to title sits over the
                    // middle third, 15 units right of the third boundary.
                    if (PurFrom == 0)
                    {
                        e.Graphics.DrawString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);

                    }

                    if (PurVendor == 0)
                    {
                        e.Graphics.DrawString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 15, topMargin, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                    }

                    // The cursor always moves down by the sold-to title's height, whether or not
                    // that title was drawn.
                    float TRTitleHeight = topMargin;


                    SizeF Tit = e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width);
                    topMargin = TRTitleHeight + Tit.Height;



                    // When the sold-to block is hidden, the cursor moves down once more by the
                    // ship-to title's height.
                    if (PurFrom != 0)
                    {
                        float TRTitleHeight1 = topMargin;
                        SizeF Tit1 = e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width);
                        topMargin = TRTitleHeight1 + Tit1.Height;
                    }

                    // Box 1 spans left to left + w/3 - 5, and box 2 spans left + w/3 + 5 to left +
                    // 2w/3, where w is the margin width. This leaves a 10-unit gap between them.
                    // Text is inset by 5 on each side.
                    if (PurFrom == 0)
                    {
                        e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 3f - 5, temph + 20);
                        e.Graphics.DrawString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, topMargin + 5, e.MarginBounds.Width / 3f - 15, temph + 15), StrFormatNearTop);
                    }


                    if (PurVendor == 0)
                    {
                        e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f + 5, topMargin, e.MarginBounds.Width / 3f - 5, temph + 20);
                        e.Graphics.DrawString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 10, topMargin + 5, e.MarginBounds.Width / 3f - 15, temph + 15), StrFormatNearTop);
                    }
                    // The date box is always drawn. It runs from left + 2w/3 + 10 for w/3 - 10, so
                    // its right edge meets the right margin exactly.
                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 10, topMargin, e.MarginBounds.Width / 3f - 10, temph + 20);


                    // There are four text variants. The registration line appears only when
                    // Registration is non-empty, and the cancellation line only when CancelDate is
                    // non-empty. Date and payment number always appear.
                    if (Registration != "")
                    {
                        if (CancelDate != "")
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nPayment No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                        }
                        else
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nPayment No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                        }
                    }
                    else
                    {
                        if (CancelDate != "")
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nPayment No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                        }
                        else
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nPayment No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                        }
                    }
                    // The cursor advances by at least 170 + 30 = 200, even though the boxes may be
                    // only 90 tall. For example, with 40-high addresses, temph becomes 70 for the
                    // boxes and then 170, so the next block starts 200 below the box tops.
                    if (temph < 170)
                    {
                        temph = 170;
                    }
                    topMargin = topMargin + temph + 30;



                    // The document title is drawn in a bordered banner 4 units taller than the
                    // text. The banner is widened by RightMargin in landscape.
                    SizeF tempsize3 = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                    float rowH = tempsize3.Height + 4;
                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, topMargin, e.MarginBounds.Width + RightMargin, rowH);


                    e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, rowH), StrFormatCenter);
                    float CheckTitleHeight = topMargin;


                    SizeF tempsize4 = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                    // The cursor moves to banner top + text height + 5, which is 1 unit below the
                    // banner's bottom edge.
                    topMargin = CheckTitleHeight + tempsize4.Height + 5;

                    // Marks the heading as done, so pages requested later by HasMorePages go
                    // straight to the table.
                    FirstPage = "1";
                }
                #endregion

                #region Bank Details

                // Bank details and the address footer are drawn on every page, anchored to the
                // bottom margin rather than to the cursor. Bank details sit just above the address
                // line.
                SizeF CompBankDetailsSize1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                float CompBankDetail_width1 = CompBankDetailsSize1.Width;
                SizeF CompBankDetailheight1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                float CompBankDetail_height1 = CompBankDetailheight1.Height;
                float CompBankDetailWidth1 = e.MarginBounds.Width;
                float CompBankDetailPer1 = CompBankDetail_width1 / CompBankDetailWidth1;
                float BankDetailHeight1 = CompBankDetailPer1 * CompBankDetail_height1;

                e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + BankDetailHeight1 + 40), e.MarginBounds.Width, BankDetailHeight1 + 10), Heading_layout);

                #endregion

                #region Footer Address

                // The footer rule sits CompAddressHeight + 25 above the bottom margin, and the
                // address is drawn 5 units below it.
                e.Graphics.DrawLine(blackPen, leftMargin, bottomMargin - (CompAddressHeight + 25), screenWidth + leftMargin, bottomMargin - (CompAddressHeight + 25));
                if (LayoutName != "Left2")
                {
                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + 20), e.MarginBounds.Width, CompAddressHeight + 10), Heading_layout);

                }
                #endregion

                #region Invoice Payments

                // All payment rows for this receipt number are fetched again on every page. Only
                // the rows from State onward are drawn.
                OleDbConnection conn3 = new OleDbConnection(connect1);
                conn3.Open();

                string sql3 = "SELECT * FROM VendorPaymentsInvoicePayment WHERE ReceiptNo=?";
                OleDbDataAdapter da3 = new OleDbDataAdapter(sql3, conn3);
                // A null receipt number is sent as DBNull, which matches no rows and prints an empty
                // table.
                da3.SelectCommand.Parameters.AddWithValue("@ReceiptNo", (object)DocNumber ?? DBNull.Value);
                DataSet ds = new DataSet();
                da3.Fill(ds);
                DataTable dt = ds.Tables[0];

                // ColWidth comes from integer division of the margin width. For example, a width
                // of 650 gives 162, and the columns then span 0-162, 162-326 (162 + 2), 326-488
                // and 488-650, which fills the margin exactly.
                Font TableFont = new Font("Verdana", 9, FontStyle.Regular);
                float ColWidth = e.MarginBounds.Width / 4;
                float ColOffset = 0;
                float ColLeft = e.MarginBounds.Left;

                // The header row is measured from the "Payment Mode" label at a quarter width less
                // 5, plus 5 for padding.
                SizeF HeaderSize = e.Graphics.MeasureString("Payment Mode", TableFont, e.MarginBounds.Width / 4 - 5);
                float HeaderHeight = HeaderSize.Height + 5;

                // The grey header row is drawn only while rows remain. The 27-unit minimum is
                // applied only here.
                if (State < dt.Rows.Count)
                {
                    if (HeaderHeight < 27)
                    {
                        HeaderHeight = 27;
                    }
                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)ColLeft, (int)topMargin, (int)ColWidth, (int)HeaderHeight));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)ColLeft, (int)topMargin, (int)ColWidth, (int)HeaderHeight));
                    e.Graphics.DrawString("P. Invoice No.", TableFont, new SolidBrush(Color.Black), new RectangleF((int)ColLeft, topMargin, (int)ColWidth, HeaderHeight), StrFormatCenter);
                    ColOffset = ColWidth;

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth + 2, (int)HeaderHeight));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth + 2, (int)HeaderHeight));
                    e.Graphics.DrawString("Payment Mode", TableFont, new SolidBrush(Color.Black), new RectangleF((int)(ColLeft + ColOffset), topMargin, (int)ColWidth + 2, HeaderHeight), StrFormatCenter);
                    ColOffset = ColOffset + ColWidth + 2;

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth, (int)HeaderHeight));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth, (int)HeaderHeight));
                    e.Graphics.DrawString("Amount", TableFont, new SolidBrush(Color.Black), new RectangleF((int)(ColLeft + ColOffset), topMargin, (int)ColWidth, HeaderHeight), StrFormatCenter);
                    ColOffset += ColWidth;

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth, (int)HeaderHeight));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth, (int)HeaderHeight));
                    e.Graphics.DrawString("Balance", TableFont, new SolidBrush(Color.Black), new RectangleF((int)(ColLeft + ColOffset), topMargin, (int)ColWidth, HeaderHeight), StrFormatCenter);
                }
                // When no rows remain, the header is not drawn, but its measured height (without
                // the 27 minimum) still moves the cursor down.
                topMargin += HeaderHeight;

                // Starts at State, so a continuation page resumes at the first row the previous
                // page could not fit.
                for (int RowIndex = State; RowIndex < dt.Rows.Count; RowIndex++)
                {
                    DataRow row = dt.Rows[RowIndex];
                    string InvoiceNo = row["InvoiceNo"].ToString();
                    string PaymentOption = row["PaymentOption"].ToString();
                    // The "0,0.00" pattern gives group separators and two decimals in the current
                    // culture. For example, 1234.5 prints as 1,234.50, and 5 prints as 05.00
                    // because two integer digits are required.
                    string PaidAmount = string.Format("{0:0,0.00}", row["PaidAmount"]);
                    string BalanceAmount = string.Format("{0:0,0.00}", row["BalanceAmount"]);

                    // Each cell is measured at a quarter width less 5, plus 10 for padding. The
                    // invoice number is not measured, so only these three cells set the row
                    // height.
                    float OptionHeight = e.Graphics.MeasureString(PaymentOption, TableFont, e.MarginBounds.Width / 4 - 5).Height + 10;
                    float PaidHeight = e.Graphics.MeasureString(PaidAmount, TableFont, e.MarginBounds.Width / 4 - 5).Height + 10;
                    float BalanceHeight = e.Graphics.MeasureString(BalanceAmount, TableFont, e.MarginBounds.Width / 4 - 5).Height + 10;

                    float RowHeight = 0;
                    ColLeft = e.MarginBounds.Left;
                    // A height is chosen only when it is strictly the largest of the three. When
                    // two heights tie for largest, RowHeight stays 0 and the 27-unit minimum below
                    // applies.
                    if (OptionHeight > PaidHeight && OptionHeight > BalanceHeight)
                    {
                        RowHeight = OptionHeight;
                    }
                    else if (PaidHeight > OptionHeight && PaidHeight > BalanceHeight)
                    {
                        RowHeight = PaidHeight;
                    }
                    else if (BalanceHeight > OptionHeight && BalanceHeight > PaidHeight)
                    {
                        RowHeight = BalanceHeight;
                    }
                    if (RowHeight < 27)
                    {
                        RowHeight = 27;
                    }

                    // When the row plus the reserved footer would reach the bottom margin, the
                    // page ends here. State is not advanced, so the same row is drawn first on the
                    // next page.
                    if (topMargin + RowHeight + FooterHeight >= e.MarginBounds.Bottom)
                    {
                        conn3.Close();
                        conn3.Dispose();
                        e.HasMorePages = true;
                        return;
                    }
                    // State advances only after the row has been confirmed to fit.
                    State++;

                    // Cells reuse the header's column positions. Payment mode is left-aligned, and
                    // amounts are right-aligned with the far format.
                    ColOffset = ColWidth;
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)ColLeft, (int)topMargin, (int)ColWidth, (int)RowHeight));
                    e.Graphics.DrawString(InvoiceNo, TableFont, new SolidBrush(Color.Black), new RectangleF((int)ColLeft, topMargin, (int)ColWidth, RowHeight), StrFormatCenter);

                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth + 2, (int)RowHeight));
                    e.Graphics.DrawString(PaymentOption, TableFont, new SolidBrush(Color.Black), new RectangleF((int)(ColLeft + ColOffset), topMargin, (int)ColWidth + 2, RowHeight), StrFormatNear);
                    ColOffset = ColOffset + ColWidth + 2;

                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth, (int)RowHeight));
                    e.Graphics.DrawString(PaidAmount, TableFont, new SolidBrush(Color.Black), new RectangleF((int)(ColLeft + ColOffset), topMargin, (int)ColWidth, RowHeight), StrFormatFar);
                    ColOffset += ColWidth;

                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(ColLeft + ColOffset), (int)topMargin, (int)ColWidth, (int)RowHeight));
                    e.Graphics.DrawString(BalanceAmount, TableFont, new SolidBrush(Color.Black), new RectangleF((int)(ColLeft + ColOffset), topMargin, (int)ColWidth, RowHeight), StrFormatFar);

                    topMargin += RowHeight;
                }
                conn3.Close();
                conn3.Dispose();

                #endregion

                // When the space left above the footer is smaller than ClosingHeight, this page
                // ends with only its number. On the next page the loop finds no rows left, and the
                // closing section is drawn there.
                if (e.MarginBounds.Bottom - (FooterHeight + topMargin) < ClosingHeight)
                {
                    DrawAnotherFooter(e, 1);
                    e.HasMorePages = true;
                    return;
                }

                // The closing section holds the totals box, the amount in words, the cancel box,
                // the remarks and the signature captions. It is followed by the page number.
                if (e.MarginBounds.Bottom - (FooterHeight + topMargin) > ClosingHeight)
                {
                    Pen TotalPen = new Pen(Brushes.Black, 1);

                    // The bank details and address are redrawn here only when the cursor is still
                    // exactly at the top margin.
                    if (topMargin == e.MarginBounds.Top)
                    {
                        e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + BankDetailHeight1 + 40), e.MarginBounds.Width, BankDetailHeight1 + 10), Heading_layout);
                        e.Graphics.DrawLine(TotalPen, e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + 25), e.MarginBounds.Width + e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + 25));
                        e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + 20), e.MarginBounds.Width, CompAddressHeight + 10), StrFormatNear);
                    }

                    // Marks where the totals box starts. Its border is drawn after the advance and
                    // grand-total lines, once their height is known.
                    float TotalBoxTop = topMargin;

                    #region Advance Payment

                    // The advance label goes at the half-width mark. A full-width line is drawn
                    // under it, and the amount is right-aligned above that line by subtracting its
                    // measured width from the right margin.
                    if (SumWithoutInv != "")
                    {
                        SizeF SumSize = e.Graphics.MeasureString(SumWithoutInv, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10);
                        float SumWidth = SumSize.Width;
                        SizeF AdvanceSize = e.Graphics.MeasureString("Amount\n(Advance Payment)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10);
                        float AdvanceHeight = AdvanceSize.Height;
                        SizeF SumSize1 = e.Graphics.MeasureString(SumWithoutInv, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10);
                        float SumHeight = SumSize1.Height;

                        e.Graphics.DrawString("Amount\n(Advance Payment)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, topMargin, e.MarginBounds.Width / 4f + 10, AdvanceHeight + 10), StrFormatNear);
                        topMargin = topMargin + AdvanceHeight + 5;
                        e.Graphics.DrawLine(TotalPen, e.MarginBounds.Left, topMargin, e.MarginBounds.Left + e.MarginBounds.Width + RightMargin, topMargin);
                        topMargin++;
                        // The y position topMargin - (SumHeight + 7) puts the amount back up in
                        // the label's band, just above the line drawn a moment ago.
                        e.Graphics.DrawString(SumWithoutInv, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - SumWidth, topMargin - (SumHeight + 7), e.MarginBounds.Width / 4f - 10, SumHeight + 10), StrFormatNear);
                    }

                    #endregion

                    #region Grand Total

                    // The grand-total label sits at the half-width mark. The value is
                    // right-aligned by its measured width, measured at half the margin width.
                    SizeF GrandTotalSize = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2);
                    float GrandTotalWidth = GrandTotalSize.Width;
                    SizeF GrandTotalTitleSize = e.Graphics.MeasureString("Grand Total", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 3 - 20);
                    float GrandTotalTitleHeight = GrandTotalTitleSize.Height;
                    SizeF GrandTotalSize1 = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2);
                    float GrandTotalHeight = GrandTotalSize1.Height;

                    e.Graphics.DrawString("Grand Total", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 2f, topMargin, e.MarginBounds.Width / 4f, GrandTotalTitleHeight + 10), StrFormatNear);
                    e.Graphics.DrawString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - GrandTotalWidth, topMargin, e.MarginBounds.Width / 4f, GrandTotalHeight + 10), StrFormatNear);
                    topMargin = topMargin + GrandTotalHeight + 5;

                    // The totals border spans from TotalBoxTop to the current cursor, at full
                    // width plus RightMargin.
                    float TotalBoxHeight = topMargin - TotalBoxTop;
                    e.Graphics.DrawRectangle(TotalPen, e.MarginBounds.Left, TotalBoxTop, e.MarginBounds.Width + RightMargin, TotalBoxHeight);

                    #endregion

                    #region Amount In Words

                    // The height is added even when the text is empty, because measuring the fixed
                    // "Amount (In Words):" prefix still returns a line height.
                    SizeF WordsSize = e.Graphics.MeasureString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                    float WordsHeight = WordsSize.Height;

                    if (AmountinWords != "")
                    {
                        e.Graphics.DrawString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, WordsHeight + 10), StrFormatNear);
                    }
                    topMargin = topMargin + WordsHeight + 10;

                    #endregion

                    // Canceledh holds the measured width and Canceledh1 the height. The box is
                    // sized to the text plus 5 across and 15 down.
                    if (Canceled != "")
                    {

                        topMargin = topMargin + 10;

                        SizeF Canceledsize = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3);
                        float Canceledh = Canceledsize.Width;
                        SizeF Canceledsize1 = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3);
                        float Canceledh1 = Canceledsize1.Height;

                        e.Graphics.DrawRectangle(TotalPen, e.MarginBounds.Left, topMargin, Canceledh + 5, Canceledh1 + 15);


                        e.Graphics.DrawString(Canceled, new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, topMargin, Canceledh + 5, Canceledh1 + 15), StrFormatNear);
                        topMargin = topMargin + Canceledh1 + 10;

                    }

                    // Remarks print only when non-empty and not hidden by PurRemarks, but the
                    // cursor always moves down by their measured height plus 50, which leaves
                    // space for signing.
                    SizeF sizeRemarks1 = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                    float RemarksHeight = sizeRemarks1.Height;

                    if (Remarks != "" && PurRemarks == 0)
                    {
                        e.Graphics.DrawString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, RemarksHeight + 10), StrFormatNear);
                    }
                    topMargin = topMargin + RemarksHeight + 50;

                    // "(Authorized Signatory)" is right-aligned by subtracting its measured width
                    // from the right margin. "(Receiver Name & Sign)" starts at the left margin on
                    // the same line.
                    SizeF sizeauthSign = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20);
                    float authwidth = sizeauthSign.Width;

                    SizeF sizerctrSign1 = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2);
                    float rctrwidth1 = sizerctrSign1.Height;

                    SizeF sizeauthSign1 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20);
                    float authwidth1 = sizeauthSign1.Height;

                    e.Graphics.DrawString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 2f, rctrwidth1 + 10), StrFormatNear);
                    e.Graphics.DrawString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - authwidth, topMargin, e.MarginBounds.Width / 2f, authwidth1 + 10), StrFormatNear);

                    // The closing section ends the receipt, so HasMorePages is cleared just below.
                    DrawAnotherFooter(e, 1);
                }

                // This is also reached when the free space equals ClosingHeight exactly, in which
                // case neither block above draws anything.
                e.HasMorePages = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
        /// <summary>
        /// Increments the shared page counter and prints "Page N" just below the margin area.
        /// RowsPerPage is not read.
        /// </summary>
        private static void DrawAnotherFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            PageNum = PageNum + 1;
            // x = left + (w - width of the digits) / 2, and y = bottom margin + 5. For example, w
            // = 650 and a 7-wide "1" put the text at left + 321.5.
            e.Graphics.DrawString("Page " + PageNum.ToString(), new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(PageNum.ToString(), new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }
        /// <summary>
        /// Entry point for a one-page receipt of a payment made without invoice reference. It takes
        /// the payment mode instead of a grand total, plus optional cheque details. The dialog,
        /// preview and print steps are the same as in the invoice-wise entry point.
        /// </summary>
        public static void Print_WithoutInvoice(string CompanyName, string CompSubTitle, string CompAddressDetails, string CompBankDetails, string SoldToTitle, string ShipToTitle, string CompClientSoldToAddress, string CompClientShipToAddress, string DocNo, string Title, string curDate, string CompRegistration, string Logo, string SumWithoutInvo, string Comment, string PaymentModeAmt, string cancel, string AmountWords, string ReferenceNo, string CancalDate, string CheckDate1, string CheckNo1, string AccountNo2, string Branch2, string BankName2)
        {
            PrintDocumentClasses.MyPrintDocument pd = new PrintDocumentClasses.MyPrintDocument();
            System.Drawing.Printing.PrintController PC = new PrintDocumentClasses.MyPrintController();
            pd.PrintController = PC;
            try
            {
                #region Assign Values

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
                SumWithoutInv = SumWithoutInvo;
                Remarks = Comment;
                // The payment mode is stored in GrandTotal. The page handler writes it into the
                // acknowledgement sentence and compares it with "Cheque".
                GrandTotal = PaymentModeAmt;
                Canceled = cancel;
                AmountinWords = AmountWords;
                Reference = ReferenceNo;
                CheckDate = CheckDate1;
                CheckNo = CheckNo1;
                AccountNo1 = AccountNo2;
                Branch1 = Branch2;
                BankName1 = BankName2;

                #endregion


                PageSetupDialog PG = new PageSetupDialog();
                PG.Document = pd;
                // This path uses its own handlers. BeginPrint1 does not reset State, FirstPage or
                // PageNum.
                pd.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint1);
                pd.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage1);
                if (PG.ShowDialog() != DialogResult.OK)
                {
                    pd.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint1);
                    pd.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage1);
                    return;
                }


                // PageNum is reset here only, before the preview, because BeginPrint1 does not
                // touch it.
                PageNum = 0;
                int Width = PG.PageSettings.PaperSize.Width;
                int Height = PG.PageSettings.PaperSize.Height;


                ppvw = new PrintPreviewDialog();



                ppvw.Document = pd;

                if (ppvw.ShowDialog() != DialogResult.OK)
                {
                    pd.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint1);
                    pd.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage1);
                    return;
                }



                // Renders the single page again for the printer. The handlers are removed after it
                // returns.
                pd.Print();

                pd.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint1);
                pd.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage1);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Only StrFormat is set up here. The page handler builds its own formats on every page.
        /// </summary>
        private static void PrintDoc_BeginPrint1(object sender, PrintEventArgs e)
        {
            try
            {
                #region StringFormat
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }




        }
        /// <summary>
        /// Draws the whole no-invoice receipt on one page. It draws the heading, address boxes and
        /// title banner like the invoice-wise first page, then an acknowledgement sentence,
        /// optional cheque details, cancel text, remarks and signature captions, and always clears
        /// HasMorePages.
        /// </summary>
        private static void PrintDoc_PrintPage1(object sender, PrintPageEventArgs e)
        {


            int PurRemarks = 0;

            // The same width-ratio estimate as the invoice-wise handler. It places the footer rule
            // and address from the bottom margin.
            SizeF CompAddressSize = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
            float CompAddress_width = CompAddressSize.Width;
            SizeF CompAddressheight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
            float CompAddress_height = CompAddressheight.Height;
            float Width = e.MarginBounds.Width;
            float CompAddressPer = CompAddress_width / Width;
            float CompAddressHeight = CompAddressPer * CompAddress_height;

            float leftMargin = e.MarginBounds.Left;

            #region StringFormat
            try
            {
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
                string LayoutName;
                // The layout name sets heading alignment, logo position and whether the address
                // goes at the top (Left2) or in the footer.
                LayoutName = MyFunctions.PrintLayout;

                if (LayoutName == "Centered")
                {
                    Heading_layout = StrFormatCenter;
                }
                else if (LayoutName == "Left1")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (LayoutName == "Left2")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (LayoutName == "Window")
                {
                    Heading_layout = StrFormatNear;
                }
                Pen blackPen = new Pen(Brushes.Black, 1);
                #endregion

                #region Margin

                float topMargin = e.MarginBounds.Top;
                leftMargin = e.MarginBounds.Left;
                float rightMargin = e.MarginBounds.Right;
                float bottomMargin = e.MarginBounds.Bottom;
                float screenWidth = e.MarginBounds.Width;
                #endregion
                float L_max = 100;
                float TempLogoSize = 100;

                // These take the PurFrom and PurVendor values from PrintLayout. A non-zero value
                // hides the sold-to or ship-to block, as in the invoice-wise handler.
                int FormHeaderSequenceNo = 0;
                int HideFromAdd = 0;
                ConectionString con = new ConectionString();
                connectionString = con.ConnString();

                OleDbConnection conn2 = new OleDbConnection(connectionString);
                conn2.Open();

                string sql2 = "SELECT * FROM PrintLayout";
                OleDbCommand dcmd2 = new OleDbCommand(sql2, conn2);
                dcmd2.Connection = conn2;
                OleDbDataReader drow2 = dcmd2.ExecuteReader();

                string Title = "Vendor Payment Details";

                // As on the invoice-wise path, the flags are read only for documents titled
                // "Vendor Payment Details".
                if (DocTitle == Title)
                {
                    if (drow2.Read())
                    {
                        HideFromAdd = Convert.ToInt32(drow2["PurFrom"]);
                        FormHeaderSequenceNo = Convert.ToInt32(drow2["PurVendor"]);
                        PurRemarks = Convert.ToInt32(drow2["PurRemarks"]);

                    }
                }
                drow2.Close();
                drow2.Dispose();
                conn2.Close();
                conn2.Dispose();

                #region Company Logo

                // With both sizes starting at 100, the logo box stays 100 by 100. It is placed as
                // in the invoice-wise heading, and Window again defers the logo until after the
                // rule.
                if (CompanyLogo != "")
                {
                    float Per = 0;
                    float Per1 = 0;
                    if (TempLogoSize >= L_max)
                    {
                        Per = TempLogoSize / L_max;
                        TempLogoSize = 100;
                        L_max = (TempLogoSize * Per);
                        float PerSubs = L_max - 100;
                        L_max = (100 - PerSubs);
                    }
                    else
                    {
                        Per1 = L_max / TempLogoSize;
                        TempLogoSize = 100;
                        L_max = (TempLogoSize * Per1);
                    }
                    if (LayoutName != "Window")
                    {
                        if (LayoutName == "Centered")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + screenWidth / 2 - L_max / 2, topMargin, L_max, TempLogoSize);
                        }
                        else if (LayoutName == "Left1" || LayoutName == "Left2")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin, topMargin, L_max, TempLogoSize);
                        }
                        topMargin = e.MarginBounds.Top + TempLogoSize;

                    }
                }
                #endregion

                #region Heading

                // This handler has no FirstPage check because it always produces a single page.
                if (PrintTitle != "")
                {
                    SizeF PTitle_size = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                    float CopyDuplcate_Width = PTitle_size.Width;
                    SizeF PTitle_height = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                    float CopyDuplcate_height = PTitle_height.Height;
                    float CopyDuplcate_screenWidth = e.MarginBounds.Width;
                    float CopyDuplcate_Per = CopyDuplcate_Width / CopyDuplcate_screenWidth;
                    float CopyDuplcateHeight = CopyDuplcate_Per * CopyDuplcate_height;

                    e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, CopyDuplcateHeight + 15), Heading_layout);
                    topMargin = topMargin + CopyDuplcateHeight + 15;
                }

                if (Company != "")
                {

                    SizeF Comp_size = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                    float Comp_Width = Comp_size.Width;
                    SizeF Comp_height = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                    float Comp_height1 = Comp_height.Height;
                    float Comp_screenWidth = e.MarginBounds.Width;
                    float Comp_Per = Comp_Width / Comp_screenWidth;
                    float CompHeight = Comp_Per * Comp_height1;

                    e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, CompHeight + 15), Heading_layout);
                    topMargin = topMargin + CompHeight + 15;
                }
                if (SubTitle != "")
                {
                    SizeF SubTitle_size = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                    float CommercialOfferTitle_Width = SubTitle_size.Width;
                    SizeF SubTitle_height = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                    float SubTitle_height1 = SubTitle_height.Height;
                    float CommercialOfferTitle_screenWidth = e.MarginBounds.Width;
                    float CommercialOfferTitle_Per = CommercialOfferTitle_Width / CommercialOfferTitle_screenWidth;
                    float SubTitleHeight = CommercialOfferTitle_Per * SubTitle_height1;

                    e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, SubTitleHeight + 15), Heading_layout);
                    topMargin = topMargin + SubTitleHeight + 20;

                }
                // As on the other path, Left2 prints the address under the heading and then leaves
                // it out of the footer.
                if (LayoutName == "Left2")
                {
                    if (Address != "")
                    {
                        SizeF CompAddress_size = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                        float CompAdd_width = CompAddress_size.Width;
                        SizeF CompAddress_height1 = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                        float CompAdd_height = CompAddress_height1.Height;
                        float CompAdd_screenWidth = e.MarginBounds.Width;
                        float CompAdd_Per = CompAdd_width / CompAdd_screenWidth;
                        CompAddressHeight = CompAdd_Per * CompAdd_height;

                        e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, CompAddressHeight), StrFormatNear);
                        topMargin = topMargin + CompAddressHeight + 3;

                    }
                }

                // The rule closes the heading. In the Window layout, the logo is drawn 120 above
                // the cursor so that it sits against this rule at the right margin.
                e.Graphics.DrawLine(blackPen, leftMargin, topMargin, screenWidth + leftMargin, topMargin);
                topMargin = topMargin + 15;

                if (LayoutName == "Window")
                {

                    if (CompanyLogo != "")
                    {
                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + screenWidth - L_max, topMargin - 120, L_max, TempLogoSize);
                        topMargin = topMargin + 10;

                    }
                }

                // The shared box height is the taller of the two wrapped addresses, with a minimum
                // of 70, and the boxes are drawn 20 taller than that.
                SizeF compsize = e.Graphics.MeasureString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15);
                float temphsize = compsize.Height;

                SizeF compsize1 = e.Graphics.MeasureString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15);
                float temphsize1 = compsize1.Height;

                float temph = 0;
                if (temphsize > temphsize1)
                {
                    temph = temphsize;
                }
                else
                {
                    temph = temphsize1;
                }

                if (temph < 70)
                {
                    temph = 70;
                }

                // The hide flags drop the sold-to or ship-to title and box, but the date box on
                // the right is always drawn.
                if (HideFromAdd == 0)
                {
                    e.Graphics.DrawString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);

                }

                if (FormHeaderSequenceNo == 0)
                {
                    e.Graphics.DrawString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 15, topMargin, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                }

                float TRTitleHeight = topMargin;


                SizeF Tit = e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width);
                topMargin = TRTitleHeight + Tit.Height;



                if (HideFromAdd != 0)
                {
                    float TRTitleHeight1 = topMargin;
                    SizeF Tit1 = e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width);
                    topMargin = TRTitleHeight1 + Tit1.Height;
                }

                if (HideFromAdd == 0)
                {
                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 3f - 5, temph + 20);
                    e.Graphics.DrawString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, topMargin + 5, e.MarginBounds.Width / 3f - 15, temph + 15), StrFormatNearTop);
                }


                if (FormHeaderSequenceNo == 0)
                {
                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f + 5, topMargin, e.MarginBounds.Width / 3f - 5, temph + 20);
                    e.Graphics.DrawString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 10, topMargin + 5, e.MarginBounds.Width / 3f - 15, temph + 15), StrFormatNearTop);
                }
                // The date box runs from left + 2w/3 + 10 to the right margin. Its text lists
                // date, optional registration, payment number and optional cancellation date.
                e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 10, topMargin, e.MarginBounds.Width / 3f - 10, temph + 20);


                if (Registration != "")
                {
                    if (CancelDate != "")
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nPayment No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                    }
                    else
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nPayment No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                    }
                }
                else
                {
                    if (CancelDate != "")
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nPayment No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                    }
                    else
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nPayment No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15, topMargin + 5, e.MarginBounds.Width / 3f - 20, temph + 15), StrFormatNearTop);
                    }
                }
                // After the boxes, the cursor moves down by at least 200 (170 + 30), whatever the
                // box height.
                if (temph < 170)
                {
                    temph = 170;
                }

                topMargin = topMargin + temph + 30;


                // Unlike the invoice-wise banner, this title banner is not widened in landscape.
                SizeF tempsize3 = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                float rowH = tempsize3.Height + 4;
                e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, topMargin, e.MarginBounds.Width, rowH);


                e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, rowH), StrFormatCenter);
                float CheckTitleHeight = topMargin;


                SizeF tempsize4 = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                topMargin = CheckTitleHeight + tempsize4.Height + 5;

                #endregion


                #region Bank Details
                // The bank details are placed just above the footer address line, using the same
                // width-ratio height estimate.
                SizeF CompBankDetailsSize = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                float CompBankDetail_width = CompBankDetailsSize.Width;
                SizeF CompBankDetailheight = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width);
                float CompBankDetail_height = CompBankDetailheight.Height;
                float CompBankDetailWidth = e.MarginBounds.Width;
                float CompBankDetailPer = CompBankDetail_width / CompBankDetailWidth;
                float BankDetailHeight = CompBankDetailPer * CompBankDetail_height;

                e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + BankDetailHeight + 40), e.MarginBounds.Width, BankDetailHeight + 10), Heading_layout);

                #endregion

                #region Footer Address

                e.Graphics.DrawLine(blackPen, leftMargin, bottomMargin - (CompAddressHeight + 25), screenWidth + leftMargin, bottomMargin - (CompAddressHeight + 25));
                if (LayoutName != "Left2")
                {
                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (CompAddressHeight + 20), e.MarginBounds.Width, CompAddressHeight + 10), Heading_layout);

                }
                #endregion


                // The height is measured with "\n\nThanking You!" appended, so the rectangle for
                // the sentence has two extra lines of room. For example, "5,000.00", "Five
                // Thousand" and "Cash" produce "...the sum of 5,000.00 (Five Thousand) has been
                // received without reference of invoice by Cash."
                SizeF sizech = e.Graphics.MeasureString("The undersigned acknowledges reciept of the sum of " + SumWithoutInv + " (" + AmountinWords + ") has been received without reference of invoice by " + GrandTotal + ".\n\nThanking You!", new Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width);
                float chw = sizech.Width;
                SizeF sizech1 = e.Graphics.MeasureString("The undersigned acknowledges reciept of the sum of " + SumWithoutInv + " (" + AmountinWords + ") has been received without reference of invoice by " + GrandTotal + ".\n\nThanking You!", new Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width);
                float chh = sizech1.Height;

                // A cheque receipt starts the sentence 5 below the banner, leaving room for the
                // cheque lines. Other payment modes start 20 below.
                if (GrandTotal == "Cheque")
                {
                    topMargin = topMargin + 5;
                }
                else
                {
                    topMargin = topMargin + 20;
                }


                // The drawn sentence omits the thanks line. That line is drawn separately after
                // any cheque details.
                e.Graphics.DrawString("The undersigned acknowledges reciept of the sum of " + SumWithoutInv + " (" + AmountinWords + ") has been received without reference of invoice by " + GrandTotal + ".", new Font("Verdana", 10, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh + 10), StrFormatNear);
                topMargin = topMargin + chh + 5;

                // Each cheque line is printed only when its value is non-empty. Labels are at the
                // left margin and values 100 units to the right, and each line moves the cursor by
                // its height plus 5.
                if (GrandTotal == "Cheque")
                {
                    SizeF sizech2 = e.Graphics.MeasureString("Cheque Details:", new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width);
                    float chh1 = sizech2.Height;


                    e.Graphics.DrawString("Cheque Details:", new Font("Verdana", 9, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 2f, chh1), StrFormatNear);
                    topMargin = topMargin + chh1 + 5;
                    if (CheckDate != "")
                    {
                        SizeF sizech5 = e.Graphics.MeasureString("Cheque Date:   " + CheckDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                        float chh4 = sizech5.Height;

                        e.Graphics.DrawString("Cheque Date:", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh4), StrFormatNear);
                        e.Graphics.DrawString(CheckDate, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 100, topMargin, e.MarginBounds.Width - 100, chh4), StrFormatNear);
                        topMargin = topMargin + chh4 + 5;
                    }
                    if (CheckNo != "")
                    {
                        SizeF sizech6 = e.Graphics.MeasureString("Cheque No.:   " + CheckNo, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                        float chh5 = sizech6.Height;

                        e.Graphics.DrawString("Cheque No.:", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh5), StrFormatNear);
                        e.Graphics.DrawString(CheckNo, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 100, topMargin, e.MarginBounds.Width - 100, chh5), StrFormatNear);
                        topMargin = topMargin + chh5 + 5;
                    }
                    if (AccountNo1 != "")
                    {
                        SizeF sizech7 = e.Graphics.MeasureString("Account No:     " + AccountNo1, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                        float chh6 = sizech7.Height;

                        e.Graphics.DrawString("Account No.:", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh6), StrFormatNear);
                        e.Graphics.DrawString(AccountNo1, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 100, topMargin, e.MarginBounds.Width - 100, chh6), StrFormatNear);
                        topMargin = topMargin + chh6 + 5;
                    }
                    if (BankName1 != "")
                    {
                        SizeF sizech8 = e.Graphics.MeasureString("Bank Name:      " + BankName1, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                        float chh7 = sizech8.Height;

                        e.Graphics.DrawString("Bank Name:", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh7), StrFormatNear);
                        e.Graphics.DrawString(BankName1, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 100, topMargin, e.MarginBounds.Width - 100, chh7), StrFormatNear);
                        topMargin = topMargin + chh7 + 5;
                    }

                    if (Branch1 != "")
                    {
                        SizeF sizech9 = e.Graphics.MeasureString("Branch:        " + Branch1, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width);
                        float chh8 = sizech9.Height;


                        e.Graphics.DrawString("Branch:", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh8), StrFormatNear);
                        e.Graphics.DrawString(Branch1, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 100, topMargin, e.MarginBounds.Width - 100, chh8), StrFormatNear);
                        topMargin = topMargin + chh8 + 5;
                    }


                }

                // The thanks line follows the sentence or the cheque details, and the cursor then
                // moves down by its height plus 15.
                SizeF sizech10 = e.Graphics.MeasureString("Thanking You!", new Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width);
                float chh9 = sizech10.Height;


                e.Graphics.DrawString("Thanking You!", new Font("Verdana", 10, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, chh9 + 10), StrFormatNear);
                topMargin = topMargin + chh9 + 15;



                // The cancel text goes in a box sized to its measured width + 5 and height + 15.
                // Here the cursor moves only by the text height afterwards.
                if (Canceled != "")
                {

                    topMargin = topMargin + 10;

                    SizeF Canceledsize = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3);
                    float Canceledh = Canceledsize.Width;
                    SizeF Canceledsize1 = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3);
                    float Canceledh1 = Canceledsize1.Height;

                    e.Graphics.DrawRectangle(blackPen, e.MarginBounds.Left, topMargin, Canceledh + 5, Canceledh1 + 15);


                    e.Graphics.DrawString(Canceled, new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, topMargin, Canceledh + 5, Canceledh1 + 15), StrFormatNear);
                    topMargin = topMargin + Canceledh1;

                }

                SizeF sizeRemarks;
                SizeF sizeRemarks1;

                // Remarks add 20 above them when present. The cursor then moves by the measured
                // height plus 50 even when the remarks are empty, which leaves space for signing.
                sizeRemarks = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                float Remarksh = sizeRemarks.Width;

                sizeRemarks1 = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width);
                float RemarksHeight = sizeRemarks1.Height;

                if (Remarks != "")
                {
                    topMargin = topMargin + 20;
                    e.Graphics.DrawString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width, RemarksHeight + 10), StrFormatNear);
                }
                topMargin = topMargin + RemarksHeight + 50;

                // The receiver caption starts at the left margin. The signatory caption is
                // right-aligned by subtracting its measured width from the right margin.
                SizeF sizerctrSign = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2);
                float rctrwidth = sizerctrSign.Width;

                SizeF sizeauthSign = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20);
                float authwidth = sizeauthSign.Width;

                SizeF sizerctrSign1 = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2);
                float rctrwidth1 = sizerctrSign1.Height;

                SizeF sizeauthSign1 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20);
                float authwidth1 = sizeauthSign1.Height;

                e.Graphics.DrawString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, topMargin, e.MarginBounds.Width / 2f, rctrwidth1 + 10), StrFormatNear);
                e.Graphics.DrawString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - authwidth, topMargin, e.MarginBounds.Width / 2f, authwidth1 + 10), StrFormatNear);

                // Draws "Page 1" for this single page, because the entry point reset PageNum to 0
                // before the preview.
                DrawAnotherFooter(e, 1);

                // The no-invoice receipt never continues onto a second page.
                e.HasMorePages = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }
    }
}
