using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SearchReciept
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label Statuslabel;
        private TextBox[] DetailtextBoxes;
        private DataGridView RecieptdataGridView;
        private Button Printbutton;
        private Button CancelDocbutton;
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
            this.Statuslabel = new Label();
            this.RecieptdataGridView = new DataGridView();
            this.Printbutton = new Button();
            this.CancelDocbutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.RecieptdataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1, Statuslabel ("Paid" or "Canceled")
            // 
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Verdana", 15.75F);
            this.label1.Height = 40;
            this.label1.Text = "Receipt Details";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.Statuslabel.Dock = DockStyle.Top;
            this.Statuslabel.Name = "Statuslabel";
            this.Statuslabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // fields: two caption and read-only box pairs per row; each box is named after its
            // column in ClientsRecieptInfo or PaymentDetails
            // 
            fields.AutoSize = true;
            fields.ColumnCount = 4;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fields.Dock = DockStyle.Top;
            fields.Padding = new Padding(10);
            string[] captions = { "Receipt No.:", "Date:", "Client Code:", "Client Name:", "Company:", "Address:", "Phone:",
                "Invoice No.:", "Total Amount:", "Paid Amount:", "Amount (Advance Payment):", "Payment Mode:", "Cheque No.:",
                "Cheque Date:", "Bank Name:", "Branch:", "Account No.:", "Comments:", "Cancellation Date:" };
            string[] names = { "SNo", "RecieptDate", "ClientCode", "ClientName", "Company", "Address", "Phone", "InvoiceNo",
                "TotalPayment", "Paid", "PayWithoutInvoice", "PaymentOption", "ChequeNo", "ChequeDate", "BankName", "Branch",
                "AccountNo", "Comments", "CancelDate" };
            this.DetailtextBoxes = new TextBox[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, i % 2 * 2, i / 2);
                this.DetailtextBoxes[i] = new TextBox { Name = names[i], ReadOnly = true, Dock = DockStyle.Fill };
                fields.Controls.Add(this.DetailtextBoxes[i], i % 2 * 2 + 1, i / 2);
            }
            // 
            // RecieptdataGridView: the invoices the receipt paid
            // 
            this.RecieptdataGridView.AllowUserToAddRows = false;
            this.RecieptdataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.RecieptdataGridView.Columns.Add("InvoiceNo", "Invoice No.");
            this.RecieptdataGridView.Columns.Add("PaymentOption", "Payment Mode");
            this.RecieptdataGridView.Columns.Add("PaidAmount", "Amount");
            this.RecieptdataGridView.Columns.Add("BalanceAmount", "Balance");
            this.RecieptdataGridView.Dock = DockStyle.Fill;
            this.RecieptdataGridView.Name = "RecieptdataGridView";
            this.RecieptdataGridView.ReadOnly = true;
            // 
            // buttons
            // 
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.CancelDocbutton.Name = "CancelDocbutton";
            this.CancelDocbutton.Text = "Cancel Receipt";
            this.CancelDocbutton.AutoSize = true;
            this.CancelDocbutton.Click += new System.EventHandler(this.CancelDocbutton_Click);
            this.Printbutton.Name = "Printbutton";
            this.Printbutton.Text = "Print";
            this.Printbutton.Click += new System.EventHandler(this.Printbutton_Click);
            buttons.Controls.AddRange(new Control[] { this.Closebutton, this.CancelDocbutton, this.Printbutton });
            // 
            // SearchReciept
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(this.RecieptdataGridView);
            this.Controls.Add(fields);
            this.Controls.Add(this.Statuslabel);
            this.Controls.Add(buttons);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SearchReciept";
            this.Text = "Receipt Details";
            this.Load += new System.EventHandler(this.SearchReciept_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RecieptdataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
