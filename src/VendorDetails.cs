using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Adds and changes vendors (VendorDetails) and lists them; clicking a row of the list
    /// loads that vendor for change. A new vendor gets the code MAX(VendorCode) + 1 when saved.
    /// </summary>
    public partial class VendorDetails : Form
    {
        public string connectionString = "";

        // The columns after VendorCode, in the order of Boxes().
        private static readonly string[] Columns = { "Name", "Company", "Address", "City", "State", "Country",
            "Phone", "Mobile", "Fax", "Email", "StateSaleTax", "CountySaleTax", "CitySaleTax" };

        public VendorDetails()
        {
            InitializeComponent();
        }

        private TextBox[] Boxes()
        {
            return new TextBox[] { NametextBox, CompanytextBox, AddresstextBox, CitytextBox, StatetextBox,
                CountrytextBox, PhonetextBox, MobiletextBox, FaxtextBox, EmailtextBox, StateTaxTextBox, CountyTaxTextBox,
                CityTaxTextBox };
        }

        private void VendorDetails_Load(object sender, EventArgs e)
        {
            try
            {
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                MyFunctions.set_english_culture();
                LoadVendorList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void LoadVendorList()
        {
            VendorsDataGridView.Rows.Clear();
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT VendorCode, Name, Company, Phone FROM VendorDetails ORDER BY VendorCode", conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                VendorsDataGridView.Rows.Add(dr["VendorCode"].ToString(), dr["Name"].ToString(), dr["Company"].ToString(), dr["Phone"].ToString());
            }
            dr.Close();
            conn.Close();
        }

        private void VendorsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM VendorDetails WHERE VendorCode = ?", conn);
                cmd.Parameters.AddWithValue("@VendorCode", VendorsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    VendorCodeTextBox.Text = dr["VendorCode"].ToString();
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
            VendorCodeTextBox.Text = "";
            foreach (TextBox t in Boxes())
            {
                t.Text = "";
            }
            NametextBox.Focus();
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (NametextBox.Text == "")
                {
                    MessageBox.Show("'Name' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    NametextBox.Focus();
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
                string code = VendorCodeTextBox.Text;
                string query = "UPDATE VendorDetails SET Name = ?, Company = ?, Address = ?, City = ?, State = ?, Country = ?, " +
                    "Phone = ?, Mobile = ?, Fax = ?, Email = ?, StateSaleTax = ?, CountySaleTax = ?, CitySaleTax = ? WHERE VendorCode = ?";
                if (code == "")
                {
                    int count = 0;
                    OleDbCommand maxcmd = new OleDbCommand("SELECT MAX(VendorCode) AS RowID FROM VendorDetails", conn);
                    OleDbDataReader dr = maxcmd.ExecuteReader();
                    if (dr.Read() && dr["RowID"] != DBNull.Value)
                    {
                        count = Convert.ToInt32(dr["RowID"]);
                    }
                    dr.Close();
                    code = (count + 1).ToString();
                    query = "INSERT INTO VendorDetails(Name, Company, Address, City, State, Country, Phone, Mobile, Fax, " +
                        "Email, StateSaleTax, CountySaleTax, CitySaleTax, VendorCode) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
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
                cmd.Parameters.AddWithValue("@VendorCode", Convert.ToInt32(code));
                cmd.ExecuteNonQuery();
                conn.Close();
                VendorCodeTextBox.Text = code;
                LoadVendorList();
                MessageBox.Show("Vendor details has been successfully saved.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                MyFunctions.Vendor_details_val.VendorCode = VendorCodeTextBox.Text;
                TextBox[] boxes = Boxes();
                for (int i = 0; i < Columns.Length; i++)
                {
                    typeof(MyFunctions.Vendor_details_val).GetField(Columns[i]).SetValue(null, boxes[i].Text);
                }
                Print_details_Center.Print_WithoutDataGridView("V", "Vendor Details");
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
