using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class CompanySetup
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox CompanyNametextBox;
        private TextBox SubTitletextBox;
        private TextBox RegistrationtextBox;
        private TextBox AddresstextBox;
        private TextBox PhonetextBox;
        private TextBox FaxtextBox;
        private TextBox EmailtextBox;
        private TextBox WebsitetextBox;
        private TextBox CurrencySymboltextBox;
        private TextBox LogotextBox;
        private TextBox BankNametextBox;
        private TextBox BankBranchtextBox;
        private TextBox BankAccountNotextBox;
        private ComboBox DateFormatcomboBox;
        private Button Browsebutton;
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
            this.label1 = new Label();
            this.CompanyNametextBox = new TextBox();
            this.SubTitletextBox = new TextBox();
            this.RegistrationtextBox = new TextBox();
            this.AddresstextBox = new TextBox();
            this.PhonetextBox = new TextBox();
            this.FaxtextBox = new TextBox();
            this.EmailtextBox = new TextBox();
            this.WebsitetextBox = new TextBox();
            this.CurrencySymboltextBox = new TextBox();
            this.LogotextBox = new TextBox();
            this.BankNametextBox = new TextBox();
            this.BankBranchtextBox = new TextBox();
            this.BankAccountNotextBox = new TextBox();
            this.DateFormatcomboBox = new ComboBox();
            this.Browsebutton = new Button();
            this.Savebutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Verdana", 15.75F);
            this.label1.Height = 40;
            this.label1.Text = "Company and Accounting Details";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fields: a caption and a box per row; Browse beside the logo path
            // 
            fields.AutoSize = true;
            fields.ColumnCount = 3;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.Dock = DockStyle.Top;
            fields.Padding = new Padding(10);
            string[] captions = { "Company Name:", "Sub Title:", "Registration No.:", "Address:", "Phone:", "Fax:", "Email:",
                "Website:", "Currency Symbol:", "Logo:", "Bank Name:", "Bank Branch:", "Bank Account No.:", "Date Format:" };
            Control[] boxes = { this.CompanyNametextBox, this.SubTitletextBox, this.RegistrationtextBox, this.AddresstextBox,
                this.PhonetextBox, this.FaxtextBox, this.EmailtextBox, this.WebsitetextBox, this.CurrencySymboltextBox,
                this.LogotextBox, this.BankNametextBox, this.BankBranchtextBox, this.BankAccountNotextBox, this.DateFormatcomboBox };
            string[] names = { "CompanyNametextBox", "SubTitletextBox", "RegistrationtextBox", "AddresstextBox", "PhonetextBox",
                "FaxtextBox", "EmailtextBox", "WebsitetextBox", "CurrencySymboltextBox", "LogotextBox", "BankNametextBox",
                "BankBranchtextBox", "BankAccountNotextBox", "DateFormatcomboBox" };
            for (int i = 0; i < boxes.Length; i++)
            {
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                boxes[i].Name = names[i];
                boxes[i].Dock = DockStyle.Fill;
                fields.Controls.Add(boxes[i], 1, i);
            }
            this.AddresstextBox.Multiline = true;
            this.AddresstextBox.Height = 60;
            this.DateFormatcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DateFormatcomboBox.Items.AddRange(new object[] { "mm/dd/yyyy", "dd/mm/yyyy", "yyyy/mm/dd" });
            this.Browsebutton.Name = "Browsebutton";
            this.Browsebutton.Text = "Browse...";
            this.Browsebutton.Click += new System.EventHandler(this.Browsebutton_Click);
            fields.Controls.Add(this.Browsebutton, 2, 9);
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
            // CompanySetup
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CompanySetup";
            this.Text = "Company Setup";
            this.Load += new System.EventHandler(this.CompanySetup_Load);
            this.ResumeLayout(false);
        }
    }
}
