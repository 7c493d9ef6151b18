/*
 * Prints a DataGridView as a paged report. The first page carries a letterhead, and every page
 * that prints rows gets a grey column-header row plus a bank-detail and address footer. The grid
 * rows follow in bordered cells, and the last page ends with a total and balance box, a signatory
 * line and page numbers. Print_DataGridView gathers the column choice, page setup and report texts
 * through dialogs, keeps them in static fields, and hooks PrintDoc_BeginPrint and
 * PrintDoc_PrintPage to the document before preview and printing. BeginPrint resets the paging
 * state, so preview and the later print each start from the first row. PrintPage runs once per
 * page, resumes from the static RowPos and reuses the column geometry it builds on page 1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace TaldeVio
{
    /// <summary>
    /// All state is static, so only one report can be laid out at a time; a second call to
    /// Print_DataGridView overwrites the fields of the first.
    /// </summary>
    class PrintReportInfoCenter
    {
        #region Variables

        /// <summary>
        /// Cell alignment format; PrintDoc_PrintPage replaces it for each cell according to the
        /// column header text, so its value between cells carries nothing over.
        /// </summary>
        private static System.Drawing.StringFormat StrFormat;
        private static System.Drawing.StringFormat StrFormatNear;
        private static System.Drawing.StringFormat StrFormatCenter;
        private static System.Drawing.StringFormat StrFormatFar;
        /// <summary>
        /// Points at one of the three formats above, chosen from MyFunctions.PrintLayout whenever a
        /// page starts its header block; a layout name other than the four checked leaves the
        /// previous value in place.
        /// </summary>
        private static System.Drawing.StringFormat Heading_layout;
        /// <summary>
        /// Sum of the on-screen grid widths of the visible, selected columns, set in BeginPrint; it
        /// is the divisor when columns are scaled to the page width.
        /// </summary>
        private static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to print; it survives between PrintPage calls, which is how
        /// each page carries on where the previous one stopped.
        /// </summary>
        private static int RowPos;
        /// <summary>
        /// True when the next printed row must first draw the page footer and column headers; set
        /// by BeginPrint and by each page break, cleared once the headers are drawn.
        /// </summary>
        private static bool NewPage;
        /// <summary>
        /// 1-based count of pages laid out in the current pass; page 1 builds the column geometry
        /// and counts RowsPerPage.
        /// </summary>
        private static int PageNo;
        /// <summary>
        /// ColumnLefts, ColumnWidths and ColumnTypes are parallel lists with one boxed entry per
        /// visible selected column, in grid column order; PrintPage indexes all three with the same
        /// counter.
        /// </summary>
        private static ArrayList ColumnLefts = new ArrayList();
        private static ArrayList ColumnWidths = new ArrayList();
        private static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Height of the row being printed: at least 27 once raised, grown to the tallest measured
        /// cell text, and set back to 27 after each printed row.
        /// </summary>
        private static int CellHeight = 27;
        /// <summary>
        /// Number of rows printed on page 1, passed on to DrawFooter.
        /// </summary>
        private static int RowsPerPage;
        private static PrintDocumentClasses.MyPrintDocument printDoc;
        private static System.Drawing.Printing.PrintController controller;
        private static DataGridView dgv;
        private static string PrintTitle = "";
        private static string Company = "";
        private static string SubTitle = "";
        private static string TotalString = "";
        private static string BalanceString = "";
        private static string DateFromTO = "";
        private static string Registration = "";
        private static string Address = "";
        private static string BankDetail = "";
        private static string Total = "";
        private static string Balance = "";
        private static string CurrentDate = "";
        private static string CompanyLogo = "";
        private static string DocTitle = "";
        /// <summary>
        /// Header texts chosen in PrintOptions; columns are matched by header text everywhere, so
        /// two columns with the same header are selected or dropped together.
        /// </summary>
        private static List<String> SelectedColumns = new List<String>();
        private static List<String> AvailableColumns = new List<String>();
        private static Boolean PrintAllRows = true;
        private static Boolean FitToPageWidth = true;
        /// <summary>
        /// Height of the column-header row: the wrapped height of a header text in its printed
        /// width plus 11, taken from the last selected column measured on page 1.
        /// </summary>
        private static int HeaderHeight = 0;
        public static PrintPreviewDialog ppvw;
        /// <summary>
        /// "0" until the letterhead has been drawn, then "1"; it goes back to "0" whenever page 1
        /// is laid out, so preview and print each get the letterhead.
        /// </summary>
        public static string FirstPage = "0";
        /// <summary>
        /// Page number shown by DrawFooter, which increments it before drawing.
        /// </summary>
        public static int PageNum = 0;
        /// <summary>
        /// Sum of the printed column widths in page units; it sizes the total and balance box and
        /// the rule between its lines.
        /// </summary>
        public static float totalwidth = 0;

        #endregion

      

        #region Print DataGridView

        /// <summary>
        /// Shows three dialogs in turn: column options, page setup and print preview. When any of
        /// them ends with a result other than OK, it returns without printing; only after the
        /// preview is accepted does it call Print. The string arguments are kept in static fields
        /// and drawn as the letterhead, date and registration lines, the total and balance box and
        /// the document title. An exception is shown in a message box and ends the call.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string CompanyName, string CompSubTitle,
            string CompRegistration, string CompAddressDetails, string TotalStr, string BalanceStr,
            string ToFromDate, string TotalAmt, string BalanceAmt, string curDate, string Logo, string Title)
        {
            // A new document and controller on each call, so handlers attached during an earlier
            // report are not on this document.
            printDoc = new PrintDocumentClasses.MyPrintDocument();
            controller = new PrintDocumentClasses.MyPrintController();
            printDoc.PrintController = controller;
            try
            {
                dgv = dgv1;
                // Under Mono a column's InheritedStyle does not take the grid's font and colour, which the
                // header lines below draw with; the columns take them from the grid here.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    GridCol.DefaultCellStyle.Font = GridCol.InheritedStyle.Font ?? dgv.DefaultCellStyle.Font;
                    GridCol.DefaultCellStyle.ForeColor = GridCol.InheritedStyle.ForeColor.IsEmpty ? dgv.DefaultCellStyle.ForeColor : GridCol.InheritedStyle.ForeColor;
                }

                AvailableColumns.Clear();
                // Only visible columns are offered; their header texts become the keys by which
                // every later step finds the chosen columns.
                foreach (DataGridViewColumn dgvc in dgv.Columns)
                    if (dgvc.Visible)
                        AvailableColumns.Add((String)dgvc.HeaderText);

                PrintOptions pgPrtOptions = new PrintOptions(AvailableColumns);                
                // Hides the selected-rows choice; PrintAllRows is still read back from the dialog
                // and, when false, PrintPage skips rows not selected in the grid.
                pgPrtOptions.rdoSelectedRows.Visible = false;
                if (pgPrtOptions.ShowDialog() != DialogResult.OK) return;
                PrintTitle = pgPrtOptions.PrintTitle.Trim();
                PrintAllRows = pgPrtOptions.PrintAllRows;
                FitToPageWidth = pgPrtOptions.FitToPageWidth;
                SelectedColumns = pgPrtOptions.GetSelectedColumns();
                RowsPerPage = 0;
                Company = CompanyName;
                SubTitle = CompSubTitle;
                TotalString = TotalStr;
                DateFromTO = ToFromDate;
                Registration = CompRegistration;
                Address = CompAddressDetails;
                TotalString = TotalStr;
                BalanceString = BalanceStr;
                Total = TotalAmt;
                Balance = BalanceAmt;
                CurrentDate = curDate;
                CompanyLogo = Logo;
                DocTitle = Title;
                // Bank details are read once here and drawn in the footer of each page that prints
                // rows.
                BankDetail = MyFunctions.Get_Comp_Bank_Details();
                PageSetupDialog pgPgSetupDlg = new PageSetupDialog();
                pgPgSetupDlg.Document = printDoc;
                // The handlers are attached before the page setup dialog, so each cancel path
                // below detaches them again before returning.
                printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);

                if (pgPgSetupDlg.ShowDialog() != DialogResult.OK)
                {
                    printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                    printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }
                // Page numbering starts again for this report; BeginPrint also clears it before
                // each pass.
                PageNum = 0;

                System.Drawing.Printing.PaperSize ps = pgPgSetupDlg.PageSettings.PaperSize;
                int PageWidth = ps.Width;
                int PageHeight = ps.Height;

                // The preview renders the document through the handlers above and Print renders it
                // again for the printer; BeginPrint resets the paging state between the two
                // passes.
                ppvw = new PrintPreviewDialog();
                
                ppvw.Document = printDoc;
                if (ppvw.ShowDialog() != DialogResult.OK)
                {
                    printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                    printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }
                
                printDoc.Print();

                printDoc.BeginPrint -= new System.Drawing.Printing.PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(PrintDoc_PrintPage);
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// Runs at the start of each print pass, preview or real, and puts the paging state back to
        /// its start. The column lists are emptied so page 1 can rebuild them, RowPos and the page
        /// counters return to their first values, and NewPage makes the first page draw headers.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                StrFormat = new System.Drawing.StringFormat();
                StrFormat.Alignment = System.Drawing.StringAlignment.Near;
                StrFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                StrFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

                ColumnLefts.Clear();
                ColumnWidths.Clear();
                ColumnTypes.Clear();
                // CellHeight starts at 0, so the first measured row raises it to at least 27.
                CellHeight = 0;
                RowsPerPage = 0;
                TotalWidth = 0;
                // Example: selected visible columns 100, 200 and 300 pixels wide give a TotalWidth
                // of 600.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (!GridCol.Visible) continue;
                    if (!SelectedColumns.Contains(GridCol.HeaderText)) continue;
                    TotalWidth += GridCol.Width;
                }
                PageNo = 1;
                PageNum = 0;
                NewPage = true;
                RowPos = 0;
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lays out one page. Grid rows are taken from RowPos until one would not fit, which sets
        /// HasMorePages and returns. After the last row it either asks for one more page for the
        /// summary, or draws the total and balance box, the signatory line and the page number and
        /// sets HasMorePages to false. The footer and column-header block runs only while NewPage
        /// is true, that is before the first row printed on a page.
        /// </summary>
        private static void PrintDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
           
            string Print_Layout = MyFunctions.PrintLayout;
            
            int columnwidth = 0;

            int top = e.MarginBounds.Top;
            int left = e.MarginBounds.Left;

            // Estimate of the address block height used to place the footer: measured width over
            // margin width gives a line count, which is multiplied by the measured height.
            // Example: width 300, margin 600 and height 13 give 0.5 lines and a bottom_height of
            // 6.5.
            float bottomline_height = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width).Width;
            float bottomlineheight = e.Graphics.MeasureString(Address, new Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width).Height;
            float main_width = e.MarginBounds.Width;
            float num_lines = bottomline_height / (main_width);
            float bottom_height = (num_lines * bottomlineheight);
            
            // At least 200 units must remain below the last row, beyond bottomline, for the total
            // box and signatory to fit on the same page.
            float Main_footer_height = 200;
            float bottomline = bottom_height + 40;
            



            try
            {
                // Column geometry is built only on page 1 of a pass and then reused, so every page
                // of the pass shares the same columns.
                if (PageNo == 1)
                {
                    int iWidth;
                    FirstPage = "0";

                    totalwidth = 0;
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (!GridCol.Visible) continue;
                        if (!SelectedColumns.Contains(GridCol.HeaderText)) continue;
                        // With FitToPageWidth the grid widths are scaled to the margin width; the
                        // expression reduces to GridCol.Width * MarginWidth / TotalWidth, floored.
                        // Example: widths 100, 200 and 300 (TotalWidth 600) on a 750-unit margin
                        // become 125, 250 and 375. Flooring can leave a few units unused at the
                        // right.
                        if (FitToPageWidth) iWidth = (int)Math.Floor((double)(((double)GridCol.Width / (double)TotalWidth) * TotalWidth * ((double)e.MarginBounds.Width / (double)TotalWidth)));
                        else iWidth = GridCol.Width;
                        
                        // Overwritten for each column, so the header row takes the wrapped header
                        // height of the last selected column, plus 11.
                        HeaderHeight = (int)e.Graphics.MeasureString(GridCol.HeaderText,
                            GridCol.InheritedStyle.Font, iWidth).Height + 11;

                        // Columns are laid side by side from the left margin, with left
                        // accumulating each printed width.
                        ColumnLefts.Add(left);
                        ColumnWidths.Add(iWidth);
                        ColumnTypes.Add(GridCol.GetType());
                        left += iWidth;

                        totalwidth = totalwidth + iWidth;

                    }
                }
               
                // Each row is first measured and then either causes a page break or is printed.
                // RowPos moves on only after a row is printed or skipped, so a row that does not
                // fit is measured again on the next page.
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    int Count = 0;
                    int width = columnwidth;
                    int top1 = e.MarginBounds.Top;
                    int left2 = e.MarginBounds.Left;
                    int count = 0;
                    int j = 0;





                    DataGridViewRow GridRow = dgv.Rows[RowPos];
                    // The grid's new-row placeholder is skipped, and so are unselected rows when
                    // only selected rows are printed; neither counts toward RowsPerPage.
                    if (GridRow.IsNewRow) { RowPos++; continue; }
                    if (!PrintAllRows && !GridRow.Selected) { RowPos++; continue; }
                    // count walks every grid column to index the row's cells, while j walks only
                    // the selected ones to index ColumnWidths, so each cell is measured in its
                    // printed width.
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            Count = 0;
                            // Cell values are read with Convert.ToString, so a null value in a
                            // selected column is measured as empty text.
                            Count = (int)e.Graphics.MeasureString(Convert.ToString(GridRow.Cells[count].Value),
                                GridRow.Cells[count].InheritedStyle.Font, (int)ColumnWidths[j]).Height;

                            // CellHeight is only raised here and, once raised, is at least 27.
                            // Example: starting from 0, a cell measuring 14 gives 27, and a later
                            // cell of 40 in the same row gives 40.
                            if (CellHeight < Count)
                            {
                                CellHeight = Count;
                                if (CellHeight < 27)
                                    CellHeight = 27;
                            }
                            left2 = left2 + width;
                            j++;
                        }
                        count++;
                    }

                    // Breaks the page when this row plus 120 units of reserve would reach the
                    // bottom margin. The footer and page number are drawn, NewPage makes the next
                    // page repeat the column headers, and the function returns without printing
                    // the row. The first row of a page is always printed, so paging advances.
                    if (!NewPage && top + CellHeight + 120 >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }

                    else
                    {
                        // Draws what a page with rows carries before its first row: the letterhead
                        // on the first page only, the bank detail, rule and address at the bottom,
                        // and the column-header row.
                        if (NewPage)
                        {

                            #region Layout

                            // Three fixed alignments, all vertically centred and ending with an
                            // ellipsis when cut off; Heading_layout, the column headers and the
                            // summary text pick from them.
                            StrFormatNear = new System.Drawing.StringFormat();
                            StrFormatNear.Alignment = System.Drawing.StringAlignment.Near;
                            StrFormatNear.LineAlignment = System.Drawing.StringAlignment.Center;
                            StrFormatNear.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

                            StrFormatCenter = new System.Drawing.StringFormat();
                            StrFormatCenter.Alignment = System.Drawing.StringAlignment.Center;
                            StrFormatCenter.LineAlignment = System.Drawing.StringAlignment.Center;
                            StrFormatCenter.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

                            StrFormatFar = new System.Drawing.StringFormat();
                            StrFormatFar.Alignment = System.Drawing.StringAlignment.Far;
                            StrFormatFar.LineAlignment = System.Drawing.StringAlignment.Center;
                            StrFormatFar.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;


                            // Centered draws the letterhead and footer text centred, while Left1,
                            // Left2 and Window draw it from the left margin.
                            if (Print_Layout == "Centered")
                                Heading_layout = StrFormatCenter;
                            else if (Print_Layout == "Left1")
                                Heading_layout = StrFormatNear;
                            else if (Print_Layout == "Left2")
                                Heading_layout = StrFormatNear;
                            else if (Print_Layout == "Window")
                                Heading_layout = StrFormatNear;



                            System.Drawing.Pen mypen = new System.Drawing.Pen(Brushes.Black, 1);

                            // top2 is the running vertical position for the letterhead; each drawn
                            // item moves it down by its height plus a gap.
                            float top2 = e.MarginBounds.Top;
                            float left1 = e.MarginBounds.Left;
                            float right = e.MarginBounds.Right;
                            float bottom = e.MarginBounds.Bottom;
                            float main_width_window_title = e.MarginBounds.Width;
                            float Logo_width = 100;
                            float Logo_height = 100;




                            #region Header

                            // The letterhead is drawn once per pass, and FirstPage becomes "1" at
                            // its end.
                            if (FirstPage == "0")
                            {
                                if (Print_Layout == "Window")
                                {
                                    // Window layout reserves a 120-unit band at the top. When the
                                    // title, company and subtitle heights add up to less than 120,
                                    // top2 is pushed down so they end at the band's bottom.
                                    // Example: heights 16, 22 and 19 add up to 57, so top2 becomes
                                    // margin top plus 63.
                                    if (top2 + e.Graphics.MeasureString(PrintTitle, new System.Drawing.Font("Verdana", 10,
                                        FontStyle.Bold), e.MarginBounds.Width).Height
                                        + e.Graphics.MeasureString(Company, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), e.MarginBounds.Width).Height + e.Graphics.MeasureString(SubTitle,
                                        new System.Drawing.Font("Verdana", 12, FontStyle.Bold),
                                        e.MarginBounds.Width).Height < top2 + 120)
                                    {
                                        top2 = (top2 + 120) - (e.Graphics.MeasureString(PrintTitle,
                                            new System.Drawing.Font("Verdana", 10, FontStyle.Bold),
                                            e.MarginBounds.Width).Height
                                            + e.Graphics.MeasureString(Company, new System.Drawing.Font("Verdana", 14,
                                            FontStyle.Bold), e.MarginBounds.Width).Height + e.Graphics.MeasureString(SubTitle,
                                            new System.Drawing.Font("Verdana", 12, FontStyle.Bold),
                                            e.MarginBounds.Width).Height);
                                    }
                                }

                                #region Print Logo

                                // Logo box sizing: both sides start at 100, so the ratio is 1 and
                                // the box stays 100 by 100.
                                if (CompanyLogo != "")
                                {
                                    float wid = 0;
                                    float hei = 0;
                                    if (Logo_width >= Logo_height)
                                    {
                                        wid = Logo_width / Logo_height;
                                        Logo_width = 100;
                                        Logo_height = Logo_width * wid;
                                        float mul = Logo_height - 100;
                                        Logo_height = 100 - mul;
                                    }
                                    else
                                    {
                                        hei = Logo_height / Logo_width;
                                        Logo_width = 100;
                                        Logo_height = Logo_width * hei;
                                    }

                                    // For these layouts the logo is read from the file path and
                                    // drawn at the top, and top2 moves to margin top plus the box
                                    // height, below the logo.
                                    if (Print_Layout != "Window")
                                    {
                                        if (Print_Layout == "Centered")
                                        {
                                            e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), left1 + main_width / 2 - Logo_height / 2,
                                                (float)top2, Logo_height, Logo_width);
                                        }
                                        else if (Print_Layout == "Left1")
                                            e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), left1, (float)top2, Logo_height, Logo_width);
                                        else if (Print_Layout == "Left2")
                                            e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), left1, (float)top2, Logo_height, Logo_width);
                                        else if (Print_Layout == "Window")
                                            e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), left1 + main_width - Logo_height,
                                                (float)top2 - 120, Logo_height, Logo_width);

                                        top2 = e.MarginBounds.Top + Logo_width;
                                    }
                                }

                                #endregion

                                #region Print Title

                                // Title height is estimated as measured width over margin width,
                                // times the measured height, plus 15. Example: text 300 wide on a
                                // 600 margin and 23 high gives 11.5, so the title box is 26.5 high
                                // and top2 moves down by the same amount.
                                if (PrintTitle != "")
                                {
                                    float titlewidth = e.Graphics.MeasureString(PrintTitle, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float titleheight = e.Graphics.MeasureString(PrintTitle, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), e.MarginBounds.Width).Height;

                                    float title_width = e.MarginBounds.Width;

                                    float num_title_lines = titlewidth / (title_width);
                                    float titlelineheight = num_title_lines * titleheight;

                                    e.Graphics.DrawString(PrintTitle, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                                        new RectangleF(e.MarginBounds.Left, (float)top2, e.MarginBounds.Width,
                                        titlelineheight + 15), Heading_layout);
                                    top2 = top2 + titlelineheight + 15;
                                }

                                #endregion

                                #region Print Company

                                // The company name uses the same height estimate and the same
                                // 15-unit gap as the title.
                                if (Company != "")
                                {
                                    float Companywidth = e.Graphics.MeasureString(Company, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float Companyheight = e.Graphics.MeasureString(Company, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), e.MarginBounds.Width).Height;

                                    float Company_width = e.MarginBounds.Width;

                                    float num_Company_lines = Companywidth / (Company_width);
                                    float Companylineheight = num_Company_lines * Companyheight;

                                    e.Graphics.DrawString(Company, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                                        new RectangleF(e.MarginBounds.Left, (float)top2, e.MarginBounds.Width,
                                        Companylineheight + 15), Heading_layout);
                                    top2 = top2 + Companylineheight + 15;
                                }

                                #endregion

                                #region Print SubTitle

                                // The subtitle uses 12-point text and leaves a 20-unit gap, 5 more
                                // than the box it is drawn in.
                                if (SubTitle != "")
                                {
                                    float subtitlewidth = e.Graphics.MeasureString(SubTitle, new System.Drawing.Font("Verdana", 12,
                                        FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float subtitleheight = e.Graphics.MeasureString(SubTitle, new System.Drawing.Font("Verdana", 12,
                                        FontStyle.Bold), e.MarginBounds.Width).Height;

                                    float subtitle_width = e.MarginBounds.Width;

                                    float num_subtitle_lines = subtitlewidth / (subtitle_width);
                                    float subtitlelineheight = num_subtitle_lines * subtitleheight;

                                    e.Graphics.DrawString(SubTitle, new System.Drawing.Font("Verdana", 12,
                                        FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                                        new RectangleF(e.MarginBounds.Left, (float)top2, e.MarginBounds.Width,
                                        subtitlelineheight + 15), Heading_layout);
                                    top2 = top2 + subtitlelineheight + 20;
                                }

                                #endregion

                                #region Print Address

                                // Only Left2 puts the address in the letterhead. It recomputes
                                // bottom_height from the bold measurement, and on this page that
                                // value then places the bottom rule and bank details; the other
                                // layouts draw the address in the page footer instead.
                                if (Print_Layout == "Left2" && Address != "")
                                {
                                    float Addresswidth = e.Graphics.MeasureString(Address, new System.Drawing.Font("Verdana", 8,
                                        FontStyle.Bold), e.MarginBounds.Width).Width;
                                    float Addressheight = e.Graphics.MeasureString(Address, new System.Drawing.Font("Verdana", 8,
                                        FontStyle.Bold), e.MarginBounds.Width).Height;

                                    float Address_width = e.MarginBounds.Width;

                                    float num_Address_lines = Addresswidth / (Address_width);
                                    bottom_height = num_Address_lines * Addressheight;

                                    e.Graphics.DrawString(Address, new System.Drawing.Font("Verdana", 8,
                                        FontStyle.Regular), new System.Drawing.SolidBrush(System.Drawing.Color.Black),
                                        new RectangleF(e.MarginBounds.Left, (float)top2, e.MarginBounds.Width,
                                        bottom_height), StrFormatNear);
                                    top2 = top2 + bottom_height + 3;
                                }

                                #endregion

                                

                                // End of Header

                                e.Graphics.DrawLine(mypen, left1, top2, main_width + left1, top2);
                                top2 += 10;

                                

                                // Window layout draws the logo after the rule, at the right margin
                                // and 120 units above top2, so it sits in the band reserved at the
                                // top.
                                if (Print_Layout == "Window" && CompanyLogo != "")
                                {
                                    e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), left1 + main_width - Logo_height, (float)top2 - 120, Logo_height, Logo_width);
                                    top2 += 10;
                                }

                                // Title
                                float title_height = e.Graphics.MeasureString(DocTitle, new System.Drawing.Font("Verdana", 14,
                                        FontStyle.Bold), e.MarginBounds.Width).Height;
                                // DocTitle is centred across the margin and followed by a 15-unit
                                // gap.
                                e.Graphics.DrawString(DocTitle, new System.Drawing.Font("Verdana", 14,
                                               FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.Black), new RectangleF(e.MarginBounds.Left,
                                               top2, e.MarginBounds.Width, title_height + 5), StrFormatCenter);
                                top2 = top2 + e.Graphics.MeasureString(DocTitle, new System.Drawing.Font("Verdana", 14,
                                               FontStyle.Bold), e.MarginBounds.Width).Height + 15;
                                
                                
                                // Date

                                float width1 = 0;
                                // width1 is the wider of the date and registration texts. Both
                                // start at the right margin minus width1, so they line up on the
                                // left and the longer one ends at the margin.
                                if (e.Graphics.MeasureString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9,
                                    FontStyle.Regular), e.MarginBounds.Width).Width >= e.Graphics.MeasureString("Reg. No.:  " + Registration,
                                    new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width)
                                    width1 = e.Graphics.MeasureString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9,
                                    FontStyle.Regular), e.MarginBounds.Width).Width;
                                else
                                    width1 = e.Graphics.MeasureString("Reg. No.:  " + Registration,
                                    new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width;

                                e.Graphics.DrawString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - width1), top2);
                                top2 = top2 + e.Graphics.MeasureString("Date:  " + CurrentDate,
                                    new System.Drawing.Font("Verdana", 9, FontStyle.Regular),
                                    e.MarginBounds.Width).Height + 5;
                                // Registration
                                if (Registration != "")
                                {
                                    e.Graphics.DrawString("Reg. No.:  " + Registration, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - width1), top2);
                                    top2 = top2 + e.Graphics.MeasureString("Reg. No.:  " + Registration,
                                        new System.Drawing.Font("Verdana", 9, FontStyle.Regular),
                                        e.MarginBounds.Width).Height + 15;
                                }
                                
                                
                                // From - To Date
                                if (DateFromTO != "")
                                {
                                    // The date range is drawn left-aligned, with 30 units of space
                                    // below it before the table starts.
                                    float swidth = e.Graphics.MeasureString(DateFromTO, new System.Drawing.Font("Verdana", 10,
                                        FontStyle.Regular), e.MarginBounds.Width).Width;
                                    float sheight = e.Graphics.MeasureString(DateFromTO, new System.Drawing.Font("Verdana", 10,
                                        FontStyle.Regular), e.MarginBounds.Width).Height;

                                    e.Graphics.DrawString(DateFromTO, new System.Drawing.Font("Verdana", 10,
                                        FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left,
                                        top2, e.MarginBounds.Width, sheight + 10), StrFormatNear);
                                    top2 = top2 + sheight + 30;
                                }


                                FirstPage = "1";
                            }

                            #endregion
                            
                            #region Footer

                            // Bank details use the same width-over-margin height estimate and sit
                            // above the rule. The rule's position, bottom minus (bottom_height +
                            // 25), leaves room for the address below it.
                            float footer_height = e.Graphics.MeasureString(BankDetail, new System.Drawing.Font("Verdana", 8,
                                        FontStyle.Bold), e.MarginBounds.Width).Width;
                            float footerheight = e.Graphics.MeasureString(BankDetail, new System.Drawing.Font("Verdana", 8,
                                FontStyle.Bold), e.MarginBounds.Width).Height;

                            float footer_width = e.MarginBounds.Width;

                            float num_footer_lines = footer_height / (footer_width);
                            float footer_lineheight = num_footer_lines * footerheight;
                            
                            e.Graphics.DrawString(BankDetail, new Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black),
                                                    new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (bottom_height + footer_lineheight + 40),
                                                    e.MarginBounds.Width, footer_lineheight + 10),Heading_layout);

                            e.Graphics.DrawLine(mypen, left1, bottom - (bottom_height + 25), main_width + left1, bottom - (bottom_height + 25));

                            // In Left2 the address is already in the letterhead, so it is left out
                            // of the footer.
                            if (Print_Layout != "Left2")
                            {
                                e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                                        new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (bottom_height + 20),
                                                        e.MarginBounds.Width, bottom_height + 10),Heading_layout);
                            }


                            #endregion

                            // Rows begin right after the letterhead on the first page and at the
                            // margin top on later pages, because top2 only moves inside the
                            // letterhead block.
                            top = (int)top2;
                            Count = 0;

                            StrFormat = new System.Drawing.StringFormat();
                            StrFormat.Alignment = System.Drawing.StringAlignment.Center;
                            StrFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                            StrFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

                            // Header cells use the same visible and selected filter as page 1, so
                            // Count lines up with the lists. Each header is a light grey box with
                            // a border and centred text in the column style's colour.
                            foreach (DataGridViewColumn GridCol in dgv.Columns)
                            {
                                if (!GridCol.Visible) continue;
                                if (!SelectedColumns.Contains(GridCol.HeaderText)) continue;
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new
                                    System.Drawing.Rectangle((int)ColumnLefts[Count], top,
                                    (int)ColumnWidths[Count], HeaderHeight));

                                e.Graphics.DrawRectangle(Pens.Black, new
                                    System.Drawing.Rectangle((int)ColumnLefts[Count], top,
                                    (int)ColumnWidths[Count], HeaderHeight));

                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font,
                                    new SolidBrush(GridCol.InheritedStyle.ForeColor),
                                    new RectangleF((int)ColumnLefts[Count], top,
                                    (int)ColumnWidths[Count], HeaderHeight), StrFormatCenter);
                                Count++;
                            }
                            NewPage = false;
                            top += HeaderHeight;
                            #endregion
                        }

                        Count = 0;
                        // Cells are filtered the same way as the columns on page 1, so Count
                        // indexes the matching entries in ColumnLefts, ColumnWidths and
                        // ColumnTypes.
                        foreach (DataGridViewCell Cel in GridRow.Cells)
                        {
                            if (!Cel.OwningColumn.Visible) continue;
                            if (!SelectedColumns.Contains(Cel.OwningColumn.HeaderText)) continue;
                            // Alignment is chosen by exact header text: amount columns are
                            // right-aligned, the listed date, code and number columns are centred,
                            // and any other header falls through to left alignment.
                            if (Cel.OwningColumn.HeaderText == "Total" || Cel.OwningColumn.HeaderText == "Balance"
                                || Cel.OwningColumn.HeaderText == "Opening Balance" || Cel.OwningColumn.HeaderText == "Discount (%)" || Cel.OwningColumn.HeaderText == "Discount" ||
                                Cel.OwningColumn.HeaderText == "Tax (%)" || Cel.OwningColumn.HeaderText == "Tax" || Cel.OwningColumn.HeaderText == "Amount (Advance Payment)" ||
                                Cel.OwningColumn.HeaderText == "Deposit Amount" || Cel.OwningColumn.HeaderText == "Amount (Advance Payment)" ||
                                Cel.OwningColumn.HeaderText == "Credit/Debit" || Cel.OwningColumn.HeaderText == "Sale Price" || Cel.OwningColumn.HeaderText == "Purchase Price" ||
                                Cel.OwningColumn.HeaderText == "Total Payment" || Cel.OwningColumn.HeaderText == "Paid" || Cel.OwningColumn.HeaderText == "Total Amount"
                                || Cel.OwningColumn.HeaderText == "Paid Amount")
                            {
                                StrFormat = new System.Drawing.StringFormat();
                                StrFormat.Alignment = System.Drawing.StringAlignment.Far;
                                StrFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                                StrFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                            }
                            else if (Cel.OwningColumn.HeaderText == "Date" || Cel.OwningColumn.HeaderText == "Transaction Type" || Cel.OwningColumn.HeaderText == "-/+" || Cel.OwningColumn.HeaderText == "#" ||
                                Cel.OwningColumn.HeaderText == "Transaction No." || Cel.OwningColumn.HeaderText == "Item Code" || Cel.OwningColumn.HeaderText == "Vendor Code" ||
                                Cel.OwningColumn.HeaderText == "Client Code" || Cel.OwningColumn.HeaderText == "S.No." || Cel.OwningColumn.HeaderText == "Account Code" ||
                                Cel.OwningColumn.HeaderText == "Del. Order No." || Cel.OwningColumn.HeaderText == "Quote No." || Cel.OwningColumn.HeaderText == "Invoice No." ||
                                Cel.OwningColumn.HeaderText == "Receipt No." || Cel.OwningColumn.HeaderText == "No. of Cheques" || Cel.OwningColumn.HeaderText == "Deposit No."
                                || Cel.OwningColumn.HeaderText == "P. Order No." || Cel.OwningColumn.HeaderText == "P. Del. No."
                                || Cel.OwningColumn.HeaderText == "P. Invoice No." || Cel.OwningColumn.HeaderText == "Pay No.")
                            {
                                StrFormat = new System.Drawing.StringFormat();
                                StrFormat.Alignment = System.Drawing.StringAlignment.Center;
                                StrFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                                StrFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                            }
                            else
                            {
                                StrFormat = new System.Drawing.StringFormat();
                                StrFormat.Alignment = System.Drawing.StringAlignment.Near;
                                StrFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                                StrFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                            }

                            // Text box columns print the value as text, and image columns draw the
                            // cell's formatted image at its own size, centred in the cell; other
                            // column types get only the border. Example: a 20 by 20 image in a 100
                            // by 27 cell starts 40 across and 3 down.
                            if (((Type)ColumnTypes[Count]).Name == "DataGridViewTextBoxColumn")
                            {
                                e.Graphics.DrawString(Convert.ToString(Cel.Value), Cel.InheritedStyle.Font,
                                   new SolidBrush(Cel.InheritedStyle.ForeColor),
                                   new RectangleF((int)ColumnLefts[Count], top,
                                   (int)ColumnWidths[Count], CellHeight), StrFormat);
                            }
                            else if (((Type)ColumnTypes[Count]).Name == "DataGridViewImageColumn")
                            {
                                System.Drawing.Rectangle CelSze = new System.Drawing.Rectangle((int)ColumnLefts[Count],
                                   top, (int)ColumnWidths[Count], CellHeight);
                                System.Drawing.Size ImgSze = ((System.Drawing.Image)(Cel.FormattedValue)).Size;
                                e.Graphics.DrawImage((System.Drawing.Image)(Cel.FormattedValue),
                                   new System.Drawing.Rectangle((int)ColumnLefts[Count] +
                                   (CelSze.Width - ImgSze.Width) / 2, top + (CelSze.Height -
                                   ImgSze.Height) / 2, ((System.Drawing.Image)(Cel.FormattedValue)).Width,
                                   ((System.Drawing.Image)(Cel.FormattedValue)).Height));
                            }
                            e.Graphics.DrawRectangle(Pens.Black, new System.Drawing.Rectangle((int)ColumnLefts[Count], top,
                                (int)ColumnWidths[Count], CellHeight));
                            Count++;
                        }
                        // The next row starts below this one, and CellHeight goes back to the 27
                        // minimum before that row is measured.
                        top += CellHeight;
                        CellHeight = 27;
                    }
                    RowPos++;

                    // Only rows printed on page 1 are counted.
                    if (PageNo == 1)
                        RowsPerPage++;

                }// End of While


                // Reached once all rows are printed. When under 200 units remain between the table
                // bottom plus bottomline and the margin bottom, the page is closed and one more
                // page is requested. On that page the row loop does nothing and top stays at the
                // margin top, so only the summary is drawn. Example: bottom 1069, top 900 and
                // bottomline 60 leave 109, which forces the extra page.
                if (e.MarginBounds.Bottom - (bottomline + top) < Main_footer_height)
                {

                    DrawFooter(e, RowsPerPage);
                    e.HasMorePages = true;
                    return;
                }



                // Print Balance and Total

                else if (e.MarginBounds.Bottom - (bottomline + top) > Main_footer_height)
                {


                    System.Drawing.Pen mypen = new System.Drawing.Pen(Brushes.Black, 1);

                    // top still at the margin top means no rows were drawn on this page, so the
                    // footer rule and address that a page with rows gets are drawn here instead.
                    if (top == e.MarginBounds.Top)
                    {
                        top = e.MarginBounds.Top;
                        e.Graphics.DrawLine(mypen, e.MarginBounds.Left, e.MarginBounds.Bottom - (bottom_height + 25), e.MarginBounds.Width + e.MarginBounds.Left, e.MarginBounds.Bottom - (bottom_height + 25));
                        if (Print_Layout != "Left2")
                        {
                            e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black),
                                                    new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - (bottom_height + 20),
                                                    e.MarginBounds.Width, bottom_height + 10),Heading_layout);
                        }

                    }
                    // start_line records where the box begins, so its border can enclose the total
                    // and balance lines once both are placed.
                    float start_line = top;
                    float Total_lineheight = 0;
                    float Total_width = 0;
                    // The label starts at the middle of the page, and the amount is placed so it
                    // ends about 7 units inside the right margin; the taller of the label and the
                    // amount sets the step down. Example: an amount measuring 50 gives a
                    // Total_width of 57 and an x of the margin right minus 64.
                    if (Total != "")
                    {
                        Total_lineheight = e.Graphics.MeasureString(Total, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 4).Height + 5;
                        Total_width = e.Graphics.MeasureString(Total, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 4).Width + 7;
                        float TotalString_height = e.Graphics.MeasureString(TotalString, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 4).Height + 5;

                        e.Graphics.DrawString(TotalString, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left +
                                        e.MarginBounds.Width / 2f, top, e.MarginBounds.Width / 4f + 5, TotalString_height + 10), StrFormatNear);

                        e.Graphics.DrawString(Total, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left + (float)e.MarginBounds.Width - (Total_width + 7), top,
                                        e.MarginBounds.Width / 4f + 5, Total_lineheight + 10), StrFormatNear);

                        if (Total_lineheight < TotalString_height)
                            Total_lineheight = TotalString_height;

                        top = top + (int)Total_lineheight + 5;
                    }
                    // A rule across the table width separates the balance from the total, and the
                    // balance amount is drawn 5 units lower than its label.
                    if (Balance != "")
                    {
                        e.Graphics.DrawLine(mypen, e.MarginBounds.Left, top, e.MarginBounds.Left + totalwidth, top);
                        top = top + 1;
                        float Balance_lineheight = e.Graphics.MeasureString(Balance, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 4).Height - 5;
                        float Balance_width = e.Graphics.MeasureString(Balance, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 4).Width + 7;
                        float BalanceString_height = e.Graphics.MeasureString(BalanceString, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 4).Height + 5;

                        e.Graphics.DrawString(BalanceString, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, new RectangleF(e.MarginBounds.Left +
                                        e.MarginBounds.Width / 2f, top, e.MarginBounds.Width / 4f + 5, BalanceString_height + 10), StrFormatNear);

                        e.Graphics.DrawString(Balance, new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left + (float)e.MarginBounds.Width - (Balance_width + 7), top + 5,
                                        e.MarginBounds.Width / 4f + 5, Balance_lineheight + 10), StrFormatNear);

                        if (Balance_lineheight < BalanceString_height)
                            Balance_lineheight = BalanceString_height;

                        top = top + (int)Balance_lineheight + 5;
                    }

                    float end_line = top - start_line;
                    // The border spans the table width, totalwidth, and the height taken by the
                    // total and balance lines.
                    e.Graphics.DrawRectangle(mypen, e.MarginBounds.Left, start_line, totalwidth, end_line);

                    // 50 units are left for a signature above the signatory text, which is placed
                    // to end at the right margin.
                    top += 50;



                    // Authorized Signatory

                    float Auth_width = e.Graphics.MeasureString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 2-20).Width;
                    float Auth_height = e.Graphics.MeasureString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), e.MarginBounds.Width / 2-20).Height;
                    e.Graphics.DrawString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9,
                                        FontStyle.Regular), Brushes.Black, new RectangleF((float)e.MarginBounds.Left+(float)e.MarginBounds.Width-Auth_width, top,
                                        e.MarginBounds.Width/2f, Auth_height + 10), StrFormatNear);
                  

                    // The summary page closes with its page number, and HasMorePages is then set
                    // to false below.
                    DrawFooter(e, RowsPerPage);


                }

                e.HasMorePages = false;
            }
            catch (Exception Excep)
            {
                MessageBox.Show(Excep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Increments PageNum and writes "Page N" in the grid's font just below the bottom margin.
        /// The x position is the left margin plus half of what remains of the margin width after
        /// the measured width of the number alone.
        /// </summary>
        private static void DrawFooter(System.Drawing.Printing.PrintPageEventArgs e, int RowsPerPage)
        {
            PageNum++;
            string PageString = PageNum.ToString();
            e.Graphics.DrawString("Page " + PageString, dgv.Font, Brushes.Black, e.MarginBounds.Left +
                (e.MarginBounds.Width - e.Graphics.MeasureString(PageString, dgv.Font, e.MarginBounds.Width).Width) / 2,
                e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }

        #endregion
    }
}
