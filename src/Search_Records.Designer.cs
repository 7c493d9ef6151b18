using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio.Forms.Search_Record
{
    public partial class Search_Records
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox DocumentcomboBox;
        private TextBox NumbertextBox;
        private TextBox NametextBox;
        private Button Searchbutton;
        private DataGridView RecordsDataGridView;
        private Button Displaydocbutton;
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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.DocumentcomboBox = new ComboBox();
            this.NumbertextBox = new TextBox();
            this.NametextBox = new TextBox();
            this.Searchbutton = new Button();
            this.RecordsDataGridView = new DataGridView();
            this.Displaydocbutton = new Button();
            this.Closebutton = new Button();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1: what to find
            // 
            this.label1.Text = "Document:";
            this.label2.Text = "Number:";
            this.label3.Text = "Client / Vendor:";
            foreach (Label l in new Label[] { label1, label2, label3 })
            {
                l.AutoSize = true;
                l.Margin = new Padding(8, 7, 3, 0);
            }
            this.DocumentcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DocumentcomboBox.Width = 150;
            this.NumbertextBox.Width = 80;
            this.NametextBox.Width = 200;
            this.Searchbutton.Text = "Search";
            this.Searchbutton.Click += new EventHandler(this.Searchbutton_Click);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { label1, DocumentcomboBox, label2, NumbertextBox, label3, NametextBox, Searchbutton });
            // 
            // RecordsDataGridView: number first, the number the viewer opens
            // 
            this.RecordsDataGridView.Dock = DockStyle.Fill;
            this.RecordsDataGridView.AllowUserToAddRows = false;
            this.RecordsDataGridView.AllowUserToDeleteRows = false;
            this.RecordsDataGridView.ReadOnly = true;
            this.RecordsDataGridView.MultiSelect = false;
            this.RecordsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.RecordsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.RecordsDataGridView.Columns.Add("SNo", "No.");
            this.RecordsDataGridView.Columns.Add("Date", "Date");
            this.RecordsDataGridView.Columns.Add("Name", "Name");
            this.RecordsDataGridView.Columns.Add("Company", "Company");
            this.RecordsDataGridView.Columns.Add("Total", "Total");
            this.RecordsDataGridView.Columns.Add("Status", "Status");
            this.RecordsDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.RecordsDataGridView_CellDoubleClick);
            // 
            // flowLayoutPanel2: open and close
            // 
            this.Displaydocbutton.Text = "Display Document";
            this.Displaydocbutton.AutoSize = true;
            this.Displaydocbutton.Click += new EventHandler(this.Displaydocbutton_Click);
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Controls.AddRange(new Control[] { Displaydocbutton, Closebutton });
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new Padding(6);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.RecordsDataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 2);
            // 
            // Search_Records
            // 
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Search_Records";
            this.Text = "Search Records";
            this.Load += new EventHandler(this.Search_Records_Load);
            this.ResumeLayout(false);
        }
    }
}
