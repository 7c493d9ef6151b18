using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class BankAccounts
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox BankCodetextBox;
        private TextBox BankNametextBox;
        private TextBox BranchtextBox;
        private TextBox AccountNametextBox;
        private TextBox AccountNotextBox;
        private TextBox AccountTypetextBox;
        private TextBox AddresstextBox;
        private TextBox PhonetextBox;
        private TextBox OpeningBalancetextBox;
        private DataGridView BankListdataGridView;
        private Button Newbutton;
        private Button Savebutton;
        private Button Printbutton;
        private Button BankListbutton;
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
            this.BankCodetextBox = new TextBox();
            this.BankNametextBox = new TextBox();
            this.BranchtextBox = new TextBox();
            this.AccountNametextBox = new TextBox();
            this.AccountNotextBox = new TextBox();
            this.AccountTypetextBox = new TextBox();
            this.AddresstextBox = new TextBox();
            this.PhonetextBox = new TextBox();
            this.OpeningBalancetextBox = new TextBox();
            this.BankListdataGridView = new DataGridView();
            this.Newbutton = new Button();
            this.Savebutton = new Button();
            this.Printbutton = new Button();
            this.BankListbutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.BankListdataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Verdana", 15.75F);
            this.label1.Height = 40;
            this.label1.Text = "Bank Account Details";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fields: a caption and a box per row
            // 
            fields.AutoSize = true;
            fields.ColumnCount = 2;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            fields.Dock = DockStyle.Top;
            fields.Padding = new Padding(10);
            string[] captions = { "Bank Code:", "Bank Name:", "Branch:", "Account Name:", "Account No.:", "Account Type:",
                "Address:", "Phone:", "Opening Balance:" };
            TextBox[] boxes = { this.BankCodetextBox, this.BankNametextBox, this.BranchtextBox, this.AccountNametextBox,
                this.AccountNotextBox, this.AccountTypetextBox, this.AddresstextBox, this.PhonetextBox, this.OpeningBalancetextBox };
            string[] names = { "BankCodetextBox", "BankNametextBox", "BranchtextBox", "AccountNametextBox", "AccountNotextBox",
                "AccountTypetextBox", "AddresstextBox", "PhonetextBox", "OpeningBalancetextBox" };
            for (int i = 0; i < boxes.Length; i++)
            {
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                boxes[i].Name = names[i];
                boxes[i].Dock = DockStyle.Fill;
                fields.Controls.Add(boxes[i], 1, i);
            }
            this.BankCodetextBox.ReadOnly = true;
            this.AddresstextBox.Multiline = true;
            this.AddresstextBox.Height = 60;
            // 
            // BankListdataGridView: hidden until "Bank List"; column 0 is the code
            // 
            this.BankListdataGridView.AllowUserToAddRows = false;
            this.BankListdataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.BankListdataGridView.Columns.Add("BankCode", "Bank Code");
            this.BankListdataGridView.Columns.Add("BankName", "Bank Name");
            this.BankListdataGridView.Columns.Add("Branch", "Branch");
            this.BankListdataGridView.Columns.Add("AccountName", "Account Name");
            this.BankListdataGridView.Columns.Add("AccountNo", "Account No.");
            this.BankListdataGridView.Columns.Add("AccountType", "Account Type");
            this.BankListdataGridView.Dock = DockStyle.Fill;
            this.BankListdataGridView.Name = "BankListdataGridView";
            this.BankListdataGridView.ReadOnly = true;
            this.BankListdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.BankListdataGridView.Visible = false;
            this.BankListdataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.BankListdataGridView_CellDoubleClick);
            // 
            // buttons
            // 
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.BankListbutton.Name = "BankListbutton";
            this.BankListbutton.Text = "Bank List";
            this.BankListbutton.Click += new System.EventHandler(this.BankListbutton_Click);
            this.Printbutton.Name = "Printbutton";
            this.Printbutton.Text = "Print";
            this.Printbutton.Click += new System.EventHandler(this.Printbutton_Click);
            this.Savebutton.Name = "Savebutton";
            this.Savebutton.Text = "Save";
            this.Savebutton.Click += new System.EventHandler(this.Savebutton_Click);
            this.Newbutton.Name = "Newbutton";
            this.Newbutton.Text = "New";
            this.Newbutton.Click += new System.EventHandler(this.Newbutton_Click);
            buttons.Controls.AddRange(new Control[] { this.Closebutton, this.BankListbutton, this.Printbutton, this.Savebutton, this.Newbutton });
            // 
            // BankAccounts
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(this.BankListdataGridView);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BankAccounts";
            this.Text = "Bank Accounts";
            this.Load += new System.EventHandler(this.BankAccounts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BankListdataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
