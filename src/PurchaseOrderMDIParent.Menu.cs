/*
 * Runs the main window's menu items, side-panel picture labels and window events, mostly by
 * hosting child forms inside Rightpanel. Each hosting handler first closes and disposes any form
 * of the same type already in the panel, then creates a new one with TopLevel off, adds it to
 * Rightpanel and shows it maximized so that it fills the panel. The Add_New_ methods read the
 * Status column of FormNumbering before opening a detail form: 0 sends the user to CompanySetup, 1
 * opens the requested form, and a missing row or any other value opens nothing. Menu handlers call
 * one of the *_option_selected methods before the matching label-click helper, and most wrap their
 * work in try blocks that either show the exception message or discard it. Mouse handlers swap
 * label images among the plain, _m and _p resources to show hover and pressed states.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Web;

namespace TaldeVio
{
    public partial class PurchaseOrderMDIParent : Form
    {
        #region "Purchase Option Selected"
        //Generate purchase order
        private void PurchOrdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Purchase_option_selected always runs before the helper; if it throws,
            // PurchaseOrderLabelClick is skipped and only the exception message is shown, so no
            // exception reaches the WinForms message loop.
            try
            {
                Purchase_option_selected(sender, e);
                // PurchaseOrderLabelClick is the same helper reached from the side-panel label, so
                // the menu item and the label open the same screen.
                PurchaseOrderLabelClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Enter purchase delivery
        private void purchaseDeliveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same two-step order as the purchase order item, ending in the delivery helper
                // instead.
                Purchase_option_selected(sender, e);
                PurchaseDeliveryLabelClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Take purchase invoice
        private void purchaseInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Option step first, then the invoice helper; a failure in either step is reported
                // as a message box.
                Purchase_option_selected(sender, e);
                PurchaseInvoiceLabelClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //Make payment to vendor
        private void payToVendorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Option step first, then the vendor payment helper, under the same catch-and-show
                // rule.
                Purchase_option_selected(sender, e);
                PayToVendorLabelClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region "Explore Option Selected"
        //Sales Search
        private void SalesSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Explore_option_selected runs before the search helper here and in every Explore
                // handler below, so the option step is never skipped when a report or search
                // opens.
                Explore_option_selected(sender, e);
                SalesSearchLabelClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //PUrchase Search
        private void PurchaseSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same order as the sales search: the option step, then the purchase search
                // helper.
                Explore_option_selected(sender, e);
                PurchaseSearchLabelClick();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the quotes report inside Rightpanel, replacing any quotes report that is already
        /// open there.
        /// </summary>
        private void quoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                // Rightpanel is expected to hold only Form children: the foreach casts each
                // control to Form, so a non-Form child throws InvalidCastException, which the
                // catch below shows as a message.
                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is QuotesReport)
                    {
                        ch.Close();
                        // Disposing the old instance removes it from Rightpanel, which also raises
                        // Rightpanel_ControlRemoved.
                        ch.Dispose();
                    }
                }
                QuotesReport a = new QuotesReport();
                // TopLevel has to be false before a Form can be added to another control's
                // Controls collection; WinForms rejects a top-level form as a child control.
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                // Maximized inside the panel makes the embedded form fill Rightpanel's client area
                // instead of keeping its designed size.
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same close-then-recreate sequence as the quotes report, for DeliveryOrdersReport.
        /// </summary>
        private void deliveryOrderProformaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is DeliveryOrdersReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                DeliveryOrdersReport a = new DeliveryOrdersReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for InvoicesReport: old instance closed and disposed, new one
        /// embedded and maximized.
        /// </summary>
        private void invoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is InvoicesReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                InvoicesReport a = new InvoicesReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for RecieptReport.
        /// </summary>
        private void recieptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is RecieptReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                RecieptReport a = new RecieptReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for DepositReport.
        /// </summary>
        private void depositToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is DepositReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                DepositReport a = new DepositReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for PurchaseOrdersReport.
        /// </summary>
        private void purchaseOrderRptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is PurchaseOrdersReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                PurchaseOrdersReport a = new PurchaseOrdersReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for PurchaseDeliveryReport.
        /// </summary>
        private void purchaseDeliveryRptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is PurchaseDeliveryReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                PurchaseDeliveryReport a = new PurchaseDeliveryReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for PurchaseInvoicesReport.
        /// </summary>
        private void purchaseInvoiceRptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is PurchaseInvoicesReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                PurchaseInvoicesReport a = new PurchaseInvoicesReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same hosting sequence, for VendorPaymentsReport.
        /// </summary>
        private void PaymentsRptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is VendorPaymentsReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                VendorPaymentsReport a = new VendorPaymentsReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        /// <summary>
        /// Asks for confirmation before the main window closes, whether the close comes from the
        /// title bar, the Exit menu item or Application.Exit.
        /// </summary>
        private void PurchaseOrderMDIParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A YesNo box can only return Yes or No, so exactly one of the two branches below
                // runs.
                DialogResult result6 = MessageBox.Show("Do you really want to exit from 'Purchase Order Management Software'?",
                "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result6 == DialogResult.Yes)
                {
                    // The link opens only on Yes, before closing continues; if Open_Link throws,
                    // the catch shows the message and e.Cancel keeps its default of false, so the
                    // window still closes.
                    MyFunctions.Open_Link(MyFunctions.WEBSITE_1);
                    e.Cancel = false;
                }
                if (result6 == DialogResult.No)
                {
                    // Cancelling here keeps the window open; with No, Open_Link is never called.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Application.Exit raises FormClosing on the open forms, so this item still goes through
        /// the confirmation above, and a No answer there stops the exit.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            { Application.Exit(); }
            catch { }
        }
        
        #region "New Add: Client"
        //New clientAdd-on 1.0
        public void Add_New_Client()
        {
            // Opens the client form only after the company setup is marked done, read from the
            // first row of FormNumbering.
            try
            {
                // A new connection is opened on each call and closed before any form is shown, so
                // none is held while the user works in the opened form.
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Only the first row's Status is read; any further rows are ignored.
                string str = "SELECT Status FROM FormNumbering";
                OleDbCommand com = new OleDbCommand(str, conn);
                com.Connection = conn;
                OleDbDataReader dr = com.ExecuteReader();
                // Default for an empty table: with no row, st stays 2, neither branch below
                // matches, and the call ends with no form and no message.
                int st = 2; //if no record set status to 2-unknown
                if (dr.Read())
                {
                    // A DBNull Status makes Convert.ToInt32 throw InvalidCastException, which the
                    // catch shows as a message, and no form opens.
                    st = Convert.ToInt32(dr["Status"]);//set status accoring to status
                }
                // Reader and connection are closed before any UI work, so a slow dialog does not
                // keep the database open.
                dr.Close(); dr.Dispose();
                conn.Close(); conn.Dispose();

                // Example: Status 0 shows the notice and opens CompanySetup; Status 1 skips this
                // branch and opens ClientDetails; Status 2 or 5 opens nothing.
                if (st == 0)
                {
                    MessageBox.Show("Please fill 'Company and Accounting Details' form first!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Existing CompanySetup forms are looked up in mainobj.Rightpanel, while the
                    // new one is added to this form's Rightpanel below.
                    foreach (Form ch in mainobj.Rightpanel.Controls )
                    {
                        if (ch is CompanySetup)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    CompanySetup a = new CompanySetup();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }
                // A plain if rather than else-if; st holds one value, so at most one of the two
                // branches runs per call.
                if (st == 1)
                {
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is ClientDetails)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    // ClientDetails is embedded the same way as the report forms: TopLevel off,
                    // added to Rightpanel, then shown maximized.
                    ClientDetails a = new ClientDetails();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }

             }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Add_New_option_selected runs outside any try block here, so an exception from it is not
        /// caught in this handler; Add_New_Client handles its own exceptions.
        /// </summary>
        private void clientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add_New_option_selected(sender, e);
            Add_New_Client();
        }

        //New Vendor Add-on 2.0
        public void Add_New_Vendor()
        {
            // Same Status gate as Add_New_Client; only the form opened for status 1 differs,
            // VendorDetails.
            try
            {
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                string str = "SELECT Status FROM FormNumbering";
                OleDbCommand com = new OleDbCommand(str, conn);
                com.Connection = conn;
                OleDbDataReader dr = com.ExecuteReader();
                // No row keeps st at 2, so neither the setup notice nor the vendor form appears.
                int st = 2; //if no record set status to 2-unknown
                if (dr.Read())
                {
                    st = Convert.ToInt32(dr["Status"]);//set status accoring to status
                }
                dr.Close(); dr.Dispose();
                conn.Close(); conn.Dispose();

                if (st == 0)
                {
                    MessageBox.Show("Please fill 'Company and Accounting Details' form first!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is CompanySetup)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    CompanySetup a = new CompanySetup();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }
                if (st == 1)
                {
                    // Any open VendorDetails is closed and disposed before a new one is created,
                    // so repeated clicks replace the form rather than stack copies.
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is VendorDetails)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    VendorDetails a = new VendorDetails();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Option step first, then the vendor gate; as with the client item, only the second call
        /// is wrapped in a try block.
        /// </summary>
        private void vendorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Add_New_option_selected(sender, e);
            Add_New_Vendor();
        }

        //New Item Add-on 3.0
        public void Add_New_Item()
        {
            // Same Status gate again; status 1 opens ItemCardForm.
            try
            {
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                string str = "SELECT Status FROM FormNumbering";
                OleDbCommand com = new OleDbCommand(str, conn);
                com.Connection = conn;
                OleDbDataReader dr = com.ExecuteReader();
                int st = 2; //if no record set status to 2-unknown
                if (dr.Read())
                {
                    // Status is read once per click, so a change to FormNumbering between clicks
                    // is seen on the next click.
                    st = Convert.ToInt32(dr["Status"]);//set status accoring to status
                }
                dr.Close(); dr.Dispose();
                conn.Close(); conn.Dispose();

                if (st == 0)
                {
                    MessageBox.Show("Please fill 'Company and Accounting Details' form first!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is CompanySetup)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    CompanySetup a = new CompanySetup();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }
                if (st == 1)
                {
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is ItemCardForm)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    ItemCardForm a = new ItemCardForm();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        //New Bank add-on 4.0
        public void Add_New_Bank_Account()
        {
            // Same Status gate; status 1 opens BankAccounts with its list button flag set.
            try
            {
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                string str = "SELECT Status FROM FormNumbering";
                OleDbCommand com = new OleDbCommand(str, conn);
                com.Connection = conn;
                OleDbDataReader dr = com.ExecuteReader();
                int st = 2; //if no record set status to 2-unknown
                if (dr.Read())
                {
                    // Status values other than 0 and 1, including the default 2, fall through both
                    // branches below.
                    st = Convert.ToInt32(dr["Status"]);//set status accoring to status
                }
                dr.Close(); dr.Dispose();
                conn.Close(); conn.Dispose();

                if (st == 0)
                {
                    MessageBox.Show("Please fill 'Company and Accounting Details' form first!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is CompanySetup)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    CompanySetup a = new CompanySetup();
                    a.TopLevel = false;
                    Rightpanel.Controls.Add(a);
                    a.WindowState = FormWindowState.Maximized;
                    a.Show();
                }
                if (st == 1)
                {
                    foreach (Form ch in mainobj.Rightpanel.Controls)
                    {
                        if (ch is BankAccounts)
                        {
                            ch.Close();
                            ch.Dispose();
                        }
                    }
                    BankAccounts bank = new BankAccounts();
                    bank.TopLevel = false;
                    // show_bank_list_btn is set before Show, so the value is already in place when
                    // the form's Load event runs.
                    bank.show_bank_list_btn = true;
                    Rightpanel.Controls.Add(bank);
                    bank.WindowState = FormWindowState.Maximized;
                    bank.Show();
                }

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void itemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Option step first, then the item gate, following the client and vendor menu items.
            Add_New_option_selected(sender, e);
            Add_New_Item();
        }
     
        #endregion

        //New Bank Account Add-on-------2.0
        private void bankAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }  

        //Bank Deatails--------------3.0
        private void bankDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                 // Explore option step, then the bank list helper; a failure in either is shown as
                 // a message.
                 Explore_option_selected(sender, e);
                 BankListLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void AboutusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowDialog blocks until the dialog closes; any exception while opening it is
                // discarded without a message.
                AboutUs a = new AboutUs();
                a.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Opens LoginOptionForm in Rightpanel after the settings option step; errors here are
        /// discarded rather than shown.
        /// </summary>
        private void SecurityOptiontoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
               // Setting_option_selected runs inside the try, so its exceptions are discarded too.
               Setting_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is LoginOptionForm)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                LoginOptionForm f = new LoginOptionForm();
                f.TopLevel = false;
                Rightpanel.Controls.Add(f);
                f.WindowState = FormWindowState.Maximized;
                f.Show();
            }
            catch { }
        }

        private void Rightpanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Runs a full garbage collection every time a child leaves Rightpanel, including each
            // removal caused by the Dispose calls in the hosting handlers.
            try { GC.Collect(); }
            catch { }
        }

        private void Rightpanel_ControlAdded(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// Same hosting sequence for ShortcutKeys, but with no option step before it, and with
        /// errors discarded.
        /// </summary>
        private void ShortcutKeytoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is ShortcutKeys)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                ShortcutKeys a = new ShortcutKeys();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch { }
        }

        /// <summary>
        /// Explore option step followed by the ItemsReport hosting sequence; errors are discarded
        /// rather than shown, unlike the other Explore report handlers.
        /// </summary>
        private void itemReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);

                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is ItemsReport)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                ItemsReport a = new ItemsReport();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch { }
        }

        private void PurchaseOrderMDIParent_SizeChanged(object sender, EventArgs e)
        {
            // Any size change other than minimizing puts the window back to maximized; example:
            // restoring from Maximized to Normal raises SizeChanged and the form maximizes again.
            try
            { if (this.WindowState != FormWindowState.Minimized) { this.WindowState = FormWindowState.Maximized; } }
            catch { }
        }

        private void PurchaseOrderMDIParent_KeyDown(object sender,KeyEventArgs e)
        {
            try
            {
                // 112 is the key code of F1 (Keys.F1), so F1 opens the welcome help page.
                if (e.KeyValue == 112)
                {
                    MyFunctions.show_help_file("welcome.htm");
                }
            }
            catch { }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the same help page as F1, so the menu and the key give the same result.
                MyFunctions.show_help_file("welcome.htm");
            }
            catch { }
        }

        private void emailMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Modal dialog; the main window waits until it closes, and any exception is
                // discarded.
                EmailSendForm em = new EmailSendForm();
                em.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows the pressed image only for the left button; other buttons leave the image
        /// unchanged.
        /// </summary>
        private void Createlabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Createlabel.Image = Properties.Resources.sales_p;
            }
        }

        private void Createlabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // On left-button release, the hover image replaces the pressed one, since the
                // pointer is still over the label.
                Createlabel.Image = Properties.Resources.sales_m;
            }
        }

        private void Purchaselabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pressed image swap as the sales label, using the purchase resources.
                Purchaselabel.Image = Properties.Resources.purchase_p;
            }
        }

        private void Purchaselabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Left-button release returns the purchase label to its hover image.
                Purchaselabel.Image = Properties.Resources.purchase_m;
            }
        }

        private void Explorelabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Pressed image for the explore label; the resource names are used as they stand.
                Explorelabel.Image = Properties.Resources.exlpore_p;
            }
        }

        private void Explorelabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
               // Left-button release returns the explore label to its hover image.
               Explorelabel.Image = Properties.Resources.exlpore_m;
            }
        }

        private void Adminlabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Pressed image for the settings label on left-button press.
                Adminlabel.Image = Properties.Resources.settings_p; 
            }
        }

        private void Adminlabel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Left-button release returns the settings label to its hover image.
                Adminlabel.Image = Properties.Resources.settings_m;
            }
        }

        private void SecurityOptionLabel_Click_1(object sender, EventArgs e)
        {
            // The label reuses the menu handler, so both go through the same settings option step
            // and LoginOptionForm hosting.
            SecurityOptiontoolStripMenuItem_Click(sender, e);
        }

        private void toolsMenu_Click(object sender, EventArgs e)
        {
           
        }

        private void salesReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void viewMenu_Click(object sender, EventArgs e)
        {

        }

        private void puchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the second site link; any failure is discarded without a message.
                MyFunctions.Open_Link(MyFunctions.WEBSITE_2);
            }
            catch { }
        }

        private void SubOptionPanel_Paint(object sender, PaintEventArgs e)
        {
           
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
           
        }

        private void Search_Records_Click(object sender, EventArgs e)
        {
            // The image returns to its plain state before the form opens, so the click ends the
            // pressed look even if hosting then fails.
            Search_Records.Image = Properties.Resources.search;
            try
            {
                // Same close-then-recreate hosting as the report handlers, with no option step
                // before it.
                foreach (Form ch in Rightpanel.Controls)
                {
                    if (ch is Forms.Search_Record.Search_Records)
                    {
                        ch.Close();
                        ch.Dispose();
                    }
                }
                Forms.Search_Record.Search_Records a = new Forms.Search_Record.Search_Records();
                a.TopLevel = false;
                Rightpanel.Controls.Add(a);
                a.WindowState = FormWindowState.Maximized;
                a.Show();
            }
            catch (Exception ex) {MessageBox.Show(ex.Message);}
        }

        private void Search_Records_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image on left-button press; MouseMove replaces it with the hover image as
            // soon as the pointer moves again.
            if (e.Button == MouseButtons.Left)
            {
                Search_Records.Image = Properties.Resources.search_p;
            }
        }

        private void Search_Records_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control restores the plain image, so the hover image does not stay
            // behind once the pointer is gone.
            Search_Records.Image = Properties.Resources.search;
        }

        private void Search_Records_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image on every mouse move over the control, so moving while pressed also swaps
            // the pressed image back to hover.
            Search_Records.Image = Properties.Resources.search_m;
        }

        private void Search_Records_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        private void all_reports_Click(object sender, EventArgs e)
        {
            // Plain image first, then ReportsLabelClick; a failure in the helper is shown as a
            // message and the image stays plain.
            all_reports.Image = Properties.Resources.record;
            try
            {
                ReportsLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void all_reports_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Pressed image for the reports control, left button only.
                all_reports.Image = Properties.Resources.record_p;
            }
        }

        private void all_reports_MouseLeave(object sender, EventArgs e)
        {
            // Restores the plain reports image when the pointer leaves.
            all_reports.Image = Properties.Resources.record;
        }

        private void all_reports_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image on each move, in the same way as the search control.
            all_reports.Image = Properties.Resources.record_m;
        }

        private void all_reports_MouseUp(object sender, MouseEventArgs e)
        {
            
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void CompanySetupLabel_Click_1(object sender, EventArgs e)
        {
            // The label and the menu item go through the same handler, so both open the same setup
            // screen.
            CompanySetupToolStripMenuItem_Click(sender, e);
        }

        private void Add_New_Label_Click(object sender, EventArgs e)
        {
            // Calls Add_New_Opt_Selected, which is a different method from the
            // Add_New_option_selected used by the menu items.
            Add_New_Opt_Selected();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            
        }

        private void AddClientLabel_Click(object sender, EventArgs e)
        {
            // The label calls Add_New_Client directly, without the Add_New_option_selected step
            // that the menu item runs first.
            Add_New_Client();
        }

        private void AddVenderLabel_Click(object sender, EventArgs e)
        {
            // Direct call to the vendor gate, with no option step before it.
            Add_New_Vendor();
        }

        private void AddItemLabel_Click(object sender, EventArgs e)
        {
            // Direct call to the item gate, with no option step before it.
            Add_New_Item();
        }

        private void AddBankAccount_Click(object sender, EventArgs e)
        {
            // The bank account label is the caller of Add_New_Bank_Account in this file.
            Add_New_Bank_Account();
        }

        private void AddClientLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // SizeMode is set to Normal at each swap, so each image is drawn at its own size from
            // the top-left corner and is not stretched.
            AddClientLabel.SizeMode = PictureBoxSizeMode.Normal;
            AddClientLabel.Image = Properties.Resources.client_m;
        }

        private void AddClientLabel_MouseLeave(object sender, EventArgs e)
        {
            AddClientLabel.SizeMode = PictureBoxSizeMode.Normal;
            // Leaving restores the plain client image, ending the hover or pressed look.
            AddClientLabel.Image = Properties.Resources.client;
        }

        private void AddClientLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image on left-button press only; the next MouseMove swaps it to the hover
            // image.
            if (e.Button == MouseButtons.Left)
            {
                AddClientLabel.SizeMode = PictureBoxSizeMode.Normal;
                AddClientLabel.Image = Properties.Resources.client_p;
            }
        }

        private void AddVenderLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover swap as the client label, using the vendor resources.
            AddVenderLabel.SizeMode = PictureBoxSizeMode.Normal;
            AddVenderLabel.Image = Properties.Resources.vendor_m;
        }

        private void AddVenderLabel_MouseLeave(object sender, EventArgs e)
        {
            AddVenderLabel.SizeMode = PictureBoxSizeMode.Normal;
            // Leaving restores the plain vendor image.
            AddVenderLabel.Image = Properties.Resources.vendor;
        }

        private void AddVenderLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Pressed vendor image, left button only.
                AddVenderLabel.SizeMode = PictureBoxSizeMode.Normal;
                AddVenderLabel.Image = Properties.Resources.vendor_p;
            }
        }

        private void AddItemLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image for the item label, drawn at its own size.
            AddItemLabel.SizeMode = PictureBoxSizeMode.Normal;
            AddItemLabel.Image = Properties.Resources.item_m;
        }

        private void AddItemLabel_MouseLeave(object sender, EventArgs e)
        {
            AddItemLabel.SizeMode = PictureBoxSizeMode.Normal;
            // Leaving restores the plain item image.
            AddItemLabel.Image = Properties.Resources.item;
        }

        private void AddItemLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Pressed item image, left button only.
                AddItemLabel.SizeMode = PictureBoxSizeMode.Normal;
                AddItemLabel.Image = Properties.Resources.item_p;
            }
        }

        private void AddBankAccount_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover image for the bank account label, with the same SizeMode setting as the other
            // add labels.
            AddBankAccount.SizeMode = PictureBoxSizeMode.Normal;
            AddBankAccount.Image = Properties.Resources.bank_m;
        }

        private void AddBankAccount_MouseLeave(object sender, EventArgs e)
        {
            AddBankAccount.SizeMode = PictureBoxSizeMode.Normal;
            // Leaving restores the plain bank image.
            AddBankAccount.Image = Properties.Resources.bank;
        }

    }
}
