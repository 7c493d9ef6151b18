/*
 * Prints a deposit slip with System.Drawing.Printing. The slip has a heading block (company lines,
 * logo, document title, date and deposit numbers, bank details), then either a bordered table of
 * grid rows or a one-line deposit sentence, then the total, an optional cancellation stamp,
 * signature captions and a page number. Each public entry copies its string arguments into static
 * fields, runs an options dialog, page setup and preview, and attaches its BeginPrint and
 * PrintPage handlers, which read only those fields. All layout state is static, and the preview
 * and the real print each replay the handlers from BeginPrint, so BeginPrint has to reset that
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Imaging;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    /// <summary>
    /// Every member is static and there is no instance state, so both entry points and their
    /// handlers share the same fields, and each entry point overwrites them before printing.
    /// </summary>
    class PrintDepositReportCenter
    {
        /// <summary>
        /// Parallel lists filled once on the first page, one entry per printed column in grid
        /// order: left edge, width and the column's runtime type. Header and row drawing index all
        /// three with one counter, so they must be cleared together, as BeginPrint does, and
        /// appended only under the same visible-and-selected filter.
        /// </summary>
        private static ArrayList ColumnLefts = new ArrayList();
        private static ArrayList ColumnWidths = new ArrayList();
        private static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Height of the row being laid out. BeginPrint sets it to 0. Measuring a row raises it
        /// whenever a cell is taller, and never to less than 27 when it does. After each drawn row
        /// it goes back to 27.
        /// </summary>
        private static int CellHeight = 27;
        /// <summary>
        /// Text layouts for table cells, column header text and heading lines, rebuilt by the
        /// handlers before use. Heading_layout points at one of them, chosen by the print layout
        /// setting.
        /// </summary>
        private static StringFormat StrFormat;
        private static StringFormat StrFormatNear;
        private static StringFormat StrFormatNearTop;
        private static StringFormat StrFormatCenter;
        private static System.Drawing.StringFormat StrFormatFar;
        private static StringFormat Heading_layout;
        /// <summary>
        /// Slip text copied from the entry point's arguments and read by the page handlers. An
        /// empty value drops the optional pieces, such as title, company, subtitle, logo,
        /// registration line, bank reference, cancellation text and cancellation date.
        /// </summary>
        private static string PrintTitle = "";
        private static string Company = "";
        private static string SubTitle = "";
        private static string Registration = "";
        private static string Address = "";
        private static string BankDetail = "";
        private static string CurrentDate = "";
        private static string CompanyLogo = "";
        private static string DocTitle = "";
        private static string DocNumber = "";
        private static string BankName = "";
        private static string Branch = "";
        private static string Account = "";
        private static string BankRef = "";
        private static string NoofCheques = "";
        private static string Canceled = "";
        private static string CancelDate = "";
        private static string PaymentsType = "";
        private static string TotalDeposit = "";
        private static string CashMoney = "";

        /// <summary>
        /// Header texts of the columns chosen in the options dialog. Grid columns are matched to
        /// them by HeaderText, so two columns with the same header text are treated alike.
        /// </summary>
        private static List<string> SelectedColumns = new List<string>();
        /// <summary>
        /// Header texts of the visible grid columns, offered to the options dialog. The single-page
        /// path passes it empty.
        /// </summary>
        private static List<string> AvailableColumns = new List<string>();
        /// <summary>
        /// In "Print" mode a false value prints only selected grid rows.
        /// </summary>
        private static bool PrintAllRows = true;
        /// <summary>
        /// When true, column widths are scaled so the table spans the margin width.
        /// </summary>
        private static bool FitToPageWidth = true;
        /// <summary>
        /// Sum of the grid widths of the visible, selected columns. BeginPrint computes it, and it
        /// is the denominator when columns are fitted to the page.
        /// </summary>
        private static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to place. It survives between PrintPage calls, so after a
        /// page break the next page starts with the row that did not fit.
        /// </summary>
        private static int RowPos;
        /// <summary>
        /// True when the next row drawn must first draw the page furniture: the heading on the
        /// first page, the footer text and the column header band.
        /// </summary>
        private static bool NewPage;
        /// <summary>
        /// Page counter starting at 1. Column positions are computed only while it is 1.
        /// </summary>
        private static int PageNo;
        /// <summary>
        /// Height of the column header band: the measured header text height of the last printed
        /// column plus 11.
        /// </summary>
        private static int HeaderHeight = 0;
        /// <summary>
        /// Counts rows drawn on page 1 only. A value of 0 at the end of PrintPage skips the final
        /// HasMorePages assignment.
        /// </summary>
        private static int RowsPerPage;
        /// <summary>
        /// "0" until the full heading block has been drawn in a pass, then "1". Later pages start
        /// their table at the top margin.
        /// </summary>
        public static string FirstPage = "0";
        /// <summary>
        /// Page number for the footer. Each DrawFooter call increments it, and PrintDoc_BeginPrint
        /// resets it, so the preview and the print both number from 1.
        /// </summary>
        public static int PageNum = 0;
        private static DataGridView dgv;
        public static PrintPreviewDialog ppvw;
        /// <summary>
        /// Total width of the printed columns, summed on page 1. The box around the total line
        /// takes this width so it spans the table.
        /// </summary>
        public static Single totalwidth = 0;
        /// <summary>
        /// The mode string passed in. With "Print" the grid prints as it is, using the dialog's row
        /// choice. Any other value treats the first column as a check box and prints only checked
        /// rows.
        /// </summary>
        public static string Stats = "";    
        /// <summary>
        /// Prepares the grid, asks for columns and title, and stores the slip text. It then runs
        /// page setup, preview and print with PrintDoc_BeginPrint and PrintDoc_PrintPage attached.
        /// Each cancel path detaches the handlers and returns without printing, and any exception
        /// is shown in a message box, not rethrown. Outside "Print" mode the caller's grid is
        /// changed in place: unchecked rows and the first column are removed before the dialog
        /// opens and stay removed even if the user cancels.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string CompanyName, string CompSubTitle, string CompAddressDetails, string CompBankDetail, string DocNo, string Title, string curDate, string CompRegistration, string Logo, string DepositBankName, string DepositBranch, string DepositAccount, string DepositBankRef, string DepositPaymentsType, string DepositNoofCheques, string DepositTotal, string cancel, string CashAmt, string CancalDate, string Status)
        {
            // Only the BeginPrint, PrintPage and Print members of the document are used below.
            PrintDocumentClasses.MyPrintDocument doc = new PrintDocumentClasses.MyPrintDocument();
            PrintController printController = new PrintDocumentClasses.MyPrintController();
            doc.PrintController = printController;
            try
            {
                // The grid is kept in a static field because the page handlers take no grid
                // argument.
                dgv = dgv1;
                // Under Mono a column's InheritedStyle does not take the grid's font and colour, which the
                // header lines below draw with; the columns take them from the grid here.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    GridCol.DefaultCellStyle.Font = GridCol.InheritedStyle.Font ?? dgv.DefaultCellStyle.Font;
                    GridCol.DefaultCellStyle.ForeColor = GridCol.InheritedStyle.ForeColor.IsEmpty ? dgv.DefaultCellStyle.ForeColor : GridCol.InheritedStyle.ForeColor;
                }
                Stats = Status;
                // Outside "Print" mode the first column is a check box: unchecked rows are removed
                // from the caller's grid, and then the column itself.
                if (Stats != "Print")
                {
                    // Walks from the last row to the first, so a removal never shifts an index
                    // still to be visited. For example, with rows 0 to 4 and rows 1 and 3
                    // unchecked, row 3 goes first and row 1 is still at index 1.
                    for (int i = dgv.Rows.Count - 1; i >= 0; i--)
                    {
                        // A null or non-bool value in the first cell makes this cast throw, which
                        // ends in the message box below.
                        if (!(bool)dgv.Rows[i].Cells[0].Value)
                        {
                            dgv.Rows.Remove(dgv.Rows[i]);
                        }
                    }
                    // Dropping the check-box column keeps it out of the dialog and out of the
                    // print.
                    dgv.Columns.Remove(dgv.Columns[0]);
                }


                // Lists only visible columns, so hidden columns can never be selected or printed.
                AvailableColumns.Clear();
                foreach (DataGridViewColumn DataColumn in dgv.Columns)
                    if (DataColumn.Visible)
                        AvailableColumns.Add(DataColumn.HeaderText);

                // PrintOptions is shown modally. Its title, row choice, fit choice and selected
                // column list are read only after OK.
                PrintOptions dlgSettings = new PrintOptions(AvailableColumns);
                ///Here we will Block the print rows button 
                dlgSettings.rdoSelectedRows.Visible = false;
                if (dlgSettings.ShowDialog() != DialogResult.OK)
                    return;

                PrintTitle = dlgSettings.PrintTitle.Trim();
                // Outside "Print" mode the row filter was already applied by removing unchecked
                // rows, so every remaining row prints.
                if (Stats == "Print")
                {
                    PrintAllRows=dlgSettings.PrintAllRows;
                }
                else
                {
                    PrintAllRows = true;
                }
                FitToPageWidth = dlgSettings.FitToPageWidth;
                SelectedColumns = dlgSettings.GetSelectedColumns();

                // Cleared so the page-1 row count starts from zero for this print.
                RowsPerPage = 0;
                // The page handlers read these fields, not the arguments, so they must be set
                // before page setup and preview run the handlers.
                Company = CompanyName;
                SubTitle = CompSubTitle;
                Registration = CompRegistration;
                Address = CompAddressDetails;
                BankDetail = CompBankDetail;
                CurrentDate = curDate;
                CancelDate = CancalDate;
                CompanyLogo = Logo;
                DocNumber = DocNo;
                DocTitle = Title;
                Canceled = cancel;
                BankName = DepositBankName;
                Branch = DepositBranch;
                Account = DepositAccount;
                BankRef = DepositBankRef;
                NoofCheques = DepositNoofCheques;
                PaymentsType = DepositPaymentsType;
                TotalDeposit = DepositTotal;
                CashMoney = CashAmt;



                // Binding the document means the margins and paper chosen here apply to the same
                // document that the preview and Print use.
                PageSetupDialog pdlgSetup = new PageSetupDialog();
                pdlgSetup.Document = doc;

                // Attached before the preview opens, because the preview renders its pages by
                // running these handlers.
                doc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                doc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);

                // Cancelling page setup detaches both handlers, as every other exit below does.
                if (pdlgSetup.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    doc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }
                // Reset so the preview's footers number from 1.
                PageNum = 0;
                Single PgWidth = pdlgSetup.PageSettings.PaperSize.Width;
                Single PgHeight = pdlgSetup.PageSettings.PaperSize.Height;

                // The preview renders by running a full pass: BeginPrint, then PrintPage until
                // HasMorePages is false. Print below runs a second pass, which is why BeginPrint
                // clears the column lists and the row position.
                ppvw = new PrintPreviewDialog();
                ppvw.Document = doc;

                if (ppvw.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    doc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }
                // The handlers are detached only after Print returns.
                doc.Print();
                doc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                doc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets all per-pass state. It runs once for the preview and once for the real print;
        /// without it the second pass would begin with RowPos already past the last row.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;

                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                // CellHeight 0 lets the first row's measurement set the height, and RowsPerPage 0
                // restarts the page-1 count.
                CellHeight = 0;
                RowsPerPage = 0;

                TotalWidth = 0;
                // Example: visible selected columns 100, 150 and 250 wide give a TotalWidth of
                // 500.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                    if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        TotalWidth += GridCol.Width;

                // PageNo 1 makes the first PrintPage compute column positions. NewPage true makes
                // it draw the heading and column headers before the first row.
                PageNo = 1;
                PageNum = 0;
                NewPage = true;
                RowPos = 0;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Draws one page of the slip. On page 1 it first fixes each printed column's left edge and
        /// width. Rows are then placed from RowPos, with the heading (first page) or just the
        /// footer and column headers (later pages) drawn before the first row. A row that would
        /// pass the bottom limit ends the page with HasMorePages true. After the last row, the
        /// total, cheque count, optional cancel stamp and signatures are drawn if they fit above
        /// the footer; otherwise they move to a further page.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int Width = 0;
            int Top = e.MarginBounds.Top;
            int Left = e.MarginBounds.Left;
            float pageNoheight = 0.0f;
            // Height of the total line wrapped to half the margin width less 20, the same box the
            // total is drawn in later.
            float TotHgt = e.Graphics.MeasureString("Total Deposit    " + TotalDeposit, new Font("Verdana", 9, FontStyle.Regular), (e.MarginBounds.Width / 2) - 20).Height;
            float CancelHgt = 0.0f;
            // Cancel text is wrapped to a third of the margin width, as when the stamp is drawn.
            // Empty text reserves nothing.
            if (Canceled != "")
            {
                CancelHgt = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Height;
            }

            // The address footer height is estimated by scaling the measured height by how much of
            // the margin width the text fills. For example, 300 wide and 14 high in a 600 margin
            // gives 0.5 × 14 = 7.
            float BBox = 0;
            float BWidth = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
            float BHeight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
            float BRatio = BWidth / e.MarginBounds.Width;
            float BScaleHeight = BRatio * BHeight;

            // Same estimate for the bank detail line. BBox stays 0 when that line is empty.
            if (BankDetail != "")
            {
                float BSWidth = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                float BSHeight = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                float SBRatio = BSWidth / e.MarginBounds.Width;
                BBox = SBRatio * BSHeight;
            }

            // Space the closing block needs under the table: the total line, the cancel stamp and
            // a fixed 100 more.
            float totalheightnoodlist = TotHgt + CancelHgt + 100;
            // Space reserved at the bottom for bank detail and address, plus 40. With heights of 7
            // and 6 this comes to 53.
            float footerheight = BScaleHeight + BBox + 40;
            try
            {
                // Column positions are computed once per pass, on page 1, and reused on later
                // pages.
                if (PageNo == 1)
                {                
                    FirstPage = "0";
                    // totalwidth is rebuilt from the widths actually laid out, which differ from
                    // the grid widths behind TotalWidth when fitting to the page.
                    totalwidth = 0;
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {

                        if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            if (FitToPageWidth)
                            {
                                // The first line reduces to the column's own width. The second
                                // scales it by margin width over TotalWidth and floors it. Columns
                                // of 100 and 300 (TotalWidth 400) in a 650 margin become
                                // floor(162.5) = 162 and floor(487.5) = 487, so flooring can leave
                                // the table a little narrower than the margin.
                                Double ColWidth = ((Double)GridCol.Width / (Double)TotalWidth) * TotalWidth;
                                Width = Convert.ToInt32(Math.Floor(ColWidth * ((Double)e.MarginBounds.Width / (Double)TotalWidth)));
                            }
                            else
                                Width = GridCol.Width;

                            // Overwritten for each printed column, so the band height follows the
                            // last column's header text, plus 11.
                            HeaderHeight = (int)e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, Width).Height + 11;

                            // Left starts at the left margin and advances by each width, so the
                            // columns sit edge to edge.
                            ColumnLefts.Add(Left);
                            ColumnWidths.Add(Width);
                            ColumnTypes.Add(GridCol.GetType());
                            Left += Width;
                            totalwidth += Width;
                        }
                    }
                }
                // Rows continue from RowPos across calls. The loop ends when every row is placed
                // or when a page break returns.
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    int recordHeight = 0;
                    int recordWidth = Width;
                    int recordTop = e.MarginBounds.Top;
                    int recordLeft = e.MarginBounds.Left;
                    int addLT = 0;
                    int cw = 0;
                    int ColumnIndex = 0;
                    DataGridViewRow GridRow = dgv.Rows[RowPos];
                    // Both branches skip the new-row placeholder, and skip unselected rows when
                    // only selected rows are wanted. Outside "Print" mode PrintAllRows is always
                    // true, so only the placeholder is skipped.
                    if (Stats == "Print")
                    {
                        if (!GridRow.IsNewRow && (PrintAllRows || GridRow.Selected))
                        {
                        }
                        else
                        {
                            RowPos++;
                            continue;
                        }
                    }
                    else
                    {
                        if (GridRow.IsNewRow || (!PrintAllRows && !GridRow.Selected))
                        {
                            RowPos++;
                            continue;
                        }
                    }
                    // Measures the row's height. cw walks every grid column to index the row's
                    // cells, while addLT counts only selected columns to index ColumnWidths, so
                    // each cell wraps to its printed width. A null cell value throws here.
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            recordHeight = 0;
                            recordHeight = (int)e.Graphics.MeasureString(GridRow.Cells[cw].Value.ToString(), GridRow.Cells[cw].InheritedStyle.Font, (int)ColumnWidths[addLT]).Height;

                            // Example: cells 14 and 40 high, starting from 0, give 14, which is
                            // lifted to 27, and then 40.
                            if (CellHeight < recordHeight)
                            {
                                CellHeight = recordHeight;
                                if (CellHeight < 27)
                                {
                                    CellHeight = 27;
                                }
                            }
                            recordLeft += recordWidth;
                            addLT++;
                        }
                        cw++;
                    }
                    // The row plus 80 must end above the margin bottom. With margin top 100 and
                    // height 900 the limit is 1000: a row at Top 890 with height 27 reaches 997
                    // and fits, while at Top 900 it reaches 1007 and breaks the page.
                    int cellspacingheight = Top + CellHeight + 80;
                    if (cellspacingheight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        // The page ends without advancing RowPos, so the same row is first on the
                        // next page. NewPage makes that page redraw the footer text and column
                        // headers.
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }
                    else
                    {
                        // Page furniture is drawn once per page, just before the page's first row.
                        if (NewPage)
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

                            // Chooses the heading alignment from the layout setting. "Centered"
                            // centres the text, while "Left1", "Left2" and "Window" align it left.
                            // Any other value keeps whatever Heading_layout held before.
                            String printLayout = MyFunctions.PrintLayout;
                            if (printLayout == "Centered")
                                Heading_layout = StrFormatCenter;
                            else if (printLayout == "Left1")
                                Heading_layout = StrFormatNear;
                            else if (printLayout == "Left2")
                                Heading_layout = StrFormatNear;
                            else if (printLayout == "Window")
                                Heading_layout = StrFormatNear;

                            // Draw Header
                            Pen borderPen = new Pen(Brushes.Black, 1);
                            Single CurrentY = e.MarginBounds.Top;
                            Single CurrentX = e.MarginBounds.Left;
                            Single RPos = e.MarginBounds.Right;
                            Single BPos = e.MarginBounds.Bottom;
                            Single PageWidth = e.MarginBounds.Width;
                            Single MaxWidth = 100.0F;
                            Single MaxHeight = 100.0F;
                            // The full heading block is drawn only on the first page of a pass.
                            if (FirstPage == "0")
                            {
                                // In the "Window" layout, if title, company and subtitle together
                                // end above Top + 120, the block moves down to end at Top + 120.
                                // With margin top 100 and heights 16, 22 and 19 (sum 57), CurrentY
                                // becomes 220 − 57 = 163.
                                if (printLayout == "Window")
                                {
                                    Single headingBottom = CurrentY + e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    headingBottom = headingBottom + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    if (headingBottom + e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height < (e.MarginBounds.Top) + 120)
                                    {
                                        Single npaneltop = e.MarginBounds.Top + 120;
                                        Single nheight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        nheight = nheight + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        nheight = nheight + e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        CurrentY = (npaneltop - nheight);
                                    }
                                }

                                // Both limits start at 100, so the ratio is 1 and the logo fills a
                                // 100 by 100 box whatever the image's own shape. The file is
                                // loaded from the path on each draw.
                                if (CompanyLogo != "")
                                {
                                    Single RImgRatio = 0.0f;
                                    Single LImgRatio = 0.0f;
                                    if (MaxWidth >= MaxHeight)
                                    {
                                        RImgRatio = MaxWidth / MaxHeight;
                                        MaxWidth = 100;
                                        MaxHeight = MaxWidth * RImgRatio;
                                        Single diff = MaxHeight - 100;
                                        MaxHeight = 100 - diff;
                                    }
                                    else
                                    {
                                        LImgRatio = MaxHeight / MaxWidth;
                                        MaxWidth = 100;
                                        MaxHeight = MaxWidth * LImgRatio;
                                    }

                                    // For the other layouts the logo sits at the top, centred or
                                    // at the left margin, and the headings start below it.
                                    if (printLayout != "Window")
                                    {
                                        if (printLayout == "Centered")
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + (PageWidth / 2)) - (MaxHeight / 2), CurrentY, MaxHeight, MaxWidth);
                                        else if (printLayout == "Left1")
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CurrentX, CurrentY, MaxHeight, MaxWidth);
                                        else if (printLayout == "Left2")
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CurrentX, CurrentY, MaxHeight, MaxWidth);
                                        else if (printLayout == "Window")
                                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + PageWidth) - MaxHeight, CurrentY - 120, MaxHeight, MaxWidth);

                                        // Headings start 100 below the margin top, under the logo
                                        // box.
                                        CurrentY = e.MarginBounds.Top + MaxWidth;
                                    }
                                }

                                // Each heading line uses the same scaled-height estimate as the
                                // address, height times measured width over margin width, plus 15
                                // for box and spacing. The company line repeats this pattern with
                                // the same font.
                                if (PrintTitle != "")
                                {
                                    float PWidth = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float PHeight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                    float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                    e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                                    CurrentY = CurrentY + FhHeight + 15;
                                }

                                if (Company != "")
                                {
                                    float PWidth = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float PHeight = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                    float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                    e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                                    CurrentY = CurrentY + FhHeight + 15;
                                }

                                if (SubTitle != "")
                                {
                                    float PWidth = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float PHeight = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                    float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                    e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                                    // The subtitle leaves 20 below it instead of 15.
                                    CurrentY = CurrentY + FhHeight + 20;
                                }
                                // "Left2" prints the address here under the headings instead of at
                                // the foot. BScaleHeight is recomputed from the same measurement,
                                // so the footer positions below still match.
                                if (printLayout == "Left2" && Address != "")
                                {
                                    float PWidth = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float PHeight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                    BScaleHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, BScaleHeight), StrFormatNear);
                                    CurrentY = CurrentY + BScaleHeight + 3;
                                }

                                // Rule across the margin width under the headings.
                                e.Graphics.DrawLine(borderPen, CurrentX, CurrentY, PageWidth + CurrentX, CurrentY);
                                CurrentY = CurrentY + 10;
                                // In "Window" the logo is drawn right-aligned 120 above the point
                                // just under the rule, beside the headings rather than above them.
                                if (printLayout == "Window" && CompanyLogo != "")
                                {
                                    e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + PageWidth) - MaxHeight, CurrentY - 120, MaxHeight, MaxWidth);
                                    CurrentY = CurrentY + 10;
                                }
                                // Document title, centred across the margin.
                                float DHeight = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, e.MarginBounds.Width, DHeight), StrFormatCenter);

                                // ini_y marks where two columns start at the same y. The right
                                // column holds the date, registration, deposit and cancellation
                                // date lines; the left column holds the bank details.
                                CurrentY = CurrentY + DHeight + 50;
                                Single ini_y = CurrentY;

                                // These locals hide the static HeaderHeight only inside this
                                // block. The column header band below still uses the static field.
                                Single HeaderWidth = 0.0f;
                                Single HeaderHeight = 0.0f;

                                // HeaderWidth is the widest of the date, registration and
                                // cancellation date lines, measured with their labels even when
                                // the value is empty. The right column's lines therefore share one
                                // left edge, and the widest ends at the right margin.
                                if (e.Graphics.MeasureString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width >= e.Graphics.MeasureString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width)
                                    HeaderWidth = e.Graphics.MeasureString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                                else
                                    HeaderWidth = e.Graphics.MeasureString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                                if (HeaderWidth <= e.Graphics.MeasureString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width)
                                    HeaderWidth = e.Graphics.MeasureString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;

                                // x = left margin + margin width − HeaderWidth. For example, left
                                // 100, width 600 and a widest line of 180 put the column at 520.
                                e.Graphics.DrawString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                                CurrentY = CurrentY + e.Graphics.MeasureString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                                // The registration and cancellation date lines appear only when
                                // set; the date and deposit number lines always print.
                                if (Registration != "")
                                {
                                    e.Graphics.DrawString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                                    CurrentY = CurrentY + e.Graphics.MeasureString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                                }
                                e.Graphics.DrawString("Deposit No.:  " + DocNumber, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                                CurrentY = CurrentY + e.Graphics.MeasureString("Deposit No.:  " + DocNumber, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width).Height + 5;
                                if (CancelDate != "")
                                {
                                    e.Graphics.DrawString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                                    CurrentY = CurrentY + e.Graphics.MeasureString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                                }
                                // Back to the top of the right column to draw the left one.
                                CurrentY = ini_y;

                                // Each bank detail line is measured, drawn and followed by 5 more.
                                // The bank reference line is optional, and a gap of 25 follows
                                // either way.
                                HeaderHeight = e.Graphics.MeasureString("Bank Details:", new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                                e.Graphics.DrawString("Bank Details:", new Font("Verdana", 9, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width / 2f, HeaderHeight), StrFormatNear);

                                CurrentY = CurrentY + HeaderHeight + 5;

                                BHeight = e.Graphics.MeasureString("Account No.:    " + Account, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                                e.Graphics.DrawString("Account No.:    " + Account, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, BHeight), StrFormatNear);
                                CurrentY = CurrentY + BHeight + 5;

                                BHeight = e.Graphics.MeasureString("Bank Name:     " + BankName, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                                e.Graphics.DrawString("Bank Name:     " + BankName, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, BHeight), StrFormatNear);
                                CurrentY = CurrentY + BHeight + 5;

                                BHeight = e.Graphics.MeasureString("Branch:            " + Branch, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                                e.Graphics.DrawString("Branch:            " + Branch, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, BHeight), StrFormatNear);
                                CurrentY = CurrentY + BHeight + 5;
                                if (BankRef != "")
                                {
                                    BHeight = e.Graphics.MeasureString("Bank Ref.:        " + BankRef, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                                    e.Graphics.DrawString("Bank Ref.:        " + BankRef, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, BHeight), StrFormatNear);
                                    CurrentY = CurrentY + BHeight + 25;
                                }
                                else
                                {
                                    CurrentY = CurrentY + 25;
                                }

                                // Payment mode line, then the flag that stops later pages from
                                // drawing the heading again.
                                BHeight = e.Graphics.MeasureString("Payment Mode:  " + PaymentsType, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width).Height;
                                e.Graphics.DrawString("Payment Mode:  " + PaymentsType, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, BHeight), StrFormatNear);
                                CurrentY = CurrentY + BHeight + 10;

                                FirstPage = "1";
                            }

                            // Footer text drawn on every new page, placed from the margin bottom:
                            // the bank detail line above a rule, and the address under it except
                            // in "Left2". With BScaleHeight 7 and a bank line of 6, the bank
                            // detail starts at Bottom − 53, the rule sits at Bottom − 32 and the
                            // address starts at Bottom − 27.
                            float BSWidth = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                            float BSHeight = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                            float SBRatio = BSWidth / e.MarginBounds.Width;
                            float SBScaleHeight = SBRatio * BSHeight;
                            e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + SBScaleHeight + 40), e.MarginBounds.Width, SBScaleHeight + 10), Heading_layout);
                            e.Graphics.DrawLine(borderPen, CurrentX, BPos - (BScaleHeight + 25), PageWidth + CurrentX, BPos - (BScaleHeight + 25));
                            if (printLayout != "Left2")
                            {
                                e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + 20), e.MarginBounds.Width, BScaleHeight + 10), Heading_layout);
                            }
                            // On the first page the table starts under the heading. On later pages
                            // CurrentY is still the margin top.
                            Top = (int)CurrentY;
                            ColumnIndex = 0;
                            StrFormat = new StringFormat();
                            StrFormat.Alignment = StringAlignment.Center;
                            StrFormat.LineAlignment = StringAlignment.Center;
                            StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                            // Header band: grey fill, border and centred header text for each
                            // printed column. ColumnIndex advances under the same filter used when
                            // the lists were built, which keeps the indexes aligned.
                            foreach (DataGridViewColumn GridCol in dgv.Columns)
                            {
                                if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                                {
                                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)ColumnLefts[ColumnIndex], Top, (int)ColumnWidths[ColumnIndex], HeaderHeight));
                                    e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)ColumnLefts[ColumnIndex], Top, (int)ColumnWidths[ColumnIndex], HeaderHeight));
                                    e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[ColumnIndex], Top, (int)ColumnWidths[ColumnIndex], HeaderHeight), StrFormatCenter);

                                    ColumnIndex++;
                                }
                            }
                            NewPage = false;
                            // Rows start just under the header band.
                            Top = Top + HeaderHeight;
                        }
                        ColumnIndex = 0;
                        // Cell alignment is chosen by header text: "Amount" aligns right, "Cheque
                        // Date" is centred, and all others align left.
                        foreach (DataGridViewCell Cel in GridRow.Cells)
                        {
                            if (Cel.OwningColumn.Visible && SelectedColumns.Contains(Cel.OwningColumn.HeaderText))
                            {
                                if (Cel.OwningColumn.HeaderText == "Amount")
                                {
                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Far;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;

                                }
                                else if (Cel.OwningColumn.HeaderText == "Cheque Date")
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

                                // Only cells of text box columns get their value drawn; other
                                // column types print as an empty bordered cell. The type comes
                                // from the list recorded on page 1.
                                if (((Type)ColumnTypes[ColumnIndex]).Name == "DataGridViewTextBoxColumn")

                                    e.Graphics.DrawString(Cel.Value.ToString(), Cel.InheritedStyle.Font, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[ColumnIndex], Top, (int)ColumnWidths[ColumnIndex], CellHeight), StrFormat);

                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)ColumnLefts[ColumnIndex], Top, (int)ColumnWidths[ColumnIndex], CellHeight));
                                ColumnIndex++;
                            }
                        }
                        // pageNoheight tracks the bottom of the last row for the closing block,
                        // and CellHeight goes back to 27 for the next row.
                        Top = Top + CellHeight;
                        pageNoheight = Top;
                        CellHeight = 27;
                        RowPos++;
                        // Rows are counted only on page 1, so RowsPerPage stays 0 when page 1 drew
                        // no rows.
                        if (PageNo == 1)
                            RowsPerPage++;
                    }

                }
                // After the last row, if the gap between the table bottom and the reserved footer
                // is smaller than the closing block, the page ends. On the next call nothing is
                // left for the row loop, pageNoheight is 0 and the closing block is drawn from the
                // top margin. Example: with Bottom 1000, footerheight 53 and a table ending at
                // 900, 47 remains, less than a block of, say, 140.
                if (e.MarginBounds.Bottom - (footerheight + pageNoheight) < totalheightnoodlist)
                {
                    DrawFooter(e, RowsPerPage);
                    e.HasMorePages = true;
                    return;
                }
                else if (e.MarginBounds.Bottom - (footerheight + pageNoheight) > totalheightnoodlist)
                {

                    String printLayout = MyFunctions.PrintLayout;
                    Single CurrentY = 0.0F;
                    Single MaxWidth = 100.0F;
                    Single MaxHeight = 100.0F;
                    Pen borderPen = new Pen(Brushes.Black, 1);
                    // pageNoheight 0 means no row was drawn on this page: either a continuation
                    // page or an empty grid.
                    if (pageNoheight == 0)
                    {
                        pageNoheight = e.MarginBounds.Top;
                        // An empty grid on the first page gets a shortened heading (logo,
                        // headings, rule, document title), so the closing block does not start at
                        // the margin top. The date and bank detail block is not drawn in this
                        // case.
                        if (dgv.Rows.Count == 0 && FirstPage == "0")
                        {
                            CurrentY = e.MarginBounds.Top;
                            if (printLayout == "Window")
                            {
                                Single headingBottom = CurrentY + e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                headingBottom = headingBottom + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                if (headingBottom + e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height < CurrentY + 120)
                                {
                                    Single npaneltop = CurrentY + 120;
                                    Single nheight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    nheight = nheight + e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    nheight = nheight + e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    CurrentY = (npaneltop - nheight);
                                }
                            }
                            Single CurrentX = e.MarginBounds.Left;
                            Single PageWidth = e.MarginBounds.Width;
                            if (CompanyLogo != "")
                            {
                                Single RImgRatio = 0.0f;
                                Single LImgRatio = 0.0f;
                                if (MaxWidth >= MaxHeight)
                                {
                                    RImgRatio = MaxWidth / MaxHeight;
                                    MaxWidth = 100;
                                    MaxHeight = MaxWidth * RImgRatio;
                                    Single diff = MaxHeight - 100;
                                    MaxHeight = 100 - diff;
                                }
                                else
                                {
                                    LImgRatio = MaxHeight / MaxWidth;
                                    MaxWidth = 100;
                                    MaxHeight = MaxWidth * LImgRatio;
                                }

                                if (printLayout != "Window")
                                {
                                    if (printLayout == "Centered")
                                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + (PageWidth / 2)) - (MaxHeight / 2), CurrentY, MaxHeight, MaxWidth);
                                    else if (printLayout == "Left1")
                                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CurrentX, CurrentY, MaxHeight, MaxWidth);
                                    else if (printLayout == "Left2")
                                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CurrentX, CurrentY, MaxHeight, MaxWidth);
                                    else if (printLayout == "Window")
                                        e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + PageWidth) - MaxHeight, CurrentY - 120, MaxHeight, MaxWidth);

                                    CurrentY = e.MarginBounds.Top + MaxWidth;
                                }
                            }

                            if (PrintTitle != "")
                            {
                                float PWidth = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                float PHeight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                                CurrentY = CurrentY + FhHeight + 15;
                            }

                            if (Company != "")
                            {
                                float PWidth = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                float PHeight = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                                CurrentY = CurrentY + FhHeight + 15;
                            }

                            if (SubTitle != "")
                            {
                                float PWidth = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                                float PHeight = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                                CurrentY = CurrentY + FhHeight + 20;
                            }
                            if (printLayout == "Left2" && Address != "")
                            {
                                float PWidth = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                                float PHeight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                                float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                                BScaleHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                                e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, BScaleHeight), StrFormatNear);
                                CurrentY = CurrentY + BScaleHeight + 3;
                            }

                            e.Graphics.DrawLine(borderPen, CurrentX, CurrentY, PageWidth + CurrentX, CurrentY);
                            CurrentY = CurrentY + 10;
                            if (printLayout == "Window" && CompanyLogo != "")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + PageWidth) - MaxHeight, CurrentY - 120, MaxHeight, MaxWidth);
                                CurrentY = CurrentY + 10;
                            }
                            float DHeight = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                            e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, e.MarginBounds.Width, DHeight), StrFormatCenter);

                            CurrentY = CurrentY + DHeight + 50;
                            // The closing block starts under the document title.
                            pageNoheight = CurrentY;
                        }

                        // Footer text as on table pages, placed from the margin bottom.
                        float BSWidth = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                        float BSHeight = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                        float SBRatio = BSWidth / e.MarginBounds.Width;
                        float SBScaleHeight = SBRatio * BSHeight;
                        e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + SBScaleHeight + 40), e.MarginBounds.Width, SBScaleHeight + 10), Heading_layout);
                        e.Graphics.DrawLine(borderPen, e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + 25), e.MarginBounds.Width + e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + 25));
                        if (printLayout != "Left2")
                        {
                            e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + 20), e.MarginBounds.Width, BScaleHeight + 10), Heading_layout);
                        }
                    }
                    // ytop marks the top of the boxed total line.
                    Single ytop = pageNoheight;
                    
                    // The total is right-aligned: its box starts its measured width plus 3 to the
                    // left of the right margin.
                    Single TD1 = e.Graphics.MeasureString("Total Deposit    " + TotalDeposit, new Font("Verdana", 9, FontStyle.Regular), (e.MarginBounds.Width / 2) - 20).Width + 3;
                    Single THeight = e.Graphics.MeasureString("Total Deposit    " + TotalDeposit, new Font("Verdana", 9, FontStyle.Regular), (e.MarginBounds.Width / 2) - 20).Height;
                    e.Graphics.DrawString("Total Deposit    " + TotalDeposit, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - TD1, pageNoheight, e.MarginBounds.Width / 2f - 20f, THeight + 10), StrFormatNear);
                    pageNoheight = pageNoheight + THeight + 10;
                    // totalheight is the total line's height plus 10.
                    Single totalheight = pageNoheight - ytop;

                    // The border spans totalwidth, the printed table's width, and only the total
                    // line's height, so it reads as a row under the table.
                    e.Graphics.DrawRectangle(borderPen, e.MarginBounds.Left, ytop, totalwidth,totalheight);

                    // Cheque count below the box, left-aligned in half the margin width.
                    Single NHeight = e.Graphics.MeasureString("No. of Cheques for Deposit:  " + NoofCheques, new Font("Verdana", 9, FontStyle.Regular), (e.MarginBounds.Width / 2)).Height;
                    e.Graphics.DrawString("No. of Cheques for Deposit:  " + NoofCheques, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, pageNoheight, e.MarginBounds.Width / 2f, NHeight + 10), StrFormatNear);
                    pageNoheight = pageNoheight + NHeight + 10;
                    
                    // The cancel text sits inside a border 20 wider and 15 taller than its
                    // measured size, wrapped to a third of the margin width. It has 10 above it
                    // and 60 below before the signatures; without it the gap is 60.
                    if (Canceled != "")
                    {
                            pageNoheight = pageNoheight + 10;
                            Single SWidth = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Width;
                            Single SHeight = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Height;
                            e.Graphics.DrawRectangle(borderPen, e.MarginBounds.Left, pageNoheight, SWidth+20, SHeight + 15);

                            e.Graphics.DrawString(Canceled, new Font("Verdana", 12, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left+5, pageNoheight+2, SWidth + 20, SHeight + 15), StrFormatNear);
                                pageNoheight = pageNoheight + SHeight + 60;

                    }
                    else
                    {
                        pageNoheight = pageNoheight + 60;
                    }

                    // sheight2 holds the caption's measured width. It places "(Authorized
                    // Signatory)" so it ends at the right margin, while the receiver caption sits
                    // at the left margin.
                    Single sheight2 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Width;

                    Single sheight1h = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Height;
                    Single sheight2h = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Height;

                    e.Graphics.DrawString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, pageNoheight, e.MarginBounds.Width / 2f, sheight1h+10), StrFormatNear);
                    e.Graphics.DrawString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - sheight2, pageNoheight, e.MarginBounds.Width / 2f, sheight2h+10), StrFormatNear);
                    // Adds "Page N" below the margin.
                    DrawFooter(e, RowsPerPage);
                }
                // When page 1 drew no rows, this returns before setting HasMorePages.
                if (RowsPerPage == 0)
                    return;
                // Ends the document once the closing block has been drawn.
                e.HasMorePages = false;

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Increments PageNum and writes "Page N" in the grid's font, 5 below the bottom margin and
        /// roughly centred across the margin width. It is called once for each page that ends, so
        /// the numbers follow the order of PrintPage calls within a pass.
        /// </summary>
        private static void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            PageNum++;
            e.Graphics.DrawString("Page " + PageNum.ToString(), dgv.Font, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(PageNum.ToString(), dgv.Font, e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }

        /// <summary>
        /// Follows the same dialog, page setup and preview path as the grid version, but with no
        /// columns and with Print_BeginPrint and Print_PrintPage, which draw a single page stating
        /// the deposited amount. Cancelling any dialog returns without printing, and exceptions are
        /// shown in a message box.
        /// </summary>
        public static void Print_WithoutDataGridView(string CompanyName, string CompSubTitle, string CompAddressDetails, string CompBankDetail, string DocNo, string Title, string curDate, string CompRegistration, string Logo, string DepositBankName, string DepositBranch, string DepositAccount, string DepositBankRef, string DepositPaymentsType, string DepositTotal, string cancel, string CashAmt, string CancalDate)
        {
            PrintDocumentClasses.MyPrintDocument doc = new PrintDocumentClasses.MyPrintDocument();
            PrintController printController = new PrintDocumentClasses.MyPrintController();
            doc.PrintController = printController;
            try
            {
                // Emptied so the options dialog offers no columns.
                AvailableColumns.Clear();

                PrintOptions dlgSettings = new PrintOptions(AvailableColumns);
                ///Here we will Block the print rows button 
                dlgSettings.rdoSelectedRows.Visible = false;
                if (dlgSettings.ShowDialog() != DialogResult.OK)
                    return;

                PrintTitle = dlgSettings.PrintTitle.Trim();
                PrintAllRows = dlgSettings.PrintAllRows;
                FitToPageWidth = dlgSettings.FitToPageWidth;

                // Slip text for Print_PrintPage, which reads these fields.
                Company = CompanyName;
                SubTitle = CompSubTitle;
                Registration = CompRegistration;
                Address = CompAddressDetails;
                CurrentDate = curDate;
                CancelDate = CancalDate;
                CompanyLogo = Logo;
                DocNumber = DocNo;
                DocTitle = Title;
                Canceled = cancel;
                BankName = DepositBankName;
                Branch = DepositBranch;
                Account = DepositAccount;
                BankRef = DepositBankRef;
                PaymentsType = DepositPaymentsType;
                TotalDeposit = DepositTotal;
                CashMoney = CashAmt;
                BankDetail = CompBankDetail;

                PageSetupDialog pdlgSetup = new PageSetupDialog();
                pdlgSetup.Document = doc;

                if (pdlgSetup.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {

                    doc.BeginPrint -= new PrintEventHandler(Print_BeginPrint);
                    doc.PrintPage -= new PrintPageEventHandler(Print_PrintPage);
                    return;
                }
                // Reset before the preview runs the handlers.
                PageNum = 0;
                ppvw = new PrintPreviewDialog();
                ppvw.Document = doc;

                // Attached after page setup and before the preview, which renders by calling them.
                doc.BeginPrint += new PrintEventHandler(Print_BeginPrint);
                doc.PrintPage += new PrintPageEventHandler(Print_PrintPage);

                if (ppvw.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    doc.BeginPrint -= new PrintEventHandler(Print_BeginPrint);
                    doc.PrintPage -= new PrintPageEventHandler(Print_PrintPage);
                    return;
                }
                // Print runs the handlers again, starting from Print_BeginPrint.
                doc.Print();
                doc.BeginPrint -= new PrintEventHandler(Print_BeginPrint);
                doc.PrintPage -= new PrintPageEventHandler(Print_PrintPage);

            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only rebuilds the cell text format, since the single-page print has no row or column
        /// state to reset.
        /// </summary>
        private static void Print_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the whole slip on one page. In order: logo and headings, a rule and the document
        /// title, date and deposit numbers on the right beside bank details on the left, then
        /// payment mode, the footer bank detail and address, a sentence stating the total, an
        /// optional cancel stamp, both signature captions and "Page 1". HasMorePages is set false,
        /// so content that runs past the page bottom is not moved to another page.
        /// </summary>
        private static void Print_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Address footer height estimate, using the same formula as PrintDoc_PrintPage.
            float BWidth = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
            float BHeight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
            float BRatio = BWidth / e.MarginBounds.Width;
            float BScaleHeight = BRatio * BHeight;

            try
            {
                // Formats are rebuilt on each page call, and Heading_layout below points at one of
                // them.
                StrFormatNear = new StringFormat();
                StrFormatNear.Alignment = StringAlignment.Near;
                StrFormatNear.LineAlignment = StringAlignment.Center;
                StrFormatNear.Trimming = StringTrimming.EllipsisCharacter;

                StrFormatCenter = new StringFormat();
                StrFormatCenter.Alignment = StringAlignment.Center;
                StrFormatCenter.LineAlignment = StringAlignment.Center;
                StrFormatCenter.Trimming = StringTrimming.EllipsisCharacter;

                StrFormatFar = new StringFormat();
                StrFormatFar.Alignment = StringAlignment.Far;
                StrFormatFar.LineAlignment = StringAlignment.Center;
                StrFormatFar.Trimming = StringTrimming.EllipsisCharacter;

                String printLayout = MyFunctions.PrintLayout;
                if (printLayout == "Centered")
                    Heading_layout = StrFormatCenter;
                else if (printLayout == "Left1")
                    Heading_layout = StrFormatNear;
                else if (printLayout == "Left2")
                    Heading_layout = StrFormatNear;
                else if (printLayout == "Window")
                    Heading_layout = StrFormatNear;
                // Draw Header
                Pen borderPen = new Pen(Brushes.Black, 1);
                Single CurrentY = e.MarginBounds.Top;
                Single CurrentX = e.MarginBounds.Left;
                Single RPos = e.MarginBounds.Right;
                Single BPos = e.MarginBounds.Bottom;
                Single PageWidth = e.MarginBounds.Width;
                Single MaxWidth = 100.0F;
                Single MaxHeight = 100.0F;
                // The logo box is 100 by 100, as in the grid version.
                if (CompanyLogo != "")
                {
                    Single RImgRatio = 0.0f;
                    Single LImgRatio = 0.0f;
                    if (MaxWidth >= MaxHeight)
                    {
                        RImgRatio = MaxWidth / MaxHeight;
                        MaxWidth = 100;
                        MaxHeight = MaxWidth * RImgRatio;
                        Single diff = MaxHeight - 100;
                        MaxHeight = 100 - diff;
                    }
                    else
                    {
                        LImgRatio = MaxHeight / MaxWidth;
                        MaxWidth = 100;
                        MaxHeight = MaxWidth * LImgRatio;
                    }

                    if (printLayout != "Window")
                    {
                        if (printLayout == "Centered")
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + (PageWidth / 2)) - (MaxHeight / 2), CurrentY, MaxHeight, MaxWidth);
                        else if (printLayout == "Left1")
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CurrentX, CurrentY, MaxHeight, MaxWidth);
                        else if (printLayout == "Left2")
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), CurrentX, CurrentY, MaxHeight, MaxWidth);
                        else if (printLayout == "Window")
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + PageWidth) - MaxHeight, CurrentY - 120, MaxHeight, MaxWidth);

                        CurrentY = e.MarginBounds.Top + MaxWidth;
                    }
                }

                // Heading lines use the scaled height estimate, with 15 after the title and
                // company and 20 after the subtitle.
                if (PrintTitle != "")
                {
                    float PWidth = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float PHeight = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                    float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                    e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                    CurrentY = CurrentY + FhHeight + 15;
                }

                if (Company != "")
                {
                    float PWidth = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float PHeight = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                    float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                    e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                    CurrentY = CurrentY + FhHeight + 15;
                }

                if (SubTitle != "")
                {
                    float PWidth = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float PHeight = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                    float FhHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                    e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, FhHeight + 15), Heading_layout);
                    CurrentY = CurrentY + FhHeight + 20;
                }
                if (printLayout == "Left2" && Address != "")
                {
                    float PWidth = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                    float PHeight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                    float ProHeight = Convert.ToSingle(PWidth) / Convert.ToSingle(e.MarginBounds.Width);
                    BScaleHeight = Convert.ToSingle(ProHeight) * Convert.ToSingle(PHeight);
                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, BScaleHeight), StrFormatNear);
                    CurrentY = CurrentY + BScaleHeight + 3;
                }

                e.Graphics.DrawLine(borderPen, CurrentX, CurrentY, PageWidth + CurrentX, CurrentY);
                // Here 50 of space follows the rule, against 10 before the document title in the
                // grid version.
                CurrentY = CurrentY + 50;
                if (printLayout == "Window" && CompanyLogo != "")
                {
                    e.Graphics.DrawImage(Image.FromFile(CompanyLogo), (CurrentX + PageWidth) - MaxHeight, CurrentY - 120, MaxHeight, MaxWidth);
                    CurrentY = CurrentY + 10;
                }
                float DHeight = e.Graphics.MeasureString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, e.MarginBounds.Width, DHeight), StrFormatCenter);

                CurrentY = CurrentY + DHeight + 50;
                // Two columns start at ini_y: date and deposit numbers on the right, bank details
                // on the left.
                Single ini_y = CurrentY;

                Single HeaderWidth = 0.0f;
                Single HeaderHeight = 0.0f;

                // HeaderWidth is the widest of the date, registration and cancellation date lines,
                // so the right column ends at the right margin.
                if (e.Graphics.MeasureString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width >= e.Graphics.MeasureString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width)
                    HeaderWidth = e.Graphics.MeasureString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                else
                    HeaderWidth = e.Graphics.MeasureString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;
                if (HeaderWidth <= e.Graphics.MeasureString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width)
                    HeaderWidth = e.Graphics.MeasureString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;

                e.Graphics.DrawString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                CurrentY = CurrentY + e.Graphics.MeasureString("Date:  " + CurrentDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                if (Registration != "")
                {
                    e.Graphics.DrawString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                    CurrentY = CurrentY + e.Graphics.MeasureString("Reg. No.:  " + Registration, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                }
                e.Graphics.DrawString("Deposit No.:  " + DocNumber, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                CurrentY = CurrentY + e.Graphics.MeasureString("Deposit No.:  " + DocNumber, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width).Height + 5;
                if (CancelDate != "")
                {
                    e.Graphics.DrawString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - HeaderWidth), CurrentY);
                    CurrentY = CurrentY + e.Graphics.MeasureString("Cancellation Date:  " + CancelDate, new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                }
                // Back to ini_y for the left column.
                CurrentY = ini_y;

                // The local HeaderHeight doubles as the height of each bank detail line. Each line
                // is followed by 5, and 25 comes after the bank reference or in its place.
                HeaderHeight = e.Graphics.MeasureString("Bank Details:", new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                e.Graphics.DrawString("Bank Details:", new Font("Verdana", 9, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, (e.MarginBounds.Width / 2f), HeaderHeight), StrFormatNear);
                CurrentY = CurrentY + HeaderHeight + 5;

                HeaderHeight = e.Graphics.MeasureString("Account No.:    " + Account, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                e.Graphics.DrawString("Account No.:    " + Account, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, HeaderHeight), StrFormatNear);
                CurrentY = CurrentY + HeaderHeight + 5;

                HeaderHeight = e.Graphics.MeasureString("Bank Name:     " + BankName, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                e.Graphics.DrawString("Bank Name:     " + BankName, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, HeaderHeight), StrFormatNear);
                CurrentY = CurrentY + HeaderHeight + 5;

                HeaderHeight = e.Graphics.MeasureString("Branch:            " + Branch, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                e.Graphics.DrawString("Branch:            " + Branch, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, HeaderHeight), StrFormatNear);
                CurrentY = CurrentY + HeaderHeight + 5;


                if (BankRef != "")
                {
                    HeaderHeight = e.Graphics.MeasureString("Bank Ref.:        " + BankRef, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width / 2).Height;
                    e.Graphics.DrawString("Bank Ref.:        " + BankRef, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, HeaderHeight), StrFormatNear);
                    CurrentY = CurrentY + HeaderHeight + 25;
                }
                else
                {
                    CurrentY = CurrentY + 25;
                }

                HeaderHeight = e.Graphics.MeasureString("Payment Mode:  " + PaymentsType, new Font("Verdana", 9, FontStyle.Bold), e.MarginBounds.Width).Height;
                e.Graphics.DrawString("Payment Mode:  " + PaymentsType, new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, (Single)CurrentY, (Single)e.MarginBounds.Width, HeaderHeight), StrFormatNear);

                // A gap of 10 before the deposit sentence.
                CurrentY = CurrentY + HeaderHeight + 10;
                
                // BWidth and BHeight are reused for the bank detail line. BScaleHeight already
                // holds the address height, so the footer positions match the grid version.
                BWidth = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                BHeight = e.Graphics.MeasureString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                float SBRatio = BWidth / e.MarginBounds.Width;
                float SBScaleHeight = SBRatio * BHeight;
                e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + SBScaleHeight + 40), e.MarginBounds.Width, SBScaleHeight + 10), Heading_layout);
                e.Graphics.DrawLine(borderPen, CurrentX, BPos - (BScaleHeight + 25), PageWidth + CurrentX, BPos - (BScaleHeight + 25));
                if (printLayout != "Left2")
                {
                    e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (BScaleHeight + 20), e.MarginBounds.Width, BScaleHeight + 10), Heading_layout);
                }

                Pen borderPen1 = new Pen(Brushes.Black, 1);
                    // The deposit sentence takes the table's place and is wrapped across the full
                    // margin width.
                    Single THeight = e.Graphics.MeasureString("The amount " + TotalDeposit + " has been deposited.", new Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Height;
                    e.Graphics.DrawString("The amount " + TotalDeposit + " has been deposited.", new Font("Verdana", 10, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width, THeight + 10), StrFormatNear);
                    CurrentY = CurrentY + THeight + 10;

                    // Cancel stamp as in the grid version, with 70 instead of 60 before the
                    // signatures.
                    if (Canceled != "")
                {
                        CurrentY = CurrentY + 10;
                        float SWidth = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Width;
                        float SHeight = e.Graphics.MeasureString(Canceled, new Font("Verdana", 12, FontStyle.Regular), e.MarginBounds.Width / 3).Height;
                        e.Graphics.DrawRectangle(borderPen1, e.MarginBounds.Left, CurrentY, SWidth + 20, SHeight + 15);

                        e.Graphics.DrawString(Canceled, new Font("Verdana", 12, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + 5, CurrentY + 2, SWidth + 20, SHeight + 15), StrFormatNear);
                    CurrentY = CurrentY + SHeight + 70;

                }
                else
                {
                    CurrentY = CurrentY + 70;
                }

                // Signature captions: the receiver at the left margin, the authorized signatory
                // ending at the right margin.
                float sheight2 = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Width;

                float sheight1h = e.Graphics.MeasureString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2).Height;
                float sheight2h = e.Graphics.MeasureString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width / 2 - 20).Height;

                e.Graphics.DrawString("(Receiver Name & Sign)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left, CurrentY, e.MarginBounds.Width / 2f, sheight1h + 10), StrFormatNear);
                e.Graphics.DrawString("(Authorized Signatory)", new Font("Verdana", 9, FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - sheight2, CurrentY, e.MarginBounds.Width / 2f, sheight2h + 10), StrFormatNear);
                // Always page 1, since this print has a single page.
                DrawAnotherFooter(e, 1);
                e.HasMorePages = false;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes a fixed "Page 1" in Verdana 8, 5 below the bottom margin and roughly centred
        /// across the margin width.
        /// </summary>
        private static void DrawAnotherFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            String PageOf = "1";

            e.Graphics.DrawString("Page " + PageOf, new Font("Verdana", 8, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(PageOf, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }
    }
}
