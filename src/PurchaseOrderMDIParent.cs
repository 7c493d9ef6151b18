/*
 * Declares the fields behind a Windows Forms main window: a menu strip with File, Edit, View,
 * Tools, Report, Email and Help style items, picture boxes grouped into table layout panels, a
 * folder browser dialog and a few shared state values. Only the Dispose override has logic. It
 * releases the component container and then hands off to the base Form so the window and its child
 * controls are torn down.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class PurchaseOrderMDIParent : Form
    {
        /// <summary>
        /// Holds non-visual components that need disposal with the form. It starts null and stays
        /// null unless something assigns it, which is why Dispose tests it before use.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Top-level menu bar. The ToolStripMenuItem and ToolStripSeparator fields that follow are
        /// its entries and the dividers between them.
        /// </summary>
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem newQuoteToolStripMenuItem;
        private ToolStripMenuItem newDeliveryToolStripMenuItem;
        private ToolStripMenuItem newInvoiceToolStripMenuItem;
        private ToolStripMenuItem newRecieptToolStripMenuItem;
        private ToolStripMenuItem newDepositToolStripMenuItem;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem CompanySetupToolStripMenuItem;
        private ToolStripMenuItem toolsMenu;
        private ToolStripMenuItem PurchOrdToolStripMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem SalesSearchToolStripMenuItem;
        private ToolStripMenuItem PurchaseSearchToolStripMenuItem;
        /// <summary>
        /// Layout grids like this one position the picture boxes in rows and columns, so controls
        /// placed in them follow the grid's cell sizing.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel_main_menu;
        /// <summary>
        /// Unlike the other controls, this panel is internal, so any type in the same assembly can
        /// reach it through a form instance.
        /// </summary>
        internal Panel Rightpanel;
        /// <summary>
        /// Standard dialog that returns a folder the user picks; it is kept as a field so one
        /// instance can be reused.
        /// </summary>
        private FolderBrowserDialog BackupfolderBrowserDialog;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem ExploreSalesToolStripMenuItem;
        private ToolStripMenuItem ExplorePurchaseToolStripMenuItem;
        private ToolStripMenuItem ExploreReportsToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem;
        private ToolStripMenuItem ExploreClientToolStripMenuItem;
        private ToolStripMenuItem ExploreinventoryListToolStripMenuItem;
        private ToolStripMenuItem EplorevendorListToolStripMenuItem;
        private ToolStripMenuItem dataRestoreToolStripMenuItem;
        private ToolStripMenuItem layoutDesignToolStripMenuItem;
        private ToolStripMenuItem purchaseDeliveryToolStripMenuItem;
        private ToolStripMenuItem purchaseInvoiceToolStripMenuItem;
        private ToolStripMenuItem payToVendorToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem AboutusToolStripMenuItem;
        private ToolStripMenuItem salesReportToolStripMenuItem;
        private ToolStripMenuItem quotesToolStripMenuItem;
        private ToolStripMenuItem purchaseReportToolStripMenuItem;
        private ToolStripMenuItem deliveryOrdersToolStripMenuItem;
        private ToolStripMenuItem invoicesToolStripMenuItem;
        private ToolStripMenuItem recieptsToolStripMenuItem;
        private ToolStripMenuItem depositsToolStripMenuItem;
        private ToolStripMenuItem purchaseOrdersToolStripMenuItem;
        private ToolStripMenuItem purchaseDeliveryToolStripMenuItem1;
        private ToolStripMenuItem purchaseInvoicesToolStripMenuItem;
        private ToolStripMenuItem paymentsToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem clientToolStripMenuItem;
        private ToolStripMenuItem vendorToolStripMenuItem;
        private ToolStripMenuItem itemToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem bankDetailsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Despite their Label suffix, these are PictureBox controls, so they show images rather
        /// than text.
        /// </summary>
        private PictureBox Createlabel;
        private PictureBox Explorelabel;
        private PictureBox Purchaselabel;
        private PictureBox Adminlabel;
        private PictureBox pictureBox1;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem SecurityOptiontoolStripMenuItem;
        private ToolStripMenuItem ShortcutKeytoolStripMenuItem;
        private ToolStripMenuItem otherReportToolStripMenuItem;
        private ToolStripMenuItem itemReportToolStripMenuItem;
        private ToolStripMenuItem puchaseToolStripMenuItem;
        private Panel panel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel4;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox7;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private TableLayoutPanel tableLayoutPanel_btm_src_rep;
        private PictureBox Search_Records;
        private PictureBox all_reports;
        private PictureBox Add_New_Label;
        private ToolStripMenuItem bankAccountToolStripMenuItem;
        private ToolStripMenuItem clientListToolStripMenuItem;
        private ToolStripMenuItem vendorListToolStripMenuItem;
        private ToolStripMenuItem itemListToolStripMenuItem;
        private ToolStripMenuItem bankAccountListToolStripMenuItem;
        private ToolStripMenuItem mailToolStripMenuItem;
        private ToolStripMenuItem emailMenu;
        private ToolStripMenuItem searchRecordsToolStripMenuItem;
        private TableLayoutPanel CreateTableLayout;
        private PictureBox OptionMenuLabel;
        private PictureBox CompanySetupLabel;
        private PictureBox SecurityOptionLabel;
        private PictureBox BackupRestoreLabel;
        private PictureBox LayoutDesignLabel;
        private TableLayoutPanel tableLayoutPanel_MENU;
        private TableLayoutPanel tableLayoutPanel_FULL_SCREEN;

        #region Variables
        /// <summary>
        /// Static, so every instance and caller shares one reference. It is null until some code
        /// assigns it, so readers must allow for null.
        /// </summary>
        public static PurchaseOrderMDIParent mainobj;
        /// <summary>
        /// Public string with no initializer, so it is null until set.
        /// </summary>
        public string ExistingCompanyCode;
        /// <summary>
        /// Also public and null until set. Any code that reads it before assignment receives null.
        /// </summary>
        public string path;
        #endregion

        /// <summary>
        /// The disposing flag is true for an explicit Dispose call and false from the finalizer.
        /// Managed objects may only be touched in the first case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Both conditions are needed. When disposing is false the container may already be
            // finalized, and when it is null there is nothing to release.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Runs on every path, whatever the flag or the container, so the base Form still frees
            // its window handle and controls.
            base.Dispose(disposing);
        }
    }
}
