/*
 * Static helpers shared by the report, export and print code. The Get_* loaders read one row
 * through Read_Row and store the values in public static fields that later calls read, so the
 * order of calls matters. Get_Print_Layout_Val sets the Print* flags that Get_Comp_Add_Fields and
 * Get_Comp_Bank_Details test, and DateFormatMethod fills DateString. Export_Excel_List writes a
 * grid to an Excel workbook through interop, and Print_Data_Grid_With_Date_And_Tot chains the
 * loaders before handing their fields to PrintReportInfoCenter. The nested classes pair fixed
 * caption text with static value fields for detail printouts.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    /// <summary>
    /// Shared helpers. The loaders (Get_*) fill static fields that the caller reads right after
    /// the call. Not static, so that TaldeVio.Functions.MyFunctions can derive from it.
    /// </summary>
    public class MyFunctions
    {
        /// <summary>
        /// Protected, so the class cannot be instantiated except through a derived class; every
        /// member is used through the type.
        /// </summary>
        protected MyFunctions()
        {
        }

        public const string WEBSITE_1 = "http://localhost/";
        public const string WEBSITE_2 = "http://localhost/";

        /// <summary>
        /// Empty until DateFormatMethod runs.
        /// </summary>
        public static string DateString = "";
        /// <summary>
        /// These defaults hold until Get_Print_Layout_Val overwrites them; the int literals become
        /// LayoutFlag through the implicit operator.
        /// </summary>
        public static string PrintLayout = "Centered";
        public static LayoutFlag PrintBusinessName = 1, PrintSubTitle = 1, PrintLogo = 1, PrintBusinessAddress = 1, PrintBankDetails = 1;
        public static string ClientSoldToTitle = "SOLD TO:", ClientShipToTitle = "SHIP TO:", soldToAddr1 = "", shipToAddr2 = "";
        public static string compPhone = "", compFax = "", compEmail = "", compWebsite = "", bank1 = "", branch1 = "", accNo1 = "";
        public static string CompanyLogo = "", Company = "", subTitle = "", Registration = "", AddressDetails = "";
        public static string Contact = "", Fax = "", Email = "", Website = "";
        public static string ClientShipToAddress = "", TotalSalesTaxPercent = "";
        public static string Excel_export_path = "", temp_mail_Path = "";

        /// <summary>
        /// A print-layout show/hide flag (1 print, 0 hide). Some callers keep it as a string,
        /// others as an int.
        /// </summary>
        public struct LayoutFlag
        {
            /// <summary>
            /// A default LayoutFlag holds 0, which callers read as hidden.
            /// </summary>
            private int value;

            public static implicit operator LayoutFlag(int v)
            {
                LayoutFlag f;
                f.value = v;
                return f;
            }

            public static implicit operator int(LayoutFlag f)
            {
                return f.value;
            }

            /// <summary>
            /// Gives "1" or "0" for the usual flag values.
            /// </summary>
            public static implicit operator string(LayoutFlag f)
            {
                return f.value.ToString();
            }
        }

        /// <summary>Strips thousands separators: "1,234.50" gives "1234.50", "" stays "".</summary>
        public static string Conc_Val_Str(string s)
        {
            // A null s throws NullReferenceException, because Replace is called on it.
            return s.Replace(",", "").Trim();
        }

        /// <summary>en-US for this thread, so '.' is the decimal separator.</summary>
        public static void set_english_culture()
        {
            CultureInfo ci = new CultureInfo("en-US");
            // The culture stays set on this thread after the method returns, including after an
            // export.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        public static void DateFormatMethod()
        {
            // Cleared first, so DateString stays "" instead of keeping an older format if the read
            // below throws.
            DateString = "";
            // .NET reads "mm" as minutes, so the stored style's "m" become "M".
            DateString = Read_Row("SELECT DateStyle FROM DateFormat", null, "DateStyle")[0].Replace("m", "M");
        }

        public static string Get_Comp_Currency_Symbol_Details()
        {
            // Index 8 is CurrencySymbol in Company_Row's column order; it is "" when there is no
            // company row.
            return Company_Row()[8];
        }

        /// <summary>
        /// Loads the sales ("S") or purchase ("P") print layout: layout name, show/hide flags,
        /// the two address box titles and the optional address overrides.
        /// </summary>
        public static void Get_Print_Layout_Val(string kind)
        {
            // Any kind other than "P", including null, is treated as sales.
            string p = kind == "P" ? "p" : "s";
            // The prefix picks the columns; for example, "P" reads pLayout, pBusinessName and the
            // rest from PrintLayoutPurchase.
            string[] v = Read_Row("SELECT * FROM " + (p == "p" ? "PrintLayoutPurchase" : "PrintLayoutSales"), null,
                p + "Layout", p + "BusinessName", p + "SubTitle", p + "Logo", p + "BusinessAddress", p + "BankDetails",
                p + "SoldToTitle", p + "ShipToTitle", p + "SoldToAddr", p + "ShipToAddr");
            PrintLayout = v[0] != "" ? v[0] : "Centered";
            // Only the exact text "0" hides a part; "" (no row) or any other value prints it.
            PrintBusinessName = v[1] == "0" ? 0 : 1;
            PrintSubTitle = v[2] == "0" ? 0 : 1;
            PrintLogo = v[3] == "0" ? 0 : 1;
            PrintBusinessAddress = v[4] == "0" ? 0 : 1;
            PrintBankDetails = v[5] == "0" ? 0 : 1;
            // Empty titles fall back to the default title for the layout kind.
            ClientSoldToTitle = v[6] != "" ? v[6] : (p == "p" ? "FROM:" : "SOLD TO:");
            ClientShipToTitle = v[7] != "" ? v[7] : (p == "p" ? "VENDOR DETAILS:" : "SHIP TO:");
            // Kept as read, so these are "" when not set.
            soldToAddr1 = v[8];
            shipToAddr2 = v[9];
        }

        /// <summary>Returns the company name; fills the comp* contact and bank fields.</summary>
        public static string Get_Comp_Name_Title()
        {
            // Each call queries the database again; nothing is cached between calls.
            string[] c = Company_Row();
            compPhone = c[4];
            compFax = c[5];
            compEmail = c[6];
            compWebsite = c[7];
            bank1 = c[10];
            branch1 = c[11];
            accNo1 = c[12];
            return c[0];
        }

        /// <summary>
        /// Fills the letterhead fields. Name, subtitle, logo and address are "" when the print
        /// layout loaded last hides them; AddressDetails is the address plus a contact line.
        /// </summary>
        public static void Get_Comp_Add_Fields()
        {
            string[] c = Company_Row();
            // Uses the flags from the most recent Get_Print_Layout_Val call, or the initial 1s if
            // it has not run.
            Company = PrintBusinessName != 0 ? c[0] : "";
            subTitle = PrintSubTitle != 0 ? c[1] : "";
            Registration = c[2];
            CompanyLogo = PrintLogo != 0 ? c[9] : "";
            Contact = c[4];
            Fax = c[5];
            Email = c[6];
            Website = c[7];
            // Empty parts are dropped. For example, Address "Line A" and Phone "100" with the
            // other contacts empty give "Line A\nPhone: 100"; with all of them empty the result is
            // "".
            AddressDetails = PrintBusinessAddress == 0 ? "" : Join("\n", c[3],
                Join(",  ", Titled("Phone: ", Contact), Titled("Fax: ", Fax), Titled("Email: ", Email), Titled("Website: ", Website)));
        }

        /// <summary>The bank line of the report footers, "" when hidden or not set.</summary>
        public static string Get_Comp_Bank_Details()
        {
            // Returns before querying when the layout hides bank details.
            if (PrintBankDetails == 0)
            {
                return "";
            }
            string[] c = Company_Row();
            // For example, bank "B", branch "" and account "7" give "Bank: B,  A/C No.: 7".
            return Join(",  ", Titled("Bank: ", c[10]), Titled("Branch: ", c[11]), Titled("A/C No.: ", c[12]));
        }

        /// <summary>Fills the client's ship-to block and the tax rate text ("8.00 %").</summary>
        public static void Get_Client_Add_Details(string clientCode, string salesTaxRate)
        {
            // clientCode is bound as the only parameter; an unknown code gives all "" and so an
            // empty ship-to block.
            string[] s = Read_Row("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", clientCode,
                "ShipClientName", "ShipCompanyName", "ShipAddress", "ShipCity", "ShipState", "ShipCountry", "ShipPhone");
            // City, state and country share one line; "C", "" and "K" give "C, K".
            ClientShipToAddress = Join("\n", s[0], s[1], s[2], Join(", ", s[3], s[4], s[5]), s[6]);
            // The rate text is appended unformatted: "8.00" gives "8.00 %", and "" gives " %".
            TotalSalesTaxPercent = salesTaxRate + " %";
        }

        /// <summary>Asks for the Excel file to export to; "" when cancelled.</summary>
        public static void Open_export_exel_path_box()
        {
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "Excel Files (*.xls)|*.xls";
            // "" is the cancel signal that Export_Excel_List checks.
            Excel_export_path = d.ShowDialog() == DialogResult.OK ? d.FileName : "";
        }

        public static void open_file_box()
        {
            if (MessageBox.Show("The file has been saved to '" + Excel_export_path + "'. Do you want to open it?", "Message",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Starting a file path opens it with the program associated with its extension.
                Process.Start(Excel_export_path);
            }
        }

        /// <summary>The mail attachment path: the title as file name in the temp folder.</summary>
        public static void Create_Mail_Excel_File_Name_Path(string title)
        {
            // For example, the title "A/B" becomes the file "A_B.xls" in the temp folder.
            foreach (char ch in Path.GetInvalidFileNameChars())
            {
                title = title.Replace(ch, '_');
            }
            // The same title always maps to the same path, which is why the export deletes any
            // earlier file before saving.
            temp_mail_Path = Path.Combine(Path.GetTempPath(), title + ".xls");
        }

        public static void Remove_Temp_Attachment_File_If_Exist()
        {
            // Does nothing when temp_mail_Path is still "", since File.Exists returns false for
            // it.
            if (File.Exists(temp_mail_Path))
            {
                File.Delete(temp_mail_Path);
            }
        }

        /// <summary>
        /// Writes a report grid to Excel: the title, the column headers, the rows, then the
        /// optional total and advance rows (label left of totalColumn, 1-based). Saves to a path
        /// the user picks, or with sendMail to the temp attachment and opens the mail page.
        /// </summary>
        public static void Export_Excel_List(ref DataGridView dgv, string title, bool withTotal, string totalLabel,
            string currency, string totalValue, int totalColumn, bool withAdvance, string advanceLabel,
            string advanceValue, bool sendMail)
        {
            // The mail path skips the save dialog because it writes to the temp file instead.
            if (!sendMail)
            {
                Open_export_exel_path_box();
                if (Excel_export_path == "")
                {
                    return;
                }
            }
            // Missing.Value stands in for each optional COM argument of Add and SaveAs.
            object m = Missing.Value;
            Excel.Application xl = null;
            try
            {
                xl = new Excel.Application();
                xl.Visible = false;
                xl.UserControl = true;
                set_english_culture();
                Excel.Workbook wb = xl.Workbooks.Add(m);
                Excel.Worksheet sheet = (Excel.Worksheet)xl.Worksheets["Sheet1"];
                Excel.Range cell = (Excel.Range)sheet.Cells[1, 1];
                cell.Font.Bold = true;
                cell.Value2 = title;
                // Layout: the title is on row 1, row 2 is blank, headers are on row 3 and data
                // starts on row 4.
                int row = 3;
                for (int c = 0; c < dgv.Columns.Count; c++)
                {
                    cell = (Excel.Range)sheet.Cells[row, c + 1];
                    cell.Font.Bold = true;
                    cell.Value2 = dgv.Columns[c].HeaderText;
                }
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    // Skips the grid's placeholder row for new entries.
                    if (!r.IsNewRow)
                    {
                        row++;
                        for (int c = 0; c < dgv.Columns.Count; c++)
                        {
                            cell = (Excel.Range)sheet.Cells[row, c + 1];
                            // Cell values are written as they are; null values leave the Excel
                            // cell empty.
                            cell.Value2 = r.Cells[c].Value;
                        }
                    }
                }
                // Leaves one blank row after the data. With 2 data rows, the last data row is 5,
                // row 6 stays blank, the total goes on row 7 and the advance on row 8.
                row++;
                if (withTotal)
                {
                    row++;
                    // The label goes one column left of totalColumn, so totalColumn must be at
                    // least 2.
                    cell = (Excel.Range)sheet.Cells[row, totalColumn - 1];
                    cell.Font.Bold = true;
                    cell.Value2 = totalLabel + " :";
                    cell = (Excel.Range)sheet.Cells[row, totalColumn];
                    // Trim drops the joining space when currency is "": "" + " " + "50" gives
                    // "50".
                    cell.Value2 = (currency + " " + totalValue).Trim();
                }
                // Independent of withTotal; without a total, the advance goes on the row after the
                // blank one.
                if (withAdvance)
                {
                    row++;
                    cell = (Excel.Range)sheet.Cells[row, totalColumn - 1];
                    cell.Font.Bold = true;
                    cell.Value2 = advanceLabel + " :";
                    cell = (Excel.Range)sheet.Cells[row, totalColumn];
                    cell.Value2 = (currency + " " + advanceValue).Trim();
                }
                if (sendMail)
                {
                    Create_Mail_Excel_File_Name_Path(title);
                    Remove_Temp_Attachment_File_If_Exist();
                    wb.SaveAs(temp_mail_Path, m, m, m, m, m, Excel.XlSaveAsAccessMode.xlNoChange, m, m, m, m, m);
                    xl.Quit();
                    // Cleared after a normal Quit so that the finally block finds nothing to quit.
                    xl = null;
                    // Shown modally; the temp attachment is deleted only after this form closes.
                    new Project_ID_Card_Part1.Forms.LOG.Direct_Mail().ShowDialog();
                    Remove_Temp_Attachment_File_If_Exist();
                }
                else
                {
                    wb.SaveAs(Excel_export_path, m, m, m, m, m, Excel.XlSaveAsAccessMode.xlNoChange, m, m, m, m, m);
                    xl.Quit();
                    xl = null;
                    open_file_box();
                }
            }
            finally
            {
                // Runs on both success and error; xl is non-null only when an exception happened
                // before one of the Quit calls.
                Quit_Excel_Left_Open(xl);
            }
        }

        /// <summary>
        /// Quits an Excel that an error left open during an export; an error while quitting is
        /// ignored. The collection releases the COM objects that held it.
        /// </summary>
        public static void Quit_Excel_Left_Open(Excel.Application xl)
        {
            if (xl == null)
            {
                return;
            }
            try
            {
                // Turns off alerts so that the unsaved workbook does not raise a save prompt
                // during Quit.
                xl.DisplayAlerts = false;
                xl.Quit();
            }
            catch { }
            GC.Collect();
        }

        /// <summary>Prints a report grid with the letterhead, a date range and two totals.</summary>
        public static void Print_Data_Grid_With_Date_And_Tot(ref DataGridView dgv, string title, string dateRange,
            string total1Title, string total1Value, string total2Title, string total2Value)
        {
            // Always loads the sales layout, so its flags decide which letterhead parts print.
            Get_Print_Layout_Val("S");
            Get_Comp_Add_Fields();
            DateFormatMethod();
            // An empty logo path (hidden or not set) skips the check; a path to a missing file
            // stops the print.
            if (CompanyLogo != "" && !File.Exists(CompanyLogo))
            {
                MessageBox.Show("'Company Logo' does not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The print date is the current time formatted with the DateString just loaded.
            PrintReportInfoCenter.Print_DataGridView(dgv, Company, subTitle, Registration, AddressDetails, total1Title,
                total2Title, dateRange, total1Value, total2Value, DateTime.Now.ToString(DateString), CompanyLogo, title);
        }

        /// <summary>A small find box: each "Find Next" selects the next grid cell containing the text.</summary>
        public static void Open_Find_Box(ref DataGridView dgv)
        {
            // Copied to a local because C# does not allow a ref parameter to be used inside an
            // anonymous method.
            DataGridView grid = dgv;
            Form f = new Form();
            f.Text = "Find";
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MaximizeBox = false;
            f.MinimizeBox = false;
            f.ShowInTaskbar = false;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ClientSize = new Size(300, 40);
            TextBox box = new TextBox();
            box.SetBounds(8, 10, 190, 20);
            Button next = new Button();
            next.Text = "Find Next";
            next.SetBounds(206, 8, 86, 24);
            f.Controls.Add(box);
            f.Controls.Add(next);
            f.AcceptButton = next;
            next.Click += delegate
            {
                if (box.Text == "")
                {
                    return;
                }
                // With no columns, total is 0, the loop below does not run and the not-found
                // message shows.
                int cols = grid.Columns.Count;
                // Cells are numbered row-major: index = row * cols + column.
                int total = grid.Rows.Count * cols;
                // -1 when there is no current cell, so the search starts at cell 0.
                int start = grid.CurrentCell == null ? -1 : grid.CurrentCell.RowIndex * cols + grid.CurrentCell.ColumnIndex;
                for (int k = 1; k <= total; k++)
                {
                    // The search wraps around the grid. With 3 rows and 4 columns (total 12) and
                    // the current cell at row 2, column 3 (start 11), k = 1 gives 12 % 12 = 0,
                    // which is row 0, column 0; k = total reaches the current cell last.
                    DataGridViewCell cell = grid.Rows[(start + k) % total / cols].Cells[(start + k) % total % cols];
                    // Hidden and null cells are skipped, and the match ignores case.
                    if (cell.Visible && cell.Value != null && cell.Value.ToString().IndexOf(box.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        grid.ClearSelection();
                        grid.CurrentCell = cell;
                        cell.Selected = true;
                        return;
                    }
                }
                MessageBox.Show("'" + box.Text + "' was not found.", "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
            };
            // Modal, owned by the grid's form; the method returns once the box is closed.
            f.ShowDialog(grid.FindForm());
        }

        public static Process Open_CalC()
        {
            return Process.Start("calc.exe");
        }

        public static void show_help_file(string topic)
        {
            // The help file is expected in the application's startup folder.
            Help.ShowHelp(null, Path.Combine(Application.StartupPath, "TaldeVio.chm"), HelpNavigator.Topic, topic);
        }

        public static void Open_Link(string url)
        {
            Process.Start(url);
        }

        // Print_details_Center prints title field i beside value field i ("C", "I", "V", "B").
        // The forms fill the static value fields before printing.
        public class Client_details_val_Title
        {
            public string ClientCode = "Client Code:", BillClientName = "Name:", BillCompanyName = "Company:",
                BillAddress = "Address:", BillCity = "City:", BillState = "State:", BillCountry = "Country:",
                BillPhone = "Phone:", BillEmail = "Email:", BillMobile = "Mobile:", BillFax = "Fax:",
                ShipClientName = "Ship To Name:", ShipCompanyName = "Ship To Company:", ShipAddress = "Ship To Address:",
                ShipCity = "Ship To City:", ShipState = "Ship To State:", ShipCountry = "Ship To Country:",
                ShipPhone = "Ship To Phone:", StateSaleTax = "State Sales Tax (%):", CountySaleTax = "County Sales Tax (%):",
                CitySaleTax = "City Sales Tax (%):";
        }

        /// <summary>
        /// Static fields, so values set by one form stay in place until another form overwrites
        /// them.
        /// </summary>
        public class Client_details_val
        {
            public static string ClientCode = "", BillClientName = "", BillCompanyName = "", BillAddress = "", BillCity = "",
                BillState = "", BillCountry = "", BillPhone = "", BillEmail = "", BillMobile = "", BillFax = "",
                ShipClientName = "", ShipCompanyName = "", ShipAddress = "", ShipCity = "", ShipState = "", ShipCountry = "",
                ShipPhone = "", StateSaleTax = "", CountySaleTax = "", CitySaleTax = "";
        }

        public class Item_details_val_title
        {
            public string ItemCode = "Item Code:", ItemName = "Item Name:", CurrentDate = "Date:", SaleItem = "Sale Price:",
                PurchaseItem = "Purchase Price:", QtySold = "Quantity Sold:", QtySent = "Quantity Sent:",
                QtyReturned = "Quantity Returned:", QtyBought1 = "Quantity Delivered (Purchase):",
                QtyBought2 = "Quantity Invoiced (Purchase):", PurQtyReturned = "Purchase Quantity Returned:";
        }

        public class Item_details_val
        {
            public static string ItemCode = "", ItemName = "", CurrentDate = "", SaleItem = "", PurchaseItem = "",
                QtySold = "", QtySent = "", QtyReturned = "", QtyBought1 = "", QtyBought2 = "", PurQtyReturned = "";
        }

        public class Vendor_details_val_title
        {
            public string VendorCode = "Vendor Code:", Name = "Name:", Company = "Company:", Address = "Address:",
                City = "City:", State = "State:", Country = "Country:", Phone = "Phone:", Mobile = "Mobile:", Fax = "Fax:",
                Email = "Email:", StateSaleTax = "State Sales Tax (%):", CountySaleTax = "County Sales Tax (%):",
                CitySaleTax = "City Sales Tax (%):";
        }

        public class Vendor_details_val
        {
            public static string VendorCode = "", Name = "", Company = "", Address = "", City = "", State = "", Country = "",
                Phone = "", Mobile = "", Fax = "", Email = "", StateSaleTax = "", CountySaleTax = "", CitySaleTax = "";
        }

        public class Bank_details_val_title
        {
            public string BankCode = "Bank Code:", BankName = "Bank Name:", Branch = "Branch:", AccountName = "Account Name:",
                AccountNo = "Account No.:", AccountType = "Account Type:", Address = "Address:", Phone = "Phone:",
                OpeningBalance = "Opening Balance:";
        }

        public class Bank_details_val
        {
            public static string BankCode = "", BankName = "", Branch = "", AccountName = "", AccountNo = "", AccountType = "",
                Address = "", Phone = "", OpeningBalance = "";
        }

        // CompanyName, SubTitle, Registration, Address, Phone, Fax, Email, Website, CurrencySymbol,
        // Logo, BankName, BankBranch, BankAccountNo.
        private static string[] Company_Row()
        {
            // The column order here fixes the indexes that the callers above read, such as 0 for
            // the name and 8 for the currency symbol.
            return Read_Row("SELECT * FROM CompanyDetails", null, "CompanyName", "SubTitle", "Registration", "Address",
                "Phone", "Fax", "Email", "Website", "CurrencySymbol", "Logo", "BankName", "BankBranch", "BankAccountNo");
        }

        // The named columns of the first row as trimmed text; all "" when there is no row.
        private static string[] Read_Row(string sql, string param, params string[] cols)
        {
            // Preset to "" so that a query returning no row yields an all-empty array of the same
            // length as cols.
            string[] v = Enumerable.Repeat("", cols.Length).ToArray();
            OleDbConnection con = new OleDbConnection(new ConectionString().ConnString());
            try
            {
                con.Open();
                OleDbCommand cmd = new OleDbCommand(sql, con);
                if (param != null)
                {
                    // At most one positional parameter is bound, which matches the single "?" in
                    // the callers' SQL.
                    cmd.Parameters.AddWithValue("?", param);
                }
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    for (int i = 0; i < cols.Length; i++)
                    {
                        // DBNull values become "" through ToString; a column name missing from the
                        // result throws.
                        v[i] = dr[cols[i]].ToString().Trim();
                    }
                }
                dr.Close();
            }
            finally
            {
                // The connection is closed even when the query throws; the exception still reaches
                // the caller.
                con.Close();
            }
            return v;
        }

        private static string Titled(string label, string value)
        {
            // "Fax: " with "" gives "", so Join drops the labelled part entirely.
            return value == "" ? "" : label + value;
        }

        // The non-empty parts, separated by sep.
        private static string Join(string sep, params string[] parts)
        {
            return string.Join(sep, parts.Where(p => p != ""));
        }
    }
}

namespace TaldeVio.Functions
{
    /// <summary>The same helpers under the name InvoiceDetails.4 uses (Functions.MyFunctions.X).</summary>
    public class MyFunctions : TaldeVio.MyFunctions
    {
        /// <summary>
        /// Private, so the derived class only exposes the inherited static members under this
        /// namespace.
        /// </summary>
        private MyFunctions()
        {
        }
    }
}
