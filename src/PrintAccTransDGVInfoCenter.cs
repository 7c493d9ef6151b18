/*
 * Prints a DataGridView as a paged report with a letterhead, a column table and a closing block.
 * Print_DataGridView collects the report text and the user's choices (columns, rows, fit to width,
 * page setup) into static fields, then hooks BeginPrint and PrintPage to a print document, shows a
 * preview and prints. BeginPrint resets the paging state; each PrintPage call lays out columns on
 * the first page, draws the letterhead once, and draws rows from RowPos until the page fills.
 * Every page gets a bank/address footer and a page number from DrawFooter. All state is static, so
 * one print job runs at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using PrintDocumentClasses;

namespace TaldeVio
{
    class PrintAccTransDGVInfoCenter
    {
        /// <summary>
        /// ColumnLefts, ColumnWidths and ColumnTypes are parallel lists indexed by printed column
        /// order (visible and selected only). They are cleared in BeginPrint and filled while
        /// PageNo is 1.
        /// </summary>
        static ArrayList ColumnLefts = new ArrayList();
        static ArrayList ColumnWidths = new ArrayList();
        static ArrayList ColumnTypes = new ArrayList();
        /// <summary>
        /// Height of the row being printed. BeginPrint zeroes it, it grows to the tallest measured
        /// cell, and it is set back to 27 after each printed row.
        /// </summary>
        static int CellHeight = 27;
        /// <summary>
        /// Report texts stored by Print_DataGridView; an empty string makes PrintPage skip that
        /// header item, apart from the date line.
        /// </summary>
        static string PrintTitle = ""; static string Company = "";
        static string SubTitle = ""; static string ClientNamVar = ""; static string ClientNam = "";
        static string Registration = ""; static string Address = ""; static string BankDetail = "";
        static string OpeningBalance = ""; static string CurrentBalance = "";
        static string CurrentDate = ""; static string CompanyLogo = ""; static string DocTitle = "";
        static List<string> SelectedColumns = new List<string>();
        static List<string> AvailableColumns = new List<string>();
        /// <summary>
        /// PrintAllRows false means only selected grid rows are printed; FitToPageWidth scales
        /// columns to the margin width.
        /// </summary>
        static bool PrintAllRows = true;
        static bool FitToPageWidth = true;
        /// <summary>
        /// Height of the column header band. It is recomputed per column on the first page, so the
        /// last printed column's header decides it.
        /// </summary>
        static int HeaderHeight = 0;

        static StringFormat StrFormat;
        static StringFormat StrFormatNear;
        static StringFormat StrFormatCenter;
        static StringFormat StrFormatFar;
        /// <summary>
        /// Alignment for letterhead and footer text, chosen from MyFunctions.PrintLayout on each
        /// new page.
        /// </summary>
        static StringFormat Heading_layout;
        /// <summary>
        /// TotalWidth sums the grid widths of the printed columns; it is the divisor for
        /// fit-to-width scaling.
        /// </summary>
        static int TotalWidth;
        /// <summary>
        /// Index of the next grid row to print. It is static, so it carries across PrintPage calls
        /// and a row that did not fit is retried on the next page.
        /// </summary>
        static int RowPos;
        /// <summary>
        /// True when the next row drawn must first have the page furniture and the column header
        /// band drawn above it.
        /// </summary>
        static bool NewPage;
        /// <summary>
        /// PageNo only rises when rows overflow a page; PageNum rises on every DrawFooter call and
        /// is the number printed.
        /// </summary>
        static int PageNo;
        static int RowsPerPage;
        static DataGridView dgv;
        public static PrintPreviewDialog ppvw;
       /// <summary>
       /// "0" until the letterhead has been drawn in the current pass, then "1", so the letterhead
       /// appears on the first page only.
       /// </summary>
       public static string FirstPage = "0";
       // For the Page Numbers
       public static int PageNum = 0;
       /// <summary>
       /// Sum of the printed column widths after scaling; used as the width of the current balance
       /// box.
       /// </summary>
       public static float totalwidth = 0;
        /// <summary>
        /// Shows the options dialog, stores every report value in the static fields, then runs page
        /// setup, preview and print on a new document. Cancelling any dialog returns without
        /// printing, and any exception is shown in a message box.
        /// </summary>
        public static void Print_DataGridView(DataGridView dgv1, string CompanyName,string CompSubTitle,string CompRegistration,string CompAddressDetails,string ClientNameVar,string ClientName, string OpenBal, string CurBal,string curDate,string Logo,string Title)
        {
            MyPrintDocument prntdoc = new MyPrintDocument();
            PrintController prntcntrllr = new MyPrintController();
            prntdoc.PrintController = prntcntrllr;
            try
            {
                // The grid is kept in a static field because the print event handlers read it on
                // every page.
                dgv = dgv1;
                // Under Mono a column's InheritedStyle does not take the grid's font and colour, which the
                // header lines below draw with; the columns take them from the grid here.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    // ?? and IsEmpty fall back to the grid's default style when the inherited
                    // style has no font or colour.
                    GridCol.DefaultCellStyle.Font = GridCol.InheritedStyle.Font ?? dgv.DefaultCellStyle.Font;
                    GridCol.DefaultCellStyle.ForeColor = GridCol.InheritedStyle.ForeColor.IsEmpty ? dgv.DefaultCellStyle.ForeColor : GridCol.InheritedStyle.ForeColor;
                }
                // Only visible columns are offered in the options dialog, listed by header text.
                AvailableColumns.Clear();
                foreach (DataGridViewColumn C in dgv.Columns)
                {
                    if (C.Visible)
                    {
                        AvailableColumns.Add(C.HeaderText);
                    }
                }

                using (PrintOptions options = new PrintOptions(AvailableColumns))
                {
                    // For the "Account Transaction Details" report the selected-rows option is
                    // hidden; other titles show it.
                    if (Title == "Account Transaction Details") { options.rdoSelectedRows.Visible = false; }
                    else { options.rdoSelectedRows.Visible = true;}
                    if(options.ShowDialog() != DialogResult.OK)
                        return;

                    PrintTitle = options.PrintTitle.Trim();
                    PrintAllRows = options.PrintAllRows;
                    FitToPageWidth = options.FitToPageWidth;

                    // Columns are matched later by header text, so two columns with the same
                    // header text are treated alike.
                    SelectedColumns = options.GetSelectedColumns();
                    // Balance strings are stored after passing through MyFunctions.Conc_Val_Str.
                    RowsPerPage = 0;
                    Company = CompanyName;
                    SubTitle = CompSubTitle; ClientNamVar = ClientNameVar; ClientNam = ClientName;
                    Registration = CompRegistration; Address = CompAddressDetails;
                    BankDetail = MyFunctions.Get_Comp_Bank_Details();
                    OpeningBalance = OpenBal; OpeningBalance = MyFunctions.Conc_Val_Str(OpeningBalance);
                    CurrentBalance = CurBal; CurrentBalance = MyFunctions.Conc_Val_Str(CurrentBalance);
                    CurrentDate = curDate; CompanyLogo = Logo; DocTitle = Title;

                    PageSetupDialog pageSetup = new PageSetupDialog();
                    // The page setup dialog edits this document's page settings, which the preview
                    // and the print use.
                    pageSetup.Document = prntdoc;

                    // Handlers are attached here and removed on every return path below. Removing
                    // with a new delegate works because delegates to the same static method
                    // compare equal.
                    prntdoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                    prntdoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);

                    if (pageSetup.ShowDialog() != DialogResult.OK)
                    {
                        prntdoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                        prntdoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                        return;
                    }
                    // Page numbering starts again for this job; BeginPrint also resets it.
                    PageNum = 0;
                    int wwTemp = pageSetup.PageSettings.PaperSize.Width;
                    int hhTemp = pageSetup.PageSettings.PaperSize.Height;
                    // The preview renders the document itself, running BeginPrint and PrintPage,
                    // and Print then runs them again. That is why BeginPrint resets all paging
                    // state.
                    ppvw = new PrintPreviewDialog();
                     ppvw.Document = prntdoc;

                    // Only an OK result from the preview goes on to print.
                    if (ppvw.ShowDialog() != DialogResult.OK)
                    {
                        prntdoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                        prntdoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                        return;
                    }

                    // Print runs with the controller assigned above.
                    prntdoc.Print();

                    prntdoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    prntdoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs before each rendering pass (preview and print). It clears the column layout and
        /// row, page and height state so every pass starts from the first row.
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
                // Zero lets the first row's measured height set CellHeight; the 27 minimum is
                // applied in PrintPage.
                CellHeight = 0;
                RowsPerPage = 0;

                //Calculating Total Widths
                TotalWidth = 0;
                // Example: printed columns 100 and 300 wide give TotalWidth 400.
                foreach (DataGridViewColumn GridCol in dgv.Columns)
                {
                    if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                    {
                        TotalWidth += GridCol.Width;
                    }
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

        /// <summary>
        /// Draws one page. On the first page it fixes the column layout. On each new page it draws
        /// the letterhead (first page only), footer text and column header band, then prints rows
        /// until the next one would not fit. After the last row it either adds the balance and
        /// signature block or moves it to a further page.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int ColWidth = 0;
            int LeftMargin = e.MarginBounds.Left, TopMargin = e.MarginBounds.Top;
            string layoutVar = MyFunctions.PrintLayout;

            //###-1:Get Address Height
            float Address_len = 0, Address_len_height = 0, Address_wid = 0;
            // Address height is estimated as (measured width / margin width) × measured height.
            // Example: width 300 on a 600 margin with height 13 gives 6.5. The result places the
            // footer address and line and forms Footer.
            Address_len = e.Graphics.MeasureString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width).Width;
            Address_len_height = e.Graphics.MeasureString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Regular), e.MarginBounds.Width).Height; //mm height
            Address_wid = ((float)(e.MarginBounds.Width)); //% width
            float Left_percent_Address = Address_len / Address_wid; //% alignment
            float Address_height = Left_percent_Address * Address_len_height;
            //###-1-END

            float Bottom_margin = 150;
            // Footer and Bottom_margin decide after the last row whether the closing block fits on
            // this page.
            float Footer = Address_height + 40;
            int CellHeighttemp, cntrIDX, widthIDX, colWidVar, curLeftVar;
            int TopMargincp;
            DataGridViewRow Row;
            Pen GridLinePen;

            try
            {
                // Column layout runs on the first page of a pass, filling the lists that
                // BeginPrint cleared.
                if (PageNo == 1)//First time
                {
                    //FirstPage Varif
                    FirstPage = "0";
                    //Adjust Column Width in proportion
                    totalwidth = 0;
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            if (FitToPageWidth)
                            {
                                // This reduces to grid width × margin width / TotalWidth, floored.
                                // Example: columns 100 and 300 with TotalWidth 400 on a 600 margin
                                // become 150 and 450; flooring can leave the sum a little under
                                // the margin width.
                                ColWidth = (int)Math.Floor(((double)GridCol.Width / (double)TotalWidth * (double)TotalWidth * ((double)e.MarginBounds.Width / (double)TotalWidth)));
                            }
                            else
                            {
                                ColWidth = GridCol.Width;
                            }
                            // Header height is the header text wrapped to the column width plus
                            // 11; each column overwrites it.
                            HeaderHeight = (int)e.Graphics.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font, ColWidth).Height + 11;
                            // Columns are laid out left to right from the left margin, each
                            // starting where the previous one ended.
                            ColumnLefts.Add(LeftMargin);
                            ColumnWidths.Add(ColWidth);
                            // The column type chosen here decides later whether a cell is drawn as
                            // text or as an image.
                            ColumnTypes.Add(GridCol.GetType());
                            LeftMargin += ColWidth;
                            totalwidth += ColWidth;
                        }
                    }

                }

                // Print in SELECTED ROWS AND COLUMNs
                while (RowPos <= dgv.Rows.Count - 1)
                {
                    CellHeighttemp = 0;
                    cntrIDX = 0;
                    colWidVar = ColWidth;
                    TopMargincp = e.MarginBounds.Top;
                    curLeftVar = e.MarginBounds.Left;
                    widthIDX = 0;
                    CellHeighttemp = 0;

                    // The loop starts at RowPos and leaves it pointing at the next unprinted row
                    // when it returns.
                    Row = dgv.Rows[RowPos];

                    // Check whether the current row is selected or the current row is the new row      
                    if (Row.IsNewRow == true || (PrintAllRows == false && !Row.Selected))
                    {
                        // The grid's new row and, when only selected rows are printed, unselected
                        // rows are skipped.
                        RowPos++;
                        continue;
                    }

                    //Set Row Height
                    foreach (DataGridViewColumn GridCol in dgv.Columns)
                    {
                        // cntrIDX counts every grid column and indexes the row's cells; widthIDX
                        // counts only selected columns and indexes ColumnWidths.
                        if (SelectedColumns.Contains(GridCol.HeaderText))
                        {
                            CellHeighttemp = 0;

                            // To calculate the maximum cell height of current row 
                            CellHeighttemp = (int)e.Graphics.MeasureString(Convert.ToString(Row.Cells[cntrIDX].Value), Row.Cells[cntrIDX].InheritedStyle.Font, (int)ColumnWidths[widthIDX]).Height;
                            if (CellHeight < CellHeighttemp)
                            {
                                CellHeight = CellHeighttemp;
                                // The 27 minimum is applied only when a taller cell raises
                                // CellHeight.
                                if (CellHeight < 27)
                                {
                                    CellHeight = 27; //Minimum Cell Height
                                }
                            }
                            // Incrementing the Cell position
                            curLeftVar += colWidVar;
                            widthIDX++;
                        }
                        cntrIDX++;
                    }

                    // Check whether the current page settings allows more rows to print
                    if (TopMargin + CellHeight + 100 >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        // The page ends without advancing RowPos, so this row is printed first on
                        // the next page.
                        DrawFooter(e, RowsPerPage);
                        NewPage = true;
                        PageNo++;
                        e.HasMorePages = true;
                        return;
                    }
                    else
                    {
                        //Design varifBEGIN
                        if (NewPage)
                        {
                            //Align    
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

                            // A PrintLayout value not listed here leaves Heading_layout as it was.
                            if (layoutVar == "Centered") { Heading_layout = StrFormatCenter; }
                            else if (layoutVar == "Left1") { Heading_layout = StrFormatNear; }
                            else if (layoutVar == "Left2") { Heading_layout = StrFormatNear; }
                            else if (layoutVar == "Window") { Heading_layout = StrFormatNear; }

                            GridLinePen = new Pen(Brushes.Black, 1);

                            //Print Header
                            float topVar = e.MarginBounds.Top;
                            float rightVar = e.MarginBounds.Left;
                            float right = e.MarginBounds.Right;
                            float bottom = e.MarginBounds.Bottom;
                            float width_var = e.MarginBounds.Width;

                            float imagewidth = 100, imageheight = 100;

                            // The letterhead block draws top to bottom, moving topVar down past
                            // each item.
                            if (FirstPage == "0")
                            {
                                #region PrintHeader
                                // Window layout: if title, company and subtitle heights fit within
                                // 120 units, topVar is moved so they end at top + 120. Example:
                                // top 100 with heights 16, 22, 19 (sum 57) gives topVar 220 − 57 =
                                // 163.
                                if (layoutVar == "Window")
                                {
                                    //Adjust topvar for same image position
                                    float toptitle = topVar;
                                    float titlewidth = toptitle + (float)e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    float companywidth = titlewidth + (float)e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    if (companywidth + (float)e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height < ((float)(topVar + 120)))
                                    {
                                        float maxheight = topVar + 120;
                                        float titlewidthnew = (float)e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 10, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        float companywidthnew = titlewidthnew + (float)e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                        topVar = maxheight - (companywidthnew + (float)e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height);
                                    }
                                }

                                //Province Image Resizing Code
                                if (CompanyLogo != "")
                                {
                                    // Both sizes start at 100, so the first branch runs with ratio
                                    // 1 and ratioDiff 0 and the logo is drawn 100 by 100.
                                    float imageratio = 0, ratioDiff = 0, ratioNew = 0;
                                    //New logo height
                                    if (imagewidth >= imageheight)
                                    {
                                        imageratio = imagewidth / imageheight;
                                        imagewidth = 100;
                                        imageheight = imagewidth * imageratio;
                                        ratioDiff = imageheight - 100;
                                        imageheight = 100 - ratioDiff;
                                    }
                                    else
                                    {
                                        ratioNew = imageheight / imagewidth;
                                        imagewidth = 100;
                                        imageheight = imagewidth * ratioNew;
                                    }

                                    // For the other layouts the logo is drawn here and the text
                                    // starts 100 units below the top margin; Centered puts it at
                                    // the middle, Left1 and Left2 at the left edge. Window draws
                                    // its logo after the rule.
                                    if (layoutVar != "Window")
                                    {
                                        if (layoutVar == "Centered") { e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), (rightVar + width_var / 2 - imageheight / 2), topVar, imageheight, imagewidth); }
                                        else if (layoutVar == "Left1") { e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), rightVar, topVar, imageheight, imagewidth); }
                                        else if (layoutVar == "Left2") { e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), rightVar, topVar, imageheight, imagewidth); }
                                        else if (layoutVar == "Window") { e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), (rightVar + width_var - imageheight), topVar - 120, imageheight, imagewidth); }

                                        topVar = e.MarginBounds.Top + imagewidth;
                                    }
                                }

                                if (PrintTitle != "")
                                {
                                    //Size1
                                    float len = 0, len_height = 0, wid = 0, left_percent = 0, height_var1 = 0;
                                    // Title box height uses the same width-ratio estimate as the
                                    // address. Example: width 300 on a 600 margin with height 22
                                    // gives 11, so the box is 26 high and topVar moves down 26.
                                    len = e.Graphics.MeasureString(PrintTitle, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    len_height = e.Graphics.MeasureString(PrintTitle, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    wid = ((float)(e.MarginBounds.Width));
                                    left_percent = len / wid;
                                    height_var1 = left_percent * len_height;
                                    e.Graphics.DrawString(PrintTitle, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, topVar, e.MarginBounds.Width, height_var1 + 15)), Heading_layout);
                                    topVar = topVar + height_var1 + 15;
                                }
                                if (Company != "")
                                {
                                    //Size2
                                    float len = 0, len_height = 0, wid = 0, left_percent = 0, height_var2 = 0;
                                    len = e.Graphics.MeasureString(Company, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    len_height = e.Graphics.MeasureString(Company, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    wid = ((float)(e.MarginBounds.Width));
                                    left_percent = len / wid;
                                    height_var2 = left_percent * len_height;
                                    e.Graphics.DrawString(Company, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, topVar, e.MarginBounds.Width, height_var2 + 15)), Heading_layout);
                                    topVar = topVar + height_var2 + 15;
                                }
                                if (SubTitle != "")
                                {
                                    //Size3
                                    float len = 0, len_height = 0, wid = 0, left_percent = 0, height_var3 = 0;
                                    len = e.Graphics.MeasureString(SubTitle, new System.Drawing.Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    len_height = e.Graphics.MeasureString(SubTitle, new System.Drawing.Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    wid = ((float)(e.MarginBounds.Width));
                                    left_percent = len / wid;
                                    height_var3 = left_percent * len_height;
                                    e.Graphics.DrawString(SubTitle, new System.Drawing.Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, topVar, e.MarginBounds.Width, height_var3 + 15)), Heading_layout);
                                    // The subtitle leaves a 20-unit gap instead of 15.
                                    topVar = topVar + height_var3 + 20;
                                }
                                // Left2 puts the address under the subtitle instead of in the
                                // footer. Address_height is remeasured here with a bold font, and
                                // the footer positions on this page use that value.
                                if (layoutVar == "Left2" && Address != "") //Make text space occupying instead of half image space
                                {
                                    Address_len = e.Graphics.MeasureString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                                    Address_len_height = e.Graphics.MeasureString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                                    Address_wid = ((float)(e.MarginBounds.Width));
                                    Left_percent_Address = Address_len / Address_wid;
                                    Address_height = Left_percent_Address * Address_len_height;
                                    e.Graphics.DrawString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, topVar, e.MarginBounds.Width, Address_height)), StrFormatNear);
                                    topVar = topVar + Address_height + 3;
                                }

                                // A rule spans the margin width under the letterhead text,
                                // followed by a 10-unit gap.
                                e.Graphics.DrawLine(GridLinePen, rightVar, topVar, width_var + rightVar, topVar); topVar += 10;
                                if (layoutVar == "Window" && CompanyLogo != "")
                                {
                                    // The Window logo is right-aligned in the margin and placed
                                    // 120 units above the current position, beside the letterhead
                                    // text.
                                    e.Graphics.DrawImage(System.Drawing.Image.FromFile(CompanyLogo), (rightVar + width_var - imageheight), topVar - 120, imageheight, imagewidth);
                                    topVar += 10;
                                }

                                //DocTitle
                                float height_vart = e.Graphics.MeasureString(DocTitle, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height;
                                // The document title is always drawn centred, whatever the layout.
                                e.Graphics.DrawString(DocTitle, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, topVar, e.MarginBounds.Width, height_vart + 5)), StrFormatCenter);
                                topVar = topVar + e.Graphics.MeasureString(DocTitle, new System.Drawing.Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width).Height + 15;

                                //DATETIME AND REGISTRATION
                                float MaxWidDATETIME = 0;
                                // Date and registration share a left edge set by the wider of the
                                // two strings, so the wider one ends at the right margin.
                                if (e.Graphics.MeasureString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width >= e.Graphics.MeasureString("Reg. No.:  " + Registration, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width) { MaxWidDATETIME = e.Graphics.MeasureString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width; }
                                else { MaxWidDATETIME = e.Graphics.MeasureString("Reg. No.:  " + Registration, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width; }
                                // The date line is drawn even when CurrentDate is empty.
                                e.Graphics.DrawString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - MaxWidDATETIME), topVar);
                                topVar = topVar + e.Graphics.MeasureString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 5;
                                if (Registration != "")
                                {
                                    e.Graphics.DrawString("Reg. No.:  " + Registration, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - MaxWidDATETIME), topVar);
                                    topVar = topVar + e.Graphics.MeasureString("Reg. No.:  " + Registration, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height + 15;
                                }

                                //Client NameVar And Balance
                                if (ClientNam != "")
                                {   
                                    float OpeningBalanceLen = 0, cliNamVarLen = 0, cliNamLen = 0, cliLen_height = 0, cliWidDif = 0, cliLen_percentdif = 0, cliHeight_vardif = 0;
                                    OpeningBalanceLen = e.Graphics.MeasureString(OpeningBalance, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Width;
                                    cliNamVarLen = e.Graphics.MeasureString(ClientNamVar, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Width;
                                    cliNamLen = e.Graphics.MeasureString(ClientNam, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Width;
                                    cliLen_height = e.Graphics.MeasureString(ClientNam, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Height;
                                    cliWidDif = e.MarginBounds.Width - (OpeningBalanceLen + 10);
                                    // Box height uses the text-width estimate against the narrowed
                                    // box width, then 30 is added to move past it.
                                    cliLen_percentdif = (cliNamVarLen + cliNamLen) / cliWidDif;
                                    cliHeight_vardif = cliLen_percentdif * cliLen_height;

                                    // Label and name are joined with no separator.
                                    e.Graphics.DrawString(ClientNamVar + ClientNam, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), Brushes.Black, (new RectangleF(e.MarginBounds.Left, topVar, (e.MarginBounds.Width - (OpeningBalanceLen + 10)), cliHeight_vardif + 10)), StrFormatNear);
                                    e.Graphics.DrawString(OpeningBalance, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - (e.Graphics.MeasureString(OpeningBalance, new System.Drawing.Font("Verdana", 10, FontStyle.Regular), e.MarginBounds.Width).Width)), topVar);
                                    topVar = topVar + cliHeight_vardif + 30;
                                }

                                FirstPage = "1";
                                #endregion
                            }
                            //DesignEND


                            //Footer-above-Line
                            float Bank_len_footer = 0, Bank_len_height_footer = 0, Bank_wid_footer = 0, Left_percent_Bank_footer = 0, Bank_height_footer = 0;
                            // Bank details are drawn on every new page above the footer rule; from
                            // the bottom the order is address, rule, bank details.
                            Bank_len_footer = e.Graphics.MeasureString(BankDetail, new System.Drawing.Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Width;
                            Bank_len_height_footer = e.Graphics.MeasureString(BankDetail, new System.Drawing.Font("Verdana", 8, FontStyle.Bold), e.MarginBounds.Width).Height;
                            Bank_wid_footer = ((float)(e.MarginBounds.Width));
                            Left_percent_Bank_footer = Bank_len_footer / Bank_wid_footer;
                            Bank_height_footer = Left_percent_Bank_footer * Bank_len_height_footer;
                            e.Graphics.DrawString(BankDetail, new System.Drawing.Font("Verdana", 8, FontStyle.Bold), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, (e.MarginBounds.Bottom - (Address_height + Bank_height_footer + 40)), e.MarginBounds.Width, Bank_height_footer + 10)), Heading_layout);
                            //Line
                            e.Graphics.DrawLine(GridLinePen, rightVar, bottom - (Address_height + 25), width_var + rightVar, bottom - (Address_height + 25));
                            // Left2 already printed the address in the letterhead, so it is left
                            // out of the footer.
                            if (layoutVar != "Left2")
                            {
                                e.Graphics.DrawString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, (e.MarginBounds.Bottom - (Address_height + 20)), e.MarginBounds.Width, Address_height + 10)), Heading_layout);
                            }

                            //Columns
                            TopMargin = (int)topVar;
                            cntrIDX = 0;
                            // cntrIDX now indexes the layout lists, which hold printed columns
                            // only.
                            foreach (DataGridViewColumn GridCol in dgv.Columns) 
                            {
                                if (GridCol.Visible && SelectedColumns.Contains(GridCol.HeaderText))
                                {
                                    e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new System.Drawing.Rectangle((int)ColumnLefts[cntrIDX], TopMargin, (int)ColumnWidths[cntrIDX], HeaderHeight));
                                    e.Graphics.DrawRectangle(Pens.Black, new System.Drawing.Rectangle((int)ColumnLefts[cntrIDX], TopMargin, (int)ColumnWidths[cntrIDX], HeaderHeight));
                                    // Header text uses the column's inherited font and colour,
                                    // which Print_DataGridView copied from the grid.
                                    e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[cntrIDX], TopMargin, (int)ColumnWidths[cntrIDX], HeaderHeight), StrFormatCenter);
                                    cntrIDX++;//After Printing Header
                                }
                            }
                            NewPage = false;
                            // Rows start directly below the header band.
                            TopMargin += HeaderHeight;
                        }

                        cntrIDX = 0;
                        foreach (DataGridViewCell GridCell in Row.Cells) 
                        {
                            // Print Only Visible/selected Columns
                            if (GridCell.OwningColumn.Visible && SelectedColumns.Contains(GridCell.OwningColumn.HeaderText))
                            {
                                //Align Cell Content
                                if (GridCell.OwningColumn.HeaderText == "Total" || GridCell.OwningColumn.HeaderText == "Balance" || GridCell.OwningColumn.HeaderText == "Opening Balance" || GridCell.OwningColumn.HeaderText == "Discount (%)" || GridCell.OwningColumn.HeaderText == "Discount" || GridCell.OwningColumn.HeaderText == "Tax (%)" || GridCell.OwningColumn.HeaderText == "Tax" || GridCell.OwningColumn.HeaderText == "Amount (Advance Payment)" || GridCell.OwningColumn.HeaderText == "Deposit Amount" || GridCell.OwningColumn.HeaderText == "Amount (Advance Payment)" || GridCell.OwningColumn.HeaderText == "Credit/Debit" || GridCell.OwningColumn.HeaderText == "Sale Price" || GridCell.OwningColumn.HeaderText == "Purchase Price" || GridCell.OwningColumn.HeaderText == "Total Payment" || GridCell.OwningColumn.HeaderText == "Paid" || GridCell.OwningColumn.HeaderText == "Total Amount" || GridCell.OwningColumn.HeaderText == "Paid Amount")
                                {
                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Far;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                                }
                                else if (GridCell.OwningColumn.HeaderText == "Date" || GridCell.OwningColumn.HeaderText == "Transaction Type" || GridCell.OwningColumn.HeaderText == "-/+" || GridCell.OwningColumn.HeaderText == "#" || GridCell.OwningColumn.HeaderText == "Transaction No." || GridCell.OwningColumn.HeaderText == "Item Code" || GridCell.OwningColumn.HeaderText == "Vendor Code" || GridCell.OwningColumn.HeaderText == "Client Code" || GridCell.OwningColumn.HeaderText == "S. No." || GridCell.OwningColumn.HeaderText == "Account Code" || GridCell.OwningColumn.HeaderText == "Del. Order No." || GridCell.OwningColumn.HeaderText == "Quote No." || GridCell.OwningColumn.HeaderText == "Invoice No." || GridCell.OwningColumn.HeaderText == "Receipt No." || GridCell.OwningColumn.HeaderText == "No. of Cheques" || GridCell.OwningColumn.HeaderText == "Deposit No." || GridCell.OwningColumn.HeaderText == "P. Order No." || GridCell.OwningColumn.HeaderText == "P. Del. No." || GridCell.OwningColumn.HeaderText == "P. Invoice No." || GridCell.OwningColumn.HeaderText == "Pay No.")//Align Center
                                {
                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Center;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                                }
                                else//Align Left
                                {
                                    StrFormat = new StringFormat();
                                    StrFormat.Alignment = StringAlignment.Near;
                                    StrFormat.LineAlignment = StringAlignment.Center;
                                    StrFormat.Trimming = StringTrimming.EllipsisCharacter;
                                }

                                // The stored column type decides how a cell is drawn; columns of
                                // any other type get only the cell border.
                                if (((System.Type)ColumnTypes[cntrIDX]).Name == "DataGridViewTextBoxColumn")
                                {
                                    e.Graphics.DrawString(Convert.ToString(GridCell.Value), GridCell.InheritedStyle.Font, new SolidBrush(GridCell.InheritedStyle.ForeColor), new RectangleF((int)ColumnLefts[cntrIDX], TopMargin, (int)ColumnWidths[cntrIDX], CellHeight), StrFormat);
                                }
                                else if (((System.Type)ColumnTypes[cntrIDX]).Name == "DataGridViewImageColumn") // to print image
                                {
                                    // Image cells are drawn at the image's own size, centred in
                                    // the cell, not scaled to fit it.
                                    System.Drawing.Rectangle destRect = new System.Drawing.Rectangle((int)ColumnLefts[cntrIDX], TopMargin, (int)ColumnWidths[cntrIDX], CellHeight);
                                    System.Drawing.Size newsz = ((System.Drawing.Image)(GridCell.FormattedValue)).Size;
                                    e.Graphics.DrawImage(((System.Drawing.Image)(GridCell.FormattedValue)), new System.Drawing.Rectangle((int)ColumnLefts[cntrIDX] + (destRect.Width - newsz.Width) / 2, TopMargin + (destRect.Height - newsz.Height) / 2, ((System.Drawing.Image)(GridCell.FormattedValue)).Width, ((System.Drawing.Image)(GridCell.FormattedValue)).Height));
                                }

                                e.Graphics.DrawRectangle(Pens.Black, new System.Drawing.Rectangle((int)ColumnLefts[cntrIDX], TopMargin, (int)ColumnWidths[cntrIDX], CellHeight));
                                cntrIDX++;
                            }
                        }

                        // After a row the next row moves down by its height, and the 27 minimum is
                        // restored for the next measurement.
                        TopMargin += CellHeight;
                        CellHeight = 27;
                        RowPos++;

                        if (PageNo == 1)
                        {
                            // RowsPerPage counts rows printed on the first page only.
                            RowsPerPage++;
                        }
                    }

                }

                //Footer-Begin

                if (e.MarginBounds.Bottom - (Footer + TopMargin) < Bottom_margin)
                {
                    DrawFooter(e, RowsPerPage);
                    // On the further page RowPos is past the end, so the row loop is skipped and
                    // TopMargin stays at the top margin. A gap of exactly 150 matches neither
                    // branch, and the page ends without the closing block.
                    e.HasMorePages = true;
                    return;
                }
                if (e.MarginBounds.Bottom - (Footer + TopMargin) > Bottom_margin)
                {
                    Pen p = new Pen(Brushes.Black, 1);
                    // A page that printed no rows never ran the new-page block, so the footer rule
                    // and address are drawn here instead.
                    if (TopMargin == e.MarginBounds.Top)
                    {
                        TopMargin = e.MarginBounds.Top;
                        e.Graphics.DrawLine(p, e.MarginBounds.Left, e.MarginBounds.Bottom - (Address_height + 25), (e.MarginBounds.Width + e.MarginBounds.Left), e.MarginBounds.Bottom - (Address_height + 25));
                        if (layoutVar != "Left2") { e.Graphics.DrawString(Address, new System.Drawing.Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), (new RectangleF(e.MarginBounds.Left, (e.MarginBounds.Bottom - (Address_height + 20)), e.MarginBounds.Width, Address_height + 10)), Heading_layout); }
                    }

                    //Footer-Balance
                    if (CurrentBalance != "" && CurrentBalance != "0")
                    {
                        float cur_balance_height = e.Graphics.MeasureString(CurrentBalance, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Height;
                        float cur_balance_width = e.Graphics.MeasureString(CurrentBalance, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), e.MarginBounds.Width).Width + 5;
                        e.Graphics.DrawString(CurrentBalance, new System.Drawing.Font("Verdana", 9, FontStyle.Regular), Brushes.Black, (new RectangleF(e.MarginBounds.Left + e.MarginBounds.Width - cur_balance_width, (TopMargin), e.MarginBounds.Width, cur_balance_height + 5)), StrFormatNear);
                        // The balance box spans the printed table width (totalwidth), with the
                        // text right-aligned at the margin.
                        e.Graphics.DrawRectangle(p, e.MarginBounds.Left, (TopMargin), totalwidth, cur_balance_height + 5);
                        TopMargin = TopMargin + (int)cur_balance_height + 10;
                    }

                    //Footer
                    TopMargin += 50;
                    // The signatory text is measured within half the margin width minus 20 and
                    // right-aligned at the right margin, 50 units below the last content.
                    float wid = e.Graphics.MeasureString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9, FontStyle.Regular), (e.MarginBounds.Width / 2 - 20)).Width;
                    float hig = e.Graphics.MeasureString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9, FontStyle.Regular), (e.MarginBounds.Width / 2 - 20)).Height;
                    e.Graphics.DrawString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9, FontStyle.Regular), Brushes.Black, (new RectangleF((e.MarginBounds.Left + e.MarginBounds.Width) - wid, TopMargin, e.MarginBounds.Width / 2f, hig + 10)), StrFormatNear);
                    DrawFooter(e, RowsPerPage);
                }
                // Footer-End
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                // An exception ends the pass with a message box, because HasMorePages has not been
                // set to true.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Numbers each page it is called for, drawing "Page N" in the grid font just below the
        /// bottom margin. It runs once per page, on a row overflow, on a moved closing block, or
        /// after the closing block.
        /// </summary>
        private static void DrawFooter(PrintPageEventArgs e, int RowsPerPage)
        {
            PageNum++;
            string PageString = "Page " + PageNum.ToString();
            // The x position is centred on the width of the number alone, not the whole "Page N"
            // string.
            e.Graphics.DrawString(PageString, dgv.Font, Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(PageNum.ToString(), dgv.Font, e.MarginBounds.Width).Width) / 2, e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }
    }
}
