namespace TaldeVio
{
    /// <summary>The list of quotes in a date range (ClientsQuoteInfo), opened from the Reports menu.</summary>
    public class QuotesReport : ListReport
    {
        public QuotesReport()
        {
            Title = "Quote Report";
            Table = "ClientsQuoteInfo";
            Document_Columns("Quote No.", "Total Amount", "TotalPayment");
        }

        protected override void Open_Document(string number)
        {
            SearchQuote widget = new SearchQuote();
            widget.QuoteNumber = number;
            Show_Viewer(widget);
        }
    }
}
