/*
 * Reads and writes the LoginOption table, whose first row holds a Status flag (1 means on) and a
 * password. The form's Load handler copies that row into the check box and both password boxes,
 * and Save checks the input before writing both columns back. The static Ask_Password reads the
 * same row without the form and, when the flag is 1, keeps showing a small password dialog until
 * the typed text matches or the dialog is closed without OK.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    /// <summary>
    /// Settings > Security Options: whether a password is asked for at start, and that password
    /// (the LoginOption row).
    /// </summary>
    public partial class LoginOptionForm : Form
    {
        /// <summary>
        /// Stays "" until LoginOptionForm_Load sets it, and Savebutton_Click opens its connection
        /// with this value, so Save relies on Load having run first.
        /// </summary>
        public string connectionString = "";

        public LoginOptionForm()
        {
            InitializeComponent();
        }

        private void LoginOptionForm_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM LoginOption", conn);
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first row is used; with no row the controls keep their designer values.
                if (dr.Read())
                {
                    // Any Status other than 1, such as 0 or 2, leaves the box unchecked.
                    LogincheckBox.Checked = Convert.ToInt32(dr["Status"]) == 1;
                    PasswordtextBox.Text = dr["Password"].ToString();
                    // The confirm box is prefilled with the stored password so that saving without
                    // retyping passes the match check in Save.
                    ConfirmPasswordtextBox.Text = PasswordtextBox.Text;
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty password is accepted only while the option is off.
                if (LogincheckBox.Checked && PasswordtextBox.Text == "")
                {
                    MessageBox.Show("Please enter 'Password'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    PasswordtextBox.Focus();
                    return;
                }
                // Checked even when the option is off, so differing confirm text still blocks
                // saving.
                if (PasswordtextBox.Text != ConfirmPasswordtextBox.Text)
                {
                    MessageBox.Show("'Password' and 'Confirm Password' do not match.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ConfirmPasswordtextBox.Focus();
                    return;
                }
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // OleDb binds "?" parameters by position, so the two AddWithValue calls below must
                // stay in Status, Password order. There is no WHERE clause, so every row of the
                // table gets these values.
                OleDbCommand cmd = new OleDbCommand("UPDATE LoginOption SET Status = ?, Password = ?", conn);
                // Stores 1 or 0, the values that the == 1 tests in Load and Ask_Password expect.
                cmd.Parameters.AddWithValue("?", LogincheckBox.Checked ? 1 : 0);
                cmd.Parameters.AddWithValue("?", PasswordtextBox.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Security options has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// At start: when the option is on, asks for the password; false when it is not given.
        /// </summary>
        public static bool Ask_Password()
        {
            OleDbConnection conn = new OleDbConnection(new ConectionString().ConnString());
            conn.Open();
            OleDbDataReader dr = new OleDbCommand("SELECT * FROM LoginOption", conn).ExecuteReader();
            // Null when there is no row or Status is not 1; the loop is then skipped and the
            // method returns true without asking.
            string password = dr.Read() && Convert.ToInt32(dr["Status"]) == 1 ? dr["Password"].ToString() : null;
            conn.Close();
            while (password != null)
            {
                Form login = new Form { Text = "Login", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(300, 80) };
                TextBox PasswordtextBox = new TextBox { Name = "PasswordtextBox", UseSystemPasswordChar = true, Location = new System.Drawing.Point(20, 15), Width = 260 };
                Button OKbutton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(205, 45) };
                login.Controls.AddRange(new Control[] { PasswordtextBox, OKbutton });
                login.AcceptButton = OKbutton;
                // Closing the dialog any way other than OK, such as the title bar close button,
                // returns false.
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Ordinal, case-sensitive comparison with the stored text.
                if (PasswordtextBox.Text == password)
                {
                    return true;
                }
                // After the message the loop builds a fresh dialog and asks again.
                MessageBox.Show("Wrong password.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // Reached only when no password is required.
            return true;
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
