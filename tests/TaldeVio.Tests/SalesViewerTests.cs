/*
 * Tests for the quote, delivery order and invoice viewers, run against the database from
 * DatabaseTest. Each test seeds rows through Sql, usually with Document, then hosts a viewer with
 * its document number set and reads its controls or presses its buttons. Private click handlers
 * are reached by reflection through Press. Dialogs raised by a button are answered inside
 * Dialogs.Run callbacks. Each test checks both what the form shows and what the database holds
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class SalesViewerTests : DatabaseTest
    {
        /// <summary>
        /// A saved sales document as the Selected* forms write it: 3 Widget at 12.50 and 1 Gadget
        /// at 40.00, 10 % discount, state 5 % and county 2 %, shipping 5.00.
        /// </summary>
        void Document(string table, string itemTable, int sno, int client = 1, string extraColumns = "", params object[] extra)
        {
            // The header values are consistent with the lines: 37.5 + 40 = 77.5, 10 % discount
            // 7.75 leaves 69.75, state 5 % = 3.49, county 2 % = 1.40, total 7 % = 4.88, so 69.75 +
            // 4.88 + 5 = 79.63. For each extra value, extraColumns must name one column, because
            // one "?" is appended per value and the values bind after sno and client. With no
            // extra values, no placeholders are added.
            Sql("INSERT INTO " + table + " (SNo, ClientCode, Name, Company, Address, Phone, QuoteDate, DueDate, Comments, BeforeDiscount, " +
                "DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, " +
                "CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, " +
                "ShippingCharges, TotalPayment" + extraColumns + ") VALUES (?, ?, 'Ann Lee', 'Lee Ltd', '1 Main St', '555-0101', " +
                "'2025-03-10 00:00:00', '2025-04-10 00:00:00', 'By van', 77.5, 10, 7.75, 'State Tax', 5, 3.49, 'County Tax', 2, 1.4, " +
                "'City Tax', 0, 0, 'Total Sales Tax', 7, 4.88, 5, 79.63" + string.Concat(extra.Select(x => ", ?")) + ")",
                new object[] { sno, client }.Concat(extra).ToArray());
            // Both lines share the header's SNo and ClientCode, and the viewers load the lines by
            // that pair.
            Sql("INSERT INTO " + itemTable + " (SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES " +
                "(?, ?, 'Widget', 3, 12.5, 37.5), (?, ?, 'Gadget', 1, 40, 40)", sno, client, sno, client);
        }

        /// <summary>
        /// Converts the scalar from Sql to double, so numeric columns can be compared with a double
        /// whatever type the query returns.
        /// </summary>
        double Num(string sql)
        {
            return Convert.ToDouble(Sql(sql));
        }

        /// <summary>
        /// Reads a control the form holds under the given name through Dialogs.Field, so the tests
        /// can reach it without a public property.
        /// </summary>
        static T Get<T>(Form page, string name)
        {
            return Dialogs.Field<T>(page, name);
        }

        static string[] Line(DataGridView grid, int row)
        {
            // Convert.ToString turns a null cell into an empty string, so an empty cell compares
            // as "" rather than failing.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void Saved_quote_delivery_order_and_invoice_load_into_their_viewers()
        {
            Document("ClientsQuoteInfo", "ClientsQuoteItemDetails", 4);
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", 5);
            // The invoice also gets Paid 20 and Balance 59.63, which is 79.63 minus 20. Only the
            // invoice viewer is checked for these, at the end of the test.
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 6, 1, ", Paid, Balance", 20, 59.63);

            // Each number is set before Host, so the viewer loads that document when it is shown.
            // The order matches the grids array below.
            Form[] pages = { Dialogs.Host(new SearchQuote { QuoteNumber = "4" }), Dialogs.Host(new SearchDeliveryOrder { DelOrdNumber = "5" }),
                Dialogs.Host(new SearchInvoice { InvoiceNumber = "6" }) };
            string[] grids = { "QuoteDataGridView", "DeliveryOrderDataGridView", "InvoiceDataGridView" };
            for (int i = 0; i < pages.Length; i++)
            {
                Form page = pages[i];
                // The documents were saved as 4, 5 and 6 in the same order as pages, so page i
                // shows 4 + i.
                Assert.Equal((4 + i).ToString(), Get<TextBox>(page, "SNotextBox").Text);
                Assert.Equal("1", Get<TextBox>(page, "ClientCodeTextBox").Text);
                Assert.Equal("Ann Lee", Get<TextBox>(page, "ClientNametextBox").Text);
                // Dates are shown month/day/year. The quote date sits in a TextBox named
                // dateTimePicker, and the due date in a real DateTimePicker.
                Assert.Equal("03/10/2025", Get<TextBox>(page, "dateTimePicker").Text);
                Assert.Equal("04/10/2025", Get<DateTimePicker>(page, "DueDateTimePicker").Text);
                Assert.Equal("Open", Get<Label>(page, "Statuslabel").Text);
                DataGridView grid = Get<DataGridView>(page, grids[i]);
                // The two saved lines plus one more row.
                Assert.Equal(3, grid.Rows.Count);
                // Lines are numbered from 1 in the first cell, and quantity, unit price and total
                // show two decimals.
                Assert.Equal(new[] { "1", "Widget", "3.00", "12.50", "37.50" }, Line(grid, 0));
                Assert.Equal(new[] { "2", "Gadget", "1.00", "40.00", "40.00" }, Line(grid, 1));
                Assert.Equal("77.50", Get<TextBox>(page, "BeforeDiscounttextBox").Text);
                Assert.Equal("10.00", Get<TextBox>(page, "DiscountPercenttextBox").Text);
                Assert.Equal("State Tax", Get<CheckBox>(page, "StatecheckBox").Text);
                Assert.False(Get<CheckBox>(page, "CitycheckBox").Checked);
                // SaleTaxlabel is a TextBox holding the total tax percentage. The tax amount and
                // shipping boxes show a leading zero.
                Assert.Equal("7.00", Get<TextBox>(page, "SaleTaxlabel").Text);
                Assert.Equal("04.88", Get<TextBox>(page, "SaleTaxRupeeTextBox").Text);
                Assert.Equal("05.00", Get<TextBox>(page, "ShipChargetextBox").Text);
                Assert.Equal("79.63", Get<TextBox>(page, "TotalPaymenttextBox").Text);
            }
            Assert.Equal("20.00", Get<TextBox>(pages[2], "PaidtextBox").Text);
            Assert.Equal("59.63", Get<TextBox>(pages[2], "BalancetextBox").Text);
        }

        /// <summary>Clicks a picture-box button: PictureBox has no PerformClick.</summary>
        static void Press(Form page, string handler)
        {
            // The handler is called with a null sender and empty event args. If no non-public
            // instance method has that name, GetMethod returns null and Invoke throws.
            page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void Next_and_previous_move_between_documents_and_stop_at_the_ends()
        {
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", 5);
            // Document 8 belongs to client 2, so Next must cross clients. No documents 6 or 7
            // exist, so Next has to skip to the next saved number.
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", 8, 2);
            // The change is made only in document 8, so the 7.00 checked below proves the lines
            // were reloaded from it.
            Sql("UPDATE ClientsDeliveryOrderItemDetails SET Quantity = 7 WHERE SNo = 8 AND Details = 'Widget'");
            SearchDeliveryOrder page = Dialogs.Host(new SearchDeliveryOrder { DelOrdNumber = "5" });
            TextBox sno = Get<TextBox>(page, "SNotextBox");

            // At the first document, Previous leaves the viewer on 5.
            Press(page, "PreviousPictureBox_Click");
            Assert.Equal("5", sno.Text);
            Press(page, "NextPictureBox_Click");
            Assert.Equal("8", sno.Text);
            Assert.Equal("2", Get<TextBox>(page, "ClientCodeTextBox").Text);
            // Cell 2 is the quantity column.
            Assert.Equal("7.00", Get<DataGridView>(page, "DeliveryOrderDataGridView").Rows[0].Cells[2].Value);
            Assert.Equal(new object[] { "Widget", "Gadget" }, page.ProductsName.ToArray());
            Assert.Equal(1, page.NextImage);
            // At the last document, Next leaves the viewer on 8.
            Press(page, "NextPictureBox_Click");
            Assert.Equal("8", sno.Text);
            Press(page, "PreviousPictureBox_Click");
            Assert.Equal("5", sno.Text);
            Assert.Equal(1, page.PreviousImage);
            Assert.Equal(0, page.NextImage);
        }

        [Fact]
        public void An_invoice_update_rewrites_its_lines_and_books_the_stock_once()
        {
            // QtySold starts equal to the invoice's saved quantities, so any later change can only
            // come from the update.
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName, QtySold) VALUES (1, 'Widget', 3), (2, 'Gadget', 1)");
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 6, 1, ", Paid, Balance", 20, 59.63);
            SearchInvoice page = Dialogs.Host(new SearchInvoice { InvoiceNumber = "6" });
            // Widget becomes 5 × 12.50 = 62.50, so 102.50 − 10.25 discount = 92.25, plus 7 % tax
            // 6.46 and shipping 5.00 gives 103.71. The balance is 103.71 − 20 paid = 83.71.
            Get<DataGridView>(page, "InvoiceDataGridView").Rows[0].Cells[2].Value = "5";
            Assert.Equal("103.71", Get<TextBox>(page, "TotalPaymenttextBox").Text);
            Assert.Equal("83.71", Get<TextBox>(page, "BalancetextBox").Text);
            // Unticking and ticking a tax box again keeps the shipping charge in total and balance.
            CheckBox county = Get<CheckBox>(page, "CountycheckBox");
            Dialogs.OnClick(county);
            Dialogs.OnClick(county);
            Assert.Equal("103.71", Get<TextBox>(page, "TotalPaymenttextBox").Text);
            Assert.Equal("83.71", Get<TextBox>(page, "BalancetextBox").Text);

            // The update runs twice with the same grid. After each run there must still be two
            // lines and QtySold 5. The first update adds only the 2 by which the Widget quantity
            // grew, and the second adds nothing.
            for (int i = 0; i < 2; i++)
            {
                // The click runs inside Dialogs.Run so the confirmation box can be answered with
                // OK.
                Dialogs.Run(() => Get<Button>(page, "Updatebutton").PerformClick(), f => Dialogs.Click(f, "OK"));
                Assert.Equal(5.0, Num("SELECT Quantity FROM ClientsInvoceItemDetails WHERE SNo = 6 AND ClientCode = 1 AND Details = 'Widget'"));
                Assert.Equal(2L, Sql("SELECT COUNT(*) FROM ClientsInvoceItemDetails WHERE SNo = 6"));
                Assert.Equal(5.0, Num("SELECT QtySold FROM ItemDetails WHERE ItemName = 'Widget'"));
                Assert.Equal(1.0, Num("SELECT QtySold FROM ItemDetails WHERE ItemName = 'Gadget'"));
                Assert.Equal(103.71, Num("SELECT TotalPayment FROM ClientsInvoiceInfo WHERE SNo = 6"), 2);
                Assert.Equal(83.71, Num("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 6"), 2);
            }
        }

        [Fact]
        public void An_update_with_a_line_without_quantity_is_refused_and_writes_nothing()
        {
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName, QtySent) VALUES (1, 'Widget', 3), (2, 'Gadget', 1)");
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", 5);
            SearchDeliveryOrder page = Dialogs.Host(new SearchDeliveryOrder { DelOrdNumber = "5" });
            // The added line has a unit price but no quantity and no total.
            Get<DataGridView>(page, "DeliveryOrderDataGridView").Rows.Add(3, "Gizmo", null, "2.00", null);
            string message = null;
            // The box's text is captured before OK is clicked, so it can be checked after Run
            // returns.
            Dialogs.Run(() => Get<Button>(page, "Updatebutton").PerformClick(), f =>
            {
                message = Dialogs.Field<string>(f, "msgbox_text");
                return Dialogs.Click(f, "OK");
            });
            Assert.Equal("'Quantity' and 'Unit Price' cannot be zero.", message);
            // The saved lines and QtySent keep their seeded values, so the refusal wrote nothing.
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM ClientsDeliveryOrderItemDetails WHERE SNo = 5"));
            Assert.Equal(3.0, Num("SELECT QtySent FROM ItemDetails WHERE ItemName = 'Widget'"));
        }

        [Fact]
        public void Cancelling_sets_status_and_cancel_date_reopens_the_sources_and_returns_the_stock()
        {
            // Widget starts with 3 sold and 1 returned. The cancel moves the invoice's 3 back,
            // giving 0 sold and 4 returned.
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName, QtySold, QtyReturned) VALUES (1, 'Widget', 3, 1), (2, 'Gadget', 1, 0)");
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 6);
            // This delivery order points at invoice 6 through SelectionMethod and MethodSNo. Its
            // Status of 1 is expected to become 0 once the invoice is canceled.
            Sql("INSERT INTO ClientsDeliveryOrderInfo (SNo, ClientCode, QuoteDate, Status, SelectionMethod, MethodSNo) VALUES (2, 1, '2025-03-01', 1, 'Invoice', 6)");
            SearchInvoice page = Dialogs.Host(new SearchInvoice { InvoiceNumber = "6" });

            // Yes confirms the cancel and OK closes the message that follows. The viewer is
            // expected to dispose itself afterwards.
            Dialogs.Run(() => Get<Button>(page, "CancelDocbutton").PerformClick(), f => Dialogs.Click(f, "Yes", "OK"));
            Assert.Equal(2L, Sql("SELECT Status FROM ClientsInvoiceInfo WHERE SNo = 6"));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Sql("SELECT CancelDate FROM ClientsInvoiceInfo WHERE SNo = 6")));
            Assert.Equal(0L, Sql("SELECT Status FROM ClientsDeliveryOrderInfo WHERE SNo = 2"));
            Assert.Equal(0.0, Num("SELECT QtySold FROM ItemDetails WHERE ItemName = 'Widget'"));
            Assert.Equal(4.0, Num("SELECT QtyReturned FROM ItemDetails WHERE ItemName = 'Widget'"));
            Assert.True(page.IsDisposed);

            // A fresh viewer reads the canceled state back from the database. Its cancel date
            // shows today in month/day/year.
            SearchInvoice again = Dialogs.Host(new SearchInvoice { InvoiceNumber = "6" });
            Assert.Equal("Canceled", Get<Label>(again, "Statuslabel").Text);
            Assert.Equal(DateTime.Today.ToString("MM/dd/yyyy"), Get<TextBox>(again, "CancelDatetextBox").Text);
        }

        [Fact]
        public void An_invoice_opened_for_a_client_reports_its_update_and_cancel_to_the_opener_and_prints()
        {
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName, QtySold) VALUES (1, 'Widget', 3), (2, 'Gadget', 1)");
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 6, 1, ", Paid, Balance", 20, 59.63);
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 7, 2);
            // The client code is set before Host, so only client 1's documents belong to this
            // viewer. Document 7, under client 2, is there to check that it is neither reached nor
            // changed.
            InvoiceDetails page = new InvoiceDetails { SelectedClientCode = "1", InvoiceNumber = "6" };
            ValueUpdatedEventArgs updated = null, canceled = null;
            page.ValueUpdated += (s, e) => updated = e;
            page.ValueUpdated1 += (s, e) => canceled = e;
            Dialogs.Host(page);
            // NextImage is 1 here, the same value the navigation test expects at the last
            // document.
            Assert.Equal(1, page.NextImage);

            // Preview runs the print handler and returns the page count afterwards. One page is
            // expected.
            Assert.Equal(1, Dialogs.Preview(() => Press(page, "Printbutton_Click"), () => PrintReportDGVInfoCenter.PageNum));
            // Gadget becomes 2 × 40 = 80, so 117.50 − 11.75 = 105.75, plus 7.40 tax and 5.00
            // shipping gives 118.15. The update event carries the number and this total, and
            // Gadget's QtySold grows by 1.
            Get<DataGridView>(page, "InvoiceDataGridView").Rows[1].Cells[2].Value = "2";
            Dialogs.Run(() => Get<Button>(page, "Updatebutton").PerformClick(), f => Dialogs.Click(f, "OK"));
            Assert.Equal(new[] { "6", "118.15" }, new[] { updated.NewValue1, updated.NewValue2 });
            Assert.Equal(2.0, Num("SELECT QtySold FROM ItemDetails WHERE ItemName = 'Gadget'"));

            // A quantity changed but not saved: the cancel returns the saved 2.
            Get<DataGridView>(page, "InvoiceDataGridView").Rows[1].Cells[2].Value = "9";
            Dialogs.Run(() => Get<Button>(page, "CancelDocbutton").PerformClick(), f => Dialogs.Click(f, "Yes", "OK"));
            Assert.Equal("Canceled", canceled.NewValue);
            Assert.Equal(0.0, Num("SELECT QtySold FROM ItemDetails WHERE ItemName = 'Gadget'"));
            // Only invoice 6 changes status, and invoice 7 keeps 0.
            Assert.Equal(2L, Sql("SELECT Status FROM ClientsInvoiceInfo WHERE SNo = 6"));
            Assert.Equal(0L, Sql("SELECT Status FROM ClientsInvoiceInfo WHERE SNo = 7"));
        }

        [Fact]
        public void The_excel_export_writes_the_documents_cells_to_the_chosen_file()
        {
            Document("ClientsQuoteInfo", "ClientsQuoteItemDetails", 4);
            SearchQuote page = Dialogs.Host(new SearchQuote { QuoteNumber = "4" });
            // AppData comes from DatabaseTest, so the file stays inside the test's own folder.
            string file = Path.Combine(AppData, "quote.xls");
            // The callback tries to fill the save dialog with the path. When the dialog is not a
            // save dialog, the || falls through to clicking No on the next box.
            Dialogs.Run(() => Press(page, "ExcelPicBox_Click"), f => Dialogs.SaveAs(f, file) || Dialogs.Click(f, "No"));
            // Trailing commas are trimmed, so each row compares without its empty cells. Rows are
            // checked by fixed index, so blank rows in between still count.
            string[] rows = File.ReadAllLines(file).Select(l => l.TrimEnd(',')).ToArray();
            Assert.Equal("Name :,Ann Lee,,,,,,,,Date :,03/10/2025", rows[0]);
            Assert.Equal("Company :,Lee Ltd,,,,,,,,Quote No. :,4", rows[1]);
            Assert.Equal("Phone :,555-0101,,,,,,,,Status :,Open", rows[3]);
            Assert.Equal("QUOTE DETAIL", rows[6]);
            Assert.Equal("S.No.,Item Name,Quantity,Unit Price,Total", rows[9]);
            Assert.Equal("1,Widget,3.00,12.50,37.50", rows[10]);
            Assert.Equal("2,Gadget,1.00,40.00,40.00", rows[11]);
            Assert.Equal(",,Grand Total :,,79.63", rows[17]);
            Assert.Equal("Remarks :,By van", rows[19]);
        }

        [Fact]
        public void The_sales_search_finds_a_document_by_number_and_opens_its_viewer()
        {
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 6);
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 9);
            // The search is reached through the main window's menu, as a user would, rather than
            // by creating the search form directly.
            PurchaseOrderMDIParent main = new PurchaseOrderMDIParent();
            main.Show();
            Dialogs.Field<ToolStripMenuItem>(main, "SalesSearchToolStripMenuItem").PerformClick();
            // Pending messages are processed before the panel is inspected for the search form.
            Application.DoEvents();
            // Single also checks that exactly one search form was placed in the panel.
            Form search = main.Rightpanel.Controls.OfType<Forms.Search_Record.Search_Records>().Single();
            Get<ComboBox>(search, "DocumentcomboBox").SelectedItem = "Invoice";
            Get<TextBox>(search, "NumbertextBox").Text = "9";
            Get<Button>(search, "Searchbutton").PerformClick();
            DataGridView found = Get<DataGridView>(search, "RecordsDataGridView");
            Assert.Equal(new[] { "9", "03/10/2025", "Ann Lee", "Lee Ltd", "79.63", "Open" }, Line(found, 0));
            // Invoice 6 exists too, so one row shows the search matched the number rather than
            // listing every invoice.
            Assert.Equal(1, found.Rows.Count);

            Get<Button>(search, "Displaydocbutton").PerformClick();
            Application.DoEvents();
            // Display replaces the panel's contents with the viewer, which is taken as the first
            // control.
            SearchInvoice viewer = (SearchInvoice)main.Rightpanel.Controls[0];
            Assert.Equal("9", viewer.InvoiceNumber);
            Assert.Equal("9", Get<TextBox>(viewer, "SNotextBox").Text);
            // The main window is disposed here because this test created and showed it itself.
            main.Dispose();
        }
    }
}
