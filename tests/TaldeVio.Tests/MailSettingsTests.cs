/*
 * Tests mail, backup and restore, print layout and login options through the main MDI window and
 * the pages it opens. Answer runs an action inside Dialogs.Run, presses the named button where a
 * dialog has one and OK otherwise, and keeps the text of the last MessageBoxForm. The first test
 * starts a local SMTP server script on a free loopback port, mails a delivery order from its
 * viewer, and reads the delivered mail from a Maildir. The other tests check the messages for bad
 * mail settings, that a restore undoes a change made after a backup, that saved layout values are
 * what MyFunctions reads, and the password prompt at start.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Project_ID_Card_Part1.Forms.LOG;
using Xunit;

namespace TaldeVio.Tests
{
    public class MailSettingsTests : DatabaseTest
    {
        static void Fill(Control page, string name, string text)
        {
            Dialogs.Find<Control>(page, c => c.Name == name).Text = text;
        }

        // Runs the action; a button named choice is clicked where a dialog has one, any other
        // dialog gets OK. Returns the text of the last message box.
        static string Answer(Action action, string choice = "OK")
        {
            string message = null;
            Dialogs.Run(action, f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                    message = Dialogs.Field<string>(f, "msgbox_text");
                // OK is tried only when the click on choice reports false, for example on a box
                // with no "Yes" button.
                return Dialogs.Click(f, choice) || Dialogs.Click(f, "OK");
            });
            return message;
        }

        static string Click(Control page, string button)
        {
            return Answer(() => Dialogs.Find<Button>(page, b => b.Text == button).PerformClick());
        }


        static int Free_Port()
        {
            // Port 0 lets the system choose a free loopback port; the listener is stopped at once
            // and only the number is kept.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static PurchaseOrderMDIParent Start()
        {
            PurchaseOrderMDIParent main = new PurchaseOrderMDIParent();
            main.Show();
            // DoEvents lets the main window handle pending messages before the test drives it.
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void A_document_mailed_from_its_viewer_arrives_at_the_mail_server_with_its_attachment()
        {
            // The local mail server of .ci/run: STARTTLS on 127.0.0.1, mail kept in a Maildir.
            int port = Free_Port();
            string maildir = Path.Combine(AppData, "mail");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The search walks up parent directories from the test binaries until one holds
            // .ci/smtp-server.py; the trailing slash is trimmed so GetDirectoryName returns the
            // parent.
            while (!File.Exists(Path.Combine(dir, ".ci", "smtp-server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // The script gets the port and the Maildir as arguments, and its output is redirected
            // so the test can wait for it.
            Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "\"" + Path.Combine(dir, ".ci", "smtp-server.py") + "\" " + port + " \"" + maildir + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // Blocks until the server's first line, so no mail is sent before it accepts
                // connections.
                Assert.Equal("listening", server.StandardOutput.ReadLine());
                Sql("UPDATE MailSettings SET User_name = 'Talde Trading', Email_ID = 'office@talde.test', Password = 'secret', " +
                    "SMTP_Server = '127.0.0.1', Port_no = ?", port);
                // Order 5 has one item line, 3 Bolts at 12.5 = 37.5, which the attached document
                // must show.
                Sql("INSERT INTO ClientsDeliveryOrderInfo (SNo, ClientCode, Name, QuoteDate, DueDate, BeforeDiscount, TotalPayment) " +
                    "VALUES (5, 1, 'Ann Lee', '2025-03-10 00:00:00', '2025-04-10 00:00:00', 37.5, 37.5)");
                Sql("INSERT INTO ClientsDeliveryOrderItemDetails (SNo, ClientCode, Details, Quantity, UnitPrice, Total) VALUES (5, 1, 'Bolt', 3, 12.5, 37.5)");
                SearchDeliveryOrder page = Dialogs.Host(new SearchDeliveryOrder { DelOrdNumber = "5" });
                byte[] attachment = null;
                string message = null, attachmentName = null;
                Dialogs.Run(() => Dialogs.OnClick(Dialogs.Field<PictureBox>(page, "pictureBox_MAIL")), f =>
                {
                    if (f is Direct_Mail)
                    {
                        // Once the attachment has been read, the Direct_Mail form is left to the
                        // Send click queued below.
                        if (attachment != null)
                            return false;
                        attachmentName = Dialogs.Find<Label>(f, c => c.Name == "Attachmentlabel").Text;
                        // The attachment is read from MyFunctions.temp_mail_Path while the form is
                        // open; that file must be gone after sending.
                        attachment = File.ReadAllBytes(MyFunctions.temp_mail_Path);
                        Fill(f, "TotextBox", "buyer@client.test");
                        Fill(f, "SubjecttextBox", "Delivery order 5");
                        Fill(f, "MessagetextBox", "The delivery order is attached.");
                        // Clicked once this tick is over: the message that Send shows needs the next ticks.
                        f.BeginInvoke(new Action(Dialogs.Find<Button>(f, b => b.Text == "Send").PerformClick));
                        return true;
                    }
                    // Any other dialog is the message box that reports the send result.
                    message = Dialogs.Field<string>(f, "msgbox_text");
                    return Dialogs.Click(f, "OK");
                });
                Assert.Equal("The mail has been sent successfully.", message);
                Assert.False(File.Exists(MyFunctions.temp_mail_Path));

                // Single requires exactly one delivered mail in the Maildir's new folder.
                string mail = File.ReadAllText(Directory.GetFiles(Path.Combine(maildir, "new")).Single());
                Assert.Contains("To: buyer@client.test", mail);
                // The display name comes from User_name and the address from Email_ID.
                Assert.Contains("From: \"Talde Trading\" <office@talde.test>", mail);
                Assert.Contains("Subject: Delivery order 5", mail);
                Assert.Contains("The delivery order is attached.", mail);
                Assert.Contains(attachmentName, mail);
                Assert.Contains("DELIVERY DETAIL", System.Text.Encoding.UTF8.GetString(attachment));
                Assert.Contains("Bolt", System.Text.Encoding.UTF8.GetString(attachment));
                // Line breaks are removed because the base64 attachment is wrapped over several
                // lines in the mail.
                Assert.Contains(Convert.ToBase64String(attachment), mail.Replace("\r", "").Replace("\n", ""));
            }
            finally
            {
                // Running this in finally stops the server even when an assert fails; WaitForExit
                // waits until the process has ended.
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void A_wrong_mail_server_setting_gives_the_error_message()
        {
            EmailSendForm page = Dialogs.Host(new EmailSendForm());
            Fill(page, "Email_IDtextBox", "office@talde.test");
            Fill(page, "SMTP_ServertextBox", "127.0.0.1");
            Fill(page, "Port_notextBox", "0");
            // The settings are saved even with port 0; the failure shows only when Send is
            // pressed.
            Assert.Equal("Mail settings has been successfully updated.", Click(page, "Save Settings"));
            Fill(page, "TotextBox", "buyer@client.test");
            // Port 0: Mail_Configuration.Get_SMTP_Client gives no client.
            Assert.Equal("The mail settings are not valid. Please check them (Mail > Send Email).", Click(page, "Send"));

            // Nothing listens on this port.
            Fill(page, "Port_notextBox", Free_Port().ToString());
            Click(page, "Save Settings");
            // With nothing listening, the send fails with the general message, and the saved
            // server setting remains.
            Assert.Equal("Message could not be sent.", Click(page, "Send"));
            Assert.Equal("127.0.0.1", Sql("SELECT SMTP_Server FROM MailSettings"));
        }

        [Fact]
        public void Backup_then_restore_brings_the_data_back()
        {
            Sql("INSERT INTO ItemDetails (ItemCode, ItemName) VALUES (1, 'Bolt')");
            string folder = Path.Combine(AppData, "backup");
            Directory.CreateDirectory(folder);
            PurchaseOrderMDIParent main = Start();
            // Setting SelectedPath directly makes the backup go into the test folder, as
            // POOrgData.mdb.
            Dialogs.Field<FolderBrowserDialog>(main, "BackupfolderBrowserDialog").SelectedPath = folder;
            string backup = Path.Combine(folder, "POOrgData.mdb");

            // Clicking dataRestoreToolStripMenuItem and answering Yes writes the backup file.
            Assert.Equal("The data has been backed up to '" + backup + "'.",
                Answer(() => Dialogs.Field<ToolStripMenuItem>(main, "dataRestoreToolStripMenuItem").PerformClick(), "Yes"));
            // The change made after the backup must be undone by the restore, which brings back
            // 'Bolt'.
            Sql("UPDATE ItemDetails SET ItemName = 'Nut'");
            Assert.Equal("The data has been restored from '" + backup + "'.",
                Answer(() => Dialogs.OnClick(Dialogs.Field<PictureBox>(main, "BackupRestoreLabel")), "No"));
            Assert.Equal("Bolt", Sql("SELECT ItemName FROM ItemDetails"));
            main.Dispose();
        }

        [Fact]
        public void A_changed_print_layout_is_what_the_next_print_reads()
        {
            PurchaseOrderMDIParent main = Start();
            Dialogs.OnClick(Dialogs.Field<PictureBox>(main, "LayoutDesignLabel"));
            // The layout page opens in main's Rightpanel, and Single requires that exactly one is
            // there.
            LayoutDesign page = main.Rightpanel.Controls.OfType<LayoutDesign>().Single();
            Dialogs.Find<ComboBox>(page, c => c.Name == "sLayout").SelectedItem = "Left2";
            Dialogs.Find<CheckBox>(page, c => c.Name == "sLogo").Checked = false;
            Fill(page, "sSoldToTitle", "BILL TO:");
            Assert.Equal("Printing layout has been successfully updated.", Click(page, "Save"));
            // "S" reads the sales layout values into MyFunctions' static fields.
            MyFunctions.Get_Print_Layout_Val("S");
            Assert.Equal("Left2", MyFunctions.PrintLayout);
            Assert.Equal(0, (int)MyFunctions.PrintLogo);
            // The logo flag drops to 0 after unchecking, while the business-name flag, left
            // untouched, stays 1.
            Assert.Equal(1, (int)MyFunctions.PrintBusinessName);
            Assert.Equal("BILL TO:", MyFunctions.ClientSoldToTitle);

            // The purchase values, with their PrintLayout flag (1 hides the remarks).
            Dialogs.Find<ComboBox>(page, c => c.Name == "KindcomboBox").SelectedIndex = 1;
            Assert.Null(Dialogs.Find<CheckBox>(page, c => c.Name == "SaleRemarks"));
            Dialogs.Find<CheckBox>(page, c => c.Name == "PurRemarks").Checked = true;
            Fill(page, "pShipToTitle", "SUPPLIER:");
            Click(page, "Save");
            MyFunctions.Get_Print_Layout_Val("P");
            // The purchase layout stays "Centered", unaffected by the sales choice "Left2".
            Assert.Equal("Centered", MyFunctions.PrintLayout);
            Assert.Equal("SUPPLIER:", MyFunctions.ClientShipToTitle);
            // The remarks flags live in PrintLayout, while the sales titles are kept in
            // PrintLayoutSales.
            Assert.Equal(1L, Sql("SELECT PurRemarks FROM PrintLayout"));
            Assert.Equal(0L, Sql("SELECT SaleRemarks FROM PrintLayout"));
            Assert.Equal("BILL TO:", Sql("SELECT sSoldToTitle FROM PrintLayoutSales"));
            main.Dispose();
        }

        [Fact]
        public void A_saved_security_option_asks_for_the_password_at_start()
        {
            PurchaseOrderMDIParent main = Start();
            Dialogs.Field<ToolStripMenuItem>(main, "SecurityOptiontoolStripMenuItem").PerformClick();
            LoginOptionForm page = main.Rightpanel.Controls.OfType<LoginOptionForm>().Single();
            Dialogs.Find<CheckBox>(page, c => c.Name == "LogincheckBox").Checked = true;
            Fill(page, "PasswordtextBox", "s3cret");
            // The confirm box is still empty, so the first save is refused.
            Assert.Equal("'Password' and 'Confirm Password' do not match.", Click(page, "Save"));
            Fill(page, "ConfirmPasswordtextBox", "s3cret");
            Click(page, "Save");
            main.Dispose();

            // A wrong password is refused and asked again; the right one lets the program start.
            string[] typed = { "wrong", "s3cret" };
            int n = 0;
            bool started = false;
            // Ask_Password is static and runs without the main window; at each password prompt the
            // next typed entry is entered, while dialogs without a PasswordtextBox, such as the
            // refusal box, just get OK. Two prompts, "wrong" and then "s3cret", leave n at 2 and
            // the method returns true.
            Dialogs.Run(() => started = LoginOptionForm.Ask_Password(), f =>
            {
                TextBox box = Dialogs.Find<TextBox>(f, c => c.Name == "PasswordtextBox");
                if (box != null)
                    box.Text = typed[n++];
                return Dialogs.Click(f, "OK");
            });
            Assert.True(started);
            Assert.Equal(2, n);
        }
    }
}
