/*
 * Part of the SearchInvoice form. It shows the company currency symbol beside the amount labels
 * and loads the date display pattern from the database into DateString. DateFormatMethod opens its
 * own OleDb connection from connectionString, so that field must be set before it runs. Both
 * methods show errors in a message box instead of throwing them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SearchInvoice :Form
    {
        #region Variables

        #region Public Variables
        public ArrayList ProductsName = new ArrayList();
        public ArrayList ProductQty = new ArrayList();
        /// <summary>
        /// Reads and writes InvoiceNum directly, with no validation.
        /// </summary>
        public string InvoiceNumber
        {
            get
            {
                return InvoiceNum;
            }
            set
            {
                InvoiceNum = value;
            }
        }
        #endregion

        #region Private Variables
        public string connectionString = "";
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        #endregion

        #endregion

        public SearchInvoice()
        {
            InitializeComponent();
        }

       
        #region Methods

        #region CurrencySymbol
        public void CurrencySymbol()
        {
            try
            {
                string CurrencySymbol = MyFunctions.Get_Comp_Currency_Symbol_Details();
                // All three labels get the same text, e.g. "($)" for a "$" symbol.
                Currencylabel.Text = "(" + CurrencySymbol + ")";
                PaidCurrencylabel.Text = "(" + CurrencySymbol + ")";
                BalanceCurrencylabel.Text = "(" + CurrencySymbol + ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        public void DateFormatMethod()
        {
            try
            {
                // Cleared first, so an empty table or a failed query leaves no earlier pattern
                // behind.
                DateString = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                string sql = "SELECT DateStyle FROM DateFormat";
                OleDbCommand cmd = new OleDbCommand(sql, con);
                cmd.Connection = con;
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first row of DateFormat is used.
                if (dr.Read() == true)
                {
                    // In .NET formats "m" means minutes and "M" means month, so "dd/mm/yyyy"
                    // becomes "dd/MM/yyyy".
                    DateString = dr["DateStyle"].ToString().Replace("m", "M");
                }
                dr.Close();
                dr.Dispose();
                con.Close();
                con.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion        
    }
}
