using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedPurchaseDelivery
    {
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label TotalSaleTaxlabel;
        private TextBox VendorCodeTextBox;
        private TextBox VendorNametextBox;
        private TextBox CompanytextBox;
        private TextBox AddresstextBox;
        private TextBox PhonetextBox;
        private TextBox SNotextBox;
        private TextBox RefNotextBox;
        private TextBox CommentstextBox;
        private TextBox textBox_buyer_add;
        private TextBox textBox_add_title;
        private TextBox textBox_new_add;
        private TextBox BeforeDiscounttextBox;
        private TextBox DiscountPercenttextBox;
        private TextBox DiscounttextBox;
        private TextBox StateTaxTextBox;
        private TextBox CountyTaxTextBox;
        private TextBox CityTaxTextBox;
        private TextBox StateTaxRupeeTextBox;
        private TextBox CountyTaxRupeeTextBox;
        private TextBox CityTaxRupeeTextBox;
        private TextBox SaleTaxlabel;
        private TextBox SaleTaxRupeeTextBox;
        private TextBox ShipChargetextBox;
        private TextBox TotalPaymenttextBox;
        private DateTimePicker dateTimePicker;
        private DateTimePicker DueDateTimePicker;
        private CheckBox StatecheckBox;
        private CheckBox CountycheckBox;
        private CheckBox CitycheckBox;
        private CheckBox checkBox_Add_Address;
        private Button PurOrdSelbutton;
        private Button ItemSelectionbutton;
        private Button Removebutton;
        private Button OKbutton;
        private Button Cancelbutton;
        private DataGridView PurDeliveryDataGridView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label Caption(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Anchor = AnchorStyles.Left;
            return l;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.TotalSaleTaxlabel = Caption("Total Sales Tax");
            this.VendorCodeTextBox = new TextBox();
            this.VendorNametextBox = new TextBox();
            this.CompanytextBox = new TextBox();
            this.AddresstextBox = new TextBox();
            this.PhonetextBox = new TextBox();
            this.SNotextBox = new TextBox();
            this.RefNotextBox = new TextBox();
            this.CommentstextBox = new TextBox();
            this.textBox_buyer_add = new TextBox();
            this.textBox_add_title = new TextBox();
            this.textBox_new_add = new TextBox();
            this.BeforeDiscounttextBox = new TextBox();
            this.DiscountPercenttextBox = new TextBox();
            this.DiscounttextBox = new TextBox();
            this.StateTaxTextBox = new TextBox();
            this.CountyTaxTextBox = new TextBox();
            this.CityTaxTextBox = new TextBox();
            this.StateTaxRupeeTextBox = new TextBox();
            this.CountyTaxRupeeTextBox = new TextBox();
            this.CityTaxRupeeTextBox = new TextBox();
            this.SaleTaxlabel = new TextBox();
            this.SaleTaxRupeeTextBox = new TextBox();
            this.ShipChargetextBox = new TextBox();
            this.TotalPaymenttextBox = new TextBox();
            this.dateTimePicker = new DateTimePicker();
            this.DueDateTimePicker = new DateTimePicker();
            this.StatecheckBox = new CheckBox();
            this.CountycheckBox = new CheckBox();
            this.CitycheckBox = new CheckBox();
            this.checkBox_Add_Address = new CheckBox();
            this.PurOrdSelbutton = new Button();
            this.ItemSelectionbutton = new Button();
            this.Removebutton = new Button();
            this.OKbutton = new Button();
            this.Cancelbutton = new Button();
            this.PurDeliveryDataGridView = new DataGridView();
            this.SuspendLayout();

            foreach (TextBox t in new TextBox[] { VendorCodeTextBox, VendorNametextBox, CompanytextBox, AddresstextBox, PhonetextBox, SNotextBox, RefNotextBox,
                BeforeDiscounttextBox, DiscountPercenttextBox, DiscounttextBox, StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, StateTaxRupeeTextBox,
                CountyTaxRupeeTextBox, CityTaxRupeeTextBox, SaleTaxlabel, SaleTaxRupeeTextBox, ShipChargetextBox, TotalPaymenttextBox })
            {
                t.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            }
            foreach (TextBox t in new TextBox[] { BeforeDiscounttextBox, DiscounttextBox, StateTaxRupeeTextBox, CountyTaxRupeeTextBox, CityTaxRupeeTextBox,
                SaleTaxRupeeTextBox, TotalPaymenttextBox })
            {
                t.ReadOnly = true;
                t.Text = "00.00";
            }
            foreach (TextBox t in new TextBox[] { DiscountPercenttextBox, StateTaxTextBox, CountyTaxTextBox, CityTaxTextBox, SaleTaxlabel })
            {
                t.Text = "0.00";
                t.MaxLength = 6;
            }
            this.ShipChargetextBox.Text = "00.00";
            this.VendorCodeTextBox.ReadOnly = true;
            this.SNotextBox.ReadOnly = true;
            this.SaleTaxlabel.ReadOnly = true;
            this.CompanytextBox.ReadOnly = true;
            this.AddresstextBox.Multiline = true;
            this.AddresstextBox.Height = 40;
            this.CommentstextBox.Multiline = true;
            this.CommentstextBox.Dock = DockStyle.Fill;
            this.textBox_buyer_add.Multiline = true;
            this.textBox_buyer_add.Size = new Size(260, 40);
            this.textBox_add_title.Text = "Ship To :";
            this.textBox_new_add.Multiline = true;
            this.textBox_new_add.Size = new Size(260, 40);
            this.dateTimePicker.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.DueDateTimePicker.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.StatecheckBox.Text = "State Sale Tax";
            this.CountycheckBox.Text = "County Sale Tax";
            this.CitycheckBox.Text = "City Sale Tax";
            foreach (CheckBox c in new CheckBox[] { StatecheckBox, CountycheckBox, CitycheckBox })
            {
                c.AutoSize = true;
                c.Checked = true;
            }
            this.checkBox_Add_Address.Text = "Add another Address";
            this.checkBox_Add_Address.AutoSize = true;
            this.PurOrdSelbutton.Text = "Select Purchase Orders";
            this.PurOrdSelbutton.AutoSize = true;
            this.ItemSelectionbutton.Text = "Select Items";
            this.ItemSelectionbutton.AutoSize = true;
            this.Removebutton.Text = "Remove Items";
            this.Removebutton.AutoSize = true;
            this.OKbutton.Text = "&Save";
            this.Cancelbutton.Text = "&Cancel";

            // PurDeliveryDataGridView: 0 S No., 1 item, 2 quantity, 3 unit price, 4 total; the
            // last row is the new-row placeholder.
            this.PurDeliveryDataGridView.Dock = DockStyle.Fill;
            this.PurDeliveryDataGridView.AllowUserToResizeRows = false;
            this.PurDeliveryDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.PurDeliveryDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DataGridViewValueCell.AddColumns(this.PurDeliveryDataGridView);
            this.PurDeliveryDataGridView.Columns[0].ReadOnly = true;
            this.PurDeliveryDataGridView.Columns[0].FillWeight = 30;
            this.PurDeliveryDataGridView.Columns[1].FillWeight = 250;
            this.PurDeliveryDataGridView.Columns[4].ReadOnly = true;

            // tableLayoutPanel3: the vendor; tableLayoutPanel4: the delivery's number and dates
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(Caption("Vendor Code"), 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.VendorCodeTextBox, 1, 0);
            this.tableLayoutPanel3.Controls.Add(Caption("Name"), 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.VendorNametextBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(Caption("Company"), 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.CompanytextBox, 1, 2);
            this.tableLayoutPanel3.Controls.Add(Caption("Address"), 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.AddresstextBox, 1, 3);
            this.tableLayoutPanel3.Controls.Add(Caption("Phone"), 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.PhonetextBox, 1, 4);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(Caption("S. No."), 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.SNotextBox, 1, 0);
            this.tableLayoutPanel4.Controls.Add(Caption("Date"), 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.dateTimePicker, 1, 1);
            this.tableLayoutPanel4.Controls.Add(Caption("Due Date"), 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.DueDateTimePicker, 1, 2);
            this.tableLayoutPanel4.Controls.Add(Caption("Ref. No."), 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.RefNotextBox, 1, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel3, 2, 0);

            // flowLayoutPanel3: the buyer's own address and an optional other address
            this.flowLayoutPanel3.Dock = DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel3.WrapContents = false;
            this.flowLayoutPanel3.Controls.AddRange(new Control[] { Caption("Buyer Details :"), textBox_buyer_add, checkBox_Add_Address, textBox_add_title, textBox_new_add });

            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { PurOrdSelbutton, ItemSelectionbutton, Removebutton });

            // tableLayoutPanel5: remarks on the left, the amounts on the right
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel5.Controls.Add(Caption("Remarks"), 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.CommentstextBox, 0, 1);
            this.tableLayoutPanel5.SetRowSpan(this.CommentstextBox, 6);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel2, 0, 7);
            this.tableLayoutPanel5.Controls.Add(Caption("Total before Discount"), 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.BeforeDiscounttextBox, 3, 0);
            this.tableLayoutPanel5.Controls.Add(Caption("Discount"), 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.DiscountPercenttextBox, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.DiscounttextBox, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.StatecheckBox, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.StateTaxTextBox, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.StateTaxRupeeTextBox, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.CountycheckBox, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.CountyTaxTextBox, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.CountyTaxRupeeTextBox, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.CitycheckBox, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.CityTaxTextBox, 2, 4);
            this.tableLayoutPanel5.Controls.Add(this.CityTaxRupeeTextBox, 3, 4);
            this.tableLayoutPanel5.Controls.Add(this.TotalSaleTaxlabel, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.SaleTaxlabel, 2, 5);
            this.tableLayoutPanel5.Controls.Add(this.SaleTaxRupeeTextBox, 3, 5);
            this.tableLayoutPanel5.Controls.Add(Caption("Shipping Charges"), 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.ShipChargetextBox, 3, 6);
            this.tableLayoutPanel5.Controls.Add(Caption("Total Payment"), 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.TotalPaymenttextBox, 3, 7);

            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.Controls.AddRange(new Control[] { OKbutton, Cancelbutton });

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(Caption("Purchase Delivery"), 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.PurDeliveryDataGridView, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel5, 0, 4);

            // the handlers
            this.PurOrdSelbutton.Click += new System.EventHandler(this.PurOrdSelbutton_Click);
            this.ItemSelectionbutton.Click += new System.EventHandler(this.ItemSelectionbutton_Click);
            this.Removebutton.Click += new System.EventHandler(this.Removebutton_Click);
            this.PurDeliveryDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.PurDeliveryDataGridView_CellValueChanged);
            this.PurDeliveryDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.PurDeliveryDataGridView_CurrentCellDirtyStateChanged);
            this.PurDeliveryDataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.PurDeliveryDataGridView_RowsRemoved);
            this.BeforeDiscounttextBox.TextChanged += new System.EventHandler(this.BeforeDiscounttextBox_TextChanged);
            this.DiscountPercenttextBox.TextChanged += new System.EventHandler(this.DiscountPercenttextBox_TextChanged);
            this.StatecheckBox.Click += new System.EventHandler(this.StatecheckBox_Click);
            this.CountycheckBox.Click += new System.EventHandler(this.CountycheckBox_Click);
            this.CitycheckBox.Click += new System.EventHandler(this.CitycheckBox_Click);
            this.StateTaxTextBox.TextChanged += new System.EventHandler(this.StateTaxTextBox_TextChanged);
            this.CountyTaxTextBox.TextChanged += new System.EventHandler(this.CountyTaxTextBox_TextChanged);
            this.CityTaxTextBox.TextChanged += new System.EventHandler(this.CityTaxTextBox_TextChanged);
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);

            this.ClientSize = new Size(1000, 680);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SelectedPurchaseDelivery";
            this.Text = "Purchase Delivery";
            this.Load += new System.EventHandler(this.SelectedPurchaseDelivery_Load);
            this.ResumeLayout(false);
        }
    }
}
