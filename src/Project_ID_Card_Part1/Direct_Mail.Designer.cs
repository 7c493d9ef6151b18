using System.Drawing;
using System.Windows.Forms;

namespace Project_ID_Card_Part1.Forms.LOG
{
    public partial class Direct_Mail
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox TotextBox;
        private TextBox SubjecttextBox;
        private Label Attachmentlabel;
        private TextBox MessagetextBox;
        private Button Sendbutton;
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
            this.TotextBox = new TextBox();
            this.SubjecttextBox = new TextBox();
            this.Attachmentlabel = new Label();
            this.MessagetextBox = new TextBox();
            this.Sendbutton = new Button();
            this.Closebutton = new Button();
            TableLayoutPanel fields = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // fields: To, Subject, the attachment's name, then the message filling the rest
            // 
            fields.ColumnCount = 2;
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            fields.Dock = DockStyle.Fill;
            fields.Padding = new Padding(10);
            string[] captions = { "To:", "Subject:", "Attachment:", "Message:" };
            Control[] boxes = { this.TotextBox, this.SubjecttextBox, this.Attachmentlabel, this.MessagetextBox };
            string[] names = { "TotextBox", "SubjecttextBox", "Attachmentlabel", "MessagetextBox" };
            for (int i = 0; i < boxes.Length; i++)
            {
                fields.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                fields.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                boxes[i].Name = names[i];
                boxes[i].Dock = DockStyle.Fill;
                fields.Controls.Add(boxes[i], 1, i);
            }
            fields.RowStyles[3] = new RowStyle(SizeType.Percent, 100F);
            this.Attachmentlabel.TextAlign = ContentAlignment.MiddleLeft;
            this.MessagetextBox.Multiline = true;
            this.MessagetextBox.ScrollBars = ScrollBars.Vertical;
            // 
            // buttons
            // 
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.Sendbutton.Name = "Sendbutton";
            this.Sendbutton.Text = "Send";
            this.Sendbutton.Click += new System.EventHandler(this.Sendbutton_Click);
            buttons.Controls.Add(this.Closebutton);
            buttons.Controls.Add(this.Sendbutton);
            // 
            // Direct_Mail
            // 
            this.ClientSize = new Size(500, 360);
            this.Controls.Add(fields);
            this.Controls.Add(buttons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Direct_Mail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Send Mail";
            this.Load += new System.EventHandler(this.Direct_Mail_Load);
            this.ResumeLayout(false);
        }
    }
}
