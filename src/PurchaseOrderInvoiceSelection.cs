/*
 * Shows one vendor's open documents in a read-only, multi-select grid and pushes the chosen ones,
 * with their lines, to whatever form subscribes to its events. On load it reads the Info table for
 * SelectVendorCode, ordered by SNo. Send_Selected then reads each chosen document's lines from the
 * ItemDetails table over one connection. The table prefix comes from the protected constructor, so
 * a subclass can run the same flow for another document type. SelectVendorCode has to be set
 * before the form loads, because the query runs in the Load handler.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// Lists the vendor's open purchase orders (Status 0). The chosen ones go to the document form
    /// through the events: ValueUpdated2 once (the form clears its lines), then for each chosen
    /// order ValueUpdated1 (its number), ValueUpdated for each of its lines (name, quantity, unit
    /// price, total) and ValueUpdated3 (its discount %). The list then closes.
    /// </summary>
    public class PurchaseOrderInvoiceSelection : Form
    {
        public event ValueUpdatedEventHandler ValueUpdated;
        public event ValueUpdatedEventHandler ValueUpdated1;
        public event ValueUpdatedEventHandler ValueUpdated2;
        public event ValueUpdatedEventHandler ValueUpdated3;

        /// <summary>
        /// Both queries filter by this value, so the caller sets it before showing the form.
        /// </summary>
        public string SelectVendorCode = "";
        /// <summary>
        /// Replaced in Selection_Load, so Send_Selected uses the string loaded there and not any
        /// value the caller set.
        /// </summary>
        public string connectionString = "";
        // The listed documents: <Document>Info with their lines in <Document>ItemDetails.
        private readonly string Document;

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private DataGridView DocumentsDataGridView;
        private Button Selectbutton;
        private Button Closebutton;

        public PurchaseOrderInvoiceSelection() : this("PurchaseOrder", "Open Purchase Orders")
        {
        }

        protected PurchaseOrderInvoiceSelection(string document, string title)
        {
            // Joined straight into both table names: PurchaseOrder gives PurchaseOrderInfo and
            // PurchaseOrderItemDetails.
            Document = document;
            InitializeComponent(title);
        }

        private void InitializeComponent(string title)
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.DocumentsDataGridView = new DataGridView();
            this.Selectbutton = new Button();
            this.Closebutton = new Button();
            Label Titlelabel = new Label();
            Titlelabel.Text = title;
            Titlelabel.AutoSize = true;

            // DocumentsDataGridView: 0 S. No., 1 date, 2 Ref. No., 3 discount %, 4 total
            this.DocumentsDataGridView.Dock = DockStyle.Fill;
            this.DocumentsDataGridView.AllowUserToAddRows = false;
            this.DocumentsDataGridView.AllowUserToDeleteRows = false;
            this.DocumentsDataGridView.ReadOnly = true;
            this.DocumentsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DocumentsDataGridView.MultiSelect = true;
            this.DocumentsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DocumentsDataGridView.Columns.Add("SNo", "S. No.");
            this.DocumentsDataGridView.Columns.Add("Date", "Date");
            this.DocumentsDataGridView.Columns.Add("ReferenceNum", "Ref. No.");
            this.DocumentsDataGridView.Columns.Add("DiscountPercent", "Discount %");
            this.DocumentsDataGridView.Columns.Add("TotalPayment", "Total Payment");
            this.DocumentsDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.DocumentsDataGridView_CellDoubleClick);
            this.Selectbutton.Text = "&Select";
            this.Selectbutton.Click += new EventHandler(this.Selectbutton_Click);
            this.Closebutton.Text = "Close";
            this.Closebutton.Click += new EventHandler(this.Closebutton_Click);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { Selectbutton, Closebutton });

            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(Titlelabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.DocumentsDataGridView, 0, 2);

            this.ClientSize = new Size(700, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Text = title;
            this.Load += new EventHandler(this.Selection_Load);
        }

        private void Selection_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                MyFunctions.DateFormatMethod();
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT SNo, QuoteDate, ReferenceNum, DiscountPercent, TotalPayment FROM " + Document + "Info WHERE VendorCode = ? AND Status = 0 ORDER BY SNo", conn);
                // OleDb placeholders are positional, so parameters must be added in the order
                // their ? marks appear.
                cmd.Parameters.AddWithValue("@VendorCode", SelectVendorCode);
                OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Cell order must match the columns added in InitializeComponent, because
                    // Send_Selected reads the number from cell 0 and the discount from cell 3. For
                    // example, a total of 1234.5 shows as 1,234.50.
                    DocumentsDataGridView.Rows.Add(dr["SNo"].ToString(), Convert.ToDateTime(dr["QuoteDate"]).ToString(MyFunctions.DateString),
                        dr["ReferenceNum"].ToString(), string.Format("{0:0.00}", dr["DiscountPercent"]), string.Format("{0:0,0.00}", dr["TotalPayment"]));
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Send_Selected()
        {
            try
            {
                // With no row selected nothing is sent, not even the clearing event, so the
                // receiving form keeps its lines.
                if (DocumentsDataGridView.SelectedRows.Count == 0)
                {
                    return;
                }
                MyFunctions.set_english_culture();
                // This fires before the loop, so the form is emptied once and then filled with
                // every chosen order.
                ValueUpdated2?.Invoke(this, new ValueUpdatedEventArgs(""));
                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                // SelectedRows need not follow grid order, so sorting by Index sends orders top to
                // bottom, which is ascending SNo as loaded.
                foreach (DataGridViewRow row in DocumentsDataGridView.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index))
                {
                    string sno = row.Cells[0].Value.ToString();
                    ValueUpdated1?.Invoke(this, new ValueUpdatedEventArgs(sno));
                    // Lines match on both vendor and order number. Each reader is closed before
                    // the next command runs on the same connection.
                    OleDbCommand cmd = new OleDbCommand("SELECT * FROM " + Document + "ItemDetails WHERE VendorCode = ? AND SNo = ?", conn);
                    cmd.Parameters.AddWithValue("@VendorCode", SelectVendorCode);
                    cmd.Parameters.AddWithValue("@SNo", sno);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        ValueUpdated?.Invoke(this, new ValueUpdatedEventArgs(dr["Details"].ToString(), string.Format("{0:0.00}", dr["Quantity"]),
                            string.Format("{0:0,0.00}", dr["UnitPrice"]), string.Format("{0:0,0.00}", dr["Total"])));
                    }
                    dr.Close();
                    // Cell 3 holds the discount as formatted at load (0.00), so the form gets that
                    // text and not the raw database value.
                    ValueUpdated3?.Invoke(this, new ValueUpdatedEventArgs(row.Cells[3].Value.ToString()));
                }
                conn.Close();
                // The list closes only after every chosen order has been sent. If an exception
                // occurs, sending stops partway and the list stays open, showing the message.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void DocumentsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                Send_Selected();
            }
        }

        private void Selectbutton_Click(object sender, EventArgs e)
        {
            Send_Selected();
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
