using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SearchPurchaseDelivery : Form
    {
        /// <summary>
        /// Builds the whole form layout and wires every control's event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchPurchaseDelivery));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();

            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.VendorCodeLinkLabel = new LinkLabel();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.VendorCodeTextBox = new TextBox();
            this.VendorNametextBox = new TextBox();
            this.CompanytextBox = new TextBox();
            this.AddresstextBox = new TextBox();
            this.PhonetextBox = new TextBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tableLayoutPanel20 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.tableLayoutPanel21 = new TableLayoutPanel();
            this.label15 = new Label();
            this.label16 = new Label();
            this.SNotextBox = new TextBox();
            this.dateTimePicker = new TextBox();
            this.label14 = new Label();
            this.RefNotextBox = new TextBox();
            this.panel7 = new Panel();
            this.tableLayoutPanel22 = new TableLayoutPanel();
            this.label17 = new Label();
            this.PreviousPictureBox = new PictureBox();
            this.NextPictureBox = new PictureBox();
            this.panel8 = new Panel();
            this.tableLayoutPanel23 = new TableLayoutPanel();
            this.label18 = new Label();
            this.Statuslabel = new Label();
            this.panel_buyer = new Panel();
            this.textBox_add_title = new TextBox();
            this.textBox_new_add = new TextBox();
            this.checkBox_Add_Address = new CheckBox();
            this.textBox_buyer_add = new TextBox();
            this.label7 = new Label();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.label8 = new Label();
            this.ItemSelectionbutton = new Button();
            this.Removebutton = new Button();
            this.PurDelOrderDataGridView = new DataGridView();
            this.SNo = new DataGridViewTextBoxColumn();
            this.ItemName = new DataGridViewTextBoxColumn();
            this.Quantity = new DataGridViewTextBoxColumn();
            this.UnitPrice = new DataGridViewTextBoxColumn();
            this.Total = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.label9 = new Label();
            this.label10 = new Label();
            this.DueDateTimePicker = new DateTimePicker();
            this.CommentstextBox = new TextBox();
            this.CancelDatetextBox = new TextBox();
            this.CancelDatelabel = new Label();
            this.panel5 = new Panel();
            this.tableLayoutPanel12 = new TableLayoutPanel();
            this.label6 = new Label();
            this.ShipChargetextBox = new TextBox();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.TotalPaymentlabel = new Label();
            this.Currencylabel = new Label();
            this.tableLayoutPanel13 = new TableLayoutPanel();
            this.label12 = new Label();
            this.label13 = new Label();
            this.DiscountPercenttextBox = new TextBox();
            this.tableLayoutPanel14 = new TableLayoutPanel();
            this.SaleTaxlabel = new TextBox();
            this.SalesPercentSymlabel = new Label();
            this.TotalSaleTaxlabel = new Label();
            this.SaleTaxRupeeTextBox = new TextBox();
            this.DiscounttextBox = new TextBox();
            this.TotalPaymenttextBox = new TextBox();
            this.BeforeDiscounttextBox = new TextBox();
            this.label11 = new Label();
            this.StateTaxRupeeTextBox = new TextBox();
            this.CountyTaxRupeeTextBox = new TextBox();
            this.CityTaxRupeeTextBox = new TextBox();
            this.tableLayoutPanel16 = new TableLayoutPanel();
            this.CitycheckBox = new CheckBox();
            this.CityTaxTextBox = new TextBox();
            this.CityTaxPercentlabel = new Label();
            this.tableLayoutPanel17 = new TableLayoutPanel();
            this.CountycheckBox = new CheckBox();
            this.CountyTaxTextBox = new TextBox();
            this.CountyTaxPercentlabel = new Label();
            this.tableLayoutPanel18 = new TableLayoutPanel();
            this.StatecheckBox = new CheckBox();
            this.StateTaxTextBox = new TextBox();
            this.StateTaxPercentlabel = new Label();
            this.tableLayoutPanel19 = new TableLayoutPanel();
            this.label1 = new Label();
            this.Closelabel = new Label();
            this.tableLayoutPanel15 = new TableLayoutPanel();
            this.Updatebutton = new Button();
            this.CancelDocbutton = new Button();
            this.Printbutton = new PictureBox();
            this.CalcpictureBox = new PictureBox();
            this.ExcelPicBox = new PictureBox();
            this.Closebutton = new Button();
            this.pictureBox_MAIL = new PictureBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label19 = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            ((ISupportInitialize)(this.PreviousPictureBox)).BeginInit();
            ((ISupportInitialize)(this.NextPictureBox)).BeginInit();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.panel_buyer.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((ISupportInitialize)(this.PurDelOrderDataGridView)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((ISupportInitialize)(this.Printbutton)).BeginInit();
            ((ISupportInitialize)(this.CalcpictureBox)).BeginInit();
            ((ISupportInitialize)(this.ExcelPicBox)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_MAIL)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(248)))), ((int)(((byte)(255)))));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel10, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel19, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel15, 0, 8);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 1F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(766, 673);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.64491F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.24282F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel_buyer, 2, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 35);
            this.tableLayoutPanel3.Margin = new Padding(0, 0, 0, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(766, 176);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(15, 0);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(319, 176);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.54662F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 69.45338F));
            this.tableLayoutPanel4.Controls.Add(this.VendorCodeLinkLabel, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.VendorCodeTextBox, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.VendorNametextBox, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.CompanytextBox, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.AddresstextBox, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.PhonetextBox, 1, 4);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 32F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 17F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(317, 174);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // VendorCodeLinkLabel
            // 
            this.VendorCodeLinkLabel.AutoSize = true;
            this.VendorCodeLinkLabel.Dock = DockStyle.Fill;
            this.VendorCodeLinkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VendorCodeLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.VendorCodeLinkLabel.Name = "VendorCodeLinkLabel";
            this.VendorCodeLinkLabel.Size = new System.Drawing.Size(90, 29);
            this.VendorCodeLinkLabel.TabIndex = 0;
            this.VendorCodeLinkLabel.TabStop = true;
            this.VendorCodeLinkLabel.Text = "Vendor Code";
            this.VendorCodeLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.VendorCodeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VendorCodeLinkLabel_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 142);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 32);
            this.label5.TabIndex = 4;
            this.label5.Text = "Phone";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 55);
            this.label4.TabIndex = 3;
            this.label4.Text = "Address";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 29);
            this.label3.TabIndex = 2;
            this.label3.Text = "Company";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 29);
            this.label2.TabIndex = 1;
            this.label2.Text = "Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VendorCodeTextBox
            // 
            this.VendorCodeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.VendorCodeTextBox.Location = new System.Drawing.Point(99, 4);
            this.VendorCodeTextBox.Name = "VendorCodeTextBox";
            this.VendorCodeTextBox.ReadOnly = true;
            this.VendorCodeTextBox.Size = new System.Drawing.Size(215, 20);
            this.VendorCodeTextBox.TabIndex = 5;
            this.VendorCodeTextBox.TabStop = false;
            // 
            // VendorNametextBox
            // 
            this.VendorNametextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.VendorNametextBox.Location = new System.Drawing.Point(99, 33);
            this.VendorNametextBox.MaxLength = 120;
            this.VendorNametextBox.Name = "VendorNametextBox";
            this.VendorNametextBox.Size = new System.Drawing.Size(215, 20);
            this.VendorNametextBox.TabIndex = 6;
            // 
            // CompanytextBox
            // 
            this.CompanytextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.CompanytextBox.Location = new System.Drawing.Point(99, 62);
            this.CompanytextBox.Name = "CompanytextBox";
            this.CompanytextBox.ReadOnly = true;
            this.CompanytextBox.Size = new System.Drawing.Size(215, 20);
            this.CompanytextBox.TabIndex = 7;
            this.CompanytextBox.TabStop = false;
            // 
            // AddresstextBox
            // 
            this.AddresstextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.AddresstextBox.Location = new System.Drawing.Point(99, 94);
            this.AddresstextBox.MaxLength = 250;
            this.AddresstextBox.Multiline = true;
            this.AddresstextBox.Name = "AddresstextBox";
            this.AddresstextBox.ScrollBars = ScrollBars.Vertical;
            this.AddresstextBox.Size = new System.Drawing.Size(215, 41);
            this.AddresstextBox.TabIndex = 8;
            // 
            // PhonetextBox
            // 
            this.PhonetextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.PhonetextBox.Location = new System.Drawing.Point(99, 148);
            this.PhonetextBox.MaxLength = 20;
            this.PhonetextBox.Name = "PhonetextBox";
            this.PhonetextBox.Size = new System.Drawing.Size(215, 20);
            this.PhonetextBox.TabIndex = 9;
            this.PhonetextBox.KeyPress += new KeyPressEventHandler(this.PhonetextBox_KeyPress);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(558, 0);
            this.tableLayoutPanel5.Margin = new Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 176F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(191, 176);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.ColumnCount = 1;
            this.tableLayoutPanel20.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel20.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.panel7, 0, 2);
            this.tableLayoutPanel20.Controls.Add(this.panel8, 0, 4);
            this.tableLayoutPanel20.Dock = DockStyle.Fill;
            this.tableLayoutPanel20.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel20.Margin = new Padding(0);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 5;
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 49.42529F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 1.001618F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 25.86207F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 1.001618F));
            this.tableLayoutPanel20.RowStyles.Add(new RowStyle(SizeType.Percent, 22.38198F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(191, 176);
            this.tableLayoutPanel20.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tableLayoutPanel21);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new Padding(0, 0, 0, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(191, 84);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 2;
            this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.92064F));
            this.tableLayoutPanel21.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.07936F));
            this.tableLayoutPanel21.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.SNotextBox, 1, 1);
            this.tableLayoutPanel21.Controls.Add(this.dateTimePicker, 1, 0);
            this.tableLayoutPanel21.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel21.Controls.Add(this.RefNotextBox, 1, 2);
            this.tableLayoutPanel21.Dock = DockStyle.Fill;
            this.tableLayoutPanel21.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 3;
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel21.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(189, 82);
            this.tableLayoutPanel21.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = DockStyle.Fill;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 27);
            this.label15.TabIndex = 0;
            this.label15.Text = "Date";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Dock = DockStyle.Fill;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 27);
            this.label16.TabIndex = 1;
            this.label16.Text = "S. No.";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SNotextBox
            // 
            this.SNotextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.SNotextBox.Location = new System.Drawing.Point(69, 30);
            this.SNotextBox.Name = "SNotextBox";
            this.SNotextBox.ReadOnly = true;
            this.SNotextBox.Size = new System.Drawing.Size(117, 20);
            this.SNotextBox.TabIndex = 5;
            this.SNotextBox.TabStop = false;
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.dateTimePicker.Location = new System.Drawing.Point(69, 3);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.ReadOnly = true;
            this.dateTimePicker.Size = new System.Drawing.Size(117, 20);
            this.dateTimePicker.TabIndex = 4;
            this.dateTimePicker.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Dock = DockStyle.Fill;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(3, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 28);
            this.label14.TabIndex = 4;
            this.label14.Text = "Ref. No.";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RefNotextBox
            // 
            this.RefNotextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.RefNotextBox.Location = new System.Drawing.Point(69, 58);
            this.RefNotextBox.MaxLength = 50;
            this.RefNotextBox.Name = "RefNotextBox";
            this.RefNotextBox.Size = new System.Drawing.Size(117, 20);
            this.RefNotextBox.TabIndex = 6;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.tableLayoutPanel22);
            this.panel7.Dock = DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 91);
            this.panel7.Margin = new Padding(0, 3, 0, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(191, 39);
            this.panel7.TabIndex = 1;
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.ColumnCount = 4;
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55.18868F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.65409F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.65409F));
            this.tableLayoutPanel22.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.503145F));
            this.tableLayoutPanel22.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.PreviousPictureBox, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.NextPictureBox, 2, 0);
            this.tableLayoutPanel22.Dock = DockStyle.Fill;
            this.tableLayoutPanel22.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 1;
            this.tableLayoutPanel22.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel22.Size = new System.Drawing.Size(189, 37);
            this.tableLayoutPanel22.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Dock = DockStyle.Fill;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(3, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(98, 37);
            this.label17.TabIndex = 0;
            this.label17.Text = "View Records";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PreviousPictureBox
            // 
            this.PreviousPictureBox.Anchor = AnchorStyles.Left;
            this.PreviousPictureBox.Cursor = Cursors.Hand;
            this.PreviousPictureBox.Image = global::TaldeVio.Properties.Resources.prev_n;
            this.PreviousPictureBox.Location = new System.Drawing.Point(106, 2);
            this.PreviousPictureBox.Margin = new Padding(2);
            this.PreviousPictureBox.Name = "PreviousPictureBox";
            this.PreviousPictureBox.Size = new System.Drawing.Size(33, 33);
            this.PreviousPictureBox.TabIndex = 1;
            this.PreviousPictureBox.TabStop = false;
            this.PreviousPictureBox.Click += new System.EventHandler(this.PreviousPictureBox_Click);
            this.PreviousPictureBox.MouseDown += new MouseEventHandler(this.PreviousPictureBox_MouseDown);
            this.PreviousPictureBox.MouseLeave += new System.EventHandler(this.PreviousPictureBox_MouseLeave);
            this.PreviousPictureBox.MouseMove += new MouseEventHandler(this.PreviousPictureBox_MouseMove);
            this.PreviousPictureBox.MouseUp += new MouseEventHandler(this.PreviousPictureBox_MouseUp);
            // 
            // NextPictureBox
            // 
            this.NextPictureBox.Anchor = AnchorStyles.Left;
            this.NextPictureBox.Cursor = Cursors.Hand;
            this.NextPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("NextPictureBox.Image")));
            this.NextPictureBox.Location = new System.Drawing.Point(143, 2);
            this.NextPictureBox.Margin = new Padding(2);
            this.NextPictureBox.Name = "NextPictureBox";
            this.NextPictureBox.Size = new System.Drawing.Size(33, 33);
            this.NextPictureBox.TabIndex = 2;
            this.NextPictureBox.TabStop = false;
            this.NextPictureBox.Click += new System.EventHandler(this.NextPictureBox_Click);
            this.NextPictureBox.MouseDown += new MouseEventHandler(this.NextPictureBox_MouseDown);
            this.NextPictureBox.MouseLeave += new EventHandler(this.NextPictureBox_MouseLeave);
            this.NextPictureBox.MouseMove += new MouseEventHandler(this.NextPictureBox_MouseMove);
            this.NextPictureBox.MouseUp += new MouseEventHandler(this.NextPictureBox_MouseUp);
            // 
            // panel8
            // 
            this.panel8.BorderStyle = BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.tableLayoutPanel23);
            this.panel8.Dock = DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 137);
            this.panel8.Margin = new Padding(0, 3, 0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(191, 39);
            this.panel8.TabIndex = 2;
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.ColumnCount = 2;
            this.tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34.92064F));
            this.tableLayoutPanel23.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65.07937F));
            this.tableLayoutPanel23.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.Statuslabel, 1, 0);
            this.tableLayoutPanel23.Dock = DockStyle.Fill;
            this.tableLayoutPanel23.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.RowCount = 1;
            this.tableLayoutPanel23.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel23.Size = new System.Drawing.Size(189, 37);
            this.tableLayoutPanel23.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Dock = DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(3, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(60, 37);
            this.label18.TabIndex = 0;
            this.label18.Text = "Status";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Statuslabel
            // 
            this.Statuslabel.AutoSize = true;
            this.Statuslabel.Dock = DockStyle.Fill;
            this.Statuslabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Statuslabel.ForeColor = Color.Red;
            this.Statuslabel.Location = new System.Drawing.Point(69, 0);
            this.Statuslabel.Name = "Statuslabel";
            this.Statuslabel.Size = new System.Drawing.Size(117, 37);
            this.Statuslabel.TabIndex = 1;
            this.Statuslabel.Text = "label";
            this.Statuslabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_buyer
            // 
            this.panel_buyer.BorderStyle = BorderStyle.FixedSingle;
            this.panel_buyer.Controls.Add(this.label19);
            this.panel_buyer.Controls.Add(this.textBox_add_title);
            this.panel_buyer.Controls.Add(this.textBox_new_add);
            this.panel_buyer.Controls.Add(this.checkBox_Add_Address);
            this.panel_buyer.Controls.Add(this.textBox_buyer_add);
            this.panel_buyer.Controls.Add(this.label7);
            this.panel_buyer.Dock = DockStyle.Fill;
            this.panel_buyer.Location = new System.Drawing.Point(334, 0);
            this.panel_buyer.Margin = new Padding(0);
            this.panel_buyer.Name = "panel_buyer";
            this.panel_buyer.Size = new System.Drawing.Size(224, 176);
            this.panel_buyer.TabIndex = 3;
            // 
            // textBox_add_title
            // 
            this.textBox_add_title.Enabled = false;
            this.textBox_add_title.Location = new System.Drawing.Point(2, 99);
            this.textBox_add_title.Name = "textBox_add_title";
            this.textBox_add_title.Size = new System.Drawing.Size(92, 20);
            this.textBox_add_title.TabIndex = 12;
            this.textBox_add_title.Text = "Ship To :";
            // 
            // textBox_new_add
            // 
            this.textBox_new_add.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.textBox_new_add.Enabled = false;
            this.textBox_new_add.Location = new System.Drawing.Point(0, 126);
            this.textBox_new_add.MaxLength = 250;
            this.textBox_new_add.Multiline = true;
            this.textBox_new_add.Name = "textBox_new_add";
            this.textBox_new_add.ScrollBars = ScrollBars.Vertical;
            this.textBox_new_add.Size = new System.Drawing.Size(222, 44);
            this.textBox_new_add.TabIndex = 11;
            // 
            // checkBox_Add_Address
            // 
            this.checkBox_Add_Address.AutoSize = true;
            this.checkBox_Add_Address.Location = new System.Drawing.Point(8, 76);
            this.checkBox_Add_Address.Name = "checkBox_Add_Address";
            this.checkBox_Add_Address.Size = new System.Drawing.Size(126, 17);
            this.checkBox_Add_Address.TabIndex = 10;
            this.checkBox_Add_Address.Text = "Add another Address";
            this.checkBox_Add_Address.UseVisualStyleBackColor = true;
            this.checkBox_Add_Address.CheckedChanged += new System.EventHandler(this.checkBox_Add_Address_CheckedChanged);
            // 
            // textBox_buyer_add
            // 
            this.textBox_buyer_add.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.textBox_buyer_add.Location = new System.Drawing.Point(0, 23);
            this.textBox_buyer_add.MaxLength = 250;
            this.textBox_buyer_add.Multiline = true;
            this.textBox_buyer_add.Name = "textBox_buyer_add";
            this.textBox_buyer_add.ScrollBars = ScrollBars.Vertical;
            this.textBox_buyer_add.Size = new System.Drawing.Size(222, 48);
            this.textBox_buyer_add.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Buyer Details :";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 96F));
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel7.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 217);
            this.tableLayoutPanel7.Margin = new Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(766, 198);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.tableLayoutPanel8);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(15, 0);
            this.panel3.Margin = new Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(735, 198);
            this.panel3.TabIndex = 0;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.PurDelOrderDataGridView, 0, 0);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(733, 196);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel9.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.ItemSelectionbutton, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.Removebutton, 2, 0);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 164);
            this.tableLayoutPanel9.Margin = new Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(733, 32);
            this.tableLayoutPanel9.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(201, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "(Optional)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ItemSelectionbutton
            // 
            this.ItemSelectionbutton.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.ItemSelectionbutton.BackColor = Color.PowderBlue;
            this.ItemSelectionbutton.Cursor = Cursors.Hand;
            this.ItemSelectionbutton.FlatStyle = FlatStyle.System;
            this.ItemSelectionbutton.Font = new System.Drawing.Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ItemSelectionbutton.Location = new System.Drawing.Point(259, 3);
            this.ItemSelectionbutton.Name = "ItemSelectionbutton";
            this.ItemSelectionbutton.Size = new System.Drawing.Size(104, 26);
            this.ItemSelectionbutton.TabIndex = 0;
            this.ItemSelectionbutton.Text = "Select Items";
            this.ItemSelectionbutton.UseVisualStyleBackColor = false;
            this.ItemSelectionbutton.Click += new System.EventHandler(this.ItemSelectionbutton_Click);
            // 
            // Removebutton
            // 
            this.Removebutton.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.Removebutton.BackColor = Color.PowderBlue;
            this.Removebutton.Cursor = Cursors.Hand;
            this.Removebutton.FlatStyle = FlatStyle.System;
            this.Removebutton.Font = new System.Drawing.Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Removebutton.Location = new System.Drawing.Point(369, 3);
            this.Removebutton.Name = "Removebutton";
            this.Removebutton.Size = new System.Drawing.Size(104, 26);
            this.Removebutton.TabIndex = 2;
            this.Removebutton.Text = "Remove Items";
            this.Removebutton.UseVisualStyleBackColor = false;
            this.Removebutton.Click += new System.EventHandler(this.Removebutton_Click);
            // 
            // PurDelOrderDataGridView
            // 
            this.PurDelOrderDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            this.PurDelOrderDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.PurDelOrderDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.PurDelOrderDataGridView.BackgroundColor = Color.White;
            this.PurDelOrderDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PurDelOrderDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.SNo,
            this.ItemName,
            this.Quantity,
            this.UnitPrice,
            this.Total});
            this.PurDelOrderDataGridView.Dock = DockStyle.Fill;
            this.PurDelOrderDataGridView.Location = new System.Drawing.Point(3, 3);
            this.PurDelOrderDataGridView.Name = "PurDelOrderDataGridView";
            this.PurDelOrderDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.PurDelOrderDataGridView.Size = new System.Drawing.Size(727, 158);
            this.PurDelOrderDataGridView.TabIndex = 0;
            this.PurDelOrderDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.PurDelOrderDataGridView_CellValueChanged);
            this.PurDelOrderDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.PurDelOrderDataGridView_CurrentCellDirtyStateChanged);
            this.PurDelOrderDataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.PurDelOrderDataGridView_RowsRemoved);
            this.PurDelOrderDataGridView.Click += new System.EventHandler(this.PurDelOrderDataGridView_Click);
            // 
            // SNo
            // 
            this.SNo.CellTemplate = new DataGridViewValueCell();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.SNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.SNo.FillWeight = 45F;
            this.SNo.HeaderText = "S No.";
            this.SNo.MaxInputLength = 3;
            this.SNo.Name = "SNo";
            this.SNo.ReadOnly = true;
            this.SNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ItemName
            // 
            this.ItemName.CellTemplate = new DataGridViewValueCell();
            this.ItemName.FillWeight = 315F;
            this.ItemName.HeaderText = "Item Name";
            this.ItemName.MaxInputLength = 250;
            this.ItemName.Name = "ItemName";
            this.ItemName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Quantity
            // 
            this.Quantity.CellTemplate = new DataGridViewValueCell();
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.Quantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.MaxInputLength = 7;
            this.Quantity.Name = "Quantity";
            this.Quantity.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // UnitPrice
            // 
            this.UnitPrice.CellTemplate = new DataGridViewValueCell();
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;

            this.UnitPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.UnitPrice.HeaderText = "Unit Price";
            this.UnitPrice.MaxInputLength = 10;
            this.UnitPrice.Name = "UnitPrice";
            this.UnitPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Total
            // 
            this.Total.CellTemplate = new DataGridViewValueCell();
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;

            this.Total.DefaultCellStyle = dataGridViewCellStyle5;
            this.Total.FillWeight = 150F;
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 5;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 54F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel10.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.panel5, 3, 0);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 418);
            this.tableLayoutPanel10.Margin = new Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(766, 211);
            this.tableLayoutPanel10.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tableLayoutPanel11);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(15, 6);
            this.panel4.Margin = new Padding(0, 6, 0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(306, 205);
            this.panel4.TabIndex = 0;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.28177F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.71823F));
            this.tableLayoutPanel11.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.label10, 0, 3);
            this.tableLayoutPanel11.Controls.Add(this.DueDateTimePicker, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.CommentstextBox, 1, 3);
            this.tableLayoutPanel11.Controls.Add(this.CancelDatetextBox, 1, 2);
            this.tableLayoutPanel11.Controls.Add(this.CancelDatelabel, 0, 2);
            this.tableLayoutPanel11.Dock = DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel11.Margin = new Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 5;
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(304, 203);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = DockStyle.Fill;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 32);
            this.label9.TabIndex = 0;
            this.label9.Text = "Due Date";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Dock = DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 81);
            this.label10.TabIndex = 1;
            this.label10.Text = "Remarks";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // DueDateTimePicker
            //
            this.DueDateTimePicker.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.DueDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DueDateTimePicker.Location = new System.Drawing.Point(92, 30);
            this.DueDateTimePicker.Name = "DueDateTimePicker";
            this.DueDateTimePicker.Size = new System.Drawing.Size(209, 20);
            this.DueDateTimePicker.TabIndex = 2;
            // 
            // CommentstextBox
            // 
            this.CommentstextBox.Dock = DockStyle.Fill;
            this.CommentstextBox.Location = new System.Drawing.Point(92, 99);
            this.CommentstextBox.MaxLength = 250;
            this.CommentstextBox.Multiline = true;
            this.CommentstextBox.Name = "CommentstextBox";
            this.CommentstextBox.ScrollBars = ScrollBars.Vertical;
            this.CommentstextBox.Size = new System.Drawing.Size(209, 75);
            this.CommentstextBox.TabIndex = 3;
            // 
            // CancelDatetextBox
            // 
            this.CancelDatetextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.CancelDatetextBox.BackColor = SystemColors.Control;
            this.CancelDatetextBox.Enabled = false;
            this.CancelDatetextBox.Location = new System.Drawing.Point(92, 66);
            this.CancelDatetextBox.Name = "CancelDatetextBox";
            this.CancelDatetextBox.Size = new System.Drawing.Size(209, 20);
            this.CancelDatetextBox.TabIndex = 7;
            this.CancelDatetextBox.TabStop = false;
            // 
            // CancelDatelabel
            // 
            this.CancelDatelabel.AutoSize = true;
            this.CancelDatelabel.Dock = DockStyle.Fill;
            this.CancelDatelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CancelDatelabel.Location = new System.Drawing.Point(3, 56);
            this.CancelDatelabel.Name = "CancelDatelabel";
            this.CancelDatelabel.Size = new System.Drawing.Size(83, 40);
            this.CancelDatelabel.TabIndex = 8;
            this.CancelDatelabel.Text = "Cancellation Date";
            this.CancelDatelabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.tableLayoutPanel12);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(336, 6);
            this.panel5.Margin = new Padding(0, 6, 0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(413, 205);
            this.panel5.TabIndex = 1;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.BackColor = Color.Transparent;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23F));
            this.tableLayoutPanel12.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.ShipChargetextBox, 1, 2);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel6, 0, 7);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel14, 0, 6);
            this.tableLayoutPanel12.Controls.Add(this.SaleTaxRupeeTextBox, 1, 6);
            this.tableLayoutPanel12.Controls.Add(this.DiscounttextBox, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.TotalPaymenttextBox, 1, 7);
            this.tableLayoutPanel12.Controls.Add(this.BeforeDiscounttextBox, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.StateTaxRupeeTextBox, 1, 3);
            this.tableLayoutPanel12.Controls.Add(this.CountyTaxRupeeTextBox, 1, 4);
            this.tableLayoutPanel12.Controls.Add(this.CityTaxRupeeTextBox, 1, 5);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel16, 0, 5);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel17, 0, 4);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel18, 0, 3);
            this.tableLayoutPanel12.Dock = DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel12.Margin = new Padding(3, 0, 3, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 8;
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.50328F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 12.49953F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(411, 203);
            this.tableLayoutPanel12.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 50);
            this.label6.Margin = new Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(316, 25);
            this.label6.TabIndex = 11;
            this.label6.Text = "Shipping Charges";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ShipChargetextBox
            // 
            this.ShipChargetextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.ShipChargetextBox.Location = new System.Drawing.Point(316, 52);
            this.ShipChargetextBox.Margin = new Padding(0);
            this.ShipChargetextBox.MaxLength = 10;
            this.ShipChargetextBox.Name = "ShipChargetextBox";
            this.ShipChargetextBox.Size = new System.Drawing.Size(95, 20);
            this.ShipChargetextBox.TabIndex = 3;
            this.ShipChargetextBox.Text = "00.00";
            this.ShipChargetextBox.TextAlign = HorizontalAlignment.Right;
            this.ShipChargetextBox.TextChanged += new System.EventHandler(this.ShipChargetextBox_TextChanged);
            this.ShipChargetextBox.KeyPress += new KeyPressEventHandler(this.ShipChargetextBox_KeyPress);
            this.ShipChargetextBox.Leave += new System.EventHandler(this.ShipChargetextBox_Leave);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel6.Controls.Add(this.TotalPaymentlabel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.Currencylabel, 1, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 175);
            this.tableLayoutPanel6.Margin = new Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(316, 28);
            this.tableLayoutPanel6.TabIndex = 8;
            // 
            // TotalPaymentlabel
            // 
            this.TotalPaymentlabel.AutoSize = true;
            this.TotalPaymentlabel.Dock = DockStyle.Fill;
            this.TotalPaymentlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TotalPaymentlabel.Location = new System.Drawing.Point(0, 0);
            this.TotalPaymentlabel.Margin = new Padding(0);
            this.TotalPaymentlabel.Name = "TotalPaymentlabel";
            this.TotalPaymentlabel.Size = new System.Drawing.Size(256, 28);
            this.TotalPaymentlabel.TabIndex = 3;
            this.TotalPaymentlabel.Text = "Total Payment";
            this.TotalPaymentlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Currencylabel
            // 
            this.Currencylabel.AutoSize = true;
            this.Currencylabel.Dock = DockStyle.Fill;
            this.Currencylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Currencylabel.Location = new System.Drawing.Point(256, 0);
            this.Currencylabel.Margin = new Padding(0);
            this.Currencylabel.Name = "Currencylabel";
            this.Currencylabel.Size = new System.Drawing.Size(60, 28);
            this.Currencylabel.TabIndex = 4;
            this.Currencylabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 3;
            this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel13.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel13.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.label13, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.DiscountPercenttextBox, 1, 0);
            this.tableLayoutPanel13.Dock = DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel13.Margin = new Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(316, 25);
            this.tableLayoutPanel13.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Dock = DockStyle.Fill;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Margin = new Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(216, 25);
            this.label12.TabIndex = 0;
            this.label12.Text = "Discount";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = DockStyle.Fill;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(256, 0);
            this.label13.Margin = new Padding(0, 0, 3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(57, 25);
            this.label13.TabIndex = 1;
            this.label13.Text = "%";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DiscountPercenttextBox
            // 
            this.DiscountPercenttextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.DiscountPercenttextBox.Location = new System.Drawing.Point(216, 2);
            this.DiscountPercenttextBox.Margin = new Padding(0);
            this.DiscountPercenttextBox.MaxLength = 6;
            this.DiscountPercenttextBox.Name = "DiscountPercenttextBox";
            this.DiscountPercenttextBox.Size = new System.Drawing.Size(40, 20);
            this.DiscountPercenttextBox.TabIndex = 2;
            this.DiscountPercenttextBox.Text = "0.00";
            this.DiscountPercenttextBox.TextAlign = HorizontalAlignment.Right;
            this.DiscountPercenttextBox.TextChanged += new System.EventHandler(this.DiscountPercenttextBox_TextChanged);
            this.DiscountPercenttextBox.KeyPress += new KeyPressEventHandler(this.DiscountPercenttextBox_KeyPress);
            this.DiscountPercenttextBox.Leave += new System.EventHandler(this.DiscountPercenttextBox_Leave);
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 3;
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel14.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel14.Controls.Add(this.SaleTaxlabel, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.SalesPercentSymlabel, 2, 0);
            this.tableLayoutPanel14.Controls.Add(this.TotalSaleTaxlabel, 0, 0);
            this.tableLayoutPanel14.Dock = DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 150);
            this.tableLayoutPanel14.Margin = new Padding(0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(316, 25);
            this.tableLayoutPanel14.TabIndex = 6;
            // 
            // SaleTaxlabel
            // 
            this.SaleTaxlabel.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.SaleTaxlabel.Location = new System.Drawing.Point(216, 2);
            this.SaleTaxlabel.Margin = new Padding(0);
            this.SaleTaxlabel.MaxLength = 6;
            this.SaleTaxlabel.Name = "SaleTaxlabel";
            this.SaleTaxlabel.ReadOnly = true;
            this.SaleTaxlabel.Size = new System.Drawing.Size(40, 20);
            this.SaleTaxlabel.TabIndex = 4;
            this.SaleTaxlabel.Text = "0.00";
            this.SaleTaxlabel.TextAlign = HorizontalAlignment.Right;
            this.SaleTaxlabel.TextChanged += new System.EventHandler(this.SaleTaxlabel_TextChanged);
            this.SaleTaxlabel.KeyPress += new KeyPressEventHandler(this.SaleTaxlabel_KeyPress);
            this.SaleTaxlabel.Leave += new System.EventHandler(this.SaleTaxlabel_Leave);
            // 
            // SalesPercentSymlabel
            // 
            this.SalesPercentSymlabel.AutoSize = true;
            this.SalesPercentSymlabel.Dock = DockStyle.Fill;
            this.SalesPercentSymlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.SalesPercentSymlabel.Location = new System.Drawing.Point(256, 0);
            this.SalesPercentSymlabel.Margin = new Padding(0, 0, 3, 0);
            this.SalesPercentSymlabel.Name = "SalesPercentSymlabel";
            this.SalesPercentSymlabel.Size = new System.Drawing.Size(57, 25);
            this.SalesPercentSymlabel.TabIndex = 1;
            this.SalesPercentSymlabel.Text = "%";
            this.SalesPercentSymlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TotalSaleTaxlabel
            // 
            this.TotalSaleTaxlabel.AutoSize = true;
            this.TotalSaleTaxlabel.Dock = DockStyle.Fill;
            this.TotalSaleTaxlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TotalSaleTaxlabel.Location = new System.Drawing.Point(0, 0);
            this.TotalSaleTaxlabel.Margin = new Padding(0);
            this.TotalSaleTaxlabel.Name = "TotalSaleTaxlabel";
            this.TotalSaleTaxlabel.Size = new System.Drawing.Size(216, 25);
            this.TotalSaleTaxlabel.TabIndex = 3;
            this.TotalSaleTaxlabel.Text = "Total Sales Tax";
            this.TotalSaleTaxlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SaleTaxRupeeTextBox
            // 
            this.SaleTaxRupeeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.SaleTaxRupeeTextBox.Location = new System.Drawing.Point(316, 152);
            this.SaleTaxRupeeTextBox.Margin = new Padding(0);
            this.SaleTaxRupeeTextBox.Name = "SaleTaxRupeeTextBox";
            this.SaleTaxRupeeTextBox.ReadOnly = true;
            this.SaleTaxRupeeTextBox.Size = new System.Drawing.Size(95, 20);
            this.SaleTaxRupeeTextBox.TabIndex = 6;
            this.SaleTaxRupeeTextBox.TabStop = false;
            this.SaleTaxRupeeTextBox.Text = "00.00";
            this.SaleTaxRupeeTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // DiscounttextBox
            // 
            this.DiscounttextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.DiscounttextBox.Location = new System.Drawing.Point(316, 27);
            this.DiscounttextBox.Margin = new Padding(0);
            this.DiscounttextBox.Name = "DiscounttextBox";
            this.DiscounttextBox.ReadOnly = true;
            this.DiscounttextBox.Size = new System.Drawing.Size(95, 20);
            this.DiscounttextBox.TabIndex = 2;
            this.DiscounttextBox.TabStop = false;
            this.DiscounttextBox.Text = "00.00";
            this.DiscounttextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // TotalPaymenttextBox
            // 
            this.TotalPaymenttextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.TotalPaymenttextBox.Location = new System.Drawing.Point(316, 179);
            this.TotalPaymenttextBox.Margin = new Padding(0);
            this.TotalPaymenttextBox.Name = "TotalPaymenttextBox";
            this.TotalPaymenttextBox.ReadOnly = true;
            this.TotalPaymenttextBox.Size = new System.Drawing.Size(95, 20);
            this.TotalPaymenttextBox.TabIndex = 7;
            this.TotalPaymenttextBox.TabStop = false;
            this.TotalPaymenttextBox.Text = "00.00";
            this.TotalPaymenttextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // BeforeDiscounttextBox
            // 
            this.BeforeDiscounttextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.BeforeDiscounttextBox.Location = new System.Drawing.Point(316, 2);
            this.BeforeDiscounttextBox.Margin = new Padding(0);
            this.BeforeDiscounttextBox.Name = "BeforeDiscounttextBox";
            this.BeforeDiscounttextBox.ReadOnly = true;
            this.BeforeDiscounttextBox.Size = new System.Drawing.Size(95, 20);
            this.BeforeDiscounttextBox.TabIndex = 1;
            this.BeforeDiscounttextBox.TabStop = false;
            this.BeforeDiscounttextBox.Text = "00.00";
            this.BeforeDiscounttextBox.TextAlign = HorizontalAlignment.Right;
            this.BeforeDiscounttextBox.TextChanged += new System.EventHandler(this.BeforeDiscounttextBox_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = DockStyle.Fill;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(316, 25);
            this.label11.TabIndex = 0;
            this.label11.Text = "Total before Discount";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StateTaxRupeeTextBox
            // 
            this.StateTaxRupeeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.StateTaxRupeeTextBox.Location = new System.Drawing.Point(316, 77);
            this.StateTaxRupeeTextBox.Margin = new Padding(0);
            this.StateTaxRupeeTextBox.Name = "StateTaxRupeeTextBox";
            this.StateTaxRupeeTextBox.ReadOnly = true;
            this.StateTaxRupeeTextBox.Size = new System.Drawing.Size(95, 20);
            this.StateTaxRupeeTextBox.TabIndex = 3;
            this.StateTaxRupeeTextBox.TabStop = false;
            this.StateTaxRupeeTextBox.Text = "00.00";
            this.StateTaxRupeeTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // CountyTaxRupeeTextBox
            // 
            this.CountyTaxRupeeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.CountyTaxRupeeTextBox.Location = new System.Drawing.Point(316, 102);
            this.CountyTaxRupeeTextBox.Margin = new Padding(0);
            this.CountyTaxRupeeTextBox.Name = "CountyTaxRupeeTextBox";
            this.CountyTaxRupeeTextBox.ReadOnly = true;
            this.CountyTaxRupeeTextBox.Size = new System.Drawing.Size(95, 20);
            this.CountyTaxRupeeTextBox.TabIndex = 4;
            this.CountyTaxRupeeTextBox.TabStop = false;
            this.CountyTaxRupeeTextBox.Text = "00.00";
            this.CountyTaxRupeeTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // CityTaxRupeeTextBox
            // 
            this.CityTaxRupeeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.CityTaxRupeeTextBox.Location = new System.Drawing.Point(316, 127);
            this.CityTaxRupeeTextBox.Margin = new Padding(0);
            this.CityTaxRupeeTextBox.Name = "CityTaxRupeeTextBox";
            this.CityTaxRupeeTextBox.ReadOnly = true;
            this.CityTaxRupeeTextBox.Size = new System.Drawing.Size(95, 20);
            this.CityTaxRupeeTextBox.TabIndex = 5;
            this.CityTaxRupeeTextBox.TabStop = false;
            this.CityTaxRupeeTextBox.Text = "00.00";
            this.CityTaxRupeeTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel16.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel16.Controls.Add(this.CitycheckBox, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.CityTaxTextBox, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.CityTaxPercentlabel, 2, 0);
            this.tableLayoutPanel16.Dock = DockStyle.Fill;
            this.tableLayoutPanel16.Location = new System.Drawing.Point(0, 125);
            this.tableLayoutPanel16.Margin = new Padding(0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(316, 25);
            this.tableLayoutPanel16.TabIndex = 5;
            // 
            // CitycheckBox
            // 
            this.CitycheckBox.AutoSize = true;
            this.CitycheckBox.Checked = true;
            this.CitycheckBox.CheckState = CheckState.Checked;
            this.CitycheckBox.Dock = DockStyle.Left;
            this.CitycheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CitycheckBox.Location = new System.Drawing.Point(3, 0);
            this.CitycheckBox.Margin = new Padding(3, 0, 0, 0);
            this.CitycheckBox.Name = "CitycheckBox";
            this.CitycheckBox.Size = new System.Drawing.Size(106, 25);
            this.CitycheckBox.TabIndex = 1;
            this.CitycheckBox.Text = "City Sale Tax";
            this.CitycheckBox.UseVisualStyleBackColor = true;
            this.CitycheckBox.Click += new System.EventHandler(this.CitycheckBox_Click);
            // 
            // CityTaxTextBox
            // 
            this.CityTaxTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.CityTaxTextBox.Location = new System.Drawing.Point(216, 2);
            this.CityTaxTextBox.Margin = new Padding(0);
            this.CityTaxTextBox.MaxLength = 6;
            this.CityTaxTextBox.Name = "CityTaxTextBox";
            this.CityTaxTextBox.Size = new System.Drawing.Size(40, 20);
            this.CityTaxTextBox.TabIndex = 2;
            this.CityTaxTextBox.Text = "0.00";
            this.CityTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.CityTaxTextBox.TextChanged += new System.EventHandler(this.CityTaxTextBox_TextChanged);
            this.CityTaxTextBox.KeyPress += new KeyPressEventHandler(this.CityTaxTextBox_KeyPress);
            this.CityTaxTextBox.Leave += new System.EventHandler(this.CityTaxTextBox_Leave);
            // 
            // CityTaxPercentlabel
            // 
            this.CityTaxPercentlabel.AutoSize = true;
            this.CityTaxPercentlabel.Dock = DockStyle.Fill;
            this.CityTaxPercentlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CityTaxPercentlabel.Location = new System.Drawing.Point(256, 0);
            this.CityTaxPercentlabel.Margin = new Padding(0, 0, 3, 0);
            this.CityTaxPercentlabel.Name = "CityTaxPercentlabel";
            this.CityTaxPercentlabel.Size = new System.Drawing.Size(57, 25);
            this.CityTaxPercentlabel.TabIndex = 11;
            this.CityTaxPercentlabel.Text = "%";
            this.CityTaxPercentlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.ColumnCount = 3;
            this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel17.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel17.Controls.Add(this.CountycheckBox, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.CountyTaxTextBox, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.CountyTaxPercentlabel, 2, 0);
            this.tableLayoutPanel17.Dock = DockStyle.Fill;
            this.tableLayoutPanel17.Location = new System.Drawing.Point(0, 100);
            this.tableLayoutPanel17.Margin = new Padding(0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(316, 25);
            this.tableLayoutPanel17.TabIndex = 4;
            // 
            // CountycheckBox
            // 
            this.CountycheckBox.AutoSize = true;
            this.CountycheckBox.Checked = true;
            this.CountycheckBox.CheckState = CheckState.Checked;
            this.CountycheckBox.Dock = DockStyle.Left;
            this.CountycheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CountycheckBox.Location = new System.Drawing.Point(3, 0);
            this.CountycheckBox.Margin = new Padding(3, 0, 0, 0);
            this.CountycheckBox.Name = "CountycheckBox";
            this.CountycheckBox.Size = new System.Drawing.Size(125, 25);
            this.CountycheckBox.TabIndex = 1;
            this.CountycheckBox.Text = "County Sale Tax";
            this.CountycheckBox.UseVisualStyleBackColor = true;
            this.CountycheckBox.Click += new System.EventHandler(this.CountycheckBox_Click);
            // 
            // CountyTaxTextBox
            // 
            this.CountyTaxTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.CountyTaxTextBox.Location = new System.Drawing.Point(216, 2);
            this.CountyTaxTextBox.Margin = new Padding(0);
            this.CountyTaxTextBox.MaxLength = 6;
            this.CountyTaxTextBox.Name = "CountyTaxTextBox";
            this.CountyTaxTextBox.Size = new System.Drawing.Size(40, 20);
            this.CountyTaxTextBox.TabIndex = 2;
            this.CountyTaxTextBox.Text = "0.00";
            this.CountyTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.CountyTaxTextBox.TextChanged += new System.EventHandler(this.CountyTaxTextBox_TextChanged);
            this.CountyTaxTextBox.KeyPress += new KeyPressEventHandler(this.CountyTaxTextBox_KeyPress);
            this.CountyTaxTextBox.Leave += new System.EventHandler(this.CountyTaxTextBox_Leave);
            // 
            // CountyTaxPercentlabel
            // 
            this.CountyTaxPercentlabel.AutoSize = true;
            this.CountyTaxPercentlabel.Dock = DockStyle.Fill;
            this.CountyTaxPercentlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CountyTaxPercentlabel.Location = new System.Drawing.Point(256, 0);
            this.CountyTaxPercentlabel.Margin = new Padding(0, 0, 3, 0);
            this.CountyTaxPercentlabel.Name = "CountyTaxPercentlabel";
            this.CountyTaxPercentlabel.Size = new System.Drawing.Size(57, 25);
            this.CountyTaxPercentlabel.TabIndex = 11;
            this.CountyTaxPercentlabel.Text = "%";
            this.CountyTaxPercentlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.ColumnCount = 3;
            this.tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel18.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel18.Controls.Add(this.StatecheckBox, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.StateTaxTextBox, 1, 0);
            this.tableLayoutPanel18.Controls.Add(this.StateTaxPercentlabel, 2, 0);
            this.tableLayoutPanel18.Dock = DockStyle.Fill;
            this.tableLayoutPanel18.Location = new System.Drawing.Point(0, 75);
            this.tableLayoutPanel18.Margin = new Padding(0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(316, 25);
            this.tableLayoutPanel18.TabIndex = 3;
            // 
            // StatecheckBox
            // 
            this.StatecheckBox.AutoSize = true;
            this.StatecheckBox.Checked = true;
            this.StatecheckBox.CheckState = CheckState.Checked;
            this.StatecheckBox.Dock = DockStyle.Left;
            this.StatecheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.StatecheckBox.Location = new System.Drawing.Point(3, 0);
            this.StatecheckBox.Margin = new Padding(3, 0, 0, 0);
            this.StatecheckBox.Name = "StatecheckBox";
            this.StatecheckBox.Size = new System.Drawing.Size(115, 25);
            this.StatecheckBox.TabIndex = 1;
            this.StatecheckBox.Text = "State Sale Tax";
            this.StatecheckBox.UseVisualStyleBackColor = true;
            this.StatecheckBox.Click += new System.EventHandler(this.StatecheckBox_Click);
            // 
            // StateTaxTextBox
            // 
            this.StateTaxTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
            this.StateTaxTextBox.Location = new System.Drawing.Point(216, 2);
            this.StateTaxTextBox.Margin = new Padding(0);
            this.StateTaxTextBox.MaxLength = 6;
            this.StateTaxTextBox.Name = "StateTaxTextBox";
            this.StateTaxTextBox.Size = new System.Drawing.Size(40, 20);
            this.StateTaxTextBox.TabIndex = 2;
            this.StateTaxTextBox.Text = "0.00";
            this.StateTaxTextBox.TextAlign = HorizontalAlignment.Right;
            this.StateTaxTextBox.TextChanged += new System.EventHandler(this.StateTaxTextBox_TextChanged);
            this.StateTaxTextBox.KeyPress += new KeyPressEventHandler(this.StateTaxTextBox_KeyPress);
            this.StateTaxTextBox.Leave += new System.EventHandler(this.StateTaxTextBox_Leave);
            // 
            // StateTaxPercentlabel
            // 
            this.StateTaxPercentlabel.AutoSize = true;
            this.StateTaxPercentlabel.Dock = DockStyle.Fill;
            this.StateTaxPercentlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.StateTaxPercentlabel.Location = new System.Drawing.Point(256, 0);
            this.StateTaxPercentlabel.Margin = new Padding(0, 0, 3, 0);
            this.StateTaxPercentlabel.Name = "StateTaxPercentlabel";
            this.StateTaxPercentlabel.Size = new System.Drawing.Size(57, 25);
            this.StateTaxPercentlabel.TabIndex = 10;
            this.StateTaxPercentlabel.Text = "%";
            this.StateTaxPercentlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.BackColor = Color.Transparent;
            this.tableLayoutPanel19.BackgroundImage = TaldeVio.Properties.Resources.bar;
            this.tableLayoutPanel19.BackgroundImageLayout = ImageLayout.Stretch;
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel19.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel19.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.Closelabel, 1, 0);
            this.tableLayoutPanel19.Dock = DockStyle.Fill;
            this.tableLayoutPanel19.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel19.Margin = new Padding(0);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel19.Size = new System.Drawing.Size(766, 32);
            this.tableLayoutPanel19.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Verdana", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(716, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "Purchase Delivery Order Details";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Closelabel
            // 
            this.Closelabel.AutoSize = true;
            this.Closelabel.BackColor = Color.Transparent;
            this.Closelabel.Cursor = Cursors.Hand;
            this.Closelabel.Dock = DockStyle.Fill;
            this.Closelabel.Font = new System.Drawing.Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Closelabel.ForeColor = Color.Red;
            this.Closelabel.Location = new System.Drawing.Point(716, 0);
            this.Closelabel.Margin = new Padding(0);
            this.Closelabel.Name = "Closelabel";
            this.Closelabel.Size = new System.Drawing.Size(50, 32);
            this.Closelabel.TabIndex = 1;
            this.Closelabel.Text = "Close";
            this.Closelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Closelabel.Click += new System.EventHandler(this.Closelabel_Click);
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.ColumnCount = 10;
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel15.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel15.Controls.Add(this.Updatebutton, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.CancelDocbutton, 2, 0);
            this.tableLayoutPanel15.Controls.Add(this.Printbutton, 7, 0);
            this.tableLayoutPanel15.Controls.Add(this.CalcpictureBox, 8, 0);
            this.tableLayoutPanel15.Controls.Add(this.ExcelPicBox, 6, 0);
            this.tableLayoutPanel15.Controls.Add(this.Closebutton, 3, 0);
            this.tableLayoutPanel15.Controls.Add(this.pictureBox_MAIL, 5, 0);
            this.tableLayoutPanel15.Dock = DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 632);
            this.tableLayoutPanel15.Margin = new Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(766, 32);
            this.tableLayoutPanel15.TabIndex = 6;
            // 
            // Updatebutton
            // 
            this.Updatebutton.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.Updatebutton.BackColor = Color.PowderBlue;
            this.Updatebutton.Cursor = Cursors.Hand;
            this.Updatebutton.FlatStyle = FlatStyle.System;
            this.Updatebutton.Font = new System.Drawing.Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Updatebutton.Location = new System.Drawing.Point(19, 3);
            this.Updatebutton.Name = "Updatebutton";
            this.Updatebutton.Size = new System.Drawing.Size(84, 26);
            this.Updatebutton.TabIndex = 3;
            this.Updatebutton.Text = "&Update";
            this.Updatebutton.UseVisualStyleBackColor = false;
            this.Updatebutton.Click += new System.EventHandler(this.Updatebutton_Click);
            // 
            // CancelDocbutton
            // 
            this.CancelDocbutton.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.CancelDocbutton.BackColor = Color.PowderBlue;
            this.CancelDocbutton.Cursor = Cursors.Hand;
            this.CancelDocbutton.FlatStyle = FlatStyle.System;
            this.CancelDocbutton.Font = new System.Drawing.Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CancelDocbutton.Location = new System.Drawing.Point(109, 3);
            this.CancelDocbutton.Name = "CancelDocbutton";
            this.CancelDocbutton.Size = new System.Drawing.Size(114, 26);
            this.CancelDocbutton.TabIndex = 4;
            this.CancelDocbutton.Text = "Cancel Record";
            this.CancelDocbutton.UseVisualStyleBackColor = false;
            this.CancelDocbutton.Click += new System.EventHandler(this.CancelDocbutton_Click);
            // 
            // Printbutton
            // 
            this.Printbutton.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.Printbutton.BorderStyle = BorderStyle.FixedSingle;
            this.Printbutton.Cursor = Cursors.Hand;
            this.Printbutton.Image = TaldeVio.Properties.Resources.print_n;
            this.Printbutton.Location = new System.Drawing.Point(687, 3);
            this.Printbutton.Name = "Printbutton";
            this.Printbutton.Size = new System.Drawing.Size(26, 26);
            this.Printbutton.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Printbutton.TabIndex = 5;
            this.Printbutton.TabStop = false;
            this.Printbutton.Click += new System.EventHandler(this.Printbutton_Click);
            this.Printbutton.MouseDown += new MouseEventHandler(this.Printbutton_MouseDown);
            this.Printbutton.MouseUp += new MouseEventHandler(this.Printbutton_MouseUp);
            // 
            // CalcpictureBox
            // 
            this.CalcpictureBox.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.CalcpictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.CalcpictureBox.Cursor = Cursors.Hand;
            this.CalcpictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CalcpictureBox.Image")));
            this.CalcpictureBox.Location = new System.Drawing.Point(719, 3);
            this.CalcpictureBox.Name = "CalcpictureBox";
            this.CalcpictureBox.Size = new System.Drawing.Size(26, 26);
            this.CalcpictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.CalcpictureBox.TabIndex = 7;
            this.CalcpictureBox.TabStop = false;
            this.CalcpictureBox.Click += new System.EventHandler(this.Calculatorbutton_Click);
            this.CalcpictureBox.MouseDown += new MouseEventHandler(this.CalcpictureBox_MouseDown);
            this.CalcpictureBox.MouseUp += new MouseEventHandler(this.CalcpictureBox_MouseUp);
            // 
            // ExcelPicBox
            // 
            this.ExcelPicBox.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.ExcelPicBox.BorderStyle = BorderStyle.FixedSingle;
            this.ExcelPicBox.Cursor = Cursors.Hand;
            this.ExcelPicBox.Image = TaldeVio.Properties.Resources.excel_n;
            this.ExcelPicBox.Location = new System.Drawing.Point(655, 3);
            this.ExcelPicBox.Name = "ExcelPicBox";
            this.ExcelPicBox.Size = new System.Drawing.Size(26, 26);
            this.ExcelPicBox.TabIndex = 8;
            this.ExcelPicBox.TabStop = false;
            this.ExcelPicBox.Click += new System.EventHandler(this.ExcelPicBox_Click);
            this.ExcelPicBox.MouseDown += new MouseEventHandler(this.ExcelPicBox_MouseDown);
            this.ExcelPicBox.MouseUp += new MouseEventHandler(this.ExcelPicBox_MouseUp);
            // 
            // Closebutton
            // 
            this.Closebutton.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.Closebutton.BackColor = Color.PowderBlue;
            this.Closebutton.Cursor = Cursors.Hand;
            this.Closebutton.FlatStyle = FlatStyle.System;
            this.Closebutton.Font = new System.Drawing.Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Closebutton.Location = new System.Drawing.Point(229, 3);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new System.Drawing.Size(84, 26);
            this.Closebutton.TabIndex = 5;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = false;
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            // 
            // pictureBox_MAIL
            // 
            this.pictureBox_MAIL.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_MAIL.Cursor = Cursors.Hand;
            this.pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
            this.pictureBox_MAIL.Location = new System.Drawing.Point(623, 3);
            this.pictureBox_MAIL.Name = "pictureBox_MAIL";
            this.pictureBox_MAIL.Size = new System.Drawing.Size(26, 26);
            this.pictureBox_MAIL.TabIndex = 24;
            this.pictureBox_MAIL.TabStop = false;
            this.pictureBox_MAIL.Click += new System.EventHandler(this.pictureBox_MAIL_Click);
            this.pictureBox_MAIL.MouseDown += new MouseEventHandler(this.pictureBox_MAIL_MouseDown);
            this.pictureBox_MAIL.MouseUp += new MouseEventHandler(this.pictureBox_MAIL_MouseUp);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.OutsetPartial;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(772, 679);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(100, 102);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(116, 13);
            this.label19.TabIndex = 13;
            this.label19.Text = "(e.g. Shipping Address)";
            // 
            // SearchPurchaseDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 679);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SearchPurchaseDelivery";
            this.Text = "Search Purchase Delivery Order";
            this.FormClosed += new FormClosedEventHandler(this.SearchPurchaseDelivery_FormClosed);
            this.Load += new System.EventHandler(this.SearchPurchaseDelivery_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel20.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            ((ISupportInitialize)(this.PreviousPictureBox)).EndInit();
            ((ISupportInitialize)(this.NextPictureBox)).EndInit();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.panel_buyer.ResumeLayout(false);
            this.panel_buyer.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((ISupportInitialize)(this.PurDelOrderDataGridView)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            ((ISupportInitialize)(this.Printbutton)).EndInit();
            ((ISupportInitialize)(this.CalcpictureBox)).EndInit();
            ((ISupportInitialize)(this.ExcelPicBox)).EndInit();
            ((ISupportInitialize)(this.pictureBox_MAIL)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
