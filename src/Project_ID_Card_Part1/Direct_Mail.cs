/*
 * Lets the user mail the file at MyFunctions.temp_mail_Path. On load the dialog shows the file's
 * name. Send checks that a recipient was entered and passes the trimmed address, subject, body and
 * path to Send_Mail. Send_Mail reads the SMTP account from the MailSettings table, builds a client
 * through Mail_Configuration and sends. It reports the result with message boxes and returns
 * whether the send succeeded, and the dialog closes only when it did.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;
using TaldeVio;

namespace Project_ID_Card_Part1.Forms.LOG
{
    /// <summary>
    /// The mail dialog of the document viewers and reports. They write the attachment to
    /// MyFunctions.temp_mail_Path, show this modally and delete the file once it closes.
    /// </summary>
    public partial class Direct_Mail : Form
    {
        public Direct_Mail()
        {
            InitializeComponent();
        }

        private void Direct_Mail_Load(object sender, EventArgs e)
        {
            // Shows only the file name without its directory, so a path such as C:\tmp\inv.pdf is
            // shown as inv.pdf.
            Attachmentlabel.Text = Path.GetFileName(MyFunctions.temp_mail_Path);
        }

        private void Sendbutton_Click(object sender, EventArgs e)
        {
            // Trimming makes a "To" of only spaces count as empty.
            if (TotextBox.Text.Trim() == "")
            {
                MessageBox.Show("Please enter 'To'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                TotextBox.Focus();
                return;
            }
            // Only the recipient is trimmed, and the subject and body go out as typed. On failure
            // the dialog stays open, so the user can correct the fields and try again.
            if (Send_Mail(TotextBox.Text.Trim(), SubjecttextBox.Text, MessagetextBox.Text, MyFunctions.temp_mail_Path))
            {
                base.Close();
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Sends a mail with the settings that EmailSendForm stores (MailSettings) and tells the
        /// outcome; an attachment of "" sends none. EmailSendForm sends through this as well.
        /// </summary>
        public static bool Send_Mail(string to, string subject, string body, string attachment)
        {
            try
            {
                Mail_Configuration mail = new Mail_Configuration();
                OleDbConnection conn = new OleDbConnection(new ConectionString().ConnString());
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM MailSettings", conn);
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first MailSettings row is used. With no row, mail keeps the values it
                // was constructed with, and Get_SMTP_Client gets to judge them.
                if (dr.Read())
                {
                    mail.User_name = dr["User_name"].ToString();
                    mail.Email_ID = dr["Email_ID"].ToString();
                    mail.Password = dr["Password"].ToString();
                    mail.SMTP_Server = dr["SMTP_Server"].ToString();
                    // A null or non-numeric Port_no makes Convert.ToInt32 throw, which ends in the
                    // catch below.
                    mail.Port_no = Convert.ToInt32(dr["Port_no"]);
                }
                dr.Close();
                conn.Close();
                SmtpClient client = mail.Get_SMTP_Client();
                if (client == null)
                {
                    MessageBox.Show("The mail settings are not valid. Please check them (Mail > Send Email).", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Disposed after sending, so the attachment file is no longer held open.
                using (MailMessage message = new MailMessage())
                {
                    message.From = new MailAddress(mail.Email_ID, mail.User_name);
                    // MailAddressCollection.Add also accepts a comma-separated list, so several
                    // recipients can be typed in one box.
                    message.To.Add(to);
                    message.Subject = subject;
                    message.Body = body;
                    if (attachment != "")
                    {
                        message.Attachments.Add(new Attachment(attachment));
                    }
                    client.Send(message);
                }
                MessageBox.Show("The mail has been sent successfully.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure (database, settings, address format or SMTP) shows the exception
                // text and returns false, so the caller keeps its dialog open.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
