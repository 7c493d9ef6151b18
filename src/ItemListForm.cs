using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// The list of items. The document forms open it as a picker: the chosen item's name and
    /// price go back through ValueUpdated and the list closes. Opened from Explore, with no
    /// subscriber, it only lists the items.
    /// </summary>
    public partial class ItemListForm : Form
    {
        public string connectionString = "";
        // "Sales" picks the sale price; any other value the purchase price.
        public string PriceType = "";

        public event ValueUpdatedEventHandler ValueUpdated;

        public ItemListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the list as a document page's picker, inside the page in front of the right panel
        /// (the page's Parent.Controls[0]), at sale ("Sales") or purchase prices; the chosen item
        /// goes to picked.
        /// </summary>
        internal static void Open_Picker(Form page, string priceType, ValueUpdatedEventHandler picked)
        {
            ItemListForm list = new ItemListForm();
            list.TopLevel = false;
            list.PriceType = priceType;
            page.Parent.Controls[0].Controls.Add(list);
            list.ValueUpdated += picked;
            list.WindowState = FormWindowState.Maximized;
            list.Show();
        }

        private void ItemListForm_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                Selectbutton.Visible = ValueUpdated != null;
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT ItemName AS [Item Name], SaleItem AS [Sale Price], PurchaseItem AS [Purchase Price], " +
                    "QtySold AS [Qty Sold], QtySent AS [Qty Sent], QtyReturned AS [Qty Returned], QtyBought1 AS [Qty Delivered (Purchase)], " +
                    "QtyBought2 AS [Qty Invoiced (Purchase)], PurQtyReturned AS [Purchase Qty Returned] FROM ItemDetails ORDER BY ItemName", con);
                DataSet ds = new DataSet();
                da.Fill(ds);
                ItemListDataGridView.DataSource = ds.Tables[0];
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Select_Item()
        {
            if (ValueUpdated == null || ItemListDataGridView.CurrentRow == null)
            {
                return;
            }
            // The receiving forms add the price with Convert.ToDouble under the English culture.
            MyFunctions.set_english_culture();
            DataGridViewRow row = ItemListDataGridView.CurrentRow;
            string price = string.Format("{0:0.00}", row.Cells[PriceType == "Sales" ? 1 : 2].Value);
            ValueUpdated(this, new ValueUpdatedEventArgs(row.Cells[0].Value.ToString(), price));
            this.Close();
        }

        private void ItemListDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Select_Item();
            }
        }

        private void Selectbutton_Click(object sender, EventArgs e)
        {
            Select_Item();
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
