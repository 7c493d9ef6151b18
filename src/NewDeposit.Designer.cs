using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class NewDeposit
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox SNotextBox;
        private DateTimePicker dateTimePicker;
        private ComboBox BankAccountcomboBox;
        private TextBox BankReftextBox;
        private ComboBox PaymentModecomboBox;
        private TextBox CashAmounttextBox;
        private TextBox NoofChequestextBox;
        private TextBox TotaltextBox;
        private DataGridView ChequesdataGridView;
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
            this.BankAccountcomboBox = new ComboBox();
            this.BankReftextBox = new TextBox();
            this.PaymentModecomboBox = new ComboBox();
            this.CashAmounttextBox = new TextBox();
            this.NoofChequestextBox = new TextBox();
            this.TotaltextBox = new TextBox();
            this.ChequesdataGridView = new DataGridView();
            this.Savebutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ChequesdataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Verdana", 15.75F);
            this.label1.Height = 40;
            this.label1.Text = "Deposit";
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
            string[] captions = { "Deposit No.:", "Date:", "Bank Account:", "Bank Ref.:", "Payment Mode:", "Cash Amount:",
                "No. of Cheques:", "Total Deposit:" };
            Control[] controls = { this.SNotextBox, this.dateTimePicker, this.BankAccountcomboBox, this.BankReftextBox,
                this.PaymentModecomboBox, this.CashAmounttextBox, this.NoofChequestextBox, this.TotaltextBox };
            string[] names = { "SNotextBox", "dateTimePicker", "BankAccountcomboBox", "BankReftextBox", "PaymentModecomboBox",
                "CashAmounttextBox", "NoofChequestextBox", "TotaltextBox" };
            for (int i = 0; i < controls.Length; i++)
            {
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, i % 2 * 2, i / 2);
                controls[i].Name = names[i];
                controls[i].Dock = DockStyle.Fill;
                fields.Controls.Add(controls[i], i % 2 * 2 + 1, i / 2);
            }
            this.SNotextBox.ReadOnly = true;
            this.NoofChequestextBox.ReadOnly = true;
            this.TotaltextBox.ReadOnly = true;
            this.BankAccountcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PaymentModecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PaymentModecomboBox.Items.AddRange(new object[] { "Cash", "Cheque" });
            this.PaymentModecomboBox.SelectedIndexChanged += new System.EventHandler(this.DepositTotal);
            this.CashAmounttextBox.TextChanged += new System.EventHandler(this.DepositTotal);
            // 
            // ChequesdataGridView: the received cheques not yet deposited; column 0 ticks the ones
            // in this deposit
            // 
            this.ChequesdataGridView.AllowUserToAddRows = false;
            this.ChequesdataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ChequesdataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Select", HeaderText = "Select" });
            this.ChequesdataGridView.Columns.Add("RecieptNo", "Receipt No.");
            this.ChequesdataGridView.Columns.Add("ChequeNo", "Cheque No.");
            this.ChequesdataGridView.Columns.Add("ChequeDate", "Cheque Date");
            this.ChequesdataGridView.Columns.Add("BankName", "Bank Name");
            this.ChequesdataGridView.Columns.Add("Branch", "Branch");
            this.ChequesdataGridView.Columns.Add("Amount", "Amount");
            for (int i = 1; i < 7; i++)
            {
                this.ChequesdataGridView.Columns[i].ReadOnly = true;
            }
            this.ChequesdataGridView.Dock = DockStyle.Fill;
            this.ChequesdataGridView.Name = "ChequesdataGridView";
            this.ChequesdataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.DepositTotal);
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
            // NewDeposit
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(this.ChequesdataGridView);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "NewDeposit";
            this.Text = "Deposit";
            this.Load += new System.EventHandler(this.NewDeposit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChequesdataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
