/*
 * Sets up the invoice details form. It keeps product names and quantities in two lists, exposes
 * the client code and invoice number through properties, and fills three currency labels with the
 * company's currency symbol.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
namespace TaldeVio
{
    public partial class InvoiceDetails : Form
    {
        public ArrayList ProductsName = new ArrayList();
        public ArrayList ProductQty = new ArrayList();
        public string connectionString = "";

        public InvoiceDetails()
        {
            InitializeComponent();
        }

        public string SelectedClientCode
        {
            get
            {
                return InvoiceClientCode;
            }
            set
            {
                InvoiceClientCode = value;
            }
        }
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
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();

        public void CurrencySymbol()
        {
            try
            {
                string Curr;
                // If the lookup throws, the catch below shows the message in a box and all three
                // labels keep their previous text.
                Curr = MyFunctions.Get_Comp_Currency_Symbol_Details();
                // A symbol such as € appears as (€) on the amount, paid and balance labels.
                Currencylabel.Text = "(" + Curr + ")";
                PaidCurrencylabel.Text = "(" + Curr + ")";
                BalanceCurrencylabel.Text = "(" + Curr + ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
