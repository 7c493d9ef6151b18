namespace TaldeVio
{
    /// <summary>The list of purchase deliveries in a date range (PurchaseDeliveryInfo), opened from the Reports menu.</summary>
    public class PurchaseDeliveryReport : ListReport
    {
        public PurchaseDeliveryReport()
        {
            Title = "Purchase Delivery Report";
            Table = "PurchaseDeliveryInfo";
            PartyColumn = "VendorCode";
            Vendors = true;
            Document_Columns("P. Del. No.", "Total Amount", "TotalPayment");
        }

        protected override void Open_Document(string number)
        {
            SearchPurchaseDelivery widget = new SearchPurchaseDelivery();
            widget.PDelOrdNumber = number;
            Show_Viewer(widget);
        }
    }
}
