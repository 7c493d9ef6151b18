/*
 * Keeps the balance box in step with the total payment, and sets whether the previous and next
 * picture boxes look usable for the invoice shown. Both checks open their own connection from
 * connectionString. Each reads every SNo of ClientsInvoiceInfo in the order the provider returns,
 * since there is no ORDER BY, and compares it with SNotextBox as text. Each records its result in
 * a flag, 1 for unavailable and 0 for available, together with the matching image and cursor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
namespace TaldeVio
{
    public partial class SearchInvoice :Form
    {
        private void TotalPaymenttextBox_TextChanged(object sender, EventArgs e)//Calculate Balance
        {
            try
            {
                 // Balance is total minus paid, e.g. 1500 - 250.5 = 1249.5, shown as "1,249.50";
                 // the format keeps at least two integer digits, so 5 shows as "05.00".
                 Double Balance = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));
                 BalancetextBox.Text = String.Format("{0:0,0.00}", Balance);
            }
            catch(Exception ex)
            {
                 MessageBox.Show(ex.Message);
            }
        }
       
        #region Check Previous record

        public void CheckPreviousRecord()
        {
            // Any failure is swallowed, leaving the flag, image and cursor as they were.
            try
            {
                string MyConnection2;
                string StartupPath = Application.StartupPath.ToString();
                MyConnection2 =connectionString;

                using (OleDbConnection MyConnection = new OleDbConnection(MyConnection2))
                {
                MyConnection.Open();
                string Fetc = "SELECT SNo FROM ClientsInvoiceInfo";
                OleDbCommand cmd = new OleDbCommand(Fetc, MyConnection);
                cmd.Connection = MyConnection;
                OleDbDataReader dr = cmd.ExecuteReader();
                string x = "";

                // x ends as the SNo read just before the match; for rows A, B, C with B shown it
                // is A, and with A shown it stays empty.
                while (dr.Read())
                {
                    if (dr["SNo"].ToString() == SNotextBox.Text)
                        break;
                    else
                        x = dr["SNo"].ToString();
                   
                }
                dr.Close();
                dr.Dispose();
                MyConnection.Close();
               // If the shown SNo is absent the loop never breaks, so x holds the last row and
               // previous stays available.
               if (x == "")
                {
                    PreviousImage = 1; PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_d;
                     PreviousPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                     PreviousImage = 0; PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
                     PreviousPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                }
           }
            catch
            {
               
            }
        }
        #endregion

        #region Check Next Record
        public void CheckNextRecord()
        {
            // Any failure is swallowed, leaving the flag, image and cursor as they were.
            try
            {
                string MyConnection2, x;
                string StartupPath = System.Windows.Forms.Application.StartupPath.ToString();
                MyConnection2 =connectionString;
                using (OleDbConnection MyConnection = new OleDbConnection(MyConnection2))
                {
                MyConnection.Open();

                string Fetc = "SELECT SNo FROM ClientsInvoiceInfo";
                OleDbCommand cmd = new OleDbCommand(Fetc, MyConnection);
                cmd.Connection = MyConnection;

                OleDbDataReader dr = cmd.ExecuteReader();
                 x = "";


                while (dr.Read())
                {
                    if (dr["SNo"].ToString() == SNotextBox.Text)
                    {
                        // The reader advances once past the match; for rows A, B, C with B shown x
                        // becomes C, while C shown or an absent SNo leaves x empty and disables
                        // next.
                        if (!dr.Read())
                            break;

                        else
                            x = dr["SNo"].ToString();
                        break;
                    }
                }
                dr.Close();
                dr.Dispose();
                MyConnection.Close();
                if (x == "")
                {
                    NextImage = 1; NextPictureBox.Image = TaldeVio.Properties.Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    NextImage = 0; NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
                    NextPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                }
            }
            catch
            {


            }

        }
        #endregion

    }
}
