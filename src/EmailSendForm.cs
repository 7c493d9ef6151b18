/*
 * Loads the first MailSettings row into five boxes when the form opens, writes them back with Save
 * Settings, and sends a typed mail through Direct_Mail.Send_Mail. Columns and Boxes() pair up by
 * position for loading. Savebutton_Click instead lists its five parameters explicitly, in the
 * UPDATE's order. Save relies on the Load handler having set connectionString first.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace TaldeVio
{
    /// <summary>
    /// The main window's mail page (Mail > Send Email): the mail settings that every mail is sent
    /// with (MailSettings, the fields of Project_ID_Card_Part1.Mail_Configuration), and a mail
    /// without an attachment.
    /// </summary>
    public partial class EmailSendForm : Form
    {
        public string connectionString = "";

        // MailSettings columns, in the order of Boxes().
        private static readonly string[] Columns = { "User_name", "Email_ID", "Password", "SMTP_Server", "Port_no" };

        public EmailSendForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns only the five settings boxes. To, Subject and Message are never stored.
        /// </summary>
        private TextBox[] Boxes()
        {
            return new TextBox[] { User_nametextBox, Email_IDtextBox, PasswordtextBox, SMTP_ServertextBox, Port_notextBox };
        }

        private void EmailSendForm_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Only the first row is read. DBNull columns come through ToString as empty text.
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM MailSettings", conn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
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

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // Parameters bind by position in this SET order. With no WHERE clause, every
                // MailSettings row gets the same values.
                OleDbCommand cmd = new OleDbCommand("UPDATE MailSettings SET User_name = ?, Email_ID = ?, Password = ?, " +
                    "SMTP_Server = ?, Port_no = ?", conn);
                cmd.Parameters.AddWithValue("?", User_nametextBox.Text.Trim());
                cmd.Parameters.AddWithValue("?", Email_IDtextBox.Text.Trim());
                // The password is stored as typed, without trimming, so leading or trailing spaces
                // stay part of it.
                cmd.Parameters.AddWithValue("?", PasswordtextBox.Text);
                cmd.Parameters.AddWithValue("?", SMTP_ServertextBox.Text.Trim());
                // A blank or non-numeric port makes Convert.ToInt32 throw before ExecuteNonQuery,
                // so nothing is written and the catch shows the message. ' 587 ' is trimmed and
                // stored as 587.
                cmd.Parameters.AddWithValue("?", Convert.ToInt32(Port_notextBox.Text.Trim()));
                cmd.ExecuteNonQuery();
                conn.Close();
                MessageBox.Show("Mail settings has been successfully updated.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Sendbutton_Click(object sender, EventArgs e)
        {
            // Only the To field is required. An empty subject or message is sent as it is.
            if (TotextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter 'To'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                TotextBox.Focus();
                return;
            }
            // The recipient is trimmed, but the subject and message are passed exactly as typed.
            Project_ID_Card_Part1.Forms.LOG.Direct_Mail.Send_Mail(TotextBox.Text.Trim(), SubjecttextBox.Text, MessagetextBox.Text, "");
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
