/*
 * Builds a shared list-report page whose subclasses set the table, date and party columns and
 * totals, and add grid columns through Column or Document_Columns in their constructors. Load
 * reads those settings to label and hide controls and to fill the client or vendor picker.
 * DisplayReport builds an OleDb query from the date range, the cancelled tick-boxes and the chosen
 * party, converts each value by its column Kind and sums the total columns. Print, Excel, mail,
 * Find and Display Record act on the filled grid and are enabled only when it has rows, and
 * Display Record hands the DocNo cell to the overridable Open_Document.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// The page that the list reports of the Reports menu share (quotes, delivery orders, invoices,
    /// deposits, purchase orders, purchase deliveries, purchase invoices, vendor payments). It runs
    /// like RecieptReport: a date range, a client or vendor, the cancelled tick-boxes, a grid of the
    /// documents with their totals, Print, Excel, mail, Find and Display Record. Each report sets
    /// its table and columns in its constructor and opens its viewer in Open_Document.
    /// </summary>
    public class ListReport : Form
    {
        /// <summary>
        /// Stays empty until Load sets it, and DisplayReport opens every connection with it.
        /// </summary>
        public string connectionString = "";
        /// <summary>
        /// The date format taken from MyFunctions in Load, used both as the pickers' custom format
        /// and to format each Date cell.
        /// </summary>
        public string DateString;

        // What each report sets in its constructor.
        protected string Title = "";
        /// <summary>
        /// Joined straight into both queries as the table name; only the latest-ten query wraps it
        /// in brackets.
        /// </summary>
        protected string Table = "";
        /// <summary>
        /// Filtered by the date range in DisplayReport, and shown as the Date column by
        /// Document_Columns.
        /// </summary>
        protected string DateColumn = "QuoteDate";
        // The client or vendor column of Table; "" when the report has no client or vendor.
        protected string PartyColumn = "ClientCode";
        /// <summary>
        /// Switches the picker label, the picker query (VendorDetails or QuoteClientDetails) and
        /// the Document_Columns headers, so it must be set before Document_Columns is called.
        /// </summary>
        protected bool Vendors;
        /// <summary>
        /// Only hides the Display Record button; a double-click on the grid still calls
        /// Open_Document, which does nothing unless overridden.
        /// </summary>
        protected bool HasViewer = true;
        // The amount columns summed into the one or two totals; Total2Column "" shows one total.
        protected string Total1Column = "TotalPayment", Total1Title = "Grand Total";
        protected string Total2Column = "", Total2Title = "";
        // The Status text of a row whose Status is not 2 (Canceled).
        protected string OpenStatus = "";

        /// <summary>
        /// Chooses both the cell alignment in Column and the value conversion in DisplayReport.
        /// </summary>
        protected enum Kind { Text, Code, DocNo, Date, Amount, Status }
        /// <summary>
        /// The query column behind each grid column after S.No., in order, so Sources[i] fills grid
        /// column i + 1; Export also looks up the first total's position here.
        /// </summary>
        private List<string> Sources = new List<string>();
        /// <summary>
        /// Kept the same length as Sources, because Column is the only place that adds to either.
        /// </summary>
        private List<Kind> Kinds = new List<Kind>();

        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label label1;
        private Label Closelabel;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private DateTimePicker FromdateTimePicker;
        private DateTimePicker TodateTimePicker;
        private ComboBox NamecomboBox;
        private CheckBox CanceledDoccheckBox;
        private CheckBox OnlyCanceledcheckBox;
        private DataGridView ReportdataGridView;
        private TextBox CurrencytextBox;
        private TextBox TotaltextBox;
        private TextBox CurrencytextBox1;
        private TextBox Total2textBox;
        private Button DisplyReptbutton;
        private Button Displaydocbutton;
        private Button button_Find;
        private Button Closebutton;
        private PictureBox pictureBox_MAIL;
        private PictureBox Excelbutton;
        private PictureBox Printbutton;

        /// <summary>
        /// A subclass constructor runs after this one, so its Column calls find the grid already
        /// holding S.No.
        /// </summary>
        public ListReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stacks the title row, filter row, grid, totals row and button row in tableLayoutPanel1,
        /// with the grid taking the remaining height. Display Record, Find and the three picture
        /// buttons start disabled until DisplayReport finds rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.flowLayoutPanel5 = new FlowLayoutPanel();
            this.label1 = new Label();
            this.Closelabel = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.FromdateTimePicker = new DateTimePicker();
            this.TodateTimePicker = new DateTimePicker();
            this.NamecomboBox = new ComboBox();
            this.CanceledDoccheckBox = new CheckBox();
            this.OnlyCanceledcheckBox = new CheckBox();
            this.ReportdataGridView = new DataGridView();
            this.CurrencytextBox = new TextBox();
            this.TotaltextBox = new TextBox();
            this.CurrencytextBox1 = new TextBox();
            this.Total2textBox = new TextBox();
            this.DisplyReptbutton = new Button();
            this.Displaydocbutton = new Button();
            this.button_Find = new Button();
            this.Closebutton = new Button();
            this.pictureBox_MAIL = new PictureBox();
            this.Excelbutton = new PictureBox();
            this.Printbutton = new PictureBox();

            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.Closelabel.AutoSize = true;
            this.Closelabel.Cursor = Cursors.Hand;
            this.Closelabel.ForeColor = Color.Red;
            this.Closelabel.Text = "Close";
            this.Closelabel.Click += new EventHandler(this.Closelabel_Click);
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Closelabel, 1, 0);

            this.label2.Text = "From:";
            this.label3.Text = "To:";
            foreach (Label l in new Label[] { label2, label3, label4, label5, label6 })
            {
                l.AutoSize = true;
                l.Margin = new Padding(8, 7, 3, 0);
            }
            this.FromdateTimePicker.Width = 110;
            this.FromdateTimePicker.ValueChanged += new EventHandler(this.FromdateTimePicker_ValueChanged);
            this.TodateTimePicker.Width = 110;
            this.TodateTimePicker.ValueChanged += new EventHandler(this.TodateTimePicker_ValueChanged);
            this.NamecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.NamecomboBox.Width = 250;
            this.CanceledDoccheckBox.AutoSize = true;
            this.CanceledDoccheckBox.Margin = new Padding(8, 5, 3, 0);
            this.CanceledDoccheckBox.Checked = true;
            this.CanceledDoccheckBox.Text = "Including Canceled Records";
            this.CanceledDoccheckBox.Click += new EventHandler(this.CanceledDoccheckBox_Click);
            this.OnlyCanceledcheckBox.AutoSize = true;
            this.OnlyCanceledcheckBox.Margin = new Padding(8, 5, 3, 0);
            this.OnlyCanceledcheckBox.Text = "Only Canceled Records";
            this.OnlyCanceledcheckBox.Click += new EventHandler(this.OnlyCanceledcheckBox_Click);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { label2, FromdateTimePicker, label3, TodateTimePicker,
                label4, NamecomboBox, CanceledDoccheckBox, OnlyCanceledcheckBox });

            this.ReportdataGridView.Dock = DockStyle.Fill;
            this.ReportdataGridView.AllowUserToAddRows = false;
            this.ReportdataGridView.AllowUserToDeleteRows = false;
            this.ReportdataGridView.ReadOnly = true;
            this.ReportdataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ReportdataGridView.Columns.Add("SNo", "S.No.");
            this.ReportdataGridView.Columns[0].Width = 40;
            this.ReportdataGridView.Columns[0].ValueType = typeof(int);
            this.ReportdataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.ReportdataGridView_CellDoubleClick);

            foreach (TextBox t in new TextBox[] { CurrencytextBox, TotaltextBox, CurrencytextBox1, Total2textBox })
            {
                t.ReadOnly = true;
                t.TabStop = false;
                t.TextAlign = HorizontalAlignment.Right;
                t.Width = t == CurrencytextBox || t == CurrencytextBox1 ? 37 : 125;
            }
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Dock = DockStyle.Fill;
            this.flowLayoutPanel4.Controls.AddRange(new Control[] { label5, CurrencytextBox, TotaltextBox, label6, CurrencytextBox1, Total2textBox });

            this.DisplyReptbutton.Text = "Display Report";
            this.DisplyReptbutton.Click += new EventHandler(this.DisplyReptbutton_Click);
            this.Displaydocbutton.Text = "Display Record";
            this.Displaydocbutton.Enabled = false;
            this.Displaydocbutton.Click += new EventHandler(this.Displaydocbutton_Click);
            this.button_Find.Text = "Find";
            this.button_Find.Enabled = false;
            this.button_Find.Click += new EventHandler(this.button_Find_Click);
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            foreach (Button b in new Button[] { DisplyReptbutton, Displaydocbutton, button_Find, Closebutton })
            {
                b.Size = new Size(114, 26);
            }
            foreach (PictureBox p in new PictureBox[] { pictureBox_MAIL, Excelbutton, Printbutton })
            {
                p.Size = new Size(26, 26);
                p.Enabled = false;
                p.Cursor = Cursors.Hand;
                p.BorderStyle = BorderStyle.FixedSingle;
                p.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            this.pictureBox_MAIL.Image = Properties.Resources.mail_d;
            this.pictureBox_MAIL.Click += new EventHandler(this.pictureBox_MAIL_Click);
            this.Excelbutton.Image = Properties.Resources.excel_d;
            this.Excelbutton.Click += new EventHandler(this.Excelbutton_Click);
            this.Printbutton.Image = Properties.Resources.print_d;
            this.Printbutton.Click += new EventHandler(this.Printbutton_Click);
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.Dock = DockStyle.Fill;
            this.flowLayoutPanel5.Controls.AddRange(new Control[] { DisplyReptbutton, Displaydocbutton, button_Find, Closebutton,
                pictureBox_MAIL, Excelbutton, Printbutton });

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new Padding(6);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ReportdataGridView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel5, 0, 4);

            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Load += new EventHandler(this.ListReport_Load);
        }

        /// <summary>
        /// Adds a grid column after S.No.: its header, the column of the query that fills it, and
        /// how the value is shown. The document number column is named "DocNo".
        /// </summary>
        protected void Column(string header, string source, Kind kind, int width)
        {
            // Naming the number column "DocNo" whatever its source lets Displaydocbutton_Click
            // find it by name; Add returns the new column's index.
            int i = ReportdataGridView.Columns.Add(kind == Kind.DocNo ? "DocNo" : source, header);
            DataGridViewColumn c = ReportdataGridView.Columns[i];
            c.Width = width;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (kind == Kind.Code || kind == Kind.DocNo)
            {
                // Int columns match the Convert.ToInt32 values that DisplayReport puts in these
                // cells.
                c.ValueType = typeof(int);
            }
            if (kind == Kind.Amount)
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            else if (kind != Kind.Text)
            {
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Adding to both lists here keeps them aligned with the grid columns.
            Sources.Add(source);
            Kinds.Add(kind);
        }

        /// <summary>
        /// The columns of a sales or purchase document list: the client or vendor, the document
        /// number and dates, the given amounts (header, column pairs), the status and remarks.
        /// </summary>
        protected void Document_Columns(string docHeader, params string[] amounts)
        {
            string party = Vendors ? "Vendor" : "Client";
            // PartyColumn is read at call time, so the constructor must set it first.
            Column(party + " Code", PartyColumn, Kind.Code, 87);
            Column(party + " Name", "Name", Kind.Text, 100);
            Column("Company Name", "Company", Kind.Text, 110);
            // The number comes from the query's SNo column, not from the grid's serial S.No.
            Column(docHeader, "SNo", Kind.DocNo, 90);
            Column("Date", DateColumn, Kind.Date, 80);
            Column("Due Date", "DueDate", Kind.Date, 80);
            // The amounts come in header and source pairs; for example, ("Total", "TotalPayment",
            // "Paid", "PaidAmount") adds two amount columns. An odd count throws at amounts[i +
            // 1].
            for (int i = 0; i < amounts.Length; i += 2)
            {
                Column(amounts[i], amounts[i + 1], Kind.Amount, 100);
            }
            Column("Status", "Status", Kind.Status, 70);
            Column("Remarks", "Comments", Kind.Text, 120);
        }

        /// <summary>Opens the listed document in its viewer; the reports with a viewer override it.</summary>
        protected virtual void Open_Document(string number)
        {
        }

        /// <summary>Shows a viewer inside the panel, as RecieptReport shows SearchReciept.</summary>
        protected void Show_Viewer(Form widget)
        {
            widget.TopLevel = false;
            // Adds the viewer to the first control of this page's parent, so the page must already
            // sit inside a parent.
            this.Parent.Controls[0].Controls.Add(widget);
            widget.WindowState = FormWindowState.Maximized;
            widget.Show();
        }

        private void ListReport_Load(object sender, EventArgs e)
        {
            try
            {
                ConectionString conn = new ConectionString();
                connectionString = conn.ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                DateString = MyFunctions.DateString;
                this.Text = Title;
                label1.Text = Title;
                label5.Text = Total1Title;
                label6.Text = Total2Title;
                // The second total's label and boxes show only when Total2Column is set.
                label6.Visible = CurrencytextBox1.Visible = Total2textBox.Visible = Total2Column != "";
                label4.Text = Vendors ? "Vendor:" : "Client:";
                // With no party column the picker is hidden but still holds the index 0 item, so
                // no party filter is ever added.
                label4.Visible = NamecomboBox.Visible = PartyColumn != "";
                Displaydocbutton.Visible = HasViewer;
                // The From date starts 30 days back. Formatting it and parsing it back keeps only
                // what DateString holds, so with a date-only format the time part is dropped.
                DateTime datetime1 = System.DateTime.Now.AddDays(-30);
                string frdate1 = datetime1.ToString(DateString);
                FromdateTimePicker.Format = DateTimePickerFormat.Custom;
                FromdateTimePicker.CustomFormat = DateString;
                FromdateTimePicker.Value = DateTime.ParseExact(frdate1, DateString, null);
                // Today is only the first limit; ValueChanged later sets MaxDate to the To value.
                FromdateTimePicker.MaxDate = System.DateTime.Now.Date;
                TodateTimePicker.Format = DateTimePickerFormat.Custom;
                // The To picker keeps its default value, the moment it was created.
                TodateTimePicker.CustomFormat = DateString;

                // The code stays first in each item: DisplayReport takes the text before the first
                // space as the code. Index 0 is all clients or vendors.
                NamecomboBox.Items.Add(Vendors ? "All Vendors" : "All Clients");
                NamecomboBox.SelectedIndex = 0;
                if (PartyColumn != "")
                {
                    // Both queries alias their columns to Code and Name, so one loop below reads
                    // either.
                    string qur1 = Vendors ? "SELECT VendorCode AS Code, Name FROM VendorDetails"
                        : "SELECT ClientCode AS Code, BillClientName AS Name FROM QuoteClientDetails";
                    OleDbConnection conn1 = new OleDbConnection(connectionString);
                    conn1.Open();
                    OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                    OleDbDataReader reader1 = cmd1.ExecuteReader();
                    while (reader1.Read())
                    {
                        // The code is padded to seven characters and then followed by "|  " and
                        // the name; code 15 gives "15     |  " and the name, and DisplayReport
                        // reads back the 15.
                        NamecomboBox.Items.Add(reader1["Code"].ToString().PadRight(7) + "|  " + reader1["Name"].ToString());
                    }
                    reader1.Close(); reader1.Dispose();
                    conn1.Close(); conn1.Dispose();
                }
                // The button stays disabled while the first, latest-ten load runs.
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
        /// Fills the grid and the totals with the documents of the range, the chosen client or
        /// vendor and the cancelled tick-boxes. Load passes latest: the ten newest documents.
        /// </summary>
        public void DisplayReport(bool latest = false)
        {
            try
            {
                MyFunctions.set_english_culture();
                ReportdataGridView.Rows.Clear();
                // The ? placeholders are bound by position, so the parameters must be added in
                // this order: From, To, then Code.
                string qur1 = "SELECT * FROM " + Table + " WHERE " + DateColumn + ">=? AND " + DateColumn + "<=?";
                // With neither box ticked, cancelled rows are dropped. With Only ticked, only
                // status 2 is kept. With Including ticked alone, no status filter is added.
                if (CanceledDoccheckBox.Checked == false && OnlyCanceledcheckBox.Checked == false)
                {
                    qur1 += " AND Status<>2";
                }
                if (OnlyCanceledcheckBox.Checked)
                {
                    qur1 += " AND Status=2";
                }
                // Index 0 is the "All" item, so the filter is added only for a real client or
                // vendor.
                if (NamecomboBox.SelectedIndex > 0)
                {
                    qur1 += " AND " + PartyColumn + "=?";
                }
                if (latest)
                {
                    // Replaces the whole query, so the range, status and party filters are ignored
                    // and the ten highest ids are listed; the !latest checks below skip the
                    // parameters to match.
                    qur1 = "SELECT TOP 10 * FROM [" + Table + "] ORDER BY [id] DESC";
                }
                OleDbConnection conn1 = new OleDbConnection(connectionString);
                conn1.Open();
                OleDbCommand cmd1 = new OleDbCommand(qur1, conn1);
                if (!latest)
                {
                    // Only the date parts are passed, so both bounds are midnight of the chosen
                    // days.
                    cmd1.Parameters.AddWithValue("@From", FromdateTimePicker.Value.Date);
                    cmd1.Parameters.AddWithValue("@To", TodateTimePicker.Value.Date);
                }
                if (!latest && NamecomboBox.SelectedIndex > 0)
                {
                    // The code is the text before the first space, so "15     |  Smith" gives 15.
                    cmd1.Parameters.AddWithValue("@Code", Convert.ToInt32(NamecomboBox.SelectedItem.ToString().Split(' ')[0]));
                }
                OleDbDataReader reader1 = cmd1.ExecuteReader();
                double tot1 = 0, tot2 = 0;
                int serialno = 0;
                while (reader1.Read())
                {
                    serialno = serialno + 1;
                    // One slot longer than Sources, because slot 0 holds the serial number.
                    object[] row = new object[Sources.Count + 1];
                    row[0] = serialno;
                    for (int i = 0; i < Sources.Count; i++)
                    {
                        // A null field reads as "", which the Date branch turns into an empty
                        // cell.
                        string value = reader1[Sources[i]].ToString();
                        if (Kinds[i] == Kind.Code || Kinds[i] == Kind.DocNo)
                        {
                            row[i + 1] = Convert.ToInt32(reader1[Sources[i]]);
                        }
                        else if (Kinds[i] == Kind.Date)
                        {
                            row[i + 1] = value == "" ? "" : Convert.ToDateTime(value).ToString(DateString);
                        }
                        else if (Kinds[i] == Kind.Amount)
                        {
                            double amount = Convert.ToDouble(MyFunctions.Conc_Val_Str(value));
                            // Shown with thousands separators and two decimals; for example,
                            // 1234.5 becomes "1,234.50".
                            row[i + 1] = string.Format("{0:#,0.00}", amount);
                            // Only columns whose source equals a total column add to that total.
                            if (Sources[i] == Total1Column) { tot1 = tot1 + amount; }
                            if (Sources[i] == Total2Column) { tot2 = tot2 + amount; }
                        }
                        else if (Kinds[i] == Kind.Status)
                        {
                            // Only "2" counts as cancelled, and any other value, even empty, shows
                            // OpenStatus.
                            row[i + 1] = value == "2" ? "Canceled" : OpenStatus;
                        }
                        else
                        {
                            row[i + 1] = value;
                        }
                    }
                    ReportdataGridView.Rows.Add(row);
                }
                reader1.Close(); reader1.Dispose();
                conn1.Close(); conn1.Dispose();
                // Decides at once the enabled state and the active (_n) or dimmed (_d) icons.
                bool found = ReportdataGridView.Rows.Count > 0;
                Printbutton.Image = found ? Properties.Resources.print_n : Properties.Resources.print_d;
                Excelbutton.Image = found ? Properties.Resources.excel_n : Properties.Resources.excel_d;
                pictureBox_MAIL.Image = found ? Properties.Resources.mail : Properties.Resources.mail_d;
                Displaydocbutton.Enabled = button_Find.Enabled = Printbutton.Enabled = Excelbutton.Enabled = pictureBox_MAIL.Enabled = found;
                // With no rows, both totals read 0.00.
                TotaltextBox.Text = string.Format("{0:#,0.00}", tot1);
                Total2textBox.Text = string.Format("{0:#,0.00}", tot2);
                CurrencytextBox.Text = CurrencytextBox1.Text = MyFunctions.Get_Comp_Currency_Symbol_Details();
                if (!found)
                {
                    MessageBox.Show("No record found.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DisplyReptbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // DisplayReport catches its own errors, so the button is always enabled again.
                DisplyReptbutton.Enabled = false;
                DisplayReport();
                DisplyReptbutton.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Displaydocbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selected row, SelectedRows[0] throws and the catch shows the message.
                if (this.ReportdataGridView.SelectedRows[0].Cells["DocNo"].Value.ToString() != "")
                {
                    // The DocNo cell holds an int, so Open_Document receives its text form.
                    Open_Document(this.ReportdataGridView.SelectedRows[0].Cells["DocNo"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ReportdataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click anywhere acts on the selected row, not on the clicked cell.
            Displaydocbutton_Click(sender, e);
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Closelabel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Printbutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                string Data = "From: " + FromdateTimePicker.Text + "  To: " + TodateTimePicker.Text;
                // The second total is passed as "" when the report has only one.
                MyFunctions.Print_Data_Grid_With_Date_And_Tot(ref ReportdataGridView, Title, Data, Total1Title, TotaltextBox.Text,
                    Total2Title, Total2Column != "" ? Total2textBox.Text : "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Export(bool sendMail)
        {
            try
            {
                // The totals go under the first total's column: 1-based in the sheet, after S.No.
                int column = Sources.IndexOf(Total1Column) + 2;
                // For example, with TotalPayment at index 6 of Sources it goes to sheet column 8;
                // if Total1Column is not listed, IndexOf gives -1 and the column is 1.
                MyFunctions.Export_Excel_List(ref ReportdataGridView, Title, true, label5.Text, CurrencytextBox.Text, TotaltextBox.Text,
                    column, Total2Column != "", label6.Text, Total2textBox.Text, sendMail);
            }
            catch (Exception exc)
            {
                // Only this exact exception message gets the Excel notice; any other is shown as
                // it is.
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

        private void Excelbutton_Click(object sender, EventArgs e)
        {
            Export(false);
        }

        private void pictureBox_MAIL_Click(object sender, EventArgs e)
        {
            Export(true);
        }

        private void button_Find_Click(object sender, EventArgs e)
        {
            MyFunctions.Open_Find_Box(ref ReportdataGridView);
        }

        private void CanceledDoccheckBox_Click(object sender, EventArgs e)
        {
            // The two boxes exclude each other when ticked, but both can be unticked, which drops
            // cancelled rows.
            if (CanceledDoccheckBox.Checked)
            {
                OnlyCanceledcheckBox.Checked = false;
            }
        }

        private void OnlyCanceledcheckBox_Click(object sender, EventArgs e)
        {
            if (OnlyCanceledcheckBox.Checked)
            {
                CanceledDoccheckBox.Checked = false;
            }
        }

        // Both pickers keep From no later than To.
        private void FromdateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Tying From's MaxDate to To keeps the range from inverting, and any error here is
                // ignored.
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

        private void TodateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // A change to To reapplies the same limit and clamp to From.
            FromdateTimePicker_ValueChanged(sender, e);
        }
    }
}
