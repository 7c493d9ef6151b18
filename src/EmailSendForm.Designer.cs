using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class EmailSendForm
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox User_nametextBox;
        private TextBox Email_IDtextBox;
        private TextBox PasswordtextBox;
        private TextBox SMTP_ServertextBox;
        private TextBox Port_notextBox;
        private TextBox TotextBox;
        private TextBox SubjecttextBox;
        private TextBox MessagetextBox;
        private Button Savebutton;
        private Button Sendbutton;
        private Button Closebutton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.User_nametextBox = new TextBox();
            this.Email_IDtextBox = new TextBox();
            this.PasswordtextBox = new TextBox();
            this.SMTP_ServertextBox = new TextBox();
            this.Port_notextBox = new TextBox();
            this.TotextBox = new TextBox();
            this.SubjecttextBox = new TextBox();
            this.MessagetextBox = new TextBox();
            this.Savebutton = new Button();
            this.Sendbutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fields: the mail settings, then the mail; the message fills the rest
            // 
            fields.ColumnCount = 2;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            fields.Dock = DockStyle.Fill;
            fields.Padding = new Padding(10);
            string[] captions = { "Your Name:", "Email ID:", "Password:", "SMTP Server:", "Port:", "To:", "Subject:", "Message:" };
            TextBox[] boxes = { this.User_nametextBox, this.Email_IDtextBox, this.PasswordtextBox, this.SMTP_ServertextBox,
                this.Port_notextBox, this.TotextBox, this.SubjecttextBox, this.MessagetextBox };
            string[] names = { "User_nametextBox", "Email_IDtextBox", "PasswordtextBox", "SMTP_ServertextBox", "Port_notextBox",
                "TotextBox", "SubjecttextBox", "MessagetextBox" };
            for (int i = 0; i < boxes.Length; i++)
            {
                fields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                boxes[i].Name = names[i];
                boxes[i].Dock = DockStyle.Fill;
                fields.Controls.Add(boxes[i], 1, i);
            }
            fields.RowStyles[7] = new RowStyle(SizeType.Percent, 100F);
            this.PasswordtextBox.UseSystemPasswordChar = true;
            this.MessagetextBox.Multiline = true;
            this.MessagetextBox.ScrollBars = ScrollBars.Vertical;
            // 
            // buttons
            // 
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.Sendbutton.Name = "Sendbutton";
            this.Sendbutton.Text = "Send";
            this.Sendbutton.Click += new System.EventHandler(this.Sendbutton_Click);
            this.Savebutton.AutoSize = true;
            this.Savebutton.Name = "Savebutton";
            this.Savebutton.Text = "Save Settings";
            this.Savebutton.Click += new System.EventHandler(this.Savebutton_Click);
            buttons.Controls.Add(this.Closebutton);
            buttons.Controls.Add(this.Sendbutton);
            buttons.Controls.Add(this.Savebutton);
            // 
            // EmailSendForm
            // 
            this.ClientSize = new Size(500, 440);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailSendForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Send Email";
            this.Load += new System.EventHandler(this.EmailSendForm_Load);
            this.ResumeLayout(false);
        }
    }
}
