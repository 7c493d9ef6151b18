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

    // Not yet written (later issues): the help, security and mail pages of the main window.
    public class AboutUs : System.Windows.Forms.Form { }
    public class LoginOptionForm : System.Windows.Forms.Form { }
    public class ShortcutKeys : System.Windows.Forms.Form { }
    public class EmailSendForm : System.Windows.Forms.Form { }
}

namespace TaldeVio.Forms.Search_Record
{
    // Not yet written (a later issue): the records search page.
    public class Search_Records : System.Windows.Forms.Form { }
}
