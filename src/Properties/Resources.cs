// The program's images (Properties.Resources) are missing from the source: every image here is a
// blank placeholder, a new transparent 16x16 bitmap, standing in for the missing art. The main
// window's menu images are labelled placeholders of the menu's cell size, so that the menu can be used.
using System.Drawing;
using System.Runtime.CompilerServices;

namespace TaldeVio.Properties
{
    internal static class Resources
    {
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        // Section headers (names ending in 3, and main_menu) are dark; hover (_m) and pressed (_p) images are shaded.
        private static Bitmap Caption(string text, [CallerMemberName] string name = "")
        {
            bool header = name.EndsWith("3") || name == "main_menu";
            Bitmap b = new Bitmap(200, 37);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(header ? Color.SteelBlue : name.EndsWith("_m") ? Color.LightSkyBlue : name.EndsWith("_p") ? Color.CornflowerBlue : Color.AliceBlue);
                g.DrawRectangle(Pens.SteelBlue, 0, 0, 199, 36);
                g.DrawString(text, SystemFonts.MenuFont, header ? Brushes.White : Brushes.Black, 12, 11);
            }
            return b;
        }

        internal static Bitmap Add => Caption("Add New");
        internal static Bitmap Add3 => Caption("ADD NEW");
        internal static Bitmap Add_m => Caption("Add New");
        internal static Bitmap Add_p => Caption("Add New");
        internal static Bitmap backup_restore => Caption("Backup / Restore");
        internal static Bitmap backup_restore_m => Caption("Backup / Restore");
        internal static Bitmap backup_restore_p => Caption("Backup / Restore");
        internal static Bitmap bank => Caption("Bank Account");
        internal static Bitmap bank_account_list => Caption("Bank Account List");
        internal static Bitmap bank_account_list_m => Caption("Bank Account List");
        internal static Bitmap bank_account_list_p => Caption("Bank Account List");
        internal static Bitmap bank_m => Caption("Bank Account");
        internal static Bitmap bank_p => Caption("Bank Account");
        internal static Bitmap bar => Blank();
        internal static Bitmap calc_n => Blank();
        internal static Bitmap calc_p => Blank();
        internal static Bitmap client => Caption("Client");
        internal static Bitmap client_list => Caption("Client List");
        internal static Bitmap client_list_m => Caption("Client List");
        internal static Bitmap client_list_p => Caption("Client List");
        internal static Bitmap client_m => Caption("Client");
        internal static Bitmap client_p => Caption("Client");
        internal static Bitmap company_setup => Caption("Company Setup");
        internal static Bitmap company_setup_m => Caption("Company Setup");
        internal static Bitmap company_setup_p => Caption("Company Setup");
        internal static Bitmap delivery_order => Caption("Delivery Order");
        internal static Bitmap delivery_order_m => Caption("Delivery Order");
        internal static Bitmap delivery_order_p => Caption("Delivery Order");
        internal static Bitmap deposit => Caption("Deposit");
        internal static Bitmap deposit_m => Caption("Deposit");
        internal static Bitmap deposit_p => Caption("Deposit");
        internal static Bitmap excel_d => Blank();
        internal static Bitmap excel_n => Blank();
        internal static Bitmap excel_p => Blank();
        internal static Bitmap exlpore => Caption("Explore");
        internal static Bitmap exlpore_m => Caption("Explore");
        internal static Bitmap exlpore_p => Caption("Explore");
        internal static Bitmap explore3 => Caption("EXPLORE");
        internal static Bitmap help_n => Blank();
        internal static Bitmap help_p => Blank();
        internal static Bitmap invoice => Caption("Invoice");
        internal static Bitmap invoice_m => Caption("Invoice");
        internal static Bitmap invoice_p => Caption("Invoice");
        internal static Bitmap item => Caption("Item");
        internal static Bitmap item_list => Caption("Item List");
        internal static Bitmap item_list_m => Caption("Item List");
        internal static Bitmap item_list_p => Caption("Item List");
        internal static Bitmap item_m => Caption("Item");
        internal static Bitmap item_p => Caption("Item");
        internal static Bitmap mail => Blank();
        internal static Bitmap mail_d => Blank();
        internal static Bitmap mail_p => Blank();
        internal static Bitmap main_menu => Caption("MAIN MENU");
        internal static Bitmap next_d => Blank();
        internal static Bitmap next_m => Blank();
        internal static Bitmap next_n => Blank();
        internal static Bitmap next_p => Blank();
        internal static Bitmap prev_d => Blank();
        internal static Bitmap prev_m => Blank();
        internal static Bitmap prev_n => Blank();
        internal static Bitmap prev_p => Blank();
        internal static Bitmap print_d => Blank();
        internal static Bitmap print_n => Blank();
        internal static Bitmap print_p => Blank();
        internal static Bitmap printing_layout => Caption("Printing Layout");
        internal static Bitmap printing_layout_m => Caption("Printing Layout");
        internal static Bitmap printing_layout_p => Caption("Printing Layout");
        internal static Bitmap purchase => Caption("Purchase");
        internal static Bitmap purchase3 => Caption("PURCHASE");
        internal static Bitmap purchase_delivery => Caption("Purchase Delivery");
        internal static Bitmap purchase_delivery_m => Caption("Purchase Delivery");
        internal static Bitmap purchase_delivery_p => Caption("Purchase Delivery");
        internal static Bitmap purchase_invoice => Caption("Purchase Invoice");
        internal static Bitmap purchase_invoice_m => Caption("Purchase Invoice");
        internal static Bitmap purchase_invoice_p => Caption("Purchase Invoice");
        internal static Bitmap purchase_m => Caption("Purchase");
        internal static Bitmap purchase_order => Caption("Purchase Order");
        internal static Bitmap purchase_order_m => Caption("Purchase Order");
        internal static Bitmap purchase_order_organizer => Blank();
        internal static Bitmap purchase_order_p => Caption("Purchase Order");
        internal static Bitmap purchase_p => Caption("Purchase");
        internal static Bitmap purchase_search => Caption("Purchase Search");
        internal static Bitmap purchase_search_m => Caption("Purchase Search");
        internal static Bitmap purchase_search_p => Caption("Purchase Search");
        internal static Bitmap quote => Caption("Quote");
        internal static Bitmap quote_m => Caption("Quote");
        internal static Bitmap quote_p => Caption("Quote");
        internal static Bitmap receipt => Caption("Receipt");
        internal static Bitmap receipt_m => Caption("Receipt");
        internal static Bitmap receipt_p => Caption("Receipt");
        internal static Bitmap record => Caption("All Reports");
        internal static Bitmap record_m => Caption("All Reports");
        internal static Bitmap record_p => Caption("All Reports");
        internal static Bitmap reports => Caption("Reports");
        internal static Bitmap reports_m => Caption("Reports");
        internal static Bitmap reports_p => Caption("Reports");
        internal static Bitmap sales => Caption("Sales");
        internal static Bitmap sales3 => Caption("SALES");
        internal static Bitmap sales_m => Caption("Sales");
        internal static Bitmap sales_p => Caption("Sales");
        internal static Bitmap sales_search => Caption("Sales Search");
        internal static Bitmap sales_search_m => Caption("Sales Search");
        internal static Bitmap sales_search_p => Caption("Sales Search");
        internal static Bitmap search => Caption("Search Records");
        internal static Bitmap search_m => Caption("Search Records");
        internal static Bitmap search_p => Caption("Search Records");
        internal static Bitmap security_option => Caption("Security Options");
        internal static Bitmap security_option_m => Caption("Security Options");
        internal static Bitmap security_option_p => Caption("Security Options");
        internal static Bitmap settings => Caption("Settings");
        internal static Bitmap settings3 => Caption("SETTINGS");
        internal static Bitmap settings_m => Caption("Settings");
        internal static Bitmap settings_p => Caption("Settings");
        internal static Bitmap vendor => Caption("Vendor");
        internal static Bitmap vendor_list => Caption("Vendor List");
        internal static Bitmap vendor_list_m => Caption("Vendor List");
        internal static Bitmap vendor_list_p => Caption("Vendor List");
        internal static Bitmap vendor_m => Caption("Vendor");
        internal static Bitmap vendor_p => Caption("Vendor");
        internal static Bitmap vendor_payments => Caption("Vendor Payment");
        internal static Bitmap vendor_payments_m => Caption("Vendor Payment");
        internal static Bitmap vendor_payments_p => Caption("Vendor Payment");
    }
}
