// Pages that joined code opens by name but that no issue has written yet. Each stands here as an
// empty form until the issue that writes it; this list only shrinks.
namespace Project_ID_Card_Part1.Forms.LOG
{
    // Not yet written: the mail page (a later issue), opened by MyFunctions.Export_Excel_List.
    public class Direct_Mail : System.Windows.Forms.Form { }
}

namespace TaldeVio
{
    // Not yet written: the receipt viewer (a later issue), opened by RecieptReport.
    public class SearchReciept : System.Windows.Forms.Form
    {
        public string RecieptNumber;
    }
}
