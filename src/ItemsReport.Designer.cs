using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class ItemsReport
    {
        private IContainer components = null;
        public string connectionString = "";
        public string DateString;

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private DateTimePicker FromdateTimePicker;
        private DateTimePicker TodateTimePicker;
        private ComboBox ItemNamecomboBox;
        private CheckedListBox checkedListBox;
        private CheckBox SelectAllcheckBox;
        private DataGridView ItemSelectionDataGridView;
        private TextBox SoldtextBox;
        private TextBox PurchasedtextBox;
        private Button DisplyReptbutton;
        private Button button_Find;
        private Button Closebutton;
        private PictureBox pictureBox_MAIL;
        private PictureBox Excelbutton;
        private PictureBox Printbutton;
        private PictureBox CalcpictureBox;
        private PictureBox HelppictureBox;

        public ItemsReport()
        {
            InitializeComponent();
        }

        public void DateFormatMethod()
        {
            try
            {
                MyFunctions.DateFormatMethod();
                DateString = MyFunctions.DateString;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ItemsReport_Load(object sender, EventArgs e)
        {
            try
            {
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                MyFunctions.set_english_culture();
                DateFormatMethod();
                DateTime datetime1 = System.DateTime.Now.AddDays(-30);
                string frdate1 = datetime1.ToString(DateString);
                FromdateTimePicker.Format = DateTimePickerFormat.Custom;
                FromdateTimePicker.CustomFormat = DateString;
                FromdateTimePicker.Value = DateTime.ParseExact(frdate1, DateString, null);
                FromdateTimePicker.MaxDate = System.DateTime.Now.Date;
                TodateTimePicker.Format = DateTimePickerFormat.Custom;
                TodateTimePicker.CustomFormat = DateString;
                ItemNamecomboBox.SelectedIndex = 0;

                string qur1 = "SELECT ItemName FROM ItemDetails";
                OleDbConnection conn1 = new OleDbConnection(connectionString);
                conn1.Open();
                OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                OleDbDataReader reader1 = cmd1.ExecuteReader();
                while (reader1.Read())
                {
                    ItemNamecomboBox.Items.Add(reader1["ItemName"].ToString());
                }
                reader1.Close(); reader1.Dispose();
                conn1.Close(); conn1.Dispose();
                // All three statuses start checked, so the first run lists everything.
                SelectAllcheckBox_Click(sender, e);
                DisplayReport(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.FromdateTimePicker = new DateTimePicker();
            this.TodateTimePicker = new DateTimePicker();
            this.ItemNamecomboBox = new ComboBox();
            this.checkedListBox = new CheckedListBox();
            this.SelectAllcheckBox = new CheckBox();
            this.ItemSelectionDataGridView = new DataGridView();
            this.SoldtextBox = new TextBox();
            this.PurchasedtextBox = new TextBox();
            this.DisplyReptbutton = new Button();
            this.button_Find = new Button();
            this.Closebutton = new Button();
            this.pictureBox_MAIL = new PictureBox();
            this.Excelbutton = new PictureBox();
            this.Printbutton = new PictureBox();
            this.CalcpictureBox = new PictureBox();
            this.HelppictureBox = new PictureBox();

            this.label1.Text = "From:";
            this.label2.Text = "To:";
            this.label3.Text = "Item:";
            this.label4.Text = "Quantity Sold:";
            this.label5.Text = "Quantity Purchased:";
            foreach (Label l in new Label[] { label1, label2, label3, label4, label5 })
            {
                l.AutoSize = true;
                l.Margin = new Padding(8, 7, 3, 0);
            }
            this.FromdateTimePicker.Width = 110;
            this.FromdateTimePicker.ValueChanged += new EventHandler(this.FromdateTimePicker_ValueChanged);
            this.TodateTimePicker.Width = 110;
            this.TodateTimePicker.ValueChanged += new EventHandler(this.TodateTimePicker_ValueChanged);
            this.ItemNamecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ItemNamecomboBox.Width = 250;
            this.ItemNamecomboBox.Items.AddRange(new object[] { "All Items" });
            this.checkedListBox.Size = new Size(130, 50);
            this.checkedListBox.Items.AddRange(new object[] { "Sold", "Purchased", "Returned" });
            this.checkedListBox.Click += new EventHandler(this.checkedListBox_Click);
            this.checkedListBox.MouseDoubleClick += new MouseEventHandler(this.checkedListBox_MouseDoubleClick);
            this.checkedListBox.SelectedIndexChanged += new EventHandler(this.checkedListBox_SelectedIndexChanged);
            this.SelectAllcheckBox.Text = "Select All";
            this.SelectAllcheckBox.Checked = true;
            this.SelectAllcheckBox.Click += new EventHandler(this.SelectAllcheckBox_Click);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { label1, FromdateTimePicker, label2, TodateTimePicker,
                label3, ItemNamecomboBox, checkedListBox, SelectAllcheckBox });

            this.ItemSelectionDataGridView.Dock = DockStyle.Fill;
            this.ItemSelectionDataGridView.AllowUserToAddRows = false;
            this.ItemSelectionDataGridView.AllowUserToDeleteRows = false;
            this.ItemSelectionDataGridView.ReadOnly = true;
            this.ItemSelectionDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ItemSelectionDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemSelectionDataGridView.Columns.Add("SNo", "S.No.");
            this.ItemSelectionDataGridView.Columns.Add("ItemName", "Item");
            this.ItemSelectionDataGridView.Columns.Add("Date", "Date");
            this.ItemSelectionDataGridView.Columns.Add("QuantitySold", "Quantity Sold");
            this.ItemSelectionDataGridView.Columns.Add("QuantityPurchased", "Quantity Purchased");
            this.ItemSelectionDataGridView.Columns.Add("Document", "Document");
            this.ItemSelectionDataGridView.Columns.Add("Status", "Status");

            this.SoldtextBox.ReadOnly = true;
            this.PurchasedtextBox.ReadOnly = true;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.Controls.AddRange(new Control[] { label4, SoldtextBox, label5, PurchasedtextBox });

            this.DisplyReptbutton.Text = "Display Report";
            this.DisplyReptbutton.Dock = DockStyle.Fill;
            this.DisplyReptbutton.Click += new EventHandler(this.DisplyReptbutton_Click);
            this.button_Find.Text = "Find";
            this.button_Find.Dock = DockStyle.Fill;
            this.button_Find.Click += new EventHandler(this.button_Find_Click);
            this.Closebutton.Text = "Close";
            this.Closebutton.Dock = DockStyle.Fill;
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            foreach (PictureBox p in new PictureBox[] { pictureBox_MAIL, Excelbutton, Printbutton, CalcpictureBox, HelppictureBox })
            {
                p.Dock = DockStyle.Fill;
                p.BorderStyle = BorderStyle.FixedSingle;
                p.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            this.pictureBox_MAIL.Image = Properties.Resources.mail;
            this.pictureBox_MAIL.Click += new EventHandler(this.pictureBox_MAIL_Click);
            this.pictureBox_MAIL.MouseDown += new MouseEventHandler(this.pictureBox_MAIL_MouseDown);
            this.pictureBox_MAIL.MouseUp += new MouseEventHandler(this.pictureBox_MAIL_MouseUp);
            this.Excelbutton.Image = Properties.Resources.excel_n;
            this.Excelbutton.Click += new EventHandler(this.Excelbutton_Click);
            this.Excelbutton.MouseDown += new MouseEventHandler(this.Excelbutton_MouseDown);
            this.Excelbutton.MouseUp += new MouseEventHandler(this.Excelbutton_MouseUp);
            this.Printbutton.Image = Properties.Resources.print_n;
            this.Printbutton.Click += new EventHandler(this.Printbutton_Click);
            this.Printbutton.MouseDown += new MouseEventHandler(this.Printbutton_MouseDown);
            this.Printbutton.MouseUp += new MouseEventHandler(this.Printbutton_MouseUp);
            this.CalcpictureBox.Image = Properties.Resources.calc_n;
            this.CalcpictureBox.Click += new EventHandler(this.CalcpictureBox_Click);
            this.CalcpictureBox.MouseDown += new MouseEventHandler(this.CalcpictureBox_MouseDown);
            this.CalcpictureBox.MouseUp += new MouseEventHandler(this.CalcpictureBox_MouseUp);
            this.HelppictureBox.Image = Properties.Resources.help_n;
            this.HelppictureBox.Click += new EventHandler(this.HelppictureBox_Click);
            this.HelppictureBox.MouseDown += new MouseEventHandler(this.HelppictureBox_MouseDown);
            this.HelppictureBox.MouseUp += new MouseEventHandler(this.HelppictureBox_MouseUp);

            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Margin = new Padding(0);
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnCount = 9;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int i = 0; i < 5; i++)
            {
                this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            }
            this.tableLayoutPanel4.Controls.Add(this.DisplyReptbutton, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_Find, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.Closebutton, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.pictureBox_MAIL, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.Excelbutton, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.Printbutton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.CalcpictureBox, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.HelppictureBox, 8, 0);
            this.tableLayoutPanel4.Paint += new PaintEventHandler(this.tableLayoutPanel4_Paint);

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new Padding(6);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ItemSelectionDataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 3);

            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ItemsReport";
            this.Text = "Item Report";
            this.Load += new EventHandler(this.ItemsReport_Load);
        }
    }
}
