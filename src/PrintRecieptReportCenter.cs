/*
 * Prints a payment receipt through Windows Forms printing, in one of two forms.
 * Print_WithoutDataGridView is for a receipt that lists the invoices it pays. Print_WithoutInvoice
 * is for a payment taken without an invoice reference. Each entry point copies its arguments into
 * static fields, asks for page setup, and shows a print preview. It then prints only if the
 * preview returns OK. Because the preview and the real print each render the document from
 * scratch, the matching BeginPrint handler resets the shared static counters before every pass.
 * The PrintPage handler then reads layout flags and, for the invoice form, payment rows from an
 * OLE DB database, and draws the page with DrawAnotherFooter adding the page number.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;

namespace TaldeVio
{
    /// <summary>
    /// All state is held in static fields, so only one receipt can be prepared at a time. Calling
    /// either Print method overwrites whatever the previous call stored.
    /// </summary>
    class PrintRecieptReportCenter
    {
        /// <summary>
        /// StringFormat objects shared by the page handlers. StrFormat is built in BeginPrint. The
        /// other formats are rebuilt at the start of every PrintPage call. Heading_layout points at
        /// one of them, chosen by the configured print layout.
        /// </summary>
        private static StringFormat StrFormat;
        private static StringFormat StrFormatNear;
        private static StringFormat StrFormatNearTop;
        private static StringFormat StrFormatCenter;
        private static StringFormat StrFormatFar;
        private static StringFormat Heading_layout;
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
        private static string Canceled = "";
        private static string CancelDate = "";
        private static string SumWithoutInv = "";
        private static string Remarks = "";
        private static string GrandTotal = "";
        private static string AmountinWords = "";
        private static string Reference = "";
        /// <summary>
        /// Pagination state for the invoice receipt. FirstPage is "0" until the header block has
        /// been drawn once. PageNum counts the pages that received a footer. State is the index of
        /// the next payment row to draw, so a new page resumes where the last one stopped.
        /// </summary>
        public static string FirstPage = "0";
        public static int PageNum = 0;
        public static int State = 0;
        /// <summary>
        /// Extra width added to some full-width boxes and rules. It is set to 2 for landscape and 0
        /// for portrait once page setup is accepted, and it is used only by the invoice receipt
        /// handler.
        /// </summary>
        public static float RightMargin; 
        /// <summary>
        /// The preview dialog from the most recent Print call. It is kept in a static field rather
        /// than a local, but nothing else in this class reads it.
        /// </summary>
        public static PrintPreviewDialog ppvw;
        public static string connectionString = "";

        /// <summary>
        /// Prints a receipt whose body is a table of the invoices paid, read from
        /// ClientsReceiptInvoicePayment by receipt number. The caller passes display text only. The
        /// handlers below read nothing from the arguments except through the static fields set
        /// here.
        /// </summary>
        public static void Print_WithoutDataGridView(string CompanyName, string CompSubTitle, string CompAddressDetails,
            string CompBankDetails, string SoldToTitle, string ShipToTitle, string CompClientSoldToAddress,
            string CompClientShipToAddress, string DocNo, string Title, string curDate, string CompRegistration,
            string Logo, string SumWithoutInvo, string Comment, string GrandTotalAmt, string cancel, string AmountWords,
            string ReferenceNo, string CancalDate)
        {
            // The document and controller types are defined elsewhere. The document built here is
            // the one both the preview and the final Print render.
            PrintDocumentClasses.MyPrintDocument raportEdzamowienia = new PrintDocumentClasses.MyPrintDocument();
            PrintController controller = new PrintDocumentClasses.MyPrintController();
            raportEdzamowienia.PrintController = controller;

            try
            {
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

                // The page setup dialog edits the document's own page settings. Those settings
                // therefore govern the preview and the real print, including MarginBounds in each
                // PrintPage call.
                PageSetupDialog dlgPageSetup = new PageSetupDialog();
                dlgPageSetup.Document = raportEdzamowienia;

                // Handlers are attached before any dialog is shown. Every exit path below detaches
                // them again: print, preview cancelled, or setup cancelled. Removal with a new
                // delegate works because delegates compare equal when they name the same static
                // method.
                raportEdzamowienia.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                raportEdzamowienia.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);

                // Nothing is previewed or printed unless the page setup dialog is confirmed.
                // Cancelling detaches the handlers and returns without any message.
                if (dlgPageSetup.ShowDialog() == DialogResult.OK)
                {
                    ConectionString cs = new ConectionString();
                    connectionString = cs.ConnString();

                    // Landscape pages widen the title box, the totals rule and the totals
                    // rectangle by 2 units. Portrait pages leave them at the margin width.
                    if (dlgPageSetup.PageSettings.Landscape == true)
                    {
                        RightMargin = 2;
                    }
                    else
                    {
                        RightMargin = 0;
                    }

                    // PageNum is cleared here and again in PrintDoc_BeginPrint. The numbering
                    // therefore starts at 1 whichever pass runs first.
                    PageNum = 0;
                    float PrintPageWidth = dlgPageSetup.PageSettings.PaperSize.Width;
                    float PrintPageHeight = dlgPageSetup.PageSettings.PaperSize.Height;
                    // The preview runs BeginPrint and PrintPage itself to build its pages. The
                    // static counters are then left at their end-of-job values until the next
                    // BeginPrint clears them.
                    ppvw = new PrintPreviewDialog();
                    ppvw.Document = raportEdzamowienia;
                    if (ppvw.ShowDialog() == DialogResult.OK)
                    {

                        // The real print is a second full pass through BeginPrint and every
                        // PrintPage call. The data is read from the database again, and the pages
                        // are laid out again.
                        raportEdzamowienia.Print();

                        raportEdzamowienia.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                        raportEdzamowienia.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                       
                    }
                    else
                    {
                        raportEdzamowienia.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                        raportEdzamowienia.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                        return;
                    }
                }
                else
                {
                    raportEdzamowienia.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    raportEdzamowienia.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }

            }
            catch (Exception PrintReportError1)
            {
                MessageBox.Show(PrintReportError1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Runs at the start of each render pass, both preview and print. It resets the pagination
        /// fields so the pass starts with the header on page 1 and the first payment row.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;

                // Without this reset, the print after a preview would begin with FirstPage "1" and
                // skip the header. State would also already equal the row count, so the table
                // would print empty.
                FirstPage = "0";
                PageNum = 0;
                State = 0;
            }
            catch (Exception PrintCustInfoReportError1)
            {
                MessageBox.Show(PrintCustInfoReportError1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws one page of the invoice receipt, and is called again while HasMorePages is true.
        /// Page 1 draws the header, address boxes and title. Every page draws the bank details and
        /// address footer, then as many payment rows as fit above the reserved footer space. The
        /// totals, amount in words, cancellation note, remarks and signature lines follow once
        /// there is room for them.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            string constring = "";
            Rectangle m = e.MarginBounds;
            int SaleQtnFrom = 0, SaleQtnVendor = 0, SaleQtnRemarks = 0;
            ConectionString cs = new ConectionString();
            constring = cs.ConnString();
            // The layout flags are read on every page. Only the first row of PrintLayout is used.
            OleDbConnection srcConn = new OleDbConnection(constring);
            srcConn.Open();
            string sqlc = "SELECT * FROM PrintLayout";
            OleDbCommand cmd = new OleDbCommand(sqlc, srcConn);
            cmd.Connection = srcConn;
            OleDbDataReader dr = cmd.ExecuteReader();
            string CurReptTitle = "Receipt Details";
            // The && stops Read from being called for any other title. When the title is not
            // exactly "Receipt Details", or the table has no rows, all three flags stay 0. The
            // sold-to box, ship-to box and remarks then all print.
            if (DocTitle == CurReptTitle && dr.Read())
            {
                SaleQtnFrom = System.Convert.ToInt32(dr["SaleFrom"]);
                SaleQtnVendor = System.Convert.ToInt32(dr["SaleVendor"]);
                SaleQtnRemarks = System.Convert.ToInt32(dr["SaleRemarks"]);
            }
            dr.Close();
            dr.Dispose();
            srcConn.Close();
            srcConn.Dispose();

            float CompTitleHeight = 0, RemarksHeight = 0, AddressHeight = 0, BankHeight = 0, ScTlHt = 0, Ht2 = 0;

            // Vertical space for the closing block is estimated before anything is drawn. That
            // lets the row loop and the end-of-table check decide whether the block still fits on
            // this page.
            if (Remarks != "")
            {
                RemarksHeight = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), m.Width).Height + 20;
            }
            // The amount-in-words height is always reserved, even when AmountinWords is empty,
            // because it is also always advanced past when the block is drawn.
            Ht2 = e.Graphics.MeasureString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), m.Width).Height + 20;

            float AddressHeight1 = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), m.Width).Height;

            // The footer address height is the measured height of the text wrapped to the margin
            // width.
            AddressHeight = AddressHeight1;

            // The bank detail height is scaled by how much of the margin width the text fills. For
            // example, text measuring 325 wide in a 650 margin with a height of 13 gives a ratio
            // of 0.5 and a reserved height of 6.5. Text that wraps to two full lines gives a ratio
            // near 1 and keeps its full height of 26.
            if (BankDetail != "")
            {
                float BankWidth = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), m.Width).Width;
                float BankHeight1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), m.Width).Height;
                float PrintPageWidth1 = m.Width;

                float PageWidthRatio1 = BankWidth / PrintPageWidth1;
                BankHeight = PageWidthRatio1 * BankHeight1;

            }

            ScTlHt = 0;
            if (SumWithoutInv != "")
            {
                // The sum text is measured in a quarter-width column. A longer figure that wraps
                // adds its extra lines to the footer reserve.
                SizeF Size = e.Graphics.MeasureString(SumWithoutInv, new Font("Verdana", 8, FontStyle.Bold), m.Width / 4);
                ScTlHt = Size.Height;
            }

            float Canceledheight = 0;
            if (Canceled != "")
            {
                SizeF Size = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), m.Width / 3);
                Canceledheight = Size.Height + 10;
            }
            // extraheight is the room the closing block needs: remarks, amount in words,
            // cancellation note, and 100 units for the signature area. extraheight1 is the room
            // kept free at the page bottom on every page: the address, bank details, sum line and
            // 40 units.
            float extraheight = RemarksHeight + Ht2 + Canceledheight + 100;
            float extraheight1 = AddressHeight + BankHeight + ScTlHt + 40;

            try
            {
                // Formats are rebuilt on each page. Near/Center is used for single-line cells,
                // NearTop for multi-line address boxes, Center for headings and Far for
                // right-aligned amounts. All of them trim with an ellipsis when text overflows its
                // rectangle.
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


                //GET PRINT LAYOUT selection   

                string PrintLayoutType = MyFunctions.PrintLayout;
                // The layout name comes from a shared setting. Only "Centered" centres the
                // headings. For any other name outside these four, Heading_layout keeps the format
                // assigned on the previous page or run.
                if (PrintLayoutType == "Centered")
                {
                    Heading_layout = StrFormatCenter;
                }
                else if (PrintLayoutType == "Left1")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (PrintLayoutType == "Left2")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (PrintLayoutType == "Window")
                {
                    Heading_layout = StrFormatNear;
                }

                Pen FeetPen = new Pen(Brushes.Black, 1);
                float TopPoint = e.MarginBounds.Top;
                float CellLeft = e.MarginBounds.Left;
                float CellRight = e.MarginBounds.Right;
                float BottomPoint = e.MarginBounds.Bottom;
                float TableWidth = e.MarginBounds.Width;
                float CmpyLogoOrgWdt = 100;
                float CmpyLogoOrgHt = 100;
                // The header, address boxes and title are drawn only on the first page of a pass.
                // Later pages start the table at the top margin.
                if (FirstPage == "0")
                {

                    // The Window layout pushes the heading block down so that its bottom sits 120
                    // units below the top margin. That leaves space for the logo drawn later at
                    // TopPoint minus 120.
                    if (PrintLayoutType == "Window")
                    {
                        float CompanyHt = TopPoint + e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float CompanyName = CompanyHt + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                        SizeF _SizeF = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                        // Worked example: top margin 100, and measured heights of 16 for the print
                        // title, 22 for the company and 19 for the subtitle. The block ends at
                        // 157, which is under 220, so TopPoint becomes 220 minus (38 plus 19),
                        // which is 163.
                        if (CompanyName + _SizeF.Height < TopPoint + 120)
                        {
                            TopPoint = TopPoint + 120;

                            float WinTitleHt = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                            float WinCompanyHt = WinTitleHt + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                            SizeF WinSubTitleSize = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                            TopPoint = (TopPoint - (WinCompanyHt + WinSubTitleSize.Height));

                        }
                    }

                    // Logo
                    if (CompanyLogo != "")
                    {

                        float OrgRt = 0;
                        float OrgRt1 = 0;
                        // With both starting values at 100, the ratio is 1. The branch gives a
                        // height of 100 minus 0, so the logo is drawn 100 by 100.
                        if (CmpyLogoOrgWdt >= CmpyLogoOrgHt)
                        {
                            OrgRt = CmpyLogoOrgWdt / CmpyLogoOrgHt;
                            CmpyLogoOrgWdt = 100;
                            CmpyLogoOrgHt = CmpyLogoOrgWdt * OrgRt;
                            float RemDt2 = CmpyLogoOrgHt - 100;
                            CmpyLogoOrgHt = 100 - RemDt2;
                        }
                        else
                        {
                            OrgRt1 = CmpyLogoOrgHt / CmpyLogoOrgWdt;
                            CmpyLogoOrgWdt = 100;
                            CmpyLogoOrgHt = CmpyLogoOrgWdt * OrgRt1;

                        }

                        // For non-Window layouts, the logo is drawn at the top margin. The heading
                        // block then starts just below it, because TopPoint is reset to the top
                        // margin plus the logo size, whatever the Window adjustment did.
                        if (PrintLayoutType != "Window")
                        {
                            if (PrintLayoutType == "Centered")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft + (TableWidth / 2) - (CmpyLogoOrgHt / 2), TopPoint, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                            }
                            else if (PrintLayoutType == "Left1")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft, TopPoint, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                            }
                            else if (PrintLayoutType == "Left2")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft, TopPoint, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                            }
                            else if (PrintLayoutType == "Window")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft + TableWidth - CmpyLogoOrgHt, TopPoint - 120, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                            }

                            // The reset is measured from MarginBounds.Top, not from the current
                            // TopPoint.
                            TopPoint = e.MarginBounds.Top + CmpyLogoOrgWdt;
                        }


                    }

                    if (PrintTitle != "")
                    {
                        float CompRetW1 = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                        float CompRetH1 = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float PrintPageWidth1 = e.MarginBounds.Width;

                        float PageWidthRatio1 = CompRetW1 / PrintPageWidth1;
                        float Sender_Ht1 = PageWidthRatio1 * CompRetH1;

                        e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, Sender_Ht1 + 15), Heading_layout);

                        TopPoint = TopPoint + Sender_Ht1 + 15;
                    }

                    // Company Details
                    if (Company != "")
                    {
                        // The company name box height is its measured height scaled by its width
                        // ratio. For example, a name measuring 260 wide in a 650 margin with a
                        // height of 22 gives 0.4 times 22, which is 8.8. The box is then 23.8
                        // high, and TopPoint advances by the same 23.8.
                        float CompRetW = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                        float CompRetH = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float PrintPageWidth1 = e.MarginBounds.Width;

                        float PageWidthRatio1 = CompRetW / PrintPageWidth1;
                        float Sender_Ht1 = PageWidthRatio1 * CompRetH;

                        e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, Sender_Ht1 + 15), Heading_layout);

                        TopPoint = TopPoint + Sender_Ht1 + 15;
                    }

                    // Sub title Details
                    if (SubTitle != "")
                    {
                        float CompRetW = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                        float CompRetH = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float PrintPageWidth1 = e.MarginBounds.Width;

                        float PageWidthRatio1 = CompRetW / PrintPageWidth1;
                        float Sender_Ht1 = PageWidthRatio1 * CompRetH;

                        e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, Sender_Ht1 + 15), Heading_layout);

                        TopPoint = TopPoint + Sender_Ht1 + 20;
                    }

                    // Left2 prints the address under the headings instead of in the page footer.
                    // The footer address is skipped for Left2 further down, and AddressHeight is
                    // re-measured here for the header copy.
                    if (PrintLayoutType == "Left2")
                    {
                        if (Address != "")
                        {
                            float AddressHeight2 = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;

                            AddressHeight = AddressHeight2;

                            e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, AddressHeight), StrFormatNear);

                            TopPoint = TopPoint + AddressHeight + 3;
                        }
                    }

                    // The rule under the header spans the margin width. TopPoint then moves 15
                    // units down to leave a gap before the address boxes.
                    e.Graphics.DrawLine(FeetPen, CellLeft, TopPoint, TableWidth + CellLeft, TopPoint);


                    TopPoint = TopPoint + 15;
                    // In the Window layout, the logo is drawn here, at the right edge and 120
                    // units above the current position. It sits in the space reserved by the
                    // earlier push-down.
                    if (PrintLayoutType == "Window")
                    {
                        if (CompanyLogo != "")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft + TableWidth - CmpyLogoOrgHt, TopPoint - 120, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                            TopPoint = TopPoint + 10;
                        }
                    }
                    //Sender Address 
                    float SendAddrsWidth1 = e.Graphics.MeasureString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15).Height;
                    // Both address boxes share one height: the taller of the two wrapped
                    // addresses, with a floor of 70.
                    float SendAddrsWidth2 = e.Graphics.MeasureString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15).Height;
                    float SendAddrsMaxRt1 = 0;
                    if (SendAddrsWidth1 > SendAddrsWidth2)
                    {
                        SendAddrsMaxRt1 = SendAddrsWidth1;
                    }
                    else
                    {
                        SendAddrsMaxRt1 = SendAddrsWidth2;
                    }
                    // The floor of 70 keeps short addresses in a box of at least 90, once the 20
                    // units of padding are added.
                    if (SendAddrsMaxRt1 < 70)
                    {
                        SendAddrsMaxRt1 = 70;
                    }
                    // A nonzero flag from PrintLayout hides a title and its box. The third box
                    // with the date and receipt number is always drawn.
                    if (SaleQtnFrom == 0)
                    {
                        e.Graphics.DrawString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(CellLeft, TopPoint, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                    }
                    if (SaleQtnVendor == 0)
                    {
                        e.Graphics.DrawString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(CellLeft + (e.MarginBounds.Width / 3f) + 15, TopPoint, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                    }

                    TopPoint = TopPoint + e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                    // When the sold-to section is hidden, TopPoint also moves past the ship-to
                    // title height. The boxes then start lower than when both titles show.
                    if (SaleQtnFrom != 0)
                    {
                        TopPoint = TopPoint + e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                    }

                    if (SaleQtnFrom == 0)
                    {
                        // The three boxes divide the margin width into thirds with small gaps.
                        // With a width of 600, the first box spans 0 to 195, the second 205 to 400
                        // and the third 410 to 600, all relative to the left margin.
                        e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left, TopPoint, e.MarginBounds.Width / 3f - 5, SendAddrsMaxRt1 + 20);
                        e.Graphics.DrawString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5,
                            TopPoint + 5, e.MarginBounds.Width / 3f - 15, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                    }

                    if (SaleQtnVendor == 0)
                    {
                        e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f + 5, TopPoint, e.MarginBounds.Width / 3f - 5, SendAddrsMaxRt1 + 20);
                        e.Graphics.DrawString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 10,
                            TopPoint + 5, e.MarginBounds.Width / 3f - 15, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                    }

                    // The third box holds the date, receipt number, and the optional registration
                    // and cancellation lines. The four branches below choose which of those lines
                    // appear.
                    e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 10, TopPoint, e.MarginBounds.Width / 3f - 10, SendAddrsMaxRt1 + 20);

                    //Sender Address End

                    //Office Address 

                    if (Registration != "")
                    {
                        // The cancellation line is added only when CancelDate is non-empty. The
                        // registration line is added only when Registration is non-empty.
                        if (CancelDate != "")
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nReceipt No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                                TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                        }
                        else
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nReceipt No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                                TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                        }
                    }
                    else
                    {
                        if (CancelDate != "")
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nReceipt No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                            TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                        }
                        else
                        {
                            e.Graphics.DrawString("Date: " + CurrentDate + "\nReceipt No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                                TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                        }
                    }
                    // The boxes are drawn with the 70 floor, but TopPoint moves past them using a
                    // floor of 170. A short address block still leaves at least 171 units before
                    // the title.
                    if (SendAddrsMaxRt1 < 170)
                    {
                        SendAddrsMaxRt1 = 170;
                    }

                    //Office Address End

                    TopPoint = TopPoint + SendAddrsMaxRt1 + 1;
                    //Print TITLE
                    float DocTitleHt = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 4;
                    // RightMargin extends the title border by 2 units in landscape. The text
                    // rectangle stays at the margin width.
                    e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left, TopPoint, e.MarginBounds.Width + RightMargin, DocTitleHt);

                    e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black),
                                     new RectangleF((float)m.Left, (float)TopPoint, (float)e.MarginBounds.Width, DocTitleHt), StrFormatCenter);

                    TopPoint = TopPoint + e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 5;
                    // Marking the header as done keeps later pages of this pass from redrawing it,
                    // until BeginPrint clears the flag.
                    FirstPage = "1";
                }


                // The bank footer is drawn on every page. It uses the same width-ratio height as
                // the reserve computed earlier, placed above the address footer so that it ends 30
                // units above the address text.
                float senderhg = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                float senderh1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                float printpage = e.MarginBounds.Width;

                float ratiopage1 = senderhg / printpage;
                float senderht2 = ratiopage1 * senderh1;


                // The bank text's bottom edge is at margin bottom minus AddressHeight plus 30.
                // That keeps it clear of the rule drawn 25 units above the address height.
                e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black),
                                     new RectangleF((float)m.Left, (float)m.Bottom - (AddressHeight + senderht2 + 40), (float)e.MarginBounds.Width, senderht2 + 10), Heading_layout);


                // This rule separates the footer from the body on every page. Its position depends
                // only on AddressHeight, so bank details and address stay stacked the same way on
                // each page.
                e.Graphics.DrawLine(FeetPen, CellLeft, BottomPoint - (AddressHeight + 25), TableWidth + CellLeft, BottomPoint - (AddressHeight + 25));

                // Left2 already printed the address in the header on page 1. It therefore never
                // prints the address footer, on any page.
                if (PrintLayoutType != "Left2")
                {
                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                      new RectangleF((float)CellLeft, (float)e.MarginBounds.Bottom - (AddressHeight + 20), (float)e.MarginBounds.Width, AddressHeight + 10), Heading_layout);
                }


                // The payment rows are fetched again on every page. State picks the starting row,
                // so the query must return rows in the same order each time for the pages to line
                // up.
                OleDbConnection connection = new OleDbConnection(constring);
                connection.Open();
                string selectSQL = "SELECT * FROM ClientsReceiptInvoicePayment WHERE ReceiptNo=?";
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.SelectCommand = new OleDbCommand(selectSQL, connection);
                // OLE DB binds ? placeholders by position, so the parameter name is ignored. A
                // null DocNumber is sent as DBNull.
                adapter.SelectCommand.Parameters.AddWithValue("@ReceiptNo", (object)DocNumber ?? DBNull.Value);
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                DataTable dt = ds.Tables[0];
                // The column width comes from integer division of the margin width. With a width
                // of 650, each column is 162. The second column is 2 wider, so the four columns
                // total 162 plus 164 plus 162 plus 162, which is 650.
                float noofcolumn = e.MarginBounds.Width / 4;

                float CellLt_Right = 0;
                float CellLeft1 = e.MarginBounds.Left;

                // The header row height is the wrapped height of "Payment Mode" plus 5, with a
                // floor of 27 applied below.
                float ogrow_ht = e.Graphics.MeasureString("Payment Mode", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 5).Height + 5;
                // The grey header row is drawn only while rows remain. A page that holds only the
                // closing block gets no column headings.
                if (State < dt.Rows.Count)
                {
                    if (ogrow_ht < 27)
                    {
                        ogrow_ht = 27;
                    }

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)CellLeft1, (int)TopPoint, (int)noofcolumn, (int)ogrow_ht));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)CellLeft1, (int)TopPoint, (int)noofcolumn, (int)ogrow_ht));
                    e.Graphics.DrawString("Invoice No.", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)CellLeft1, TopPoint, (int)noofcolumn, ogrow_ht), StrFormatCenter);
                    CellLt_Right = noofcolumn;

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn + 2, (int)ogrow_ht));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn + 2, (int)ogrow_ht));
                    e.Graphics.DrawString("Payment Mode", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)(CellLeft1 + CellLt_Right), TopPoint, (int)(noofcolumn + 2), ogrow_ht), StrFormatCenter);
                    CellLt_Right = CellLt_Right + noofcolumn + 2;

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn, (int)ogrow_ht));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn, (int)ogrow_ht));
                    e.Graphics.DrawString("Amount", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)(CellLeft1 + CellLt_Right), TopPoint, (int)noofcolumn, ogrow_ht), StrFormatCenter);
                    CellLt_Right = CellLt_Right + noofcolumn;

                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn, (int)ogrow_ht));
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn, (int)ogrow_ht));
                    e.Graphics.DrawString("Balance", new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)(CellLeft1 + CellLt_Right), TopPoint, (int)noofcolumn, ogrow_ht), StrFormatCenter);


                }

                // This advance runs whether or not the header row was drawn. The closing block on
                // an overflow page therefore starts one header height below the top margin.
                TopPoint = TopPoint + ogrow_ht;


                // Rows start at State, the first row not yet drawn. Each row is drawn only after
                // it is shown to fit.
                for (int i = State; i < dt.Rows.Count; i++)
                {

                    DataRow RowName = dt.Rows[i];

                    float item_name_ht = e.Graphics.MeasureString(RowName["InvoiceNo"].ToString(), new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 5).Height;
                    float itm_name_ht1 = e.Graphics.MeasureString(RowName["PaymentOption"].ToString(), new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 5).Height + 10;
                    float item_name_ht2 = e.Graphics.MeasureString(string.Format("{0:0,0.00}", RowName["PaidAmount"]), new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 5).Height + 10;
                    float itm_name_ht3 = e.Graphics.MeasureString(string.Format("{0:0,0.00}", RowName["BalanceAmount"]), new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 5).Height + 10;
                    float ogrow_ht1 = 0;
                    CellLeft1 = e.MarginBounds.Left;
                    // The row height is the strictly largest of the payment mode, paid and balance
                    // heights. The invoice number's own height is not compared. When two of these
                    // heights tie for largest, no branch is taken and the height falls to the
                    // floor of 27.
                    if (itm_name_ht1 > item_name_ht2 && itm_name_ht1 > itm_name_ht3)
                    {
                        ogrow_ht1 = itm_name_ht1;
                    }
                    else if (item_name_ht2 > itm_name_ht1 && item_name_ht2 > itm_name_ht3)
                    {
                        ogrow_ht1 = item_name_ht2;
                    }
                    else if (itm_name_ht3 > itm_name_ht1 && itm_name_ht3 > item_name_ht2)
                    {
                        ogrow_ht1 = itm_name_ht3;
                    }

                    // A floor of 27 keeps single-line rows the same height as the header row.
                    if (ogrow_ht1 < 27)
                    {
                        ogrow_ht1 = 27;
                    }

                    // A row fits only if it leaves room for the footer reserve. For example, with
                    // a bottom of 1000, a row of 27 and a reserve of 60, TopPoint 900 gives 987
                    // and fits. TopPoint 920 gives 1007 and starts a new page.
                    float newtotalnotamt = TopPoint + ogrow_ht1 + extraheight1;
                    // State has not been incremented, so the same row is retried at the top of the
                    // next page. This path returns without calling DrawAnotherFooter, so a page
                    // ended here gets no page number and PageNum does not advance.
                    if (newtotalnotamt >= e.MarginBounds.Bottom)
                    {
                        TopPoint = e.MarginBounds.Top;
                        e.HasMorePages = true;
                        connection.Close();
                        connection.Dispose();
                        return;
                    }
                    // Incrementing State before drawing marks the row as consumed. If the page
                    // breaks later, drawing resumes after it.
                    State++;

                    // Each cell is drawn at the same column offsets as the header row, so the
                    // columns line up down the page.
                    CellLt_Right = noofcolumn;
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)CellLeft1, (int)TopPoint, (int)noofcolumn, (int)ogrow_ht1));
                    e.Graphics.DrawString(RowName["InvoiceNo"].ToString(), new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)CellLeft1, TopPoint, (int)noofcolumn, ogrow_ht1), StrFormatCenter);

                    CellLt_Right = noofcolumn;
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn + 2, (int)ogrow_ht1));
                    e.Graphics.DrawString(RowName["PaymentOption"].ToString(), new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)(CellLeft1 + CellLt_Right), TopPoint, (int)(noofcolumn + 2), ogrow_ht1), StrFormatNear);

                    CellLt_Right = CellLt_Right + noofcolumn + 2;
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn, (int)ogrow_ht1));
                    // Amounts use the custom format 0,0.00. For example, 1234.5 prints as
                    // 1,234.50, and 5 prints as 05.00, because the pattern asks for at least two
                    // integer digits.
                    e.Graphics.DrawString(string.Format("{0:0,0.00}", RowName["PaidAmount"]), new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)(CellLeft1 + CellLt_Right), TopPoint, (int)noofcolumn, ogrow_ht1), StrFormatFar);

                    CellLt_Right = CellLt_Right + noofcolumn;
                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)(CellLeft1 + CellLt_Right), (int)TopPoint, (int)noofcolumn, (int)ogrow_ht1));
                    e.Graphics.DrawString(string.Format("{0:0,0.00}", RowName["BalanceAmount"]), new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((int)(CellLeft1 + CellLt_Right), TopPoint, (int)noofcolumn, ogrow_ht1), StrFormatFar);


                    TopPoint = TopPoint + ogrow_ht1;

                }

                connection.Close();
                connection.Dispose();

                // After the table, the code checks whether the closing block fits between TopPoint
                // and the footer reserve. For example, with a bottom of 1000, a reserve of 80 and
                // TopPoint 700, 220 units remain. If extraheight is 180, the block is drawn here.
                // If it is 250, the page is numbered and the block moves to the next page.
                if (e.MarginBounds.Bottom - (extraheight1 + TopPoint) < extraheight)
                {
                    DrawAnotherFooter(e, 1);
                    e.HasMorePages = true;
                    return;
                }
                else if (e.MarginBounds.Bottom - (extraheight1 + TopPoint) > extraheight)
                {
                    // Every later measurement in the closing block uses the current margins. The
                    // block is sized on its own and is not re-checked against the page bottom
                    // while drawing.
                    Pen FeetPen1 = new Pen(Brushes.Black, 1);
                    float gotscvalue = TopPoint;


                    // The bank details, rule and address are drawn a second time only when
                    // TopPoint still equals the top margin. In that case the address uses
                    // StrFormatNear instead of Heading_layout.
                    if (gotscvalue == e.MarginBounds.Top)
                    {
                        e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black),
                                         new RectangleF((float)m.Left, (float)m.Bottom - (AddressHeight + senderht2 + 40), (float)e.MarginBounds.Width, senderht2 + 10), Heading_layout);


                        e.Graphics.DrawLine(FeetPen1, e.MarginBounds.Left, e.MarginBounds.Bottom - (AddressHeight + 25), e.MarginBounds.Width + e.MarginBounds.Left, e.MarginBounds.Bottom - (AddressHeight + 25));
                        e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                          new RectangleF((float)e.MarginBounds.Left, (float)e.MarginBounds.Bottom - (AddressHeight + 20), (float)e.MarginBounds.Width, AddressHeight + 10), StrFormatNear);


                    }


                    // STParttTL records where the totals area begins, so a single border can be
                    // drawn round the advance payment and grand total lines.
                    float STParttTL = TopPoint;
                    if (SumWithoutInv != "")
                    {
                        float ScTlAmt1 = e.Graphics.MeasureString(SumWithoutInv, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Width;
                        float ScTlAmt2 = e.Graphics.MeasureString("Amount\n(Advance Payment)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                        float ScTlAmt = e.Graphics.MeasureString(SumWithoutInv, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 - 10).Height;
                        float ScTlAmt3 = e.Graphics.MeasureString("Amount\n(Advance Payment)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 4 + 10).Height;
                        // The label sits in the third quarter of the width. The sum itself is
                        // placed after the rule below, so it can be aligned against the label.
                        e.Graphics.DrawString("Amount\n(Advance Payment)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left + (e.MarginBounds.Width / 2f), TopPoint, (e.MarginBounds.Width / 4f) + 10, ScTlAmt2 + 10), StrFormatNear);

                        TopPoint = TopPoint + ScTlAmt2 + 5;
                        e.Graphics.DrawLine(FeetPen1, e.MarginBounds.Left, TopPoint, e.MarginBounds.Left + e.MarginBounds.Width + RightMargin, TopPoint);
                        TopPoint = TopPoint + 1;

                        // The sum is right-aligned by starting it at the right margin minus its
                        // measured width. It is lifted by its own height plus 7, so it sits on the
                        // line above the rule, beside the label.
                        e.Graphics.DrawString(SumWithoutInv, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left + e.MarginBounds.Width - ScTlAmt1, TopPoint - (ScTlAmt + 7), e.MarginBounds.Width / 4f - 10, ScTlAmt + 10), StrFormatNear);
                    }

                    // The grand total value is right-aligned the same way: its width is measured
                    // at half the margin width, and that width is subtracted from the right edge.
                    float GrdTotal1 = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Width;
                    float GrdTotal = e.Graphics.MeasureString("Grand Total", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 3 - 20).Height;
                    float SecPartItmRHT = e.Graphics.MeasureString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Height;
                    // Grand Total Start
                    e.Graphics.DrawString("Grand Total", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left + (e.MarginBounds.Width / 2f), (float)TopPoint, e.MarginBounds.Width / 4f, GrdTotal + 10), StrFormatNear);
                    // GrandTotal is printed as passed in, with no number formatting. It therefore
                    // appears exactly as the caller built the string.
                    e.Graphics.DrawString(GrandTotal, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left + e.MarginBounds.Width - GrdTotal1, (float)TopPoint, e.MarginBounds.Width / 4f, SecPartItmRHT + 10), StrFormatNear);
                    TopPoint = TopPoint + SecPartItmRHT + 5;
                    float PartTHeight = TopPoint - STParttTL;

                    float SctlTopP = TopPoint - STParttTL;
                    // The border covers everything from STParttTL down to the current TopPoint. It
                    // is widened by RightMargin to match the title box.
                    e.Graphics.DrawRectangle(FeetPen1, e.MarginBounds.Left, STParttTL, e.MarginBounds.Width + RightMargin, PartTHeight);
                    // Grand Total End


                    float AmItmWdth = e.Graphics.MeasureString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                    float AmItmHt = e.Graphics.MeasureString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;


                    // The label and words are drawn only when AmountinWords is non-empty. The
                    // advance below happens either way, matching the reserve in extraheight.
                    if (AmountinWords != "")
                    {
                        e.Graphics.DrawString("Amount (In Words):  " + AmountinWords, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, e.MarginBounds.Width, AmItmHt + 10), StrFormatNear);
                    }

                    // The 10 extra units match the padding of the text rectangle. Following
                    // content does not overlap it.
                    TopPoint = TopPoint + AmItmHt + 10;

                    // The cancellation text is boxed at a 12-point size, wrapped within a third of
                    // the width. The box is fitted to the measured text plus 5 in width and 15 in
                    // height.
                    if (Canceled != "")
                    {
                        TopPoint = TopPoint + 10;

                        float CancelWd = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Width;
                        float CancelHt = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Height;
                        e.Graphics.DrawRectangle(FeetPen1, e.MarginBounds.Left, TopPoint, CancelWd + 5, CancelHt + 15);

                        e.Graphics.DrawString(Canceled, new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, TopPoint, CancelWd + 5, CancelHt + 15), StrFormatNear);
                        TopPoint = TopPoint + CancelHt + 10;

                    }

                    float RemkItmWdth = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                    float RemkItmHt = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;


                    // Remarks print only when they are non-empty and the layout flag for remarks
                    // is 0. Their height is still advanced past either way.
                    if (Remarks != "" && SaleQtnRemarks == 0)
                    {
                        e.Graphics.DrawString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, e.MarginBounds.Width, RemkItmHt + 10), StrFormatNear);
                    }
                    // The 50-unit gap leaves signing space above the two signature captions.
                    TopPoint = TopPoint + RemkItmHt + 50;


                    // The two caption widths are measured at different wrap widths. Only the
                    // signatory width is used, to right-align its caption.
                    float approvedbywidth = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Width;
                    float approvedbywidth1 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Width;
                    float approvedbyheight1 = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Height;
                    float approvedbyheight2 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Height;


                    // The receiver caption is at the left margin. The signatory caption ends at
                    // the right margin, because it starts at the right edge minus its measured
                    // width.
                    e.Graphics.DrawString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, TopPoint, e.MarginBounds.Width / 2f, approvedbyheight1 + 10), StrFormatNear);
                    e.Graphics.DrawString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - approvedbywidth1, TopPoint, e.MarginBounds.Width / 2f, approvedbyheight2 + 10), StrFormatNear);


                    // The closing block is followed by the page number. This is the page that ends
                    // the job.
                    DrawAnotherFooter(e, 1);
                }


                // Reaching this line ends the job. The payment rows are done and the closing block
                // has been drawn on this page.
                e.HasMorePages = false;

            }


            catch (Exception ErrMsg)
            {
                MessageBox.Show(ErrMsg.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Adds the page number just below the bottom margin, and advances PageNum as it does.
        /// Calling it twice on one page would skip a number. The RowsPerPage argument is not read.
        /// </summary>
        private static void DrawAnotherFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            PageNum++;
            // The x offset centres only the number's width, not the "Page " prefix. For example,
            // with a margin width of 650 and a number 8 wide, the text starts 321 units in from
            // the left margin. The y position is 5 below MarginBounds.Bottom.
            e.Graphics.DrawString("Page " + PageNum.ToString(), new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(PageNum.ToString(), new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }


        /// <summary>
        /// Prints a one-page receipt for a payment made without an invoice reference. It takes the
        /// same header, address and footer fields as the invoice form, plus cheque details.
        /// PaymentModeAmt is stored in GrandTotal and is read later as the payment mode name.
        /// </summary>
        public static void Print_WithoutInvoice(string CompanyName, string CompSubTitle, string CompAddressDetails,
        string CompBankDetails, string SoldToTitle, string ShipToTitle, string CompClientSoldToAddress,
        string CompClientShipToAddress, string DocNo, string Title, string curDate, string CompRegistration,
        string Logo, string SumWithoutInvo, string Comment, string PaymentModeAmt, string cancel, string AmountWords,
        string ReferenceNo, string CancalDate,string CheckDate1,string CheckNo1,string AccountNo2,string Branch2,string BankName2)
        {
            // A separate document is built per call. This method uses the BeginPrint1 and
            // PrintPage1 handlers, not the invoice handlers.
            PrintDocumentClasses.MyPrintDocument raportEdzamowienia = new PrintDocumentClasses.MyPrintDocument();
            PrintController controller = new PrintDocumentClasses.MyPrintController();
            raportEdzamowienia.PrintController = controller;

            try
            {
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
                GrandTotal = PaymentModeAmt;
                Canceled = cancel;
                AmountinWords = AmountWords;
                Reference = ReferenceNo;

                PageSetupDialog dlgPageSetup = new PageSetupDialog();
                dlgPageSetup.Document = raportEdzamowienia;

                
                // The cheque fields are static. They must be set before the preview starts,
                // because PrintPage1 reads them during rendering.
                CheckDate = CheckDate1;
                CheckNo = CheckNo1;
                AccountNo1 = AccountNo2;
                Branch1 = Branch2;
                BankName1 = BankName2;


                // If page setup is cancelled, nothing has been attached yet, so the two removals
                // find no matching handler and change nothing.
                if (dlgPageSetup.ShowDialog() != DialogResult.OK)
                {
                    raportEdzamowienia.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint1);
                    raportEdzamowienia.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage1);
                    return;
                }

                    PageNum = 0;
                    float PrintPageWidth = dlgPageSetup.PageSettings.PaperSize.Width;
                    float PrintPageHeight = dlgPageSetup.PageSettings.PaperSize.Height;
                    ppvw = new PrintPreviewDialog();
                    ppvw.Document = raportEdzamowienia;

                    // Unlike the invoice form, handlers are attached only after page setup
                    // succeeds, and just before the preview renders the document.
                    raportEdzamowienia.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint1);
                    raportEdzamowienia.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage1);
                    if (ppvw.ShowDialog() != DialogResult.OK)
                    {
                        raportEdzamowienia.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint1);
                        raportEdzamowienia.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage1);
                        return;
                    }

                    // As with the invoice form, this second render runs BeginPrint1 again, so
                    // PageNum restarts at 1 for the printed copy.
                    raportEdzamowienia.Print();
                    raportEdzamowienia.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint1);
                    raportEdzamowienia.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage1);

            }
            catch (Exception PrintReportError1)
            {
                MessageBox.Show(PrintReportError1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// The basic format is rebuilt and PageNum is reset here, so each render starts at page 1.
        /// State and FirstPage are not reset, because PrintPage1 never reads them.
        /// </summary>
        private static void PrintDoc_BeginPrint1(object sender, PrintEventArgs e)
        {
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                PageNum = 0;
            }
            catch (Exception PrintCustInfoReportError1)
            {
                MessageBox.Show(PrintCustInfoReportError1.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static string CheckDate = "";
        public static string CheckNo = "";
        public static string AccountNo1 = "";
        public static string Branch1 = "";
        public static string BankName1 = "";
        /// <summary>
        /// Lays out the whole receipt on a single page: header, address boxes, title, an
        /// acknowledgement sentence, optional cheque details, thanks line, cancellation note,
        /// remarks, signatures and page number. Nothing is carried to a second page, so content
        /// past the bottom margin is not continued.
        /// </summary>
        private static void PrintDoc_PrintPage1(object sender, PrintPageEventArgs e)
        {

            Rectangle m = e.MarginBounds;
            // This measurement is made outside the try block, so an exception here is not caught
            // by the handler's message box.
            float AddressHeight1 = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;

            // The measured height of the address wrapped to the margin width. The footer address,
            // bank details and rule below depend on it.
            float AddressHeight = AddressHeight1;
           
            try
            {
                // The formats and Heading_layout are chosen exactly as in the invoice handler.
                // Heading_layout keeps its previous value when the layout name matches none of the
                // four names.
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


                //GET PRINT LAYOUT selection   

                string PrintLayoutType = MyFunctions.PrintLayout;
                if (PrintLayoutType == "Centered")
                {
                    Heading_layout = StrFormatCenter;
                }
                else if (PrintLayoutType == "Left1")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (PrintLayoutType == "Left2")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (PrintLayoutType == "Window")
                {
                    Heading_layout = StrFormatNear;
                }
              

                Pen FeetPen = new Pen(Brushes.Black, 1);
                float TopPoint = e.MarginBounds.Top;
                float CellLeft = e.MarginBounds.Left;
                float CellRight = e.MarginBounds.Right;
                float BottomPoint = e.MarginBounds.Bottom;
                float TableWidth = e.MarginBounds.Width;
                float CmpyLogoOrgWdt = 100;
                float CmpyLogoOrgHt = 100;
                int SaleQtnFrom = 0, SaleQtnVendor = 0, SaleQtnRemarks = 0;



                // This handler stores the connection string in the static connectionString field.
                // The invoice handler uses a local instead.
                ConectionString cs = new ConectionString();
                connectionString = cs.ConnString();
                OleDbConnection srcConn = new OleDbConnection(connectionString);
                srcConn.Open();
                string sqlc = "SELECT * FROM PrintLayout";
                OleDbCommand cmd = new OleDbCommand(sqlc, srcConn);
                cmd.Connection = srcConn;
                OleDbDataReader dr = cmd.ExecuteReader();
                string CurReptTitle = "Receipt Details";
                // The flags are read only for the "Receipt Details" title. For any other title
                // they stay 0, so both address boxes and the third box are drawn.
                if (DocTitle == CurReptTitle && dr.Read())
                {
                    SaleQtnFrom = System.Convert.ToInt32(dr["SaleFrom"]);
                    SaleQtnVendor = System.Convert.ToInt32(dr["SaleVendor"]);
                    SaleQtnRemarks = System.Convert.ToInt32(dr["SaleRemarks"]);
                }
                dr.Close();
                dr.Dispose();
                srcConn.Close();
                srcConn.Dispose();


                // The logo sizing and placement match the invoice header. Non-Window layouts then
                // restart TopPoint at the top margin plus 100.
                if (CompanyLogo != "")
                {

                    float OrgRt = 0;
                    float OrgRt1 = 0;
                    if (CmpyLogoOrgWdt >= CmpyLogoOrgHt)
                    {
                        OrgRt = CmpyLogoOrgWdt / CmpyLogoOrgHt;
                        CmpyLogoOrgWdt = 100;
                        CmpyLogoOrgHt = CmpyLogoOrgWdt * OrgRt;
                        float RemDt2 = CmpyLogoOrgHt - 100;
                        CmpyLogoOrgHt = 100 - RemDt2;
                    }
                    else
                    {
                        OrgRt1 = CmpyLogoOrgHt / CmpyLogoOrgWdt;
                        CmpyLogoOrgWdt = 100;
                        CmpyLogoOrgHt = CmpyLogoOrgWdt * OrgRt1;

                    }

                    if (PrintLayoutType != "Window")
                    {
                        if (PrintLayoutType == "Centered")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft + (TableWidth / 2) - (CmpyLogoOrgHt / 2), TopPoint, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                        }
                        else if (PrintLayoutType == "Left1")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft, TopPoint, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                        }
                        else if (PrintLayoutType == "Left2")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft, TopPoint, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                        }
                        else if (PrintLayoutType == "Window")
                        {
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft + TableWidth - CmpyLogoOrgHt, TopPoint - 120, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                        }

                        TopPoint = e.MarginBounds.Top + CmpyLogoOrgWdt;
                    }


                }

                if (PrintTitle != "")
                {
                    float CompRetW1 = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float CompRetH1 = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float PrintPageWidth1 = e.MarginBounds.Width;

                    float PageWidthRatio2 = CompRetW1 / PrintPageWidth1;
                    float Sender_Ht1 = PageWidthRatio2 * CompRetH1;

                    e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, Sender_Ht1 + 15), Heading_layout);

                    TopPoint = TopPoint + Sender_Ht1 + 15;
                }

                // Company Details
                if (Company != "")
                {
                    float CompRetW = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float CompRetH = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float PrintPageWidth1 = e.MarginBounds.Width;

                    float PageWidthRatio1 = CompRetW / PrintPageWidth1;
                    float Sender_Ht1 = PageWidthRatio1 * CompRetH;

                    e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, Sender_Ht1 + 15), Heading_layout);

                    TopPoint = TopPoint + Sender_Ht1 + 15;
                }

                // Sub title Details
                if (SubTitle != "")
                {
                    float CompRetW = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float CompRetH = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float PrintPageWidth1 = e.MarginBounds.Width;

                    float PageWidthRatio1 = CompRetW / PrintPageWidth1;
                    float Sender_Ht1 = PageWidthRatio1 * CompRetH;

                    e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, Sender_Ht1 + 15), Heading_layout);

                    TopPoint = TopPoint + Sender_Ht1 + 20;
                }

                // In Left2, the address goes under the headings and the footer address is skipped.
                // AddressHeight is re-measured here, and the bank footer offset below uses this
                // value.
                if (PrintLayoutType == "Left2")
                {
                    if (Address != "")
                    {
                        float AddressHeight2 = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                        AddressHeight = AddressHeight2;

                        e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF((float)m.Left, TopPoint, (float)e.MarginBounds.Width, AddressHeight), StrFormatNear);

                        TopPoint = TopPoint + AddressHeight + 3;
                    }
                }

                e.Graphics.DrawLine(FeetPen, CellLeft, TopPoint, TableWidth + CellLeft, TopPoint);


                TopPoint = TopPoint + 15;
                if (PrintLayoutType == "Window")
                {
                    if (CompanyLogo != "")
                    {
                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CellLeft + TableWidth - CmpyLogoOrgHt, TopPoint - 120, CmpyLogoOrgHt, CmpyLogoOrgWdt);
                        TopPoint = TopPoint + 10;
                    }
                }
                //Sender Address 
                float SendAddrsWidth1 = e.Graphics.MeasureString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15).Height;
                // The box height uses the same rule as the invoice form: the taller wrapped
                // address with a floor of 70, drawn 20 taller.
                float SendAddrsWidth2 = e.Graphics.MeasureString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width / 3 - 15).Height;
                float SendAddrsMaxRt1 = 0;
                if (SendAddrsWidth1 > SendAddrsWidth2)
                {
                    SendAddrsMaxRt1 = SendAddrsWidth1;
                }
                else
                {
                    SendAddrsMaxRt1 = SendAddrsWidth2;
                }
                if (SendAddrsMaxRt1 < 70)
                {
                    SendAddrsMaxRt1 = 70;
                }
                if (SaleQtnFrom == 0)
                {
                    e.Graphics.DrawString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(CellLeft, TopPoint, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                }
                if (SaleQtnVendor == 0)
                {
                    e.Graphics.DrawString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(CellLeft + (e.MarginBounds.Width / 3f) + 15, TopPoint, e.MarginBounds.Width / 3f, e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height), StrFormatNear);
                }

                TopPoint = TopPoint + e.Graphics.MeasureString(ClientSoldToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                if (SaleQtnFrom != 0)
                {
                    TopPoint = TopPoint + e.Graphics.MeasureString(ClientShipToTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                }

                if (SaleQtnFrom == 0)
                {
                    e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left, TopPoint, e.MarginBounds.Width / 3f - 5, SendAddrsMaxRt1 + 20);
                    e.Graphics.DrawString(ClientSoldToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5,
                        TopPoint + 5, e.MarginBounds.Width / 3f - 15, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                }

                if (SaleQtnVendor == 0)
                {
                    e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f + 5, TopPoint, e.MarginBounds.Width / 3f - 5, SendAddrsMaxRt1 + 20);
                    e.Graphics.DrawString(ClientShipToAddress, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f + 10,
                        TopPoint + 5, e.MarginBounds.Width / 3f - 15, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                }

                e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 10, TopPoint, e.MarginBounds.Width / 3f - 10, SendAddrsMaxRt1 + 20);

                //Sender Address End

                //Office Address 

                if (Registration != "")
                {
                    if (CancelDate != "")
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nReceipt No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                            TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                    }
                    else
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nReg. No.:  " + Registration + "\nReceipt No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                            TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                    }
                }
                else
                {
                    if (CancelDate != "")
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nReceipt No.:  " + DocNumber + "\nCancellation Date:  " + CancelDate, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                        TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                    }
                    else
                    {
                        e.Graphics.DrawString("Date: " + CurrentDate + "\nReceipt No.:  " + DocNumber, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width / 3f * 2 + 15,
                            TopPoint + 5, e.MarginBounds.Width / 3f - 20, SendAddrsMaxRt1 + 15), StrFormatNearTop);
                    }
                }
                // TopPoint advances past the boxes using a floor of 170, the same as in the
                // invoice form.
                if (SendAddrsMaxRt1 < 170)
                {
                    SendAddrsMaxRt1 = 170;
                }

                //Office Address End

                TopPoint = TopPoint + SendAddrsMaxRt1 + 1;
                //Print TITLE
                float DocTitleHt = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 4;
                // Here the title box is exactly the margin width. RightMargin is not added in this
                // form.
                e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left, TopPoint, e.MarginBounds.Width, DocTitleHt);

                e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black),
                                 new RectangleF((float)m.Left, (float)TopPoint, (float)e.MarginBounds.Width, DocTitleHt), StrFormatCenter);

                TopPoint = TopPoint + e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 5;
                
                // The bank footer uses the width-ratio height described for the invoice form. It
                // is drawn once, since this receipt has a single page.
                float senderhg = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                float senderh1 = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                float printpage = e.MarginBounds.Width;

                float ratiopage1 = senderhg / printpage;
                float senderht2 = ratiopage1 * senderh1;


                // The bank text ends 30 units above the address block, so the two footer parts do
                // not overlap.
                e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black),
                                     new RectangleF((float)m.Left, (float)m.Bottom - (AddressHeight + senderht2 + 40), (float)e.MarginBounds.Width, senderht2 + 10), Heading_layout);


                e.Graphics.DrawLine(FeetPen, CellLeft, BottomPoint - (AddressHeight + 25), TableWidth + CellLeft, BottomPoint - (AddressHeight + 25));

                if (PrintLayoutType != "Left2")
                {
                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                      new RectangleF((float)CellLeft, (float)e.MarginBounds.Bottom - (AddressHeight + 20), (float)e.MarginBounds.Width, AddressHeight + 10), Heading_layout);
                }

                // Several of these strings are built but never drawn. Each cheque string is
                // rebuilt below just before its height is measured.
                string COn = "", CheSt = "", CheSt1 = "", ChReSt = "", AccSt = "", BnnSt = "", BnhSt = "", EntiStr = "", ThankStr = "";
                // COn is the acknowledgement plus two line breaks and the thanks line. Only its
                // measured height is used.
                COn = "The undersigned acknowledges reciept of the sum of " + SumWithoutInv + " (" + AmountinWords + ") has been received without reference of invoice by " + GrandTotal + ".\n\nThanking You!";
                CheSt = "Cheque Details:";
                CheSt1 = "Cheque Date:   " + CheckDate;
                ChReSt = "Cheque No.:   " + CheckNo;
                AccSt = "Account No:     " + AccountNo1;
                BnnSt = "Bank Name:      " + BankName1;
                BnhSt = "Branch:        " + Branch1;
                EntiStr = "The undersigned acknowledges reciept of the sum of " + SumWithoutInv + " (" + AmountinWords + ") has been received without reference of invoice by " + GrandTotal + ".";
                ThankStr = "Thanking You!";
              
                // The measurement is made on COn, but EntiStr is drawn. The rectangle and the
                // following advance are therefore taller than EntiStr alone, leaving extra space
                // before the cheque details or thanks line.
                float CheSt2 = e.Graphics.MeasureString(COn, new Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Height;
                // GrandTotal holds the payment mode here, and only the exact text "Cheque" counts.
                // A cheque payment gets a 5-unit gap; any other mode gets 20.
                if (GrandTotal == "Cheque")
                {
                    TopPoint = TopPoint + 5;
                }
                else
                {
                    TopPoint = TopPoint + 20;
                }
                // The sentence embeds SumWithoutInv, AmountinWords and the payment mode. Empty
                // values still print their surrounding words and brackets.
                e.Graphics.DrawString(EntiStr, new Font("Verdana", 10, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt2 + 10), StrFormatNear);
                TopPoint = TopPoint + CheSt2 + 5;
                // Cheque details print only for the "Cheque" mode. Within it, each of the five
                // lines is skipped when its value is empty, and TopPoint advances only for the
                // lines printed.
                if (GrandTotal == "Cheque")
                {
                    float CheSt7 = e.Graphics.MeasureString(CheSt, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width).Height;
                    e.Graphics.DrawString(CheSt, new Font("Verdana", 9, FontStyle.Bold), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, e.MarginBounds.Width / 2f, CheSt7), StrFormatNear);
                    TopPoint = TopPoint + CheSt7 + 5;

                    if (CheckDate != "")
                    {
                        CheSt1 = "Cheque Date:   " + CheckDate;
                        float CheSt8 = e.Graphics.MeasureString(CheSt1, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;
                        // Each detail line has its label at the left margin and its value 100
                        // units to the right, in a rectangle that is 100 narrower. A label longer
                        // than 100 units would run under its value.
                        e.Graphics.DrawString("Cheque Date:", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt8), StrFormatNear);
                        e.Graphics.DrawString(CheckDate, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black),
                                                    new RectangleF((float)e.MarginBounds.Left + 100, (float)TopPoint, (float)e.MarginBounds.Width - 100, CheSt8), StrFormatNear);
                        TopPoint = TopPoint + CheSt8 + 5;

                    }

                    if (CheckNo != "")
                    {
                        ChReSt = "Cheque No.:   " + CheckNo;
                        float CheSt9 = e.Graphics.MeasureString(ChReSt, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;
                        e.Graphics.DrawString("Cheque No.:", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt9), StrFormatNear);
                        e.Graphics.DrawString(CheckNo, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black),
                                                    new RectangleF((float)e.MarginBounds.Left + 100, (float)TopPoint, (float)e.MarginBounds.Width - 100, CheSt9), StrFormatNear);
                        TopPoint = TopPoint + CheSt9 + 5;
                    }
                    if (AccountNo1 != "")
                    {
                        AccSt = "Account No:     " + AccountNo1;
                        float CheSt10 = e.Graphics.MeasureString(AccSt, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;
                        e.Graphics.DrawString("Account No.:", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt10), StrFormatNear);
                        e.Graphics.DrawString(AccountNo1, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black),
                                                    new RectangleF((float)e.MarginBounds.Left + 100, (float)TopPoint, (float)e.MarginBounds.Width - 100, CheSt10), StrFormatNear);
                        TopPoint = TopPoint + CheSt10 + 5;

                    }
                    if (BankName1 != "")
                    {
                        BnnSt = "Bank Name:      " + BankName1;
                        float CheSt11 = e.Graphics.MeasureString(BnnSt, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;
                        e.Graphics.DrawString("Bank Name:", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt11), StrFormatNear);
                        e.Graphics.DrawString(BankName1, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black),
                                                    new RectangleF((float)e.MarginBounds.Left + 100, (float)TopPoint, (float)e.MarginBounds.Width - 100, CheSt11), StrFormatNear);
                        TopPoint = TopPoint + CheSt11 + 5;
                    }
                   
                    if (Branch1 != "")
                    {
                        BnhSt = "Branch:        " + Branch1;
                        float CheSt12 = e.Graphics.MeasureString(BnhSt, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width).Height;
                        e.Graphics.DrawString("Branch:", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt12), StrFormatNear);
                        e.Graphics.DrawString(Branch1, new Font("Verdana", 9, FontStyle.Regular), new SolidBrush(Color.Black),
                                                    new RectangleF((float)e.MarginBounds.Left + 100, (float)TopPoint, (float)e.MarginBounds.Width - 100, CheSt12), StrFormatNear);
                        TopPoint = TopPoint + CheSt12 + 5;
                    }

                }
                // The thanks line is drawn on its own, after the sentence and any cheque lines.
                // That is why EntiStr leaves out the thanks text that COn carries.
                CheSt2 = e.Graphics.MeasureString(ThankStr, new Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Height;
                e.Graphics.DrawString(ThankStr, new Font("Verdana", 10, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, (float)e.MarginBounds.Width, CheSt2 + 10), StrFormatNear);
                TopPoint = TopPoint + CheSt2 + 15;

                // The cancellation box is fitted to the text as in the invoice form. TopPoint then
                // advances by only the text height, not the box height.
                if (Canceled != "")
                {
                    TopPoint = TopPoint + 10;

                    float CancelWd = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Width;
                    float CancelHt = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Height;
                    e.Graphics.DrawRectangle(FeetPen, e.MarginBounds.Left, TopPoint, CancelWd + 5, CancelHt + 15);

                    e.Graphics.DrawString(Canceled, new Font("Verdana", 12, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(e.MarginBounds.Left + 5, TopPoint, CancelWd + 5, CancelHt + 15), StrFormatNear);
                    // The box is 15 taller than the advance. The 20-unit gap added before
                    // non-empty remarks keeps them below the box.
                    TopPoint = TopPoint + CancelHt;

                }

                float RemkItmWdth = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                float RemkItmHt = e.Graphics.MeasureString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;


                // Empty remarks print nothing and add no 20-unit gap. The measured height is still
                // advanced past below.
                if (Remarks != "")
                {
                    TopPoint = TopPoint + 20;
                    e.Graphics.DrawString("Remarks:  " + Remarks, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left, TopPoint, e.MarginBounds.Width, RemkItmHt + 10), StrFormatNear);
                }
                // The 50-unit gap leaves signing space above the two signature captions.
                TopPoint = TopPoint + RemkItmHt + 50;


                float approvedbywidth = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Width;
                float approvedbywidth1 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Width;
                float approvedbyheight1 = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Height;
                float approvedbyheight2 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Height;


                e.Graphics.DrawString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, TopPoint, e.MarginBounds.Width / 2f, approvedbyheight1 + 10), StrFormatNear);
                // The signatory caption ends at the right margin, because it starts at the right
                // edge minus its measured width.
                e.Graphics.DrawString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - approvedbywidth1, TopPoint, e.MarginBounds.Width / 2f, approvedbyheight2 + 10), StrFormatNear);


                DrawAnotherFooter(e, 1);
                // This is always the last page. The footer numbering uses PageNum, which
                // BeginPrint1 resets before each pass.
                e.HasMorePages = false;


            }


            catch (Exception ErrMsg)
            {
                MessageBox.Show(ErrMsg.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

    }
}
