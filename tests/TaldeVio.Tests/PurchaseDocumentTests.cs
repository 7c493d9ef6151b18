/*
 * Checks purchase orders, deliveries and invoices from the vendor page to the saved rows, the
 * stock figures and the printed or exported sheet. The constructor updates FormNumbering and adds
 * two vendors whose state, county and city tax rates sum to 8% and 4%. Open goes through the main
 * window as a user does, and Line types document lines into a grid. Document inserts existing
 * orders or deliveries for a page to pick from. The expected totals all follow one pattern: line
 * totals summed, the discount taken off, tax applied, then shipping added untaxed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class PurchaseDocumentTests : DatabaseTest
    {
        /// <summary>
        /// Made by Open and disposed at the end of each test; pages and pickers are looked up in
        /// its Rightpanel.
        /// </summary>
        PurchaseOrderMDIParent main;

        public PurchaseDocumentTests()
        {
            Sql("UPDATE FormNumbering SET Status = 1");
            // Vendor 1's rates 5, 2 and 1 sum to 8%, and vendor 2's 4, 0 and 0 sum to 4%; every
            // expected tax figure below comes from these.
            Sql("INSERT INTO VendorDetails(VendorCode, Name, Company, Address, Phone, StateSaleTax, CountySaleTax, CitySaleTax) " +
                "VALUES(1, 'Bob Supplier', 'Bob Co', '5 Market Rd', '555-1234', 5, 2, 1), (2, 'Ann Parts', 'Ann Ltd', '9 Mill Ln', '555-9999', 4, 0, 0)");
        }

        /// <summary>
        /// Opens a new document as a user does: the Purchase menu item shows the vendor page and
        /// a double-click on the vendor opens the document for that vendor.
        /// </summary>
        T Open<T>(string menuItem, int vendorRow = 0) where T : Form
        {
            main = new PurchaseOrderMDIParent();
            main.Show();
            Application.DoEvents();
            Dialogs.Field<ToolStripMenuItem>(main, menuItem).PerformClick();
            // The purchase menu items first show VendorDetails, whose grid is where the vendor is
            // chosen.
            DataGridView vendors = Dialogs.Field<DataGridView>(main.Rightpanel.Controls.OfType<VendorDetails>().Single(), "VendorsDataGridView");
            // OnCellDoubleClick is protected on DataGridView, so it is invoked through reflection
            // to raise CellDoubleClick as a real double-click on column 1 of the given vendor row
            // would.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(vendors, new object[] { new DataGridViewCellEventArgs(1, vendorRow) });
            Application.DoEvents();
            // Single throws unless the double-click opened exactly one page of type T.
            return main.Rightpanel.Controls.OfType<T>().Single();
        }

        /// <summary>Types a line into the grid's empty row.</summary>
        static void Line(DataGridView grid, string item, string quantity, string price)
        {
            // Rows.Add returns the new row's index. Columns 1 to 3 take item, quantity and price,
            // while the expected row values show the page filling column 0 with the line number
            // and column 4 with the line total.
            int r = grid.Rows.Add();
            grid[1, r].Value = item;
            grid[2, r].Value = quantity;
            grid[3, r].Value = price;
        }

        /// <summary>An open or used order or delivery; lines are item, quantity, unit price.</summary>
        void Document(string kind, int sno, int vendor, int status, params object[] lines)
        {
            // kind prefixes both table names, so "PurchaseOrder" writes PurchaseOrderInfo and
            // PurchaseOrderItemDetails. Every document gets a 10% discount and a zero
            // TotalPayment.
            Sql("INSERT INTO " + kind + "Info(SNo, VendorCode, QuoteDate, DiscountPercent, TotalPayment, Status) VALUES(?, ?, '2025-03-01 00:00:00', 10, 0, ?)", sno, vendor, status);
            // lines is read in threes, so its length must be a multiple of 3 or indexing throws.
            // Each Total is quantity times price; Widget 2 at 10 gives 20.
            for (int i = 0; i < lines.Length; i += 3)
                Sql("INSERT INTO " + kind + "ItemDetails(SNo, VendorCode, Details, Quantity, UnitPrice, Total) VALUES(?, ?, ?, ?, ?, ?)",
                    sno, vendor, lines[i], lines[i + 1], lines[i + 2], Convert.ToDouble(lines[i + 1]) * Convert.ToDouble(lines[i + 2]));
        }

        [Fact]
        public void A_purchase_order_is_saved_with_its_lines_taxes_totals_and_the_next_number()
        {
            // With the last order number at 6, the new order must show 7 and store 7 back as the
            // last number.
            Sql("UPDATE DocLastNum SET POrderDoc = 6");
            SelectedPurchaseOrder page = Open<SelectedPurchaseOrder>("PurchOrdToolStripMenuItem");
            Assert.Equal("Bob Supplier", Dialogs.Field<TextBox>(page, "VendorNametextBox").Text);
            Assert.Equal("7", Dialogs.Field<TextBox>(page, "SNotextBox").Text);
            // The field shows vendor 1's combined rate, 5 + 2 + 1 = 8.
            Assert.Equal("8.00", Dialogs.Field<TextBox>(page, "SaleTaxlabel").Text);

            DataGridView grid = Dialogs.Field<DataGridView>(page, "PurOrderDataGridView");
            Line(grid, "Widget", "2", "10");
            Line(grid, "Gadget", "3", "1250");
            // 2 × 10 + 3 × 1250 = 3770, shown with a thousands separator.
            Assert.Equal("3,770.00", Dialogs.Field<TextBox>(page, "BeforeDiscounttextBox").Text);
            Dialogs.Field<TextBox>(page, "ShipChargetextBox").Text = "10";
            // Unticking and ticking a tax box again keeps the shipping charge in the total.
            CheckBox state = Dialogs.Field<CheckBox>(page, "StatecheckBox");
            Dialogs.OnClick(state);
            Dialogs.OnClick(state);
            // 3770 plus 8% tax is 3770 + 301.60 = 4071.60, and the 10 shipping gives 4081.60, so
            // shipping is not taxed.
            Assert.Equal("4,081.60", Dialogs.Field<TextBox>(page, "TotalPaymenttextBox").Text);
            // OK saves and closes the page; the print question is answered with No.
            Dialogs.Run(() => Dialogs.Field<Button>(page, "OKbutton").PerformClick(), f => Dialogs.Click(f, "No"));

            Assert.True(page.IsDisposed);
            Assert.Equal(7L, Sql("SELECT POrderDoc FROM DocLastNum"));
            Assert.Equal("1|Bob Supplier|3770.0|301.6|4081.6|0", Sql("SELECT VendorCode || '|' || Name || '|' || BeforeDiscount || '|' || SalesTax || '|' || TotalPayment || '|' || Status FROM PurchaseOrderInfo WHERE SNo = 7"));
            // The state share alone is 5% of 3770 = 188.5.
            Assert.Equal("State Sale Tax 5.0 188.5", Sql("SELECT StateSaleTaxName || ' ' || StateSalesTaxPercent || ' ' || StateSalesTax FROM PurchaseOrderInfo"));
            Assert.Equal("Widget 2.0 10.0 20.0,Gadget 3.0 1250.0 3750.0",
                Sql("SELECT group_concat(Details || ' ' || Quantity || ' ' || UnitPrice || ' ' || Total) FROM PurchaseOrderItemDetails WHERE SNo = 7 AND VendorCode = 1"));
            // An order names new items but changes no stock.
            Assert.Equal("Widget 0.0,Gadget 0.0", Sql("SELECT group_concat(ItemName || ' ' || QtyBought1) FROM ItemDetails"));
            main.Dispose();
        }

        [Fact]
        public void A_delivery_made_from_an_order_takes_its_lines_marks_the_order_adds_to_stock_and_prints()
        {
            // Widget starts at 4 in stock, so delivering 2 must leave 6.
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, QtyBought1) VALUES(1, 'Widget', 4)");
            // Order 7 is vendor 1's only open order. Order 8 has Status 2 and order 9 belongs to
            // vendor 2, and neither may be offered.
            Document("PurchaseOrder", 7, 1, 0, "Widget", 2, 10, "Gadget", 3, 5);
            Document("PurchaseOrder", 8, 1, 2, "Widget", 50, 10);
            Document("PurchaseOrder", 9, 2, 0, "Widget", 60, 10);
            SelectedPurchaseDelivery page = Open<SelectedPurchaseDelivery>("purchaseDeliveryToolStripMenuItem");
            Assert.Equal("1", Dialogs.Field<TextBox>(page, "SNotextBox").Text);

            Dialogs.Field<Button>(page, "PurOrdSelbutton").PerformClick();
            Application.DoEvents();
            // Any PurchaseOrderInvoiceSelection found in Rightpanel is accepted as the picker.
            PurchaseOrderInvoiceSelection picker = Dialogs.Find<PurchaseOrderInvoiceSelection>(main.Rightpanel, x => true);
            // Only the vendor's open orders are offered.
            Assert.Equal(new[] { "7" }, Dialogs.Field<DataGridView>(picker, "DocumentsDataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Dialogs.Click(picker, "Select");

            DataGridView grid = Dialogs.Field<DataGridView>(page, "PurDeliveryDataGridView");
            // Two copied lines plus the grid's empty row make 3, and the grid is read-only so the
            // copied lines cannot be edited.
            Assert.Equal(3, grid.Rows.Count);
            Assert.True(grid.ReadOnly);
            Assert.Equal("10.00", Dialogs.Field<TextBox>(page, "DiscountPercenttextBox").Text);
            // 2 × 10 + 3 × 5 = 35, before the order's 10% discount.
            Assert.Equal("35.00", Dialogs.Field<TextBox>(page, "BeforeDiscounttextBox").Text);

            int pages = Dialogs.Preview(() => Dialogs.Run(() => Dialogs.Field<Button>(page, "OKbutton").PerformClick(), f => Dialogs.Click(f, "Yes")),
                () => PrintReportDGVInfoCenter.PageNum);
            Assert.Equal(1, pages);
            // 35 less 10% is 31.50, and 8% tax on that gives 34.02; only the two real lines are
            // saved.
            Assert.Equal("7|34.02", Sql("SELECT PurOrderNo || '|' || TotalPayment FROM PurchaseDeliveryInfo WHERE SNo = 1 AND VendorCode = 1"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM PurchaseDeliveryItemDetails WHERE SNo = 1"));
            // The order is marked used: Status 1, with SelectionMethod and MethodSNo pointing to
            // delivery 1.
            Assert.Equal("1 Delivery 1", Sql("SELECT Status || ' ' || SelectionMethod || ' ' || MethodSNo FROM PurchaseOrderInfo WHERE SNo = 7"));
            // The delivery adds to QtyBought1: Widget 4 + 2 = 6, and Gadget, absent from
            // ItemDetails before, appears with 3.
            Assert.Equal("Widget 6.0,Gadget 3.0", Sql("SELECT group_concat(ItemName || ' ' || QtyBought1) FROM ItemDetails"));
            Assert.Equal(1L, Sql("SELECT PDeliveryDoc FROM DocLastNum"));
            main.Dispose();
        }
    
        [Fact]
        public void A_quantity_typed_into_a_new_delivery_updates_the_line_total_and_Total_Payment_and_Remove_Items_clears_them()
        {
            SelectedPurchaseDelivery page = Open<SelectedPurchaseDelivery>("purchaseDeliveryToolStripMenuItem");
            DataGridView grid = Dialogs.Field<DataGridView>(page, "PurDeliveryDataGridView");
            Line(grid, "Widget", "2", "10");
            // Changing the quantity after the line is typed must recompute its total from 2 × 10
            // to 3 × 10.
            grid[2, 0].Value = "3";
            Assert.Equal(new[] { "1", "Widget", "3.00", "10.00", "30.00" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            // A new delivery has no discount, so 30 plus 8% tax gives 32.40.
            Assert.Equal("32.40", Dialogs.Field<TextBox>(page, "TotalPaymenttextBox").Text);

            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Dialogs.Field<Button>(page, "Removebutton").PerformClick();
            Assert.Equal(1, grid.Rows.Count);
            // With the only line removed, just the empty row remains and the subtotal shows zero
            // as "00.00".
            Assert.Equal("00.00", Dialogs.Field<TextBox>(page, "BeforeDiscounttextBox").Text);
            main.Dispose();
        }

        [Fact]
        public void An_invoice_made_from_a_delivery_sets_its_balance_and_moves_the_quantities_to_invoiced()
        {
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, QtyBought1, QtyBought2) VALUES(1, 'Widget', 10, 1)");
            Document("PurchaseDelivery", 3, 1, 0, "Widget", 4, 10);
            SelectedPurchaseInvoice page = Open<SelectedPurchaseInvoice>("purchaseInvoiceToolStripMenuItem");

            Dialogs.Field<Button>(page, "PurOrdDelverbutton").PerformClick();
            Application.DoEvents();
            Dialogs.Click(Dialogs.Find<PurchaseDeliveryInvoiceSelection>(main.Rightpanel, x => true), "Select");
            // Delivery 3's one line, 4 × 10 = 40.
            Assert.Equal("40.00", Dialogs.Field<TextBox>(page, "BeforeDiscounttextBox").Text);
            Dialogs.Run(() => Dialogs.Field<Button>(page, "OKbutton").PerformClick(), f => Dialogs.Click(f, "No"));

            // 40 less the 10% discount is 36, and 8% tax gives 38.88, which is also the invoice's
            // opening balance.
            Assert.Equal("3|38.88|38.88", Sql("SELECT PurDeliveryNo || '|' || TotalPayment || '|' || Balance FROM PurchaseInvoiceInfo WHERE SNo = 1 AND VendorCode = 1"));
            Assert.Equal("1 Invoice 1", Sql("SELECT Status || ' ' || SelectionMethod || ' ' || MethodSNo FROM PurchaseDeliveryInfo WHERE SNo = 3"));
            // The invoice moves the delivered 4 across: QtyBought1 10 - 4 = 6 and QtyBought2 1 + 4
            // = 5.
            Assert.Equal("6.0 5.0", Sql("SELECT QtyBought1 || ' ' || QtyBought2 FROM ItemDetails"));
            Assert.Equal(1L, Sql("SELECT PInvoiceDoc FROM DocLastNum"));
            main.Dispose();
        }

        [Fact]
        public void A_line_without_a_quantity_is_refused_and_nothing_is_saved()
        {
            SelectedPurchaseOrder page = Open<SelectedPurchaseOrder>("PurchOrdToolStripMenuItem");
            DataGridView grid = Dialogs.Field<DataGridView>(page, "PurOrderDataGridView");
            Line(grid, "Widget", "2", "10");
            // The second line has no quantity, which must stop the save.
            Line(grid, "Gadget", null, "5");
            string message = null;
            Dialogs.Run(() => Dialogs.Field<Button>(page, "OKbutton").PerformClick(), f =>
            {
                message = Dialogs.Field<string>(f, "msgbox_text");
                return Dialogs.Click(f, "OK");
            });

            // The refusal selects the offending row and leaves the page open; neither the order
            // nor a new last number is written.
            Assert.Equal("'Quantity' and 'Unit Price' cannot be zero.", message);
            Assert.True(grid.Rows[1].Selected);
            Assert.False(page.IsDisposed);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM PurchaseOrderInfo"));
            Assert.Equal(0L, Sql("SELECT POrderDoc FROM DocLastNum"));
            main.Dispose();
        }
    
        [Fact]
        public void The_order_sheet_has_each_total_beside_its_caption_below_the_items()
        {
            // Row 1 opens the order for vendor 2, whose tax rate is 4%.
            SelectedPurchaseOrder page = Open<SelectedPurchaseOrder>("PurchOrdToolStripMenuItem", 1);
            DataGridView grid = Dialogs.Field<DataGridView>(page, "PurOrderDataGridView");
            Line(grid, "Bolt", "4", "2.5");
            Line(grid, "Nut", "10", "0.2");
            Line(grid, "Washer", "3", "1000");
            string file = Path.Combine(AppData, "order.xls");
            PictureBox excel = Dialogs.Field<PictureBox>(page, "ExcelPicBox");
            // The handler gives the file path to the save dialog and answers No to any other form;
            // || skips Click once SaveAs has handled the form.
            Dialogs.Run(() => Dialogs.OnClick(excel),
                f => Dialogs.SaveAs(f, file) || Dialogs.Click(f, "No"));

            // Trailing commas from empty cells are trimmed so rows compare as written; vendor 2's
            // address is the third row.
            string[] rows = File.ReadAllLines(file).Select(r => r.TrimEnd(',')).ToArray();
            Assert.Equal("Address,9 Mill Ln,,,,,,,,S. No.,1", rows[2]);
            // Amounts with a thousands separator are quoted in the file; the five total rows
            // follow the last item line.
            int last = Array.IndexOf(rows, "3,Washer,3.00,\"1,000.00\",\"3,000.00\"");
            // 10 + 2 + 3000 = 3012 with no discount or shipping, 4% tax is 120.48, and the grand
            // total is 3132.48.
            Assert.Equal(new[] { ",,Total :,,\"3,012.00\"", ",,Discount :,,00.00", ",,Shipping Charges :,,00.00", ",,Total Sales Tax :,,120.48", ",,Grand Total :,,\"3,132.48\"" },
                rows.Skip(last + 1).Take(5));
            main.Dispose();
        }

        [Fact]
        public void Select_Items_adds_the_picked_item_at_its_purchase_price_and_Remove_Items_takes_the_selected_line_out()
        {
            // Bolt has SaleItem 9 and PurchaseItem 4; the order line must take the purchase price,
            // 4.
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, SaleItem, PurchaseItem) VALUES(1, 'Bolt', 9, 4)");
            SelectedPurchaseOrder page = Open<SelectedPurchaseOrder>("PurchOrdToolStripMenuItem");
            DataGridView grid = Dialogs.Field<DataGridView>(page, "PurOrderDataGridView");
            Line(grid, "Widget", "2", "10");

            Dialogs.Field<Button>(page, "ItemSelectionbutton").PerformClick();
            Application.DoEvents();
            ItemListForm list = Dialogs.Find<ItemListForm>(main.Rightpanel, x => true);
            DataGridView items = Dialogs.Field<DataGridView>(list, "ItemListDataGridView");
            items.CurrentCell = items[0, 0];
            // The item is picked by double-click, raised through the protected OnCellDoubleClick
            // as in Open, after making row 0 the current cell.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(items, new object[] { new DataGridViewCellEventArgs(0, 0) });
            // The added line is numbered 2 with quantity 1 at 4.00, so the subtotal is 20 + 4 = 24
            // and with 8% tax 25.92.
            Assert.Equal(new[] { "2", "Bolt", "1.00", "04.00", "04.00" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()));
            Assert.Equal("24.00", Dialogs.Field<TextBox>(page, "BeforeDiscounttextBox").Text);
            Assert.Equal("25.92", Dialogs.Field<TextBox>(page, "TotalPaymenttextBox").Text);

            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Dialogs.Field<Button>(page, "Removebutton").PerformClick();
            // Removing Widget leaves Bolt and the empty row. Bolt is renumbered 1 and the totals
            // drop to 4 and 4 × 1.08 = 4.32.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new[] { "1", "Bolt" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Take(2).Select(c => c.Value.ToString()));
            Assert.Equal("04.00", Dialogs.Field<TextBox>(page, "BeforeDiscounttextBox").Text);
            Assert.Equal("04.32", Dialogs.Field<TextBox>(page, "TotalPaymenttextBox").Text);
            main.Dispose();
        }
    }
}
