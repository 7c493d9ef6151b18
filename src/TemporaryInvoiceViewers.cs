// TEMPORARY (dropped at merge): the first-commit invoice viewers are joined by other issues and are not
// compiled on this branch. These stand-ins carry only the members that the payment pages use, so that
// the pages build against the same names.
namespace TaldeVio
{
    public class InvoiceDetails : System.Windows.Forms.Form
    {
        public string SelectedClientCode;
        public string InvoiceNumber;
        public event ValueUpdatedEventHandler ValueUpdated;
        public event ValueUpdatedEventHandler ValueUpdated1;
    }

    public class PurchaseInvoiceDetails : System.Windows.Forms.Form
    {
        public string SelectedVendorCode;
        public string InvoiceNumber;
        public event ValueUpdatedEventHandler ValueUpdated;
    }
}
