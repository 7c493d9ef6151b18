/*
 * UI tests for two reports, item transactions and client receipts. Each test seeds the database,
 * hosts the report, sets a March date range and presses the display button, then checks the grid
 * rows and the summary text boxes. ItemsInMarch builds one shared data set of sales and purchase
 * documents, some of them outside the range or in excluded states. Both item tests reuse it, and
 * the second also exports it to a file through the report's own click handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class ReportsTests : DatabaseTest
    {
        /// <summary>Sets the range as a user would, the To date first (it caps the From date).</summary>
        static void Range(Form report, DateTime from, DateTime to)
        {
            Dialogs.Field<DateTimePicker>(report, "TodateTimePicker").Value = to;
            Dialogs.Field<DateTimePicker>(report, "FromdateTimePicker").Value = from;
        }

        void Document(string table, string itemTable, string code, int sno, string date, int status, params object[] lines)
        {
            // Writes a header with party code 1, the given date and the status. The code column's
            // name differs between client and vendor tables.
            Sql("INSERT INTO " + table + " (SNo, " + code + ", QuoteDate, Status) VALUES (?, 1, ?, ?)", sno, date, status);
            // Lines are passed as name and quantity pairs, so lines[i] is the name and lines[i +
            // 1] is the quantity.
            for (int i = 0; i < lines.Length; i += 2)
                Sql("INSERT INTO " + itemTable + " (SNo, Details, Quantity) VALUES (?, ?, ?)", sno, lines[i], lines[i + 1]);
        }

        ItemsReport ItemsInMarch()
        {
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName) VALUES (1, 'Widget'), (2, 'Gadget')");
            // Sold in range: delivery order 1 gives 3 + 2 and invoice 1 gives 4, so 9 in total.
            // Delivery order 2 is in May and falls outside the range.
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", "ClientCode", 1, "2025-03-10 00:00:00", 0, "Widget", 3, "Gadget", 2);
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", "ClientCode", 2, "2025-05-01 00:00:00", 0, "Widget", 50);
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", "ClientCode", 1, "2025-03-12 00:00:00", 1, "Widget", 4);
            // This invoice is in March but has Status 2, and the sold total of 9 leaves its 100
            // out.
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", "ClientCode", 2, "2025-03-15 00:00:00", 2, "Widget", 100);
            // Purchased in range: 10 Widgets delivered plus 6 Gadgets invoiced gives 16. That
            // makes five lines in all.
            Document("PurchaseDeliveryInfo", "PurchaseDeliveryItemDetails", "VendorCode", 1, "2025-03-05 00:00:00", 0, "Widget", 10);
            Document("PurchaseInvoiceInfo", "PurchaseInvoiceItemDetails", "VendorCode", 1, "2025-03-20 00:00:00", 0, "Gadget", 6);

            ItemsReport report = new ItemsReport();
            Dialogs.Host(report);
            Range(report, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            Dialogs.Field<CheckedListBox>(report, "checkedListBox").SetItemChecked(2, false);
            Dialogs.Field<Button>(report, "DisplyReptbutton").PerformClick();
            return report;
        }

        [Fact]
        public void Item_report_totals_sold_and_purchased_quantities_in_the_range()
        {
            ItemsReport report = ItemsInMarch();
            DataGridView grid = Dialogs.Field<DataGridView>(report, "ItemSelectionDataGridView");
            Assert.Equal(5, grid.Rows.Count);
            Assert.Equal("9.00", Dialogs.Field<TextBox>(report, "SoldtextBox").Text);
            Assert.Equal("16.00", Dialogs.Field<TextBox>(report, "PurchasedtextBox").Text);
            // Cells hold the item code, name, date, sold quantity, purchased quantity, document
            // kind and direction.
            Assert.Equal(new object[] { 1, "Widget", "03/10/2025", "3.00", "0.00", "Delivery Order", "Sold" },
                grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

            ComboBox item = Dialogs.Field<ComboBox>(report, "ItemNamecomboBox");
            item.SelectedItem = "Widget";
            Dialogs.Field<Button>(report, "DisplyReptbutton").PerformClick();
            // Widget only: 3 and 4 sold and 10 purchased give three rows.
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("7.00", Dialogs.Field<TextBox>(report, "SoldtextBox").Text);
            Assert.Equal("10.00", Dialogs.Field<TextBox>(report, "PurchasedtextBox").Text);
        }

        [Fact]
        public void Item_report_is_exported_to_the_chosen_file()
        {
            ItemsReport report = ItemsInMarch();
            string file = Path.Combine(AppData, "items.xls");
            // Excelbutton_Click is private, so it is called through reflection with a null sender.
            Dialogs.Run(() => typeof(ItemsReport).GetMethod("Excelbutton_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(report, new object[] { null, EventArgs.Empty }), f => Dialogs.SaveAs(f, file) || Dialogs.Click(f, "No"));
            string text = File.ReadAllText(file);
            Assert.Contains("Item Transaction Report", text);
            Assert.Contains("Quantity Purchased", text);
            Assert.Contains("Purchase Invoice", text);
            // Each report row puts one date with "/2025" on its own line, so there are five such
            // lines.
            Assert.Equal(5, text.Split('\n').Count(l => l.Contains("/2025")));
        }

        [Fact]
        public void Receipt_report_lists_the_receipts_of_the_range()
        {
            Sql("INSERT INTO QuoteClientDetails (ClientCode, BillClientName, BillEmail) VALUES (1, 'Ann Lee', 'ann@lee.test')");
            // Receipt 3 falls in May and is out of range. Receipt 2 has no invoice number and its
            // 50 counts as paid without an invoice.
            Sql("INSERT INTO ClientsRecieptInfo (SNo, ClientCode, ClientName, RecieptDate, InvoiceNo, TotalPayment, Paid, PayWithoutInvoice, Status) VALUES " +
                "(1, 1, 'Ann Lee', '2025-03-10 00:00:00', '4', 100, 100, 0, 0), (2, 1, 'Ann Lee', '2025-03-20 00:00:00', '', 50, 50, 50, 0), " +
                "(3, 1, 'Ann Lee', '2025-05-01 00:00:00', '5', 70, 70, 0, 0)");
            // Receipt 1 lists Cash twice, and the report shows it once: "Cash, Cheque".
            Sql("INSERT INTO PaymentDetails (SNo, PaymentOption) VALUES (1, 'Cash'), (1, 'Cheque'), (1, 'Cash'), (2, 'Cash')");

            RecieptReport report = new RecieptReport();
            Dialogs.Host(report);
            Range(report, new DateTime(2025, 3, 1), new DateTime(2025, 3, 31));
            Dialogs.Field<Button>(report, "DisplyReptbutton").PerformClick();

            DataGridView grid = Dialogs.Field<DataGridView>(report, "RecieptReportdataGridView");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("1", grid.Rows[0].Cells[9].Value.ToString());
            Assert.Equal("03/10/2025", grid.Rows[0].Cells[10].Value);
            Assert.Equal("Cash, Cheque", grid.Rows[0].Cells[12].Value);
            // The email comes from the client record matched by ClientCode.
            Assert.Equal("ann@lee.test", grid.Rows[0].Cells[5].Value);
            Assert.Equal("2", grid.Rows[1].Cells[9].Value.ToString());
            // The total is 100 + 50 for the two receipts in range.
            Assert.Equal("150.00", Dialogs.Field<TextBox>(report, "TotaltextBox").Text);
            Assert.Equal("50.00", Dialogs.Field<TextBox>(report, "SumWithoutInvtextBox").Text);
        }
    }
}
