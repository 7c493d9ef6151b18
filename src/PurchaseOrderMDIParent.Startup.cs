/*
 * Runs the main window's navigation: a left panel of image buttons grouped by section, and pages
 * that open inside Rightpanel. The constructor creates the section PictureBoxes once and wires the
 * sales, add-new and settings handlers. Each section builder here then sets the shared
 * OptionMenuLabel image, styles its buttons with Set_Section_Button and refills CreateTableLayout.
 * Most menu handlers switch the left panel to a section first and then open the page, so the panel
 * and the page match. Open_For_Vendor chains the vendor page to a new purchase document, and
 * Backup_Restore copies the database file to or from a chosen folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class PurchaseOrderMDIParent : Form
    {
        /// <summary>
        /// Filled from ConectionString in the Load handler, so it stays empty until the form has
        /// loaded.
        /// </summary>
        public string connectionString = "";
        // Section buttons that the section builders place in CreateTableLayout.
        private PictureBox SalesSearchLabel, PurchaseSearchLabel, ReportsLabel, ClientListLabel, VendorsListLabel, InventoryListLabel, BankListLabel;
        private PictureBox PurchaseOrderLabel, PurchaseDeliveryLabel, PurchaseInvoiceLabel, PayToVendorLabel;
        private PictureBox QuoteLabel, ProformaLabel, InvoiceLabel, RecieptLabel, DepositLabel;
        private PictureBox AddClientLabel, AddVenderLabel, AddItemLabel, AddBankAccount;

        public PurchaseOrderMDIParent()
        {
            // InitializeComponent must run first because it creates Rightpanel and the settings
            // buttons used below, and ControlAdded is hooked before any page can be opened.
            InitializeComponent();
            mainobj = this;
            // A page shown in Rightpanel comes first in its Controls, as in .NET, where the pages
            // take Parent.Controls[0] for the page in front; Mono leaves it last.
            Rightpanel.ControlAdded += delegate (object sender, ControlEventArgs e) { e.Control.BringToFront(); };
            // The buttons are created only here and reused. The section builders restyle and
            // re-add them, so handlers wired once stay attached across section switches.
            SalesSearchLabel = new PictureBox();
            PurchaseSearchLabel = new PictureBox();
            ReportsLabel = new PictureBox();
            ClientListLabel = new PictureBox();
            VendorsListLabel = new PictureBox();
            InventoryListLabel = new PictureBox();
            BankListLabel = new PictureBox();
            PurchaseOrderLabel = new PictureBox();
            PurchaseDeliveryLabel = new PictureBox();
            PurchaseInvoiceLabel = new PictureBox();
            PayToVendorLabel = new PictureBox();
            QuoteLabel = new PictureBox();
            ProformaLabel = new PictureBox();
            InvoiceLabel = new PictureBox();
            RecieptLabel = new PictureBox();
            DepositLabel = new PictureBox();
            AddClientLabel = new PictureBox();
            AddVenderLabel = new PictureBox();
            AddItemLabel = new PictureBox();
            AddBankAccount = new PictureBox();

            // The sales, add-new and settings buttons keep their handlers for the form's life, so
            // they are wired once here.
            QuoteLabel.Click += new EventHandler(this.QuoteLabel_Click);
            ProformaLabel.Click += new EventHandler(this.ProformaLabel_Click);
            InvoiceLabel.Click += new EventHandler(this.InvoiceLabel_Click);
            RecieptLabel.Click += new EventHandler(this.RecieptLabel_Click);
            DepositLabel.Click += new EventHandler(this.DepositLabel_Click);
            QuoteLabel.MouseMove += new MouseEventHandler(this.QuoteLabel_MouseMove);
            QuoteLabel.MouseLeave += new EventHandler(this.QuoteLabel_MouseLeave);
            QuoteLabel.MouseDown += new MouseEventHandler(this.QuoteLabel_MouseDown);
            ProformaLabel.MouseMove += new MouseEventHandler(this.ProformaLabel_MouseMove);
            ProformaLabel.MouseLeave += new EventHandler(this.ProformaLabel_MouseLeave);
            ProformaLabel.MouseDown += new MouseEventHandler(this.ProformaLabel_MouseDown);
            InvoiceLabel.MouseMove += new MouseEventHandler(this.InvoiceLabel_MouseMove);
            InvoiceLabel.MouseLeave += new EventHandler(this.InvoiceLabel_MouseLeave);
            InvoiceLabel.MouseDown += new MouseEventHandler(this.InvoiceLabel_MouseDown);
            RecieptLabel.MouseMove += new MouseEventHandler(this.RecieptLabel_MouseMove);
            RecieptLabel.MouseLeave += new EventHandler(this.RecieptLabel_MouseLeave);
            RecieptLabel.MouseDown += new MouseEventHandler(this.RecieptLabel_MouseDown);
            DepositLabel.MouseMove += new MouseEventHandler(this.DepositLabel_MouseMove);
            DepositLabel.MouseLeave += new EventHandler(this.DepositLabel_MouseLeave);
            DepositLabel.MouseDown += new MouseEventHandler(this.DepositLabel_MouseDown);

            // The add-new buttons get the same click, hover and press set as the sales buttons.
            AddClientLabel.Click += new EventHandler(this.AddClientLabel_Click);
            AddVenderLabel.Click += new EventHandler(this.AddVenderLabel_Click);
            AddItemLabel.Click += new EventHandler(this.AddItemLabel_Click);
            AddBankAccount.Click += new EventHandler(this.AddBankAccount_Click);
            AddClientLabel.MouseMove += new MouseEventHandler(this.AddClientLabel_MouseMove);
            AddClientLabel.MouseLeave += new EventHandler(this.AddClientLabel_MouseLeave);
            AddClientLabel.MouseDown += new MouseEventHandler(this.AddClientLabel_MouseDown);
            AddVenderLabel.MouseMove += new MouseEventHandler(this.AddVenderLabel_MouseMove);
            AddVenderLabel.MouseLeave += new EventHandler(this.AddVenderLabel_MouseLeave);
            AddVenderLabel.MouseDown += new MouseEventHandler(this.AddVenderLabel_MouseDown);
            AddItemLabel.MouseMove += new MouseEventHandler(this.AddItemLabel_MouseMove);
            AddItemLabel.MouseLeave += new EventHandler(this.AddItemLabel_MouseLeave);
            AddItemLabel.MouseDown += new MouseEventHandler(this.AddItemLabel_MouseDown);
            AddBankAccount.MouseMove += new MouseEventHandler(this.AddBankAccount_MouseMove);
            AddBankAccount.MouseLeave += new EventHandler(this.AddBankAccount_MouseLeave);
            AddBankAccount.MouseDown += new MouseEventHandler(this.AddBankAccount_MouseDown);

            // The settings buttons are not created in this constructor; only their hover and press
            // handlers are added here.
            CompanySetupLabel.MouseMove += new MouseEventHandler(this.CompanySetupLabel_MouseMove);
            CompanySetupLabel.MouseLeave += new EventHandler(this.CompanySetupLabel_MouseLeave);
            CompanySetupLabel.MouseDown += new MouseEventHandler(this.CompanySetupLabel_MouseDown);
            SecurityOptionLabel.MouseMove += new MouseEventHandler(this.SecurityOptionLabel_MouseMove);
            SecurityOptionLabel.MouseLeave += new EventHandler(this.SecurityOptionLabel_MouseLeave);
            SecurityOptionLabel.MouseDown += new MouseEventHandler(this.SecurityOptionLabel_MouseDown);
            BackupRestoreLabel.MouseMove += new MouseEventHandler(this.BackupRestoreLabel_MouseMove);
            BackupRestoreLabel.MouseLeave += new EventHandler(this.BackupRestoreLabel_MouseLeave);
            BackupRestoreLabel.MouseDown += new MouseEventHandler(this.BackupRestoreLabel_MouseDown);
            LayoutDesignLabel.MouseMove += new MouseEventHandler(this.LayoutDesignLabel_MouseMove);
            LayoutDesignLabel.MouseLeave += new EventHandler(this.LayoutDesignLabel_MouseLeave);
            LayoutDesignLabel.MouseDown += new MouseEventHandler(this.LayoutDesignLabel_MouseDown);
        }

        private void PurchaseOrderMDIParent_Load(object sender, EventArgs e)
        {
            try
            {
                // If reading the connection string throws, OnLoadAdminOption is skipped and only
                // the message is shown.
                connectionString = new ConectionString().ConnString();
                OnLoadAdminOption();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void PurchaseOrderMDIParent_Resize(object sender, EventArgs e)
        {
        }

        #region Sections
        /// <summary>
        /// Removes all section buttons from the left panel without disposing them, because the
        /// section builders add them again.
        /// </summary>
        private void REmove_All_Left_Label_Control()
        {
            // Clearing also removes OptionMenuLabel, which is why every builder adds it back at
            // row 0.
            CreateTableLayout.Controls.Clear();
        }

        /// <summary>
        /// Gives a section button the base image and the sizing of the other section buttons.
        /// </summary>
        private void Set_Section_Button(PictureBox p, System.Drawing.Image image)
        {
            // With zero margin and Fill docking the button takes its whole table cell. Normal size
            // mode draws the image at its own size from the top left and clips any overflow.
            p.Margin = new Padding(0);
            p.Dock = DockStyle.Fill;
            p.SizeMode = PictureBoxSizeMode.Normal;
            p.Image = image;
            p.Cursor = Cursors.Hand;
        }

        //Sales section
        private void Createlabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Layout is suspended while the panel is emptied and refilled. ResumeLayout(false)
                // does not force an immediate layout pass.
                this.SuspendLayout();
                OptionMenuLabel.Image = Properties.Resources.sales3;
                Set_Section_Button(QuoteLabel, Properties.Resources.quote);
                Set_Section_Button(ProformaLabel, Properties.Resources.delivery_order);
                Set_Section_Button(InvoiceLabel, Properties.Resources.invoice);
                Set_Section_Button(RecieptLabel, Properties.Resources.receipt);
                Set_Section_Button(DepositLabel, Properties.Resources.deposit);
                // Clearing and re-adding keeps the rows fixed: row 0 holds the section title image
                // and rows 1 to 5 the five sales buttons.
                REmove_All_Left_Label_Control();
                CreateTableLayout.Controls.Add(OptionMenuLabel, 0, 0);
                CreateTableLayout.Controls.Add(QuoteLabel, 0, 1);
                CreateTableLayout.Controls.Add(ProformaLabel, 0, 2);
                CreateTableLayout.Controls.Add(InvoiceLabel, 0, 3);
                CreateTableLayout.Controls.Add(RecieptLabel, 0, 4);
                CreateTableLayout.Controls.Add(DepositLabel, 0, 5);
                this.ResumeLayout(false);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        //Add New section
        private void Add_New_Opt_Selected()
        {
            try
            {
                this.SuspendLayout();
                OptionMenuLabel.Image = Properties.Resources.Add3;
                Set_Section_Button(AddClientLabel, Properties.Resources.client);
                Set_Section_Button(AddVenderLabel, Properties.Resources.vendor);
                Set_Section_Button(AddItemLabel, Properties.Resources.item);
                Set_Section_Button(AddBankAccount, Properties.Resources.bank);
                // Same pattern as the sales section, with the four add-new buttons in rows 1 to 4
                // under the title in row 0.
                REmove_All_Left_Label_Control();
                CreateTableLayout.Controls.Add(OptionMenuLabel, 0, 0);
                CreateTableLayout.Controls.Add(AddClientLabel, 0, 1);
                CreateTableLayout.Controls.Add(AddVenderLabel, 0, 2);
                CreateTableLayout.Controls.Add(AddItemLabel, 0, 3);
                CreateTableLayout.Controls.Add(AddBankAccount, 0, 4);
                this.ResumeLayout(false);
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        //Settings section, as the designer first shows it
        private void OnLoadAdminOption()
        {
            // Unlike the other builders it has no try/catch, so exceptions reach the caller; the
            // Load handler catches them and shows their message.
            this.SuspendLayout();
            OptionMenuLabel.Image = Properties.Resources.settings3;
            // These are the designer's settings buttons, restyled the same way as the buttons
            // created in the constructor.
            Set_Section_Button(CompanySetupLabel, Properties.Resources.company_setup);
            Set_Section_Button(SecurityOptionLabel, Properties.Resources.security_option);
            Set_Section_Button(BackupRestoreLabel, Properties.Resources.backup_restore);
            Set_Section_Button(LayoutDesignLabel, Properties.Resources.printing_layout);
            REmove_All_Left_Label_Control();
            CreateTableLayout.Controls.Add(OptionMenuLabel, 0, 0);
            CreateTableLayout.Controls.Add(CompanySetupLabel, 0, 1);
            CreateTableLayout.Controls.Add(SecurityOptionLabel, 0, 2);
            CreateTableLayout.Controls.Add(BackupRestoreLabel, 0, 3);
            CreateTableLayout.Controls.Add(LayoutDesignLabel, 0, 4);
            this.ResumeLayout(false);
        }

        private void Explore_option_selected(object sender, EventArgs e)
        {
            // These four let a menu handler switch the left panel before it opens a page. Three
            // forward to the named click handlers, and the add-new one calls its builder directly.
            Explorelabel_Click(sender, e);
        }

        private void Purchase_option_selected(object sender, EventArgs e)
        {
            Purchaselabel_Click(sender, e);
        }

        private void Add_New_option_selected(object sender, EventArgs e)
        {
            Add_New_Opt_Selected();
        }

        private void Setting_option_selected(object sender, EventArgs e)
        {
            Adminlabel_Click(sender, e);
        }
        #endregion

        #region Pages
        /// <summary>
        /// Opens a page in Rightpanel as the menu handlers do: any earlier page of its type is
        /// closed first, so at most one of each stays.
        /// </summary>
        private void Open_Page(Form a)
        {
            // Every control in Rightpanel has to be a Form, because the loop casts each one to
            // Form.
            foreach (Form ch in Rightpanel.Controls)
            {
                // Matching is on the exact runtime type, so pages of different types stay open
                // side by side, and a new page replaces only its own kind.
                if (ch.GetType() == a.GetType())
                {
                    ch.Close();
                    ch.Dispose();
                }
            }
            // A form has to stop being top-level before Controls.Add accepts it as a child, so
            // this line must come before the add.
            a.TopLevel = false;
            Rightpanel.Controls.Add(a);
            // Maximized makes the page fill Rightpanel. The ControlAdded handler has already
            // brought it to the front by the time Show runs.
            a.WindowState = FormWindowState.Maximized;
            a.Show();
        }

        private void SalesSearchLabelClick()
        {
            Open_Page(new Forms.Search_Record.Search_Records());
        }

        private void PurchaseSearchLabelClick()
        {
            // Same page type as the sales search, only with FirstDocument set to 3. Open_Page
            // compares types, so opening either search closes the other.
            Open_Page(new Forms.Search_Record.Search_Records { FirstDocument = 3 });
        }

        // The reports are reached through the Reports menu.
        private void ReportsLabelClick()
        {
            // Opens the Reports drop-down instead of a page, so Rightpanel is left as it is.
            reportToolStripMenuItem.ShowDropDown();
        }

        public void ClientListLabelClick()
        {
            Open_Page(new ClientDetails());
        }

        public void VendorsListLabelClick()
        {
            Open_Page(new VendorDetails());
        }

        public void InventoryListLabelClick()
        {
            Open_Page(new ItemListForm());
        }

        public void BankListLabelClick()
        {
            BankAccounts bank = new BankAccounts();
            // The flag is set before Open_Page calls Show, so it is in place when the page loads.
            bank.show_bank_list_btn = true;
            Open_Page(bank);
        }

        // The new documents and payments (the section labels and the menu items call these).
        private void QuoteLabelClick() { Open_Page(new SelectedQuoteForm()); }
        private void ProformaLabelClick() { Open_Page(new SelectedDeliveryProforma()); }
        private void InvoiceLabelClick() { Open_Page(new SelectedInvoiceForm()); }
        private void RecieptLabelClick() { Open_Page(new NewReciept()); }
        private void DepositLabelClick() { Open_Page(new NewDeposit()); }
        private void PurchaseOrderLabelClick()
        {
            // The lambda delays creating the document until a vendor is picked, and sets
            // SelectedVendorCode from the double-clicked row.
            Open_For_Vendor(code => new SelectedPurchaseOrder { SelectedVendorCode = code });
        }

        private void PurchaseDeliveryLabelClick()
        {
            Open_For_Vendor(code => new SelectedPurchaseDelivery { SelectedVendorCode = code });
        }

        private void PurchaseInvoiceLabelClick()
        {
            Open_For_Vendor(code => new SelectedPurchaseInvoice { SelectedVendorCode = code });
        }

        /// <summary>
        /// A new purchase document is for a vendor chosen on the vendor page: a double-click on a
        /// vendor in its list opens the document for that vendor in its place.
        /// </summary>
        private void Open_For_Vendor(Func<string, Form> document)
        {
            // The vendor page is shown first; the new document replaces it only after a vendor is
            // double-clicked.
            VendorDetails vendors = new VendorDetails();
            Open_Page(vendors);
            // The grid is taken as the first DataGridView among the children of the page's first
            // control. This depends on VendorDetails keeping that layout, and First throws if no
            // grid is there.
            DataGridView list = vendors.Controls[0].Controls.OfType<DataGridView>().First();
            // Each vendor page gets its own handler bound to the factory of the button that opened
            // it. For example, the purchase invoice button makes a double-click open
            // SelectedPurchaseInvoice for that vendor.
            list.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0)
                {
                    // Cell 0 of the clicked row is read as the vendor code.
                    string code = list.Rows[e.RowIndex].Cells[0].Value.ToString();
                    // The list's own event must end before its page closes.
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        // The vendor page closes before the document opens, so the document takes
                        // its place in Rightpanel.
                        vendors.Close();
                        Open_Page(document(code));
                    }));
                }
            };
        }

        private void PayToVendorLabelClick() { Open_Page(new PayToVendor()); }
        #endregion

        #region Menu handlers
        private void newQuoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The left panel switches to the sales section before the page opens, so both
                // match; the other new-document menu handlers below follow the same order.
                Createlabel_Click(sender, e);
                QuoteLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void newDeliveryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Createlabel_Click(sender, e);
                ProformaLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void newInvoiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Createlabel_Click(sender, e);
                InvoiceLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void newRecieptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Createlabel_Click(sender, e);
                RecieptLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void newDepositToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Createlabel_Click(sender, e);
                DepositLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void ExploreSalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SalesSearchToolStripMenuItem_Click(sender, e);
        }

        private void ExplorePurchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PurchaseSearchToolStripMenuItem_Click(sender, e);
        }

        private void ExploreReportsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches the left panel to the explore section and then drops down the Reports
                // menu.
                Explore_option_selected(sender, e);
                ReportsLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void ExploreClientToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);
                ClientListLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void EplorevendorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);
                VendorsListLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void ExploreinventoryListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Explore_option_selected(sender, e);
                InventoryListLabelClick();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void CompanySetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Settings section first, then the page, in the same order as the new-document
                // handlers.
                Setting_option_selected(sender, e);
                Open_Page(new CompanySetup());
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        private void dataRestoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Setting_option_selected(sender, e);
            // Backup_Restore catches its own errors, so only the section switch runs outside a
            // try.
            Backup_Restore();
        }

        private void layoutDesignToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Setting_option_selected(sender, e);
                Open_Page(new LayoutDesign());
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Copies the database file to a folder chosen in BackupfolderBrowserDialog (backup), or
        /// the copy in a chosen folder back over it (restore).
        /// </summary>
        private void Backup_Restore()
        {
            try
            {
                DialogResult choice = MessageBox.Show("Yes: back up the data to a folder.\nNo: restore the data from a backup folder.",
                    "Backup / Restore", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel stops before the folder dialog. For Yes or No the folder dialog opens,
                // and dismissing it also stops, so nothing is copied unless a folder is chosen.
                if (choice == DialogResult.Cancel || BackupfolderBrowserDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The live file sits under the user's application data folder. The backup keeps
                // the same file name, so a chosen folder X gives X\POOrgData.mdb.
                string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PO Management", "POOrgData.mdb");
                string backup = Path.Combine(BackupfolderBrowserDialog.SelectedPath, "POOrgData.mdb");
                if (choice == DialogResult.Yes)
                {
                    // The overwrite flag is true, so an earlier backup in the same folder is
                    // replaced.
                    File.Copy(data, backup, true);
                    MessageBox.Show("The data has been backed up to '" + backup + "'.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (!File.Exists(backup))
                {
                    // A restore first checks that the folder holds the file, so the live database
                    // stays untouched when no backup is there.
                    MessageBox.Show("'" + backup + "' does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The live database file is overwritten in place; any IO error is shown by the
                    // catch below.
                    File.Copy(backup, data, true);
                    MessageBox.Show("The data has been restored from '" + backup + "'.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }
        #endregion

        #region Section button handlers
        /// <summary>
        /// Section button clicks go to the same ...Click methods the menu handlers call, so a
        /// button and its menu item open the same page.
        /// </summary>
        private void SalesSearchLabel_Click(object sender, EventArgs e) { SalesSearchLabelClick(); }
        private void PurchaseSearchLabel_Click(object sender, EventArgs e) { PurchaseSearchLabelClick(); }
        private void ReportsLabel_Click(object sender, EventArgs e) { ReportsLabelClick(); }
        private void ClientListLabel_Click(object sender, EventArgs e) { ClientListLabelClick(); }
        private void VendorsListLabel_Click(object sender, EventArgs e) { VendorsListLabelClick(); }
        private void InventoryListLabel_Click(object sender, EventArgs e) { InventoryListLabelClick(); }
        private void BankListLabel_Click(object sender, EventArgs e) { BankListLabelClick(); }
        private void PurchaseOrderLabel_Click(object sender, EventArgs e) { PurchaseOrderLabelClick(); }
        private void PurchaseDeliveryLabel_Click(object sender, EventArgs e) { PurchaseDeliveryLabelClick(); }
        private void PurchaseInvoiceLabel_Click(object sender, EventArgs e) { PurchaseInvoiceLabelClick(); }
        private void PayToVendorLabel_Click(object sender, EventArgs e) { PayToVendorLabelClick(); }
        private void QuoteLabel_Click(object sender, EventArgs e) { QuoteLabelClick(); }
        private void ProformaLabel_Click(object sender, EventArgs e) { ProformaLabelClick(); }
        private void InvoiceLabel_Click(object sender, EventArgs e) { InvoiceLabelClick(); }
        private void RecieptLabel_Click(object sender, EventArgs e) { RecieptLabelClick(); }
        private void DepositLabel_Click(object sender, EventArgs e) { DepositLabelClick(); }
        #endregion

        #region Hover and press images
        /// <summary>
        /// Hover shows the _m image and leaving restores the base image, which matches the image
        /// the designer or builder gave the button.
        /// </summary>
        private void Createlabel_MouseMove(object sender, MouseEventArgs e) { Createlabel.Image = Properties.Resources.sales_m; }
        private void Createlabel_MouseLeave(object sender, EventArgs e) { Createlabel.Image = Properties.Resources.sales; }
        private void Purchaselabel_MouseMove(object sender, MouseEventArgs e) { Purchaselabel.Image = Properties.Resources.purchase_m; }
        private void Purchaselabel_MouseLeave(object sender, EventArgs e) { Purchaselabel.Image = Properties.Resources.purchase; }
        private void Explorelabel_MouseMove(object sender, MouseEventArgs e) { Explorelabel.Image = Properties.Resources.exlpore_m; }
        private void Explorelabel_MouseLeave(object sender, EventArgs e) { Explorelabel.Image = Properties.Resources.exlpore; }
        private void Adminlabel_MouseMove(object sender, MouseEventArgs e) { Adminlabel.Image = Properties.Resources.settings_m; }
        private void Adminlabel_MouseLeave(object sender, EventArgs e) { Adminlabel.Image = Properties.Resources.settings; }

        private void PurchaseDeliveryLabel_MouseLeave(object sender, EventArgs e) { PurchaseDeliveryLabel.Image = Properties.Resources.purchase_delivery; }
        private void PurchaseInvoiceLabel_MouseMove(object sender, MouseEventArgs e) { PurchaseInvoiceLabel.Image = Properties.Resources.purchase_invoice_m; }
        private void PurchaseInvoiceLabel_MouseLeave(object sender, EventArgs e) { PurchaseInvoiceLabel.Image = Properties.Resources.purchase_invoice; }
        private void PayToVendorLabel_MouseMove(object sender, MouseEventArgs e) { PayToVendorLabel.Image = Properties.Resources.vendor_payments_m; }
        private void PayToVendorLabel_MouseLeave(object sender, EventArgs e) { PayToVendorLabel.Image = Properties.Resources.vendor_payments; }

        private void PurchaseOrderLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press shows the pressed (_p) image; right or middle presses keep the
            // current image.
            if (e.Button == MouseButtons.Left) { PurchaseOrderLabel.Image = Properties.Resources.purchase_order_p; }
        }

        private void PurchaseDeliveryLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { PurchaseDeliveryLabel.Image = Properties.Resources.purchase_delivery_p; }
        }

        private void PurchaseInvoiceLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { PurchaseInvoiceLabel.Image = Properties.Resources.purchase_invoice_p; }
        }

        private void PayToVendorLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { PayToVendorLabel.Image = Properties.Resources.vendor_payments_p; }
        }
        #endregion
    }
}
