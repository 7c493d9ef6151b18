using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Adds and changes clients (QuoteClientDetails) and lists them; clicking a row of the list
    /// loads that client for change. A new client gets the code MAX(ClientCode) + 1 when saved.
    /// </summary>
    public partial class ClientDetails : Form
    {
        public string connectionString = "";

        // The columns after ClientCode, in the order of Boxes().
        private static readonly string[] Columns = { "BillClientName", "BillCompanyName", "BillAddress", "BillCity",
            "BillState", "BillCountry", "BillPhone", "BillEmail", "BillMobile", "BillFax", "ShipClientName",
            "ShipCompanyName", "ShipAddress", "ShipCity", "ShipState", "ShipCountry", "ShipPhone", "StateSaleTax",
            "CountySaleTax", "CitySaleTax" };

        public ClientDetails()
        {
            InitializeComponent();
        }

        private TextBox[] Boxes()
        {
            return new TextBox[] { BillClientNametextBox, BillCompanyNametextBox, BillAddresstextBox, BillCitytextBox,
                BillStatetextBox, BillCountrytextBox, BillPhonetextBox, BillEmailtextBox, BillMobiletextBox, BillFaxtextBox,
                ShipClientNametextBox, ShipCompanyNametextBox, ShipAddresstextBox, ShipCitytextBox, ShipStatetextBox,
                ShipCountrytextBox, ShipPhonetextBox, StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox };
        }

        private void ClientDetails_Load(object sender, EventArgs e)
        {
            try
            {
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                MyFunctions.set_english_culture();
                LoadClientList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadClientList()
        {
            ClientsDataGridView.Rows.Clear();
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT ClientCode, BillClientName, BillCompanyName, BillPhone FROM QuoteClientDetails ORDER BY ClientCode", conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                ClientsDataGridView.Rows.Add(dr["ClientCode"].ToString(), dr["BillClientName"].ToString(), dr["BillCompanyName"].ToString(), dr["BillPhone"].ToString());
            }
            dr.Close();
            conn.Close();
        }

        private void ClientsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM QuoteClientDetails WHERE ClientCode = ?", conn);
                cmd.Parameters.AddWithValue("@ClientCode", ClientsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    ClientCodeTextBox.Text = dr["ClientCode"].ToString();
                    TextBox[] boxes = Boxes();
                    for (int i = 0; i < Columns.Length; i++)
                    {
                        boxes[i].Text = dr[Columns[i]].ToString();
                    }
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Newbutton_Click(object sender, EventArgs e)
        {
            ClientCodeTextBox.Text = "";
            foreach (TextBox t in Boxes())
            {
                t.Text = "";
            }
            BillClientNametextBox.Focus();
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (BillClientNametextBox.Text == "")
                {
                    MessageBox.Show("'Name' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    BillClientNametextBox.Focus();
                    return;
                }
                ValidationClass validation = new ValidationClass();
                foreach (TextBox t in new TextBox[] { StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox })
                {
                    if (t.Text == "")
                    {
                        t.Text = "0.00";
                    }
                    if (validation.NumberWithDot(t.Text) != "0")
                    {
                        MessageBox.Show("Please enter valid tax rate.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        t.Focus();
                        return;
                    }
                }
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                string code = ClientCodeTextBox.Text;
                string query = "UPDATE QuoteClientDetails SET BillClientName = ?, BillCompanyName = ?, BillAddress = ?, BillCity = ?, " +
                    "BillState = ?, BillCountry = ?, BillPhone = ?, BillEmail = ?, BillMobile = ?, BillFax = ?, ShipClientName = ?, " +
                    "ShipCompanyName = ?, ShipAddress = ?, ShipCity = ?, ShipState = ?, ShipCountry = ?, ShipPhone = ?, " +
                    "StateSaleTax = ?, CountySaleTax = ?, CitySaleTax = ? WHERE ClientCode = ?";
                if (code == "")
                {
                    int count = 0;
                    OleDbCommand maxcmd = new OleDbCommand("SELECT MAX(ClientCode) AS RowID FROM QuoteClientDetails", conn);
                    OleDbDataReader dr = maxcmd.ExecuteReader();
                    if (dr.Read() && dr["RowID"] != DBNull.Value)
                    {
                        count = Convert.ToInt32(dr["RowID"]);
                    }
                    dr.Close();
                    code = (count + 1).ToString();
                    query = "INSERT INTO QuoteClientDetails(BillClientName, BillCompanyName, BillAddress, BillCity, BillState, " +
                        "BillCountry, BillPhone, BillEmail, BillMobile, BillFax, ShipClientName, ShipCompanyName, ShipAddress, " +
                        "ShipCity, ShipState, ShipCountry, ShipPhone, StateSaleTax, CountySaleTax, CitySaleTax, ClientCode) " +
                        "VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                }
                OleDbCommand cmd = new OleDbCommand(query, conn);
                TextBox[] boxes = Boxes();
                for (int i = 0; i < Columns.Length; i++)
                {
                    if (Columns[i].EndsWith("SaleTax"))
                    {
                        cmd.Parameters.AddWithValue("@" + Columns[i], Convert.ToDouble(boxes[i].Text));
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue("@" + Columns[i], boxes[i].Text);
                    }
                }
                cmd.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(code));
                cmd.ExecuteNonQuery();
                conn.Close();
                ClientCodeTextBox.Text = code;
                LoadClientList();
                MessageBox.Show("Client details has been successfully saved.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Printbutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.Client_details_val.ClientCode = ClientCodeTextBox.Text;
                TextBox[] boxes = Boxes();
                for (int i = 0; i < Columns.Length; i++)
                {
                    typeof(MyFunctions.Client_details_val).GetField(Columns[i]).SetValue(null, boxes[i].Text);
                }
                Print_details_Center.Print_WithoutDataGridView("C", "Client Details");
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
