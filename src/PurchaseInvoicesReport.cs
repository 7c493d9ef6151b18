/*
 * Sets up the shared list report for purchase invoices from vendors, with the Balance column
 * totalled as the balance due, and opens a chosen invoice number in a SearchPurchaseInvoice
 * viewer.
 */
namespace TaldeVio
{
    /// <summary>The list of purchase invoices in a date range (PurchaseInvoiceInfo), opened from the Reports menu.</summary>
    public class PurchaseInvoicesReport : ListReport
    {
        public PurchaseInvoicesReport()
        {
            Title = "Purchase Invoice Report";
            Table = "PurchaseInvoiceInfo";
            PartyColumn = "VendorCode";
            Vendors = true;
            Total2Column = "Balance";
            Total2Title = "Balance Due";
            Document_Columns("P. Invoice No.", "Total Amount", "TotalPayment", "Balance", "Balance");
        }

        protected override void Open_Document(string number)
        {
            SearchPurchaseInvoice widget = new SearchPurchaseInvoice();
            // The number is set on the viewer before Show_Viewer, so the viewer already has it
            // when it is shown.
            widget.PInvoiceNumber = number;
            Show_Viewer(widget);
        }
    }
}
