namespace TaldeVio
{
    partial class PurchaseInvoiceDetails
    {
        /// <summary>
        /// The designer part, missing from the source: the declared controls in plain tables, the
        /// grid's five columns as the code indexes them, and every handler of the form wired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel24 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel_buyer = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.Closelabel = new System.Windows.Forms.Label();
            this.Statuslabel = new System.Windows.Forms.Label();
            this.CancelDatelabel = new System.Windows.Forms.Label();
            this.TotalSaleTaxlabel = new System.Windows.Forms.Label();
            this.SalesPercentSymlabel = new System.Windows.Forms.Label();
            this.StateTaxPercentlabel = new System.Windows.Forms.Label();
            this.CountyTaxPercentlabel = new System.Windows.Forms.Label();
            this.CityTaxPercentlabel = new System.Windows.Forms.Label();
            this.TotalPaymentlabel = new System.Windows.Forms.Label();
            this.Currencylabel = new System.Windows.Forms.Label();
            this.PaidCurrencylabel = new System.Windows.Forms.Label();
            this.BalanceCurrencylabel = new System.Windows.Forms.Label();
            this.VendorCodeLinkLabel = new System.Windows.Forms.LinkLabel();
            this.VendorCodeTextBox = new System.Windows.Forms.TextBox();
            this.VendorNametextBox = new System.Windows.Forms.TextBox();
            this.CompanytextBox = new System.Windows.Forms.TextBox();
            this.AddresstextBox = new System.Windows.Forms.TextBox();
            this.PhonetextBox = new System.Windows.Forms.TextBox();
            this.textBox_buyer_add = new System.Windows.Forms.TextBox();
            this.textBox_add_title = new System.Windows.Forms.TextBox();
            this.textBox_new_add = new System.Windows.Forms.TextBox();
            this.checkBox_Add_Address = new System.Windows.Forms.CheckBox();
            this.dateTimePicker = new System.Windows.Forms.TextBox();
            this.SNotextBox = new System.Windows.Forms.TextBox();
            this.RefNotextBox = new System.Windows.Forms.TextBox();
            this.PreviousPictureBox = new System.Windows.Forms.PictureBox();
            this.NextPictureBox = new System.Windows.Forms.PictureBox();
            this.InvoiceDataGridView = new System.Windows.Forms.DataGridView();
            this.SNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemSelectionbutton = new System.Windows.Forms.Button();
            this.Removebutton = new System.Windows.Forms.Button();
            this.DueDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.CancelDatetextBox = new System.Windows.Forms.TextBox();
            this.CommentstextBox = new System.Windows.Forms.TextBox();
            this.BeforeDiscounttextBox = new System.Windows.Forms.TextBox();
            this.DiscountPercenttextBox = new System.Windows.Forms.TextBox();
            this.DiscounttextBox = new System.Windows.Forms.TextBox();
            this.ShipChargetextBox = new System.Windows.Forms.TextBox();
            this.StatecheckBox = new System.Windows.Forms.CheckBox();
            this.CountycheckBox = new System.Windows.Forms.CheckBox();
            this.CitycheckBox = new System.Windows.Forms.CheckBox();
            this.StateTaxTextBox = new System.Windows.Forms.TextBox();
            this.CountyTaxTextBox = new System.Windows.Forms.TextBox();
            this.CityTaxTextBox = new System.Windows.Forms.TextBox();
            this.StateTaxRupeeTextBox = new System.Windows.Forms.TextBox();
            this.CountyTaxRupeeTextBox = new System.Windows.Forms.TextBox();
            this.CityTaxRupeeTextBox = new System.Windows.Forms.TextBox();
            this.SaleTaxlabel = new System.Windows.Forms.TextBox();
            this.SaleTaxRupeeTextBox = new System.Windows.Forms.TextBox();
            this.TotalPaymenttextBox = new System.Windows.Forms.TextBox();
            this.PaidtextBox = new System.Windows.Forms.TextBox();
            this.BalancetextBox = new System.Windows.Forms.TextBox();
            this.Updatebutton = new System.Windows.Forms.Button();
            this.CancelDocbutton = new System.Windows.Forms.Button();
            this.Closebutton = new System.Windows.Forms.Button();
            this.Printbutton = new System.Windows.Forms.PictureBox();
            this.CalcpictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();

            // Texts, defaults and read-only boxes.
            this.label1.Text = "Purchase Invoice Details";
            this.Closelabel.Text = "Close";
            this.VendorCodeLinkLabel.Text = "Vendor Code";
            this.label2.Text = "Name";
            this.label3.Text = "Company";
            this.label4.Text = "Address";
            this.label5.Text = "Phone";
            this.label20.Text = "Buyer Details :";
            this.checkBox_Add_Address.Text = "Add another Address";
            this.textBox_add_title.Text = "Ship To :";
            this.label21.Text = "(e.g. Shipping Address)";
            this.label6.Text = "Date";
            this.label7.Text = "S. No.";
            this.label18.Text = "Ref. No.";
            this.label16.Text = "View Records";
            this.label17.Text = "Status";
            this.label8.Text = "(Optional)";
            this.ItemSelectionbutton.Text = "Select Items";
            this.Removebutton.Text = "Remove Items";
            this.label9.Text = "Due Date";
            this.CancelDatelabel.Text = "Cancellation Date";
            this.label10.Text = "Remarks";
            this.label11.Text = "Total before Discount";
            this.label12.Text = "Discount";
            this.label13.Text = "%";
            this.label19.Text = "Shipping Charges";
            this.StatecheckBox.Text = "State Sale Tax";
            this.CountycheckBox.Text = "County Sale Tax";
            this.CitycheckBox.Text = "City Sale Tax";
            this.StateTaxPercentlabel.Text = "%";
            this.CountyTaxPercentlabel.Text = "%";
            this.CityTaxPercentlabel.Text = "%";
            this.TotalSaleTaxlabel.Text = "Total Sales Tax";
            this.SalesPercentSymlabel.Text = "%";
            this.TotalPaymentlabel.Text = "Total Payment";
            this.label14.Text = "Paid Amount";
            this.label15.Text = "Balance";
            this.Updatebutton.Text = "&Update";
            this.CancelDocbutton.Text = "Cancel Record";
            this.Closebutton.Text = "Close";
            this.StatecheckBox.Checked = true;
            this.CountycheckBox.Checked = true;
            this.CitycheckBox.Checked = true;
            this.textBox_add_title.Enabled = false;
            this.textBox_new_add.Enabled = false;
            this.CancelDatetextBox.Enabled = false;
            foreach (System.Windows.Forms.TextBox t in new System.Windows.Forms.TextBox[] { this.AddresstextBox, this.textBox_buyer_add, this.textBox_new_add, this.CommentstextBox })
            {
                t.Multiline = true;
                t.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            }
            foreach (System.Windows.Forms.TextBox t in new System.Windows.Forms.TextBox[] { this.StateTaxTextBox, this.CountyTaxTextBox, this.CityTaxTextBox, this.SaleTaxlabel })
            {
                t.Text = "0.00";
            }
            foreach (System.Windows.Forms.TextBox t in new System.Windows.Forms.TextBox[] { this.BeforeDiscounttextBox, this.DiscounttextBox, this.ShipChargetextBox, this.StateTaxRupeeTextBox, this.CountyTaxRupeeTextBox, this.CityTaxRupeeTextBox, this.SaleTaxRupeeTextBox, this.TotalPaymenttextBox, this.PaidtextBox, this.BalancetextBox })
            {
                t.Text = "00.00";
            }
            foreach (System.Windows.Forms.TextBox t in new System.Windows.Forms.TextBox[] { this.VendorCodeTextBox, this.CompanytextBox, this.dateTimePicker, this.SNotextBox, this.BeforeDiscounttextBox, this.DiscounttextBox, this.StateTaxRupeeTextBox, this.CountyTaxRupeeTextBox, this.CityTaxRupeeTextBox, this.SaleTaxlabel, this.SaleTaxRupeeTextBox, this.TotalPaymenttextBox, this.PaidtextBox, this.BalancetextBox })
            {
                t.ReadOnly = true;
            }
            this.DueDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;

            // The grid: S No., item name (stored as Details), quantity, unit price and line total.
            this.SNo.HeaderText = "S No.";
            this.SNo.ReadOnly = true;
            this.SNo.FillWeight = 45F;
            this.ItemName.HeaderText = "Item Name";
            this.ItemName.FillWeight = 315F;
            this.Quantity.HeaderText = "Quantity";
            this.UnitPrice.HeaderText = "Unit Price";
            this.Total.HeaderText = "Total";
            this.Total.FillWeight = 150F;
            this.InvoiceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.SNo, this.ItemName, this.Quantity, this.UnitPrice, this.Total });
            foreach (System.Windows.Forms.DataGridViewColumn c in this.InvoiceDataGridView.Columns)
            {
                c.CellTemplate = new DataGridViewValueCell();
            }
            this.InvoiceDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.InvoiceDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.InvoiceDataGridView.BackgroundColor = System.Drawing.Color.White;

            // Layout: title, vendor / buyer / document header, lines, dates and totals, buttons.
            PurchaseViewers.Table(this.tableLayoutPanel2, new float[] { 100 }, new float[] { 100 }, this.tableLayoutPanel1);
            PurchaseViewers.Table(this.tableLayoutPanel1, new float[] { 100 }, new float[] { -30, 30, 37, 33, -34 },
                this.tableLayoutPanel19, this.tableLayoutPanel3, this.tableLayoutPanel7, this.tableLayoutPanel10, this.tableLayoutPanel15);
            PurchaseViewers.Table(this.tableLayoutPanel19, new float[] { 100, -50 }, new float[] { 100 }, this.label1, this.Closelabel);
            PurchaseViewers.Table(this.tableLayoutPanel3, new float[] { 40, 30, 30 }, new float[] { 100 }, this.panel1, this.panel_buyer, this.tableLayoutPanel5);
            PurchaseViewers.Box(this.panel1, this.tableLayoutPanel4);
            PurchaseViewers.Table(this.tableLayoutPanel4, new float[] { 30, 70 }, new float[] { 17, 17, 17, 32, 17 },
                this.VendorCodeLinkLabel, this.VendorCodeTextBox, this.label2, this.VendorNametextBox, this.label3, this.CompanytextBox,
                this.label4, this.AddresstextBox, this.label5, this.PhonetextBox);
            this.panel_buyer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Docked from the last added (top) to the first (filling the rest).
            this.textBox_new_add.Dock = System.Windows.Forms.DockStyle.Fill;
            foreach (System.Windows.Forms.Control c in new System.Windows.Forms.Control[] { this.label21, this.textBox_add_title, this.checkBox_Add_Address, this.textBox_buyer_add, this.label20 })
            {
                c.Dock = System.Windows.Forms.DockStyle.Top;
            }
            this.textBox_buyer_add.Height = 48;
            this.panel_buyer.Controls.AddRange(new System.Windows.Forms.Control[] { this.textBox_new_add, this.label21, this.textBox_add_title, this.checkBox_Add_Address, this.textBox_buyer_add, this.label20 });
            PurchaseViewers.Table(this.tableLayoutPanel5, new float[] { 100 }, new float[] { 50, 25, 25 }, this.panel2, this.panel7, this.panel8);
            PurchaseViewers.Box(this.panel2, this.tableLayoutPanel6);
            PurchaseViewers.Table(this.tableLayoutPanel6, new float[] { 35, 65 }, new float[] { 33, 33, 34 },
                this.label6, this.dateTimePicker, this.label7, this.SNotextBox, this.label18, this.RefNotextBox);
            PurchaseViewers.Box(this.panel7, this.tableLayoutPanel22);
            PurchaseViewers.Table(this.tableLayoutPanel22, new float[] { 50, 25, 25 }, new float[] { 100 }, this.label16, this.PreviousPictureBox, this.NextPictureBox);
            PurchaseViewers.Box(this.panel8, this.tableLayoutPanel23);
            PurchaseViewers.Table(this.tableLayoutPanel23, new float[] { 35, 65 }, new float[] { 100 }, this.label17, this.Statuslabel);
            PurchaseViewers.Table(this.tableLayoutPanel7, new float[] { 100 }, new float[] { 100 }, this.panel3);
            PurchaseViewers.Box(this.panel3, this.tableLayoutPanel8);
            PurchaseViewers.Table(this.tableLayoutPanel8, new float[] { 100 }, new float[] { 100, -32 }, this.InvoiceDataGridView, this.tableLayoutPanel9);
            PurchaseViewers.Table(this.tableLayoutPanel9, new float[] { 50, -110, -110, 50 }, new float[] { 100 }, this.label8, this.ItemSelectionbutton, this.Removebutton);
            PurchaseViewers.Table(this.tableLayoutPanel10, new float[] { 45, 55 }, new float[] { 100 }, this.panel4, this.tableLayoutPanel20);
            PurchaseViewers.Table(this.tableLayoutPanel20, new float[] { 100 }, new float[] { 78, 22 }, this.panel5, this.panel6);
            PurchaseViewers.Box(this.panel4, this.tableLayoutPanel11);
            PurchaseViewers.Table(this.tableLayoutPanel11, new float[] { 30, 70 }, new float[] { -30, -30, 100 },
                this.label9, this.DueDateTimePicker, this.CancelDatelabel, this.CancelDatetextBox, this.label10, this.CommentstextBox);
            PurchaseViewers.Box(this.panel5, this.tableLayoutPanel12);
            PurchaseViewers.Table(this.tableLayoutPanel12, new float[] { 70, 30 }, new float[] { 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F, 12.5F },
                this.label11, this.BeforeDiscounttextBox, this.tableLayoutPanel13, this.DiscounttextBox, this.label19, this.ShipChargetextBox,
                this.tableLayoutPanel18, this.StateTaxRupeeTextBox, this.tableLayoutPanel17, this.CountyTaxRupeeTextBox,
                this.tableLayoutPanel16, this.CityTaxRupeeTextBox, this.tableLayoutPanel14, this.SaleTaxRupeeTextBox,
                this.tableLayoutPanel24, this.TotalPaymenttextBox);
            PurchaseViewers.Table(this.tableLayoutPanel13, new float[] { 100, -50, -20 }, new float[] { 100 }, this.label12, this.DiscountPercenttextBox, this.label13);
            PurchaseViewers.Table(this.tableLayoutPanel18, new float[] { 100, -50, -20 }, new float[] { 100 }, this.StatecheckBox, this.StateTaxTextBox, this.StateTaxPercentlabel);
            PurchaseViewers.Table(this.tableLayoutPanel17, new float[] { 100, -50, -20 }, new float[] { 100 }, this.CountycheckBox, this.CountyTaxTextBox, this.CountyTaxPercentlabel);
            PurchaseViewers.Table(this.tableLayoutPanel16, new float[] { 100, -50, -20 }, new float[] { 100 }, this.CitycheckBox, this.CityTaxTextBox, this.CityTaxPercentlabel);
            PurchaseViewers.Table(this.tableLayoutPanel14, new float[] { 100, -50, -20 }, new float[] { 100 }, this.TotalSaleTaxlabel, this.SaleTaxlabel, this.SalesPercentSymlabel);
            PurchaseViewers.Table(this.tableLayoutPanel24, new float[] { 100, -50 }, new float[] { 100 }, this.TotalPaymentlabel, this.Currencylabel);
            PurchaseViewers.Box(this.panel6, this.tableLayoutPanel21);
            PurchaseViewers.Table(this.tableLayoutPanel21, new float[] { 50, -50, 30 }, new float[] { 50, 50 },
                this.label14, this.PaidCurrencylabel, this.PaidtextBox, this.label15, this.BalanceCurrencylabel, this.BalancetextBox);
            PurchaseViewers.Table(this.tableLayoutPanel15, new float[] { -90, -120, -90, 100, -32, -32, -32, -32 }, new float[] { 100 },
                this.Updatebutton, this.CancelDocbutton, this.Closebutton, null, null, null, this.Printbutton, this.CalcpictureBox);
            foreach (System.Windows.Forms.PictureBox p in new System.Windows.Forms.PictureBox[] { this.Printbutton, this.CalcpictureBox })
            {
                p.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                p.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            }
            this.Printbutton.Image = TaldeVio.Properties.Resources.print_n;
            this.CalcpictureBox.Image = TaldeVio.Properties.Resources.calc_n;
            this.PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
            this.NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;

            // Under Mono a link label draws its link text at the top of its cell.
            this.VendorCodeLinkLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;

            // Handlers.
            this.VendorCodeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.VendorCodeLinkLabel_LinkClicked);
            this.Closelabel.Click += new System.EventHandler(this.Closelabel_Click);
            this.PhonetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PhonetextBox_KeyPress);
            this.checkBox_Add_Address.CheckedChanged += new System.EventHandler(this.checkBox_Add_Address_CheckedChanged);
            this.label21.Click += new System.EventHandler(this.label21_Click);
            this.PreviousPictureBox.Click += new System.EventHandler(this.PreviousPictureBox_Click);
            this.PreviousPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PreviousPictureBox_MouseDown);
            this.PreviousPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PreviousPictureBox_MouseUp);
            this.NextPictureBox.Click += new System.EventHandler(this.NextPictureBox_Click);
            this.NextPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NextPictureBox_MouseDown);
            this.NextPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NextPictureBox_MouseUp);
            this.InvoiceDataGridView.Click += new System.EventHandler(this.InvoiceDataGridView_Click);
            this.InvoiceDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.InvoiceDataGridView_RowsRemoved);
            this.InvoiceDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoiceDataGridView_CellValueChanged);
            this.InvoiceDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.InvoiceDataGridView_CurrentCellDirtyStateChanged);
            this.InvoiceDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoiceDataGridView_CellContentClick);
            this.ItemSelectionbutton.Click += new System.EventHandler(this.ItemSelectionbutton_Click);
            this.Removebutton.Click += new System.EventHandler(this.Removebutton_Click);
            this.BeforeDiscounttextBox.TextChanged += new System.EventHandler(this.BeforeDiscounttextBox_TextChanged);
            this.DiscountPercenttextBox.TextChanged += new System.EventHandler(this.DiscountPercenttextBox_TextChanged);
            this.DiscountPercenttextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DiscountPercenttextBox_KeyPress);
            this.DiscountPercenttextBox.Leave += new System.EventHandler(this.DiscountPercenttextBox_Leave);
            this.ShipChargetextBox.TextChanged += new System.EventHandler(this.ShipChargetextBox_TextChanged);
            this.ShipChargetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShipChargetextBox_KeyPress);
            this.ShipChargetextBox.Leave += new System.EventHandler(this.ShipChargetextBox_Leave);
            this.StatecheckBox.Click += new System.EventHandler(this.StatecheckBox_Click);
            this.CountycheckBox.Click += new System.EventHandler(this.CountycheckBox_Click);
            this.CitycheckBox.Click += new System.EventHandler(this.CitycheckBox_Click);
            this.StateTaxTextBox.TextChanged += new System.EventHandler(this.StateTaxTextBox_TextChanged);
            this.StateTaxTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StateTaxTextBox_KeyPress);
            this.StateTaxTextBox.Leave += new System.EventHandler(this.StateTaxTextBox_Leave);
            this.CountyTaxTextBox.TextChanged += new System.EventHandler(this.CountyTaxTextBox_TextChanged);
            this.CountyTaxTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CountyTaxTextBox_KeyPress);
            this.CountyTaxTextBox.Leave += new System.EventHandler(this.CountyTaxTextBox_Leave);
            this.CityTaxTextBox.TextChanged += new System.EventHandler(this.CityTaxTextBox_TextChanged);
            this.CityTaxTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CityTaxTextBox_KeyPress);
            this.CityTaxTextBox.Leave += new System.EventHandler(this.CityTaxTextBox_Leave);
            this.SaleTaxlabel.TextChanged += new System.EventHandler(this.SaleTaxlabel_TextChanged);
            this.SaleTaxlabel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SaleTaxlabel_KeyPress);
            this.SaleTaxlabel.Leave += new System.EventHandler(this.SaleTaxlabel_Leave);
            this.TotalPaymenttextBox.TextChanged += new System.EventHandler(this.TotalPaymenttextBox_TextChanged);
            this.Updatebutton.Click += new System.EventHandler(this.Updatebutton_Click);
            this.CancelDocbutton.Click += new System.EventHandler(this.CancelDocbutton_Click);
            this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
            this.Printbutton.Click += new System.EventHandler(this.Printbutton_Click);
            this.Printbutton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Printbutton_MouseDown);
            this.Printbutton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Printbutton_MouseUp);
            this.CalcpictureBox.Click += new System.EventHandler(this.Calculatorbutton_Click);
            this.CalcpictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalcpictureBox_MouseDown);
            this.CalcpictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CalcpictureBox_MouseUp);

            this.ClientSize = new System.Drawing.Size(772, 679);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PurchaseInvoiceDetails";
            this.Text = "Purchase Invoice Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PurchaseInvoiceDetails_FormClosed);
            this.Load += new System.EventHandler(this.PurchaseInvoiceDetails_Load);
            this.ResumeLayout(false);
        }
    }
}
