/*
 * Runs each list report form over seeded rows and checks the grid rows, status text, date format
 * and totals. Display sets the date range and presses the display button. The Theory builds one
 * INSERT from each table's party, date and amount column names, so eight report types share one
 * scenario. The other tests cover the client filter, opening an invoice from its report, the
 * empty-range message and a multi-page print preview through ListReport's private
 * Printbutton_Click.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class ListReportTests : DatabaseTest
    {
        /// <summary>Sets the range as a user would (the To date first: it caps From) and displays.</summary>
        static void Display(Form report, DateTime from, DateTime to)
        {
            Dialogs.Field<DateTimePicker>(report, "TodateTimePicker").Value = to;
            Dialogs.Field<DateTimePicker>(report, "FromdateTimePicker").Value = from;
            Dialogs.Field<Button>(report, "DisplyReptbutton").PerformClick();
        }

        static DataGridView Grid(Form report)
        {
            return Dialogs.Field<DataGridView>(report, "ReportdataGridView");
        }

        [Theory]
        [InlineData(typeof(QuotesReport), "ClientsQuoteInfo", "ClientCode", "QuoteDate", "TotalPayment")]
        [InlineData(typeof(DeliveryOrdersReport), "ClientsDeliveryOrderInfo", "ClientCode", "QuoteDate", "TotalPayment")]
        [InlineData(typeof(InvoicesReport), "ClientsInvoiceInfo", "ClientCode", "QuoteDate", "TotalPayment")]
        [InlineData(typeof(PurchaseOrdersReport), "PurchaseOrderInfo", "VendorCode", "QuoteDate", "TotalPayment")]
        [InlineData(typeof(PurchaseDeliveryReport), "PurchaseDeliveryInfo", "VendorCode", "QuoteDate", "TotalPayment")]
        [InlineData(typeof(PurchaseInvoicesReport), "PurchaseInvoiceInfo", "VendorCode", "QuoteDate", "TotalPayment")]
        [InlineData(typeof(VendorPaymentsReport), "VendorPaymentsInfo", "VendorCode", "PaymentDate", "Paid")]
        [InlineData(typeof(DepositReport), "DepositInfo", null, "DepositDate", "Total")]
        public void Report_lists_the_documents_of_the_range_with_their_total(Type kind, string table, string party, string date, string amount)
        {
            // For DepositReport, party is null and the insert is "INSERT INTO DepositInfo (SNo,
            // DepositDate, Total, Status) VALUES (?, ?, ?, ?)"; when a party column is given, ",
            // 1" ties every row to party code 1.
            string insert = "INSERT INTO " + table + " (SNo, " + date + ", " + amount + ", Status" + (party != null ? ", " + party : "") +
                ") VALUES (?, ?, ?, ?" + (party != null ? ", 1" : "") + ")";
            // The first two rows fall inside the March range and the third falls after it; Status
            // 2 on the second row is shown as "Canceled".
            Sql(insert, 1, "2025-03-10 00:00:00", 100, 0);
            Sql(insert, 2, "2025-03-20 00:00:00", 50.5, 2);
            Sql(insert, 3, "2025-05-01 00:00:00", 70, 0);

            Form report = Dialogs.Host((Form)Activator.CreateInstance(kind));
            Display(report, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            DataGridView grid = Grid(report);
            // The DocNo column holds each row's SNo.
            Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DocNo"].Value));
            Assert.Equal("Canceled", grid.Rows[1].Cells["Status"].Value);
            Assert.Equal("03/10/2025", grid.Rows[0].Cells[date].Value);
            // While canceled documents are included, the total is 100 + 50.5 = 150.50.
            Assert.Equal("150.50", Dialogs.Field<TextBox>(report, "TotaltextBox").Text);

            // Unchecking the box and displaying again drops the canceled row, which leaves one row
            // and 100.00.
            Dialogs.Field<CheckBox>(report, "CanceledDoccheckBox").Checked = false;
            Dialogs.Field<Button>(report, "DisplyReptbutton").PerformClick();
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("100.00", Dialogs.Field<TextBox>(report, "TotaltextBox").Text);
        }

        [Fact]
        public void Invoice_report_keeps_to_the_chosen_client_and_opens_an_invoice()
        {
            Sql("INSERT INTO QuoteClientDetails (ClientCode, BillClientName) VALUES (1, 'Ann Lee'), (12, 'Bob Stone')");
            Sql("INSERT INTO ClientsInvoiceInfo (SNo, ClientCode, Name, QuoteDate, TotalPayment, Paid, Balance) VALUES " +
                "(4, 1, 'Ann Lee', '2025-03-10 00:00:00', 100, 40, 60), (5, 12, 'Bob Stone', '2025-03-11 00:00:00', 80, 0, 80), " +
                "(6, 12, 'Bob Stone', '2025-03-12 00:00:00', 20, 20, 0)");

            InvoicesReport report = Dialogs.Host(new InvoicesReport());
            ComboBox client = Dialogs.Field<ComboBox>(report, "NamecomboBox");
            // Combo items read as code, spaces, a bar, then name, and setting this exact text
            // selects client 12.
            client.SelectedItem = "12     |  Bob Stone";
            Display(report, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            DataGridView grid = Grid(report);
            // Only client 12's invoices 5 and 6 are listed: the total is 80 + 20 = 100.00, and
            // Total2 is 80.00, the sum of the balances 80 + 0.
            Assert.Equal(new object[] { 5, 6 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["DocNo"].Value));
            Assert.Equal("100.00", Dialogs.Field<TextBox>(report, "TotaltextBox").Text);
            Assert.Equal("80.00", Dialogs.Field<TextBox>(report, "Total2textBox").Text);

            // The selection is cleared first so that only row 1, invoice 6, is selected.
            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            // Any box raised by the click is answered with OK; the viewer opens in the report's
            // parent with InvoiceNumber "6".
            Dialogs.Run(() => Dialogs.Field<Button>(report, "Displaydocbutton").PerformClick(), f => Dialogs.Click(f, "OK"));
            SearchInvoice viewer = Dialogs.Find<SearchInvoice>(report.Parent, v => true);
            Assert.Equal("6", viewer.InvoiceNumber);
            Assert.True(viewer.Visible);
        }

        [Fact]
        public void Empty_range_says_no_record_found_and_disables_the_outputs()
        {
            // The only order falls after the March range.
            Sql("INSERT INTO PurchaseOrderInfo (SNo, VendorCode, QuoteDate, TotalPayment) VALUES (1, 1, '2025-05-01 00:00:00', 10)");
            PurchaseOrdersReport report = Dialogs.Host(new PurchaseOrdersReport());
            string message = null;
            Dialogs.Run(() => Display(report, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31)), f =>
            {
                // The text is read from the private msgbox_text field of the message box form.
                message = Dialogs.Field<string>(f, "msgbox_text");
                return Dialogs.Click(f, "OK");
            });
            Assert.Equal("No record found.", message);
            Assert.Equal(0, Grid(report).Rows.Count);
            // Printbutton is a PictureBox here, and it is disabled along with Displaydocbutton
            // when no rows are found.
            Assert.False(Dialogs.Field<PictureBox>(report, "Printbutton").Enabled);
            Assert.False(Dialogs.Field<Button>(report, "Displaydocbutton").Enabled);
        }

        [Fact]
        public void Report_is_laid_out_in_the_print_preview()
        {
            // 60 quotes of 10 each give the 600.00 total.
            for (int i = 1; i <= 60; i++)
                Sql("INSERT INTO ClientsQuoteInfo (SNo, ClientCode, Name, QuoteDate, TotalPayment) VALUES (?, 1, 'Ann Lee', '2025-03-10 00:00:00', 10)", i);
            QuotesReport report = Dialogs.Host(new QuotesReport());
            Display(report, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            Assert.Equal("600.00", Dialogs.Field<TextBox>(report, "TotaltextBox").Text);
            // Printbutton_Click is declared on the ListReport base class, so it is looked up there
            // and called with a null sender.
            int pages = Dialogs.Preview(() => typeof(ListReport).GetMethod("Printbutton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(report, new object[] { null, EventArgs.Empty }), () => PrintReportInfoCenter.PageNum);
            Assert.True(pages >= 2, "60 quotes should need more than one page, got " + pages);
        }
    }
}
