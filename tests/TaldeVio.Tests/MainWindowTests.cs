/*
 * Drives the main purchase-order window through its own controls and checks what it puts on
 * screen. Each test builds a fresh window with Start, reaches private controls by name through
 * Dialogs.Field, and disposes the window at the end. The first test checks the left menu that each
 * section button builds. The second clicks every page-opening menu item against the test database.
 * The third follows a new client through the company setup that comes first, with Pages reading
 * back the right panel after each step.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class MainWindowTests : DatabaseTest
    {

        /// <summary>
        /// Show alone leaves queued window messages unhandled; Application.DoEvents runs them so
        /// whatever the window does while being shown has finished before a test reads or clicks
        /// anything.
        /// </summary>
        static PurchaseOrderMDIParent Start()
        {
            PurchaseOrderMDIParent main = new PurchaseOrderMDIParent();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>The names of the pages in Rightpanel, one entry per page.</summary>
        static string[] Pages(PurchaseOrderMDIParent main)
        {
            // Names come in Controls order, so entry 0 is the control at index 0, which the third
            // test expects to be the newest page. Type names are compared, so two pages of one
            // kind give two equal entries.
            return main.Rightpanel.Controls.Cast<Control>().Select(c => c.GetType().Name).ToArray();
        }

        [Fact]
        public void Main_window_starts_and_each_section_button_fills_the_left_menu()
        {
            PurchaseOrderMDIParent main = Start();
            Assert.True(main.Visible);
            // After Start, the static mainobj must hold this very window instance.
            Assert.Same(main, PurchaseOrderMDIParent.mainobj);
            TableLayoutPanel menu = Dialogs.Field<TableLayoutPanel>(main, "CreateTableLayout");
            // Each entry pairs a section button with the items its menu must show from top to
            // bottom; OptionMenuLabel is put in front of every list as row 0.
            var sections = new[]
            {
                new { button = "Createlabel", items = new[] { "QuoteLabel", "ProformaLabel", "InvoiceLabel", "RecieptLabel", "DepositLabel" } },
                new { button = "Purchaselabel", items = new[] { "PurchaseOrderLabel", "PurchaseDeliveryLabel", "PurchaseInvoiceLabel", "PayToVendorLabel" } },
                new { button = "Explorelabel", items = new[] { "SalesSearchLabel", "PurchaseSearchLabel", "ReportsLabel", "ClientListLabel", "VendorsListLabel", "InventoryListLabel", "BankListLabel" } },
                new { button = "Add_New_Label", items = new[] { "AddClientLabel", "AddVenderLabel", "AddItemLabel", "AddBankAccount" } },
                new { button = "Adminlabel", items = new[] { "CompanySetupLabel", "SecurityOptionLabel", "BackupRestoreLabel", "LayoutDesignLabel" } },
            };
            foreach (var s in sections)
            {
                // The section buttons are PictureBoxes, which have no PerformClick, so their Click
                // handler is raised through Dialogs.OnClick.
                Dialogs.OnClick(Dialogs.Field<PictureBox>(main, s.button));
                Control[] expected = new[] { "OptionMenuLabel" }.Concat(s.items).Select(n => (Control)Dialogs.Field<PictureBox>(main, n)).ToArray();
                // Locations in a TableLayoutPanel are only assigned when it lays out, so layout is
                // forced before positions are read.
                menu.PerformLayout();
                // The count also proves the previous section's items were taken out: Create gives
                // 6 rows with the header, Explore gives 8.
                Assert.Equal(expected.Length, menu.Controls.Count);
                // Rows are 37 pixels apart in one column: for Purchase, PurchaseOrderLabel is row
                // 1 at (0, 37) and PayToVendorLabel, row 4, is at (0, 148).
                for (int row = 0; row < expected.Length; row++)
                    Assert.Equal(new Point(0, 37 * row), expected[row].Location);
            }
            main.Dispose();
        }

        [Fact]
        public void Each_menu_item_that_opens_a_page_puts_one_page_of_its_kind_in_the_right_panel()
        {
            Sql("UPDATE FormNumbering SET Status = 1");
            PurchaseOrderMDIParent main = Start();
            var items = new[]
            {
                new { item = "quotesToolStripMenuItem", page = "QuotesReport" },
                new { item = "deliveryOrdersToolStripMenuItem", page = "DeliveryOrdersReport" },
                new { item = "invoicesToolStripMenuItem", page = "InvoicesReport" },
                new { item = "recieptsToolStripMenuItem", page = "RecieptReport" },
                new { item = "depositsToolStripMenuItem", page = "DepositReport" },
                new { item = "purchaseOrdersToolStripMenuItem", page = "PurchaseOrdersReport" },
                new { item = "purchaseDeliveryToolStripMenuItem1", page = "PurchaseDeliveryReport" },
                new { item = "purchaseInvoicesToolStripMenuItem", page = "PurchaseInvoicesReport" },
                new { item = "paymentsToolStripMenuItem", page = "VendorPaymentsReport" },
                new { item = "itemReportToolStripMenuItem", page = "ItemsReport" },
                new { item = "clientListToolStripMenuItem", page = "ClientDetails" },
                new { item = "ExploreClientToolStripMenuItem", page = "ClientDetails" },
                new { item = "vendorListToolStripMenuItem", page = "VendorDetails" },
                new { item = "EplorevendorListToolStripMenuItem", page = "VendorDetails" },
                new { item = "itemListToolStripMenuItem", page = "ItemListForm" },
                new { item = "ExploreinventoryListToolStripMenuItem", page = "ItemListForm" },
                new { item = "bankAccountListToolStripMenuItem", page = "BankAccounts" },
                new { item = "bankDetailsToolStripMenuItem", page = "BankAccounts" },
                new { item = "SalesSearchToolStripMenuItem", page = "Search_Records" },
                new { item = "PurchaseSearchToolStripMenuItem", page = "Search_Records" },
                new { item = "ExploreSalesToolStripMenuItem", page = "Search_Records" },
                new { item = "ExplorePurchaseToolStripMenuItem", page = "Search_Records" },
                new { item = "searchRecordsToolStripMenuItem", page = "Search_Records" },
                new { item = "CompanySetupToolStripMenuItem", page = "CompanySetup" },
                new { item = "SecurityOptiontoolStripMenuItem", page = "LoginOptionForm" },
                new { item = "ShortcutKeytoolStripMenuItem", page = "ShortcutKeys" },
                new { item = "clientToolStripMenuItem", page = "ClientDetails" },
                new { item = "vendorToolStripMenuItem", page = "VendorDetails" },
                new { item = "itemToolStripMenuItem", page = "ItemCardForm" },
                new { item = "bankAccountToolStripMenuItem", page = "BankAccounts" },
            };
            // The reports say "No record found." on an empty database: that message is answered.
            foreach (var i in items)
            {
                // Dialogs.Run performs the click and hands each form it raises to the handler,
                // which presses OK.
                Dialogs.Run(() => Dialogs.Field<ToolStripMenuItem>(main, i.item).PerformClick(), f => Dialogs.Click(f, "OK"));
                // Several items open the same kind of page, for example clientList and
                // ExploreClient. The count must still be one after the second of them, so an open
                // page of that kind is reused or replaced rather than added again.
                Assert.True(Pages(main).Count(p => p == i.page) == 1, i.item + " should leave one " + i.page + ": " + string.Join(", ", Pages(main)));
            }
            // Four items lead to BankAccounts; whichever BankAccounts pages remain must have
            // show_bank_list_btn set.
            Assert.All(main.Rightpanel.Controls.OfType<BankAccounts>(), b => Assert.True(b.show_bank_list_btn));

            // This item opens no page but drops down the report menu, which is hidden again before
            // the window is disposed.
            Dialogs.Field<ToolStripMenuItem>(main, "ExploreReportsToolStripMenuItem").PerformClick();
            ToolStripMenuItem reports = Dialogs.Field<ToolStripMenuItem>(main, "reportToolStripMenuItem");
            Assert.True(reports.DropDown.Visible);
            reports.HideDropDown();
            main.Dispose();
        }

        [Fact]
        public void Before_the_company_is_set_up_a_new_client_leads_to_the_company_setup_and_saving_it_unlocks_add_new()
        {
            PurchaseOrderMDIParent main = Start();
            ToolStripMenuItem newClient = Dialogs.Field<ToolStripMenuItem>(main, "clientToolStripMenuItem");
            // With no company saved yet, the click raises a message, answered with OK, and opens
            // CompanySetup instead of ClientDetails.
            Dialogs.Run(() => newClient.PerformClick(), f => Dialogs.Click(f, "OK"));
            Assert.Equal(new[] { "CompanySetup" }, Pages(main));

            CompanySetup setup = (CompanySetup)main.Rightpanel.Controls[0];
            Dialogs.Field<TextBox>(setup, "CompanyNametextBox").Text = "Lee Trading";
            // Saving raises a message of its own; after it, the same menu item opens ClientDetails
            // while CompanySetup stays behind it.
            Dialogs.Run(() => Dialogs.Field<Button>(setup, "Savebutton").PerformClick(), f => Dialogs.Click(f, "OK"));
            newClient.PerformClick();
            // The page opened last is in front, first in Rightpanel.
            Assert.Equal(new[] { "ClientDetails", "CompanySetup" }, Pages(main));
            main.Dispose();
        }
    }
}
