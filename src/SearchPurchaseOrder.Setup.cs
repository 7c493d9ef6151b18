/*
 * Sets up a purchase-order search form. It holds the database connection string and exposes the
 * order number through a property. It reads the stored date style into DateString and shows the
 * company currency symbol in a label. connectionString must be set before DateFormatMethod runs,
 * and errors in either loader appear in a message box instead of being thrown.
 */
using System;
using System.Web.Mail;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio {
    public partial class SearchPurchaseOrder : System.Windows.Forms.Form {

        public string connectionString = "";
        private NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        private string NL = System.Environment.NewLine;

        public SearchPurchaseOrder() {
            InitializeComponent();
        }

        public string POrderNumber {
            get { return PurchaseOrderNum; }
            set { PurchaseOrderNum = value; }
        }

        public void DateFormatMethod() {
            try {
                // DateString is cleared first, so it stays empty if the table has no row or the
                // query fails.
                DateString = "";
                System.Data.OleDb.OleDbConnection oconn = new System.Data.OleDb.OleDbConnection(connectionString);
                oconn.Open();
                String sql = "SELECT DateStyle FROM DateFormat";
                OleDbCommand cmd = new OleDbCommand(sql, oconn);
                cmd.Connection = oconn;
                OleDbDataReader dtrd = cmd.ExecuteReader();

                if (dtrd.Read()) {
                    // Lowercase m means minutes in .NET format strings, so turning every m into M
                    // treats the stored letters as months; for example "dd/mm/yyyy" becomes
                    // "dd/MM/yyyy".
                    DateString = dtrd["DateStyle"].ToString().Replace("m", "M");
                }
                dtrd.Close();
                dtrd.Dispose();
                oconn.Close();
                oconn.Dispose();
            }
            catch (Exception err) {
                MessageBox.Show(err.Message);
            }
        }

        public void CurrencySymbol() {
            try {
                string CurrencySymbol = MyFunctions.Get_Comp_Currency_Symbol_Details();
                Currencylabel.Text = "(" + CurrencySymbol + ")";
            }
            catch (Exception err) {
                MessageBox.Show(err.Message);
            }
        }
    }
}
