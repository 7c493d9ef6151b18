namespace TaldeVio
{
    /// <summary>
    /// The list of payments to vendors in a date range (VendorPaymentsInfo, as the vendor payment
    /// page saves them, like ClientsRecieptInfo for receipts), opened from the Reports menu. No
    /// viewer opens a payment.
    /// </summary>
    public class VendorPaymentsReport : ListReport
    {
        public VendorPaymentsReport()
        {
            Title = "Vendor Payment Report";
            Table = "VendorPaymentsInfo";
            DateColumn = "PaymentDate";
            PartyColumn = "VendorCode";
            Vendors = true;
            HasViewer = false;
            OpenStatus = "Paid";
            Total1Column = "Paid";
            Total1Title = "Grand Total (Paid Amount)";
            Total2Column = "PayWithoutInvoice";
            Total2Title = "Grand Total (Advance Payment)";
            Column("Vendor Code", "VendorCode", Kind.Code, 87);
            Column("Vendor Name", "Name", Kind.Text, 100);
            Column("Company Name", "Company", Kind.Text, 110);
            Column("Pay No.", "SNo", Kind.DocNo, 80);
            Column("Date", DateColumn, Kind.Date, 80);
            Column("Invoice No.", "InvoiceNo", Kind.Text, 85);
            Column("Payment Mode", "PaymentOption", Kind.Text, 90);
            Column("Total Amount", "TotalPayment", Kind.Amount, 100);
            Column("Paid Amount", "Paid", Kind.Amount, 100);
            Column("Amount (Advance Payment)", "PayWithoutInvoice", Kind.Amount, 110);
            Column("Status", "Status", Kind.Status, 70);
            Column("Remarks", "Comments", Kind.Text, 120);
        }
    }
}
