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
            Sql("INSERT INTO " + table + " (SNo, ClientCode, Name, Company, Address, Phone, QuoteDate, DueDate, Comments, BeforeDiscount, " +
                "DiscountPercent, Discount, StateSaleTaxName, StateSalesTaxPercent, StateSalesTax, CountySaleTaxName, CountySalesTaxPercent, " +
                "CountySalesTax, CitySaleTaxName, CitySalesTaxPercent, CitySalesTax, TotalSalesTaxName, SalesTaxPercent, SalesTax, " +
                "ShippingCharges, TotalPayment" + extraColumns + ") VALUES (?, ?, 'Ann Lee', 'Lee Ltd', '1 Main St', '555-0101', " +
                "'2025-03-10 00:00:00', '2025-04-10 00:00:00', 'By van', 77.5, 10, 7.75, 'State Tax', 5, 3.49, 'County Tax', 2, 1.4, " +
                "'City Tax', 0, 0, 'Total Sales Tax', 7, 4.88, 5, 79.63" + string.Concat(extra.Select(x => ", ?")) + ")",
                new object[] { sno, client }.Concat(extra).ToArray());
            Sql("INSERT INTO " + itemTable + " (SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES " +
                "(?, ?, 'Widget', 3, 12.5, 37.5), (?, ?, 'Gadget', 1, 40, 40)", sno, client, sno, client);
        }

        static T Get<T>(Form page, string name)
        {
            return Dialogs.Field<T>(page, name);
        }

        static string[] Line(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void Saved_quote_delivery_order_and_invoice_load_into_their_viewers()
        {
            Document("ClientsQuoteInfo", "ClientsQuoteItemDetails", 4);
            Document("ClientsDeliveryOrderInfo", "ClientsDeliveryOrderItemDetails", 5);
            Document("ClientsInvoiceInfo", "ClientsInvoceItemDetails", 6, 1, ", Paid, Balance", 20, 59.63);

            Form[] pages = { Dialogs.Host(new SearchQuote { QuoteNumber = "4" }), Dialogs.Host(new SearchDeliveryOrder { DelOrdNumber = "5" }),
                Dialogs.Host(new SearchInvoice { InvoiceNumber = "6" }) };
            string[] grids = { "QuoteDataGridView", "DeliveryOrderDataGridView", "InvoiceDataGridView" };
            for (int i = 0; i < pages.Length; i++)
            {
                Form page = pages[i];
                Assert.Equal((4 + i).ToString(), Get<TextBox>(page, "SNotextBox").Text);
                Assert.Equal("1", Get<TextBox>(page, "ClientCodeTextBox").Text);
                Assert.Equal("Ann Lee", Get<TextBox>(page, "ClientNametextBox").Text);
                Assert.Equal("03/10/2025", Get<TextBox>(page, "dateTimePicker").Text);
                Assert.Equal("04/10/2025", Get<DateTimePicker>(page, "DueDateTimePicker").Text);
                Assert.Equal("Open", Get<Label>(page, "Statuslabel").Text);
                DataGridView grid = Get<DataGridView>(page, grids[i]);
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(new[] { "1", "Widget", "3.00", "12.50", "37.50" }, Line(grid, 0));
                Assert.Equal(new[] { "2", "Gadget", "1.00", "40.00", "40.00" }, Line(grid, 1));
                Assert.Equal("77.50", Get<TextBox>(page, "BeforeDiscounttextBox").Text);
                Assert.Equal("10.00", Get<TextBox>(page, "DiscountPercenttextBox").Text);
                Assert.Equal("State Tax", Get<CheckBox>(page, "StatecheckBox").Text);
                Assert.False(Get<CheckBox>(page, "CitycheckBox").Checked);
                Assert.Equal("7.00", Get<TextBox>(page, "SaleTaxlabel").Text);
                Assert.Equal("04.88", Get<TextBox>(page, "SaleTaxRupeeTextBox").Text);
                Assert.Equal("05.00", Get<TextBox>(page, "ShipChargetextBox").Text);
                Assert.Equal("79.63", Get<TextBox>(page, "TotalPaymenttextBox").Text);
            }
            Assert.Equal("20.00", Get<TextBox>(pages[2], "PaidtextBox").Text);
            Assert.Equal("59.63", Get<TextBox>(pages[2], "BalancetextBox").Text);
        }
    }
}
