// TEMPORARY: the purchase viewers join the build in another branch at the same time. These three
// stand-ins only let Search_Records compile here; this file is dropped at merge.
namespace TaldeVio
{
    public class SearchPurchaseOrder : System.Windows.Forms.Form
    {
        public string POrderNumber { get; set; }
    }

    public class SearchPurchaseDelivery : System.Windows.Forms.Form
    {
        public string PDelOrdNumber { get; set; }
    }

    public class SearchPurchaseInvoice : System.Windows.Forms.Form
    {
        public string PInvoiceNumber { get; set; }
    }
}
