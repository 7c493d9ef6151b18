/*
 * Edits the company details: on load it fills thirteen text boxes from the first CompanyDetails
 * row and the date-style combo from the first DateFormat row, and Save writes all of them back
 * over one connection. Columns and Boxes() pair up by position, so both the load loop and the
 * positional UPDATE depend on the two keeping the same order. Save relies on the Load handler
 * having set connectionString first.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    /// <summary>
    /// Company and accounting details: the CompanyDetails row and the date style that MyFunctions
    /// reads for letterheads, currency and dates. Saving also sets FormNumbering.Status to 1, after
    /// which the main window opens the Add New pages instead of this one.
    /// </summary>
    public partial class CompanySetup : Form
    {
        /// <summary>
        /// Filled in CompanySetup_Load; until then it is empty.
        /// </summary>
        public string connectionString = "";

        // CompanyDetails columns, in the order of Boxes().
        private static readonly string[] Columns = { "CompanyName", "SubTitle", "Registration", "Address", "Phone", "Fax",
            "Email", "Website", "CurrencySymbol", "Logo", "BankName", "BankBranch", "BankAccountNo" };

        public CompanySetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new array on each call. Its order must match Columns and the SET list in
        /// Savebutton_Click. It leaves out the date combo, which is saved by its own statement.
        /// </summary>
        private TextBox[] Boxes()
        {
            return new TextBox[] { CompanyNametextBox, SubTitletextBox, RegistrationtextBox, AddresstextBox, PhonetextBox,
                FaxtextBox, EmailtextBox, WebsitetextBox, CurrencySymboltextBox, LogotextBox, BankNametextBox,
                BankBranchtextBox, BankAccountNotextBox };
        }

        private void CompanySetup_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Only the first row is read. If the table is empty, the boxes keep their blank
                // text.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM CompanyDetails", conn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    TextBox[] boxes = Boxes();
                    for (int i = 0; i < Columns.Length; i++)
                    {
                        // ToString turns a DBNull into an empty string, so null columns show as
                        // blank boxes.
                        boxes[i].Text = dr[Columns[i]].ToString();
                    }
                }
                dr.Close();
                cmd = new OleDbCommand("SELECT DateStyle FROM DateFormat", conn);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The stored text is looked up among the combo's list entries.
                    DateFormatcomboBox.SelectedItem = dr["DateStyle"].ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including opening the connection, is only shown as a message, and
                // the form keeps whatever was filled in up to that point.
                MessageBox.Show(ex.Message);
            }
        }

        private void Browsebutton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image Files (*.bmp;*.jpg;*.gif;*.png)|*.bmp;*.jpg;*.gif;*.png";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only the chosen file's path goes into the box. No image is loaded or copied
                // here.
                LogotextBox.Text = dlg.FileName;
            }
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank or all-space company name stops the save before any database work.
                if (CompanyNametextBox.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter 'Company Name'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CompanyNametextBox.Focus();
                    return;
                }
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // OleDb binds the ? placeholders by position, so the thirteen parameters added
                // from Boxes() must follow this SET order. The statement has no WHERE clause, so
                // it writes every row of CompanyDetails.
                OleDbCommand cmd = new OleDbCommand("UPDATE CompanyDetails SET CompanyName = ?, SubTitle = ?, Registration = ?, " +
                    "Address = ?, Phone = ?, Fax = ?, Email = ?, Website = ?, CurrencySymbol = ?, Logo = ?, BankName = ?, " +
                    "BankBranch = ?, BankAccountNo = ?", conn);
                foreach (TextBox box in Boxes())
                {
                    // Each value is trimmed, so ' 12 ' is stored as '12'.
                    cmd.Parameters.AddWithValue("?", box.Text.Trim());
                }
                cmd.ExecuteNonQuery();
                cmd = new OleDbCommand("UPDATE DateFormat SET DateStyle = ?", conn);
                // Text is empty when no style is selected, and that empty value is what gets
                // written.
                cmd.Parameters.AddWithValue("?", DateFormatcomboBox.Text);
                cmd.ExecuteNonQuery();
                // Status 1: the company is set up, so the Add New pages open from now on.
                cmd = new OleDbCommand("UPDATE FormNumbering SET Status = 1", conn);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Company details has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the earlier updates in place, because the three
                // statements share no transaction.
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
