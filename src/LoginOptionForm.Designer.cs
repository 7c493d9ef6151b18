using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class LoginOptionForm
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox LogincheckBox;
        private TextBox PasswordtextBox;
        private TextBox ConfirmPasswordtextBox;
        private Button Savebutton;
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
            Label label1 = new Label();
            this.LogincheckBox = new CheckBox();
            this.PasswordtextBox = new TextBox();
            this.ConfirmPasswordtextBox = new TextBox();
            this.Savebutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("Verdana", 15.75F);
            label1.Height = 40;
            label1.Text = "Security Options";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fields
            // 
            fields.AutoSize = true;
            fields.ColumnCount = 2;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            fields.Dock = DockStyle.Top;
            fields.Padding = new Padding(10);
            this.LogincheckBox.AutoSize = true;
            this.LogincheckBox.Name = "LogincheckBox";
            this.LogincheckBox.Text = "Ask for the password at start";
            fields.Controls.Add(this.LogincheckBox, 1, 0);
            fields.Controls.Add(new Label { Text = "Password:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            fields.Controls.Add(new Label { Text = "Confirm Password:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            this.PasswordtextBox.Name = "PasswordtextBox";
            this.ConfirmPasswordtextBox.Name = "ConfirmPasswordtextBox";
            foreach (TextBox box in new TextBox[] { this.PasswordtextBox, this.ConfirmPasswordtextBox })
            {
                box.Dock = DockStyle.Fill;
                box.UseSystemPasswordChar = true;
            }
            fields.Controls.Add(this.PasswordtextBox, 1, 1);
            fields.Controls.Add(this.ConfirmPasswordtextBox, 1, 2);
            // 
            // buttons
            // 
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.Savebutton.Name = "Savebutton";
            this.Savebutton.Text = "Save";
            this.Savebutton.Click += new System.EventHandler(this.Savebutton_Click);
            buttons.Controls.Add(this.Closebutton);
            buttons.Controls.Add(this.Savebutton);
            // 
            // LoginOptionForm
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.Controls.Add(label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LoginOptionForm";
            this.Text = "Security Options";
            this.Load += new System.EventHandler(this.LoginOptionForm_Load);
            this.ResumeLayout(false);
        }
    }
}
