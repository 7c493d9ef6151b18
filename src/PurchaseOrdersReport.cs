namespace TaldeVio
{
    /// <summary>The list of purchase orders in a date range (PurchaseOrderInfo), opened from the Reports menu.</summary>
    public class PurchaseOrdersReport : ListReport
    {
        public PurchaseOrdersReport()
        {
            Title = "Purchase Order Report";
            Table = "PurchaseOrderInfo";
            PartyColumn = "VendorCode";
            Vendors = true;
            Document_Columns("P. Order No.", "Total Amount", "TotalPayment");
        }

        protected override void Open_Document(string number)
        {
            SearchPurchaseOrder widget = new SearchPurchaseOrder();
            widget.POrderNumber = number;
            Show_Viewer(widget);
        }
    }
}
