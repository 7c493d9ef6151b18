using System;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// The item card: adds and changes the items of ItemDetails. The grid lists the existing
    /// items; clicking a row loads it for change. The item name is the key the documents look
    /// items up by, so it may not be blank or repeat another item's name.
    /// </summary>
    public partial class ItemCardForm : Form
    {
        public string connectionString = "";
        // The code of the loaded item; "" while a new item is entered.
        public string ItemCode = "";

        public ItemCardForm()
        {
            InitializeComponent();
        }

        private void ItemCardForm_Load(object sender, EventArgs e)
        {
            MyFunctions.set_english_culture();
            connectionString = new ConectionString().ConnString();
            Load_Item_List();
        }

        private void Load_Item_List()
        {
            try
            {
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT ItemCode AS [Item Code], ItemName AS [Item Name], SaleItem AS [Sale Price], " +
                    "PurchaseItem AS [Purchase Price] FROM ItemDetails ORDER BY ItemCode", con);
                DataSet ds = new DataSet();
                da.Fill(ds);
                ItemDataGridView.DataSource = ds.Tables[0];
                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ItemDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = ItemDataGridView.Rows[e.RowIndex];
            ItemCode = row.Cells[0].Value.ToString();
            ItemCodetextBox.Text = ItemCode;
            ItemNametextBox.Text = row.Cells[1].Value.ToString();
            SalePricetextBox.Text = row.Cells[2].Value.ToString();
            PurchasePricetextBox.Text = row.Cells[3].Value.ToString();
        }

        private void Newbutton_Click(object sender, EventArgs e)
        {
            ItemCode = "";
            ItemCodetextBox.Text = "";
            ItemNametextBox.Text = "";
            SalePricetextBox.Text = "0.00";
            PurchasePricetextBox.Text = "0.00";
        }

        private void Savebutton_Click(object sender, EventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                string ItemName = ItemNametextBox.Text.Trim();
                string SaleItem = SalePricetextBox.Text.Trim();
                string PurchaseItem = PurchasePricetextBox.Text.Trim();
                ValidationClass validate = new ValidationClass();
                if (ItemName == "" || SaleItem == "" || PurchaseItem == "")
                {
                    MessageBox.Show("'Item Name', 'Sale Price' and 'Purchase Price' can not be left blank!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (validate.NumberWithDot(SaleItem) != "0" || validate.NumberWithDot(PurchaseItem) != "0")
                {
                    MessageBox.Show("Please enter valid 'Sale Price' and 'Purchase Price'.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                // Another item with this name (any case) is refused.
                OleDbCommand cmd = new OleDbCommand("SELECT ItemCode FROM ItemDetails WHERE ItemName = ?", con);
                cmd.Parameters.AddWithValue("@ItemName", ItemName);
                OleDbDataReader dr = cmd.ExecuteReader();
                bool exists = dr.Read() && dr["ItemCode"].ToString() != ItemCode;
                dr.Close();
                if (exists)
                {
                    con.Close();
                    MessageBox.Show("Item '" + ItemName + "' already exists.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (ItemCode == "")
                {
                    int RowID = 0;
                    cmd = new OleDbCommand("SELECT MAX(ItemCode) AS RowID FROM ItemDetails", con);
                    dr = cmd.ExecuteReader();
                    // An empty table makes MAX return null, so the first code is 1.
                    if (dr.Read() && dr["RowID"] != DBNull.Value)
                    {
                        RowID = Convert.ToInt32(dr["RowID"]);
                    }
                    dr.Close();
                    cmd = new OleDbCommand("INSERT INTO ItemDetails(ItemCode, ItemName, CurrentDate, SaleItem, PurchaseItem) VALUES(?, ?, ?, ?, ?)", con);
                    cmd.Parameters.AddWithValue("@ItemCode", RowID + 1);
                    cmd.Parameters.AddWithValue("@ItemName", ItemName);
                    cmd.Parameters.AddWithValue("@CurrentDate", DateTime.Now.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@SaleItem", SaleItem);
                    cmd.Parameters.AddWithValue("@PurchaseItem", PurchaseItem);
                    cmd.ExecuteNonQuery();
                    ItemCode = (RowID + 1).ToString();
                }
                else
                {
                    cmd = new OleDbCommand("UPDATE ItemDetails SET ItemName = ?, SaleItem = ?, PurchaseItem = ? WHERE ItemCode = ?", con);
                    cmd.Parameters.AddWithValue("@ItemName", ItemName);
                    cmd.Parameters.AddWithValue("@SaleItem", SaleItem);
                    cmd.Parameters.AddWithValue("@PurchaseItem", PurchaseItem);
                    cmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                    cmd.ExecuteNonQuery();
                }
                con.Close();
                ItemCodetextBox.Text = ItemCode;
                Load_Item_List();
                MessageBox.Show("Item details has been successfully saved.", "Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Printbutton_Click(object sender, EventArgs e)
        {
            try
            {
                if (ItemCode == "")
                {
                    MessageBox.Show("Please select an item.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                OleDbConnection con = new OleDbConnection(connectionString);
                con.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM ItemDetails WHERE ItemCode = ?", con);
                cmd.Parameters.AddWithValue("@ItemCode", ItemCode);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The print fields are named after the ItemDetails columns.
                    foreach (FieldInfo fi in typeof(MyFunctions.Item_details_val).GetFields())
                    {
                        fi.SetValue(null, dr[fi.Name].ToString());
                    }
                    MyFunctions.DateFormatMethod();
                    MyFunctions.Item_details_val.CurrentDate = Convert.ToDateTime(dr["CurrentDate"]).ToString(MyFunctions.DateString);
                }
                dr.Close();
                con.Close();
                Print_details_Center.Print_WithoutDataGridView("I", "Item Details");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Closebutton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
