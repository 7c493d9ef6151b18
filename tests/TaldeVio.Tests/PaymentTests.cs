/*
 * Checks how client receipts, bank deposits and vendor payments change invoice balances in the
 * database, and that the matching report and print previews follow. Each test inserts rows with
 * Sql and opens a page, either through the main window menu (Open) or on its own with
 * Dialogs.Host. It then fills the combo boxes, grid ticks and amount, saves, and reads the stored
 * figures back. ClientWithInvoices and Receipt build the shared starting data, and Number turns
 * one SQL value into a double. Saves answer the print question with No, or with Yes where the
 * previewed page count is checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class PaymentTests : DatabaseTest
    {
        /// <summary>
        /// Set by Open so the test can dispose the window it made; tests that host a page with
        /// Dialogs.Host leave it unassigned.
        /// </summary>
        PurchaseOrderMDIParent main;

        // Opens the page through the main window's menu item, as the user does.
        T Open<T>(string item) where T : Form
        {
            main = new PurchaseOrderMDIParent();
            main.Show();
            Dialogs.Field<ToolStripMenuItem>(main, item).PerformClick();
            Application.DoEvents();
            // Single throws unless the menu item left exactly one page of type T in the right
            // panel.
            return main.Rightpanel.Controls.OfType<T>().Single();
        }

        // Saves the page and answers the print question with the given button.
        static void Save(Form page, string print)
        {
            Dialogs.Run(() => Dialogs.Field<Button>(page, "Savebutton").PerformClick(), f => Dialogs.Click(f, print));
        }

        // Saves the page, asks for the print and returns the number of pages previewed.
        static int SaveAndPrint(Form page, Func<int> pageNum)
        {
            return Dialogs.Preview(() => Dialogs.Run(() => Dialogs.Field<Button>(page, "Savebutton").PerformClick(),
                f => Dialogs.Click(f, "Yes")), pageNum);
        }

        /// <summary>
        /// Sets column 0, the tick column of every grid used here, to true for each row index
        /// given; an index past the last row throws.
        /// </summary>
        static void Tick(Form page, string grid, params int[] rows)
        {
            foreach (int r in rows)
                Dialogs.Field<DataGridView>(page, grid).Rows[r].Cells[0].Value = true;
        }

        double Number(string sql)
        {
            return Convert.ToDouble(Sql(sql));
        }

        /// <summary>
        /// One client with three invoices: balance 100 on the first, 200.5 on the second with 50
        /// already paid, and 80 on the third, whose Status is 2.
        /// </summary>
        void ClientWithInvoices()
        {
            Sql("INSERT INTO QuoteClientDetails (ClientCode, BillClientName, BillCompanyName) VALUES (1, 'Ann Lee', 'Lee Trading')");
            Sql("INSERT INTO ClientsInvoiceInfo (SNo, ClientCode, QuoteDate, TotalPayment, Paid, Balance, Status) VALUES " +
                "(1, 1, '2025-03-01 00:00:00', 100, 0, 100, 0), (2, 1, '2025-03-05 00:00:00', 250.5, 50, 200.5, 0), " +
                "(3, 1, '2025-03-06 00:00:00', 80, 0, 80, 2)");
        }

        [Fact]
        public void Receipt_against_two_invoices_lowers_both_balances_and_is_listed_by_the_receipt_report()
        {
            ClientWithInvoices();
            NewReciept page = Open<NewReciept>("newRecieptToolStripMenuItem");
            Dialogs.Field<ComboBox>(page, "ClientsNamecomboBox").SelectedIndex = 0;
            // Three invoices exist but only two rows are listed; the third, with Status 2, is the
            // one not offered.
            Assert.Equal(2, Dialogs.Field<DataGridView>(page, "InvoicesdataGridView").Rows.Count);
            Tick(page, "InvoicesdataGridView", 0, 1);
            Dialogs.Field<TextBox>(page, "AmounttextBox").Text = "150";
            Save(page, "No");

            // The 150 is applied in invoice order. 100 clears invoice 1, and the other 50 lowers
            // invoice 2 from 200.5 to 150.5 and raises its Paid from 50 to 100. One payment row is
            // written per ticked invoice.
            Assert.Equal(0.0, Number("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 1"));
            Assert.Equal(150.5, Number("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 2"));
            Assert.Equal(100.0, Number("SELECT Paid FROM ClientsInvoiceInfo WHERE SNo = 2"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM ClientsReceiptInvoicePayment WHERE ReceiptNo = 1"));

            RecieptReport report = Dialogs.Host(new RecieptReport());
            DataGridViewRow row = Dialogs.Field<DataGridView>(report, "RecieptReportdataGridView").Rows[0];
            // Cells 9, 2, 11, 12, 14 and 16 hold receipt number, client, invoice list, payment
            // option, amount and status. The invoices are joined as "1, 2" and the amount has two
            // decimals.
            Assert.Equal(new object[] { "1", "Ann Lee", "1, 2", "Cash", "150.00", "Paid" },
                new[] { 9, 2, 11, 12, 14, 16 }.Select(i => row.Cells[i].Value.ToString()));
            main.Dispose();
        }

        [Fact]
        public void Payment_larger_than_the_open_balance_pays_the_invoice_off_and_keeps_the_rest_as_an_advance()
        {
            ClientWithInvoices();
            NewReciept page = Dialogs.Host(new NewReciept());
            Dialogs.Field<ComboBox>(page, "ClientsNamecomboBox").SelectedIndex = 0;
            Tick(page, "InvoicesdataGridView", 0);
            Dialogs.Field<TextBox>(page, "AmounttextBox").Text = "130";
            Save(page, "No");

            // Only invoice 1 is ticked. 100 of the 130 clears it and invoice 2 stays at 200.5,
            // while the 30 left over is stored as PayWithoutInvoice and Paid keeps the full 130.
            Assert.Equal(0.0, Number("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 1"));
            Assert.Equal(200.5, Number("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 2"));
            Assert.Equal(100.0, Number("SELECT PaidAmount FROM ClientsReceiptInvoicePayment"));
            Assert.Equal(130.0, Number("SELECT Paid FROM ClientsRecieptInfo"));
            Assert.Equal(30.0, Number("SELECT PayWithoutInvoice FROM ClientsRecieptInfo"));
        }

        [Fact]
        public void Deposit_of_a_received_cheque_is_saved_and_printed()
        {
            Sql("INSERT INTO BankAccountDetails (BankCode, BankName, Branch, AccountNo) VALUES (1, 'First Bank', 'Downtown', '1234')");
            // Two cheque receipts of 75 and 20; the second has Status 2 and the deposit grid must
            // list only the first.
            Sql("INSERT INTO ClientsRecieptInfo (SNo, ClientCode, RecieptDate, Paid, Status) VALUES (4, 1, '2025-03-10 00:00:00', 75, 0), (5, 1, '2025-03-11 00:00:00', 20, 2)");
            Sql("INSERT INTO PaymentDetails (SNo, PaymentOption, ChequeNo, ChequeDate, Amount) VALUES " +
                "(4, 'Cheque', 'CHQ-881', '2025-03-10 00:00:00', 75), (5, 'Cheque', 'CHQ-882', '2025-03-11 00:00:00', 20)");
            NewDeposit page = Open<NewDeposit>("newDepositToolStripMenuItem");
            Assert.Equal(1, Dialogs.Field<DataGridView>(page, "ChequesdataGridView").Rows.Count);
            Dialogs.Field<ComboBox>(page, "BankAccountcomboBox").SelectedIndex = 0;
            Dialogs.Field<ComboBox>(page, "PaymentModecomboBox").SelectedIndex = 1;
            Tick(page, "ChequesdataGridView", 0);

            // One ticked cheque prints on one page and gives a deposit total of 75, and receipt
            // 4's payment row is tagged with deposit number 1.
            Assert.Equal(1, SaveAndPrint(page, () => PrintDepositReportCenter.PageNum));
            Assert.Equal(75.0, Number("SELECT Total FROM DepositInfo WHERE SNo = 1 AND NoOfCheques = 1 AND BankName = 'First Bank'"));
            Assert.Equal(1L, Sql("SELECT DepositNo FROM PaymentDetails WHERE SNo = 4"));
            main.Dispose();
        }

        [Fact]
        public void Vendor_payment_is_saved_against_the_ticked_invoices_and_printed()
        {
            Sql("INSERT INTO VendorDetails (VendorCode, Name) VALUES (1, 'Acme Supply')");
            // Two open invoices for vendor 1, of 300 and 120.
            Sql("INSERT INTO PurchaseInvoiceInfo (SNo, VendorCode, QuoteDate, ReferenceNum, TotalPayment, Balance, Status) VALUES " +
                "(1, 1, '2025-03-02 00:00:00', 'R-11', 300, 300, 0), (2, 1, '2025-03-04 00:00:00', 'R-12', 120, 120, 0)");
            PayToVendor page = Open<PayToVendor>("payToVendorToolStripMenuItem");
            Dialogs.Field<ComboBox>(page, "VendorcomboBox").SelectedIndex = 0;
            Tick(page, "InvoicesdataGridView", 0, 1);
            Dialogs.Field<TextBox>(page, "AmounttextBox").Text = "350";

            // 350 spread over both ticked invoices: 300 clears invoice 1, which gets Status 1 and
            // balance 0 in the details table, and 50 goes to invoice 2, leaving 120 - 50 = 70. The
            // payment record keeps the full 350 with invoice list "1, 2".
            Assert.Equal(1, SaveAndPrint(page, () => PrintVendorRecieptReportCenter.PageNum));
            Assert.Equal(70.0, Number("SELECT Balance FROM PurchaseInvoiceInfo WHERE SNo = 2"));
            Assert.Equal(50.0, Number("SELECT PaidAmount FROM VendorPaymentsInvoicePayment WHERE ReceiptNo = 1 AND InvoiceNo = 2"));
            Assert.Equal(1L, Sql("SELECT Status FROM VendorPaymentInvoiceDetails WHERE InvoiceNo = 1 AND Balance = 0"));
            Assert.Equal(350.0, Number("SELECT Paid FROM VendorPaymentsInfo WHERE SNo = 1 AND InvoiceNo = '1, 2'"));
            main.Dispose();
        }

        /// <summary>
        /// Receipt 7 paid 60 by cheque against invoice 2, so its payment row holds 200.5 - 60 =
        /// 140.5. The invoice row itself still has the figures from ClientWithInvoices until a test
        /// changes them.
        /// </summary>
        void Receipt()
        {
            ClientWithInvoices();
            Sql("INSERT INTO ClientsRecieptInfo (SNo, ClientCode, ClientName, RecieptDate, InvoiceNo, TotalPayment, Paid, PayWithoutInvoice, Status) " +
                "VALUES (7, 1, 'Ann Lee', '2025-03-10 00:00:00', '2', 250.5, 60, 0, 0)");
            Sql("INSERT INTO ClientsReceiptInvoicePayment (ReceiptNo, InvoiceNo, PaymentOption, PaidAmount, BalanceAmount) VALUES (7, 2, 'Cheque', 60, 140.5)");
            Sql("INSERT INTO PaymentDetails (SNo, PaymentOption, ChequeNo, Amount) VALUES (7, 'Cheque', 'CHQ-9', 60)");
        }

        static string Box(Form page, string name)
        {
            // DetailtextBoxes is read as an array of text boxes and searched by control Name;
            // Single throws when no box, or more than one, has that name.
            return Dialogs.Field<TextBox[]>(page, "DetailtextBoxes").Single(t => t.Name == name).Text;
        }

        [Fact]
        public void Receipt_viewer_shows_and_prints_a_receipt()
        {
            Receipt();
            SearchReciept page = new SearchReciept();
            // The number is assigned before the page is hosted; the assertions below show that
            // receipt 7 is what gets loaded.
            page.RecieptNumber = "7";
            Dialogs.Host(page);
            Assert.Equal(new[] { "03/10/2025", "Ann Lee", "60.00", "Cheque", "CHQ-9" },
                new[] { "RecieptDate", "ClientName", "Paid", "PaymentOption", "ChequeNo" }.Select(n => Box(page, n)));
            Assert.Equal("Paid", Dialogs.Field<Label>(page, "Statuslabel").Text);
            // Cell 3 of the first line is the balance left after this receipt, 140.5 shown as
            // "140.50".
            Assert.Equal("140.50", Dialogs.Field<DataGridView>(page, "RecieptdataGridView").Rows[0].Cells[3].Value);

            Assert.Equal(1, Dialogs.Preview(() => Dialogs.Field<Button>(page, "Printbutton").PerformClick(), () => PrintRecieptReportCenter.PageNum));
        }

        [Fact]
        public void Cancelling_a_receipt_puts_its_amounts_back_on_the_invoices()
        {
            Receipt();
            // Invoice 2 is first given the state the receipt would have left, Paid 50 + 60 = 110
            // and balance 140.5, so the cancel has amounts to reverse.
            Sql("UPDATE ClientsInvoiceInfo SET Paid = 110, Balance = 140.5 WHERE SNo = 2");
            SearchReciept page = new SearchReciept();
            page.RecieptNumber = "7";
            Dialogs.Host(page);
            // Yes and OK are both given as answers for the forms the cancel raises.
            Dialogs.Run(() => Dialogs.Field<Button>(page, "CancelDocbutton").PerformClick(), f => Dialogs.Click(f, "Yes", "OK"));

            // The 60 goes back: balance 140.5 + 60 = 200.5 and Paid 110 - 60 = 50. The receipt
            // gets Status 2, shown as Canceled, and its cancel button is disabled.
            Assert.Equal(200.5, Number("SELECT Balance FROM ClientsInvoiceInfo WHERE SNo = 2"));
            Assert.Equal(50.0, Number("SELECT Paid FROM ClientsInvoiceInfo WHERE SNo = 2"));
            Assert.Equal(2L, Sql("SELECT Status FROM ClientsRecieptInfo WHERE SNo = 7"));
            Assert.Equal("Canceled", Dialogs.Field<Label>(page, "Statuslabel").Text);
            Assert.False(Dialogs.Field<Button>(page, "CancelDocbutton").Enabled);
        }
    }
}
