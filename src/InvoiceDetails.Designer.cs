using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class InvoiceDetails
    {
        private void InvoiceDetails_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                CurrencySymbol();
                DateFormatMethod();
                path = Application.StartupPath;
                DueDateTimePicker.Format = DateTimePickerFormat.Custom;
                DueDateTimePicker.CustomFormat = DateString;
                ShowRecord(InvoiceNum);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads invoice sno of the client InvoiceClientCode: the columns that Updatebutton_Click writes, the status and cancel date,
        /// and the lines. Paid goes in first, because a change of the total recomputes the balance
        /// from it. The rates go in before the lines and the stored amounts last, because
        /// each box's TextChanged recomputes the amounts after it.
        /// </summary>
        private void ShowRecord(string sno)
        {
            OleDbConnection con = new OleDbConnection(connectionString);
            con.Open();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM ClientsInvoiceInfo WHERE ClientCode = ? AND SNo = ?", con);
            cmd.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
            cmd.Parameters.AddWithValue("@SNo", sno);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                PaidtextBox.Text = string.Format("{0:0,0.00}", dr["Paid"]);
                ClientCodeTextBox.Text = dr["ClientCode"].ToString();
                ClientNametextBox.Text = dr["Name"].ToString();
                CompanytextBox.Text = dr["Company"].ToString();
                AddresstextBox.Text = dr["Address"].ToString();
                PhonetextBox.Text = dr["Phone"].ToString();
                SNotextBox.Text = dr["SNo"].ToString();
                dateTimePicker.Text = Convert.ToDateTime(dr["QuoteDate"]).ToString(DateString);
                DueDateTimePicker.Value = Convert.ToDateTime(dr["DueDate"]);
                CommentstextBox.Text = dr["Comments"].ToString();
                int status = Convert.ToInt32(dr["Status"]);
                Statuslabel.Text = status == 2 ? "Canceled" : status == 1 ? "Closed" : "Open";
                CancelDatetextBox.Text = status == 2 ? Convert.ToDateTime(dr["CancelDate"]).ToString(DateString) : "";

                InvoiceDataGridView.Rows.Clear();
                ProductsName.Clear();
                ProductQty.Clear();
                if (dr["StateSaleTaxName"].ToString() != "") StatecheckBox.Text = dr["StateSaleTaxName"].ToString();
                if (dr["CountySaleTaxName"].ToString() != "") CountycheckBox.Text = dr["CountySaleTaxName"].ToString();
                if (dr["CitySaleTaxName"].ToString() != "") CitycheckBox.Text = dr["CitySaleTaxName"].ToString();
                if (dr["TotalSalesTaxName"].ToString() != "") TotalSaleTaxlabel.Text = dr["TotalSalesTaxName"].ToString();
                StatecheckBox.Checked = StateTaxTextBox.Enabled = Convert.ToDouble(dr["StateSalesTaxPercent"]) != 0;
                CountycheckBox.Checked = CountyTaxTextBox.Enabled = Convert.ToDouble(dr["CountySalesTaxPercent"]) != 0;
                CitycheckBox.Checked = CityTaxTextBox.Enabled = Convert.ToDouble(dr["CitySalesTaxPercent"]) != 0;
                DiscountPercenttextBox.Text = string.Format("{0:0.00}", dr["DiscountPercent"]);
                StateTaxTextBox.Text = string.Format("{0:0.00}", dr["StateSalesTaxPercent"]);
                CountyTaxTextBox.Text = string.Format("{0:0.00}", dr["CountySalesTaxPercent"]);
                CityTaxTextBox.Text = string.Format("{0:0.00}", dr["CitySalesTaxPercent"]);
                SaleTaxlabel.Text = string.Format("{0:0.00}", dr["SalesTaxPercent"]);
                ShipChargetextBox.Text = string.Format("{0:0,0.00}", dr["ShippingCharges"]);

                OleDbCommand lines = new OleDbCommand("SELECT * FROM ClientsInvoceItemDetails WHERE ClientCode = ? AND SNo = ?", con);
                lines.Parameters.AddWithValue("@ClientCode", dr["ClientCode"]);
                lines.Parameters.AddWithValue("@SNo", dr["SNo"]);
                OleDbDataReader lr = lines.ExecuteReader();
                while (lr.Read())
                {
                    InvoiceDataGridView.Rows.Add(InvoiceDataGridView.Rows.Count, lr["Details"].ToString(), string.Format("{0:0.00}", lr["Quantity"]),
                        string.Format("{0:0,0.00}", lr["UnitPrice"]), string.Format("{0:0,0.00}", lr["Total"]));
                    // What Updatebutton_Click takes off QtySold before it books the lines again.
                    ProductsName.Add(lr["Details"].ToString());
                    ProductQty.Add(lr["Quantity"].ToString());
                }
                lr.Close();

                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", dr["BeforeDiscount"]);
                DiscounttextBox.Text = string.Format("{0:0,0.00}", dr["Discount"]);
                StateTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["StateSalesTax"]);
                CountyTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["CountySalesTax"]);
                CityTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["CitySalesTax"]);
                SaleTaxRupeeTextBox.Text = string.Format("{0:0,0.00}", dr["SalesTax"]);
                TotalPaymenttextBox.Text = string.Format("{0:0,0.00}", dr["TotalPayment"]);
                BalancetextBox.Text = string.Format("{0:0,0.00}", dr["Balance"]);
            }
            dr.Close();
            con.Close();
            CheckPreviousRecord();
            CheckNextRecord();
        }

        /// <summary>Shows the client's invoice before or after this one, in the order CheckPrevious/NextRecord scan.</summary>
        private void MoveRecord(bool next)
        {
            try
            {
                if ((next ? NextImage : PreviousImage) == 0)
                {
                    OleDbConnection con = new OleDbConnection(connectionString);
                    con.Open();
                    OleDbCommand cmd = new OleDbCommand("SELECT SNo FROM ClientsInvoiceInfo WHERE ClientCode = ?", con);
                    cmd.Parameters.AddWithValue("@ClientCode", InvoiceClientCode);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    string previous = "", found = "";
                    while (dr.Read())
                    {
                        if (dr["SNo"].ToString() == SNotextBox.Text)
                        {
                            found = next ? (dr.Read() ? dr["SNo"].ToString() : "") : previous;
                            break;
                        }
                        previous = dr["SNo"].ToString();
                    }
                    dr.Close();
                    con.Close();
                    if (found != "")
                    {
                        ShowRecord(found);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PreviousPictureBox_Click(object sender, EventArgs e)
        {
            MoveRecord(false);
        }

        private void NextPictureBox_Click(object sender, EventArgs e)
        {
            MoveRecord(true);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.tableLayoutPanel12 = new TableLayoutPanel();
            this.tableLayoutPanel15 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label18 = new Label();
            this.PaidCurrencylabel = new Label();
            this.BalanceCurrencylabel = new Label();
            this.PaidtextBox = new TextBox();
            this.BalancetextBox = new TextBox();
            this.label17 = new Label();
            this.Closelabel = new Label();
            this.Statuslabel = new Label();
            this.CancelDatelabel = new Label();
            this.TotalSaleTaxlabel = new Label();
            this.TotalPaymentlabel = new Label();
            this.Currencylabel = new Label();
            this.ClientCodeLinkLabel = new LinkLabel();
            this.ClientCodeTextBox = new TextBox();
            this.ClientNametextBox = new TextBox();
            this.CompanytextBox = new TextBox();
            this.AddresstextBox = new TextBox();
            this.PhonetextBox = new TextBox();
            this.SNotextBox = new TextBox();
            this.dateTimePicker = new TextBox();
            this.DueDateTimePicker = new DateTimePicker();
            this.CancelDatetextBox = new TextBox();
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
            this.SaleTaxlabel = new TextBox();
            this.SaleTaxRupeeTextBox = new TextBox();
            this.ShipChargetextBox = new TextBox();
            this.TotalPaymenttextBox = new TextBox();
            this.ItemSelectionbutton = new Button();
            this.Removebutton = new Button();
            this.Updatebutton = new Button();
            this.CancelDocbutton = new Button();
            this.Closebutton = new Button();
            this.PreviousPictureBox = new PictureBox();
            this.NextPictureBox = new PictureBox();
            this.Printbutton = new PictureBox();
            this.CalcpictureBox = new PictureBox();
            this.InvoiceDataGridView = new DataGridView();
            this.SNo = new DataGridViewTextBoxColumn();
            this.ItemName = new DataGridViewTextBoxColumn();
            this.Quantity = new DataGridViewTextBoxColumn();
            this.UnitPrice = new DataGridViewTextBoxColumn();
            this.Total = new DataGridViewTextBoxColumn();
            this.SuspendLayout();
            // 
            // captions
            // 
            this.label1.Text = "Invoice Details";
            this.label1.Font = new Font(this.Font, FontStyle.Bold);
            this.Closelabel.Text = "Close";
            this.Closelabel.Cursor = Cursors.Hand;
            this.Closelabel.Click += new EventHandler(this.Closelabel_Click);
            this.ClientCodeLinkLabel.Text = "Client Code";
            this.ClientCodeLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ClientCodeLinkLabel_LinkClicked);
            this.label2.Text = "Name";
            this.label3.Text = "Company";
            this.label4.Text = "Address";
            this.label5.Text = "Phone";
            this.label6.Text = "Date";
            this.label7.Text = "Invoice No.";
            this.label9.Text = "Due Date";
            this.label17.Text = "Status";
            this.Statuslabel.ForeColor = Color.Red;
            this.CancelDatelabel.Text = "Cancellation Date";
            this.label10.Text = "Remarks";
            this.label11.Text = "Total before Discount";
            this.label12.Text = "Discount";
            this.StatecheckBox.Text = "State Sale Tax";
            this.CountycheckBox.Text = "County Sale Tax";
            this.CitycheckBox.Text = "City Sale Tax";
            this.TotalSaleTaxlabel.Text = "Total Sales Tax";
            this.label18.Text = "Shipping Charges";
            this.label14.Text = "Paid";
            this.label15.Text = "Balance";
            this.TotalPaymentlabel.Text = "Total Payment";
            foreach (Control c in new Control[] { label1, Closelabel, ClientCodeLinkLabel, label2, label3, label4, label5, label6, label7, label9,
                label17, Statuslabel, CancelDatelabel, label10, label11, label12, StatecheckBox, CountycheckBox, CitycheckBox, TotalSaleTaxlabel,
                label18, TotalPaymentlabel, Currencylabel, label14, PaidCurrencylabel, label15, BalanceCurrencylabel })
            {
                c.AutoSize = true;
                c.Anchor = AnchorStyles.Left;
            }
            // 
            // fields
            // 
            this.ClientCodeTextBox.ReadOnly = true;
            this.SNotextBox.ReadOnly = true;
            this.dateTimePicker.ReadOnly = true;
            this.CancelDatetextBox.ReadOnly = true;
            this.PhonetextBox.KeyPress += new KeyPressEventHandler(this.PhonetextBox_KeyPress);
            this.CommentstextBox.Multiline = true;
            this.CommentstextBox.Dock = DockStyle.Fill;
            foreach (TextBox t in new TextBox[] { BeforeDiscounttextBox, DiscounttextBox, StateTaxRupeeTextBox, CountyTaxRupeeTextBox,
                CityTaxRupeeTextBox, SaleTaxlabel, SaleTaxRupeeTextBox, TotalPaymenttextBox, PaidtextBox, BalancetextBox })
            {
                t.ReadOnly = true;
            }
            this.BeforeDiscounttextBox.TextChanged += new EventHandler(this.BeforeDiscounttextBox_TextChanged);
            this.DiscountPercenttextBox.TextChanged += new EventHandler(this.DiscountPercenttextBox_TextChanged);
            this.DiscountPercenttextBox.KeyPress += new KeyPressEventHandler(this.DiscountPercenttextBox_KeyPress);
            this.DiscountPercenttextBox.Leave += new EventHandler(this.DiscountPercenttextBox_Leave);
            this.StatecheckBox.Click += new EventHandler(this.StatecheckBox_Click);
            this.CountycheckBox.Click += new EventHandler(this.CountycheckBox_Click);
            this.CitycheckBox.Click += new EventHandler(this.CitycheckBox_Click);
            this.StateTaxTextBox.TextChanged += new EventHandler(this.StateTaxTextBox_TextChanged);
            this.StateTaxTextBox.KeyPress += new KeyPressEventHandler(this.StateTaxTextBox_KeyPress);
            this.StateTaxTextBox.Leave += new EventHandler(this.StateTaxTextBox_Leave);
            this.CountyTaxTextBox.TextChanged += new EventHandler(this.CountyTaxTextBox_TextChanged);
            this.CountyTaxTextBox.KeyPress += new KeyPressEventHandler(this.CountyTaxTextBox_KeyPress);
            this.CountyTaxTextBox.Leave += new EventHandler(this.CountyTaxTextBox_Leave);
            this.CityTaxTextBox.TextChanged += new EventHandler(this.CityTaxTextBox_TextChanged);
            this.CityTaxTextBox.KeyPress += new KeyPressEventHandler(this.CityTaxTextBox_KeyPress);
            this.CityTaxTextBox.Leave += new EventHandler(this.CityTaxTextBox_Leave);
            this.SaleTaxlabel.TextChanged += new EventHandler(this.SaleTaxlabel_TextChanged);
            this.SaleTaxlabel.KeyPress += new KeyPressEventHandler(this.SaleTaxlabel_KeyPress);
            this.SaleTaxlabel.Leave += new EventHandler(this.SaleTaxlabel_Leave);
            this.ShipChargetextBox.TextChanged += new EventHandler(this.ShipChargetextBox_TextChanged);
            this.ShipChargetextBox.KeyPress += new KeyPressEventHandler(this.ShipChargetextBox_KeyPress);
            this.ShipChargetextBox.Leave += new EventHandler(this.ShipChargetextBox_Leave);
            this.TotalPaymenttextBox.TextChanged += new EventHandler(this.TotalPaymenttextBox_TextChanged);
            // 
            // tableLayoutPanel2: title and close
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Closelabel, 1, 0);
            // 
            // tableLayoutPanel4: client and quote fields
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            Control[] fields = { ClientCodeLinkLabel, ClientCodeTextBox, label6, dateTimePicker, label2, ClientNametextBox, label7, SNotextBox,
                label3, CompanytextBox, label9, DueDateTimePicker, label4, AddresstextBox, label17, Statuslabel,
                label5, PhonetextBox, CancelDatelabel, CancelDatetextBox };
            for (int i = 0; i < fields.Length; i++)
            {
                if (i % 2 == 1) fields[i].Dock = DockStyle.Fill;
                this.tableLayoutPanel4.Controls.Add(fields[i], i % 4, i / 4);
            }
            // 
            // tableLayoutPanel9: item buttons
            // 
            this.ItemSelectionbutton.Text = "Select Items";
            this.ItemSelectionbutton.AutoSize = true;
            this.ItemSelectionbutton.Click += new EventHandler(this.ItemSelectionbutton_Click);
            this.Removebutton.Text = "Remove Items";
            this.Removebutton.AutoSize = true;
            this.Removebutton.Click += new EventHandler(this.Removebutton_Click);
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.Controls.Add(this.ItemSelectionbutton, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.Removebutton, 1, 0);
            // 
            // InvoiceDataGridView: S.No, item name, quantity, unit price, total, as the code indexes them
            // 
            this.SNo.HeaderText = "S.No.";
            this.SNo.ReadOnly = true;
            this.SNo.FillWeight = 30F;
            this.ItemName.HeaderText = "Item Name";
            this.ItemName.FillWeight = 200F;
            this.Quantity.HeaderText = "Quantity";
            this.UnitPrice.HeaderText = "Unit Price";
            this.Total.HeaderText = "Total";
            this.Total.ReadOnly = true;
            this.InvoiceDataGridView.Columns.AddRange(new DataGridViewColumn[] { this.SNo, this.ItemName, this.Quantity, this.UnitPrice, this.Total });
            foreach (DataGridViewColumn c in this.InvoiceDataGridView.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                c.CellTemplate = new DataGridViewValueCell();
            }
            this.InvoiceDataGridView.Dock = DockStyle.Fill;
            this.InvoiceDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.InvoiceDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.InvoiceDataGridView.Click += new EventHandler(this.InvoiceDataGridView_Click);
            this.InvoiceDataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.InvoiceDataGridView_CellValueChanged);
            this.InvoiceDataGridView.CurrentCellDirtyStateChanged += new EventHandler(this.InvoiceDataGridView_CurrentCellDirtyStateChanged);
            this.InvoiceDataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.InvoiceDataGridView_RowsRemoved);
            // 
            // tableLayoutPanel11: remarks
            // 
            this.tableLayoutPanel11.Dock = DockStyle.Fill;
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel11.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.CommentstextBox, 0, 1);
            // 
            // tableLayoutPanel12: rates and amounts
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel12.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            Control[] amounts = { label11, null, BeforeDiscounttextBox, label12, DiscountPercenttextBox, DiscounttextBox,
                StatecheckBox, StateTaxTextBox, StateTaxRupeeTextBox, CountycheckBox, CountyTaxTextBox, CountyTaxRupeeTextBox,
                CitycheckBox, CityTaxTextBox, CityTaxRupeeTextBox, TotalSaleTaxlabel, SaleTaxlabel, SaleTaxRupeeTextBox,
                label18, null, ShipChargetextBox, TotalPaymentlabel, Currencylabel, TotalPaymenttextBox,
                label14, PaidCurrencylabel, PaidtextBox, label15, BalanceCurrencylabel, BalancetextBox };
            for (int i = 0; i < amounts.Length; i++)
            {
                if (amounts[i] == null) continue;
                if (amounts[i] is TextBox) amounts[i].Dock = DockStyle.Fill;
                this.tableLayoutPanel12.Controls.Add(amounts[i], i % 3, i / 3);
            }
            // 
            // tableLayoutPanel10: remarks beside the amounts
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel12, 1, 0);
            // 
            // tableLayoutPanel15: navigation, document buttons and tools
            // 
            this.PreviousPictureBox.Image = Properties.Resources.prev_n;
            this.PreviousPictureBox.Click += new EventHandler(this.PreviousPictureBox_Click);
            this.PreviousPictureBox.MouseDown += new MouseEventHandler(this.PreviousPictureBox_MouseDown);
            this.PreviousPictureBox.MouseUp += new MouseEventHandler(this.PreviousPictureBox_MouseUp);
            this.NextPictureBox.Image = Properties.Resources.next_n;
            this.NextPictureBox.Click += new EventHandler(this.NextPictureBox_Click);
            this.NextPictureBox.MouseDown += new MouseEventHandler(this.NextPictureBox_MouseDown);
            this.NextPictureBox.MouseUp += new MouseEventHandler(this.NextPictureBox_MouseUp);
            this.Updatebutton.Text = "&Update";
            this.Updatebutton.Click += new EventHandler(this.Updatebutton_Click);
            this.CancelDocbutton.Text = "Cancel Record";
            this.CancelDocbutton.AutoSize = true;
            this.CancelDocbutton.Click += new EventHandler(this.CancelDocbutton_Click);
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            this.Printbutton.Image = Properties.Resources.print_n;
            this.Printbutton.Click += new EventHandler(this.Printbutton_Click);
            this.Printbutton.MouseDown += new MouseEventHandler(this.Printbutton_MouseDown);
            this.Printbutton.MouseUp += new MouseEventHandler(this.Printbutton_MouseUp);
            this.CalcpictureBox.Image = Properties.Resources.calc_n;
            this.CalcpictureBox.Click += new EventHandler(this.Calculatorbutton_Click);
            this.CalcpictureBox.MouseDown += new MouseEventHandler(this.CalcpictureBox_MouseDown);
            this.CalcpictureBox.MouseUp += new MouseEventHandler(this.CalcpictureBox_MouseUp);
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.ColumnCount = 7;
            foreach (PictureBox p in new PictureBox[] { PreviousPictureBox, NextPictureBox, Printbutton, CalcpictureBox })
            {
                p.Size = new Size(32, 32);
                p.BorderStyle = BorderStyle.FixedSingle;
                p.SizeMode = PictureBoxSizeMode.StretchImage;
                p.Cursor = Cursors.Hand;
            }
            this.tableLayoutPanel15.Controls.AddRange(new Control[] { PreviousPictureBox, NextPictureBox, Updatebutton, CancelDocbutton,
                Closebutton, Printbutton, CalcpictureBox });
            // 
            // tableLayoutPanel1: the page
            // 
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Padding = new Padding(6);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel9, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.InvoiceDataGridView, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel10, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel15, 0, 5);
            // 
            // SearchQuote
            // 
            this.ClientSize = new Size(900, 650);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InvoiceDetails";
            this.Text = "Invoice Details";
            this.Load += new EventHandler(this.InvoiceDetails_Load);
            this.FormClosed += new FormClosedEventHandler(this.InvoiceDetails_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
