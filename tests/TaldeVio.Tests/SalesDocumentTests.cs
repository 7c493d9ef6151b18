/*
 * UI tests for saving client quotes, delivery orders and invoices. The constructor adds one client
 * with 5%, 2% and 1% taxes and two items with their starting sold and sent counts. Each test then
 * fills a page through its controls and saves with Save, which declines printing and returns any
 * other message. Helpers pick items from the item list and take over an earlier document, and the
 * checks then read the stored headers, lines, numbering counters, item counts and the source
 * document's state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class SalesDocumentTests : DatabaseTest
    {
        public SalesDocumentTests()
        {
            // The three rates add up to the 8% SalesTaxPercent that the quote test expects.
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName, BillCompanyName, StateSaleTax, CountySaleTax, CitySaleTax) VALUES(1, 'Ann Lee', 'Lee Ltd', 5, 2, 1)");
            // These QtySold and QtySent start values are the base for the invoice test's
            // arithmetic.
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, SaleItem, QtySold, QtySent) VALUES(1, 'Widget', 12.5, 1, 5)");
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, SaleItem, QtySold, QtySent) VALUES(2, 'Gadget', 40, 0, 3)");
        }

        // Picks the item in the item list that Select Items opens over the page.
        static void PickItem(Form page, string name)
        {
            Dialogs.Field<Button>(page, "ItemSelectionbutton").PerformClick();
            // Last() rather than Single() because the quote test picks twice on one page.
            ItemListForm list = page.Controls.OfType<ItemListForm>().Last();
            DataGridView grid = Dialogs.Field<DataGridView>(list, "ItemListDataGridView");
            // Makes the row whose first cell holds the name current before Select is pressed.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == name).Cells[0];
            Dialogs.Field<Button>(list, "Selectbutton").PerformClick();
        }

        // Takes over the client's first open document from the selection that the button opens.
        static void SelectDocument(Form page, string button)
        {
            Dialogs.Field<Button>(page, button).PerformClick();
            QuoteItemProformaSelection selection = page.Controls.OfType<QuoteItemProformaSelection>().Last();
            // Rows[0] is the client's first document, the one the tests seed.
            Dialogs.Field<DataGridView>(selection, "DocumentsDataGridView").Rows[0].Selected = true;
            Dialogs.Field<Button>(selection, "Selectbutton").PerformClick();
        }

        // Clicks OK; the print question is answered No. Returns the text of any other message.
        static string Save(Form page)
        {
            // Stays null when the only form to appear is the print question.
            string message = null;
            Dialogs.Run(() => Dialogs.Field<Button>(page, "OKbutton").PerformClick(), f =>
            {
                if (f is PrintingConfirmation)
                    return Dialogs.Click(f, "No");
                // The message text is read from the form's private msgbox_text field.
                message = Dialogs.Field<string>(f, "msgbox_text");
                return Dialogs.Click(f, "OK");
            });
            return message;
        }

        static double D(object o)
        {
            return Convert.ToDouble(o);
        }

        [Fact]
        public void Quote_with_two_items_a_discount_and_taxes_is_saved_with_its_lines_totals_and_the_next_number()
        {
            Sql("UPDATE DocLastNum SET QuoteDoc = 4");
            // The counter is at 4 and a quote 5 exists for another client. The page offers 6 and
            // the counter ends at 6.
            Sql("INSERT INTO ClientsQuoteInfo(SNo, ClientCode) VALUES(5, 2)");
            PurchaseOrderMDIParent main = new PurchaseOrderMDIParent();
            main.Show();
            Dialogs.Field<ToolStripMenuItem>(main, "newQuoteToolStripMenuItem").PerformClick();
            SelectedQuoteForm page = main.Rightpanel.Controls.OfType<SelectedQuoteForm>().Single();
            Assert.Equal("6", Dialogs.Field<TextBox>(page, "SNotextBox").Text);

            Dialogs.Field<TextBox>(page, "ClientCodeTextBox").Text = "1";
            // Entering the client code fills in the client's name.
            Assert.Equal("Ann Lee", Dialogs.Field<TextBox>(page, "ClientNametextBox").Text);
            PickItem(page, "Widget");
            PickItem(page, "Gadget");
            DataGridView grid = Dialogs.Field<DataGridView>(page, "QuoteDataGridView");
            // Widget gets quantity 2, and Gadget keeps the 1 it was picked with.
            grid[2, 0].Value = "2";
            Dialogs.Field<TextBox>(page, "DiscountPercenttextBox").Text = "10";
            Assert.Null(Save(page));

            // 2 x 12.50 + 40.00 = 65.00; 10 % off leaves 58.50; 5 + 2 + 1 = 8 % tax on it is 4.68.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM ClientsQuoteInfo WHERE SNo = 6 AND ClientCode = 1 AND Name = 'Ann Lee' AND Status = 0"));
            Assert.Equal(65.0, D(Sql("SELECT BeforeDiscount FROM ClientsQuoteInfo WHERE SNo = 6")), 2);
            Assert.Equal(6.5, D(Sql("SELECT Discount FROM ClientsQuoteInfo WHERE SNo = 6")), 2);
            // 5% of 58.50 is 2.925, stored as 2.93. TotalPayment is 58.50 + 4.68.
            Assert.Equal(2.93, D(Sql("SELECT StateSalesTax FROM ClientsQuoteInfo WHERE SNo = 6")), 2);
            Assert.Equal(8.0, D(Sql("SELECT SalesTaxPercent FROM ClientsQuoteInfo WHERE SNo = 6")), 2);
            Assert.Equal(63.18, D(Sql("SELECT TotalPayment FROM ClientsQuoteInfo WHERE SNo = 6")), 2);
            // Quantities and prices come back as REAL text, such as "2.0".
            Assert.Equal("Widget 2.0 12.5 25.0|Gadget 1.0 40.0 40.0", Sql("SELECT group_concat(Details || ' ' || Quantity || ' ' || UnitPrice || ' ' || Total, '|') FROM ClientsQuoteItemDetails WHERE SNo = 6 AND ClientCode = 1"));
            Assert.Equal(6L, Sql("SELECT QuoteDoc FROM DocLastNum"));
            // The page closes itself after a successful save.
            Assert.True(page.IsDisposed);
            main.Dispose();
        }

        [Fact]
        public void Delivery_order_from_a_quote_takes_over_its_lines_and_marks_the_quote_as_taken()
        {
            // The counter at 7 makes the new delivery order number 8.
            Sql("UPDATE DocLastNum SET DeliveryDoc = 7");
            // With no items yet, the order's items are added as codes 1 and 2.
            Sql("DELETE FROM ItemDetails");
            Sql("INSERT INTO ClientsQuoteInfo(SNo, ClientCode, QuoteDate, DiscountPercent, TotalPayment) VALUES(3, 1, '2026-01-05 00:00:00', 10, 63.18)");
            Sql("INSERT INTO ClientsQuoteItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(3, 1, 'Widget', 2, 12.5, 25)");
            Sql("INSERT INTO ClientsQuoteItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(3, 1, 'Gadget', 1, 40, 40)");
            SelectedDeliveryProforma page = Dialogs.Host(new SelectedDeliveryProforma());
            Dialogs.Field<TextBox>(page, "ClientCodeTextBox").Text = "1";
            SelectDocument(page, "SelectQuotebutton");
            // The quote's 10% discount is copied to the page.
            Assert.Equal("10.00", Dialogs.Field<TextBox>(page, "DiscountPercenttextBox").Text);
            Assert.Null(Save(page));

            Assert.Equal("3", Sql("SELECT QuoteNo FROM ClientsDeliveryOrderInfo WHERE SNo = 8 AND ClientCode = 1"));
            Assert.Equal(63.18, D(Sql("SELECT TotalPayment FROM ClientsDeliveryOrderInfo WHERE SNo = 8")), 2);
            Assert.Equal("Widget 2.0 12.5 25.0|Gadget 1.0 40.0 40.0", Sql("SELECT group_concat(Details || ' ' || Quantity || ' ' || UnitPrice || ' ' || Total, '|') FROM ClientsDeliveryOrderItemDetails WHERE SNo = 8"));
            // The quote becomes Status 1 and records Delivery 8 as the document that took it.
            Assert.Equal("1 Delivery 8", Sql("SELECT Status || ' ' || SelectionMethod || ' ' || MethodSNo FROM ClientsQuoteInfo WHERE SNo = 3"));
            Assert.Equal("1 Widget,2 Gadget", Sql("SELECT group_concat(ItemCode || ' ' || ItemName) FROM ItemDetails"));
        }

        [Fact]
        public void Invoice_from_a_delivery_order_moves_its_quantities_from_sent_to_sold()
        {
            // No invoice counter is set, and the new invoice is numbered 1.
            Sql("INSERT INTO ClientsDeliveryOrderInfo(SNo, ClientCode, QuoteDate, DiscountPercent, TotalPayment) VALUES(2, 1, '2026-01-05 00:00:00', 0, 70.2)");
            Sql("INSERT INTO ClientsDeliveryOrderItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(2, 1, 'Widget', 2, 12.5, 25)");
            Sql("INSERT INTO ClientsDeliveryOrderItemDetails(SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES(2, 1, 'Gadget', 1, 40, 40)");
            SelectedInvoiceForm page = Dialogs.Host(new SelectedInvoiceForm());
            Dialogs.Field<TextBox>(page, "ClientCodeTextBox").Text = "1";
            SelectDocument(page, "SelectDeliverybutton");
            Assert.Null(Save(page));

            Assert.Equal("2", Sql("SELECT DeliveryNo FROM ClientsInvoiceInfo WHERE SNo = 1 AND ClientCode = 1"));
            // Nothing is paid yet, so the balance equals the 70.2 total.
            Assert.Equal(70.2, D(Sql("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 1")), 2);
            // Widget: sent 5 − 2 = 3 and sold 1 + 2 = 3. Gadget: sent 3 − 1 = 2 and sold 0 + 1 =
            // 1.
            Assert.Equal("3.0 3.0", Sql("SELECT QtySent || ' ' || QtySold FROM ItemDetails WHERE ItemName = 'Widget'"));
            Assert.Equal("2.0 1.0", Sql("SELECT QtySent || ' ' || QtySold FROM ItemDetails WHERE ItemName = 'Gadget'"));
            Assert.Equal("1 Invoice 1", Sql("SELECT Status || ' ' || SelectionMethod || ' ' || MethodSNo FROM ClientsDeliveryOrderInfo WHERE SNo = 2"));
        }

        [Fact]
        public void Row_without_an_item_name_is_refused_and_selected()
        {
            SelectedDeliveryProforma page = Dialogs.Host(new SelectedDeliveryProforma());
            Dialogs.Field<TextBox>(page, "ClientCodeTextBox").Text = "1";
            PickItem(page, "Widget");
            DataGridView grid = Dialogs.Field<DataGridView>(page, "ProformaDataGridView");
            // Adds a second row with a null item name.
            grid.Rows.Add("2", null, "3.00", "5.00", "15.00");
            Assert.Equal("'Item Name', 'Unit Price' and 'Quantity' can not be left blank!", Save(page));
            // The refused row is selected, and no header is written.
            Assert.True(grid.Rows[1].Selected);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM ClientsDeliveryOrderInfo"));
        }

        [Fact]
        public void Print_after_a_save_lays_out_a_preview_page()
        {
            SelectedQuoteForm page = Dialogs.Host(new SelectedQuoteForm());
            Dialogs.Field<TextBox>(page, "ClientCodeTextBox").Text = "1";
            PickItem(page, "Gadget");
            int pages = 0;
            Dialogs.Run(() => Dialogs.Field<Button>(page, "OKbutton").PerformClick(), f =>
            {
                if (f is PrintPreviewDialog)
                {
                    // Returning false leaves the preview open until PageNum shows a laid-out page.
                    if (PrintReportDGVInfoCenter.PageNum == 0)
                        return false;
                    pages = PrintReportDGVInfoCenter.PageNum;
                    // Cancel closes the preview.
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                // Yes prints inside its own click, so it is clicked after this answer returns.
                if (f is PrintingConfirmation)
                {
                    f.BeginInvoke((Action)(() => Dialogs.Click(f, "Yes")));
                    return true;
                }
                return Dialogs.Click(f, "OK");
            });
            Assert.Equal(1, pages);
            // Printing after the save stores the quote once.
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM ClientsQuoteInfo"));
        }
    }
}
