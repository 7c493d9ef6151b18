/*
 * UI tests for the purchase viewers. Each test seeds the shared database through Sql, hosts a
 * viewer page and drives it by control name through Dialogs. Assertions read either the page's
 * control text or the database again. Document and Stock write the order, delivery and invoice
 * rows and the item stock that the viewers load and change, so a test must call them before
 * Dialogs.Host. ClickAnswering answers the message boxes a click raises in the order the buttons
 * are named. Several tests trace one sample document through discount, tax, shipping and paid
 * amounts to check derived totals.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class PurchaseViewerTests : DatabaseTest
    {
        /// <summary>
        /// A purchase order, delivery or invoice ("PurchaseOrder", "PurchaseDelivery",
        /// "PurchaseInvoice") with the header and lines its save code writes: 2 Widgets at 10.00
        /// and 3 Gadgets at 5.00, 10% discount, 5% state tax, 2.00 shipping, total 35.08.
        /// </summary>
        void Document(string kind, int sno, int vendor = 1, int status = 0)
        {
            // The kind is joined into both table names, so only the three kinds listed above match
            // real tables. Worked totals: 35 less 10% is 31.50, 5% tax on that is 1.575 stored as
            // 1.58, and 2.00 shipping gives 35.08.
            Sql("INSERT INTO " + kind + "Info (SNo, VendorCode, Name, Company, Address, Phone, QuoteDate, ReferenceNum, DueDate, Comments, " +
                "BeforeDiscount, DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CitySaleTaxName, " +
                "TotalSalesTaxName, SalesTaxPercent, SalesTax, ShippingCharges, TotalPayment, BuyerDetails, AddOtherAddress, NewAddTitle, NewAddDetails, Status) " +
                "VALUES (?, ?, 'Bob Stone', 'Stone Supplies', '1 Quarry Rd', '555-0100', '2025-03-10 00:00:00', 'R-7', '2025-03-20 00:00:00', 'Rush', " +
                "35, 10, 3.5, 'State Tax', 5, 1.58, '', '', 'Total Sales Tax', 5, 1.58, 2, 35.08, 'Our shop', 0, 'Ship To :', '', ?)", sno, vendor, status);
            Sql("INSERT INTO " + kind + "ItemDetails (SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES (?, ?, 'Widget', 2, 10, 20), (?, ?, 'Gadget', 3, 5, 15)",
                sno, vendor, sno, vendor);
            // Only invoice headers carry a Balance. It starts equal to TotalPayment, so a new
            // invoice counts as wholly unpaid until a test lowers it.
            if (kind == "PurchaseInvoice")
                Sql("UPDATE PurchaseInvoiceInfo SET Balance = TotalPayment WHERE SNo = ?", sno);
        }

        void Stock(string column, double widgets, double gadgets)
        {
            // The column names the stock counter that both items start with. The names match the
            // document lines, so the viewers find these rows by ItemName.
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName, " + column + ") VALUES (1, 'Widget', ?), (2, 'Gadget', ?)", widgets, gadgets);
        }

        /// <summary>A number read back (Sql gives REAL columns as float).</summary>
        double Num(string sql)
        {
            // Rounding to two places lets a float read back, such as 35.08, compare equal to a
            // decimal literal.
            return Math.Round(Convert.ToDouble(Sql(sql)), 2);
        }

        static T Get<T>(Form page, string name)
        {
            return Dialogs.Field<T>(page, name);
        }

        static string Text(Form page, string name)
        {
            // Reads the shown text, so amounts are compared in the page's own format, such as
            // "03.50" with a zero-padded whole part.
            return Dialogs.Field<Control>(page, name).Text;
        }

        /// <summary>Clicks a control (the picture boxes have no PerformClick) through its wiring.</summary>
        static void Click(Form page, string name)
        {
            Dialogs.OnClick(Dialogs.Field<Control>(page, name));
        }

        /// <summary>Clicks the page's control, answering each message with the first of the buttons named.</summary>
        static void ClickAnswering(Form page, string name, params string[] answers)
        {
            // Each message gets the first named button it has. An update is answered "OK", and a
            // cancel is answered "Yes" and then "OK".
            Dialogs.Run(() => Click(page, name), f => Dialogs.Click(f, answers));
        }

        [Fact]
        public void A_saved_delivery_loads_into_its_viewer_with_header_lines_and_totals()
        {
            Document("PurchaseDelivery", 4);
            SearchPurchaseDelivery page = new SearchPurchaseDelivery();
            page.PDelOrdNumber = "4";
            Dialogs.Host(page);

            Assert.Equal("4", Text(page, "SNotextBox"));
            Assert.Equal("1", Text(page, "VendorCodeTextBox"));
            Assert.Equal("Stone Supplies", Text(page, "CompanytextBox"));
            // The quote date is shown as MM/dd/yyyy text, while the due date is checked through
            // the picker's Value.
            Assert.Equal("03/10/2025", Text(page, "dateTimePicker"));
            Assert.Equal(new DateTime(2025, 3, 20), Get<DateTimePicker>(page, "DueDateTimePicker").Value.Date);
            // A Status of 0 is shown as "Open".
            Assert.Equal("Open", Text(page, "Statuslabel"));
            // With an empty CountySaleTaxName, the county check box is hidden.
            Assert.False(Get<CheckBox>(page, "CountycheckBox").Visible);
            DataGridView grid = Get<DataGridView>(page, "PurDelOrderDataGridView");
            // Two saved lines plus the grid's empty new row.
            Assert.Equal(3, grid.Rows.Count);
            // Cells hold the line number, name, quantity, unit price and total. The unit price is
            // padded to "05.00".
            Assert.Equal(new object[] { "2", "Gadget", "3.00", "05.00", "15.00" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            Assert.Equal("35.00", Text(page, "BeforeDiscounttextBox"));
            Assert.Equal("03.50", Text(page, "DiscounttextBox"));
            Assert.Equal("01.58", Text(page, "SaleTaxRupeeTextBox"));
            Assert.Equal("35.08", Text(page, "TotalPaymenttextBox"));
            Assert.True(Get<Button>(page, "Updatebutton").Enabled);
        }

        [Fact]
        public void A_cancelled_order_loads_with_its_cancel_date_and_cannot_be_changed()
        {
            // A Status of 2 loads as "Canceled" and shows the CancelDate set next.
            Document("PurchaseOrder", 2, status: 2);
            Sql("UPDATE PurchaseOrderInfo SET CancelDate = '2025-03-12 00:00:00'");
            SearchPurchaseOrder page = new SearchPurchaseOrder();
            page.POrderNumber = "2";
            Dialogs.Host(page);

            Assert.Equal("Canceled", Text(page, "Statuslabel"));
            Assert.Equal("03/12/2025", Text(page, "CancelDatetextBox"));
            Assert.Equal("Widget", Get<DataGridView>(page, "PurOrderDataGridView").Rows[0].Cells[1].Value);
            Assert.Equal("35.08", Text(page, "TotalPaymenttextBox"));
            // A cancelled order allows neither an update nor a second cancel.
            Assert.False(Get<Button>(page, "Updatebutton").Enabled);
            Assert.False(Get<Button>(page, "CancelDocbutton").Enabled);
        }

        [Fact]
        public void Next_and_previous_move_through_the_orders_and_stop_at_the_ends()
        {
            Document("PurchaseOrder", 1);
            // Order 2 belongs to vendor 2. The order viewer still steps through it, so its
            // browsing is not limited to one vendor.
            Document("PurchaseOrder", 2, vendor: 2);
            Document("PurchaseOrder", 3);
            SearchPurchaseOrder page = new SearchPurchaseOrder();
            page.POrderNumber = "2";
            Dialogs.Host(page);

            Click(page, "NextPictureBox");
            Assert.Equal("3", Text(page, "SNotextBox"));
            // NextImage turns to 1 once the last order is reached. A further Next stays on 3.
            Assert.Equal(1, page.NextImage);
            Click(page, "NextPictureBox");
            Assert.Equal("3", Text(page, "SNotextBox"));
            Click(page, "PreviousPictureBox");
            Click(page, "PreviousPictureBox");
            Assert.Equal("1", Text(page, "SNotextBox"));
            // Two Previous clicks go 3, 2, 1. At the first order PreviousImage is 1 and Previous
            // stays put.
            Assert.Equal(1, page.PreviousImage);
            Click(page, "PreviousPictureBox");
            Assert.Equal("1", Text(page, "SNotextBox"));
        }

        [Fact]
        public void Updating_a_delivery_changes_its_stock_once()
        {
            Document("PurchaseDelivery", 4);
            Stock("QtyBought1", 2, 3);
            SearchPurchaseDelivery page = new SearchPurchaseDelivery();
            page.PDelOrdNumber = "4";
            Dialogs.Host(page);

            // The Widget quantity goes from 2 to 5, so BeforeDiscount becomes 5 × 10 + 15 = 65.
            Get<DataGridView>(page, "PurDelOrderDataGridView").Rows[0].Cells[2].Value = "5";
            ClickAnswering(page, "Updatebutton", "OK");
            // Stock follows the quantity change from 2 to 5, and the unchanged Gadget keeps 3.
            Assert.Equal(5, Num("SELECT QtyBought1 FROM ItemDetails WHERE ItemName = 'Widget'"));
            Assert.Equal(3, Num("SELECT QtyBought1 FROM ItemDetails WHERE ItemName = 'Gadget'"));
            Assert.Equal(65, Num("SELECT BeforeDiscount FROM PurchaseDeliveryInfo"));

            // A second update with nothing changed leaves stock at 5. The line count stays at 2,
            // so the lines are replaced rather than appended.
            ClickAnswering(page, "Updatebutton", "OK");
            Assert.Equal(5, Num("SELECT QtyBought1 FROM ItemDetails WHERE ItemName = 'Widget'"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM PurchaseDeliveryItemDetails"));
        }

        [Fact]
        public void Cancelling_an_invoice_reopens_its_order_and_delivery_and_returns_its_stock()
        {
            Document("PurchaseOrder", 1);
            Document("PurchaseDelivery", 1);
            Document("PurchaseInvoice", 7);
            // The order and delivery are marked as taken by invoice 7, which is what the cancel
            // must undo.
            Sql("UPDATE PurchaseOrderInfo SET Status = 1, SelectionMethod = 'Invoice', MethodSNo = 7");
            Sql("UPDATE PurchaseDeliveryInfo SET Status = 1, SelectionMethod = 'Invoice', MethodSNo = 7");
            Stock("QtyBought2", 2, 3);
            SearchPurchaseInvoice page = new SearchPurchaseInvoice();
            page.PInvoiceNumber = "7";
            Dialogs.Host(page);

            // "Yes" confirms the cancel and "OK" closes the notice that follows.
            ClickAnswering(page, "CancelDocbutton", "Yes", "OK");
            Assert.Equal(2L, Sql("SELECT Status FROM PurchaseInvoiceInfo"));
            Assert.NotNull(Sql("SELECT CancelDate FROM PurchaseInvoiceInfo"));
            // Both source documents go back to Status 0 with MethodSNo cleared to 0.
            Assert.Equal("0 0", Sql("SELECT Status || ' ' || MethodSNo FROM PurchaseOrderInfo"));
            Assert.Equal("0 0", Sql("SELECT Status || ' ' || MethodSNo FROM PurchaseDeliveryInfo"));
            // The Gadget's 3 bought units move from QtyBought2 to PurQtyReturned.
            Assert.Equal("0.0 3.0", Sql("SELECT QtyBought2 || ' ' || PurQtyReturned FROM ItemDetails WHERE ItemName = 'Gadget'"));
            Assert.True(page.IsDisposed);
        }

        [Fact]
        public void An_invoice_shows_what_is_paid_and_its_balance_follows_an_update()
        {
            Document("PurchaseInvoice", 7);
            Sql("UPDATE PurchaseInvoiceInfo SET Balance = 25.08");
            // Paid is shown as 35.08 − 25.08 = 10.00.
            Sql("INSERT INTO VendorPaymentInvoiceDetails (InvoiceNo, Total, Balance) VALUES (7, 35.08, 25.08)");
            Stock("QtyBought2", 2, 3);
            SearchPurchaseInvoice page = new SearchPurchaseInvoice();
            page.PInvoiceNumber = "7";
            Dialogs.Host(page);
            Assert.Equal("10.00", Text(page, "PaidtextBox"));
            Assert.Equal("25.08", Text(page, "BalancetextBox"));

            ValueUpdatedEventArgs reported = null;
            page.ADV_UpdateEvent += (s, e) => reported = e;
            // Shipping rises from 2 to 12, so the total becomes 45.08. The balance becomes 45.08 −
            // 10.00 paid = 35.08.
            Get<TextBox>(page, "ShipChargetextBox").Text = "12.00";
            ClickAnswering(page, "Updatebutton", "OK");
            Assert.Equal("35.08", Text(page, "BalancetextBox"));
            Assert.Equal(35.08, Num("SELECT Balance FROM PurchaseInvoiceInfo"));
            // The payment row takes the new total and balance and stays at Status 0.
            Assert.Equal("45.08 35.08 0", Sql("SELECT Total || ' ' || Balance || ' ' || Status FROM VendorPaymentInvoiceDetails"));
            Assert.Equal("35.08", reported.NewValue3);
            // No line changed, so stock stays at 2.
            Assert.Equal(2, Num("SELECT QtyBought2 FROM ItemDetails WHERE ItemName = 'Widget'"));
        }

        [Fact]
        public void The_payment_side_opens_a_vendor_invoice_browses_that_vendor_and_hears_of_updates()
        {
            Document("PurchaseInvoice", 7);
            // Invoice 8 belongs to vendor 2. Invoice 9 is fully paid, with its payment row at
            // Status 1.
            Document("PurchaseInvoice", 8, vendor: 2);
            Document("PurchaseInvoice", 9);
            Sql("UPDATE PurchaseInvoiceInfo SET Balance = 0 WHERE SNo = 9");
            Sql("INSERT INTO VendorPaymentInvoiceDetails (InvoiceNo, Total, Balance, Status) VALUES (9, 35.08, 0, 1)");
            Stock("QtyBought2", 2, 3);
            PurchaseInvoiceDetails page = new PurchaseInvoiceDetails();
            page.SelectedVendorCode = "1";
            page.InvoiceNumber = "7";
            Dialogs.Host(page);
            Assert.Equal("Bob Stone", Text(page, "VendorNametextBox"));
            Assert.Equal("00.00", Text(page, "PaidtextBox"));

            // Next from 7 skips vendor 2's invoice 8 and lands on 9, the last one of vendor 1.
            Click(page, "NextPictureBox");
            Assert.Equal("9", Text(page, "SNotextBox"));
            Assert.Equal("35.08", Text(page, "PaidtextBox"));
            Assert.Equal(1, page.NextImage);

            ValueUpdatedEventArgs reported = null;
            page.ValueUpdated += (s, e) => reported = e;
            // The Gadget quantity goes from 3 to 4: 20 + 20 = 40, less 10% is 36, 5% tax adds
            // 1.80, and shipping adds 2, giving 39.80. The balance is 39.80 − 35.08 paid = 4.72.
            Get<DataGridView>(page, "InvoiceDataGridView").Rows[1].Cells[2].Value = "4";
            ClickAnswering(page, "Updatebutton", "OK");
            // The event reports the invoice number, the new total and the new balance.
            Assert.Equal("9", reported.NewValue1);
            Assert.Equal("39.80", reported.NewValue2);
            Assert.Equal("04.72", reported.NewValue3);
            Assert.Equal("39.8 4.72 0", Sql("SELECT Total || ' ' || Balance || ' ' || Status FROM VendorPaymentInvoiceDetails"));
            Assert.Equal(4, Num("SELECT QtyBought2 FROM ItemDetails WHERE ItemName = 'Gadget'"));
        }

        [Fact]
        public void Printing_a_viewer_lays_out_a_preview_page()
        {
            Document("PurchaseInvoice", 7);
            PurchaseInvoiceDetails page = new PurchaseInvoiceDetails();
            page.SelectedVendorCode = "1";
            page.InvoiceNumber = "7";
            Dialogs.Host(page);
            // Runs the print click and returns PageNum as counted by the preview.
            int pages = Dialogs.Preview(() => Click(page, "Printbutton"), () => PrintReportDGVInfoCenter.PageNum);
            Assert.Equal(1, pages);
        }

        [Fact]
        public void An_invoice_goes_to_the_chosen_excel_file_and_to_the_mail_page()
        {
            Document("PurchaseInvoice", 7);
            SearchPurchaseInvoice page = new SearchPurchaseInvoice();
            page.PInvoiceNumber = "7";
            Dialogs.Host(page);

            string file = Path.Combine(AppData, "invoice.xls");
            // SaveAs fills the file dialog with the path. Any other prompt is answered "No".
            Dialogs.Run(() => Click(page, "ExcelPicBox"), f => Dialogs.SaveAs(f, file) || Dialogs.Click(f, "No"));
            string text = File.ReadAllText(file);
            Assert.Contains("PURCHASE INVOICE DETAIL", text);
            Assert.Contains("Gadget", text);
            Assert.Contains("Balance :", text);

            bool attached = false;
            Dialogs.Run(() => Click(page, "pictureBox_MAIL"), f =>
            {
                // Forms other than the mail page are left unanswered. The temp mail file is read
                // while the mail page is still open.
                if (!(f is Project_ID_Card_Part1.Forms.LOG.Direct_Mail))
                    return false;
                attached = File.ReadAllText(MyFunctions.temp_mail_Path).Contains("35.08");
                f.Close();
                return true;
            });
            Assert.True(attached);
            // The temp mail file is removed once the mail page closes.
            Assert.False(File.Exists(MyFunctions.temp_mail_Path));
        }

        [Fact]
        public void A_picked_item_is_added_to_the_order_at_its_purchase_price()
        {
            Document("PurchaseOrder", 1);
            // Bolt has a sale price of 9 and a purchase price of 4. The order must take 4.
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName, SaleItem, PurchaseItem) VALUES (1, 'Bolt', 9, 4)");
            SearchPurchaseOrder page = new SearchPurchaseOrder();
            page.POrderNumber = "1";
            Dialogs.Host(page);

            Get<Button>(page, "ItemSelectionbutton").PerformClick();
            ItemListForm list = page.Controls.OfType<ItemListForm>().Single();
            Dialogs.Field<Button>(list, "Selectbutton").PerformClick();
            DataGridView grid = Get<DataGridView>(page, "PurOrderDataGridView");
            Assert.Equal(new object[] { "3", "Bolt", "1.00", "04.00", "04.00" }, grid.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            Assert.Equal("15.00", grid.Rows[1].Cells[4].Value);
            Assert.Equal("39.00", Text(page, "BeforeDiscounttextBox"));
            // Shipping keeps its saved 2.00 after the item is added.
            Assert.Equal("02.00", Text(page, "ShipChargetextBox"));
        }

        [Fact]
        public void The_purchase_search_starts_at_purchase_orders_finds_them_by_vendor_name_and_opens_one()
        {
            Document("PurchaseOrder", 3);
            // Order 4 belongs to vendor 2 but carries the same name, Bob Stone, so the name search
            // finds both orders.
            Document("PurchaseOrder", 4, 2);
            PurchaseOrderMDIParent main = new PurchaseOrderMDIParent();
            main.Show();
            Dialogs.Field<ToolStripMenuItem>(main, "PurchaseSearchToolStripMenuItem").PerformClick();
            // DoEvents processes pending window messages before the panel's controls are read.
            Application.DoEvents();
            Form search = main.Rightpanel.Controls.OfType<Forms.Search_Record.Search_Records>().Single();
            Assert.Equal("Purchase Order", Get<ComboBox>(search, "DocumentcomboBox").SelectedItem);
            Get<TextBox>(search, "NametextBox").Text = "Bob";
            Get<Button>(search, "Searchbutton").PerformClick();
            Assert.Equal(2, Get<DataGridView>(search, "RecordsDataGridView").Rows.Count);
            Get<Button>(search, "Displaydocbutton").PerformClick();
            Application.DoEvents();
            SearchPurchaseOrder viewer = (SearchPurchaseOrder)main.Rightpanel.Controls[0];
            // The opened viewer's POrderNumber matches the SNo it shows.
            Assert.Equal(Text(viewer, "SNotextBox"), viewer.POrderNumber);
            main.Dispose();
        }
    }
}
