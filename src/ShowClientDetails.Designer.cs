namespace TaldeVio
{
    public partial class ShowClientDetails : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox[] DetailtextBoxes;
        private System.Windows.Forms.Button Closebutton;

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
            this.Closebutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1: one row per field of QuoteClientDetails, titled as in the printout;
            // each read-only box is named after its column
            // 
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            MyFunctions.Client_details_val_Title titles = new MyFunctions.Client_details_val_Title();
            System.Reflection.FieldInfo[] fields = titles.GetType().GetFields();
            this.DetailtextBoxes = new System.Windows.Forms.TextBox[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                System.Windows.Forms.Label l = new System.Windows.Forms.Label();
                l.Text = fields[i].GetValue(titles).ToString();
                l.AutoSize = true;
                l.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.DetailtextBoxes[i] = new System.Windows.Forms.TextBox();
                this.DetailtextBoxes[i].Name = fields[i].Name;
                this.DetailtextBoxes[i].ReadOnly = true;
                this.DetailtextBoxes[i].Dock = System.Windows.Forms.DockStyle.Fill;
                this.tableLayoutPanel1.Controls.Add(l, 0, i);
                this.tableLayoutPanel1.Controls.Add(this.DetailtextBoxes[i], 1, i);
            }
            // 
            // Closebutton
            // 
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.tableLayoutPanel1.Controls.Add(this.Closebutton, 1, fields.Length);
            // 
            // ShowClientDetails
            // 
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Text = "Client Details";
            this.Load += new System.EventHandler(this.ShowClientDetails_Load);
            this.ResumeLayout(false);
        }
    }
}
