/*
 * Supports a delivery-order search form by showing the company currency symbol, loading a date
 * pattern from a database table and totalling the grid lines. DateFormatMethod needs
 * connectionString set first, and it leaves the pattern in DateString for the class's other code.
 * BeforeDiscountRupee renumbers the rows, fills each line total and writes the running sum into
 * BeforeDiscounttextBox.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;

using System.Drawing.Text;

namespace TaldeVio
{
    public partial class SearchDeliveryOrder : Form
    {
        public ArrayList ProductsName = new ArrayList();
        public ArrayList ProductQty = new ArrayList();

        /// <summary>
        /// Must hold an OLE DB connection string before DateFormatMethod runs, or the open fails
        /// and the error is shown in a message box.
        /// </summary>
        public string connectionString = "";

        NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        
        public SearchDeliveryOrder()
        {
            InitializeComponent();
        }

        public string DelOrdNumber
        {
            get { return DelOrdNum; }
            set { DelOrdNum = value; }
        }

        public void CurrencySymbol()
        {
            try
            {
                string currency = MyFunctions.Get_Comp_Currency_Symbol_Details();
                Currencylabel.Text = "(" + currency + ")";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        public void DateFormatMethod()
        {
            try
            {
                // Cleared first so an empty DateFormat table leaves it empty.
                DateString = "";
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                String getDateFormat = "SELECT DateStyle FROM DateFormat";
                OleDbCommand cmdGetDateFormat = new OleDbCommand(getDateFormat, con);
                cmdGetDateFormat.Connection = con;
                OleDbDataReader dr = cmdGetDateFormat.ExecuteReader();
                if (dr.Read())
                {
                    // Only the first row is read; a stored "dd/mm/yyyy" becomes "dd/MM/yyyy",
                    // since MM means month in .NET formats.
                    DateString = dr["DateStyle"].ToString().Replace("m", "M");
                }
                dr.Close();
                dr.Dispose();

                con.Close();
                con.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        public void BeforeDiscountRupee()
        {
            try
            {
                int i;
                for (i = 0; i < DeliveryOrderDataGridView.Rows.Count; i++)
                {
                    // Column 0 gets a 1-based line number.
                    DeliveryOrderDataGridView.Rows[i].Cells[0].Value = i + 1;
                }
                double sum = 0;
                for (int row = 0; row < DeliveryOrderDataGridView.Rows.Count; row++)
                {
                    double MRP = Convert.ToDouble(DeliveryOrderDataGridView[2, row].Value);
                    double Rate = Convert.ToDouble(DeliveryOrderDataGridView[3, row].Value);
                    // Column 2 times column 3, e.g. 2 × 150.5 = 301.
                    double Total = Convert.ToDouble(MRP * Rate);
                    DeliveryOrderDataGridView.Rows[row].Cells[2].Value = String.Format("{0:0.00}", MRP);
                    DeliveryOrderDataGridView.Rows[row].Cells[3].Value = String.Format("{0:0,0.00}", Rate); ;
                    // "0,0.00" adds group separators, so 1234.5 shows as "1,234.50".
                    DeliveryOrderDataGridView.Rows[row].Cells[4].Value = String.Format("{0:0,0.00}", Total);
                   
                    sum = sum + Total;
                    
                    // Set after each row, so the box ends with the full sum; a conversion error
                    // ends the loop with no message.
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", sum);
                  
                }
            }
            catch (Exception ex)
            { }
        }
    }
}
