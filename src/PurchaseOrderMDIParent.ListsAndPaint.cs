/*
 * Event handlers for the MDI parent form that route menu and label clicks to other handlers or to
 * methods on mainobj, and swap control images between resources on mouse events. Several clicks
 * call a selection handler first and then the action handler, both with the same sender and event
 * args. The handlers share the form's controls, AddBankAccount and Add_New_Label, and the mainobj
 * field.
 */
using System;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class PurchaseOrderMDIParent : Form
    {
        #region AddBankAccount

        /// <summary>
        /// On a left-button press, sets Normal size mode before loading bank_p, so the image is
        /// drawn at its own size from the top-left corner; other buttons leave the picture box
        /// unchanged.
        /// </summary>
        private void AddBankAccount_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                AddBankAccount.SizeMode = PictureBoxSizeMode.Normal;
                AddBankAccount.Image = global::TaldeVio.Properties.Resources.bank_p;
            }
        }
        #endregion

        #region Add New
        /// <summary>
        /// Add_New_option_selected runs before Add_New_Bank_Account, so the Add New selection
        /// handling is done before the bank account step starts.
        /// </summary>
        private void bankAccountToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Add_New_option_selected(sender, e);
            Add_New_Bank_Account();
        }
        #endregion

        #region List
                
        /// <summary>
        /// Each List menu item hands off to a matching method on mainobj, so the list behaviour
        /// lives there rather than in this form.
        /// </summary>
        private void clientListToolStripMenuItem_Click(object sender, EventArgs e)
        {
           mainobj.ClientListLabelClick();
        }

        private void vendorListToolStripMenuItem_Click(object sender, EventArgs e)
        {
               mainobj.VendorsListLabelClick();
        }

        private void itemListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainobj.InventoryListLabelClick();
        }

        private void bankAccountListToolStripMenuItem_Click(object sender, EventArgs e)
        {
          mainobj.BankListLabelClick();
        }
        #endregion

        #region Table Layout Panel
        private void CreateTableLayout_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Explore Records
        /// <summary>
        /// The Explore selection handler runs first, then Search_Records_Click receives the same
        /// sender and args.
        /// </summary>
        private void searchRecordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Explore_option_selected(sender, e);
            Search_Records_Click(sender, e);
        }
        #endregion

        #region Layout Options
        private void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }
        #endregion

        #region BackupfolderBrowserDialog
        private void BackupfolderBrowserDialog_HelpRequest(object sender, EventArgs e)
        {

        }
        #endregion

        #region table layout ful screen
        private void tableLayoutPanel_full_screen_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region table layout paint

        private void tableLayoutPanel_FULL_SCREEN_Paint_1(object sender, PaintEventArgs e)
        {

        }
        #endregion
        
        #region Add New MouseMove

        /// <summary>
        /// MouseMove fires repeatedly while the pointer is over the label, so Add_m is reassigned
        /// on every move until MouseLeave restores Add.
        /// </summary>
        private void Add_New_Label_MouseMove(object sender, MouseEventArgs e)
        {
            Add_New_Label.Image = global::TaldeVio.Properties.Resources.Add_m;
          
        }
        #endregion

        #region Add New MouseLeave
        private void Add_New_Label_MouseLeave(object sender, EventArgs e)
        {
            Add_New_Label.Image = global::TaldeVio.Properties.Resources.Add;
        }
        #endregion

        #region Add New MouseDown
        /// <summary>
        /// Only the left button switches to Add_p, which stays until a later MouseMove or
        /// MouseLeave replaces it.
        /// </summary>
        private void Add_New_Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            { 
               Add_New_Label.Image = global::TaldeVio.Properties.Resources.Add_p;
            }
        }
        #endregion
        /// <summary>
        /// These label clicks reuse the menu item handlers and pass the label as sender, so each
        /// label and its menu item share one code path.
        /// </summary>
        private void LayoutDesignLabel_Click_1(object sender, EventArgs e)
        {
            layoutDesignToolStripMenuItem_Click(sender, e);
        }

        private void BackupRestoreLabel_Click_1(object sender, EventArgs e)
        {
            dataRestoreToolStripMenuItem_Click(sender, e);
        }
    }
}
