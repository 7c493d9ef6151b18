/*
 * Drives the item card form and the item picker against the test database. OpenCard shows an
 * ItemCardForm on its own. Save fills the name and both prices and returns the caption of the
 * answering message box. ClickRow loads an item by calling the card's private grid CellClick
 * handler on the matching row. The tests check code numbering, the date stamped on save, in-place
 * change, refusal of blank or repeated names, the picker's ValueUpdated event and the values kept
 * for printing.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class ItemTests : DatabaseTest
    {
        static T Get<T>(Control parent, string name) where T : Control
        {
            return Dialogs.Find<T>(parent, x => x.Name == name);
        }

        static ItemCardForm OpenCard()
        {
            // Unlike the other forms in these tests, the card is shown directly and not through
            // Dialogs.Host.
            ItemCardForm card = new ItemCardForm();
            card.Show();
            return card;
        }

        // Fills the card and clicks Save; returns the caption of the message box that answered.
        static string Save(ItemCardForm card, string name, string sale, string purchase)
        {
            Get<TextBox>(card, "ItemNametextBox").Text = name;
            Get<TextBox>(card, "SalePricetextBox").Text = sale;
            Get<TextBox>(card, "PurchasePricetextBox").Text = purchase;
            // Stays null when no message box appears.
            string message = null;
            Dialogs.Run(() => Get<Button>(card, "Savebutton").PerformClick(), f =>
            {
                message = f.Text;
                return Dialogs.Click(f, "OK");
            });
            return message;
        }

        // Clicks the grid row holding the item name, as the user does to load it for change.
        static void ClickRow(ItemCardForm card, string name)
        {
            DataGridView grid = Get<DataGridView>(card, "ItemDataGridView");
            foreach (DataGridViewRow row in grid.Rows)
                if (row.Cells[1].Value.ToString() == name)
                    typeof(ItemCardForm).GetMethod("ItemDataGridView_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(card, new object[] { grid, new DataGridViewCellEventArgs(1, row.Index) });
        }

        [Fact]
        public void Item_is_saved_with_the_next_code_found_in_the_list_and_changed()
        {
            // An existing item with code 7 makes the new one 8.
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(7, 'Bolt', '2026-01-02', 1)");
            ItemCardForm card = OpenCard();
            Assert.Equal("Successful", Save(card, "Widget", "12.50", "8"));
            Assert.Equal(8L, Sql("SELECT ItemCode FROM ItemDetails WHERE ItemName = 'Widget'"));
            // The save stores today's date in CurrentDate.
            Assert.Equal(DateTime.Today, Convert.ToDateTime(Sql("SELECT CurrentDate FROM ItemDetails WHERE ItemCode = 8")));
            card.Close();

            card = OpenCard();
            ClickRow(card, "Widget");
            // The stored 12.50 reads back as "12.5", so the loaded text drops the trailing zero.
            Assert.Equal("12.5", Get<TextBox>(card, "SalePricetextBox").Text);
            // Saving a renamed loaded item keeps code 8 and the count of 2, and SaleItem takes the
            // new sale price 15.
            Save(card, "Widget Large", "15", "8");
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM ItemDetails"));
            Assert.Equal(15.0, Convert.ToDouble(Sql("SELECT SaleItem FROM ItemDetails WHERE ItemCode = 8 AND ItemName = 'Widget Large'")));
        }

        [Fact]
        public void Blank_or_repeated_name_is_refused_and_nothing_is_saved()
        {
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem) VALUES(1, 'Widget', '2026-01-02', 1)");
            ItemCardForm card = OpenCard();
            // "widget" differs from the stored "Widget" only in case and is still refused, and a
            // name of only spaces is refused as blank.
            Assert.Equal("Message", Save(card, "widget", "2", "1"));
            Assert.Equal("Message", Save(card, "  ", "2", "1"));
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM ItemDetails"));
        }

        [Fact]
        public void Picker_hands_back_the_chosen_item_with_its_sale_price_and_closes()
        {
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem, PurchaseItem) VALUES(1, 'Widget', '2026-01-02', 12.5, 8)");
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem, PurchaseItem) VALUES(2, 'Gadget', '2026-01-02', 1234, 900)");
            // The picker runs as a non-top-level child form inside a panel of a shown 1200 by 700
            // host.
            Form host = new Form { Size = new System.Drawing.Size(1200, 700) };
            host.Controls.Add(new Panel { Dock = DockStyle.Fill });
            host.Show();
            ItemListForm list = new ItemListForm();
            list.TopLevel = false;
            host.Controls[0].Controls.Add(list);
            // With PriceType "Sales", the price handed back is the sale price 1234, not the
            // purchase price 900.
            list.PriceType = "Sales";
            ValueUpdatedEventArgs chosen = null;
            list.ValueUpdated += (s, e) => chosen = e;
            list.WindowState = FormWindowState.Maximized;
            list.Show();

            DataGridView grid = Get<DataGridView>(list, "ItemListDataGridView");
            // The first grid row is Gadget even though Widget has the lower code.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Get<Button>(list, "Selectbutton").PerformClick();
            Assert.Equal("Gadget", chosen.NewValue1);
            Assert.Equal(1234.0, Convert.ToDouble(chosen.NewValue2));
            // Select raises ValueUpdated with the name and price, then disposes the picker.
            Assert.True(list.IsDisposed);
        }

        [Fact]
        public void Item_details_are_printed_to_the_preview()
        {
            Sql("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem, PurchaseItem, QtySold) VALUES(1, 'Widget', '2026-01-02', 12.5, 8, 3)");
            ItemCardForm card = OpenCard();
            ClickRow(card, "Widget");
            int pages = Dialogs.Preview(() => Get<Button>(card, "Printbutton").PerformClick(), () => Print_details_Center.PageNum);
            Assert.Equal(1, pages);
            // CurrentDate is kept as a month-first string with slashes, and QtySold as the string
            // "3".
            Assert.Equal("01/02/2026", MyFunctions.Item_details_val.CurrentDate);
            Assert.Equal("3", MyFunctions.Item_details_val.QtySold);
        }
    }
}
