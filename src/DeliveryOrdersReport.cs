namespace TaldeVio
{
    /// <summary>The list of delivery orders in a date range (ClientsDeliveryOrderInfo), opened from the Reports menu.</summary>
    public class DeliveryOrdersReport : ListReport
    {
        public DeliveryOrdersReport()
        {
            Title = "Delivery Order Report";
            Table = "ClientsDeliveryOrderInfo";
            Document_Columns("Del. Order No.", "Total Amount", "TotalPayment");
        }

        protected override void Open_Document(string number)
        {
            SearchDeliveryOrder widget = new SearchDeliveryOrder();
            widget.DelOrdNumber = number;
            Show_Viewer(widget);
        }
    }
}
