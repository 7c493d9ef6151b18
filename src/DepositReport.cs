namespace TaldeVio
{
    /// <summary>
    /// The list of bank deposits in a date range (DepositInfo, as the new deposit page saves them),
    /// opened from the Reports menu. A deposit has no client and no viewer to open.
    /// </summary>
    public class DepositReport : ListReport
    {
        public DepositReport()
        {
            Title = "Deposit Report";
            Table = "DepositInfo";
            DateColumn = "DepositDate";
            PartyColumn = "";
            HasViewer = false;
            Total1Column = "Total";
            Column("Deposit No.", "SNo", Kind.DocNo, 90);
            Column("Date", DateColumn, Kind.Date, 80);
            Column("Bank Name", "BankName", Kind.Text, 110);
            Column("Branch", "Branch", Kind.Text, 100);
            Column("Account No.", "AccountNo", Kind.Text, 100);
            Column("Bank Ref.", "BankRef", Kind.Text, 90);
            Column("Payment Mode", "PaymentOption", Kind.Text, 90);
            Column("No. of Cheques", "NoOfCheques", Kind.Code, 90);
            Column("Deposit Amount", "Total", Kind.Amount, 100);
            Column("Status", "Status", Kind.Status, 70);
        }
    }
}
