/*
 * Sets up the form for a new delivery order. On load it takes the connection string, reads the
 * stored date style into both date pickers and shows the next delivery number. Typing a client
 * code fills the billing details and, for each checked tax, that client's rate. The item button
 * replaces blank rate and discount boxes with "0.00" and seeds the running total before the item
 * picker opens. ExcelReport_PO writes the client block, the grid, the totals and the remarks to a
 * worksheet and saves it either to a chosen path or as a mail attachment. Every query uses
 * connectionString, which only the load handler sets.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedDeliveryProforma : Form
    {
        /// <summary>
        /// Empty until the load handler sets it; each database call in the class opens and closes
        /// its own connection with it.
        /// </summary>
        public string connectionString = "";
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        /// <summary>
        /// The custom format of both date pickers, built by DateFormatMethod; it stays empty if
        /// DateFormat has no row.
        /// </summary>
        public string DateString;
        /// <summary>
        /// Running sum of the amounts before discount, seeded from BeforeDiscounttextBox each time
        /// the item picker is opened.
        /// </summary>
        private double TotalBeforeDiscountVar;
        private double QuoteTotalBeforeDiscountVar;
        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        // The quotes taken over (their SNo), as the quote selection sends them.
        public ArrayList SelectedDocNum = new ArrayList();

        public SelectedDeliveryProforma()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new delivery order: dates in the company's date style and the number after the last
        /// one saved (DocLastNum.DeliveryDoc). The client's code is typed in; see
        /// ClientCodeTextBox_TextChanged.
        /// </summary>
        private void SelectedDeliveryProforma_Load(object sender, EventArgs e)
        {
            // Any failure, such as no database or a non-numeric DeliveryDoc, is shown in a message
            // box, and the form stays open with whatever was set up before it.
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                // Runs after connectionString is set, because it opens its own connection; the
                // pickers below use the DateString it leaves.
                DateFormatMethod();
                // Both pickers get the same stored style, so the dates the export takes from their
                // Text match what is on screen.
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = DateString;
                DueDateTimePicker.Format = DateTimePickerFormat.Custom;
                DueDateTimePicker.CustomFormat = DateString;
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // Only the first row of DocLastNum is read, and the new number is its DeliveryDoc
                // plus one: a stored 41 shows 42. If the table is empty, the number box is left
                // unchanged.
                OleDbCommand cmd = new OleDbCommand("SELECT DeliveryDoc FROM DocLastNum", con);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // A null DeliveryDoc makes Convert.ToInt64 throw, and the catch below then
                    // shows the message.
                    SNotextBox.Text = (Convert.ToInt64(dr["DeliveryDoc"]) + 1).ToString();
                }
                dr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void DateFormatMethod()
        {
            try
            {
                // Cleared first, so when there is no row or the query fails the pickers get an
                // empty custom format rather than an older one.
                DateString = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT DateStyle FROM DateFormat", con);
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first DateFormat row counts; a stored "dd/mm/yyyy", for example,
                // becomes "dd/MM/yyyy".
                if (dr.Read())
                {
                    // .NET reads "m" as minutes, so the stored style's "m" become "M".
                    DateString = dr["DateStyle"].ToString().Replace("m", "M");
                }
                dr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The client of the new document: its name, company, address and phone and its tax rates
        /// (for the checked taxes) from QuoteClientDetails. A code that matches no client leaves the
        /// boxes blank.
        /// </summary>
        private void ClientCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to the code box. Any error is dropped without a message, and
            // whatever was written before it stays.
            try
            {
                // The four boxes are cleared before the lookup, so a code that matches nothing,
                // such as a partly typed one, shows no earlier client. The tax rate boxes are not
                // cleared here.
                ClientNametextBox.Text = CompanytextBox.Text = AddresstextBox.Text = PhonetextBox.Text = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // OleDb binds parameters by position, so the trimmed code fills the single "?"
                // whatever name AddWithValue is given.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", con);
                cmd.Parameters.AddWithValue("?", ClientCodeTextBox.Text.Trim());
                OleDbDataReader dr = cmd.ExecuteReader();
                // If several rows share the code, only the first one read is used.
                if (dr.Read())
                {
                    ClientNametextBox.Text = dr["BillClientName"].ToString();
                    CompanytextBox.Text = dr["BillCompanyName"].ToString();
                    AddresstextBox.Text = dr["BillAddress"].ToString();
                    PhonetextBox.Text = dr["BillPhone"].ToString();
                    // Each rate is written with two decimals, so 6.5 shows "6.50". An unchecked
                    // tax keeps whatever its box already holds.
                    if (StatecheckBox.Checked) { StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSaleTax"]); }
                    if (CountycheckBox.Checked) { CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySaleTax"]); }
                    if (CitycheckBox.Checked) { CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySaleTax"]); }
                }
                dr.Close();
                con.Close();
            }
            catch
            {
            }
        }

        //Button to open ItemListForm for adding items to the delivery order.
        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Each blank discount or rate box is set to "0.00" before the picker opens, so
                // none of them is empty when picked lines come in.
                if (DiscountPercenttextBox.Text == "")
                    DiscountPercenttextBox.Text = "0.00";
                if (StateTaxTextBox.Text == "")
                    StateTaxTextBox.Text = "0.00";
                if (CountyTaxTextBox.Text == "")
                    CountyTaxTextBox.Text = "0.00";
                if (CityTaxTextBox.Text == "")
                    CityTaxTextBox.Text = "0.00";
                if (SaleTaxlabel.Text == "")
                    SaleTaxlabel.Text = "0.00";

                // Items picked in ItemListForm add to the sum already shown.
                TotalBeforeDiscountVar = Convert.ToDouble(BeforeDiscounttextBox.Text);

                // The handler passed here receives the picked items. It has to come after the
                // seeding above so the sum starts from the total already shown.
                ItemListForm.Open_Picker(this, "Sales", ItemListForm_ValueUpdated);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Writes the delivery order being entered to an Excel file (the client, dates and number,
        /// the lines, the totals and the remarks), laid out as SearchDeliveryOrder's export.
        /// </summary>
        private void ExcelReport_PO(bool send_mail)
        {
            // Declared outside the try so the finally can pass it to Quit_Excel_Left_Open. Both
            // save paths set it to null after Quit, so after a normal run the finally receives
            // null.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                // Only a plain export asks for a path, and an empty path returns before Excel is
                // started. A mail export skips the box and builds a temporary path further down.
                if (!send_mail)
                {
                    MyFunctions.Open_export_exel_path_box();
                    if (MyFunctions.Excel_export_path == "")
                    {
                        return;
                    }
                }
                String Company_Name = "DELIVERY DETAIL";
                // Passed for every optional COM argument that is left at its default.
                object oMissing = System.Reflection.Missing.Value;
                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                excelApp.Visible = false;
                excelApp.UserControl = true;
                MyFunctions.set_english_culture();
                Microsoft.Office.Interop.Excel.Workbook oWB = excelApp.Workbooks.Add(oMissing);
                // The sheet is looked up by the name "Sheet1", which the new workbook's first
                // sheet is expected to carry.
                Microsoft.Office.Interop.Excel.Worksheet oSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelApp.Worksheets.get_Item("Sheet1");

                // The client in A1:B4, the dates and number in J1:K3.
                string[] captions = { "Name", "Company", "Address", "Phone" };
                string[] values = { ClientNametextBox.Text, CompanytextBox.Text, AddresstextBox.Text, PhonetextBox.Text };
                string[] docCaptions = { "Date :", "Due Date :", "Delivery Order No. :" };
                string[] docValues = { dateTimePicker.Text, DueDateTimePicker.Text, SNotextBox.Text };
                // Excel cells are 1-based. For i = 0 the loop writes A1, B1, J1 and K1; for i = 3
                // it writes only A4 and B4, since there are three document captions.
                for (int i = 0; i < 4; i++)
                {
                    ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[i + 1, 1]).Value2 = captions[i];
                    ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[i + 1, 2]).Value2 = values[i];
                    if (i < 3)
                    {
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[i + 1, 10]).Value2 = docCaptions[i];
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[i + 1, 11]).Value2 = docValues[i];
                    }
                }

                oSheet.get_Range("A7", "E8").Merge(false);
                Microsoft.Office.Interop.Excel.Range oRng = oSheet.get_Range("A7", "E8");
                oRng.Font.Bold = true;
                oRng.Font.Underline = true;
                oRng.FormulaR1C1 = Company_Name;
                oRng.HorizontalAlignment = 3;
                oRng.VerticalAlignment = 3;

                // The grid from row 10: the headers, then every line but the new-row placeholder.
                int row = 10;
                // The headers go into row 10, one cell per grid column, starting at column A.
                for (int j = 0; j < ProformaDataGridView.Columns.Count; j++)
                {
                    oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, j + 1];
                    oRng.Font.Bold = true;
                    oRng.Value2 = ProformaDataGridView.Columns[j].HeaderText;
                }
                // Count minus one leaves out the last row. A grid with 3 lines plus the new-row
                // placeholder has Count 4, so rows 11 to 13 are written.
                for (int i = 0; i < ProformaDataGridView.Rows.Count - 1; i++)
                {
                    row++;
                    for (int j = 0; j < ProformaDataGridView.Columns.Count; j++)
                    {
                        ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, j + 1]).Value2 = ProformaDataGridView[j, i].Value;
                    }
                }

                // The totals below a blank row, captions in C and amounts in E, then the remarks.
                string[] totalCaptions = { "Total :", "Discount :", "Shipping Charges :", TotalSaleTaxlabel.Text + " :", "Grand Total :" };
                // Each amount is paired with its caption by index, so both arrays must keep the
                // same order and length.
                string[] totals = { BeforeDiscounttextBox.Text, DiscounttextBox.Text, ShipChargetextBox.Text, SaleTaxRupeeTextBox.Text, TotalPaymenttextBox.Text };
                // This step leaves one blank row. Continuing the 3-line example, row 14 stays
                // blank, the five totals fill rows 15 to 19 and the remarks land on row 21.
                row++;
                for (int i = 0; i < totals.Length; i++)
                {
                    row++;
                    ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 3]).Value2 = totalCaptions[i];
                    ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 5]).Value2 = totals[i];
                }
                row += 2;
                oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 1];
                oRng.Font.Bold = true;
                oRng.Value2 = "Remarks :";
                ((Microsoft.Office.Interop.Excel.Range)oSheet.Cells[row, 2]).Value2 = CommentstextBox.Text;

                // A mail export gets its file name from the title. Any older attachment file is
                // removed before the save and again after the mail dialog closes, and Excel is
                // quit before the dialog opens.
                if (send_mail)
                {
                    MyFunctions.Create_Mail_Excel_File_Name_Path(Company_Name);
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                    oWB.SaveAs(MyFunctions.temp_mail_Path, oMissing, oMissing, oMissing, oMissing, oMissing,
                        Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                    excelApp.Quit();
                    // Cleared after Quit so the finally receives null on this path.
                    excelApp = null;
                    Project_ID_Card_Part1.Forms.LOG.Direct_Mail Email_Form = new Project_ID_Card_Part1.Forms.LOG.Direct_Mail();
                    Email_Form.ShowDialog();
                    MyFunctions.Remove_Temp_Attachment_File_If_Exist();
                }
                else
                {
                    // A plain export saves to the path picked at the start, quits Excel and then
                    // calls open_file_box.
                    oWB.SaveAs(MyFunctions.Excel_export_path, oMissing, oMissing, oMissing, oMissing, oMissing,
                        Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, oMissing, oMissing, oMissing, oMissing, oMissing);
                    excelApp.Quit();
                    excelApp = null;
                    MyFunctions.open_file_box();
                }
            }
            catch (Exception es)
            {
                MessageBox.Show(es.Message);
            }
            finally
            {
                // Runs on every exit. On the early return for an empty path excelApp is still
                // null; after a failure past the start of Excel it still holds the instance.
                MyFunctions.Quit_Excel_Left_Open(excelApp);
            }
        }
    }
}
