namespace TaldeVio
{
    /// <summary>
    /// Lists the vendor's open purchase deliveries (Status 0) and sends the chosen ones with the
    /// same events, in the same order, as PurchaseOrderInvoiceSelection.
    /// </summary>
    public class PurchaseDeliveryInvoiceSelection : PurchaseOrderInvoiceSelection
    {
        public PurchaseDeliveryInvoiceSelection() : base("PurchaseDelivery", "Open Purchase Deliveries")
        {
        }
    }
}
