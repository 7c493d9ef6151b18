namespace TaldeVio
{
    public partial class ItemListForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Selectbutton;
        private System.Windows.Forms.Button Closebutton;
        private System.Windows.Forms.DataGridView ItemListDataGridView;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.Selectbutton = new System.Windows.Forms.Button();
            this.Closebutton = new System.Windows.Forms.Button();
            this.ItemListDataGridView = new System.Windows.Forms.DataGridView();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Text = "Item List";
            // 
            // flowLayoutPanel1: the buttons
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.Selectbutton, this.Closebutton });
            this.Selectbutton.Name = "Selectbutton";
            this.Selectbutton.Text = "Select";
            this.Selectbutton.Click += new System.EventHandler(this.Selectbutton_Click);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            // 
            // ItemListDataGridView: Item Name, Sale Price, Purchase Price, then the quantities
            // 
            this.ItemListDataGridView.AllowUserToAddRows = false;
            this.ItemListDataGridView.AllowUserToDeleteRows = false;
            this.ItemListDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemListDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemListDataGridView.MultiSelect = false;
            this.ItemListDataGridView.Name = "ItemListDataGridView";
            this.ItemListDataGridView.ReadOnly = true;
            this.ItemListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemListDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ItemListDataGridView_CellDoubleClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ItemListDataGridView, 0, 2);
            // 
            // ItemListForm
            // 
            this.ClientSize = new System.Drawing.Size(755, 609);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ItemListForm";
            this.Text = "Item List";
            this.Load += new System.EventHandler(this.ItemListForm_Load);
        }
    }
}
