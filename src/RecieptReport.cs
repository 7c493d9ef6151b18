/*
 * Shows a receipt report in a grid, filtered by date range, client and cancel status, with grand
 * totals, printing, Excel export, mail and a record viewer. On load the form reads the connection
 * string and the stored date format, seeds the date pickers and the client list, then runs
 * DisplayReport once in its latest-receipts mode. DisplayReport picks one of six query branches
 * from the client combo index and the two cancel check boxes. For each receipt row it looks up the
 * client's contact fields and the receipt's distinct payment modes, adds a grid row and adds to
 * the totals. The shared fields connectionString and DateString must be filled before any query or
 * date formatting, which Load does first. The print, Excel, mail, find and display-record actions
 * all work on the grid's current rows, and DisplayReport enables them only when it found at least
 * one row.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Globalization;

namespace TaldeVio
{
    /// <summary>
    /// Borderless, maximized form; the layout and all event wiring come from InitializeComponent,
    /// and the data access happens in the handlers below it.
    /// </summary>
    public class RecieptReport : Form
    {
        private IContainer components;
        /// <summary>
        /// Empty until RecieptReport_Load fills it; DateFormatMethod and DisplayReport open their
        /// own OleDb connections with this string, so neither may run before Load has set it.
        /// </summary>
        public string connectionString = "";
        private DataGridViewTextBoxColumn clientCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billClientNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billCompanyNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billEmailDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billAddressDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billCityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billStateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billCountryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billPhoneDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn billMobileDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn;
        private ToolStripButton fillToolStripButton;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label1;
        private Label Closelabel;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Column order is fixed by InitializeComponent and matches the argument order of every
        /// Rows.Add call in DisplayReport; index 9 is the receipt number that the display-record
        /// handlers read.
        /// </summary>
        private DataGridView RecieptReportdataGridView;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label5;
        /// <summary>
        /// Holds the company currency symbol shown beside the paid-amount grand total;
        /// CurrencySymbol fills it after each report with rows.
        /// </summary>
        private TextBox CurrencytextBox;
        /// <summary>
        /// Grand total of the Paid column, formatted with two decimals by DisplayReport and passed
        /// on to print, Excel export and mail.
        /// </summary>
        private TextBox TotaltextBox;
        private TableLayoutPanel tableLayoutPanel10;
        private Button DisplayReportbutton;
        /// <summary>
        /// Checked at design time, so the first report includes canceled receipts; its click
        /// handler clears OnlyCanceledcheckBox so the two are never both checked through clicks.
        /// </summary>
        private CheckBox CanceledDoccheckBox;
        private Label AdvancePaylabel;
        /// <summary>
        /// Grand total of the advance-payment column; hidden until AdvancePaycheckBox is checked,
        /// and its text is sent to print only while it is visible.
        /// </summary>
        private TextBox SumWithoutInvtextBox;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label4;
        /// <summary>
        /// Item 0 is "All Clients"; the other items are "code, padding spaces, |, name", and
        /// DisplayReport takes the client code back out as the text before the first space.
        /// </summary>
        private ComboBox ClientsNamecomboBox;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label2;
        private Label label3;
        private DateTimePicker FromdateTimePicker;
        private DateTimePicker TodateTimePicker;
        private TableLayoutPanel tableLayoutPanel4;
        private Button Displaydocbutton;
        private Button DisplyReptbutton;
        private Button Closebutton;
        private PictureBox HelppictureBox;
        private PictureBox CalcpictureBox;
        private PictureBox Printbutton;
        private PictureBox Excelbutton;
        /// <summary>
        /// Selects only receipts with Status 2; kept exclusive with CanceledDoccheckBox by the two
        /// click handlers.
        /// </summary>
        private CheckBox OnlyCanceledcheckBox;
        /// <summary>
        /// Second copy of the currency symbol, shown next to the advance-payment total and made
        /// visible together with it.
        /// </summary>
        private TextBox CurrencytextBox1;
        private TableLayoutPanel tableLayoutPanel12;
        private CheckBox AdvancePaycheckBox;
        private DataGridViewTextBoxColumn SNo;
        private DataGridViewTextBoxColumn ClientCode;
        private DataGridViewTextBoxColumn ClientName;
        private DataGridViewTextBoxColumn Company;
        private DataGridViewTextBoxColumn Address;
        private DataGridViewTextBoxColumn Email;
        private DataGridViewTextBoxColumn Phone;
        private DataGridViewTextBoxColumn Mobile;
        private DataGridViewTextBoxColumn Fax;
        private DataGridViewTextBoxColumn DocNo;
        private DataGridViewTextBoxColumn DocDate;
        private DataGridViewTextBoxColumn Invoice;
        private DataGridViewTextBoxColumn PaymentMode;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn Paid;
        private DataGridViewTextBoxColumn SumWithoutInv;
        private DataGridViewTextBoxColumn Canceled;
        private DataGridViewTextBoxColumn Comments;
        private PictureBox pictureBox_MAIL;
        private Button button_Find;

        /// <summary>
        /// Builds the controls only; no database access happens until the Load event.
        /// </summary>
        public RecieptReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the nested table panels, configures the eighteen grid columns and wires every
        /// event handler used below. Initial states that the code depends on: the include-canceled
        /// box starts checked, the Display Record, Find, Print and Excel controls start disabled
        /// with their disabled images, and the advance-payment label and boxes start hidden until
        /// their check box is ticked.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            this.fillToolStripButton = new ToolStripButton();
            this.clientCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billClientNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billCompanyNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billEmailDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billAddressDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billCityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billStateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billCountryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billPhoneDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.billMobileDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.label1 = new Label();
            this.Closelabel = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.CanceledDoccheckBox = new CheckBox();
            this.DisplayReportbutton = new Button();
            this.OnlyCanceledcheckBox = new CheckBox();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.FromdateTimePicker = new DateTimePicker();
            this.TodateTimePicker = new DateTimePicker();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.label4 = new Label();
            this.ClientsNamecomboBox = new ComboBox();
            this.RecieptReportdataGridView = new DataGridView();
            this.SNo = new DataGridViewTextBoxColumn();
            this.ClientCode = new DataGridViewTextBoxColumn();
            this.ClientName = new DataGridViewTextBoxColumn();
            this.Company = new DataGridViewTextBoxColumn();
            this.Address = new DataGridViewTextBoxColumn();
            this.Email = new DataGridViewTextBoxColumn();
            this.Phone = new DataGridViewTextBoxColumn();
            this.Mobile = new DataGridViewTextBoxColumn();
            this.Fax = new DataGridViewTextBoxColumn();
            this.DocNo = new DataGridViewTextBoxColumn();
            this.DocDate = new DataGridViewTextBoxColumn();
            this.Invoice = new DataGridViewTextBoxColumn();
            this.PaymentMode = new DataGridViewTextBoxColumn();
            this.Total = new DataGridViewTextBoxColumn();
            this.Paid = new DataGridViewTextBoxColumn();
            this.SumWithoutInv = new DataGridViewTextBoxColumn();
            this.Canceled = new DataGridViewTextBoxColumn();
            this.Comments = new DataGridViewTextBoxColumn();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.label5 = new Label();
            this.CurrencytextBox = new TextBox();
            this.TotaltextBox = new TextBox();
            this.AdvancePaylabel = new Label();
            this.SumWithoutInvtextBox = new TextBox();
            this.CurrencytextBox1 = new TextBox();
            this.tableLayoutPanel12 = new TableLayoutPanel();
            this.AdvancePaycheckBox = new CheckBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.Displaydocbutton = new Button();
            this.DisplyReptbutton = new Button();
            this.Closebutton = new Button();
            this.HelppictureBox = new PictureBox();
            this.CalcpictureBox = new PictureBox();
            this.Printbutton = new PictureBox();
            this.Excelbutton = new PictureBox();
            this.pictureBox_MAIL = new PictureBox();
            this.button_Find = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((ISupportInitialize)(this.RecieptReportdataGridView)).BeginInit();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)(this.HelppictureBox)).BeginInit();
            ((ISupportInitialize)(this.CalcpictureBox)).BeginInit();
            ((ISupportInitialize)(this.Printbutton)).BeginInit();
            ((ISupportInitialize)(this.Excelbutton)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_MAIL)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fillToolStripButton
            // 
            this.fillToolStripButton.Name = "fillToolStripButton";
            this.fillToolStripButton.Size = new Size(23, 23);
            // 
            // unused binding columns
            // 
            this.clientCodeDataGridViewTextBoxColumn.Name = "clientCodeDataGridViewTextBoxColumn";
            this.billClientNameDataGridViewTextBoxColumn.Name = "billClientNameDataGridViewTextBoxColumn";
            this.billCompanyNameDataGridViewTextBoxColumn.Name = "billCompanyNameDataGridViewTextBoxColumn";
            this.billEmailDataGridViewTextBoxColumn.Name = "billEmailDataGridViewTextBoxColumn";
            this.billAddressDataGridViewTextBoxColumn.Name = "billAddressDataGridViewTextBoxColumn";
            this.billCityDataGridViewTextBoxColumn.Name = "billCityDataGridViewTextBoxColumn";
            this.billStateDataGridViewTextBoxColumn.Name = "billStateDataGridViewTextBoxColumn";
            this.billCountryDataGridViewTextBoxColumn.Name = "billCountryDataGridViewTextBoxColumn";
            this.billPhoneDataGridViewTextBoxColumn.Name = "billPhoneDataGridViewTextBoxColumn";
            this.billMobileDataGridViewTextBoxColumn.Name = "billMobileDataGridViewTextBoxColumn";
            this.commentsDataGridViewTextBoxColumn.Name = "commentsDataGridViewTextBoxColumn";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.FromArgb(243, 248, 255);
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 3);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel2.Size = new Size(749, 603);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = Color.Transparent;
            this.tableLayoutPanel6.BackgroundImage = TaldeVio.Properties.Resources.bar;
            this.tableLayoutPanel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel6.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.Closelabel, 1, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(0, 0);
            this.tableLayoutPanel6.Margin = new Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new Size(749, 28);
            this.tableLayoutPanel6.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Verdana", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(699, 28);
            this.label1.TabIndex = 1;
            this.label1.Text = "Receipt Report";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // Closelabel
            // 
            this.Closelabel.AutoSize = true;
            this.Closelabel.BackColor = Color.Transparent;
            this.Closelabel.Cursor = Cursors.Hand;
            this.Closelabel.Dock = DockStyle.Fill;
            this.Closelabel.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Closelabel.ForeColor = Color.Red;
            this.Closelabel.Location = new Point(699, 0);
            this.Closelabel.Margin = new Padding(0);
            this.Closelabel.Name = "Closelabel";
            this.Closelabel.Size = new Size(50, 28);
            this.Closelabel.TabIndex = 2;
            this.Closelabel.Text = "Close";
            this.Closelabel.TextAlign = ContentAlignment.MiddleCenter;
            this.Closelabel.Click += new EventHandler(this.Closelabel_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 96F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 2F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.RecieptReportdataGridView, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel11, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel12, 1, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(3, 59);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 34.44677F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 7.933194F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 49.47808F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            this.tableLayoutPanel3.Size = new Size(743, 479);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 61.2447F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38.7553F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel5.Location = new Point(17, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new Size(707, 159);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.CanceledDoccheckBox, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.DisplayReportbutton, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.OnlyCanceledcheckBox, 0, 2);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Location = new Point(436, 3);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 4;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.tableLayoutPanel10.Size = new Size(268, 153);
            this.tableLayoutPanel10.TabIndex = 2;
            // 
            // CanceledDoccheckBox
            // 
            this.CanceledDoccheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.CanceledDoccheckBox.AutoSize = true;
            this.CanceledDoccheckBox.Checked = true;
            this.CanceledDoccheckBox.CheckState = CheckState.Checked;
            this.CanceledDoccheckBox.Location = new Point(20, 10);
            this.CanceledDoccheckBox.Margin = new Padding(20, 3, 3, 3);
            this.CanceledDoccheckBox.Name = "CanceledDoccheckBox";
            this.CanceledDoccheckBox.Size = new Size(208, 24);
            this.CanceledDoccheckBox.TabIndex = 4;
            this.CanceledDoccheckBox.Text = "Including Canceled Records";
            this.CanceledDoccheckBox.UseVisualStyleBackColor = true;
            this.CanceledDoccheckBox.Click += new EventHandler(this.CanceledDoccheckBox_Click);
            // 
            // DisplayReportbutton
            // 
            this.DisplayReportbutton.Anchor = AnchorStyles.None;
            this.DisplayReportbutton.BackColor = Color.PowderBlue;
            this.DisplayReportbutton.Cursor = Cursors.Hand;
            this.DisplayReportbutton.FlatStyle = FlatStyle.System;
            this.DisplayReportbutton.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DisplayReportbutton.Location = new Point(74, 94);
            this.DisplayReportbutton.Name = "DisplayReportbutton";
            this.DisplayReportbutton.Size = new Size(119, 32);
            this.DisplayReportbutton.TabIndex = 5;
            this.DisplayReportbutton.Text = "Display Report";
            this.DisplayReportbutton.UseVisualStyleBackColor = false;
            this.DisplayReportbutton.Visible = false;
            this.DisplayReportbutton.Click += new EventHandler(this.DisplayReportbutton_Click);
            // 
            // OnlyCanceledcheckBox
            // 
            this.OnlyCanceledcheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.OnlyCanceledcheckBox.AutoSize = true;
            this.OnlyCanceledcheckBox.Location = new Point(20, 40);
            this.OnlyCanceledcheckBox.Margin = new Padding(20, 3, 3, 3);
            this.OnlyCanceledcheckBox.Name = "OnlyCanceledcheckBox";
            this.OnlyCanceledcheckBox.Size = new Size(178, 24);
            this.OnlyCanceledcheckBox.TabIndex = 6;
            this.OnlyCanceledcheckBox.Text = "Only Canceled Records";
            this.OnlyCanceledcheckBox.UseVisualStyleBackColor = true;
            this.OnlyCanceledcheckBox.Click += new EventHandler(this.OnlyCanceledcheckBox_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Location = new Point(0, 0);
            this.tableLayoutPanel7.Margin = new Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 5.714286F));
            this.tableLayoutPanel7.RowStyles.Add(new RowStyle(SizeType.Percent, 49.28571F));
            this.tableLayoutPanel7.Size = new Size(433, 159);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel8);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(427, 65);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Range of Dates";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tableLayoutPanel8.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel8.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.FromdateTimePicker, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.TodateTimePicker, 3, 0);
            this.tableLayoutPanel8.Dock = DockStyle.Fill;
            this.tableLayoutPanel8.Location = new Point(3, 19);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new Size(421, 43);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(0, 0);
            this.label2.Margin = new Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(63, 43);
            this.label2.TabIndex = 0;
            this.label2.Text = "From:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(213, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(57, 43);
            this.label3.TabIndex = 1;
            this.label3.Text = "To:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FromdateTimePicker
            // 
            this.FromdateTimePicker.Anchor = AnchorStyles.Left;
            this.FromdateTimePicker.Format = DateTimePickerFormat.Short;
            this.FromdateTimePicker.Location = new Point(66, 10);
            this.FromdateTimePicker.Name = "FromdateTimePicker";
            this.FromdateTimePicker.Size = new Size(110, 23);
            this.FromdateTimePicker.TabIndex = 2;
            this.FromdateTimePicker.ValueChanged += new EventHandler(this.FromdateTimePicker_ValueChanged);
            // 
            // TodateTimePicker
            // 
            this.TodateTimePicker.Anchor = AnchorStyles.Left;
            this.TodateTimePicker.Format = DateTimePickerFormat.Short;
            this.TodateTimePicker.Location = new Point(276, 10);
            this.TodateTimePicker.Name = "TodateTimePicker";
            this.TodateTimePicker.Size = new Size(110, 23);
            this.TodateTimePicker.TabIndex = 3;
            this.TodateTimePicker.ValueChanged += new EventHandler(this.TodateTimePicker_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel9);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 83);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(427, 73);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select Client";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7.60095F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 84.08551F));
            this.tableLayoutPanel9.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.056873F));
            this.tableLayoutPanel9.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.ClientsNamecomboBox, 1, 1);
            this.tableLayoutPanel9.Dock = DockStyle.Fill;
            this.tableLayoutPanel9.Location = new Point(3, 19);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 39.0625F));
            this.tableLayoutPanel9.RowStyles.Add(new RowStyle(SizeType.Percent, 60.9375F));
            this.tableLayoutPanel9.Size = new Size(421, 51);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(35, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(348, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "Code  |  Name";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            // 
            // ClientsNamecomboBox
            // 
            this.ClientsNamecomboBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.ClientsNamecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ClientsNamecomboBox.FormattingEnabled = true;
            this.ClientsNamecomboBox.Items.AddRange(new object[] {
            "All Clients"});
            this.ClientsNamecomboBox.Location = new Point(35, 22);
            this.ClientsNamecomboBox.Name = "ClientsNamecomboBox";
            this.ClientsNamecomboBox.Size = new Size(348, 24);
            this.ClientsNamecomboBox.TabIndex = 1;
            // 
            // RecieptReportdataGridView
            // 
            this.RecieptReportdataGridView.AllowUserToAddRows = false;
            this.RecieptReportdataGridView.AllowUserToDeleteRows = false;
            this.RecieptReportdataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            this.RecieptReportdataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.RecieptReportdataGridView.BackgroundColor = Color.White;
            this.RecieptReportdataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RecieptReportdataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.SNo,
            this.ClientCode,
            this.ClientName,
            this.Company,
            this.Address,
            this.Email,
            this.Phone,
            this.Mobile,
            this.Fax,
            this.DocNo,
            this.DocDate,
            this.Invoice,
            this.PaymentMode,
            this.Total,
            this.Paid,
            this.SumWithoutInv,
            this.Canceled,
            this.Comments});
            this.RecieptReportdataGridView.Dock = DockStyle.Fill;
            this.RecieptReportdataGridView.Location = new Point(17, 206);
            this.RecieptReportdataGridView.Name = "RecieptReportdataGridView";
            this.RecieptReportdataGridView.ReadOnly = true;
            this.RecieptReportdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.RecieptReportdataGridView.Size = new Size(707, 231);
            this.RecieptReportdataGridView.StandardTab = true;
            this.RecieptReportdataGridView.TabIndex = 1;
            this.RecieptReportdataGridView.CellContentClick += new DataGridViewCellEventHandler(this.RecieptReportdataGridView_CellContentClick);
            this.RecieptReportdataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.RecieptReportdataGridView_CellDoubleClick);
            // 
            // SNo
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.SNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.SNo.HeaderText = "S.No.";
            this.SNo.MaxInputLength = 6;
            this.SNo.Name = "SNo";
            this.SNo.ReadOnly = true;
            this.SNo.Width = 40;
            // 
            // ClientCode
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ClientCode.DefaultCellStyle = dataGridViewCellStyle3;
            this.ClientCode.HeaderText = "Client Code";
            this.ClientCode.Name = "ClientCode";
            this.ClientCode.ReadOnly = true;
            this.ClientCode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ClientCode.Width = 87;
            // 
            // ClientName
            // 
            this.ClientName.HeaderText = "Client Name";
            this.ClientName.Name = "ClientName";
            this.ClientName.ReadOnly = true;
            this.ClientName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Company
            // 
            this.Company.HeaderText = "Company Name";
            this.Company.Name = "Company";
            this.Company.ReadOnly = true;
            this.Company.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Company.Width = 110;
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Phone
            // 
            this.Phone.HeaderText = "Phone";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Phone.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Phone.Width = 70;
            // 
            // Mobile
            // 
            this.Mobile.HeaderText = "Mobile";
            this.Mobile.Name = "Mobile";
            this.Mobile.ReadOnly = true;
            this.Mobile.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Mobile.Width = 70;
            // 
            // Fax
            // 
            this.Fax.HeaderText = "Fax";
            this.Fax.Name = "Fax";
            this.Fax.ReadOnly = true;
            this.Fax.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Fax.Width = 70;
            // 
            // DocNo
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DocNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.DocNo.HeaderText = "Receipt No.";
            this.DocNo.Name = "DocNo";
            this.DocNo.ReadOnly = true;
            this.DocNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DocNo.Width = 90;
            // 
            // DocDate
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.DocDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.DocDate.HeaderText = "Date";
            this.DocDate.Name = "DocDate";
            this.DocDate.ReadOnly = true;
            this.DocDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DocDate.Width = 80;
            // 
            // Invoice
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Invoice.DefaultCellStyle = dataGridViewCellStyle6;
            this.Invoice.HeaderText = "Invoice No.";
            this.Invoice.Name = "Invoice";
            this.Invoice.ReadOnly = true;
            this.Invoice.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Invoice.Width = 85;
            // 
            // PaymentMode
            // 
            this.PaymentMode.HeaderText = "Payment Mode";
            this.PaymentMode.Name = "PaymentMode";
            this.PaymentMode.ReadOnly = true;
            this.PaymentMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Total
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Total.DefaultCellStyle = dataGridViewCellStyle7;
            this.Total.HeaderText = "Total Amount";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Paid
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Paid.DefaultCellStyle = dataGridViewCellStyle8;
            this.Paid.HeaderText = "Paid Amount";
            this.Paid.Name = "Paid";
            this.Paid.ReadOnly = true;
            this.Paid.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // SumWithoutInv
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.SumWithoutInv.DefaultCellStyle = dataGridViewCellStyle9;
            this.SumWithoutInv.HeaderText = "Amount (Advance Payment)";
            this.SumWithoutInv.Name = "SumWithoutInv";
            this.SumWithoutInv.ReadOnly = true;
            this.SumWithoutInv.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SumWithoutInv.Width = 110;
            // 
            // Canceled
            // 
            this.Canceled.HeaderText = "Status";
            this.Canceled.Name = "Canceled";
            this.Canceled.ReadOnly = true;
            this.Canceled.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Canceled.Width = 70;
            // 
            // Comments
            // 
            this.Comments.HeaderText = "Remarks";
            this.Comments.Name = "Comments";
            this.Comments.ReadOnly = true;
            this.Comments.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Comments.Width = 120;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 7;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel11.Controls.Add(this.label5, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.CurrencytextBox, 2, 0);
            this.tableLayoutPanel11.Controls.Add(this.TotaltextBox, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.AdvancePaylabel, 4, 0);
            this.tableLayoutPanel11.Controls.Add(this.SumWithoutInvtextBox, 6, 0);
            this.tableLayoutPanel11.Controls.Add(this.CurrencytextBox1, 5, 0);
            this.tableLayoutPanel11.Dock = DockStyle.Fill;
            this.tableLayoutPanel11.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel11.Location = new Point(17, 443);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new Size(707, 33);
            this.tableLayoutPanel11.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(113, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(104, 33);
            this.label5.TabIndex = 0;
            this.label5.Text = "Grand Total (Paid Amount)";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CurrencytextBox
            // 
            this.CurrencytextBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.CurrencytextBox.Location = new Point(223, 5);
            this.CurrencytextBox.Margin = new Padding(3, 3, 0, 3);
            this.CurrencytextBox.Name = "CurrencytextBox";
            this.CurrencytextBox.ReadOnly = true;
            this.CurrencytextBox.Size = new Size(37, 23);
            this.CurrencytextBox.TabIndex = 1;
            this.CurrencytextBox.TabStop = false;
            this.CurrencytextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // TotaltextBox
            // 
            this.TotaltextBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.TotaltextBox.Location = new Point(260, 5);
            this.TotaltextBox.Margin = new Padding(0, 3, 3, 3);
            this.TotaltextBox.Name = "TotaltextBox";
            this.TotaltextBox.ReadOnly = true;
            this.TotaltextBox.Size = new Size(125, 23);
            this.TotaltextBox.TabIndex = 2;
            this.TotaltextBox.TabStop = false;
            this.TotaltextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // AdvancePaylabel
            // 
            this.AdvancePaylabel.AutoSize = true;
            this.AdvancePaylabel.Dock = DockStyle.Fill;
            this.AdvancePaylabel.Location = new Point(391, 0);
            this.AdvancePaylabel.Name = "AdvancePaylabel";
            this.AdvancePaylabel.Size = new Size(144, 33);
            this.AdvancePaylabel.TabIndex = 3;
            this.AdvancePaylabel.Text = "Grand Total (Advance Payment)";
            this.AdvancePaylabel.TextAlign = ContentAlignment.MiddleLeft;
            this.AdvancePaylabel.Visible = false;
            // 
            // SumWithoutInvtextBox
            // 
            this.SumWithoutInvtextBox.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.SumWithoutInvtextBox.Location = new Point(578, 5);
            this.SumWithoutInvtextBox.Margin = new Padding(0, 3, 3, 3);
            this.SumWithoutInvtextBox.Name = "SumWithoutInvtextBox";
            this.SumWithoutInvtextBox.ReadOnly = true;
            this.SumWithoutInvtextBox.Size = new Size(126, 23);
            this.SumWithoutInvtextBox.TabIndex = 4;
            this.SumWithoutInvtextBox.TabStop = false;
            this.SumWithoutInvtextBox.TextAlign = HorizontalAlignment.Right;
            this.SumWithoutInvtextBox.Visible = false;
            // 
            // CurrencytextBox1
            // 
            this.CurrencytextBox1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.CurrencytextBox1.Location = new Point(541, 5);
            this.CurrencytextBox1.Margin = new Padding(3, 3, 0, 3);
            this.CurrencytextBox1.Name = "CurrencytextBox1";
            this.CurrencytextBox1.ReadOnly = true;
            this.CurrencytextBox1.Size = new Size(37, 23);
            this.CurrencytextBox1.TabIndex = 6;
            this.CurrencytextBox1.TabStop = false;
            this.CurrencytextBox1.TextAlign = HorizontalAlignment.Right;
            this.CurrencytextBox1.Visible = false;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 251F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel12.Controls.Add(this.AdvancePaycheckBox, 1, 0);
            this.tableLayoutPanel12.Dock = DockStyle.Fill;
            this.tableLayoutPanel12.Location = new Point(17, 168);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new Size(707, 32);
            this.tableLayoutPanel12.TabIndex = 4;
            // 
            // AdvancePaycheckBox
            // 
            this.AdvancePaycheckBox.AutoSize = true;
            this.AdvancePaycheckBox.Dock = DockStyle.Fill;
            this.AdvancePaycheckBox.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.AdvancePaycheckBox.Location = new Point(459, 3);
            this.AdvancePaycheckBox.Name = "AdvancePaycheckBox";
            this.AdvancePaycheckBox.Size = new Size(245, 26);
            this.AdvancePaycheckBox.TabIndex = 0;
            this.AdvancePaycheckBox.Text = "Grand Total (Advance Payment)";
            this.AdvancePaycheckBox.UseVisualStyleBackColor = true;
            this.AdvancePaycheckBox.Click += new EventHandler(this.AdvancePaycheckBox_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 12;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            this.tableLayoutPanel4.Controls.Add(this.Displaydocbutton, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.DisplyReptbutton, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.Closebutton, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.HelppictureBox, 10, 0);
            this.tableLayoutPanel4.Controls.Add(this.CalcpictureBox, 9, 0);
            this.tableLayoutPanel4.Controls.Add(this.Printbutton, 8, 0);
            this.tableLayoutPanel4.Controls.Add(this.Excelbutton, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox_MAIL, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_Find, 3, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(0, 541);
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(749, 32);
            this.tableLayoutPanel4.TabIndex = 8;
            // 
            // Displaydocbutton
            // 
            this.Displaydocbutton.BackColor = Color.PowderBlue;
            this.Displaydocbutton.Cursor = Cursors.Hand;
            this.Displaydocbutton.Dock = DockStyle.Fill;
            this.Displaydocbutton.Enabled = false;
            this.Displaydocbutton.FlatStyle = FlatStyle.System;
            this.Displaydocbutton.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Displaydocbutton.Location = new Point(131, 3);
            this.Displaydocbutton.Name = "Displaydocbutton";
            this.Displaydocbutton.Size = new Size(114, 26);
            this.Displaydocbutton.TabIndex = 2;
            this.Displaydocbutton.Text = "Display Record";
            this.Displaydocbutton.UseVisualStyleBackColor = false;
            this.Displaydocbutton.Click += new EventHandler(this.Displaydocbutton_Click);
            // 
            // DisplyReptbutton
            // 
            this.DisplyReptbutton.BackColor = Color.PowderBlue;
            this.DisplyReptbutton.Cursor = Cursors.Hand;
            this.DisplyReptbutton.Dock = DockStyle.Fill;
            this.DisplyReptbutton.FlatStyle = FlatStyle.System;
            this.DisplyReptbutton.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DisplyReptbutton.Location = new Point(11, 3);
            this.DisplyReptbutton.Name = "DisplyReptbutton";
            this.DisplyReptbutton.Size = new Size(114, 26);
            this.DisplyReptbutton.TabIndex = 1;
            this.DisplyReptbutton.Text = "Display Report";
            this.DisplyReptbutton.UseVisualStyleBackColor = false;
            this.DisplyReptbutton.Click += new EventHandler(this.DisplyReptbutton_Click);
            // 
            // Closebutton
            // 
            this.Closebutton.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.Closebutton.BackColor = Color.PowderBlue;
            this.Closebutton.Cursor = Cursors.Hand;
            this.Closebutton.FlatStyle = FlatStyle.System;
            this.Closebutton.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Closebutton.Location = new Point(341, 3);
            this.Closebutton.Name = "Closebutton";
            this.Closebutton.Size = new Size(84, 26);
            this.Closebutton.TabIndex = 3;
            this.Closebutton.Text = "Close";
            this.Closebutton.UseVisualStyleBackColor = false;
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            // 
            // HelppictureBox
            // 
            this.HelppictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.HelppictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.HelppictureBox.Cursor = Cursors.Hand;
            this.HelppictureBox.Image = TaldeVio.Properties.Resources.help_n;
            this.HelppictureBox.Location = new Point(711, 3);
            this.HelppictureBox.Name = "HelppictureBox";
            this.HelppictureBox.Size = new Size(26, 26);
            this.HelppictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.HelppictureBox.TabIndex = 7;
            this.HelppictureBox.TabStop = false;
            this.HelppictureBox.Click += new EventHandler(this.Helpbutton_Click);
            this.HelppictureBox.MouseDown += new MouseEventHandler(this.HelppictureBox_MouseDown);
            this.HelppictureBox.MouseUp += new MouseEventHandler(this.HelppictureBox_MouseUp);
            // 
            // CalcpictureBox
            // 
            this.CalcpictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.CalcpictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.CalcpictureBox.Cursor = Cursors.Hand;
            this.CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_n;
            this.CalcpictureBox.Location = new Point(679, 3);
            this.CalcpictureBox.Name = "CalcpictureBox";
            this.CalcpictureBox.Size = new Size(26, 26);
            this.CalcpictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.CalcpictureBox.TabIndex = 6;
            this.CalcpictureBox.TabStop = false;
            this.CalcpictureBox.Click += new EventHandler(this.Calculatorbutton_Click);
            this.CalcpictureBox.MouseDown += new MouseEventHandler(this.CalcpictureBox_MouseDown);
            this.CalcpictureBox.MouseUp += new MouseEventHandler(this.CalcpictureBox_MouseUp);
            // 
            // Printbutton
            // 
            this.Printbutton.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.Printbutton.BorderStyle = BorderStyle.FixedSingle;
            this.Printbutton.Cursor = Cursors.Hand;
            this.Printbutton.Enabled = false;
            this.Printbutton.Image = TaldeVio.Properties.Resources.print_d;
            this.Printbutton.Location = new Point(647, 3);
            this.Printbutton.Name = "Printbutton";
            this.Printbutton.Size = new Size(26, 26);
            this.Printbutton.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Printbutton.TabIndex = 4;
            this.Printbutton.TabStop = false;
            this.Printbutton.Click += new EventHandler(this.Printbutton_Click);
            this.Printbutton.MouseDown += new MouseEventHandler(this.Printbutton_MouseDown);
            this.Printbutton.MouseUp += new MouseEventHandler(this.Printbutton_MouseUp);
            // 
            // Excelbutton
            // 
            this.Excelbutton.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.Excelbutton.BorderStyle = BorderStyle.FixedSingle;
            this.Excelbutton.Cursor = Cursors.Hand;
            this.Excelbutton.Enabled = false;
            this.Excelbutton.Image = TaldeVio.Properties.Resources.excel_d;
            this.Excelbutton.Location = new Point(615, 3);
            this.Excelbutton.Name = "Excelbutton";
            this.Excelbutton.Size = new Size(26, 26);
            this.Excelbutton.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Excelbutton.TabIndex = 5;
            this.Excelbutton.TabStop = false;
            this.Excelbutton.Click += new EventHandler(this.Excelbutton_Click);
            this.Excelbutton.MouseDown += new MouseEventHandler(this.Excelbutton_MouseDown);
            this.Excelbutton.MouseUp += new MouseEventHandler(this.Excelbutton_MouseUp);
            // 
            // pictureBox_MAIL
            // 
            this.pictureBox_MAIL.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pictureBox_MAIL.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_MAIL.Cursor = Cursors.Hand;
            this.pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
            this.pictureBox_MAIL.Location = new Point(583, 3);
            this.pictureBox_MAIL.Name = "pictureBox_MAIL";
            this.pictureBox_MAIL.Size = new Size(26, 26);
            this.pictureBox_MAIL.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_MAIL.TabIndex = 15;
            this.pictureBox_MAIL.TabStop = false;
            this.pictureBox_MAIL.Click += new EventHandler(this.pictureBox_MAIL_Click);
            // 
            // button_Find
            // 
            this.button_Find.AutoSize = true;
            this.button_Find.BackColor = Color.PowderBlue;
            this.button_Find.Cursor = Cursors.Hand;
            this.button_Find.Dock = DockStyle.Fill;
            this.button_Find.Enabled = false;
            this.button_Find.FlatStyle = FlatStyle.System;
            this.button_Find.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button_Find.Location = new Point(251, 3);
            this.button_Find.Name = "button_Find";
            this.button_Find.Size = new Size(84, 26);
            this.button_Find.TabIndex = 16;
            this.button_Find.Text = "Find";
            this.button_Find.UseVisualStyleBackColor = false;
            this.button_Find.Click += new EventHandler(this.button_Find_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.FromArgb(248, 248, 248);
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.OutsetPartial;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(755, 609);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // RecieptReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new Size(755, 609);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "RecieptReport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Receipt Report";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.RecieptReport_FormClosed);
            this.Load += new EventHandler(this.RecieptReport_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((ISupportInitialize)(this.RecieptReportdataGridView)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)(this.HelppictureBox)).EndInit();
            ((ISupportInitialize)(this.CalcpictureBox)).EndInit();
            ((ISupportInitialize)(this.Printbutton)).EndInit();
            ((ISupportInitialize)(this.Excelbutton)).EndInit();
            ((ISupportInitialize)(this.pictureBox_MAIL)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // Date Format Mechanism
        public string DateString;
        /// <summary>
        /// Loads the display date pattern from the first row of the DateFormat table into
        /// DateString. Every lowercase m is turned into M because .NET reads "m" as minutes and "M"
        /// as months, so a stored "dd/mm/yyyy" becomes "dd/MM/yyyy".
        /// </summary>
        public void DateFormatMethod()
        {
            try
            {
                // Reset first, so a missing row or a failed read leaves DateString empty rather
                // than holding the pattern from an earlier call.
                DateString = "";
                string qur1 = "SELECT DateStyle FROM DateFormat";
                OleDbConnection conn1 = new OleDbConnection(connectionString);
                conn1.Open();
                OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                cmd1.Connection = conn1;
                OleDbDataReader reader1 = cmd1.ExecuteReader();
                // Only the first row is read; any further rows in DateFormat are ignored.
                if (reader1.Read())
                {
                    DateString = reader1["DateStyle"].ToString().Replace("m", "M");
                }
                // The reader is closed before its connection, and both are released on the success
                // path.
                reader1.Close(); reader1.Dispose();
                conn1.Close(); conn1.Dispose();


            }
            catch (Exception ex)
            {
                // Failures are only shown to the user; callers keep going with whatever DateString
                // holds.
                MessageBox.Show(ex.Message);
            }
        }// END Date
        /// <summary>
        /// Set in Load to the application's startup folder.
        /// </summary>
        public string path;

        /// <summary>
        /// The order matters: the connection string must exist before DateFormatMethod and the
        /// client query, and DateString must be loaded before the pickers get their custom format.
        /// The first report runs last, after the combo holds its items and a selection.
        /// </summary>
        private void RecieptReport_Load(object sender, EventArgs e)
        {
            try
            {
                // ConectionString supplies the connection string that all later queries in this
                // form use.
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                MyFunctions.set_english_culture();
                DateFormatMethod();
                path = Application.StartupPath.ToString();
                // Default start of the range is thirty days back. Formatting with DateString and
                // parsing it back drops every part that the pattern does not contain, so with a
                // pattern such as "dd/MM/yyyy" the time of day is lost and the value becomes
                // midnight of that day.
                DateTime datetime1 = System.DateTime.Now.AddDays(-30);
                string frdate1 = datetime1.ToString(DateString);
                FromdateTimePicker.Format = DateTimePickerFormat.Custom;
                FromdateTimePicker.CustomFormat = DateString;
                // ParseExact throws when DateString cannot round-trip its own output; the catch
                // below then shows the message and skips the rest of Load, including the first
                // report.
                FromdateTimePicker.Value = DateTime.ParseExact(frdate1, DateString, null);


                // Start date cannot be later than today; the ValueChanged handlers later move this
                // limit to the To picker's value.
                FromdateTimePicker.MaxDate = System.DateTime.Now.Date;
                TodateTimePicker.Format = DateTimePickerFormat.Custom;
                TodateTimePicker.CustomFormat = DateString;
                // Select "All Clients" before the list is filled and before DisplayReport runs,
                // because DisplayReport reads SelectedItem and SelectedIndex.
                ClientsNamecomboBox.SelectedIndex = 0;

                // Reads every client code and billing name to fill the combo after the "All
                // Clients" item.
                string qur1 = "SELECT ClientCode, BillClientName FROM QuoteClientDetails";
                OleDbConnection conn1 = new OleDbConnection(connectionString);
                conn1.Open();
                OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                cmd1.Connection = conn1;
                OleDbDataReader reader1 = cmd1.ExecuteReader();
                while (reader1.Read())
                {
                    // The padding shrinks as the code grows so the "|" lines up: code 7 gets six
                    // spaces, 42 five, 512 four, 1234 three, and 10000 or more two. The code must
                    // stay first with no leading space, because DisplayReport splits the item on '
                    // ' and uses element 0. A null or non-numeric ClientCode makes Convert.ToInt32
                    // throw and ends the load at the catch.
                    if (Convert.ToInt32(reader1["ClientCode"]) < 10) { ClientsNamecomboBox.Items.Add(reader1["ClientCode"].ToString() + "      |  " + reader1["BillClientName"].ToString()); }
                    else if (Convert.ToInt32(reader1["ClientCode"]) >= 10 && Convert.ToInt32(reader1["ClientCode"]) < 100) { ClientsNamecomboBox.Items.Add(reader1["ClientCode"].ToString() + "     |  " + reader1["BillClientName"].ToString()); }
                    else if (Convert.ToInt32(reader1["ClientCode"]) >= 100 && Convert.ToInt32(reader1["ClientCode"]) < 1000) { ClientsNamecomboBox.Items.Add(reader1["ClientCode"].ToString() + "    |  " + reader1["BillClientName"].ToString()); }
                    else if (Convert.ToInt32(reader1["ClientCode"]) >= 1000 && Convert.ToInt32(reader1["ClientCode"]) < 10000) { ClientsNamecomboBox.Items.Add(reader1["ClientCode"].ToString() + "   |  " + reader1["BillClientName"].ToString()); }
                    else { ClientsNamecomboBox.Items.Add(reader1["ClientCode"].ToString() + "  |  " + reader1["BillClientName"].ToString()); }
                }
                // Reader and connection are closed before DisplayReport opens its own connection.
                reader1.Close(); reader1.Dispose();
                conn1.Close(); conn1.Dispose();
                // The button is greyed while the first report runs; passing true makes the
                // all-client branches fetch the latest receipts instead of the date-filtered set.
                DisplyReptbutton.Enabled = false;
                DisplayReport(true);
                DisplyReptbutton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid and the totals from the database. Exactly one of six branches runs for
        /// any state the check box handlers allow: all clients or one client, crossed with active
        /// only (Status 0), all statuses, or canceled only (Status 2). Each branch reads the
        /// receipts, and for each receipt it looks up the client, collects the distinct payment
        /// modes, adds to the paid and advance totals and adds a grid row. Afterwards the action
        /// buttons and the totals depend on whether any row was added.
        /// </summary>
        public void DisplayReport(bool top_five = false)
        {
            try
            {
                // DateString is reloaded on every run, so a changed DateFormat row takes effect on
                // the next report without reopening the form.
                MyFunctions.set_english_culture();
                DateFormatMethod();
                // Clearing first means rows and totals always come from this run alone.
                RecieptReportdataGridView.Rows.Clear();
                // The S.No. column is the only one left sortable, and an int value type makes it
                // sort numerically.
                RecieptReportdataGridView.Columns[0].ValueType = typeof(int);
                RecieptReportdataGridView.Columns[1].ValueType = typeof(int);
                RecieptReportdataGridView.Columns["DocNo"].ValueType = typeof(int);
                RecieptReportdataGridView.ReadOnly = true;
                OleDbConnection conn1 = new OleDbConnection(connectionString);
                conn1.Open();
                // For a client item such as "42     |  Name" the split yields "42"; for "All
                // Clients" it yields "All", which only the all-client branches see, and they never
                // convert it.
                string clnt1 = ClientsNamecomboBox.SelectedItem.ToString();
                string[] clnt2 = clnt1.Split(' ');
                string clcd1 = clnt2[0].ToString();
                CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                CultureInfo cult = new CultureInfo("en-US");
                // Only the last assignment counts, so both picker values go through "yyyy-MM-dd"
                // and back to a DateTime, which drops their time of day.
                string dtFormat = "MM/dd/yyyy HH:mm:ss";
                dtFormat = "yyyy-MM-dd";
                DateTime dtfrm = FromdateTimePicker.Value;
                string sdt1 = dtfrm.ToString(dtFormat);
                DateTime dtto = TodateTimePicker.Value;
                string sdt2 = dtto.ToString(dtFormat);
                DateTime fromdate = Convert.ToDateTime(sdt1);
                DateTime todate = Convert.ToDateTime(sdt2);
                // Running sums for the whole report; totpaid and totwtinv are written to the total
                // boxes at the end.
                double tot1 = 0, totpaid = 0, totwtinv = 0;
                string qur1;
                // All clients, active receipts only: the date range is written into the SQL as
                // #MM/dd/yy# literals and both ends are inclusive.
                if (ClientsNamecomboBox.SelectedIndex == 0 && CanceledDoccheckBox.Checked == false && OnlyCanceledcheckBox.Checked == false) //----------------------------------------------
                {
                    qur1 = "SELECT * FROM ClientsRecieptInfo WHERE RecieptDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND RecieptDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status=0";
                    // In latest-receipts mode the filtered query is replaced by the ten rows with
                    // the highest id, so dates and status no longer filter the result.
                    if (top_five == true)
                        qur1 = "SELECT TOP 10 * FROM [ClientsRecieptInfo] ORDER BY [id] DESC";
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    cmd1.Connection = conn1;
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    int serialno = 0;
                    while (reader1.Read())
                    {
                        // The client row is looked up again for every receipt to get the billing
                        // email, mobile and fax, which ClientsRecieptInfo does not supply.
                        string qur2 = "SELECT * FROM QuoteClientDetails WHERE ClientCode=?";
                        OleDbCommand cmd2 = new OleDbCommand(qur2, conn1);
                        cmd2.Connection = conn1;
                        cmd2.Parameters.AddWithValue("@ClientCode", reader1["ClientCode"]);
                        OleDbDataReader reader2 = cmd2.ExecuteReader();
                        // serialno rises for every receipt read, in the order the query returns
                        // them.
                        serialno = serialno + 1;
                        string ddt1 = null;
                        ddt1 = reader1["RecieptDate"].ToString();
                        // The stored receipt date is parsed and shown in the user's DateString
                        // pattern.
                        DateTime sdt = Convert.ToDateTime(ddt1);
                        string pdate1 = sdt.ToString(DateString);
                        string rslt1 = "";
                        string cnd1 = reader1["Status"].ToString();
                        // Status "2" is shown as Canceled; every other status is shown as Paid.
                        if (cnd1 == "2") { rslt1 = "Canceled"; } else { rslt1 = "Paid"; }
                        tot1 = tot1 + Convert.ToDouble(reader1["TotalPayment"]);
                        string paidamt = reader1["Paid"].ToString();
                        paidamt = MyFunctions.Conc_Val_Str(paidamt);
                        totpaid = totpaid + Convert.ToDouble(paidamt);
                        totwtinv = totwtinv + Convert.ToDouble(reader1["PayWithoutInvoice"]);
                        string p_date = "";
                        string getp_mode = "";
                        ArrayList p_modess = new ArrayList();
                        int p_mcount = 0;
                        int p_s = 0;
                        // Payment modes of the receipt come from PaymentDetails rows that share
                        // its SNo and are reduced to a distinct list in first-seen order.
                        string qur3 = "SELECT PaymentOption FROM PaymentDetails WHERE SNo=?";
                        OleDbCommand cmd3 = new OleDbCommand(qur3, conn1);
                        cmd3.Connection = conn1;
                        cmd3.Parameters.AddWithValue("@SNo", reader1["SNo"].ToString());
                        OleDbDataReader reader3 = cmd3.ExecuteReader();
                        while (reader3.Read())
                        {
                            if (reader3["PaymentOption"].ToString() == "Cheque") { getp_mode = "Cheque"; }
                            else { getp_mode = reader3["PaymentOption"].ToString(); }
                            // p_s is set when the current mode is already in the list, and then
                            // reset after the mode is skipped. For Cash, Cheque, Cash the list
                            // ends as Cash, Cheque.
                            if (p_mcount != 0)
                            {
                                for (int i = 0; i < p_modess.Count; i++)
                                {
                                    if (p_modess[i].ToString() == getp_mode)
                                    {
                                        p_s = 1;
                                    }
                                }
                            }
                            p_mcount++;
                            if (p_s == 0) { p_modess.Add(getp_mode); }
                            else { p_s = 0; }
                        }
                        // Joins the distinct modes with ", ", so the example above becomes "Cash,
                        // Cheque"; with no payment rows p_date stays empty.
                        for (int i = 0; i < p_modess.Count; i++)
                        {
                            if (i == 0) { p_date = p_modess[i].ToString(); }
                            else { p_date = p_date + ", " + p_modess[i].ToString(); }
                        }
                        p_modess.Clear();
                        // A row is added only when the client exists in QuoteClientDetails. The
                        // values must follow the grid's column order, and "{0:0,0.00}" writes at
                        // least two integer digits with grouping, so 1234.5 shows as 1,234.50 and
                        // 5 as 05.00.
                        if (reader2.Read())
                        {
                            this.RecieptReportdataGridView.Rows.Add(serialno, Convert.ToInt32(reader1["ClientCode"]), reader1["ClientName"].ToString(), reader1["Company"].ToString(), reader1["Address"].ToString(),reader2["BillEmail"].ToString(),
                                reader1["Phone"].ToString(),reader2["BillMobile"].ToString(), reader2["BillFax"].ToString(),
                            reader1["SNo"].ToString(), pdate1, 
                            reader1["InvoiceNo"].ToString(), p_date, string.Format("{0:0,0.00}", reader1["TotalPayment"]), 
                            string.Format("{0:0,0.00}", reader1["Paid"]), string.Format("{0:0,0.00}", reader1["PayWithoutInvoice"]), rslt1, reader1["Comments"].ToString());
                        }
                    }
                    // The outer reader is closed at the end of the branch; the connection stays
                    // open for any branch that follows.
                    reader1.Close(); reader1.Dispose();
                }// END ALL CLIENTS

                // All clients with every status; this is the state at form load, because the
                // include-canceled box starts checked.
                if (ClientsNamecomboBox.SelectedIndex == 0 && CanceledDoccheckBox.Checked == true && OnlyCanceledcheckBox.Checked == false) //-----------------------------------
                {
                    qur1 = "SELECT * FROM ClientsRecieptInfo WHERE RecieptDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND RecieptDate<=#" + todate.ToString("MM/dd/yy") + "#";
                    // Same latest-receipts replacement as the active-only branch, ignoring dates
                    // and status.
                    if (top_five == true)
                        qur1 = "SELECT TOP 10 * FROM [ClientsRecieptInfo] ORDER BY [id] DESC";
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    cmd1.Connection = conn1;
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    int serialno = 0;
                    while (reader1.Read())
                    {
                        string qur2 = "SELECT * FROM QuoteClientDetails WHERE ClientCode=?";
                        OleDbCommand cmd2 = new OleDbCommand(qur2, conn1);
                        cmd2.Connection = conn1;
                        cmd2.Parameters.AddWithValue("@ClientCode", reader1["ClientCode"]);
                        OleDbDataReader reader2 = cmd2.ExecuteReader();
                        serialno = serialno + 1;
                        string ddt1 = null;
                        ddt1 = reader1["RecieptDate"].ToString();
                        DateTime sdt = Convert.ToDateTime(ddt1);
                        string pdate1 = sdt.ToString(DateString);
                        string rslt1 = "";
                        string cnd1 = reader1["Status"].ToString();
                        // With canceled receipts included, this decides each row's Status text.
                        if (cnd1 == "2") { rslt1 = "Canceled"; } else { rslt1 = "Paid"; }
                        // Canceled receipts are summed into the totals as well in this branch.
                        tot1 = tot1 + Convert.ToDouble(reader1["TotalPayment"]);
                        string paidamt = reader1["Paid"].ToString();
                        paidamt = MyFunctions.Conc_Val_Str(paidamt);
                        totpaid = totpaid + Convert.ToDouble(paidamt);
                        totwtinv = totwtinv + Convert.ToDouble(reader1["PayWithoutInvoice"]);
                        string p_date = "";
                        string getp_mode = "";
                        ArrayList p_modess = new ArrayList();
                        int p_mcount = 0;
                        int p_s = 0;
                        string qur3 = "SELECT PaymentOption FROM PaymentDetails WHERE SNo=?";
                        OleDbCommand cmd3 = new OleDbCommand(qur3, conn1);
                        cmd3.Connection = conn1;
                        cmd3.Parameters.AddWithValue("@SNo", reader1["SNo"].ToString());
                        OleDbDataReader reader3 = cmd3.ExecuteReader();
                        while (reader3.Read())
                        {
                            if (reader3["PaymentOption"].ToString() == "Cheque") { getp_mode = "Cheque"; }
                            else { getp_mode = reader3["PaymentOption"].ToString(); }
                            if (p_mcount != 0)
                            {
                                for (int i = 0; i < p_modess.Count; i++)
                                {
                                    if (p_modess[i].ToString() == getp_mode)
                                    {
                                        p_s = 1;
                                    }
                                }
                            }
                            p_mcount++;
                            if (p_s == 0) { p_modess.Add(getp_mode); }
                            else { p_s = 0; }
                        }
                        for (int i = 0; i < p_modess.Count; i++)
                        {
                            if (i == 0) { p_date = p_modess[i].ToString(); }
                            else { p_date = p_date + ", " + p_modess[i].ToString(); }
                        }
                        p_modess.Clear();
                        if (reader2.Read())
                        {
                            this.RecieptReportdataGridView.Rows.Add(serialno,Convert.ToInt32(reader1["ClientCode"]),
                                reader1["ClientName"].ToString(),reader1["Company"].ToString(), 
                                reader1["Address"].ToString(),reader2["BillEmail"].ToString(), reader1["Phone"].ToString(),
                                reader2["BillMobile"].ToString(), reader2["BillFax"].ToString(),reader1["SNo"].ToString(), pdate1,
                                reader1["InvoiceNo"].ToString(), p_date, string.Format("{0:0,0.00}", reader1["TotalPayment"]), 
                                string.Format("{0:0,0.00}", reader1["Paid"]), 
                                string.Format("{0:0,0.00}", reader1["PayWithoutInvoice"]), rslt1, reader1["Comments"].ToString());
                        }
                    }
                    reader1.Close(); reader1.Dispose();
                }// END ALL CLIENTS

                // All clients, canceled receipts only; this branch has no latest-receipts
                // replacement and always applies the date range.
                if (ClientsNamecomboBox.SelectedIndex == 0 && CanceledDoccheckBox.Checked == false && OnlyCanceledcheckBox.Checked == true) //--------------------------------
                {
                    qur1 = "SELECT * FROM ClientsRecieptInfo WHERE RecieptDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND RecieptDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status=2";
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    cmd1.Connection = conn1;
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    int serialno = 0;
                    while (reader1.Read())
                    {
                        string qur2 = "SELECT * FROM QuoteClientDetails WHERE ClientCode=?";
                        OleDbCommand cmd2 = new OleDbCommand(qur2, conn1);
                        cmd2.Connection = conn1;
                        cmd2.Parameters.AddWithValue("@ClientCode", reader1["ClientCode"]);
                        OleDbDataReader reader2 = cmd2.ExecuteReader();
                        serialno = serialno + 1;
                        string ddt1 = null;
                        ddt1 = reader1["RecieptDate"].ToString();
                        DateTime sdt = Convert.ToDateTime(ddt1);
                        string pdate1 = sdt.ToString(DateString);
                        string rslt1 = "";
                        string cnd1 = reader1["Status"].ToString();
                        if (cnd1 == "2") { rslt1 = "Canceled"; } else { rslt1 = "Paid"; }
                        tot1 = tot1 + Convert.ToDouble(reader1["TotalPayment"]);
                        string paidamt = reader1["Paid"].ToString();
                        paidamt = MyFunctions.Conc_Val_Str(paidamt);
                        totpaid = totpaid + Convert.ToDouble(paidamt);
                        totwtinv = totwtinv + Convert.ToDouble(reader1["PayWithoutInvoice"]);
                        string p_date = "";
                        string getp_mode = "";
                        ArrayList p_modess = new ArrayList();
                        int p_mcount = 0;
                        int p_s = 0;
                        string qur3 = "SELECT PaymentOption FROM PaymentDetails WHERE SNo=?";
                        OleDbCommand cmd3 = new OleDbCommand(qur3, conn1);
                        cmd3.Connection = conn1;
                        cmd3.Parameters.AddWithValue("@SNo", reader1["SNo"].ToString());
                        OleDbDataReader reader3 = cmd3.ExecuteReader();
                        while (reader3.Read())
                        {
                            if (reader3["PaymentOption"].ToString() == "Cheque") { getp_mode = "Cheque"; }
                            else { getp_mode = reader3["PaymentOption"].ToString(); }
                            if (p_mcount != 0)
                            {
                                for (int i = 0; i < p_modess.Count; i++)
                                {
                                    if (p_modess[i].ToString() == getp_mode)
                                    {
                                        p_s = 1;
                                    }
                                }
                            }
                            p_mcount++;
                            if (p_s == 0) { p_modess.Add(getp_mode); }
                            else { p_s = 0; }
                        }
                        for (int i = 0; i < p_modess.Count; i++)
                        {
                            if (i == 0) { p_date = p_modess[i].ToString(); }
                            else { p_date = p_date + ", " + p_modess[i].ToString(); }
                        }
                        p_modess.Clear();
                        if (reader2.Read())
                        {
                            this.RecieptReportdataGridView.Rows.Add(serialno, Convert.ToInt32(reader1["ClientCode"]),
                                reader1["ClientName"].ToString(), reader1["Company"].ToString(), 
                                reader1["Address"].ToString(),reader2["BillEmail"].ToString(), reader1["Phone"].ToString(), 
                                reader2["BillMobile"].ToString(), reader2["BillFax"].ToString(), reader1["SNo"].ToString(), pdate1, 
                                reader1["InvoiceNo"].ToString(), p_date, string.Format("{0:0,0.00}", reader1["TotalPayment"]), 
                                string.Format("{0:0,0.00}", reader1["Paid"]), string.Format("{0:0,0.00}", reader1["PayWithoutInvoice"]), 
                                rslt1, reader1["Comments"].ToString());
                        }
                    }
                    reader1.Close(); reader1.Dispose();
                }// END ALL CLIENTS

                //***************************************************SPECIFIC CLIENT******************************************************//
                if (ClientsNamecomboBox.SelectedIndex != 0 && CanceledDoccheckBox.Checked == false && OnlyCanceledcheckBox.Checked == false) //-------------------
                {
                    // One client, active receipts only. The ClientCode parameter binds to the
                    // single ? because OleDb parameters are positional, and the dates are written
                    // into the SQL as literals.
                    qur1 = "SELECT * FROM ClientsRecieptInfo WHERE ClientCode = ? AND RecieptDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND RecieptDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status=0";
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    cmd1.Connection = conn1;
                    // clcd1 comes from the combo text; Convert.ToInt32 throws if the item does not
                    // start with a number.
                    cmd1.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(clcd1));
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    int serialno = 0;
                    while (reader1.Read())
                    {
                        string qur2 = "SELECT * FROM QuoteClientDetails WHERE ClientCode=?";
                        OleDbCommand cmd2 = new OleDbCommand(qur2, conn1);
                        cmd2.Connection = conn1;
                        // The client lookup uses the selected code, which equals each receipt's
                        // code because the outer query filters on it.
                        cmd2.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(clcd1));
                        OleDbDataReader reader2 = cmd2.ExecuteReader();
                        serialno = serialno + 1;
                        string ddt1 = null;
                        ddt1 = reader1["RecieptDate"].ToString();
                        DateTime sdt = Convert.ToDateTime(ddt1);
                        string pdate1 = sdt.ToString(DateString);
                        string rslt1 = "";
                        string cnd1 = reader1["Status"].ToString();
                        if (cnd1 == "2") { rslt1 = "Canceled"; } else { rslt1 = "Paid"; }
                        tot1 = tot1 + Convert.ToDouble(reader1["TotalPayment"]);
                        string paidamt = reader1["Paid"].ToString();
                        paidamt = MyFunctions.Conc_Val_Str(paidamt);
                        totpaid = totpaid + Convert.ToDouble(paidamt);
                        totwtinv = totwtinv + Convert.ToDouble(reader1["PayWithoutInvoice"]);
                        string p_date = "";
                        string getp_mode = "";
                        ArrayList p_modess = new ArrayList();
                        int p_mcount = 0;
                        int p_s = 0;
                        string qur3 = "SELECT PaymentOption FROM PaymentDetails WHERE SNo=?";
                        OleDbCommand cmd3 = new OleDbCommand(qur3, conn1);
                        cmd3.Connection = conn1;
                        cmd3.Parameters.AddWithValue("@SNo", reader1["SNo"].ToString());
                        OleDbDataReader reader3 = cmd3.ExecuteReader();
                        while (reader3.Read())
                        {
                            if (reader3["PaymentOption"].ToString() == "Cheque") { getp_mode = "Cheque"; }
                            else { getp_mode = reader3["PaymentOption"].ToString(); }
                            if (p_mcount != 0)
                            {
                                for (int i = 0; i < p_modess.Count; i++)
                                {
                                    if (p_modess[i].ToString() == getp_mode)
                                    {
                                        p_s = 1;
                                    }
                                }
                            }
                            p_mcount++;
                            if (p_s == 0) { p_modess.Add(getp_mode); }
                            else { p_s = 0; }
                        }
                        for (int i = 0; i < p_modess.Count; i++)
                        {
                            if (i == 0) { p_date = p_modess[i].ToString(); }
                            else { p_date = p_date + ", " + p_modess[i].ToString(); }
                        }
                        p_modess.Clear();
                        if (reader2.Read())
                        {
                            this.RecieptReportdataGridView.Rows.Add(serialno, Convert.ToInt32(reader1["ClientCode"]),
                                reader1["ClientName"].ToString(), reader1["Company"].ToString(), 
                                reader1["Address"].ToString(),reader2["BillEmail"].ToString(), reader1["Phone"].ToString(),
                                reader2["BillMobile"].ToString(), reader2["BillFax"].ToString(), reader1["SNo"].ToString(), 
                                pdate1, reader1["InvoiceNo"].ToString(), p_date, 
                                string.Format("{0:0,0.00}", reader1["TotalPayment"]), string.Format("{0:0,0.00}", reader1["Paid"]), 
                                string.Format("{0:0,0.00}", reader1["PayWithoutInvoice"]), rslt1, 
                                reader1["Comments"].ToString());
                        }
                    }
                    reader1.Close(); reader1.Dispose();
                }// END 

                // One client with every status, canceled receipts included.
                if (ClientsNamecomboBox.SelectedIndex != 0 && CanceledDoccheckBox.Checked == true && OnlyCanceledcheckBox.Checked == false) //------------------------------
                {
                    qur1 = "SELECT * FROM ClientsRecieptInfo WHERE ClientCode = ? AND RecieptDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND RecieptDate<=#" + todate.ToString("MM/dd/yy") + "#";
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    cmd1.Connection = conn1;
                    cmd1.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(clcd1));
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    int serialno = 0;
                    while (reader1.Read())
                    {
                        string qur2 = "SELECT * FROM QuoteClientDetails WHERE ClientCode=?";
                        OleDbCommand cmd2 = new OleDbCommand(qur2, conn1);
                        cmd2.Connection = conn1;
                        cmd2.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(clcd1));
                        OleDbDataReader reader2 = cmd2.ExecuteReader();
                        serialno = serialno + 1;
                        string ddt1 = null;
                        ddt1 = reader1["RecieptDate"].ToString();
                        DateTime sdt = Convert.ToDateTime(ddt1);
                        string pdate1 = sdt.ToString(DateString);
                        string rslt1 = "";
                        string cnd1 = reader1["Status"].ToString();
                        if (cnd1 == "2") { rslt1 = "Canceled"; } else { rslt1 = "Paid"; }
                        tot1 = tot1 + Convert.ToDouble(reader1["TotalPayment"]);
                        string paidamt = reader1["Paid"].ToString();
                        paidamt = MyFunctions.Conc_Val_Str(paidamt);
                        totpaid = totpaid + Convert.ToDouble(paidamt);
                        totwtinv = totwtinv + Convert.ToDouble(reader1["PayWithoutInvoice"]);
                        string p_date = "";
                        string getp_mode = "";
                        ArrayList p_modess = new ArrayList();
                        int p_mcount = 0;
                        int p_s = 0;
                        string qur3 = "SELECT PaymentOption FROM PaymentDetails WHERE SNo=?";
                        OleDbCommand cmd3 = new OleDbCommand(qur3, conn1);
                        cmd3.Connection = conn1;
                        cmd3.Parameters.AddWithValue("@SNo", reader1["SNo"].ToString());
                        OleDbDataReader reader3 = cmd3.ExecuteReader();
                        while (reader3.Read())
                        {
                            // Here the payment option text is taken as read and then deduplicated
                            // the same way as in the other branches.
                            getp_mode = reader3["PaymentOption"].ToString();

                            if (p_mcount != 0)
                            {
                                for (int i = 0; i < p_modess.Count; i++)
                                {
                                    if (p_modess[i].ToString() == getp_mode)
                                    {
                                        p_s = 1;
                                    }
                                }
                            }
                            p_mcount++;
                            if (p_s == 0) { p_modess.Add(getp_mode); }
                            else { p_s = 0; }
                        }
                        for (int i = 0; i < p_modess.Count; i++)
                        {
                            if (i == 0) { p_date = p_modess[i].ToString(); }
                            else { p_date = p_date + ", " + p_modess[i].ToString(); }
                        }
                        p_modess.Clear();
                        if (reader2.Read())
                        {
                            this.RecieptReportdataGridView.Rows.Add(serialno, Convert.ToInt32(reader1["ClientCode"]), reader1["ClientName"].ToString(), reader1["Company"].ToString(), reader1["Address"].ToString(),
                                reader2["BillEmail"].ToString(), reader1["Phone"].ToString(),
                                reader2["BillMobile"].ToString(), reader2["BillFax"].ToString(), reader1["SNo"].ToString(), pdate1,
                                reader1["InvoiceNo"].ToString(), p_date, string.Format("{0:0,0.00}", reader1["TotalPayment"]), string.Format("{0:0,0.00}", reader1["Paid"]), string.Format("{0:0,0.00}", reader1["PayWithoutInvoice"]), rslt1, 
                                reader1["Comments"].ToString());
                        }
                    }
                    reader1.Close(); reader1.Dispose();
                }// END 
                // One client, canceled receipts only.
                if (ClientsNamecomboBox.SelectedIndex != 0 && CanceledDoccheckBox.Checked == false && OnlyCanceledcheckBox.Checked == true) //----------------------------
                {
                    qur1 = "SELECT * FROM ClientsRecieptInfo WHERE ClientCode = ? AND RecieptDate>=#" + fromdate.ToString("MM/dd/yy") + "# AND RecieptDate<=#" + todate.ToString("MM/dd/yy") + "# AND Status=2";
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    cmd1.Connection = conn1;
                    cmd1.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(clcd1));
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    int serialno = 0;
                    while (reader1.Read())
                    {
                        string qur2 = "SELECT * FROM QuoteClientDetails WHERE ClientCode=?";
                        OleDbCommand cmd2 = new OleDbCommand(qur2, conn1);
                        cmd2.Connection = conn1;
                        cmd2.Parameters.AddWithValue("@ClientCode", Convert.ToInt32(clcd1));
                        OleDbDataReader reader2 = cmd2.ExecuteReader();
                        serialno = serialno + 1;
                        string ddt1 = null;
                        ddt1 = reader1["RecieptDate"].ToString();
                        DateTime sdt = Convert.ToDateTime(ddt1);
                        string pdate1 = sdt.ToString(DateString);
                        string rslt1 = "";
                        string cnd1 = reader1["Status"].ToString();
                        if (cnd1 == "2") { rslt1 = "Canceled"; } else { rslt1 = "Paid"; }
                        tot1 = tot1 + Convert.ToDouble(reader1["TotalPayment"]);
                        string paidamt = reader1["Paid"].ToString();
                        paidamt = MyFunctions.Conc_Val_Str(paidamt);
                        totpaid = totpaid + Convert.ToDouble(paidamt);
                        totwtinv = totwtinv + Convert.ToDouble(reader1["PayWithoutInvoice"]);
                        string p_date = "";
                        string getp_mode = "";
                        ArrayList p_modess = new ArrayList();
                        int p_mcount = 0;
                        int p_s = 0;
                        string qur3 = "SELECT PaymentOption FROM PaymentDetails WHERE SNo=?";
                        OleDbCommand cmd3 = new OleDbCommand(qur3, conn1);
                        cmd3.Connection = conn1;
                        cmd3.Parameters.AddWithValue("@SNo", reader1["SNo"].ToString());
                        OleDbDataReader reader3 = cmd3.ExecuteReader();
                        while (reader3.Read())
                        {
                            if (reader3["PaymentOption"].ToString() == "Cheque") { getp_mode = "Cheque"; }
                            else { getp_mode = reader3["PaymentOption"].ToString(); }
                            if (p_mcount != 0)
                            {
                                for (int i = 0; i < p_modess.Count; i++)
                                {
                                    if (p_modess[i].ToString() == getp_mode)
                                    {
                                        p_s = 1;
                                    }
                                }
                            }
                            p_mcount++;
                            if (p_s == 0) { p_modess.Add(getp_mode); }
                            else { p_s = 0; }
                        }
                        for (int i = 0; i < p_modess.Count; i++)
                        {
                            if (i == 0) { p_date = p_modess[i].ToString(); }
                            else { p_date = p_date + ", " + p_modess[i].ToString(); }
                        }
                        p_modess.Clear();
                        if (reader2.Read())
                        {
                            this.RecieptReportdataGridView.Rows.Add(serialno, Convert.ToInt32(reader1["ClientCode"]),
                                reader1["ClientName"].ToString(), reader1["Company"].ToString(),
                                reader1["Address"].ToString(),reader2["BillEmail"].ToString(), reader1["Phone"].ToString(),
                                reader2["BillMobile"].ToString(), reader2["BillFax"].ToString(),
                                reader1["SNo"].ToString(), pdate1, reader1["InvoiceNo"].ToString(), p_date,
                                string.Format("{0:0,0.00}", reader1["TotalPayment"]), string.Format("{0:0,0.00}", reader1["Paid"]),
                                string.Format("{0:0,0.00}", reader1["PayWithoutInvoice"]), rslt1, reader1["Comments"].ToString());
                        }
                    }
                    reader1.Close(); reader1.Dispose();
                }// END 
                // Each branch has closed its own reader; the shared connection is closed once all
                // of them are done.
                conn1.Close(); conn1.Dispose();
                // With rows found, the Print, Excel and mail icons switch to their normal images
                // and all row-based actions are enabled; the totals are written with the same
                // "0,0.00" format as the grid.
                if (RecieptReportdataGridView.Rows.Count > 0)
                {
                    Printbutton.Image = TaldeVio.Properties.Resources.print_n;
                    Excelbutton.Image = TaldeVio.Properties.Resources.excel_n;

                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;

                    Displaydocbutton.Enabled = true; button_Find.Enabled = true; Printbutton.Enabled = true; Excelbutton.Enabled = true;
                    pictureBox_MAIL.Enabled = true;
                    TotaltextBox.Text = string.Format("{0:0,0.00}", totpaid);
                    SumWithoutInvtextBox.Text = string.Format("{0:0,0.00}", totwtinv);
                    // The currency symbol is fetched only when there is something to show.
                    CurrencySymbol();
                }//END count
                else
                {
                    // With no rows, the actions are disabled with their greyed images so they
                    // cannot act on an empty grid.
                    Printbutton.Image = TaldeVio.Properties.Resources.print_d;
                    Excelbutton.Image = TaldeVio.Properties.Resources.excel_d;
                    pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_d;
                    Displaydocbutton.Enabled = false; button_Find.Enabled = false; Printbutton.Enabled = false; Excelbutton.Enabled = false;
                    pictureBox_MAIL.Enabled = false;
                    MessageBox.Show("No record found.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // A failure part way through leaves the rows already added in the grid and just
                // shows the message.
                MessageBox.Show(ex.Message);
            }
        }// END display report

        /// <summary>
        /// Fetches the company currency symbol and writes it to both currency boxes, so the
        /// advance-payment total shows the same symbol.
        /// </summary>
        public void CurrencySymbol()
        {
            try
            {
                string str = MyFunctions.Get_Comp_Currency_Symbol_Details();
                CurrencytextBox.Text = str;
                CurrencytextBox1.Text = str;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }//END Currency Symbol

        /// <summary>
        /// Handler of the hidden Display Report button; it does the same as the visible one and
        /// runs the date-filtered report.
        /// </summary>
        private void DisplayReportbutton_Click(object sender, EventArgs e)
        {
            try
            {
                DisplyReptbutton.Enabled = false;
                DisplayReport();
                DisplyReptbutton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs the filtered report; the button stays disabled during the run and is enabled again
        /// afterwards because DisplayReport catches its own errors.
        /// </summary>
        private void DisplyReptbutton_Click(object sender, EventArgs e)
        {
            try
            {
                DisplyReptbutton.Enabled = false;
                DisplayReport();
                DisplyReptbutton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the receipt viewer for the selected row, reading the receipt number from column 9.
        /// With no selected row SelectedRows[0] throws and the message is shown.
        /// </summary>
        private void Displaydocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.RecieptReportdataGridView.SelectedRows[0].Cells[9].Value.ToString() != "")
                {
                    SearchReciept widget = new SearchReciept();
                    widget.TopLevel = false;
                    // The viewer is not top level; it is added to the first control of this form's
                    // parent, so this form must be hosted inside a parent control.
                    this.Parent.Controls[0].Controls.Add(widget);
                    // RecieptNumber is set before Show, so the viewer already has it when it is
                    // displayed.
                    widget.RecieptNumber = this.RecieptReportdataGridView.SelectedRows[0].Cells[9].Value.ToString();
                    widget.WindowState = FormWindowState.Maximized;
                    widget.Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same steps as Displaydocbutton_Click, but any error is silently ignored.
        /// </summary>
        private void RecieptReportdataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.RecieptReportdataGridView.SelectedRows[0].Cells[9].Value.ToString() != "")
                {
                    SearchReciept widget = new SearchReciept();
                    widget.TopLevel = false;
                    this.Parent.Controls[0].Controls.Add(widget);
                    widget.RecieptNumber = this.RecieptReportdataGridView.SelectedRows[0].Cells[9].Value.ToString();
                    widget.WindowState = FormWindowState.Maximized;
                    widget.Show();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the form; Closelabel_Click below does the same from the title bar label.
        /// </summary>
        private void Closebutton_Click(object sender, EventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closelabel_Click(object sender, EventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Prints the grid with a "From: ... To: ..." line built from the pickers' display text.
        /// The second total is sent only while the advance-payment box is visible and is otherwise
        /// an empty string.
        /// </summary>
        private void Printbutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                string Data = "From: " + FromdateTimePicker.Text + "  To: " + TodateTimePicker.Text;
                String Title = "Grand Total\n(Paid Amount)";
                String TotalValue = "";
                String Title2 = "Grand Total\n(Advance Payment)";
                String TotalValue2 = "";
                TotalValue = TotaltextBox.Text;
                if (SumWithoutInvtextBox.Visible)
                {
                    TotalValue2 = SumWithoutInvtextBox.Text;
                }
                String Summary_Of_Data = "Receipt Report";
                MyFunctions.Print_Data_Grid_With_Date_And_Tot(ref RecieptReportdataGridView, Summary_Of_Data, Data, Title, TotalValue, Title2, TotalValue2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exports the grid to Excel together with the paid total and its label and currency, the
        /// advance-payment flag, label and sum, and the final flag false; the mail handler makes
        /// the same call with true.
        /// </summary>
        private void Excelbutton_Click(object sender, EventArgs e)
        {
            try
            {

                string str = "Reciept Report";
                MyFunctions.Export_Excel_List(ref RecieptReportdataGridView, str, true, label5.Text, CurrencytextBox.Text, TotaltextBox.Text, 15, AdvancePaycheckBox.Checked, AdvancePaylabel.Text, SumWithoutInvtextBox.Text, false);
            }
            catch (Exception exc)
            {
                // Only this one exact exception message is replaced by the install-Excel notice;
                // every other error text is shown as it is.
                if (exc.Message == ("Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154."))
                {
                    MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        private void Calculatorbutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.Open_CalC();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the help page for this report; errors are ignored.
        /// </summary>
        private void Helpbutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.show_help_file("s-ireceipt-report.htm");

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Pressed and released images for the icon buttons: MouseDown shows the "_p" image and
        /// MouseUp restores the "_n" one, and the same pattern follows for Print, Calc and Help.
        /// </summary>
        private void Excelbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Excelbutton.Image = TaldeVio.Properties.Resources.excel_p;
            }
            catch (Exception ex)
            {
            }
        }

        private void Excelbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Excelbutton.Image = TaldeVio.Properties.Resources.excel_n;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The pressed image is swapped in on mouse down; the normal image on mouse up comes from
        /// the handler below.
        /// </summary>
        private void Printbutton_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = TaldeVio.Properties.Resources.print_p;
            }
            catch (Exception ex)
            {
            }
        }

        private void Printbutton_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Printbutton.Image = TaldeVio.Properties.Resources.print_n;
            }
            catch (Exception ex)
            {
            }
        }

        private void CalcpictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_p;
            }
            catch (Exception ex)
            {
            }
        }

        private void CalcpictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_n;
            }
            catch (Exception ex)
            {
            }
        }

        private void HelppictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = TaldeVio.Properties.Resources.help_p;
            }
            catch (Exception ex)
            {
            }
        }

        private void HelppictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                HelppictureBox.Image = TaldeVio.Properties.Resources.help_n;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Click fires after Checked has already toggled, so a newly checked include-canceled box
        /// clears the only-canceled box and the two never end up checked together.
        /// </summary>
        private void CanceledDoccheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (CanceledDoccheckBox.Checked)
                {
                    OnlyCanceledcheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Mirror of the handler above: checking only-canceled clears include-canceled. Unchecking
        /// either leaves the other unchanged, which selects the active-only branches.
        /// </summary>
        private void OnlyCanceledcheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnlyCanceledcheckBox.Checked)
                {
                    CanceledDoccheckBox.Checked = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Keeps From no later than To. For example, if From is moved past To it is set back to
        /// To's value. Assigning From.Value fires this handler again, which repeats the same
        /// harmless steps.
        /// </summary>
        private void FromdateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                FromdateTimePicker.MaxDate = TodateTimePicker.Value;
                if (FromdateTimePicker.Value > TodateTimePicker.Value)
                {
                    FromdateTimePicker.Value = TodateTimePicker.Value;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Moving To earlier also moves the From limit, and From is pulled back to To when it would
        /// otherwise be later.
        /// </summary>
        private void TodateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                FromdateTimePicker.MaxDate = TodateTimePicker.Value;
                if (FromdateTimePicker.Value > TodateTimePicker.Value)
                {
                    FromdateTimePicker.Value = TodateTimePicker.Value;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void RecieptReport_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Checking the box shows the advance-payment total and recomputes it from the grid's
        /// SumWithoutInv cells, which hold formatted text. For example "1,000.00" and "250.50" sum
        /// to 1,250.50, and the sum is shown with the same format. Unchecking only hides the
        /// controls. A cell that fails to convert is ignored silently, leaving the earlier text.
        /// </summary>
        private void AdvancePaycheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (AdvancePaycheckBox.Checked)
                {
                    AdvancePaylabel.Visible = true;
                    CurrencytextBox1.Visible = true;
                    SumWithoutInvtextBox.Visible = true;
                    if (RecieptReportdataGridView.Rows.Count > 0)
                    {
                        Double c = 0.0;
                        for (int N = 0; N < RecieptReportdataGridView.Rows.Count; N++)
                        {
                            c = c + Convert.ToDouble(RecieptReportdataGridView.Rows[N].Cells["SumWithoutInv"].Value);
                        }
                        // The symbol is copied from the paid-total box, so it matches whatever
                        // CurrencySymbol last wrote.
                        CurrencytextBox1.Text = CurrencytextBox.Text;
                        SumWithoutInvtextBox.Text = string.Format("{0:0,0.00}", c);
                    }
                }
                else
                {
                    AdvancePaylabel.Visible = false;
                    CurrencytextBox1.Visible = false;
                    SumWithoutInvtextBox.Visible = false;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same Excel export as Excelbutton_Click with the final flag true, which the mail icon
        /// uses; it handles Excel being missing the same way.
        /// </summary>
        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            try
            {

                string str = "Reciept Report";
                MyFunctions.Export_Excel_List(ref RecieptReportdataGridView, str, true, label5.Text, CurrencytextBox.Text, TotaltextBox.Text, 15, AdvancePaycheckBox.Checked, AdvancePaylabel.Text, SumWithoutInvtextBox.Text,true);
            }
            catch (Exception exc)
            {
                if (exc.Message == ("Retrieving the COM class factory for component with CLSID {00024500-0000-0000-C000-000000000046} failed due to the following error: 80040154."))
                {
                    MessageBox.Show("Microsoft Excel must be installed to use this feature.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }
        /// <summary>
        /// Opens the find box over the grid; this handler has no catch, so errors go to the caller.
        /// </summary>
        private void button_Find_Click(object sender, EventArgs e)
        {
            MyFunctions.Open_Find_Box(ref RecieptReportdataGridView);
        }
        private void RecieptReportdataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// A double click on any cell, or on a header, opens the currently selected row just like
        /// the Display Record button.
        /// </summary>
        private void RecieptReportdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Displaydocbutton_Click(sender, e);
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
