// Pages that joined code opens by name but that no issue has written yet. Each stands here as an
// empty form until the issue that writes it; this list only shrinks.
namespace TaldeVio
{
    // Not yet written (later issues): the report pages that the main window's Reports menu opens.
    public class QuotesReport : System.Windows.Forms.Form { }
    public class DeliveryOrdersReport : System.Windows.Forms.Form { }
    public class InvoicesReport : System.Windows.Forms.Form { }
    public class DepositReport : System.Windows.Forms.Form { }
    public class PurchaseOrdersReport : System.Windows.Forms.Form { }
    public class PurchaseDeliveryReport : System.Windows.Forms.Form { }
    public class PurchaseInvoicesReport : System.Windows.Forms.Form { }
    public class VendorPaymentsReport : System.Windows.Forms.Form { }
}
