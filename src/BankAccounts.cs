using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    /// <summary>
    /// The company's bank accounts (BankAccountDetails): add, change, list and print. The code box
    /// holds the code of the account shown, "" for a new one.
    /// </summary>
    public partial class BankAccounts : Form
    {
        public string connectionString = "";
        // Set by the opener before Show: shows the "Bank List" button.
        public bool show_bank_list_btn;

        // BankAccountDetails columns, in the order of Boxes().
        private static readonly string[] Columns = { "BankName", "Branch", "AccountName", "AccountNo", "AccountType",
            "Address", "Phone" };

        public BankAccounts()
        {
            InitializeComponent();
        }

        private TextBox[] Boxes()
        {
            return new TextBox[] { BankNametextBox, BranchtextBox, AccountNametextBox, AccountNotextBox, AccountTypetextBox,
                AddresstextBox, PhonetextBox };
        }

        private void BankAccounts_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                BankListbutton.Visible = show_bank_list_btn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Newbutton_Click(object sender, EventArgs e)
        {
            BankCodetextBox.Text = "";
            foreach (TextBox box in Boxes())
            {
                box.Text = "";
            }
            OpeningBalancetextBox.Text = "";
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (BankNametextBox.Text.Trim() == "" || AccountNotextBox.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter 'Bank Name' and 'Account No.'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string balance = MyFunctions.Conc_Val_Str(OpeningBalancetextBox.Text);
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                string sql = "UPDATE BankAccountDetails SET BankName = ?, Branch = ?, AccountName = ?, AccountNo = ?, " +
                    "AccountType = ?, Address = ?, Phone = ?, OpeningBalance = ? WHERE BankCode = ?";
                int BankCode;
                if (BankCodetextBox.Text == "")
                {
                    // A new account's code is MAX(BankCode) + 1; 1 on an empty table.
                    BankCode = 1;
                    OleDbCommand maxCmd = new OleDbCommand("SELECT MAX(BankCode) AS RowID FROM BankAccountDetails", conn);
                    OleDbDataReader dr = maxCmd.ExecuteReader();
                    if (dr.Read() && dr["RowID"] != DBNull.Value)
                    {
                        BankCode = Convert.ToInt32(dr["RowID"]) + 1;
                    }
                    dr.Close();
                    sql = "INSERT INTO BankAccountDetails (BankName, Branch, AccountName, AccountNo, AccountType, Address, " +
                        "Phone, OpeningBalance, BankCode) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
                }
                else
                {
                    BankCode = Convert.ToInt32(BankCodetextBox.Text);
                }
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                foreach (TextBox box in Boxes())
                {
                    cmd.Parameters.AddWithValue("?", box.Text.Trim());
                }
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(balance == "" ? "0" : balance));
                cmd.Parameters.AddWithValue("?", BankCode);
                cmd.ExecuteNonQuery();
                conn.Close();
                BankCodetextBox.Text = BankCode.ToString();
                if (BankListdataGridView.Visible)
                {
                    Show_Bank_List();
                }
                MessageBox.Show("Bank account details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BankListbutton_Click(object sender, EventArgs e)
        {
            try
            {
                Show_Bank_List();
                BankListdataGridView.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Show_Bank_List()
        {
            BankListdataGridView.Rows.Clear();
            OleDbConnection conn = new OleDbConnection(connectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM BankAccountDetails ORDER BY BankCode", conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                BankListdataGridView.Rows.Add(dr["BankCode"].ToString(), dr["BankName"].ToString(), dr["Branch"].ToString(),
                    dr["AccountName"].ToString(), dr["AccountNo"].ToString(), dr["AccountType"].ToString());
            }
            dr.Close();
            conn.Close();
        }

        // Double-clicking an account in the list loads it for change.
        private void BankListdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM BankAccountDetails WHERE BankCode = ?", conn);
                cmd.Parameters.AddWithValue("?", Convert.ToInt32(BankListdataGridView.Rows[e.RowIndex].Cells[0].Value));
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    BankCodetextBox.Text = dr["BankCode"].ToString();
                    TextBox[] boxes = Boxes();
                    for (int i = 0; i < Columns.Length; i++)
                    {
                        boxes[i].Text = dr[Columns[i]].ToString();
                    }
                    OpeningBalancetextBox.Text = String.Format("{0:0.00}", dr["OpeningBalance"]);
                }
                dr.Close();
                conn.Close();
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
                MyFunctions.Bank_details_val.BankCode = BankCodetextBox.Text;
                MyFunctions.Bank_details_val.BankName = BankNametextBox.Text;
                MyFunctions.Bank_details_val.Branch = BranchtextBox.Text;
                MyFunctions.Bank_details_val.AccountName = AccountNametextBox.Text;
                MyFunctions.Bank_details_val.AccountNo = AccountNotextBox.Text;
                MyFunctions.Bank_details_val.AccountType = AccountTypetextBox.Text;
                MyFunctions.Bank_details_val.Address = AddresstextBox.Text;
                MyFunctions.Bank_details_val.Phone = PhonetextBox.Text;
                MyFunctions.Bank_details_val.OpeningBalance = OpeningBalancetextBox.Text;
                Print_details_Center.Print_WithoutDataGridView("B", "BANK ACCOUNT DETAILS");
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
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
