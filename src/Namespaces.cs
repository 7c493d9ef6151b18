// Namespaces that `using` lines in src name but that nothing provides and no code needs: declared
// empty so the usings resolve. PrintDocumentClasses (used by PrintAccTransDGVInfoCenter) names the
// printing classes nested in the class TaldeVio.PrintDocumentClasses.
namespace WIA { }
namespace MSSql { }
namespace MSSqlServer { }
namespace MyDLL.Classes { }
namespace CommonClass { }
namespace ExcelAccess { }
namespace PDF_Library { }
namespace PdfLibrary_EDF_ { }
namespace PdfLibrary.Pdf { }
namespace TaldeVio.Purchase_Organizer.BLL { }
namespace TaldeVio.POOComFuncs { }
namespace TaldeVio.FuncCls { }

namespace PrintDocumentClasses
{
    internal class MyPrintDocument : TaldeVio.PrintDocumentClasses.MyPrintDocument { }
    internal class MyPrintController : TaldeVio.PrintDocumentClasses.MyPrintController { }
}
