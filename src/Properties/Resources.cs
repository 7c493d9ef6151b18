// The program's images (Properties.Resources) are missing from the source: every image here is a
// blank placeholder, a new transparent 16x16 bitmap, standing in for the missing art.
using System.Drawing;

namespace TaldeVio.Properties
{
    /// <summary>
    /// Every member is a computed property, so nothing is cached or shared and no call order is
    /// needed.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every property goes through this one method, so changing the size or content of all
        /// images happens here. Each call allocates a new Bitmap, and the caller that receives it
        /// owns it and is the one that would dispose it.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// An expression-bodied getter runs Blank() on every read. Two reads of the same property
        /// therefore return two distinct objects, and comparing image references can never tell
        /// them apart or match them.
        /// </summary>
        internal static Bitmap Add => Blank();
        internal static Bitmap Add3 => Blank();
        internal static Bitmap Add_m => Blank();
        internal static Bitmap Add_p => Blank();
        internal static Bitmap backup_restore => Blank();
        internal static Bitmap backup_restore_m => Blank();
        internal static Bitmap backup_restore_p => Blank();
        internal static Bitmap bank => Blank();
        internal static Bitmap bank_account_list => Blank();
        internal static Bitmap bank_account_list_m => Blank();
        internal static Bitmap bank_account_list_p => Blank();
        internal static Bitmap bank_m => Blank();
        internal static Bitmap bank_p => Blank();
        internal static Bitmap bar => Blank();
        /// <summary>
        /// PurchaseInvoiceDetails puts calc_n into CalcpictureBox, where StretchImage scales the
        /// 16x16 bitmap to the size of the box.
        /// </summary>
        internal static Bitmap calc_n => Blank();
        internal static Bitmap calc_p => Blank();
        internal static Bitmap client => Blank();
        internal static Bitmap client_list => Blank();
        internal static Bitmap client_list_m => Blank();
        internal static Bitmap client_list_p => Blank();
        internal static Bitmap client_m => Blank();
        internal static Bitmap client_p => Blank();
        internal static Bitmap company_setup => Blank();
        internal static Bitmap company_setup_m => Blank();
        internal static Bitmap company_setup_p => Blank();
        internal static Bitmap delivery_order => Blank();
        internal static Bitmap delivery_order_m => Blank();
        internal static Bitmap delivery_order_p => Blank();
        internal static Bitmap deposit => Blank();
        internal static Bitmap deposit_m => Blank();
        internal static Bitmap deposit_p => Blank();
        /// <summary>
        /// Sets that share a base name with different suffixes, such as excel_d, excel_n and
        /// excel_p, are separate properties that return identical images. Switching a control
        /// between them changes nothing visible.
        /// </summary>
        internal static Bitmap excel_d => Blank();
        internal static Bitmap excel_n => Blank();
        internal static Bitmap excel_p => Blank();
        internal static Bitmap exlpore => Blank();
        internal static Bitmap exlpore_m => Blank();
        internal static Bitmap exlpore_p => Blank();
        internal static Bitmap explore3 => Blank();
        internal static Bitmap help_n => Blank();
        internal static Bitmap help_p => Blank();
        internal static Bitmap invoice => Blank();
        internal static Bitmap invoice_m => Blank();
        internal static Bitmap invoice_p => Blank();
        internal static Bitmap item => Blank();
        internal static Bitmap item_list => Blank();
        internal static Bitmap item_list_m => Blank();
        internal static Bitmap item_list_p => Blank();
        internal static Bitmap item_m => Blank();
        internal static Bitmap item_p => Blank();
        /// <summary>
        /// The mail entries follow the same pattern, and each read creates its own new bitmap.
        /// </summary>
        internal static Bitmap mail => Blank();
        internal static Bitmap mail_d => Blank();
        internal static Bitmap mail_p => Blank();
        internal static Bitmap main_menu => Blank();
        /// <summary>
        /// PurchaseInvoiceDetails assigns next_n to NextPictureBox, and prev_n below to
        /// PreviousPictureBox, when it builds its controls.
        /// </summary>
        internal static Bitmap next_d => Blank();
        internal static Bitmap next_m => Blank();
        internal static Bitmap next_n => Blank();
        internal static Bitmap next_p => Blank();
        internal static Bitmap prev_d => Blank();
        internal static Bitmap prev_m => Blank();
        internal static Bitmap prev_n => Blank();
        internal static Bitmap prev_p => Blank();
        /// <summary>
        /// print_n is the image of the Printbutton of PurchaseInvoiceDetails, a PictureBox that
        /// works as a button with a single border.
        /// </summary>
        internal static Bitmap print_d => Blank();
        internal static Bitmap print_n => Blank();
        internal static Bitmap print_p => Blank();
        internal static Bitmap printing_layout => Blank();
        internal static Bitmap printing_layout_m => Blank();
        internal static Bitmap printing_layout_p => Blank();
        internal static Bitmap purchase => Blank();
        internal static Bitmap purchase3 => Blank();
        internal static Bitmap purchase_delivery => Blank();
        internal static Bitmap purchase_delivery_m => Blank();
        internal static Bitmap purchase_delivery_p => Blank();
        internal static Bitmap purchase_invoice => Blank();
        internal static Bitmap purchase_invoice_m => Blank();
        internal static Bitmap purchase_invoice_p => Blank();
        internal static Bitmap purchase_m => Blank();
        internal static Bitmap purchase_order => Blank();
        internal static Bitmap purchase_order_m => Blank();
        internal static Bitmap purchase_order_organizer => Blank();
        internal static Bitmap purchase_order_p => Blank();
        internal static Bitmap purchase_p => Blank();
        internal static Bitmap purchase_search => Blank();
        internal static Bitmap purchase_search_m => Blank();
        internal static Bitmap purchase_search_p => Blank();
        internal static Bitmap quote => Blank();
        internal static Bitmap quote_m => Blank();
        internal static Bitmap quote_p => Blank();
        internal static Bitmap receipt => Blank();
        internal static Bitmap receipt_m => Blank();
        internal static Bitmap receipt_p => Blank();
        /// <summary>
        /// Assigning the same property to several controls gives each control its own bitmap, so
        /// disposing one never affects the others.
        /// </summary>
        internal static Bitmap record => Blank();
        internal static Bitmap record_m => Blank();
        internal static Bitmap record_p => Blank();
        internal static Bitmap reports => Blank();
        internal static Bitmap reports_m => Blank();
        internal static Bitmap reports_p => Blank();
        internal static Bitmap sales => Blank();
        internal static Bitmap sales3 => Blank();
        internal static Bitmap sales_m => Blank();
        internal static Bitmap sales_p => Blank();
        internal static Bitmap sales_search => Blank();
        internal static Bitmap sales_search_m => Blank();
        internal static Bitmap sales_search_p => Blank();
        internal static Bitmap search => Blank();
        internal static Bitmap search_m => Blank();
        internal static Bitmap search_p => Blank();
        /// <summary>
        /// Every member returns the same kind of image regardless of its name.
        /// </summary>
        internal static Bitmap security_option => Blank();
        internal static Bitmap security_option_m => Blank();
        internal static Bitmap security_option_p => Blank();
        internal static Bitmap settings => Blank();
        internal static Bitmap settings3 => Blank();
        internal static Bitmap settings_m => Blank();
        internal static Bitmap settings_p => Blank();
        internal static Bitmap vendor => Blank();
        internal static Bitmap vendor_list => Blank();
        internal static Bitmap vendor_list_m => Blank();
        internal static Bitmap vendor_list_p => Blank();
        internal static Bitmap vendor_m => Blank();
        internal static Bitmap vendor_p => Blank();
        internal static Bitmap vendor_payments => Blank();
        internal static Bitmap vendor_payments_m => Blank();
        /// <summary>
        /// Callers bind to these names at compile time, so renaming any property, including ones
        /// such as exlpore and explore3, breaks every caller that uses it.
        /// </summary>
        internal static Bitmap vendor_payments_p => Blank();
    }
}
