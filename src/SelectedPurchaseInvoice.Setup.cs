using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedPurchaseInvoice
    {
        public string connectionString = "";
        private NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        public string DateString;
        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        // The purchase orders (SelectedDocNum) or deliveries (SelectedDocNum1) whose lines the
        // invoice takes; the save marks them used.
        private ArrayList SelectedDocNum = new ArrayList();
        private ArrayList SelectedDocNum1 = new ArrayList();
        private double QuoteTotalBeforeDiscountVar;
        // How the save moves the invoiced quantities: "Yes" for lines entered by hand, "Order"
        // or "Delivery" once the lines come from chosen orders or deliveries.
        private string ItemQtyUpdationQuery = "Yes";

        /// <summary>
        /// The vendor the new invoice is for; the opener sets it before Show.
        /// </summary>
        public string SelectedVendorCode = "";

        public SelectedPurchaseInvoice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the chosen vendor with the vendor's tax rates and the number after the last
        /// saved invoice.
        /// </summary>
        private void SelectedPurchaseInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                connectionString = new ConectionString().ConnString();
                MyFunctions.set_english_culture();
                DateFormatMethod();
                dateTimePicker.Format = DateTimePickerFormat.Custom;
                dateTimePicker.CustomFormat = DateString;
                DueDateTimePicker.Format = DateTimePickerFormat.Custom;
                DueDateTimePicker.CustomFormat = DateString;

                OleDbConnection conn = new OleDbConnection(connectionString);
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT * FROM VendorDetails WHERE VendorCode = ?", conn);
                cmd.Parameters.AddWithValue("@VendorCode", SelectedVendorCode);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    VendorCodeTextBox.Text = dr["VendorCode"].ToString();
                    VendorNametextBox.Text = dr["Name"].ToString();
                    CompanytextBox.Text = dr["Company"].ToString();
                    AddresstextBox.Text = dr["Address"].ToString();
                    PhonetextBox.Text = dr["Phone"].ToString();
                    // The tax boxes start checked, with the rates that their Click handlers load.
                    StateTaxTextBox.Text = String.Format("{0:0.00}", dr["StateSaleTax"]);
                    CountyTaxTextBox.Text = String.Format("{0:0.00}", dr["CountySaleTax"]);
                    CityTaxTextBox.Text = String.Format("{0:0.00}", dr["CitySaleTax"]);
                }
                dr.Close();
                cmd = new OleDbCommand("SELECT PInvoiceDoc FROM DocLastNum", conn);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    SNotextBox.Text = (Convert.ToInt32(dr["PInvoiceDoc"]) + 1).ToString();
                }
                dr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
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

        /// <summary>
        /// Renumbers the rows, sets each line total to quantity × unit price and shows their sum
        /// as the amount before discount.
        /// </summary>
        public void BeforeDiscountRupee()
        {
            try
            {
                double sum = 0;
                for (int i = 0; i < PurInvoiceDataGridView.Rows.Count; i++)
                {
                    double quantity = Convert.ToDouble(PurInvoiceDataGridView[2, i].Value);
                    double unitPrice = Convert.ToDouble(PurInvoiceDataGridView[3, i].Value);
                    PurInvoiceDataGridView.Rows[i].Cells[0].Value = i + 1;
                    PurInvoiceDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", quantity);
                    PurInvoiceDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", unitPrice);
                    PurInvoiceDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", quantity * unitPrice);
                    sum += quantity * unitPrice;
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", sum);
                }
            }
            catch (Exception) { }
        }

        private void ItemSelectionbutton_Click(object sender, EventArgs e)
        {
            try
            {
                ItemListForm.Open_Picker(this, "Purchase", ItemListForm_ValueUpdated);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>The picked item (NewValue1) comes in as one unit at its purchase price (NewValue2).</summary>
        void ItemListForm_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                PurInvoiceDataGridView.Rows.Add(PurInvoiceDataGridView.Rows.Count, e.NewValue1, "1.00", e.NewValue2, e.NewValue2);
                BeforeDiscountRupee();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
