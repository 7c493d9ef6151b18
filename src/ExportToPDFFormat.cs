/*
 * Exports a grid of line items plus header and totals text as a one-page PDF at a path the user
 * picks in a save dialog. generatePdfFile copies its string arguments into fields, adding labels
 * and padding spaces to the totals. It then lays out text blocks, a five-column item table and
 * bordered summary boxes through one TextAndTables object. Vertical placement mixes table yPos
 * values with a running tempTop, converted through the 792-unit page height. The file is written
 * in three passes to the same path: the header into a new file, then the page and content, then
 * the catalog, page tree, fonts, info, cross-reference table and trailer, each appended in that
 * order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PdfLibrary;
using System.IO;
using System.Data.SqlClient;  

namespace TaldeVio
{
    class ExportToPDFFormat
    {
       
        string PrintTitle = "";
        string Company = "";
        string SubTitle = "";
        string Registration = "";
        string Address = "";
        string CurrentDate = "";
        string CompanyLogo = "";
        string DocNumber = "";
        string DocTitle = "";
        string BankDetail = "";

        string ClientSoldToTitle = "";
        string ClientShipToTitle = "";
        string ClientSoldToName = "";
        string ClientSoldToComp = "";
        string ClientSoldToPhone = "";
        string ClientSoldToAddress = "";
        string ClientShipToName = "";
        string ClientShipToComp = "";
        string ClientShipToPhone = "";
        string ClientShipToAddress = "";
        string Canceled = "";
        string CancelDate = "";

        /// <summary>
        /// The summary strings are stored already labelled and padded with spaces, because each is
        /// drawn as one text run at a fixed x of 320.
        /// </summary>
        string DueDate = "";
        string Remarks = "";
        string Total = "";
        string TotalPaymentWords = "";
        string DiscountPercent = "";
        string Discount = "";
        string ShipCharge = "";
        string TotalSalesTaxPercent = "";
        string TotalSalesTax = "";
        string GrandTotal = "";
        string PaidAmount = "";
        string BalanceDue = "";
        string RecieverSign = "";
        string AuthorizedSign = "";

        /// <summary>
        /// Running vertical position, kept as a long and converted to uint each time it is passed
        /// to AddText.
        /// </summary>
        long tempTop;
        #region PDF Application Form

        /// <summary>
        /// Preconditions: the grid needs at least one row, because Rows[0] is read before the loop,
        /// and each exported row needs non-null values in its first five cells. If the dialog is
        /// cancelled or returns an empty name, the method returns before any file is created.
        /// </summary>
        public void generatePdfFile(DataGridView dgv1, string SoldToTitle, string ShipToTitle, string clientName, string clientCompany, string clientPhone, string CompClientSoldToAddress, string ShipToName, string ShipToComp, string ShipToPhone, string CompClientShipToAddress, string DocNo, string Title, string curDate, string CompRegistration, string RptDueDate, string RptRemarks, string RptTotal, string RptTotalPaymentWords, string RptDiscountPercent, string RptDiscount, string RptShipCharge, string RptTotalSalesTaxPercent, string RptTotalSalesTax, string RptGrandTotal, string RptPaidAmount, string RptBalanceDue, string cancel, string CancalDate)
        {

             Registration = CompRegistration;
            CurrentDate = curDate;
            CancelDate = CancalDate;
            DocNumber = DocNo;
            DocTitle = Title;
            ClientSoldToTitle = SoldToTitle;
            ClientShipToTitle = ShipToTitle;
            ClientSoldToName = clientName;
            ClientSoldToComp = clientCompany;
            ClientSoldToPhone = clientPhone;
            ClientSoldToAddress = CompClientSoldToAddress;
            ClientShipToName = ShipToName;
            ClientShipToComp = ShipToComp;
            ClientShipToPhone = ShipToPhone;
            ClientShipToAddress = CompClientShipToAddress;

            DueDate = RptDueDate;
            Remarks = "Remarks: " + RptRemarks;
            Total = "Total                                          " + RptTotal;
            TotalPaymentWords = "Amount(In Words):" + RptTotalPaymentWords;
            DiscountPercent = RptDiscountPercent;
            // The caller's percent string serves as the row label, and the amount follows after
            // fixed padding; TotalSalesTax is built the same way.
            Discount = DiscountPercent + "                          " + RptDiscount;
            ShipCharge = "Shipping Charges                          " + RptShipCharge;
            TotalSalesTaxPercent = RptTotalSalesTaxPercent;
            TotalSalesTax = TotalSalesTaxPercent + "                          " + RptTotalSalesTax;
            GrandTotal = "Grand Total                               " + RptGrandTotal;
            PaidAmount = RptPaidAmount;
            BalanceDue = RptBalanceDue;
            Canceled = cancel;
            RecieverSign = "(Reciever Name & Sign)";
            AuthorizedSign = "(Authorized Signature)";

            string PDFName = "";

            SaveFileDialog FD1 = new SaveFileDialog();
            FD1.DefaultExt = ".pdf";
            FD1.Filter = "PDF Files|*.pdf";

            if (FD1.ShowDialog() == DialogResult.OK)
            {
                if (FD1.FileName.Length > 0)
                {
                    PDFName = FD1.FileName;

                }
            }

            // PDFName stays empty unless the dialog returned OK with a non-empty name, so this is
            // the only exit that writes nothing.
            if (PDFName.Length == 0)
            {
                return;
            }
            

            //Add the required dictionaries
            CatalogDict   cat    = new CatalogDict();      //The document catalog
            PageTreeDict  pages  = new PageTreeDict();    //Describes the hierarchy of page objects
            FontDict      font   = new FontDict();         //A normal font dictionary
            FontDict      fontI  = new FontDict();         //An italic font dictionary
            InfoDict      info   = new InfoDict();         //Information about the document

            
            // "T1" and "T2" are the resource names that every AddText and AddRow call below refers
            // to, for the regular and italic fonts.
            font.CreateFontDict("T1", "Times-Roman");
            fontI.CreateFontDict("T2", "Times-Italic");

            info.SetInfo("title", "author", "company");

            
            Utility pdf = new Utility();

            //Create the output file stream
            FileStream fs = new FileStream(PDFName, FileMode.Create);

            //Write the PDF file header meta-info stuff and close
            int count = 0;
            // GetHeader returns the header bytes and reports their length through count. The
            // stream is closed here and later reopened in Append mode, so the header stays at the
            // start of the file.
            fs.Write(pdf.GetHeader("1.5", out count), 0, count);
            fs.Close();

            PageDict   page      = new PageDict();      //A page object
            ContentDict content  = new ContentDict();   //For the page content
            PageSize   pageSize  = new PageSize(600, 792);      //For defining standard page sizes
            
            pageSize.SetMargins(10, 10, 10, 10);      //You can optionally set margin values

            // The page is linked to the page tree through pages.objectNum, then registered in the
            // tree. Both fonts are attached against content.objectNum, so the content stream can
            // use T1 and T2.
            page.CreatePage(pages.objectNum, pageSize);   //Apply the page size and parent pages tree
            
            pages.AddPage(page.objectNum);            //Add the page to the list of pages pages
            page.AddResource(font, content.objectNum);     //Assign the font to the page and its content
            page.AddResource(fontI, content.objectNum);     //Assign the italic font to the page and its content

            tempTop = 10;
          

            //Create a new text and tables object to process all our content
            TextAndTables table = new TextAndTables(pageSize);
            
            // The three header blocks start at x 70, 250 and 400. Each line steps 8 units down
            // from the line above, after a first step of 10 below the 10-point heading.
            table.AddText(70, 50+0, "FROM :", 10, "T1");
            table.AddText(70, 50 + 10, ClientSoldToName, 8, "T2");
            table.AddText(70, 50 +18, ClientSoldToComp, 8, "T2");
            table.AddText(70, 50 +26, CompClientSoldToAddress, 8, "T2");
            table.AddText(70, 50 +34, ClientSoldToPhone, 8, "T2");

            table.AddText(250, 50 + 0, "VENDOR DETAIL :", 10, "T1");
            table.AddText(250, 50 + 10, ClientShipToName, 8, "T2");                                    
            table.AddText(250, 50 +18, ClientShipToComp, 8, "T2");
            table.AddText(250, 50 + 26, CompClientShipToAddress, 8, "T2");
            table.AddText(250, 50 + 34, ClientShipToPhone, 8, "T2");

            table.AddText(400, 50 + 0, CurrentDate, 10, "T1");
            table.AddText(400, 50 + 10, "Reg. No.:", 8, "T2");
            table.AddText(400, 50 + 18, DocNumber, 8, "T2");
            table.AddText(400, 50 + 26, DueDate, 8, "T2");

            table.AddText(230, 50 + 80, DocTitle, 10, "T2");
            tempTop = tempTop + 140;

            //Create the data table
            int rowCount = 0;
            // The last grid row is left out of the export. With a grid of four rows, rowCount is
            // 3, so the table gets a header plus three data rows.
            rowCount = dgv1.RowCount;
            rowCount = rowCount - 1;

            DataGridViewRow row = dgv1.Rows[0];

            Align[] align = {Align.LEFT, Align.LEFT, Align.LEFT, Align.LEFT, Align.LEFT};

            ColorSpec bgColor  = new ColorSpec(240, 240, 240);
            ColorSpec bdrColor = new ColorSpec(98, 200, 200);

            // The column widths sum to 30+200+80+80+80 = 470, the same width as the single-column
            // summary boxes below. All of them start at xPos 100, so their edges line up.
            TableParams tParams = new TableParams(5, new uint[] {30, 200, 80, 80, 80});

            tParams.rowHeight = 15;
            	
            tParams.yPos = 650;
            tParams.xPos = 100;

            string[] headers = {"S.No.", "Item Name", "Quantity", "Unit Price","Total"};
            table.SetParams(tParams, bgColor, Align.CENTER, 3);
            table.AddRow(false, 10, "T1", align, headers);
            
            string[] strTmp = new string[5];
            
            int r = 0;
            int ci = 0;
            String tmp;

            for (r = 0; r < rowCount; r++)
            {
                
                // strTmp is reused, and the inner loop overwrites all five entries before each
                // AddRow.
                row = dgv1.Rows[r];

                //Add the other data rows
                for (ci = 0; ci < 5; ci++)
                {

                    // A null cell Value makes ToString throw a NullReferenceException and stops
                    // the export partway, after the header has already been written to the file.
                    tmp = row.Cells[ci].Value.ToString();
                    strTmp[ci] = tmp;
                }

                table.AddRow(false, 8, "T1", align, strTmp);

            }
            content.SetStream(table.EndTable(bdrColor));

            // Converts the table's yPos into tempTop's scale as 792 - 650 = 142. It then adds the
            // height of the header plus the data rows and 13 more. With rowCount 3: 142 + 15*4 +
            // 13 = 215.
            tempTop = 792 - tParams.yPos;
            tempTop = tempTop + ((tParams.rowHeight *(rowCount+1) )+ 13);
            uint tmpTop = Convert.ToUInt32(tempTop);
            // tempLeft takes the value returned by GetY and is used as yPos for the next box, so
            // the box is placed just after the table drawn before it.
            uint tempLeft = table.GetY() ;
            
            Align[] align1 = {Align.LEFT };
          
          
            ColorSpec bgColor1 = new ColorSpec(255, 255, 255);
            ColorSpec bdrColor1 = new ColorSpec(98, 200, 200);
            TableParams tParams1 = new TableParams(1, new uint[] { 470});
            
            tParams1.rowHeight = 50;

            tParams1.yPos = tempLeft;
            tParams1.xPos = 100;
            

            table.SetParams(tParams1, bgColor1, Align.CENTER, 3);
            // A single empty cell, 50 units high, draws a bordered box. The four summary lines are
            // then written inside it at 10-unit steps; continuing the example, they fall at 215,
            // 225, 235 and 245.
            table.AddRow(false, 8, "T1", align1, new string[] { "" + "" });
           

            table.AddText(320, tmpTop, Total, 10, "T1", Align.LEFT);
            tmpTop =tmpTop+ 10;
            table.AddText(320, tmpTop, Discount, 10, "T1", Align.LEFT);
            tmpTop =tmpTop+ 10;
            table.AddText(320, tmpTop, ShipCharge, 10, "T1", Align.LEFT);
            tmpTop =tmpTop+ 10;
            table.AddText(320, tmpTop, TotalSalesTax, 10, "T1", Align.LEFT);

            content.SetStream(table.EndTable(bdrColor));

            // Moves tempTop past the 50-unit box, for example from 215 to 265, where the Grand
            // Total box and its line go.
            tempTop =tempTop+ tParams1.rowHeight;
            tmpTop =Convert.ToUInt32(tempTop);
            tempLeft = table.GetY();
            


            Align[] align2 = { Align.LEFT };


            TableParams tParams2 = new TableParams(1, new uint[] { 470 });

            tParams2.rowHeight = 15;

            tParams2.yPos = tempLeft;
            tParams2.xPos = 100;


            table.SetParams(tParams2, bgColor1, Align.CENTER, 3);
            // Same empty-row technique as above, with a 15-unit height that frames the single
            // Grand Total line.
            table.AddRow(false, 8, "T1", align2, new string[] { "" + "" });

            table.AddText(320, tmpTop, GrandTotal, 10, "T1", Align.LEFT);


            content.SetStream(table.EndTable(bdrColor));

            // Moves past the 15-unit box, for example from 265 to 280. The amount in words then
            // goes at 280, remarks at 300 and both signature captions at 370.
            tempTop = tempTop+tParams2.rowHeight;
            tmpTop =Convert.ToUInt32(tempTop);

            table.AddText(60, tmpTop, TotalPaymentWords, 8, "T2", Align.LEFT);
            tmpTop += 20;
            table.AddText(60, tmpTop, Remarks, 8, "T2", Align.LEFT);
            tmpTop +=70;

            table.AddText(60, tmpTop, RecieverSign, 8, "T2", Align.LEFT);
            table.AddText(400, tmpTop, AuthorizedSign, 8, "T2", Align.LEFT);

            content.SetStream(table.EndText());
            //Write to the file the rest of what we need to complete the PDF
            fs = new FileStream(PDFName, FileMode.Append);
            // In Append mode fs.Length is the byte position where the next object will begin, and
            // that position is passed to each Get call. Writing in a different order would change
            // the positions each call receives.
            fs.Write(page.GetPageDict(fs.Length, out count), 0, count);
            fs.Write(content.GetContentDict(fs.Length, out count), 0, count);
            fs.Close();

            fs = new FileStream(PDFName, FileMode.Append);
            // The catalog receives pages.objectNum to refer to the page tree. The xref table and
            // trailer come last, and the trailer receives the catalog and info object numbers.
            fs.Write(cat.GetCatalogDict(pages.objectNum, fs.Length, out count), 0, count);
            fs.Write(pages.GetPageTree(fs.Length, out count), 0, count);
            fs.Write(font.GetFontDict(fs.Length, out count), 0, count);
            fs.Write(fontI.GetFontDict(fs.Length, out count), 0, count);
            fs.Write(info.GetInfoDict(fs.Length, out count), 0, count);
            fs.Write(pdf.CreateXrefTable(fs.Length, out count), 0, count);
            fs.Write(pdf.GetTrailer(cat.objectNum, info.objectNum, out count), 0, count);
            fs.Close();

        }
        
        public ExportToPDFFormat()
        {
            
        }
        #endregion
    }


}
