/*
 * Keeps the invoice form's balance and its previous and next arrows in step with the stored data.
 * A change to the total recomputes the balance as total minus paid. The two check methods each
 * read every SNo stored for the current client code. Depending on where the shown SNo falls in
 * that read order, each sets its picture box to an enabled or disabled image, sets a matching
 * cursor and sets the PreviousImage or NextImage flag. Each check opens and closes its own
 * connection and discards any error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using PdfLibrary;


namespace TaldeVio
{
    public partial class InvoiceDetails : Form
    {
        private void TotalPaymenttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The paid text passes through MyFunctions.Conc_Val_Str before conversion. A total
                // that cannot be converted throws, and the message box below shows the error.
                double _Value = Convert.ToDouble(TotalPaymenttextBox.Text) - Convert.ToDouble(MyFunctions.Conc_Val_Str(PaidtextBox.Text));

                // For example, a total of 1500 and paid of 400 shows "1,100.00". The "0,0" part
                // keeps at least two integer digits, so 5 shows as "05.00".
                BalancetextBox.Text = String.Format("{0:0,0.00}", _Value);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        public void CheckPreviousRecord()
        {
            try
            {
                Application.StartupPath.ToString();
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                string sql = "SELECT SNo FROM ClientsInvoiceInfo " + "WHERE ClientCode = ?";
                OleDbCommand com = new OleDbCommand(sql, con);
                com.Connection = con;
                com.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
                OleDbDataReader reader = com.ExecuteReader();
                string PreviousSNo = "";
                while (reader.Read())
                {
                    // Rows come in whatever order the reader returns them, since the query has no
                    // ORDER BY. PreviousSNo ends as the row read just before the match. If no row
                    // matches, it ends as the last row read.
                    if (reader["SNo"].ToString() == SNotextBox.Text) break;
                    else PreviousSNo = reader["SNo"].ToString();
                }
                reader.Close();
                reader.Dispose();
                con.Close();
                // An empty PreviousSNo means the shown record came first or the client has no
                // rows. The arrow is then disabled and PreviousImage is set to 1.
                if (PreviousSNo == "")
                {
                    PreviousImage = 1;
                    PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_d;
                    PreviousPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    PreviousImage = 0;
                    PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
                    PreviousPictureBox.Cursor = Cursors.Hand;
                }
            }
            catch { };
        }

        public void CheckNextRecord()
        {
            try
            {
                Application.StartupPath.ToString();
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                string sql = "SELECT SNo FROM ClientsInvoiceInfo " + "WHERE ClientCode = ?";
                OleDbCommand com = new OleDbCommand(sql, con);
                com.Connection = con;
                com.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
                OleDbDataReader reader = com.ExecuteReader();
                string NextSNo = "";
                while (reader.Read())
                {
                    if (reader["SNo"].ToString() == SNotextBox.Text)
                    {
                        // This extra Read steps to the row after the match. If the match was the
                        // last row, NextSNo stays empty.
                        if (reader.Read()) NextSNo = reader["SNo"].ToString();
                        break;
                    }

                }
                reader.Close();
                reader.Dispose();
                con.Close();

                // NextSNo is also empty when the shown SNo was never found, so the next arrow is
                // disabled in that case too.
                if (NextSNo == "")
                {
                    NextImage = 1;
                    NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_d;
                    NextPictureBox.Cursor = Cursors.Default;
                }
                else
                {
                    NextImage = 0;
                    NextPictureBox.Image = global::TaldeVio.Properties.Resources.next_n;
                    NextPictureBox.Cursor = Cursors.Hand;
                }
            }
            catch { };
        }

    }
}
