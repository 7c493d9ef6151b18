using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class PurchaseOrderMDIParent : Form
    {
        /// <summary>
        /// Builds menus and sidebar; side rows: 6×37 = 222, 2×37 = 74.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrderMDIParent));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newQuoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newDeliveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newRecieptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newDepositToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.PurchOrdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseDeliveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payToVendorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExploreSalesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExplorePurchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExploreReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExploreClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EplorevendorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExploreinventoryListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.bankDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SalesSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PurchaseSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deliveryOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recieptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.depositsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseDeliveryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseInvoicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.paymentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vendorListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankAccountListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CompanySetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SecurityOptiontoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.dataRestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.layoutDesignToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
 
            this.mailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ShortcutKeytoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.puchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel_main_menu = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.Purchaselabel = new System.Windows.Forms.PictureBox();
            this.Createlabel = new System.Windows.Forms.PictureBox();
            this.Explorelabel = new System.Windows.Forms.PictureBox();
            this.Add_New_Label = new System.Windows.Forms.PictureBox();
            this.Adminlabel = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_btm_src_rep = new System.Windows.Forms.TableLayoutPanel();
            this.Search_Records = new System.Windows.Forms.PictureBox();
            this.all_reports = new System.Windows.Forms.PictureBox();
            this.Rightpanel = new System.Windows.Forms.Panel();
            this.BackupfolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.CreateTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.OptionMenuLabel = new System.Windows.Forms.PictureBox();
            this.CompanySetupLabel = new System.Windows.Forms.PictureBox();
            this.SecurityOptionLabel = new System.Windows.Forms.PictureBox();
            this.BackupRestoreLabel = new System.Windows.Forms.PictureBox();
            this.LayoutDesignLabel = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_MENU = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_FULL_SCREEN = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip.SuspendLayout();
            this.tableLayoutPanel_main_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchaselabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Createlabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Explorelabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Add_New_Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adminlabel)).BeginInit();
            this.tableLayoutPanel_btm_src_rep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Search_Records)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.all_reports)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.CreateTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OptionMenuLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanySetupLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecurityOptionLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupRestoreLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutDesignLabel)).BeginInit();
            
            this.tableLayoutPanel_MENU.SuspendLayout();
            this.tableLayoutPanel_FULL_SCREEN.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.fileMenu,
            this.toolsMenu,
            this.editMenu,
            this.helpMenu,
            this.reportToolStripMenuItem,
            this.viewMenu,
       
            this.mailToolStripMenuItem,
            this.helpToolStripMenuItem1,
            this.puchaseToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip.Size = new System.Drawing.Size(1022, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            this.menuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clientToolStripMenuItem,
            this.vendorToolStripMenuItem,
            this.itemToolStripMenuItem,
            this.bankAccountToolStripMenuItem,
            this.toolStripSeparator6,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(43, 20);
            this.toolStripMenuItem1.Text = "New";
            // 
            // clientToolStripMenuItem
            // 
            this.clientToolStripMenuItem.Name = "clientToolStripMenuItem";
            this.clientToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.clientToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.clientToolStripMenuItem.Text = "Client / Customer";
            this.clientToolStripMenuItem.Click += new System.EventHandler(this.clientToolStripMenuItem_Click);
            // 
            // vendorToolStripMenuItem
            // 
            this.vendorToolStripMenuItem.Name = "vendorToolStripMenuItem";
            this.vendorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.vendorToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.vendorToolStripMenuItem.Text = "Vendor";
            this.vendorToolStripMenuItem.Click += new System.EventHandler(this.vendorToolStripMenuItem_Click);
            //
            // itemToolStripMenuItem
            // 
            this.itemToolStripMenuItem.Name = "itemToolStripMenuItem";
            this.itemToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.itemToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.itemToolStripMenuItem.Text = "Item";
            this.itemToolStripMenuItem.Click += new System.EventHandler(this.itemToolStripMenuItem_Click);
            // 
            // bankAccountToolStripMenuItem
            // 
            this.bankAccountToolStripMenuItem.Name = "bankAccountToolStripMenuItem";
            this.bankAccountToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.bankAccountToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.bankAccountToolStripMenuItem.Text = "Bank Account";
            this.bankAccountToolStripMenuItem.Click += new System.EventHandler(this.bankAccountToolStripMenuItem_Click_1);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(262, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
             // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newQuoteToolStripMenuItem,
            this.newDeliveryToolStripMenuItem,
            this.newInvoiceToolStripMenuItem,
            this.newRecieptToolStripMenuItem,
            this.newDepositToolStripMenuItem});
            this.fileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(45, 20);
            this.fileMenu.Text = "Sales";
            // 
            // newQuoteToolStripMenuItem
            // 
            this.newQuoteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.newQuoteToolStripMenuItem.Name = "newQuoteToolStripMenuItem";
            this.newQuoteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.newQuoteToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.newQuoteToolStripMenuItem.Text = "Quote";
            this.newQuoteToolStripMenuItem.Click += new System.EventHandler(this.newQuoteToolStripMenuItem_Click);
            // 
            // newDeliveryToolStripMenuItem
            // 
            this.newDeliveryToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.newDeliveryToolStripMenuItem.Name = "newDeliveryToolStripMenuItem";
            this.newDeliveryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.newDeliveryToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.newDeliveryToolStripMenuItem.Text = "Delivery Order";
            this.newDeliveryToolStripMenuItem.Click += new System.EventHandler(this.newDeliveryToolStripMenuItem_Click);
            // 
            // newInvoiceToolStripMenuItem
            // 
            this.newInvoiceToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.newInvoiceToolStripMenuItem.Name = "newInvoiceToolStripMenuItem";
            this.newInvoiceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.newInvoiceToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.newInvoiceToolStripMenuItem.Text = "Invoice";
            this.newInvoiceToolStripMenuItem.Click += new System.EventHandler(this.newInvoiceToolStripMenuItem_Click);
            // 
            // newRecieptToolStripMenuItem
            // 
            this.newRecieptToolStripMenuItem.Name = "newRecieptToolStripMenuItem";
            this.newRecieptToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.newRecieptToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.newRecieptToolStripMenuItem.Text = "Receipt";
            this.newRecieptToolStripMenuItem.Click += new System.EventHandler(this.newRecieptToolStripMenuItem_Click);
            // 
            // newDepositToolStripMenuItem
            // 
            this.newDepositToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.newDepositToolStripMenuItem.Name = "newDepositToolStripMenuItem";
            this.newDepositToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.newDepositToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.newDepositToolStripMenuItem.Text = "Deposit";
            this.newDepositToolStripMenuItem.Click += new System.EventHandler(this.newDepositToolStripMenuItem_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PurchOrdToolStripMenuItem,
            this.purchaseDeliveryToolStripMenuItem,
            this.purchaseInvoiceToolStripMenuItem,
            this.payToVendorToolStripMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new System.Drawing.Size(67, 20);
            this.toolsMenu.Text = "Purchase";
            this.toolsMenu.Click += new System.EventHandler(this.toolsMenu_Click);
            // 
            // PurchOrdToolStripMenuItem
            // 
            this.PurchOrdToolStripMenuItem.Name = "PurchOrdToolStripMenuItem";
            this.PurchOrdToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.PurchOrdToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.PurchOrdToolStripMenuItem.Text = "Purchase Order";
            this.PurchOrdToolStripMenuItem.Click += new System.EventHandler(this.PurchOrdToolStripMenuItem_Click);
            // 
            // purchaseDeliveryToolStripMenuItem
            // 
            this.purchaseDeliveryToolStripMenuItem.Name = "purchaseDeliveryToolStripMenuItem";
            this.purchaseDeliveryToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.purchaseDeliveryToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.purchaseDeliveryToolStripMenuItem.Text = "Purchase Delivery";
            this.purchaseDeliveryToolStripMenuItem.Click += new System.EventHandler(this.purchaseDeliveryToolStripMenuItem_Click);
            // 
            // purchaseInvoiceToolStripMenuItem
            // 
            this.purchaseInvoiceToolStripMenuItem.Name = "purchaseInvoiceToolStripMenuItem";
            this.purchaseInvoiceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.purchaseInvoiceToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.purchaseInvoiceToolStripMenuItem.Text = "Purchase Invoice";
            this.purchaseInvoiceToolStripMenuItem.Click += new System.EventHandler(this.purchaseInvoiceToolStripMenuItem_Click);
            // 
            // payToVendorToolStripMenuItem
            // 
            this.payToVendorToolStripMenuItem.Name = "payToVendorToolStripMenuItem";
            this.payToVendorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Control)));
            this.payToVendorToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.payToVendorToolStripMenuItem.Text = "Vendor Payment";
            this.payToVendorToolStripMenuItem.Click += new System.EventHandler(this.payToVendorToolStripMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExploreSalesToolStripMenuItem,
            this.ExplorePurchaseToolStripMenuItem,
            this.toolStripSeparator2,
            this.ExploreReportsToolStripMenuItem,
            this.toolStripSeparator1,
            this.ExploreClientToolStripMenuItem,
            this.EplorevendorListToolStripMenuItem,
            this.ExploreinventoryListToolStripMenuItem,
            this.toolStripSeparator5,
            this.bankDetailsToolStripMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new System.Drawing.Size(57, 20);
            this.editMenu.Text = "Explore";
            // 
            // ExploreSalesToolStripMenuItem
            // 
            this.ExploreSalesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.ExploreSalesToolStripMenuItem.Name = "ExploreSalesToolStripMenuItem";
            this.ExploreSalesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.ExploreSalesToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ExploreSalesToolStripMenuItem.Text = "Sales Search";
            this.ExploreSalesToolStripMenuItem.Click += new System.EventHandler(this.ExploreSalesToolStripMenuItem_Click);
            // 
            // ExplorePurchaseToolStripMenuItem
            // 
            this.ExplorePurchaseToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.ExplorePurchaseToolStripMenuItem.Name = "ExplorePurchaseToolStripMenuItem";
            this.ExplorePurchaseToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Alt)));
            this.ExplorePurchaseToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ExplorePurchaseToolStripMenuItem.Text = "Purchase Search";
            this.ExplorePurchaseToolStripMenuItem.Click += new System.EventHandler(this.ExplorePurchaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(226, 6);
            // 
            // ExploreReportsToolStripMenuItem
            // 
            this.ExploreReportsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.ExploreReportsToolStripMenuItem.Name = "ExploreReportsToolStripMenuItem";
            this.ExploreReportsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.ExploreReportsToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ExploreReportsToolStripMenuItem.Text = "Reports";
            this.ExploreReportsToolStripMenuItem.Click += new System.EventHandler(this.ExploreReportsToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(226, 6);
            // 
            // ExploreClientToolStripMenuItem
            // 
            this.ExploreClientToolStripMenuItem.Name = "ExploreClientToolStripMenuItem";
            this.ExploreClientToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.ExploreClientToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ExploreClientToolStripMenuItem.Text = "Client / Customer List";
            this.ExploreClientToolStripMenuItem.Click += new System.EventHandler(this.ExploreClientToolStripMenuItem_Click);
            // 
            // EplorevendorListToolStripMenuItem
            // 
            this.EplorevendorListToolStripMenuItem.Name = "EplorevendorListToolStripMenuItem";
            this.EplorevendorListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt)));
            this.EplorevendorListToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.EplorevendorListToolStripMenuItem.Text = "Vendor List";
            this.EplorevendorListToolStripMenuItem.Click += new System.EventHandler(this.EplorevendorListToolStripMenuItem_Click);
            // 
            // ExploreinventoryListToolStripMenuItem
            // 
            this.ExploreinventoryListToolStripMenuItem.Name = "ExploreinventoryListToolStripMenuItem";
            this.ExploreinventoryListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.ExploreinventoryListToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ExploreinventoryListToolStripMenuItem.Text = "Item List";
            this.ExploreinventoryListToolStripMenuItem.Click += new System.EventHandler(this.ExploreinventoryListToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(226, 6);
            // 
            // bankDetailsToolStripMenuItem
            // 
            this.bankDetailsToolStripMenuItem.Name = "bankDetailsToolStripMenuItem";
            this.bankDetailsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt)));
            this.bankDetailsToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.bankDetailsToolStripMenuItem.Text = "Bank Account List";
            this.bankDetailsToolStripMenuItem.Click += new System.EventHandler(this.bankDetailsToolStripMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SalesSearchToolStripMenuItem,
            this.PurchaseSearchToolStripMenuItem,
            this.searchRecordsToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(54, 20);
            this.helpMenu.Text = "Search";
            // 
            // SalesSearchToolStripMenuItem
            // 
            this.SalesSearchToolStripMenuItem.Name = "SalesSearchToolStripMenuItem";
            this.SalesSearchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.SalesSearchToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.SalesSearchToolStripMenuItem.Text = "Sales Records";
            this.SalesSearchToolStripMenuItem.Click += new System.EventHandler(this.SalesSearchToolStripMenuItem_Click);
            // 
            // PurchaseSearchToolStripMenuItem
            // 
            this.PurchaseSearchToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.PurchaseSearchToolStripMenuItem.Name = "PurchaseSearchToolStripMenuItem";
            this.PurchaseSearchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.PurchaseSearchToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.PurchaseSearchToolStripMenuItem.Text = "Purchase Records";
            this.PurchaseSearchToolStripMenuItem.Click += new System.EventHandler(this.PurchaseSearchToolStripMenuItem_Click);
            // 
            // searchRecordsToolStripMenuItem
            // 
            this.searchRecordsToolStripMenuItem.Name = "searchRecordsToolStripMenuItem";
            this.searchRecordsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.searchRecordsToolStripMenuItem.Size = new System.Drawing.Size(236, 22);
            this.searchRecordsToolStripMenuItem.Text = "Search Records";
            this.searchRecordsToolStripMenuItem.Click += new System.EventHandler(this.searchRecordsToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesReportToolStripMenuItem,
            this.purchaseReportToolStripMenuItem,
            this.otherReportToolStripMenuItem});
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.reportToolStripMenuItem.Text = "Reports";
            // 
            // salesReportToolStripMenuItem
            // 
            this.salesReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quotesToolStripMenuItem,
            this.deliveryOrdersToolStripMenuItem,
            this.invoicesToolStripMenuItem,
            this.recieptsToolStripMenuItem,
            this.depositsToolStripMenuItem});
            this.salesReportToolStripMenuItem.Name = "salesReportToolStripMenuItem";
            this.salesReportToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.salesReportToolStripMenuItem.Text = "Sales Reports";
            this.salesReportToolStripMenuItem.Click += new System.EventHandler(this.salesReportToolStripMenuItem_Click);
            // 
            // quotesToolStripMenuItem
            // 
            this.quotesToolStripMenuItem.Name = "quotesToolStripMenuItem";
            this.quotesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.quotesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.quotesToolStripMenuItem.Text = "Quote";
            this.quotesToolStripMenuItem.Click += new System.EventHandler(this.quoteToolStripMenuItem_Click);
            // 
            // deliveryOrdersToolStripMenuItem
            // 
            this.deliveryOrdersToolStripMenuItem.Name = "deliveryOrdersToolStripMenuItem";
            this.deliveryOrdersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.deliveryOrdersToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.deliveryOrdersToolStripMenuItem.Text = "Delivery Order";
            this.deliveryOrdersToolStripMenuItem.Click += new System.EventHandler(this.deliveryOrderProformaToolStripMenuItem_Click);
            // 
            // invoicesToolStripMenuItem
            // 
            this.invoicesToolStripMenuItem.Name = "invoicesToolStripMenuItem";
            this.invoicesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.invoicesToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.invoicesToolStripMenuItem.Text = "Invoice";
            this.invoicesToolStripMenuItem.Click += new System.EventHandler(this.invoiceToolStripMenuItem_Click);
            // 
            // recieptsToolStripMenuItem
            // 
            this.recieptsToolStripMenuItem.Name = "recieptsToolStripMenuItem";
            this.recieptsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.recieptsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.recieptsToolStripMenuItem.Text = "Receipt";
            this.recieptsToolStripMenuItem.Click += new System.EventHandler(this.recieptToolStripMenuItem_Click);
            // 
            // depositsToolStripMenuItem
            // 
            this.depositsToolStripMenuItem.Name = "depositsToolStripMenuItem";
            this.depositsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.depositsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.depositsToolStripMenuItem.Text = "Deposit";
            this.depositsToolStripMenuItem.Click += new System.EventHandler(this.depositToolStripMenuItem_Click);
            // 
            // purchaseReportToolStripMenuItem
            // 
            this.purchaseReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.purchaseOrdersToolStripMenuItem,
            this.purchaseDeliveryToolStripMenuItem1,
            this.purchaseInvoicesToolStripMenuItem,
            this.paymentsToolStripMenuItem});
            this.purchaseReportToolStripMenuItem.Name = "purchaseReportToolStripMenuItem";
            this.purchaseReportToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.purchaseReportToolStripMenuItem.Text = "Purchase Reports";
            // 
            // purchaseOrdersToolStripMenuItem
            // 
            this.purchaseOrdersToolStripMenuItem.Name = "purchaseOrdersToolStripMenuItem";
            this.purchaseOrdersToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.purchaseOrdersToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.purchaseOrdersToolStripMenuItem.Text = "Purchase Order";
            this.purchaseOrdersToolStripMenuItem.Click += new System.EventHandler(this.purchaseOrderRptToolStripMenuItem_Click);
            // 
            // purchaseDeliveryToolStripMenuItem1
            // 
            this.purchaseDeliveryToolStripMenuItem1.Name = "purchaseDeliveryToolStripMenuItem1";
            this.purchaseDeliveryToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.purchaseDeliveryToolStripMenuItem1.Size = new System.Drawing.Size(230, 22);
            this.purchaseDeliveryToolStripMenuItem1.Text = "Purchase Delivery";
            this.purchaseDeliveryToolStripMenuItem1.Click += new System.EventHandler(this.purchaseDeliveryRptToolStripMenuItem_Click);
            // 
            // purchaseInvoicesToolStripMenuItem
            // 
            this.purchaseInvoicesToolStripMenuItem.Name = "purchaseInvoicesToolStripMenuItem";
            this.purchaseInvoicesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.purchaseInvoicesToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.purchaseInvoicesToolStripMenuItem.Text = "Purchase Invoice";
            this.purchaseInvoicesToolStripMenuItem.Click += new System.EventHandler(this.purchaseInvoiceRptToolStripMenuItem_Click);
            // 
            // paymentsToolStripMenuItem
            // 
            this.paymentsToolStripMenuItem.Name = "paymentsToolStripMenuItem";
            this.paymentsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.paymentsToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.paymentsToolStripMenuItem.Text = "Vendor Payment";
            this.paymentsToolStripMenuItem.Click += new System.EventHandler(this.PaymentsRptToolStripMenuItem_Click);
            // 
            // otherReportToolStripMenuItem
            // 
            this.otherReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemReportToolStripMenuItem,
            this.clientListToolStripMenuItem,
            this.vendorListToolStripMenuItem,
            this.itemListToolStripMenuItem,
            this.bankAccountListToolStripMenuItem});
            this.otherReportToolStripMenuItem.Name = "otherReportToolStripMenuItem";
            this.otherReportToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.otherReportToolStripMenuItem.Text = "Other Reports";
            // 
            // itemReportToolStripMenuItem
            // 
            this.itemReportToolStripMenuItem.Name = "itemReportToolStripMenuItem";
            this.itemReportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)
                        | System.Windows.Forms.Keys.Alt)));
            this.itemReportToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.itemReportToolStripMenuItem.Text = "Item Transaction";
            this.itemReportToolStripMenuItem.Click += new System.EventHandler(this.itemReportToolStripMenuItem_Click);
            // 
            // clientListToolStripMenuItem
            // 
            this.clientListToolStripMenuItem.Name = "clientListToolStripMenuItem";
            this.clientListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.clientListToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.clientListToolStripMenuItem.Text = "Client List";
            this.clientListToolStripMenuItem.Click += new System.EventHandler(this.clientListToolStripMenuItem_Click);
            // 
            // vendorListToolStripMenuItem
            // 
            this.vendorListToolStripMenuItem.Name = "vendorListToolStripMenuItem";
            this.vendorListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt)));
            this.vendorListToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.vendorListToolStripMenuItem.Text = "Vendor List";
            this.vendorListToolStripMenuItem.Click += new System.EventHandler(this.vendorListToolStripMenuItem_Click);
            // 
            // itemListToolStripMenuItem
            // 
            this.itemListToolStripMenuItem.Name = "itemListToolStripMenuItem";
            this.itemListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Alt)));
            this.itemListToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.itemListToolStripMenuItem.Text = "Item List";
            this.itemListToolStripMenuItem.Click += new System.EventHandler(this.itemListToolStripMenuItem_Click);
            // 
            // bankAccountListToolStripMenuItem
            // 
            this.bankAccountListToolStripMenuItem.Name = "bankAccountListToolStripMenuItem";
            this.bankAccountListToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Alt)));
            this.bankAccountListToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.bankAccountListToolStripMenuItem.Text = "Bank Account List";
            this.bankAccountListToolStripMenuItem.Click += new System.EventHandler(this.bankAccountListToolStripMenuItem_Click);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CompanySetupToolStripMenuItem,
            this.SecurityOptiontoolStripMenuItem,
            this.toolStripSeparator3,
            this.dataRestoreToolStripMenuItem,
            this.toolStripSeparator7,
            this.layoutDesignToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new System.Drawing.Size(61, 20);
            this.viewMenu.Text = "Settings";
            this.viewMenu.Click += new System.EventHandler(this.viewMenu_Click);
            // 
            // CompanySetupToolStripMenuItem
            // 
            this.CompanySetupToolStripMenuItem.Name = "CompanySetupToolStripMenuItem";
            this.CompanySetupToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.CompanySetupToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.CompanySetupToolStripMenuItem.Text = "Company Setup";
            this.CompanySetupToolStripMenuItem.Click += new System.EventHandler(this.CompanySetupToolStripMenuItem_Click);
            // 
            // SecurityOptiontoolStripMenuItem
            // 
            this.SecurityOptiontoolStripMenuItem.Name = "SecurityOptiontoolStripMenuItem";
            this.SecurityOptiontoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.Alt)));
            this.SecurityOptiontoolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.SecurityOptiontoolStripMenuItem.Text = "Security Options";
            this.SecurityOptiontoolStripMenuItem.Click += new System.EventHandler(this.SecurityOptiontoolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(229, 6);
            // 
            // dataRestoreToolStripMenuItem
            // 
            this.dataRestoreToolStripMenuItem.Name = "dataRestoreToolStripMenuItem";
            this.dataRestoreToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.dataRestoreToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.dataRestoreToolStripMenuItem.Text = "Backup / Restore";
            this.dataRestoreToolStripMenuItem.Click += new System.EventHandler(this.dataRestoreToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(229, 6);
            // 
            // layoutDesignToolStripMenuItem
            // 
            this.layoutDesignToolStripMenuItem.Name = "layoutDesignToolStripMenuItem";
            this.layoutDesignToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.layoutDesignToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.layoutDesignToolStripMenuItem.Text = "Printing Layout";
            this.layoutDesignToolStripMenuItem.Click += new System.EventHandler(this.layoutDesignToolStripMenuItem_Click);
            // 
            // mailToolStripMenuItem
            // 
            this.mailToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailMenu});
            this.mailToolStripMenuItem.Name = "mailToolStripMenuItem";
            this.mailToolStripMenuItem.Size = new System.Drawing.Size(42, 20);
            this.mailToolStripMenuItem.Text = "Mail";
            // 
            // emailMenu
            // 
            this.emailMenu.Name = "emailMenu";
            this.emailMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.emailMenu.Size = new System.Drawing.Size(177, 22);
            this.emailMenu.Text = "Send Email";
            this.emailMenu.Click += new System.EventHandler(this.emailMenu_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShortcutKeytoolStripMenuItem,
            this.AboutusToolStripMenuItem,
            this.contentsToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // ShortcutKeytoolStripMenuItem
            // 
            this.ShortcutKeytoolStripMenuItem.Name = "ShortcutKeytoolStripMenuItem";
            this.ShortcutKeytoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Alt)));
            this.ShortcutKeytoolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.ShortcutKeytoolStripMenuItem.Text = "Shortcut Keys";
            this.ShortcutKeytoolStripMenuItem.Click += new System.EventHandler(this.ShortcutKeytoolStripMenuItem_Click);
            // 
            // AboutusToolStripMenuItem
            // 
            this.AboutusToolStripMenuItem.Name = "AboutusToolStripMenuItem";
            this.AboutusToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Alt)));
            this.AboutusToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.AboutusToolStripMenuItem.Text = "About us";
            this.AboutusToolStripMenuItem.Click += new System.EventHandler(this.AboutusToolStripMenuItem_Click);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // puchaseToolStripMenuItem
            // 
            this.puchaseToolStripMenuItem.Name = "puchaseToolStripMenuItem";
            this.puchaseToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.puchaseToolStripMenuItem.Text = "Purchase Online";
            this.puchaseToolStripMenuItem.Visible = false;
            this.puchaseToolStripMenuItem.Click += new System.EventHandler(this.puchaseToolStripMenuItem_Click);
            // 
            // tableLayoutPanel_main_menu
            // 
            this.tableLayoutPanel_main_menu.ColumnCount = 1;
            this.tableLayoutPanel_main_menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            
            this.tableLayoutPanel_main_menu.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel_main_menu.Controls.Add(this.Purchaselabel, 0, 2);
            this.tableLayoutPanel_main_menu.Controls.Add(this.Createlabel, 0, 2);
            this.tableLayoutPanel_main_menu.Controls.Add(this.Explorelabel, 0, 3);
            this.tableLayoutPanel_main_menu.Controls.Add(this.Add_New_Label, 0, 1);
            this.tableLayoutPanel_main_menu.Controls.Add(this.Adminlabel, 0, 5);
            this.tableLayoutPanel_main_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_main_menu.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_main_menu.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_main_menu.Name = "tableLayoutPanel_main_menu";
            this.tableLayoutPanel_main_menu.RowCount = 6;
            this.tableLayoutPanel_main_menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel_main_menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel_main_menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel_main_menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel_main_menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel_main_menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel_main_menu.Size = new System.Drawing.Size(200, 222);
            this.tableLayoutPanel_main_menu.TabIndex = 0;
            this.tableLayoutPanel_main_menu.Paint += tableLayoutPanel2_Paint;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.main_menu));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 37);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // Purchaselabel
            // 
            this.Purchaselabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Purchaselabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Purchaselabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.purchase));
            this.Purchaselabel.Location = new System.Drawing.Point(0, 111);
            this.Purchaselabel.Margin = new System.Windows.Forms.Padding(0);
            this.Purchaselabel.Name = "Purchaselabel";
            this.Purchaselabel.Size = new System.Drawing.Size(200, 37);
            this.Purchaselabel.TabIndex = 6;
            this.Purchaselabel.TabStop = false;
            this.Purchaselabel.Click += new System.EventHandler(this.Purchaselabel_Click);
            this.Purchaselabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Purchaselabel_MouseDown);
            this.Purchaselabel.MouseLeave += new System.EventHandler(this.Purchaselabel_MouseLeave);
            this.Purchaselabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Purchaselabel_MouseMove);
            this.Purchaselabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Purchaselabel_MouseUp);
            // 
            // Createlabel
            // 
            this.Createlabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Createlabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Createlabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.sales));
            this.Createlabel.Location = new System.Drawing.Point(0, 74);
            this.Createlabel.Margin = new System.Windows.Forms.Padding(0);
            this.Createlabel.Name = "Createlabel";
            this.Createlabel.Size = new System.Drawing.Size(200, 37);
            this.Createlabel.TabIndex = 5;
            this.Createlabel.TabStop = false;
            this.Createlabel.Click += new System.EventHandler(this.Createlabel_Click);
            this.Createlabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Createlabel_MouseDown);
            this.Createlabel.MouseLeave += new System.EventHandler(this.Createlabel_MouseLeave);
            this.Createlabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Createlabel_MouseMove);
            this.Createlabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Createlabel_MouseUp);
            // 
            // Explorelabel
            // 
            this.Explorelabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Explorelabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Explorelabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.exlpore));
            this.Explorelabel.Location = new System.Drawing.Point(0, 148);
            this.Explorelabel.Margin = new System.Windows.Forms.Padding(0);
            this.Explorelabel.Name = "Explorelabel";
            this.Explorelabel.Size = new System.Drawing.Size(200, 37);
            this.Explorelabel.TabIndex = 6;
            this.Explorelabel.TabStop = false;
            this.Explorelabel.Click += new System.EventHandler(this.Explorelabel_Click);
            this.Explorelabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Explorelabel_MouseDown);
            this.Explorelabel.MouseLeave += new System.EventHandler(this.Explorelabel_MouseLeave);
            this.Explorelabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Explorelabel_MouseMove);
            this.Explorelabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Explorelabel_MouseUp);
            // 
            // Add_New_Label
            // 
            this.Add_New_Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Add_New_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Add_New_Label.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.Add));
            this.Add_New_Label.Location = new System.Drawing.Point(0, 37);
            this.Add_New_Label.Margin = new System.Windows.Forms.Padding(0);
            this.Add_New_Label.Name = "Add_New_Label";
            this.Add_New_Label.Size = new System.Drawing.Size(200, 37);
            this.Add_New_Label.TabIndex = 8;
            this.Add_New_Label.TabStop = false;
            this.Add_New_Label.Click += new System.EventHandler(this.Add_New_Label_Click);
            this.Add_New_Label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Add_New_Label_MouseDown);
            this.Add_New_Label.MouseLeave += new System.EventHandler(this.Add_New_Label_MouseLeave);
            this.Add_New_Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Add_New_Label_MouseMove);
            // 
            // Adminlabel
            // 
            this.Adminlabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Adminlabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Adminlabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.settings));
            this.Adminlabel.Location = new System.Drawing.Point(0, 185);
            this.Adminlabel.Margin = new System.Windows.Forms.Padding(0);
            this.Adminlabel.Name = "Adminlabel";
            this.Adminlabel.Size = new System.Drawing.Size(200, 37);
            this.Adminlabel.TabIndex = 6;
            this.Adminlabel.TabStop = false;
            this.Adminlabel.Click += new System.EventHandler(this.Adminlabel_Click);
            this.Adminlabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Adminlabel_MouseDown);
            this.Adminlabel.MouseLeave += new System.EventHandler(this.Adminlabel_MouseLeave);
            this.Adminlabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Adminlabel_MouseMove);
            this.Adminlabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Adminlabel_MouseUp);
            // 
            // tableLayoutPanel_btm_src_rep
            // 
            this.tableLayoutPanel_btm_src_rep.ColumnCount = 1;
            this.tableLayoutPanel_btm_src_rep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_btm_src_rep.Controls.Add(this.Search_Records, 0, 0);
            this.tableLayoutPanel_btm_src_rep.Controls.Add(this.all_reports, 0, 1);
            this.tableLayoutPanel_btm_src_rep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_btm_src_rep.Location = new System.Drawing.Point(0, 507);
            this.tableLayoutPanel_btm_src_rep.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_btm_src_rep.Name = "tableLayoutPanel_btm_src_rep";
            this.tableLayoutPanel_btm_src_rep.RowCount = 2;

            this.tableLayoutPanel_btm_src_rep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_btm_src_rep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_btm_src_rep.Size = new System.Drawing.Size(200, 74);
            this.tableLayoutPanel_btm_src_rep.TabIndex = 2;
            // 
            // Search_Records
            // 
            this.Search_Records.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Search_Records.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Search_Records.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.search));
            this.Search_Records.Location = new System.Drawing.Point(0, 0);
            this.Search_Records.Margin = new System.Windows.Forms.Padding(0);
            this.Search_Records.Name = "Search_Records";
            this.Search_Records.Size = new System.Drawing.Size(200, 37);
            this.Search_Records.TabIndex = 6;
            this.Search_Records.TabStop = false;
            this.Search_Records.Click += new System.EventHandler(this.Search_Records_Click);
            this.Search_Records.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Search_Records_MouseDown);
            this.Search_Records.MouseLeave += new System.EventHandler(this.Search_Records_MouseLeave);
            this.Search_Records.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Search_Records_MouseMove);
            this.Search_Records.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Search_Records_MouseUp);
            // 
            // all_reports
            // 
            this.all_reports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.all_reports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.all_reports.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.record));
            this.all_reports.Location = new System.Drawing.Point(0, 37);
            this.all_reports.Margin = new System.Windows.Forms.Padding(0);
            this.all_reports.Name = "all_reports";
            this.all_reports.Size = new System.Drawing.Size(200, 37);
            this.all_reports.TabIndex = 6;
            this.all_reports.TabStop = false;
            this.all_reports.Click += new System.EventHandler(this.all_reports_Click);
            this.all_reports.MouseDown += new System.Windows.Forms.MouseEventHandler(this.all_reports_MouseDown);
            this.all_reports.MouseLeave += new System.EventHandler(this.all_reports_MouseLeave);
            this.all_reports.MouseMove += new System.Windows.Forms.MouseEventHandler(this.all_reports_MouseMove);
            this.all_reports.MouseUp += new System.Windows.Forms.MouseEventHandler(this.all_reports_MouseUp);
            // 
            // Rightpanel
            // 
            this.Rightpanel.AutoScroll = true;
            this.Rightpanel.AutoSize = true;
            this.Rightpanel.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.Rightpanel.BackgroundImage = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.purchase_order_organizer));
            this.Rightpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Rightpanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Rightpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rightpanel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Rightpanel.Location = new System.Drawing.Point(200, 0);
            this.Rightpanel.Margin = new System.Windows.Forms.Padding(0);
            this.Rightpanel.Name = "Rightpanel";
            this.Rightpanel.Size = new System.Drawing.Size(822, 581);
            this.Rightpanel.TabIndex = 5;
            this.Rightpanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.Rightpanel_ControlAdded);
            this.Rightpanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Rightpanel_ControlRemoved);
            // 
            // BackupfolderBrowserDialog
            //
            this.BackupfolderBrowserDialog.HelpRequest += new System.EventHandler(this.BackupfolderBrowserDialog_HelpRequest);
            
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
           
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 100);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 100);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(224, 237, 255);
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.pictureBox2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox3, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.settings3));
            this.pictureBox2.ImageLocation = "";
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(200, 20);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.company_setup));
            this.pictureBox3.Location = new System.Drawing.Point(0, 20);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(200, 20);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox4.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.security_option));
            this.pictureBox4.Location = new System.Drawing.Point(0, 74);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(196, 37);
            this.pictureBox4.TabIndex = 2;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox7.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.security_option));
            this.pictureBox7.Location = new System.Drawing.Point(0, 74);
            this.pictureBox7.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(196, 37);
            this.pictureBox7.TabIndex = 2;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(0, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(100, 50);
            this.pictureBox9.TabIndex = 0;
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(0, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(100, 50);
            this.pictureBox8.TabIndex = 0;
            this.pictureBox8.TabStop = false;
            // 
            // CreateTableLayout
            // 
            this.CreateTableLayout.AutoSize = true;
            this.CreateTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CreateTableLayout.BackColor = System.Drawing.Color.FromArgb(224, 237, 255);
            this.CreateTableLayout.ColumnCount = 1;
            this.CreateTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CreateTableLayout.Controls.Add(this.OptionMenuLabel, 0, 0);
            this.CreateTableLayout.Controls.Add(this.CompanySetupLabel, 0, 1);
            this.CreateTableLayout.Controls.Add(this.SecurityOptionLabel, 0, 2);
            this.CreateTableLayout.Controls.Add(this.BackupRestoreLabel, 0, 3);
            this.CreateTableLayout.Controls.Add(this.LayoutDesignLabel, 0, 4);
            this.CreateTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CreateTableLayout.Location = new System.Drawing.Point(0, 222);
            this.CreateTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.CreateTableLayout.Name = "CreateTableLayout";
            this.CreateTableLayout.RowCount = 9;
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.CreateTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CreateTableLayout.Size = new System.Drawing.Size(200, 285);
            this.CreateTableLayout.TabIndex = 0;
            this.CreateTableLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.CreateTableLayout_Paint);
            // 
            // OptionMenuLabel
            // 
            this.OptionMenuLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionMenuLabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.settings3));
            this.OptionMenuLabel.ImageLocation = "";
            this.OptionMenuLabel.Location = new System.Drawing.Point(0, 0);
            this.OptionMenuLabel.Margin = new System.Windows.Forms.Padding(0);
            this.OptionMenuLabel.Name = "OptionMenuLabel";
            this.OptionMenuLabel.Size = new System.Drawing.Size(200, 37);
            this.OptionMenuLabel.TabIndex = 0;
            this.OptionMenuLabel.TabStop = false;
            // 
            // CompanySetupLabel
            // 
            this.CompanySetupLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompanySetupLabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.company_setup));
            this.CompanySetupLabel.Location = new System.Drawing.Point(0, 37);
            this.CompanySetupLabel.Margin = new System.Windows.Forms.Padding(0);
            this.CompanySetupLabel.Name = "CompanySetupLabel";
            this.CompanySetupLabel.Size = new System.Drawing.Size(200, 37);
            this.CompanySetupLabel.TabIndex = 1;
            this.CompanySetupLabel.TabStop = false;
            this.CompanySetupLabel.Click += new System.EventHandler(this.CompanySetupLabel_Click_1);
            // 
            // SecurityOptionLabel
            // 
            this.SecurityOptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SecurityOptionLabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.security_option));
            this.SecurityOptionLabel.Location = new System.Drawing.Point(0, 74);
            this.SecurityOptionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.SecurityOptionLabel.Name = "SecurityOptionLabel";
            this.SecurityOptionLabel.Size = new System.Drawing.Size(200, 37);
            this.SecurityOptionLabel.TabIndex = 2;
            this.SecurityOptionLabel.TabStop = false;
            this.SecurityOptionLabel.Click += new System.EventHandler(this.SecurityOptionLabel_Click_1);
            // 
            // BackupRestoreLabel
            // 
            this.BackupRestoreLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BackupRestoreLabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.backup_restore));
            this.BackupRestoreLabel.Location = new System.Drawing.Point(0, 111);
            this.BackupRestoreLabel.Margin = new System.Windows.Forms.Padding(0);
            this.BackupRestoreLabel.Name = "BackupRestoreLabel";
            this.BackupRestoreLabel.Size = new System.Drawing.Size(200, 37);
            this.BackupRestoreLabel.TabIndex = 3;
            this.BackupRestoreLabel.TabStop = false;
            this.BackupRestoreLabel.Click += new System.EventHandler(this.BackupRestoreLabel_Click_1);
            // 
            // LayoutDesignLabel
            // 
            this.LayoutDesignLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutDesignLabel.Image = ((System.Drawing.Image)(global::TaldeVio.Properties.Resources.printing_layout));
            this.LayoutDesignLabel.Location = new System.Drawing.Point(0, 148);
            this.LayoutDesignLabel.Margin = new System.Windows.Forms.Padding(0);
            this.LayoutDesignLabel.Name = "LayoutDesignLabel";
            this.LayoutDesignLabel.Size = new System.Drawing.Size(200, 37);
            this.LayoutDesignLabel.TabIndex = 4;
            this.LayoutDesignLabel.TabStop = false;
            this.LayoutDesignLabel.Click += new System.EventHandler(this.LayoutDesignLabel_Click_1);

            // 
            // tableLayoutPanel_MENU
            // 
            this.tableLayoutPanel_MENU.BackColor = System.Drawing.Color.FromArgb(224, 237, 255);
            this.tableLayoutPanel_MENU.ColumnCount = 1;
            this.tableLayoutPanel_MENU.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MENU.Controls.Add(this.tableLayoutPanel_btm_src_rep, 0, 2);
            this.tableLayoutPanel_MENU.Controls.Add(this.CreateTableLayout, 0, 1);
            this.tableLayoutPanel_MENU.Controls.Add(this.tableLayoutPanel_main_menu, 0, 0);
            this.tableLayoutPanel_MENU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_MENU.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_MENU.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_MENU.Name = "tableLayoutPanel_MENU";
            this.tableLayoutPanel_MENU.RowCount = 3;
            this.tableLayoutPanel_MENU.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 222F));
            this.tableLayoutPanel_MENU.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_MENU.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel_MENU.Size = new System.Drawing.Size(200, 581);
            this.tableLayoutPanel_MENU.TabIndex = 0;
            // 
            // tableLayoutPanel_FULL_SCREEN
            // 
            this.tableLayoutPanel_FULL_SCREEN.ColumnCount = 2;
            this.tableLayoutPanel_FULL_SCREEN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel_FULL_SCREEN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FULL_SCREEN.Controls.Add(this.tableLayoutPanel_MENU, 0, 0);
            this.tableLayoutPanel_FULL_SCREEN.Controls.Add(this.Rightpanel, 1, 0);
            this.tableLayoutPanel_FULL_SCREEN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_FULL_SCREEN.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel_FULL_SCREEN.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel_FULL_SCREEN.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_FULL_SCREEN.Name = "tableLayoutPanel_FULL_SCREEN";
            this.tableLayoutPanel_FULL_SCREEN.RowCount = 1;
            this.tableLayoutPanel_FULL_SCREEN.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_FULL_SCREEN.Size = new System.Drawing.Size(1022, 581);
            this.tableLayoutPanel_FULL_SCREEN.TabIndex = 11;
            this.tableLayoutPanel_FULL_SCREEN.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_FULL_SCREEN_Paint_1);
            // 
            // PurchaseOrderMDIParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(224, 237, 255);
            this.ClientSize = new System.Drawing.Size(1022, 605);
            this.Controls.Add(this.tableLayoutPanel_FULL_SCREEN);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "PurchaseOrderMDIParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Purchase Order Management Software";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PurchaseOrderMDIParent_FormClosing);
            this.Load += new System.EventHandler(this.PurchaseOrderMDIParent_Load);
            this.SizeChanged += new System.EventHandler(this.PurchaseOrderMDIParent_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PurchaseOrderMDIParent_KeyDown);
            this.Resize += new System.EventHandler(this.PurchaseOrderMDIParent_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tableLayoutPanel_main_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Purchaselabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Createlabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Explorelabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Add_New_Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Adminlabel)).EndInit();
            this.tableLayoutPanel_btm_src_rep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Search_Records)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.all_reports)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.CreateTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OptionMenuLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanySetupLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SecurityOptionLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupRestoreLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutDesignLabel)).EndInit();
           
            this.tableLayoutPanel_MENU.ResumeLayout(false);
            this.tableLayoutPanel_MENU.PerformLayout();
            this.tableLayoutPanel_FULL_SCREEN.ResumeLayout(false);
            this.tableLayoutPanel_FULL_SCREEN.PerformLayout();
          
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
