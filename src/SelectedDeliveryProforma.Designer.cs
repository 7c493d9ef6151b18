using System;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedDeliveryProforma
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel Headertable;
        private FlowLayoutPanel Buttonsflow;
        private TableLayoutPanel Totalstable;
        private LinkLabel ClientCodeLinkLabel;
        private TextBox ClientCodeTextBox;
        private TextBox ClientNametextBox;
        private TextBox CompanytextBox;
        private TextBox AddresstextBox;
        private TextBox PhonetextBox;
        private TextBox SNotextBox;
        private DateTimePicker dateTimePicker;
        private DateTimePicker DueDateTimePicker;
        private Button ItemSelectionbutton;
        private Button Removebutton;
        private Button SelectQuotebutton;
        private PictureBox CalcpictureBox;
        private PictureBox HelppictureBox;
        private PictureBox ExcelPicBox;
        private PictureBox pictureBox_MAIL;
        private DataGridView ProformaDataGridView;
        private TextBox CommentstextBox;
        private TextBox BeforeDiscounttextBox;
        private TextBox DiscountPercenttextBox;
        private TextBox DiscounttextBox;
        private CheckBox StatecheckBox;
        private CheckBox CountycheckBox;
        private CheckBox CitycheckBox;
        private TextBox StateTaxTextBox;
        private TextBox CountyTaxTextBox;
        private TextBox CityTaxTextBox;
        private TextBox StateTaxRupeeTextBox;
        private TextBox CountyTaxRupeeTextBox;
        private TextBox CityTaxRupeeTextBox;
        private Label TotalSaleTaxlabel;
        private TextBox SaleTaxlabel;
        private TextBox SaleTaxRupeeTextBox;
        private TextBox ShipChargetextBox;
        private TextBox TotalPaymenttextBox;
        private Button OKbutton;
        private Button Cancelbutton;
        private Label Closelabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // A row of a fields table: a string becomes the caption label of its cell, a null leaves
        // the cell empty; boxes fill their cell.
        private static void AddRow(TableLayoutPanel t, int row, params object[] cells)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                Control c = cells[i] as Control;
                if (cells[i] is string)
                {
                    c = new Label();
                    c.Text = (string)cells[i];
                }
                if (c is Label || c is CheckBox)
                {
                    c.AutoSize = true;
                    c.Anchor = AnchorStyles.Left;
                }
                else if (c != null)
                {
                    c.Dock = DockStyle.Fill;
                }
                if (c != null)
                {
                    t.Controls.Add(c, i, row);
                }
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Headertable = new TableLayoutPanel();
            this.Buttonsflow = new FlowLayoutPanel();
            this.Totalstable = new TableLayoutPanel();
            this.ClientCodeLinkLabel = new LinkLabel();
            this.ClientCodeTextBox = new TextBox();
            this.ClientNametextBox = new TextBox();
            this.CompanytextBox = new TextBox();
            this.AddresstextBox = new TextBox();
            this.PhonetextBox = new TextBox();
            this.SNotextBox = new TextBox();
            this.dateTimePicker = new DateTimePicker();
            this.DueDateTimePicker = new DateTimePicker();
            this.ItemSelectionbutton = new Button();
            this.Removebutton = new Button();
            this.SelectQuotebutton = new Button();
            this.CalcpictureBox = new PictureBox();
            this.HelppictureBox = new PictureBox();
            this.ExcelPicBox = new PictureBox();
            this.pictureBox_MAIL = new PictureBox();
            this.ProformaDataGridView = new DataGridView();
            this.CommentstextBox = new TextBox();
            this.BeforeDiscounttextBox = new TextBox();
            this.DiscountPercenttextBox = new TextBox();
            this.DiscounttextBox = new TextBox();
            this.StatecheckBox = new CheckBox();
            this.CountycheckBox = new CheckBox();
            this.CitycheckBox = new CheckBox();
            this.StateTaxTextBox = new TextBox();
            this.CountyTaxTextBox = new TextBox();
            this.CityTaxTextBox = new TextBox();
            this.StateTaxRupeeTextBox = new TextBox();
            this.CountyTaxRupeeTextBox = new TextBox();
            this.CityTaxRupeeTextBox = new TextBox();
            this.TotalSaleTaxlabel = new Label();
            this.SaleTaxlabel = new TextBox();
            this.SaleTaxRupeeTextBox = new TextBox();
            this.ShipChargetextBox = new TextBox();
            this.TotalPaymenttextBox = new TextBox();
            this.OKbutton = new Button();
            this.Cancelbutton = new Button();
            this.Closelabel = new Label();
            this.SuspendLayout();
            // 
            // Headertable: the client (its code is typed in), the number and the dates
            // 
            this.ClientCodeLinkLabel.Text = "Client Code";
            this.ClientCodeLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ClientCodeLinkLabel_LinkClicked);
            this.ClientCodeTextBox.TextChanged += new EventHandler(this.ClientCodeTextBox_TextChanged);
            this.PhonetextBox.KeyPress += new KeyPressEventHandler(this.PhonetextBox_KeyPress);
            this.SNotextBox.ReadOnly = true;
            this.Headertable.AutoSize = true;
            this.Headertable.Dock = DockStyle.Fill;
            this.Headertable.ColumnCount = 6;
            for (int i = 0; i < 3; i++)
            {
                this.Headertable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                this.Headertable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
            }
            AddRow(this.Headertable, 0, this.ClientCodeLinkLabel, this.ClientCodeTextBox, "Delivery Order No.", this.SNotextBox, "Date", this.dateTimePicker);
            AddRow(this.Headertable, 1, "Name", this.ClientNametextBox, "Company", this.CompanytextBox, "Due Date", this.DueDateTimePicker);
            AddRow(this.Headertable, 2, "Address", this.AddresstextBox, "Phone", this.PhonetextBox);
            // 
            // Buttonsflow: items, quotes and the tools, then OK and Cancel
            // 
            this.ItemSelectionbutton.Text = "Select Items";
            this.ItemSelectionbutton.AutoSize = true;
            this.ItemSelectionbutton.Click += new EventHandler(this.ItemSelectionbutton_Click);
            this.Removebutton.Text = "Remove Items";
            this.Removebutton.AutoSize = true;
            this.Removebutton.Click += new EventHandler(this.Removebutton_Click);
            this.SelectQuotebutton.Text = "Select Quote";
            this.SelectQuotebutton.AutoSize = true;
            this.SelectQuotebutton.Click += new EventHandler(this.SelectQuotebutton_Click);
            foreach (PictureBox p in new PictureBox[] { CalcpictureBox, HelppictureBox, ExcelPicBox, pictureBox_MAIL })
            {
                p.Size = new Size(24, 24);
                p.BorderStyle = BorderStyle.FixedSingle;
                p.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            this.CalcpictureBox.Image = Properties.Resources.calc_n;
            this.CalcpictureBox.Click += new EventHandler(this.Calculatorbutton_Click);
            this.CalcpictureBox.MouseDown += new MouseEventHandler(this.CalcpictureBox_MouseDown);
            this.CalcpictureBox.MouseUp += new MouseEventHandler(this.CalcpictureBox_MouseUp);
            this.HelppictureBox.Image = Properties.Resources.help_n;
            this.HelppictureBox.Click += new EventHandler(this.HelppictureBox_Click);
            this.HelppictureBox.MouseDown += new MouseEventHandler(this.HelppictureBox_MouseDown);
            this.HelppictureBox.MouseUp += new MouseEventHandler(this.HelppictureBox_MouseUp);
            this.ExcelPicBox.Image = Properties.Resources.excel_d;
            this.ExcelPicBox.Enabled = false;
            this.ExcelPicBox.Click += new EventHandler(this.ExcelPicBox_Click);
            this.pictureBox_MAIL.Image = Properties.Resources.mail_d;
            this.pictureBox_MAIL.Enabled = false;
            this.Buttonsflow.AutoSize = true;
            this.Buttonsflow.Dock = DockStyle.Fill;
            this.Buttonsflow.Controls.AddRange(new Control[] { ItemSelectionbutton, Removebutton, SelectQuotebutton, CalcpictureBox, HelppictureBox, ExcelPicBox, pictureBox_MAIL, OKbutton, Cancelbutton, Closelabel });
            // 
            // ProformaDataGridView: S.No, item name, quantity, unit price, total (read by index)
            // 
            this.ProformaDataGridView.Dock = DockStyle.Fill;
            this.ProformaDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ProformaDataGridView.Columns.Add("SNo", "S.No");
            this.ProformaDataGridView.Columns.Add("ItemName", "Item Name");
            this.ProformaDataGridView.Columns.Add("Quantity", "Quantity");
            this.ProformaDataGridView.Columns.Add("UnitPrice", "Unit Price");
            this.ProformaDataGridView.Columns.Add("Total", "Total");
            foreach (DataGridViewColumn column in this.ProformaDataGridView.Columns)
            {
                column.CellTemplate = new DataGridViewValueCell();
            }
            this.ProformaDataGridView.Columns[0].ReadOnly = true;
            this.ProformaDataGridView.Columns[1].FillWeight = 300;
            this.ProformaDataGridView.Columns[4].ReadOnly = true;
            this.ProformaDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.ProformaDataGridView_CellValueChanged);
            this.ProformaDataGridView.CurrentCellDirtyStateChanged += new EventHandler(this.ProformaDataGridView_CurrentCellDirtyStateChanged);
            this.ProformaDataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.ProformaDataGridView_RowsRemoved);
            // 
            // Totalstable: remarks on the left; each amount with its rate on the right
            // 
            this.CommentstextBox.Multiline = true;
            this.DiscountPercenttextBox.Text = "0.00";
            this.DiscountPercenttextBox.TextChanged += new EventHandler(this.DiscountPercenttextBox_TextChanged);
            this.DiscountPercenttextBox.KeyPress += new KeyPressEventHandler(this.DiscountPercenttextBox_KeyPress);
            this.DiscountPercenttextBox.Leave += new EventHandler(this.DiscountPercenttextBox_Leave);
            this.StatecheckBox.Text = "State Sale Tax";
            this.CountycheckBox.Text = "County Sale Tax";
            this.CitycheckBox.Text = "City Sale Tax";
            this.StatecheckBox.Checked = this.CountycheckBox.Checked = this.CitycheckBox.Checked = true;
            this.StatecheckBox.Click += new EventHandler(this.StatecheckBox_Click);
            this.CountycheckBox.Click += new EventHandler(this.CountycheckBox_Click);
            this.CitycheckBox.Click += new EventHandler(this.CitycheckBox_Click);
            this.StateTaxTextBox.Text = "0.00";
            this.StateTaxTextBox.TextChanged += new EventHandler(this.StateTaxTextBox_TextChanged);
            this.StateTaxTextBox.KeyPress += new KeyPressEventHandler(this.StateTaxTextBox_KeyPress);
            this.StateTaxTextBox.Leave += new EventHandler(this.StateTaxTextBox_Leave);
            this.CountyTaxTextBox.Text = "0.00";
            this.CountyTaxTextBox.TextChanged += new EventHandler(this.CountyTaxTextBox_TextChanged);
            this.CountyTaxTextBox.KeyPress += new KeyPressEventHandler(this.CountyTaxTextBox_KeyPress);
            this.CountyTaxTextBox.Leave += new EventHandler(this.CountyTaxTextBox_Leave);
            this.CityTaxTextBox.Text = "0.00";
            this.CityTaxTextBox.TextChanged += new EventHandler(this.CityTaxTextBox_TextChanged);
            this.CityTaxTextBox.KeyPress += new KeyPressEventHandler(this.CityTaxTextBox_KeyPress);
            this.CityTaxTextBox.Leave += new EventHandler(this.CityTaxTextBox_Leave);
            this.TotalSaleTaxlabel.Text = "Total Sales Tax";
            this.SaleTaxlabel.Text = "0.00";
            this.SaleTaxlabel.TextChanged += new EventHandler(this.SaleTaxlabel_TextChanged);
            this.SaleTaxlabel.KeyPress += new KeyPressEventHandler(this.SaleTaxlabel_KeyPress);
            this.SaleTaxlabel.Leave += new EventHandler(this.SaleTaxlabel_Leave);
            this.ShipChargetextBox.TextChanged += new EventHandler(this.ShipChargetextBox_TextChanged);
            this.ShipChargetextBox.KeyPress += new KeyPressEventHandler(this.ShipChargetextBox_KeyPress);
            this.ShipChargetextBox.Leave += new EventHandler(this.ShipChargetextBox_Leave);
            this.BeforeDiscounttextBox.TextChanged += new EventHandler(this.BeforeDiscounttextBox_TextChanged);
            foreach (TextBox t in new TextBox[] { BeforeDiscounttextBox, DiscounttextBox, StateTaxRupeeTextBox, CountyTaxRupeeTextBox,
                CityTaxRupeeTextBox, SaleTaxRupeeTextBox, ShipChargetextBox, TotalPaymenttextBox })
            {
                t.Text = "00.00";
                t.ReadOnly = t != ShipChargetextBox;
            }
            this.Totalstable.AutoSize = true;
            this.Totalstable.Dock = DockStyle.Fill;
            this.Totalstable.ColumnCount = 5;
            this.Totalstable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Totalstable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Totalstable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Totalstable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.Totalstable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            AddRow(this.Totalstable, 0, "Remarks", this.CommentstextBox, "Total before Discount", null, this.BeforeDiscounttextBox);
            AddRow(this.Totalstable, 1, null, null, "Discount (%)", this.DiscountPercenttextBox, this.DiscounttextBox);
            AddRow(this.Totalstable, 2, null, null, this.StatecheckBox, this.StateTaxTextBox, this.StateTaxRupeeTextBox);
            AddRow(this.Totalstable, 3, null, null, this.CountycheckBox, this.CountyTaxTextBox, this.CountyTaxRupeeTextBox);
            AddRow(this.Totalstable, 4, null, null, this.CitycheckBox, this.CityTaxTextBox, this.CityTaxRupeeTextBox);
            AddRow(this.Totalstable, 5, null, null, this.TotalSaleTaxlabel, this.SaleTaxlabel, this.SaleTaxRupeeTextBox);
            AddRow(this.Totalstable, 6, null, null, "Shipping Charges", null, this.ShipChargetextBox);
            AddRow(this.Totalstable, 7, null, null, "Total Payment", null, this.TotalPaymenttextBox);
            this.Totalstable.SetRowSpan(this.CommentstextBox, 8);
            // 
            // OK, Cancel
            // 
            this.OKbutton.Text = "OK";
            this.OKbutton.Click += new EventHandler(this.OKbutton_Click);
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.Click += new EventHandler(this.Cancelbutton_Click);
            this.Closelabel.Text = "Close";
            this.Closelabel.AutoSize = true;
            this.Closelabel.Margin = new Padding(8, 8, 3, 0);
            this.Closelabel.Cursor = Cursors.Hand;
            this.Closelabel.Click += new EventHandler(this.Closelabel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.Headertable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Buttonsflow, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ProformaDataGridView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Totalstable, 0, 3);
            // 
            // SelectedDeliveryProforma
            // 
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SelectedDeliveryProforma";
            this.Text = "New Delivery Order";
            this.Load += new EventHandler(this.SelectedDeliveryProforma_Load);
            this.FormClosed += new FormClosedEventHandler(this.SelectedDeliveryProforma_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
