/*
 * Rebuilds the left navigation column of the main form when a section header is clicked, and swaps
 * the images of its entry controls as the pointer hovers over, leaves and presses them. A section
 * click handler first styles each entry (zero margin, fill docking, unscaled image, hand cursor).
 * It then calls REmove_All_Left_Label_Control and places OptionMenuLabel in row 0 and the entries
 * in the following rows of column 1 of CreateTableLayout. Only after that does it attach the event
 * handlers. The entries share one image pattern from the project resources: a base image, an _m
 * variant set on MouseMove, a _p variant set on MouseDown, and the base image put back on
 * MouseLeave. The section handlers catch any exception and show its message in a message box, so
 * errors do not propagate out of the event.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Web;

namespace TaldeVio
{
    public partial class PurchaseOrderMDIParent : System.Windows.Forms.Form
    {
        #region Explorelabel_Click EVENT
        /// <summary>
        /// Switches the navigation column to the explore section: header image explore3 in row 0
        /// and seven entries in rows 1 to 7. The order is styling, clearing the column, placing the
        /// controls, and only then wiring the handlers.
        /// </summary>
        private void Explorelabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Suspends layout on the form so the many property changes below do not each
                // trigger a layout pass; it is paired with ResumeLayout(false) as the last
                // statement of the try block.
                this.SuspendLayout();
                // OptionMenuLabel is the header cell whose image shows which section is open; it
                // is re-added at row 0 further down.
                OptionMenuLabel.Image = TaldeVio.Properties.Resources.explore3;

                // Only SalesSearchLabel has its Padding reset here; the other entries keep
                // whatever padding they already had.
                SalesSearchLabel.Padding = new System.Windows.Forms.Padding(0);
                SalesSearchLabel.Margin = new System.Windows.Forms.Padding(0);
                SalesSearchLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                // Normal size mode draws the image unscaled at the control's top-left corner, and
                // any part larger than the cell is clipped rather than shrunk.
                SalesSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
                // This base image is the same one SalesSearchLabel_MouseLeave restores, so the
                // entry starts in the state it returns to after a hover.
                SalesSearchLabel.Image = global::TaldeVio.Properties.Resources.sales_search;
                SalesSearchLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                PurchaseSearchLabel.Margin = new System.Windows.Forms.Padding(0);
                PurchaseSearchLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                PurchaseSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
                PurchaseSearchLabel.Image = global::TaldeVio.Properties.Resources.purchase_search;
                PurchaseSearchLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                ReportsLabel.Margin = new System.Windows.Forms.Padding(0);
                ReportsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                ReportsLabel.SizeMode = PictureBoxSizeMode.Normal;
                ReportsLabel.Image = global::TaldeVio.Properties.Resources.reports;
                ReportsLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                ClientListLabel.Margin = new System.Windows.Forms.Padding(0);
                ClientListLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                ClientListLabel.SizeMode = PictureBoxSizeMode.Normal;
                ClientListLabel.Image = global::TaldeVio.Properties.Resources.client_list;
                ClientListLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                InventoryListLabel.Margin = new System.Windows.Forms.Padding(0);
                InventoryListLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                InventoryListLabel.SizeMode = PictureBoxSizeMode.Normal;
                InventoryListLabel.Image = global::TaldeVio.Properties.Resources.item_list;
                InventoryListLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                VendorsListLabel.Margin = new System.Windows.Forms.Padding(0);
                VendorsListLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                VendorsListLabel.SizeMode = PictureBoxSizeMode.Normal;
                VendorsListLabel.Image = global::TaldeVio.Properties.Resources.vendor_list;
                VendorsListLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                BankListLabel.Margin = new System.Windows.Forms.Padding(0);
                BankListLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                BankListLabel.SizeMode = PictureBoxSizeMode.Normal;
                BankListLabel.Image = Properties.Resources.bank_account_list;
                BankListLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                // Called after the styling and before any Controls.Add, so anything it takes out
                // of the column is gone before this section's entries go in. The header at row 0
                // is added back right after.
                REmove_All_Left_Label_Control();

                // The three-argument Add on a table layout's control collection takes the column
                // first and the row second, so every control here lands in column 1. Rows 0 to 7
                // hold header, sales search, purchase search, reports, clients, vendors, inventory
                // and bank.
                CreateTableLayout.Controls.Add(OptionMenuLabel, 1, 0);
                CreateTableLayout.Controls.Add(this.SalesSearchLabel, 1, 1);
                CreateTableLayout.Controls.Add(this.PurchaseSearchLabel, 1, 2);
                CreateTableLayout.Controls.Add(this.ReportsLabel, 1, 3);
                CreateTableLayout.Controls.Add(this.ClientListLabel, 1, 4);
                // Vendors goes to row 5 and inventory to row 6, which is the reverse of the order
                // in which they are styled above. The row numbers, not the styling order, decide
                // the order on screen.
                CreateTableLayout.Controls.Add(this.VendorsListLabel, 1, 5);
                CreateTableLayout.Controls.Add(this.InventoryListLabel, 1, 6);
                CreateTableLayout.Controls.Add(this.BankListLabel, 1, 7);

                // Removing each Click handler before adding it means reopening the section does
                // not pile up extra Click subscriptions. A -= for a handler that is not attached
                // does nothing, so the first open still ends up with one subscription.
                SalesSearchLabel.Click -= new System.EventHandler(this.SalesSearchLabel_Click);
                PurchaseSearchLabel.Click -= new System.EventHandler(this.PurchaseSearchLabel_Click);
                ReportsLabel.Click -= new System.EventHandler(this.ReportsLabel_Click);
                ClientListLabel.Click -= new System.EventHandler(this.ClientListLabel_Click);
                InventoryListLabel.Click -= new System.EventHandler(this.InventoryListLabel_Click);
                VendorsListLabel.Click -= new System.EventHandler(this.VendorsListLabel_Click);
                BankListLabel.Click -= new System.EventHandler(this.BankListLabel_Click);

                // Each entry's Click goes to its own handler, whose work is done outside this
                // file; the image swaps below only change appearance.
                SalesSearchLabel.Click += new System.EventHandler(this.SalesSearchLabel_Click);
                PurchaseSearchLabel.Click += new System.EventHandler(this.PurchaseSearchLabel_Click);
                ReportsLabel.Click += new System.EventHandler(this.ReportsLabel_Click);
                ClientListLabel.Click += new System.EventHandler(this.ClientListLabel_Click);
                InventoryListLabel.Click += new System.EventHandler(this.InventoryListLabel_Click);
                VendorsListLabel.Click += new System.EventHandler(this.VendorsListLabel_Click);
                BankListLabel.Click += new System.EventHandler(this.BankListLabel_Click);

                // Hover pair for each entry: MouseMove shows the _m image and MouseLeave puts back
                // the base image assigned in the styling block above.
                SalesSearchLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SalesSearchLabel_MouseMove);
                SalesSearchLabel.MouseLeave += new System.EventHandler(this.SalesSearchLabel_MouseLeave);

                PurchaseSearchLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PurchaseSearchLabel_MouseMove);
                PurchaseSearchLabel.MouseLeave += new System.EventHandler(this.PurchaseSearchLabel_MouseLeave);

                ReportsLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ReportsLabel_MouseMove);
                ReportsLabel.MouseLeave += new System.EventHandler(this.ReportsLabel_MouseLeave);

                ClientListLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClientListLabel_MouseMove);
                ClientListLabel.MouseLeave += new System.EventHandler(this.ClientListLabel_MouseLeave);

                InventoryListLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.InventoryListLabel_MouseMove);
                InventoryListLabel.MouseLeave += new System.EventHandler(this.InventoryListLabel_MouseLeave);

                VendorsListLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VendorsListLabel_MouseMove);
                VendorsListLabel.MouseLeave += new System.EventHandler(this.VendorsListLabel_MouseLeave);

                BankListLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BankListLabel_MouseMove);
                BankListLabel.MouseLeave += new System.EventHandler(this.BankListLabel_MouseLeave);

                // MouseDown shows the _p image for a left press. It stays until the next MouseMove
                // on the entry puts back _m or MouseLeave puts back the base image.
                SalesSearchLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SalesSearchLabel_MouseDown);
                PurchaseSearchLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PurchaseSearchLabel_MouseDown);
                ReportsLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReportsLabel_MouseDown);
                ClientListLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClientListLabel_MouseDown);
                InventoryListLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.InventoryListLabel_MouseDown);
                VendorsListLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VendorsListLabel_MouseDown);
                BankListLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BankListLabel_MouseDown);
                // ResumeLayout(false) lifts the form's suspension without forcing an immediate
                // layout pass, so pending layout waits for the next normal layout request.
                this.ResumeLayout(false);
            }
            catch (Exception error)
            {
                // Only the exception's message text is shown and the handler then returns
                // normally. If the failure happened midway, the column can be left with some
                // entries placed and others not.
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }
        #endregion

        #region Adminlabel_Click EVENT

        /// <summary>
        /// Hands the admin section over to OnLoadAdminOption and adds only the same message-box
        /// error handling the other section handlers use.
        /// </summary>
        private void Adminlabel_Click(object sender, EventArgs e)
        {
            try
            {
                OnLoadAdminOption();
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }
        #endregion


        #region Purchaselabel_Click EVENT

        /// <summary>
        /// Switches the column to the purchase section: header purchase3 and four entries in rows 1
        /// to 4 (order, delivery, invoice, vendor payments). It keeps the style, clear, place, wire
        /// order of Explorelabel_Click, but also suspends CreateTableLayout and OptionMenuLabel
        /// around the placement.
        /// </summary>
        private void Purchaselabel_Click(object sender, EventArgs e)
        {
            try
            {
                // Form-level suspension for the styling changes, released with ResumeLayout(false)
                // at the end of the try block.
                this.SuspendLayout();
                OptionMenuLabel.Image = TaldeVio.Properties.Resources.purchase3;
                //--------Purchase Order--------
                PurchaseOrderLabel.Margin = new System.Windows.Forms.Padding(0);
                PurchaseOrderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                // Unscaled drawing, the same as for every entry, so the purchase images are shown
                // at their stored size.
                PurchaseOrderLabel.SizeMode = PictureBoxSizeMode.Normal;
                PurchaseOrderLabel.Image = global::TaldeVio.Properties.Resources.purchase_order;
                PurchaseOrderLabel.Cursor = System.Windows.Forms.Cursors.Hand;
                
                //--------Purchase Delivery--------
                PurchaseDeliveryLabel.Margin = new System.Windows.Forms.Padding(0);
                PurchaseDeliveryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                PurchaseDeliveryLabel.SizeMode = PictureBoxSizeMode.Normal;
                PurchaseDeliveryLabel.Image = global::TaldeVio.Properties.Resources.purchase_delivery;
                PurchaseDeliveryLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                //--------Purchase Invoice--------
                PurchaseInvoiceLabel.Margin = new System.Windows.Forms.Padding(0);
                PurchaseInvoiceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                PurchaseInvoiceLabel.SizeMode = PictureBoxSizeMode.Normal;
                PurchaseInvoiceLabel.Image = global::TaldeVio.Properties.Resources.purchase_invoice;
                PurchaseInvoiceLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                //--------Vendor Payments--------
                PayToVendorLabel.Margin = new System.Windows.Forms.Padding(0);
                PayToVendorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                PayToVendorLabel.SizeMode = PictureBoxSizeMode.Normal;
                PayToVendorLabel.Image = global::TaldeVio.Properties.Resources.vendor_payments;
                PayToVendorLabel.Cursor = System.Windows.Forms.Cursors.Hand;

                // Removes all controls from the left panel.
                REmove_All_Left_Label_Control();

                // Suspending the table itself matters because the form-level SuspendLayout above
                // does not stop the table from laying out its own children. With it, the five Add
                // calls lead to one layout pass at ResumeLayout instead of one per call.
                CreateTableLayout.SuspendLayout();
                // Refresh invalidates the table and repaints it at once, so the emptied column is
                // drawn before the new entries are added.
                CreateTableLayout.Refresh();
                // The header control's own layout is held too while it is re-added at row 0 with
                // its new purchase3 image.
                OptionMenuLabel.SuspendLayout();
                OptionMenuLabel.Refresh();


                // Adds the controls for purchase module.
                CreateTableLayout.Controls.Add(OptionMenuLabel, 1, 0);
                // Column 1 again, with the purchase entries in rows 1 to 4 directly under the
                // header.
                CreateTableLayout.Controls.Add(PurchaseOrderLabel, 1, 1);
                CreateTableLayout.Controls.Add(this.PurchaseDeliveryLabel, 1, 2);
                CreateTableLayout.Controls.Add(this.PurchaseInvoiceLabel, 1, 3);
                CreateTableLayout.Controls.Add(this.PayToVendorLabel, 1, 4);

                // A second immediate repaint after placement, done while the table's layout is
                // still suspended.
                CreateTableLayout.Refresh();
                // Resumes in the reverse order of suspension. The parameterless ResumeLayout
                // performs pending layout, so the table arranges its new rows here instead of
                // waiting.
                OptionMenuLabel.ResumeLayout();
                CreateTableLayout.ResumeLayout();

                // Same remove-then-add pattern as in the explore section, so opening purchase
                // again does not add a second Click subscription per entry.
                PurchaseOrderLabel.Click -= new System.EventHandler(this.PurchaseOrderLabel_Click);
                PurchaseDeliveryLabel.Click -= new System.EventHandler(this.PurchaseDeliveryLabel_Click);
                PurchaseInvoiceLabel.Click -= new System.EventHandler(this.PurchaseInvoiceLabel_Click);
                PayToVendorLabel.Click -= new System.EventHandler(this.PayToVendorLabel_Click);

                PurchaseOrderLabel.Click += new System.EventHandler(this.PurchaseOrderLabel_Click);
                PurchaseDeliveryLabel.Click += new System.EventHandler(this.PurchaseDeliveryLabel_Click);
                PurchaseInvoiceLabel.Click += new System.EventHandler(this.PurchaseInvoiceLabel_Click);
                PayToVendorLabel.Click += new System.EventHandler(this.PayToVendorLabel_Click);

                // Hover pairs for the four purchase entries, served by the PurchaseOrderLabel and
                // PurchaseDeliveryLabel handlers near the end of this file and their counterparts.
                PurchaseOrderLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PurchaseOrderLabel_MouseMove);
                PurchaseOrderLabel.MouseLeave += new System.EventHandler(this.PurchaseOrderLabel_MouseLeave);

                PurchaseDeliveryLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PurchaseDeliveryLabel_MouseMove);
                PurchaseDeliveryLabel.MouseLeave += new System.EventHandler(this.PurchaseDeliveryLabel_MouseLeave);

                PurchaseInvoiceLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PurchaseInvoiceLabel_MouseMove);
                PurchaseInvoiceLabel.MouseLeave += new System.EventHandler(this.PurchaseInvoiceLabel_MouseLeave);

                PayToVendorLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PayToVendorLabel_MouseMove);
                PayToVendorLabel.MouseLeave += new System.EventHandler(this.PayToVendorLabel_MouseLeave);


                // Press handlers that show each entry's _p image, following the same hover, press
                // and leave cycle as the explore entries.
                PurchaseOrderLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PurchaseOrderLabel_MouseDown);
                PurchaseDeliveryLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PurchaseDeliveryLabel_MouseDown);
                PurchaseInvoiceLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PurchaseInvoiceLabel_MouseDown);
                PayToVendorLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PayToVendorLabel_MouseDown);
                // Releases the form-level suspension taken at the start without forcing a layout
                // pass.
                this.ResumeLayout(false);
            }
            catch (Exception error)
            {
                // As in the other section handlers, the error is reduced to a message box and the
                // event returns normally.
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }
        #endregion Purchaselabel_Click EVENT

        
        #region QuoteLabel_MouseMove EVENT

        /// <summary>
        /// Fires on every pointer move over the quote entry, so quote_m is assigned again on each
        /// move while hovering. The SizeMode line keeps the image unscaled.
        /// </summary>
        private void QuoteLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            QuoteLabel.SizeMode = PictureBoxSizeMode.Normal;
            QuoteLabel.Image = global::TaldeVio.Properties.Resources.quote_m;
        }
        #endregion QuoteLabel_MouseMove EVENT

        #region QuoteLabel_MouseLeave EVENT

        /// <summary>
        /// Puts back the base quote image when the pointer leaves, ending the hover or press state.
        /// </summary>
        private void QuoteLabel_MouseLeave(object sender, System.EventArgs e)
        {
            QuoteLabel.SizeMode = PictureBoxSizeMode.Normal;
            QuoteLabel.Image = global::TaldeVio.Properties.Resources.quote;
        }
        #endregion QuoteLabel_MouseLeave EVENT

        #region ProformaLabel_MouseMove EVENT

        /// <summary>
        /// The proforma entry uses the delivery_order image family: delivery_order_m here,
        /// delivery_order on leave and delivery_order_p on a left press.
        /// </summary>
        private void ProformaLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ProformaLabel.SizeMode = PictureBoxSizeMode.Normal;
            ProformaLabel.Image = global::TaldeVio.Properties.Resources.delivery_order_m;
        }
        #endregion ProformaLabel_MouseMove EVENT

        #region ProformaLabel_MouseLeave EVENT
        /// <summary>
        /// Restores delivery_order, the resting image of the proforma entry.
        /// </summary>
        private void ProformaLabel_MouseLeave(object sender, System.EventArgs e)
        {
            ProformaLabel.SizeMode = PictureBoxSizeMode.Normal;
            ProformaLabel.Image = global::TaldeVio.Properties.Resources.delivery_order;
        }
        #endregion ProformaLabel_MouseLeave EVENT

        #region InvoiceLabel_MouseMove EVENT
        /// <summary>
        /// Shows invoice_m while the pointer moves over the invoice entry.
        /// </summary>
        private void InvoiceLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            InvoiceLabel.SizeMode = PictureBoxSizeMode.Normal;
            InvoiceLabel.Image = global::TaldeVio.Properties.Resources.invoice_m;
        }
        #endregion InvoiceLabel_MouseMove EVENT
        
        #region InvoiceLabel_MouseLeave EVENT
        /// <summary>
        /// Restores the resting invoice image when the pointer leaves.
        /// </summary>
        private void InvoiceLabel_MouseLeave(object sender, System.EventArgs e)
        {
            InvoiceLabel.SizeMode = PictureBoxSizeMode.Normal;
            InvoiceLabel.Image = global::TaldeVio.Properties.Resources.invoice;
        }
        #endregion InvoiceLabel_MouseLeave EVENT
        
        #region RecieptLabel_MouseMove EVENT

        /// <summary>
        /// The entry name keeps its spelling RecieptLabel, while the images are named receipt,
        /// receipt_m and receipt_p.
        /// </summary>
        private void RecieptLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RecieptLabel.SizeMode = PictureBoxSizeMode.Normal;
            RecieptLabel.Image = global::TaldeVio.Properties.Resources.receipt_m;
        }
        #endregion RecieptLabel_MouseMove EVENT

        #region RecieptLabel_MouseLeave EVENT

        /// <summary>
        /// Restores the resting receipt image on leave.
        /// </summary>
        private void RecieptLabel_MouseLeave(object sender, System.EventArgs e)
        {
            RecieptLabel.SizeMode = PictureBoxSizeMode.Normal;
            RecieptLabel.Image = global::TaldeVio.Properties.Resources.receipt;
        }
        #endregion RecieptLabel_MouseLeave EVENT

        #region DepositLabel_MouseMove EVENT

        /// <summary>
        /// Shows deposit_m while hovering over the deposit entry.
        /// </summary>
        private void DepositLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DepositLabel.SizeMode = PictureBoxSizeMode.Normal;
            DepositLabel.Image = global::TaldeVio.Properties.Resources.deposit_m;
        }
        #endregion DepositLabel_MouseMove EVENT

        #region DepositLabel_MouseLeave EVENT
        /// <summary>
        /// Restores the resting deposit image on leave.
        /// </summary>
        private void DepositLabel_MouseLeave(object sender, System.EventArgs e)
        {
            DepositLabel.SizeMode = PictureBoxSizeMode.Normal;
            DepositLabel.Image = global::TaldeVio.Properties.Resources.deposit;
        }
        #endregion DepositLabel_MouseLeave EVENT

        #region QuoteLabel_MouseDown EVENT
        /// <summary>
        /// Only a left press swaps in quote_p, and a right or middle press leaves the current
        /// image. Unlike most press handlers here, this one does not reset SizeMode first.
        /// </summary>
        private void QuoteLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                QuoteLabel.Image = global::TaldeVio.Properties.Resources.quote_p;
            }
        }
        #endregion QuoteLabel_MouseDown EVENT
        
        #region ProformaLabel_MouseDown EVENT
        /// <summary>
        /// Left press only, and no SizeMode reset, matching QuoteLabel_MouseDown.
        /// </summary>
        private void ProformaLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ProformaLabel.Image = global::TaldeVio.Properties.Resources.delivery_order_p;
            }
        }
        #endregion ProformaLabel_MouseDown EVENT
        
        #region InvoiceLabel_MouseDown EVENT
        /// <summary>
        /// SizeMode is reset for any button, but the image changes only for a left press.
        /// </summary>
        private void InvoiceLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            InvoiceLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                InvoiceLabel.Image = global::TaldeVio.Properties.Resources.invoice_p;
            }
        }
        #endregion InvoiceLabel_MouseDown EVENT

        #region RecieptLabel_MouseDown EVENT

        /// <summary>
        /// Same shape as the invoice press handler: SizeMode for every press, receipt_p only for
        /// the left button.
        /// </summary>
        private void RecieptLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            RecieptLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                RecieptLabel.Image = global::TaldeVio.Properties.Resources.receipt_p;
            }
        }
        #endregion RecieptLabel_MouseDown EVENT

        #region DepositLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows deposit_p; other buttons only reset SizeMode.
        /// </summary>
        private void DepositLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DepositLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                DepositLabel.Image = global::TaldeVio.Properties.Resources.deposit_p;
            }
        }
        #endregion DepositLabel_MouseDown EVENT


        #region SalesSearchLabel_MouseMove EVENT
        /// <summary>
        /// Wired by Explorelabel_Click; shows sales_search_m while the pointer moves over the
        /// entry.
        /// </summary>
        private void SalesSearchLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SalesSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
            SalesSearchLabel.Image = Properties.Resources.sales_search_m;
        }
        #endregion SalesSearchLabel_MouseMove EVENT

        #region SalesSearchLabel_MouseLeave EVENT

        /// <summary>
        /// Restores sales_search, the image Explorelabel_Click assigned when styling the entry.
        /// </summary>
        private void SalesSearchLabel_MouseLeave(object sender, System.EventArgs e)
        {
            SalesSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
            SalesSearchLabel.Image = Properties.Resources.sales_search;
        }
        #endregion SalesSearchLabel_MouseLeave EVENT

        #region PurchaseSearchLabel_MouseMove EVENT

        /// <summary>
        /// Shows purchase_search_m during hover over the purchase search entry.
        /// </summary>
        private void PurchaseSearchLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PurchaseSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
            PurchaseSearchLabel.Image = Properties.Resources.purchase_search_m;
        }
        #endregion PurchaseSearchLabel_MouseMove EVENT

        #region PurchaseSearchLabel_MouseLeave EVENT

        /// <summary>
        /// Restores purchase_search on leave.
        /// </summary>
        private void PurchaseSearchLabel_MouseLeave(object sender, System.EventArgs e)
        {
            PurchaseSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
            PurchaseSearchLabel.Image = Properties.Resources.purchase_search;
        }
        #endregion PurchaseSearchLabel_MouseLeave EVENT

        #region ReportsLabel_MouseMove EVENT
        /// <summary>
        /// Shows reports_m during hover.
        /// </summary>
        private void ReportsLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ReportsLabel.SizeMode = PictureBoxSizeMode.Normal;
            ReportsLabel.Image = Properties.Resources.reports_m;
        }
        #endregion ReportsLabel_MouseMove EVENT

        #region ReportsLabel_MouseLeave EVENT

        /// <summary>
        /// Restores reports on leave, the same resource used when the entry is styled.
        /// </summary>
        private void ReportsLabel_MouseLeave(object sender, System.EventArgs e)
        {
            ReportsLabel.SizeMode = PictureBoxSizeMode.Normal;
            ReportsLabel.Image = Properties.Resources.reports;
        }
        #endregion ReportsLabel_MouseLeave EVENT

        #region ClientListLabel_MouseMove EVENT

        /// <summary>
        /// Shows client_list_m during hover.
        /// </summary>
        private void ClientListLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ClientListLabel.SizeMode = PictureBoxSizeMode.Normal;
            ClientListLabel.Image = Properties.Resources.client_list_m;
        }
        #endregion ClientListLabel_MouseMove EVENT

        #region ClientListLabel_MouseLeave EVENT
        /// <summary>
        /// Restores client_list on leave.
        /// </summary>
        private void ClientListLabel_MouseLeave(object sender, System.EventArgs e)
        {
            ClientListLabel.SizeMode = PictureBoxSizeMode.Normal;
            ClientListLabel.Image = Properties.Resources.client_list;
        }
        #endregion ClientListLabel_MouseLeave EVENT

        #region InventoryListLabel_MouseMove EVENT
        /// <summary>
        /// The inventory entry uses the item_list image family: item_list_m here, item_list on
        /// leave and item_list_p on press.
        /// </summary>
        private void InventoryListLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            InventoryListLabel.SizeMode = PictureBoxSizeMode.Normal;
            InventoryListLabel.Image = Properties.Resources.item_list_m;
        }
        #endregion InventoryListLabel_MouseMove EVENT

        #region InventoryListLabel_MouseLeave EVENT

        /// <summary>
        /// Restores item_list on leave.
        /// </summary>
        private void InventoryListLabel_MouseLeave(object sender, System.EventArgs e)
        {
            InventoryListLabel.SizeMode = PictureBoxSizeMode.Normal;
            InventoryListLabel.Image = Properties.Resources.item_list;
        }
        #endregion InventoryListLabel_MouseLeave EVENT

        #region VendorsListLabel_MouseMove EVENT
        /// <summary>
        /// Shows vendor_list_m during hover.
        /// </summary>
        private void VendorsListLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            VendorsListLabel.SizeMode = PictureBoxSizeMode.Normal;
            VendorsListLabel.Image = Properties.Resources.vendor_list_m;
        }
        #endregion VendorsListLabel_MouseMove EVENT

        #region VendorsListLabel_MouseLeave EVENT
        /// <summary>
        /// Restores vendor_list on leave.
        /// </summary>
        private void VendorsListLabel_MouseLeave(object sender, System.EventArgs e)
        {
            VendorsListLabel.SizeMode = PictureBoxSizeMode.Normal;
            VendorsListLabel.Image = Properties.Resources.vendor_list;
        }
        #endregion VendorsListLabel_MouseLeave EVENT

        #region BankListLabel_MouseMove EVENT
        /// <summary>
        /// Shows bank_account_list_m during hover.
        /// </summary>
        private void BankListLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BankListLabel.SizeMode = PictureBoxSizeMode.Normal;
            BankListLabel.Image = Properties.Resources.bank_account_list_m;
        }
        #endregion BankListLabel_MouseMove EVENT

        #region BankListLabel_MouseLeave EVENT
        /// <summary>
        /// Restores bank_account_list on leave.
        /// </summary>
        private void BankListLabel_MouseLeave(object sender, System.EventArgs e)
        {
            BankListLabel.SizeMode = PictureBoxSizeMode.Normal;
            BankListLabel.Image = Properties.Resources.bank_account_list;
        }
        #endregion BankListLabel_MouseLeave EVENT

        #region SalesSearchLabel_MouseDown EVENT
        /// <summary>
        /// Trace: the pointer enters and MouseMove shows sales_search_m, then a left press shows
        /// sales_search_p. Moving while the button is held fires MouseMove and brings back
        /// sales_search_m, and leaving shows sales_search.
        /// </summary>
        private void SalesSearchLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SalesSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                SalesSearchLabel.Image = Properties.Resources.sales_search_p;
            }
        }
        #endregion SalesSearchLabel_MouseDown EVENT

        #region PurchaseSearchLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows purchase_search_p; SizeMode is reset whatever the button.
        /// </summary>
        private void PurchaseSearchLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PurchaseSearchLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                PurchaseSearchLabel.Image = Properties.Resources.purchase_search_p;
            }
        }
        #endregion PurchaseSearchLabel_MouseDown EVENT

        #region ReportsLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows reports_p.
        /// </summary>
        private void ReportsLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ReportsLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                ReportsLabel.Image = Properties.Resources.reports_p;
            }
        }
        #endregion ReportsLabel_MouseDown EVENT

        #region ClientListLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows client_list_p.
        /// </summary>
        private void ClientListLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ClientListLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                ClientListLabel.Image = Properties.Resources.client_list_p;
            }
        }
        #endregion ClientListLabel_MouseDown EVENT

        #region InventoryListLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows item_list_p.
        /// </summary>
        private void InventoryListLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            InventoryListLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                InventoryListLabel.Image = Properties.Resources.item_list_p;
            }
        }
        #endregion InventoryListLabel_MouseDown EVENT

        #region VendorsListLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows vendor_list_p.
        /// </summary>
        private void VendorsListLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            VendorsListLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                VendorsListLabel.Image = Properties.Resources.vendor_list_p;
            }
        }
        #endregion VendorsListLabel_MouseDown EVENT

        #region BankListLabel_MouseDown EVENT
        /// <summary>
        /// Left press shows bank_account_list_p.
        /// </summary>
        private void BankListLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BankListLabel.SizeMode = PictureBoxSizeMode.Normal;
            if (e.Button == MouseButtons.Left)
            {
                BankListLabel.Image = Properties.Resources.bank_account_list_p;
            }
        }
        #endregion BankListLabel_MouseDown EVENT

        #region CompanySetupLabel_MouseMove EVENT
        /// <summary>
        /// Shows company_setup_m during hover over the company setup entry.
        /// </summary>
        private void CompanySetupLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CompanySetupLabel.SizeMode = PictureBoxSizeMode.Normal;
            CompanySetupLabel.Image = Properties.Resources.company_setup_m;
        }
        #endregion CompanySetupLabel_MouseMove EVENT

        #region CompanySetupLabel_MouseLeave EVENT
        /// <summary>
        /// Restores company_setup on leave.
        /// </summary>
        private void CompanySetupLabel_MouseLeave(object sender, System.EventArgs e)
        {
            CompanySetupLabel.SizeMode = PictureBoxSizeMode.Normal;
            CompanySetupLabel.Image = Properties.Resources.company_setup;
        }
        #endregion CompanySetupLabel_MouseLeave EVENT

        #region SecurityOptionLabel_MouseMove EVENT
        /// <summary>
        /// Shows security_option_m during hover.
        /// </summary>
        private void SecurityOptionLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SecurityOptionLabel.SizeMode = PictureBoxSizeMode.Normal;
            SecurityOptionLabel.Image = Properties.Resources.security_option_m;
        }
        #endregion SecurityOptionLabel_MouseMove EVENT

        #region SecurityOptionLabel_MouseLeave EVENT
        /// <summary>
        /// Restores security_option on leave.
        /// </summary>
        private void SecurityOptionLabel_MouseLeave(object sender, System.EventArgs e)
        {
            SecurityOptionLabel.SizeMode = PictureBoxSizeMode.Normal;
            SecurityOptionLabel.Image = Properties.Resources.security_option;
        }
        #endregion SecurityOptionLabel_MouseLeave EVENT

        #region BackupRestoreLabel_MouseMove EVENT
        /// <summary>
        /// Shows backup_restore_m during hover.
        /// </summary>
        private void BackupRestoreLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BackupRestoreLabel.SizeMode = PictureBoxSizeMode.Normal;
            BackupRestoreLabel.Image = Properties.Resources.backup_restore_m;
        }
        #endregion BackupRestoreLabel_MouseMove EVENT

        #region BackupRestoreLabel_MouseLeave EVENT
        /// <summary>
        /// Restores backup_restore on leave.
        /// </summary>
        private void BackupRestoreLabel_MouseLeave(object sender, System.EventArgs e)
        {
            BackupRestoreLabel.SizeMode = PictureBoxSizeMode.Normal;
            BackupRestoreLabel.Image = Properties.Resources.backup_restore;
        }
        #endregion BackupRestoreLabel_MouseLeave EVENT

        #region LayoutDesignLabel_MouseMove EVENT
        /// <summary>
        /// The layout design entry uses the printing_layout image family: printing_layout_m here,
        /// printing_layout on leave and printing_layout_p on press.
        /// </summary>
        private void LayoutDesignLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            LayoutDesignLabel.SizeMode = PictureBoxSizeMode.Normal;
            LayoutDesignLabel.Image = Properties.Resources.printing_layout_m;
        }
        #endregion LayoutDesignLabel_MouseMove EVENT

        #region LayoutDesignLabel_MouseLeave EVENT
        /// <summary>
        /// Restores printing_layout on leave.
        /// </summary>
        private void LayoutDesignLabel_MouseLeave(object sender, System.EventArgs e)
        {
            LayoutDesignLabel.SizeMode = PictureBoxSizeMode.Normal;
            LayoutDesignLabel.Image = Properties.Resources.printing_layout;
        }
        #endregion LayoutDesignLabel_MouseLeave EVENT

        #region CompanySetupLabel_MouseDown EVENT
        /// <summary>
        /// There is no e.Button check, so unlike the other sections' press handlers this shows
        /// company_setup_p for a right or middle press as well.
        /// </summary>
        private void CompanySetupLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CompanySetupLabel.SizeMode = PictureBoxSizeMode.Normal;
            CompanySetupLabel.Image = Properties.Resources.company_setup_p;
        }
        #endregion CompanySetupLabel_MouseDown EVENT

        #region SecurityOptionLabel_MouseDown EVENT
        /// <summary>
        /// Shows security_option_p for any mouse button, since the button is not checked.
        /// </summary>
        private void SecurityOptionLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SecurityOptionLabel.SizeMode = PictureBoxSizeMode.Normal;
            SecurityOptionLabel.Image = Properties.Resources.security_option_p;
        }
        #endregion SecurityOptionLabel_MouseDown EVENT

        #region BackupRestoreLabel_MouseDown EVENT
        /// <summary>
        /// Shows backup_restore_p for any mouse button.
        /// </summary>
        private void BackupRestoreLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BackupRestoreLabel.SizeMode = PictureBoxSizeMode.Normal;
            BackupRestoreLabel.Image = Properties.Resources.backup_restore_p;
        }
        #endregion BackupRestoreLabel_MouseDown EVENT

        #region LayoutDesignLabel_MouseDown EVENT
        /// <summary>
        /// Shows printing_layout_p for any mouse button.
        /// </summary>
        private void LayoutDesignLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            LayoutDesignLabel.SizeMode = PictureBoxSizeMode.Normal;
            LayoutDesignLabel.Image = Properties.Resources.printing_layout_p;
        }
        #endregion LayoutDesignLabel_MouseDown EVENT

        #region PurchaseOrderLabel_MouseMove EVENT
        /// <summary>
        /// Attached by Purchaselabel_Click; shows purchase_order_m while hovering.
        /// </summary>
        private void PurchaseOrderLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PurchaseOrderLabel.SizeMode = PictureBoxSizeMode.Normal;
            PurchaseOrderLabel.Image = Properties.Resources.purchase_order_m;
        }
        #endregion PurchaseOrderLabel_MouseMove EVENT

        #region PurchaseOrderLabel_MouseLeave EVENT
        /// <summary>
        /// Restores purchase_order, the image Purchaselabel_Click assigned when styling the entry.
        /// </summary>
        private void PurchaseOrderLabel_MouseLeave(object sender, System.EventArgs e)
        {
            PurchaseOrderLabel.SizeMode = PictureBoxSizeMode.Normal;
            PurchaseOrderLabel.Image = Properties.Resources.purchase_order;
        }
        #endregion PurchaseOrderLabel_MouseLeave EVENT

        #region PurchaseDeliveryLabel_MouseMove EVENT
        /// <summary>
        /// Shows purchase_delivery_m while hovering over the delivery entry.
        /// </summary>
        private void PurchaseDeliveryLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PurchaseDeliveryLabel.SizeMode = PictureBoxSizeMode.Normal;
            PurchaseDeliveryLabel.Image = Properties.Resources.purchase_delivery_m;
        }
        #endregion PurchaseDeliveryLabel_MouseMove EVENT

    }
}
