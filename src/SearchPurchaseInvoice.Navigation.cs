/*
 * Keeps the purchase invoice search form's balance and its previous/next navigation images in step
 * with the current record. The balance is recomputed from the total and paid boxes whenever the
 * total text changes. Each check method opens a connection, reads every SNo in PurchaseInvoiceInfo
 * in reader order, and compares it with SNotextBox to decide whether a neighbouring record exists.
 * It then sets a flag field, picture box image and cursor to match.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
namespace TaldeVio
{
	public partial class SearchPurchaseInvoice : System.Windows.Forms.Form
    {

		private void TotalPaymenttextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Paid text passes through MyFunctions.Conc_Val_Str before conversion while the
				// total is converted directly; for example, total 1500 and paid 500 give 1000,
				// shown as "1,000.00". A non-numeric total throws, and the message is shown.
				double TotalPayment = Convert.ToDouble(TotalPaymenttextBox.Text) -  Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
				BalancetextBox.Text = string.Format("{0:0,0.00}",TotalPayment);
			}
			catch(Exception x1)
			{
				MessageBox.Show(x1.Message);
			}
		}

        public void CheckPreviousRecord()
        {
            try
            {

                Application.StartupPath.ToString();
                OleDbConnection cn = new OleDbConnection(connectionString);
                cn.Open();

                string sSql = "SELECT SNo FROM PurchaseInvoiceInfo";
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.CommandText = sSql;
                dbCommand.Connection = cn;
                OleDbDataReader oDataReader = dbCommand.ExecuteReader();
                // Holds the SNo read just before the match; it stays empty when the current SNo is
                // the first row, and ends as the last row's SNo if nothing matches.
                string prevValue = "";
                while (oDataReader.Read())
                {
                    if (oDataReader["SNo"].ToString() == SNotextBox.Text)
                        break;
                    else
                        prevValue = oDataReader["SNo"].ToString();

                }
                oDataReader.Close();
                oDataReader.Dispose();
                dbCommand.Dispose();
                cn.Close();

                // Empty means no earlier row: PreviousImage 1 pairs with prev_d and the default
                // cursor, otherwise 0 with prev_n and the hand cursor.
                if (prevValue == "")
                {
                    PreviousImage = 1;
                    PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_d;
                    PreviousPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    PreviousImage = 0;
                    PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
                    PreviousPictureBox.Cursor = Cursors.Hand;
                }

            }
            catch
            {
            }
        }

        public void CheckNextRecord()
        {
	        try
	        {
		
                Application.StartupPath.ToString();
                OleDbConnection cn = new OleDbConnection(connectionString);
                cn.Open();

                string sSql = "SELECT SNo FROM PurchaseInvoiceInfo";
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.CommandText = sSql;
                dbCommand.Connection = cn;
                OleDbDataReader oDataReader = dbCommand.ExecuteReader();
                // Here this receives the SNo of the row after the match; it stays empty if the
                // match is the last row or nothing matches.
                string prevValue = "";
                while (oDataReader.Read())
                {
                    if (oDataReader["SNo"].ToString() == SNotextBox.Text)
                    {
                        // A second Read moves past the matched row; false means the match was the
                        // final row.
                        if (oDataReader.Read() == false)
                            break;
                        else
                        {
                            prevValue = oDataReader["SNo"].ToString();
                            break;
                        }
                    }	
                
                }

                oDataReader.Close();
                oDataReader.Dispose();
                dbCommand.Dispose();
                cn.Close();

                // NextImage 1 pairs with next_d and the default cursor, otherwise 0 with next_n
                // and the hand cursor.
                if (prevValue == "")
                {
                    NextImage = 1;
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    NextImage = 0;
                    NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
                    NextPictureBox.Cursor = Cursors.Hand;
                }
			
            }
            catch
            {
            }
        }
	}
}
