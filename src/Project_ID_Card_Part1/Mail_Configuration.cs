/*
 * Holds mail account and SMTP server settings and turns them into a ready SmtpClient. The
 * properties are plain fields with empty or zero defaults, so they must be set before
 * Get_SMTP_Client reads them.
 */
using System;
using System.Net.Mail;

namespace Project_ID_Card_Part1
{
    public sealed class Mail_Configuration
    {
        private string _User_name = string.Empty;

        private string _Email_ID = string.Empty;

        private string _Password = string.Empty;

        private string _SMTP_Server = string.Empty;

        private int _Port_no = 0;

        private int _Enable_SSL = 0;

        private string _Type_of_Encrypted_Connection = "None";

        public string User_name
        {
            get { return _User_name; }
            set { _User_name = value; }
        }

        public string Email_ID
        {
            get { return _Email_ID; }
            set { _Email_ID = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string SMTP_Server
        {
            get { return _SMTP_Server; }
            set { _SMTP_Server = value; }
        }

        public int Port_no
        {
            get { return _Port_no; }
            set { _Port_no = value; }
        }

        public int Enable_SSL
        {
            get { return _Enable_SSL; }
            set { _Enable_SSL = value; }
        }

        public string Type_of_Encrypted_Connection
        {
            get { return _Type_of_Encrypted_Connection; }
            set { _Type_of_Encrypted_Connection = value; }
        }

        public SmtpClient Get_SMTP_Client()
        {
            try
            {
                System.Net.Mail.SmtpClient objSMTPClient = new System.Net.Mail.SmtpClient(SMTP_Server);
                // At 465 the client keeps its default port; any other value, including the default
                // 0, is assigned as is.
                if (Port_no != 465)
                {
                    objSMTPClient.Port = Port_no;
                }
                objSMTPClient.UseDefaultCredentials = false;

                // Logs in with Email_ID as the user name; User_name is not used here.
                objSMTPClient.Credentials = new System.Net.NetworkCredential(Email_ID, Password);

                // SSL is on for every client built here, whatever Enable_SSL holds.
                objSMTPClient.EnableSsl = true;

                return objSMTPClient;
            }
            catch (Exception)
            {
                // Any failure, such as the Port setter rejecting 0, yields null, so callers must
                // check the result.
                return null;
            }
        }
    }
}
