using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Shows one client (QuoteClientDetails) read-only. The opener sets SelectClientCode after
    /// adding the page to its panel and before Show, so the record is read in Load.
    /// </summary>
    public partial class ShowClientDetails : Form
    {
        public string connectionString = "";
        public string SelectClientCode = "";

        public ShowClientDetails()
        {
            InitializeComponent();
        }

        private void ShowClientDetails_Load(object sender, EventArgs e)
        {
            try
            {
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", con);
                cmd.Parameters.AddWithValue("@ClientCode", SelectClientCode);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    foreach (TextBox t in DetailtextBoxes)
                    {
                        t.Text = dr[t.Name].ToString();
                    }
                }
                dr.Close();
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
