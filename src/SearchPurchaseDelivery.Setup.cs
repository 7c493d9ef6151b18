#region Using_Directives

using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;
#endregion

namespace TaldeVio
{
    /// <summary>
    /// This Form Displays Purchase Delivery Note which is searched by the User
    /// </summary>
    public partial class SearchPurchaseDelivery : Form
    {
        // Variable declaration.

        public ArrayList ProductsName = new ArrayList();//to store the produсt names.
        public ArrayList ProductQty = new ArrayList();//to store the product quantities.
        /// <summary>
        /// Must be set before DateFormatMethod is called, since it opens this connection.
        /// </summary>
        public string connectionString = "";//this string holds the access connection string.
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();

        //------------------------------------
        // CONSTUCTOR for the Form
        //-------------------------------------
        public SearchPurchaseDelivery()
        {
            InitializeComponent();
        }

        //----------------------------------------
        // This Property is a get and set assessor
        //----------------------------------------
        public string PDelOrdNumber
        {
            get
            {
                return PurDelNum;
            }
            set
            {
                PurDelNum = value;
            }
        }

        //----------------------------------------
        // This Function will get the date style
        //----------------------------------------
        public void DateFormatMethod()
        {
            try
            {
                // Cleared first so a failed or empty lookup never leaves an older style behind.
                DateString = "";
                OleDbConnection objMyConnection;
                objMyConnection = new OleDbConnection(connectionString);//establishes the connection with database.
                objMyConnection.Open();
                //To fetch the date style.
                string queryString = "SELECT DateStyle FROM DateFormat";
                OleDbCommand myCommand = new OleDbCommand(queryString, objMyConnection);
                myCommand.Connection = objMyConnection;                         // defines the command object.

                OleDbDataReader reader = myCommand.ExecuteReader();
                // Only the first row is read; with no rows DateString stays empty.
                if (reader.Read())
                {
                    // The stored style is lower-cased; in .NET format strings "m" means minutes
                    // and "M" means month, so every "m" becomes "M". A style of "dd/mm/yyyy"
                    // becomes "dd/MM/yyyy".
                    DateString = reader["DateStyle"].ToString().Replace("m", "M");  // fetches the value into variable.
                }
                // The reader is closed before the connection it uses.
                reader.Close();
                reader.Dispose();
                objMyConnection.Close();
                objMyConnection.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any failure, including a bad connection string, is only shown to the user and
                // not rethrown.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //------------------------------------------
        // This Function will Fetch Currency Details
        //------------------------------------------
        public void CurrencySymbol()
        {
            try
            {
                string CurrSymbol;
                CurrSymbol = MyFunctions.Get_Comp_Currency_Symbol_Details();
                // The symbol is wrapped in brackets, so "$" shows as "($)".
                Currencylabel.Text = "(" + CurrSymbol + ")";
            }
            catch (System.Exception ex)
            {
                // A failed lookup leaves the label text unchanged.
                MessageBox.Show(ex.Message);
            }
        }

    }
}
