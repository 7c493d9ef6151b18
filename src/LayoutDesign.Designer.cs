using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class LayoutDesign
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox KindcomboBox;
        private TableLayoutPanel Fieldspanel;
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
            this.KindcomboBox = new ComboBox();
            this.Fieldspanel = new TableLayoutPanel();
            this.Savebutton = new Button();
            this.Closebutton = new Button();
            FlowLayoutPanel top = new FlowLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            Panel scroll = new Panel();
            this.SuspendLayout();
            // 
            // top: the title and the kind of documents
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Verdana", 12F, FontStyle.Bold);
            label1.Text = "Printing Layout";
            this.KindcomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.KindcomboBox.Items.AddRange(new object[] { "Sales", "Purchase" });
            this.KindcomboBox.Name = "KindcomboBox";
            this.KindcomboBox.SelectedIndexChanged += new System.EventHandler(this.KindcomboBox_SelectedIndexChanged);
            top.AutoSize = true;
            top.Dock = DockStyle.Top;
            top.Controls.Add(label1);
            top.Controls.Add(this.KindcomboBox);
            // 
            // Fieldspanel: a caption and a box per value, filled by KindcomboBox_SelectedIndexChanged;
            // it grows with them inside a scrolled panel
            // 
            this.Fieldspanel.AutoSize = true;
            this.Fieldspanel.ColumnCount = 2;
            this.Fieldspanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.Fieldspanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Fieldspanel.Dock = DockStyle.Top;
            this.Fieldspanel.Name = "Fieldspanel";
            this.Fieldspanel.Padding = new Padding(10);
            scroll.AutoScroll = true;
            scroll.Dock = DockStyle.Fill;
            scroll.Controls.Add(this.Fieldspanel);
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
            // LayoutDesign
            // 
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(scroll);
            this.Controls.Add(buttons);
            this.Controls.Add(top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LayoutDesign";
            this.Text = "Printing Layout";
            this.Load += new System.EventHandler(this.LayoutDesign_Load);
            this.ResumeLayout(false);
        }
    }
}
