using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class NewReciept
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox SNotextBox;
        private DateTimePicker dateTimePicker;
        private ComboBox ClientsNamecomboBox;
        private ComboBox PaymentModecomboBox;
        private TextBox AmounttextBox;
        private TextBox ChequeNotextBox;
        private DateTimePicker ChequeDateTimePicker;
        private TextBox BankNametextBox;
        private TextBox BranchtextBox;
        private TextBox AccountNotextBox;
        private TextBox CommentstextBox;
        private DataGridView InvoicesdataGridView;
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
            this.SNotextBox = new TextBox();
            this.dateTimePicker = new DateTimePicker();
            this.ClientsNamecomboBox = new ComboBox();
            this.PaymentModecomboBox = new ComboBox();
            this.AmounttextBox = new TextBox();
            this.ChequeNotextBox = new TextBox();
            this.ChequeDateTimePicker = new DateTimePicker();
            this.BankNametextBox = new TextBox();
            this.BranchtextBox = new TextBox();
            this.AccountNotextBox = new TextBox();
            this.CommentstextBox = new TextBox();
            this.InvoicesdataGridView = new DataGridView();
            this.Savebutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.InvoicesdataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Verdana", 15.75F);
            this.label1.Height = 40;
            this.label1.Text = "Receipt";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fields: two caption and control pairs per row
            // 
            fields.AutoSize = true;
            fields.ColumnCount = 4;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fields.Dock = DockStyle.Top;
            fields.Padding = new Padding(10);
            string[] captions = { "Receipt No.:", "Date:", "Client:", "Payment Mode:", "Amount Received:", "Cheque No.:",
                "Cheque Date:", "Bank Name:", "Branch:", "Account No.:", "Comments:" };
            Control[] controls = { this.SNotextBox, this.dateTimePicker, this.ClientsNamecomboBox, this.PaymentModecomboBox,
                this.AmounttextBox, this.ChequeNotextBox, this.ChequeDateTimePicker, this.BankNametextBox, this.BranchtextBox,
                this.AccountNotextBox, this.CommentstextBox };
            string[] names = { "SNotextBox", "dateTimePicker", "ClientsNamecomboBox", "PaymentModecomboBox", "AmounttextBox",
                "ChequeNotextBox", "ChequeDateTimePicker", "BankNametextBox", "BranchtextBox", "AccountNotextBox", "CommentstextBox" };
            for (int i = 0; i < controls.Length; i++)
            {
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, i % 2 * 2, i / 2);
                controls[i].Name = names[i];
                controls[i].Dock = DockStyle.Fill;
                fields.Controls.Add(controls[i], i % 2 * 2 + 1, i / 2);
            }
            this.SNotextBox.ReadOnly = true;
            this.ClientsNamecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ClientsNamecomboBox.SelectedIndexChanged += new System.EventHandler(this.ClientsNamecomboBox_SelectedIndexChanged);
            this.PaymentModecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PaymentModecomboBox.Items.AddRange(new object[] { "Cash", "Cheque" });
            // 
            // InvoicesdataGridView: the client's open invoices; ticked ones are paid in turn
            // 
            this.InvoicesdataGridView.AllowUserToAddRows = false;
            this.InvoicesdataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.InvoicesdataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Select", HeaderText = "Select" });
            this.InvoicesdataGridView.Columns.Add("InvoiceNo", "Invoice No.");
            this.InvoicesdataGridView.Columns.Add("InvoiceDate", "Date");
            this.InvoicesdataGridView.Columns.Add("Total", "Total Amount");
            this.InvoicesdataGridView.Columns.Add("Balance", "Balance");
            for (int i = 1; i < 5; i++)
            {
                this.InvoicesdataGridView.Columns[i].ReadOnly = true;
            }
            this.InvoicesdataGridView.Dock = DockStyle.Fill;
            this.InvoicesdataGridView.Name = "InvoicesdataGridView";
            this.InvoicesdataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.InvoicesdataGridView_CellDoubleClick);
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
            buttons.Controls.AddRange(new Control[] { this.Closebutton, this.Savebutton });
            // 
            // NewReciept
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(this.InvoicesdataGridView);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NewReciept";
            this.Text = "Receipt";
            this.Load += new System.EventHandler(this.NewReciept_Load);
            ((System.ComponentModel.ISupportInitialize)(this.InvoicesdataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
