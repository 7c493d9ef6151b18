// TEMPORARY (dropped at merge): the document viewers that the list reports open are joined by
// other issues; these stand in for them so that the reports compile on their own.
namespace TaldeVio
{
    public class SearchQuote : System.Windows.Forms.Form { public string QuoteNumber { get; set; } }
    public class SearchDeliveryOrder : System.Windows.Forms.Form { public string DelOrdNumber { get; set; } }
    public class SearchInvoice : System.Windows.Forms.Form { public string InvoiceNumber { get; set; } }
    public class SearchPurchaseOrder : System.Windows.Forms.Form { public string POrderNumber { get; set; } }
    public class SearchPurchaseDelivery : System.Windows.Forms.Form { public string PDelOrdNumber { get; set; } }
    public class SearchPurchaseInvoice : System.Windows.Forms.Form { public string PInvoiceNumber { get; set; } }
}
