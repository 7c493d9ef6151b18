/*
 * Prints a one-record detail sheet for a client, item, vendor or bank record, picked by a
 * one-letter code, under a company letterhead. The entry method copies the date, bank text, layout
 * choice and company fields from MyFunctions into static fields. It then shows a page setup dialog
 * and a print preview, and prints a MyPrintDocument only if both return OK. BeginPrint resets the
 * page counter, first-page flag and resume index before each rendering pass. PrintPage draws the
 * heading on the first page, label/value rows read by reflection, a bank and address footer and a
 * signature, and DrawAnotherFooter adds the page number. All of these pass data through static
 * fields, so each call overwrites the values left by the one before.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Reflection;
namespace TaldeVio
{
    /// <summary>
    /// Has no instance members; every field and method is static, and the print event handlers read
    /// the values the entry method leaves in the fields.
    /// </summary>
    class Print_details_Center
    {
        //variables
        static System.Drawing.StringFormat StrFormat;
        /// <summary>
        /// The three StringFormat fields are rebuilt at the start of every PrintPage call. Each one
        /// centers text vertically and trims it with an ellipsis, and they differ only in
        /// horizontal alignment.
        /// </summary>
        static System.Drawing.StringFormat StrFormatNear;
        static System.Drawing.StringFormat StrFormatCenter;
        static System.Drawing.StringFormat StrFormatFar;
        /// <summary>
        /// Points at one of the formats above, chosen from PrintLayout on each page. If PrintLayout
        /// matches none of the four known values, it keeps whatever it held from an earlier page or
        /// run.
        /// </summary>
        static System.Drawing.StringFormat Heading_layout;
        /// <summary>
        /// Set to 2 for landscape and 0 for portrait once the page setup dialog closes, and public
        /// so other code can read it.
        /// </summary>
        public static float RightMargin;
        static string PrintTitle = "";
        static string Company = "";
        static string SubTitle = "";
        static string Registration = "";
        static string Address = "";
        /// <summary>
        /// Today's date, already formatted with the format string from MyFunctions, printed as the
        /// "Date:" row of the heading.
        /// </summary>
        static string CurrentDate = "";
        static string CompanyLogo = "";
        static string DocNumber = "";
        static string DocTitle = "";
        /// <summary>
        /// Bank text for the footer. An empty string leaves AddressHeightToBeAdded at 0 and prints
        /// nothing visible.
        /// </summary>
        static string BankDetail = "";
        static string Reference = "";
        /// <summary>
        /// "0" means the letterhead still has to be drawn. PrintPage sets it to "1" after the
        /// heading, so continuation pages start their rows at the top margin.
        /// </summary>
        public static string FirstPage = "0";
        /// <summary>
        /// Incremented by DrawAnotherFooter once per page drawn. It is reset to 0 here before the
        /// preview and again in BeginPrint.
        /// </summary>
        public static int PageNum = 0;
        /// <summary>
        /// Index of the first client field still to print. Set to i + 1 when a client page runs out
        /// of room, so the next page skips the fields already drawn.
        /// </summary>
        public static int State = 0;

        //for printing the date in cheque
        public static string CheckDate = "";
        public static string CheckNo = "";
        public static string AccountNo1 = "";
        public static string Branch1 = "";
        public static string BankName1 = "";
        /// <summary>
        /// Filled from ConectionString each run, only to open a test connection before any dialog
        /// is shown.
        /// </summary>
        public static string connectionString = "";
        public static string Contact = "";
        public static string Fax = "";
        public static string Email = "";
        public static string Website = "";
        /// <summary>
        /// Recognised values are "Centered", "Left1", "Left2" and "Window". They pick the heading
        /// alignment, where the logo goes and whether the address goes in the heading (Left2) or
        /// the footer (all others).
        /// </summary>
        public static string PrintLayout = "";
        public static int PrintBusinessName = 1;
        public static int PrintSubTitle = 1;
        public static int PrintLogo = 1;
        public static int PrintBusinessAddress = 1;
        public static int PrintBankDetails = 1;
        //for check here i got fonts again
        public static PrintPreviewDialog ppvw;
        /// <summary>
        /// Body fonts created on every call to Print_WithoutDataGridView. PrintPage measures rows
        /// with the bold font and draws them with the regular one.
        /// </summary>
        public static Font body_font_bold;
        public static Font body_font;
        /// <summary>
        /// Selects the record block in PrintPage: "C" client, "I" item, "V" vendor, "B" bank. Any
        /// other code prints only the letterhead, footer and signature.
        /// </summary>
        public static string Print_DET_OF = "";
        /// <summary>
        /// Entry point. print_Detail_of is the record code described at Print_DET_OF, and
        /// print_title is the document title centred under the letterhead. The method loads every
        /// value PrintPage needs before any page is drawn, because the handlers only read the
        /// static fields. Any exception inside ends the run with a message box showing its text.
        /// </summary>
        public static void Print_WithoutDataGridView(String print_Detail_of, string print_title)
        {
            
            try
            {

                body_font_bold = new Font("Verdana", 8, FontStyle.Bold);
                body_font = new Font("Verdana", 8, FontStyle.Regular);
                
                Print_DET_OF = print_Detail_of;
                DocTitle = print_title;
                // DateFormatMethod fills MyFunctions.DateString, so it has to run before the date
                // format is read.
                MyFunctions.DateFormatMethod();
                String DateFormat = MyFunctions.DateString;
                //this currrent date convert it in the format acc. dt settng.
                CurrentDate = System.DateTime.Now.ToString(DateFormat);
                BankDetail = (MyFunctions.Get_Comp_Bank_Details());
                PrintDocumentClasses.MyPrintDocument PrintDoc = new PrintDocumentClasses.MyPrintDocument();
                PrintController controller = new PrintDocumentClasses.MyPrintController();
                PrintDoc.PrintController = controller;
                ConectionString constr = new ConectionString();
                connectionString = constr.ConnString();
                // The connection is opened and disposed right away. If the database can't be
                // reached, Open throws, the catch shows the message, and no dialog appears.
                OleDbConnection Condb = new OleDbConnection(connectionString);
                Condb.Open();
                Condb.Dispose();
                //Here get Print Layout Value from our call function
                MyFunctions.Get_Print_Layout_Val("S");
                //for getting these two twlve value
                PrintLayout = MyFunctions.PrintLayout;
                PrintBusinessName = MyFunctions.PrintBusinessName;
                PrintSubTitle = MyFunctions.PrintSubTitle;
                PrintLogo = MyFunctions.PrintLogo;
                PrintBusinessAddress = MyFunctions.PrintBusinessAddress;
                PrintBankDetails = MyFunctions.PrintBankDetails;
                // Get_Comp_Add_Fields has to run before the company fields below are read from
                // MyFunctions, for the same reason.
                MyFunctions.Get_Comp_Add_Fields();
                CompanyLogo = MyFunctions.CompanyLogo;
                Company = MyFunctions.Company;
                SubTitle = MyFunctions.subTitle;
                Registration = MyFunctions.Registration;
                Address = MyFunctions.AddressDetails;
                Contact = MyFunctions.Contact;
                Fax = MyFunctions.Fax;
                Email = MyFunctions.Email;
                Website = MyFunctions.Website;
                PageSetupDialog thePageSetupDialog = new PageSetupDialog();
                thePageSetupDialog.Document = PrintDoc;
                // Handlers are attached before the dialogs, so the preview's own rendering also
                // goes through BeginPrint and PrintPage.
                PrintDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                PrintDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
                // Cancelling page setup detaches both handlers and returns without previewing or
                // printing.
                if (thePageSetupDialog.ShowDialog() != DialogResult.OK)
                {
                    PrintDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    PrintDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }
                if (thePageSetupDialog.PageSettings.Landscape == true)
                {
                    RightMargin =2;
                }
                else
                {
                    RightMargin = 0;
                }
                // Page numbering starts from zero before the preview renders. BeginPrint resets it
                // again for each rendering pass.
                PageNum = 0;
                int tmpWidth = thePageSetupDialog.PageSettings.PaperSize.Width;
                int tmpHeight = thePageSetupDialog.PageSettings.PaperSize.Height;
                ppvw = new PrintPreviewDialog();
                ppvw.Document = PrintDoc;
                // Print runs only when the preview dialog returns OK. Otherwise the handlers are
                // detached and the method returns.
                if (ppvw.ShowDialog() != DialogResult.OK)
                {
                    PrintDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                    PrintDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
                    return;
                }
                // Print runs a second rendering pass. BeginPrint fires again, so FirstPage,
                // PageNum and State start over and the printed output matches the preview.
                PrintDoc.Print();
                PrintDoc.BeginPrint -= new PrintEventHandler(PrintDoc_BeginPrint);
                PrintDoc.PrintPage -= new PrintPageEventHandler(PrintDoc_PrintPage);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Draws one page. On the first page it draws the letterhead, then the selected record's
        /// rows, then the bank and address footer, the signature and the page number. Only the
        /// client block checks remaining space and can break onto another page; it records where to
        /// resume in State. yPos is the running vertical cursor in page units, starting at the top
        /// margin. Exceptions are shown in a message box, and that page ends where the failure
        /// happened.
        /// </summary>
        private static void PrintDoc_PrintPage(System.Object sender, PrintPageEventArgs e)
        {
            try
            {
                SizeF stringSize = new SizeF();
                String looped_string = Address;
                Font looped_fonts = body_font_bold;
                // The address is measured in 8pt bold and wrapped to the margin width. Its width
                // and height give an estimated footer height for the address.
                stringSize = e.Graphics.MeasureString(looped_string, looped_fonts, e.MarginBounds.Width);
                float stringWidth = stringSize.Width;
                SizeF stringSize2 = new SizeF();
                String looped_string2 = Address;

                Font looped_fonts2 = body_font_bold;

                stringSize2 = e.Graphics.MeasureString(looped_string2, looped_fonts2, e.MarginBounds.Width);
                float stringHeight2 = stringSize2.Height;
                float LastCoulmnWidth = stringWidth;
                float CurrentCoulmnWidth = e.MarginBounds.Width;
                // Ratio of the measured width to the margin width, used as a line-count factor.
                // Example: a 400-wide address in a 650-wide margin gives 0.615, and with a
                // measured height of 13 HeighttoBeAdded becomes about 8.
                float blnakMultiLines = LastCoulmnWidth / CurrentCoulmnWidth;
                float HeighttoBeAdded = blnakMultiLines * stringHeight2;
                float AddressHeightToBeAdded = 0;
                // The bank text gets the same width-ratio estimate. The result is kept in
                // AddressHeightToBeAdded so the page-break check can reserve room for the bank
                // footer too.
                if (BankDetail != "")
                {
                    SizeF Bankstring3 = new SizeF();
                    String Bank_looped_string3 = BankDetail;
                    Font Bank_looped_fonts3 = body_font_bold;
                    Bankstring3 = e.Graphics.MeasureString(Bank_looped_string3, Bank_looped_fonts3, e.MarginBounds.Width);
                    float BankstringWidth3 = Bankstring3.Width;
                    SizeF Bankstring4 = new SizeF();
                    String Bank_looped_string4 = BankDetail;
                    Font Bank_looped_fonts4 = body_font_bold;
                    Bankstring4 = e.Graphics.MeasureString(Bank_looped_string4, Bank_looped_fonts4, e.MarginBounds.Width);
                    float BankstringHeight4 = Bankstring4.Height;
                    float Bank_LastCoulmnWidth = BankstringWidth3;
                    float Bank_CurrentCoulmnWidth = e.MarginBounds.Width;
                    float Bank_blnakMultiLines = Bank_LastCoulmnWidth / Bank_CurrentCoulmnWidth;
                    float Bank_HeighttoBeAdded = Bank_blnakMultiLines * BankstringHeight4;
                    AddressHeightToBeAdded = Bank_HeighttoBeAdded;
                }

                // Space that must stay free above the bottom margin. Together with footerYpos it
                // decides when the client block breaks to a new page.
                float footerHeight = 100;
                // Estimated height of the bottom block: address estimate plus bank estimate plus
                // 40. Example: 8 + 12 + 40 gives 60.
                float footerYpos = HeighttoBeAdded + AddressHeightToBeAdded + 40;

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
                // Left1, Left2 and Window all use near (left) alignment for heading text; only
                // Centered centres it.
                if (PrintLayout == "Centered")
                {
                    Heading_layout = StrFormatCenter;
                }
                else if (PrintLayout == "Left1")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (PrintLayout == "Left2")
                {
                    Heading_layout = StrFormatNear;
                }
                else if (PrintLayout == "Window")
                {
                    Heading_layout = StrFormatNear;
                }
                Pen blackpen = new Pen(Brushes.Black, 1);
                float yPos = e.MarginBounds.Top;
                float leftMargin = e.MarginBounds.Left;
                float rightMargin = e.MarginBounds.Right;
                float bottomMargin = e.MarginBounds.Bottom;
                float margin_width = e.MarginBounds.Width;
                // The logo is always drawn in a 100 x 100 box, whatever the size of the image
                // file.
                float image_height = 100;
                float image_width = 100;
                if (FirstPage == "0")
                {
                    if (CompanyLogo != "")
                    {
                        float ratio = 0;
                        float ratio2 = 0;
                        // With both sides set to 100, the first branch always runs: ratio is 1,
                        // width becomes 100 * 1 = 100, extra is 0, and the width stays 100.
                        if (image_height >= image_width)
                        {
                            ratio = image_height / image_width;
                            image_height = 100;
                            image_width = image_height * ratio;
                            float extra = image_width - 100;
                            image_width = 100 - extra;
                        }
                        else
                        {
                            ratio2 = image_width / image_height;
                            image_height = 100;
                            image_width = image_height * ratio2;
                        }
                        // The logo goes at the top only for non-Window layouts, and yPos moves
                        // just below the 100-high image. Window layouts draw the logo after the
                        // rule further down.
                        if (PrintLayout != "Window")
                        {
                            if (PrintLayout == "Centered")
                            {
                                // Centered layout: the logo's left edge is the margin centre minus
                                // half the image width. Example: left 100 and width 650 give 100 +
                                // 325 - 50 = 375.
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + (margin_width / 2) - (image_width / 2), yPos, image_width, image_height);
                            }
                            else if (PrintLayout == "Left1")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin, yPos, image_width, image_height);
                            }
                            else if (PrintLayout == "Left2")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin, yPos, image_width, image_height);
                            }
                            else if (PrintLayout == "Window")
                            {
                                e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + margin_width - image_width, yPos - 120, image_width, image_height);
                            }
                            yPos = e.MarginBounds.Top + image_height;
                        }
                    }
                    // Title, company name and subtitle all use the width-ratio height estimate,
                    // plus 15 for the box height. The cursor advances by that amount, and by 20
                    // after the subtitle.
                    if (PrintTitle != "")
                    {
                        SizeF trial_stringSize = new SizeF();
                        trial_stringSize = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float trial_stringWidth = trial_stringSize.Width;
                        SizeF trial_stringSize3 = new SizeF();
                        trial_stringSize3 = e.Graphics.MeasureString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float trial_stringHeight3 = trial_stringSize3.Height;
                        float trial_LastCoulmnWidth = trial_stringWidth;
                        float trial_CurrentCoulmnWidth = e.MarginBounds.Width;
                        float trial_blnakMultiLines = trial_LastCoulmnWidth / trial_CurrentCoulmnWidth;
                        float trial_HeighttoBeAdded = trial_blnakMultiLines * trial_stringHeight3;
                        e.Graphics.DrawString(PrintTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, trial_HeighttoBeAdded + 15), Heading_layout);
                        yPos = yPos + trial_HeighttoBeAdded + 15;
                    }

                    //1
                    if (Company != "")
                    {
                        SizeF trial2_stringSize = new SizeF();
                        trial2_stringSize = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float trial2_stringWidth = trial2_stringSize.Width;
                        SizeF trial2_stringSize3 = new SizeF();
                        trial2_stringSize3 = e.Graphics.MeasureString(Company, new Font("Verdana", 14, FontStyle.Bold), e.MarginBounds.Width);
                        float trial2_stringHeight3 = trial2_stringSize3.Height;
                        float trial2_LastCoulmnWidth = trial2_stringWidth;
                        float trial2_CurrentCoulmnWidth = e.MarginBounds.Width;
                        float trial2_blnakMultiLines = trial2_LastCoulmnWidth / trial2_CurrentCoulmnWidth;
                        float trial2_HeighttoBeAdded = trial2_blnakMultiLines * trial2_stringHeight3;
                        e.Graphics.DrawString(Company, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, trial2_HeighttoBeAdded + 15), Heading_layout);
                        yPos = yPos + trial2_HeighttoBeAdded + 15;
                    }

                    if (SubTitle != "")
                    {
                        SizeF trial3_stringSize = new SizeF();
                        trial3_stringSize = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                        float trial3_stringWidth = trial3_stringSize.Width;
                        SizeF trial3_stringSize3 = new SizeF();
                        trial3_stringSize3 = e.Graphics.MeasureString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), e.MarginBounds.Width);
                        float trial3_stringHeight3 = trial3_stringSize3.Height;
                        float trial3_LastCoulmnWidth = trial3_stringWidth;
                        float trial3_CurrentCoulmnWidth = e.MarginBounds.Width;
                        float trial3_blnakMultiLines = trial3_LastCoulmnWidth / trial3_CurrentCoulmnWidth;
                        float trial3_HeighttoBeAdded = trial3_blnakMultiLines * trial3_stringHeight3;
                        e.Graphics.DrawString(SubTitle, new Font("Verdana", 12, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, trial3_HeighttoBeAdded + 15), Heading_layout);
                        yPos = yPos + trial3_HeighttoBeAdded + 20;
                    }
                    // Only the Left2 layout prints the address in the heading. It overwrites
                    // HeighttoBeAdded with a fresh estimate, which the footer code later reuses
                    // for its offsets.
                    if (PrintLayout == "Left2")
                    {
                        if (Address != "")
                        {
                            SizeF stringSize3 = new SizeF();
                            String looped_string3 = Address;

                            Font looped_fonts3 = new Font("Verdana", 8, FontStyle.Bold);

                            stringSize3 = e.Graphics.MeasureString(looped_string3, looped_fonts3, e.MarginBounds.Width);
                            float stringWidth3 = stringSize3.Width;
                            SizeF stringSize4 = new SizeF();
                            String looped_string4 = Address;

                            Font looped_fonts4 = new Font("Verdana", 8, FontStyle.Bold);

                            stringSize4 = e.Graphics.MeasureString(looped_string4, looped_fonts4, e.MarginBounds.Width);
                            float stringHeight4 = stringSize4.Height;

                            float LastCoulmnWidth3 = stringWidth3;
                            float CurrentCoulmnWidth3 = e.MarginBounds.Width;
                            float blnakMultiLines3 = LastCoulmnWidth3 / CurrentCoulmnWidth3;
                            HeighttoBeAdded = blnakMultiLines3 * stringHeight4;
                            // The box height is the full measured height of the wrapped address,
                            // so all of its lines fit. The cursor then moves down by that height
                            // plus 3.
                            e.Graphics.DrawString(Address, new Font("Verdana", 8, FontStyle.Regular), new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, stringHeight4), StrFormatNear);
                            yPos = yPos + stringHeight4 + 3;
                        }
                    }
                    // Full-width rule under the letterhead, followed by a 15-unit gap.
                    e.Graphics.DrawLine(blackpen, leftMargin, yPos, margin_width + leftMargin, yPos);
                    yPos += 15;
                    if (PrintLayout == "Window")
                    {
                        if (CompanyLogo != "")
                        {
                            // Window layout: the logo is placed at the right margin edge, 120
                            // units above the current cursor, so it sits in the letterhead area
                            // above the rule.
                            e.Graphics.DrawImage(Image.FromFile(CompanyLogo), leftMargin + margin_width - image_width, yPos - 120, image_width, image_height);
                            yPos += 10;
                        }
                    }
                    SizeF stringSize_DocTitle = new SizeF();
                    String looped_string_DocTitle = DocTitle;

                    Font looped_fonts_DocTitle = new Font("Verdana", 14, FontStyle.Bold);

                    stringSize_DocTitle = e.Graphics.MeasureString(looped_string_DocTitle, looped_fonts_DocTitle, e.MarginBounds.Width);
                    float stringHeight_DocTitle = stringSize_DocTitle.Height + 4;
                    // The document title is always centred, whatever the layout. The cursor then
                    // moves down by its measured height plus 5.
                    e.Graphics.DrawString(DocTitle, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), new RectangleF(leftMargin, (float)yPos, e.MarginBounds.Width, stringHeight_DocTitle), StrFormatCenter);
                    float yPos_Add_for_Doc_title = (float)yPos;
                    SizeF stringMeasureH = new SizeF();
                    String looped_stringH1 = DocTitle;
                    Font looped_fontsH1 = new Font("Verdana", 14, FontStyle.Bold);
                    stringMeasureH = e.Graphics.MeasureString(looped_stringH1, looped_fontsH1, e.MarginBounds.Width);
                    yPos = yPos_Add_for_Doc_title + stringMeasureH.Height + 5;
                    float RowWidth_for_V_heading;
                    RowWidth_for_V_heading = 0;
                    SizeF stringMeasure_CurrentDate = new SizeF();
                    String looped_string_CurrentDate = ("Date:  " + CurrentDate);
                    Font looped_fonts_CurrentDate = new Font("Verdana", 9, FontStyle.Regular);
                    stringMeasure_CurrentDate = e.Graphics.MeasureString(looped_string_CurrentDate, looped_fonts_CurrentDate, e.MarginBounds.Width);
                    float Width_CurrentDate = stringMeasure_CurrentDate.Width;
                    //for acquiring the higher one
                    SizeF stringMeasure_Registration = new SizeF();
                    String looped_string_Registration = ("Reg. No.:  " + Registration);
                    Font looped_fonts_Registration = new Font("Verdana", 9, FontStyle.Regular);
                    stringMeasure_Registration = e.Graphics.MeasureString(looped_string_Registration, looped_fonts_Registration, e.MarginBounds.Width);
                    // The wider of the "Date:" and "Reg. No.:" strings sets the column width. Both
                    // are then drawn starting at the right margin minus that width, so they share
                    // one left edge and the wider one ends at the margin.
                    if (Width_CurrentDate >= stringMeasure_Registration.Width)
                    {
                        SizeF stringMeasure_CurrentDate1 = new SizeF();
                        String looped_string_CurrentDate1 = ("Date:  " + CurrentDate);
                        Font looped_fonts_CurrentDate1 = new Font("Verdana", 9, FontStyle.Regular);
                        stringMeasure_CurrentDate1 = e.Graphics.MeasureString(looped_string_CurrentDate1, looped_fonts_CurrentDate1, e.MarginBounds.Width);
                        RowWidth_for_V_heading = stringMeasure_CurrentDate1.Width;
                    }
                    else
                    {
                        SizeF stringMeasure_Registration1 = new SizeF();
                        String looped_string_Registration1 = ("Reg. No.:  " + Registration);
                        Font looped_fonts_Registration1 = new Font("Verdana", 9, FontStyle.Regular);
                        stringMeasure_Registration1 = e.Graphics.MeasureString(looped_string_Registration1, looped_fonts_Registration1, e.MarginBounds.Width);
                        RowWidth_for_V_heading = stringMeasure_Registration1.Width;
                    }
                    // Example: left 100, margin width 650 and a widest label of 150 put the date
                    // at x = 100 + 500 = 600.
                    e.Graphics.DrawString("Date:  " + CurrentDate, new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black,leftMargin + (e.MarginBounds.Width - RowWidth_for_V_heading), yPos);
                    float yPos_ForDate_Add = (float)yPos;
                    SizeF stringSize2_Date = new SizeF();
                    String looped_string2_Date = ("Date:  " + CurrentDate);
                    Font looped_fonts2_Date = new Font("Verdana", 9, FontStyle.Regular);
                    stringSize2_Date = e.Graphics.MeasureString(looped_string2_Date, looped_fonts2_Date, e.MarginBounds.Width);
                    yPos = yPos_ForDate_Add + stringSize2_Date.Height + 5;
                    // The registration row is drawn only when a number is present. Its 15-unit gap
                    // separates the letterhead from the record rows.
                    if (Registration != "")
                    {
                        e.Graphics.DrawString("Reg. No.:  " + Registration, new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black, leftMargin + (e.MarginBounds.Width - RowWidth_for_V_heading), yPos);

                        float yPos_ForRegNo_Add = (float)yPos;
                        SizeF stringSize2_RegNo = new SizeF();
                        String looped_string2_RegNo = ("Reg. No.:  " + Registration);
                        Font looped_fonts2_RegNo = new Font("Verdana", 9, FontStyle.Regular);
                        stringSize2_RegNo = e.Graphics.MeasureString(looped_string2_RegNo, looped_fonts2_RegNo, e.MarginBounds.Width);
                        yPos = yPos_ForRegNo_Add + stringSize2_RegNo.Height + 15;
                    }
                    // Marks the letterhead as drawn, so a continuation page skips it and its rows
                    // start at the top margin.
                    FirstPage = "1";
                }
                //end of print Heading 
                //if CLient then
                if (Print_DET_OF=="C")
                {
                    // Title and value objects are read by reflection. The i-th public field of the
                    // title object gives the label, and the i-th field of the value object gives
                    // the value, so both classes must declare their fields in the same positions.
                    MyFunctions.Client_details_val_Title objTitle = new MyFunctions.Client_details_val_Title();
                    MyFunctions.Client_details_val obj = new MyFunctions.Client_details_val();
                    FieldInfo[] fiTitle = objTitle.GetType().GetFields();
                    FieldInfo[] fiValue = obj.GetType().GetFields();
                    int i = 0;
                    string str = "";
                    foreach (FieldInfo fi in fiTitle)
                    {
                        // Skips the fields already printed on earlier pages. State is 0 on the
                        // first page.
                        if (i < State) { i++; continue; }
                        str = fi.GetValue(objTitle).ToString();
                        SizeF trial_stringSize = new SizeF();
                        trial_stringSize = e.Graphics.MeasureString(str, body_font_bold, e.MarginBounds.Width);
                        float trial_stringHeight = trial_stringSize.Height;
                        // The label is drawn at the left margin in a 50-high box. Because the
                        // format centres text vertically, a single line sits somewhat below yPos.
                        e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, 50), StrFormatNear);
                        int j = 0;
                        foreach (FieldInfo fiValue_ in fiValue)
                        {
                            if (j == i)
                            {
                                str = fiValue_.GetValue(obj).ToString();
                                // The value column always starts at the fixed page x of 240, not
                                // at an offset from the margin.
                                e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(240, yPos, e.MarginBounds.Width, 50), StrFormatNear);

                                // An empty value is replaced by "A" for measuring only, so an
                                // empty row still advances the cursor by one line height plus 5.
                                if (str == "") { str = "A"; }
                                SizeF trial3_stringSize = new SizeF();
                                trial3_stringSize = e.Graphics.MeasureString(str, body_font_bold, e.MarginBounds.Width);
                                float trial3_stringHeight = trial3_stringSize.Height;
                                yPos = yPos + trial3_stringHeight + 5;
                                break;
                            }
                            j++;
                        }
                        //check if no space left then another page
                        if ((e.MarginBounds.Bottom - (footerYpos + yPos)) < footerHeight)
                        {
                            State = i + 1;
                            DrawAnotherFooter(e, 1);
                            e.HasMorePages = true;
                            return;
                        }
                        i++;
                    }
                }
            

                //if item
                if (Print_DET_OF == "I")
                {
                    // Same label/value pairing as the client block, but with no State skip and no
                    // space check, so all item fields go on the current page.
                    MyFunctions.Item_details_val_title objTitle = new MyFunctions.Item_details_val_title();
                    MyFunctions.Item_details_val obj = new MyFunctions.Item_details_val();
                    FieldInfo[] fiTitle = objTitle.GetType().GetFields();
                    FieldInfo[] fiValue = obj.GetType().GetFields();
                    int i = 0;
                    string str = "";
                    foreach (FieldInfo fi in fiTitle)
                    {
                        str = fi.GetValue(objTitle).ToString();
                        SizeF trial_stringSize = new SizeF();
                        trial_stringSize = e.Graphics.MeasureString(str, body_font_bold, e.MarginBounds.Width);
                        float trial_stringHeight = trial_stringSize.Height;
                        e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, 50), StrFormatNear);
                        int j = 0;
                        foreach (FieldInfo fiValue_ in fiValue)
                        {
                            if (j == i)
                            {
                                str = fiValue_.GetValue(obj).ToString();
                                e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(240, yPos, e.MarginBounds.Width, 50), StrFormatNear);

                                if (str == "") { str = "A"; }
                                SizeF trial3_stringSize = new SizeF();
                                trial3_stringSize = e.Graphics.MeasureString(str, body_font_bold, e.MarginBounds.Width);
                                float trial3_stringHeight = trial3_stringSize.Height;
                                yPos = yPos + trial3_stringHeight + 5;

                                break;
                            }
                            j++;
                        }
                        i++;
                    }
                }
                //if Vendor
                if (Print_DET_OF == "V")
                {
                    // Vendor fields are paired the same way and also printed without a page-break
                    // check.
                    MyFunctions.Vendor_details_val_title objTitle = new MyFunctions.Vendor_details_val_title();
                    MyFunctions.Vendor_details_val obj = new MyFunctions.Vendor_details_val();
                    FieldInfo[] fiTitle = objTitle.GetType().GetFields();
                    FieldInfo[] fiValue = obj.GetType().GetFields();
                    int i = 0;
                    string str = "";
                    foreach (FieldInfo fi in fiTitle)
                    {
                        str = fi.GetValue(objTitle).ToString();
                        e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, 50), StrFormatNear);
                        int j = 0;
                        foreach (FieldInfo fiValue_ in fiValue)
                        {
                            if (j == i)
                            {
                                str = fiValue_.GetValue(obj).ToString();
                                e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(240, yPos, e.MarginBounds.Width, 50), StrFormatNear);

                                if (str == "") { str = "A"; }
                                SizeF trial3_stringSize = new SizeF();
                                trial3_stringSize = e.Graphics.MeasureString(str, body_font_bold, e.MarginBounds.Width);
                                float trial3_stringHeight = trial3_stringSize.Height;
                                yPos = yPos + trial3_stringHeight + 5;

                                break;
                            }
                            j++;
                        }
                        i++;
                    }
                }

                //if Bank
                if (Print_DET_OF == "B")
                {
                    // Bank-record fields are paired the same way and also printed without a
                    // page-break check.
                    MyFunctions.Bank_details_val_title objTitle = new MyFunctions.Bank_details_val_title();
                    MyFunctions.Bank_details_val obj = new MyFunctions.Bank_details_val();
                    FieldInfo[] fiTitle = objTitle.GetType().GetFields();
                    FieldInfo[] fiValue = obj.GetType().GetFields();
                    int i = 0;
                    string str = "";
                    foreach (FieldInfo fi in fiTitle)
                    {
                        str = fi.GetValue(objTitle).ToString();
                        e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(leftMargin, yPos, e.MarginBounds.Width, 50), StrFormatNear);
                        int j = 0;
                        foreach (FieldInfo fiValue_ in fiValue)
                        {
                            if (j == i)
                            {
                                str = fiValue_.GetValue(obj).ToString();
                                e.Graphics.DrawString(str, body_font, new SolidBrush(Color.Black), new RectangleF(240, yPos, e.MarginBounds.Width, 50), StrFormatNear);

                                if (str == "") { str = "A"; }
                                SizeF trial4_stringSize = new SizeF();
                                trial4_stringSize = e.Graphics.MeasureString(str, body_font_bold, e.MarginBounds.Width);
                                float trial4_stringHeight = trial4_stringSize.Height;
                                yPos = yPos + trial4_stringHeight + 5;

                                break;
                            }
                            j++;
                        }
                        i++;
                    }
                }

                //for getting the height of account detail

                SizeF looped_string_Bank = new SizeF();

                String looped_string3_Bank = BankDetail;

                Font looped_fonts3_Bank = body_font_bold;

                looped_string_Bank = e.Graphics.MeasureString(looped_string3_Bank, looped_fonts3_Bank, e.MarginBounds.Width);

                float stringWidth_Bank = looped_string_Bank.Width;
                float stringHeight_Bank;
                SizeF stringSize1_Bank = new SizeF();

                String looped_string_Bank1 = BankDetail;

                Font looped_fonts_Bank1 = body_font_bold;

                stringSize1_Bank = e.Graphics.MeasureString(looped_string_Bank1, looped_fonts_Bank1, e.MarginBounds.Width);
                stringHeight_Bank = stringSize1_Bank.Height;

                float LastCoulmnWidth_Bank = stringWidth_Bank;
                float CurrentCoulmnWidth_Bank = e.MarginBounds.Width;

                // Same width-ratio estimate for the bank text as at the top of the method, but
                // recomputed here for placing it.
                float blnakMultiLines_Bank = LastCoulmnWidth_Bank / CurrentCoulmnWidth_Bank;
                float HeighttoBeAdded_Bank = blnakMultiLines_Bank * stringHeight_Bank;


                // The bottom block is placed up from the bottom margin, not from yPos. The bank
                // text sits highest, the rule 25 above the address estimate, and the address 20
                // above the bottom.
                e.Graphics.DrawString(BankDetail, body_font_bold, new SolidBrush(Color.Black), new RectangleF(leftMargin, (float)(e.MarginBounds.Bottom - (HeighttoBeAdded + HeighttoBeAdded_Bank + 40)), e.MarginBounds.Width, HeighttoBeAdded_Bank + 10), Heading_layout);
                e.Graphics.DrawLine(blackpen, leftMargin, bottomMargin - (HeighttoBeAdded + 25), margin_width + leftMargin, bottomMargin - (HeighttoBeAdded + 25));
                // Left2 layouts already printed the address in the heading, so it is left out of
                // the footer.
                if (PrintLayout != "Left2")
                {
                    e.Graphics.DrawString(Address, body_font, new SolidBrush(Color.Black), new RectangleF(leftMargin, (float)(e.MarginBounds.Bottom - (HeighttoBeAdded + 20)), e.MarginBounds.Width, HeighttoBeAdded + 10), Heading_layout);
                }
                // The signature caption goes 50 below the last row. Its left edge is the right
                // margin minus its measured width, so it ends at the right margin.
                yPos = yPos + 50;
                SizeF stringSize_Sign = new SizeF();
                String looped_string_Sign = "(Authorized Signatory)";
                Font looped_fonts_Sign = new Font("Verdana", 9, FontStyle.Regular);
                stringSize_Sign = e.Graphics.MeasureString(looped_string_Sign, looped_fonts_Sign, (e.MarginBounds.Width / 2) - 20);
                float stringWidth_Sign = stringSize_Sign.Width;

                SizeF stringSize4_Sign = new SizeF();
                String looped_string4_Sign = "(Authorized Signatory)";
                Font looped_fonts4_Sign = new Font("Verdana", 9, FontStyle.Regular);
                stringSize4_Sign = e.Graphics.MeasureString(looped_string4_Sign, looped_fonts4_Sign, (e.MarginBounds.Width / 2) - 20);
                float stringHeight = stringSize4_Sign.Height;

                e.Graphics.DrawString("(Authorized Signatory)", new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black, new RectangleF((float)(leftMargin + e.MarginBounds.Width - stringWidth_Sign), (float)yPos, e.MarginBounds.Width / 2f, stringHeight + 10), StrFormatNear);
                //Page No.
                DrawAnotherFooter(e, 1);
                // This path finishes the document. Only the client space check above sets
                // HasMorePages to true.
                e.HasMorePages = false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Advances PageNum, then draws "Page N" 5 units below the bottom margin. The horizontal
        /// offset is half the margin width minus half the width of the number string alone; the
        /// "Page " prefix is not measured.
        /// </summary>
        private static void DrawAnotherFooter(System.Drawing.Printing.PrintPageEventArgs e, int RowsPerPage)
        {
            Print_details_Center.PageNum++;
            e.Graphics.DrawString("Page " + Print_details_Center.PageNum.ToString(), new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular), System.Drawing.Brushes.Black, e.MarginBounds.Left + ((e.MarginBounds.Width - e.Graphics.MeasureString(Print_details_Center.PageNum.ToString(), new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular), e.MarginBounds.Width).Width) / 2), e.MarginBounds.Top + e.MarginBounds.Height + 5);
        }
        /// <summary>
        /// Runs before each rendering pass, both preview and print. Resetting the first-page flag,
        /// page counter and resume index here makes every pass start from the letterhead and page
        /// 1.
        /// </summary>
        private static void PrintDoc_BeginPrint(System.Object sender, PrintEventArgs e)
        {
            try
            {
                StrFormat = new StringFormat();
                StrFormat.Alignment = StringAlignment.Near;
                StrFormat.LineAlignment = StringAlignment.Center;
                StrFormat.Trimming = StringTrimming.EllipsisCharacter;

                FirstPage = "0";
                PageNum = 0;
                State = 0;

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

    }
}
