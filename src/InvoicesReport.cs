namespace TaldeVio
{
    /// <summary>The list of invoices in a date range (ClientsInvoiceInfo), opened from the Reports menu.</summary>
    public class InvoicesReport : ListReport
    {
        public InvoicesReport()
        {
            Title = "Invoice Report";
            Table = "ClientsInvoiceInfo";
            Total2Column = "Balance";
            Total2Title = "Balance Due";
            Document_Columns("Invoice No.", "Total Amount", "TotalPayment", "Paid Amount", "Paid", "Balance", "Balance");
        }

        protected override void Open_Document(string number)
        {
            SearchInvoice widget = new SearchInvoice();
            widget.InvoiceNumber = number;
            Show_Viewer(widget);
        }
    }
}
