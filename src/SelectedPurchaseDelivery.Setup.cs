using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace TaldeVio
{
    public partial class SelectedPurchaseDelivery
    {
        public string connectionString = "";
        private NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        public string DateString;
        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        // The purchase orders whose lines the delivery takes; the save marks them used.
        private ArrayList SelectedDocNum = new ArrayList();
        private double QuoteTotalBeforeDiscountVar;

        /// <summary>
        /// The vendor the new delivery is for; the opener sets it before Show.
        /// </summary>
        public string SelectedVendorCode = "";

        public SelectedPurchaseDelivery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the chosen vendor with the vendor's tax rates and the number after the last
        /// saved delivery.
        /// </summary>
        private void SelectedPurchaseDelivery_Load(object sender, EventArgs e)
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
                cmd = new OleDbCommand("SELECT PDeliveryDoc FROM DocLastNum", conn);
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    SNotextBox.Text = (Convert.ToInt32(dr["PDeliveryDoc"]) + 1).ToString();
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
                for (int i = 0; i < PurDeliveryDataGridView.Rows.Count; i++)
                {
                    double quantity = Convert.ToDouble(PurDeliveryDataGridView[2, i].Value);
                    double unitPrice = Convert.ToDouble(PurDeliveryDataGridView[3, i].Value);
                    PurDeliveryDataGridView.Rows[i].Cells[0].Value = i + 1;
                    PurDeliveryDataGridView.Rows[i].Cells[2].Value = String.Format("{0:0.00}", quantity);
                    PurDeliveryDataGridView.Rows[i].Cells[3].Value = String.Format("{0:0,0.00}", unitPrice);
                    PurDeliveryDataGridView.Rows[i].Cells[4].Value = String.Format("{0:0,0.00}", quantity * unitPrice);
                    sum += quantity * unitPrice;
                    BeforeDiscounttextBox.Text = String.Format("{0:0,0.00}", sum);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Opens the vendor's open purchase orders, as the invoice form does; the chosen orders'
        /// lines replace the grid's.
        /// </summary>
        private void PurOrdSelbutton_Click(object sender, EventArgs e)
        {
            try
            {
                QuoteTotalBeforeDiscountVar = 0;
                PurchaseOrderInvoiceSelection pis = new PurchaseOrderInvoiceSelection();
                pis.TopLevel = false;
                this.Parent.Controls[0].Controls.Add(pis);
                pis.SelectVendorCode = VendorCodeTextBox.Text;
                pis.ValueUpdated2 += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated2);
                pis.ValueUpdated += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated);
                pis.ValueUpdated1 += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated1);
                pis.ValueUpdated3 += new ValueUpdatedEventHandler(PurchaseOrderInvoiceSelection_ValueUpdated3);
                pis.WindowState = FormWindowState.Maximized;
                pis.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated3(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                DiscountPercenttextBox.Text = e.NewValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated2(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                SelectedDocNum.Clear();
                PurDeliveryDataGridView.Rows.Clear();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PurchaseOrderInvoiceSelection_ValueUpdated1(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                SelectedDocNum.Add(e.NewValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds one line of a chosen order; the grid is then locked, as on the invoice form.
        /// </summary>
        private void PurchaseOrderInvoiceSelection_ValueUpdated(object sender, ValueUpdatedEventArgs e)
        {
            try
            {
                MyFunctions.set_english_culture();
                PurDeliveryDataGridView.Rows.Add(new object[] {
                    PurDeliveryDataGridView.Rows[PurDeliveryDataGridView.Rows.Count - 1].Cells[0].Value = PurDeliveryDataGridView.Rows.Count.ToString(),
                    PurDeliveryDataGridView.Rows[PurDeliveryDataGridView.Rows.Count - 1].Cells[1].Value = e.NewValue1,
                    PurDeliveryDataGridView.Rows[PurDeliveryDataGridView.Rows.Count - 1].Cells[2].Value = e.NewValue2,
                    PurDeliveryDataGridView.Rows[PurDeliveryDataGridView.Rows.Count - 1].Cells[3].Value = e.NewValue3,
                    PurDeliveryDataGridView.Rows[PurDeliveryDataGridView.Rows.Count - 1].Cells[4].Value = e.NewValue4
                });
                // The add left the values in the bottom row too; it is blanked again.
                for (int c = 0; c < 5; c++)
                {
                    PurDeliveryDataGridView.Rows[PurDeliveryDataGridView.Rows.Count - 1].Cells[c].Value = "";
                }
                PurDeliveryDataGridView.ReadOnly = true;
                PurDeliveryDataGridView.AllowUserToDeleteRows = false;
                ItemSelectionbutton.Enabled = false;
                Removebutton.Enabled = false;
                QuoteTotalBeforeDiscountVar = QuoteTotalBeforeDiscountVar + Convert.ToDouble(e.NewValue4);
                BeforeDiscounttextBox.Text = string.Format("{0:0,0.00}", QuoteTotalBeforeDiscountVar);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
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
                PurDeliveryDataGridView.Rows.Add(PurDeliveryDataGridView.Rows.Count, e.NewValue1, "1.00", e.NewValue2, e.NewValue2);
                BeforeDiscountRupee();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Removebutton_Click(object sender, EventArgs e)
        {
            try
            {
                // From the bottom up, so that removing a row does not move the ones still to go.
                for (int i = PurDeliveryDataGridView.Rows.Count - 2; i >= 0; i--)
                {
                    if (PurDeliveryDataGridView.Rows[i].Selected)
                    {
                        PurDeliveryDataGridView.Rows.RemoveAt(i);
                    }
                }
            }
            catch
            {
            }
        }

        // Each committed edit renumbers the lines and recomputes the line totals and their sum.
        private void PurDeliveryDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            BeforeDiscountRupee();
        }

        // Commits the edit as soon as the cell turns dirty, so the totals update while typing.
        private void PurDeliveryDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (PurDeliveryDataGridView.IsCurrentCellDirty)
                {
                    PurDeliveryDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch
            {
            }
        }

        // Removing rows raises no CellValueChanged, so the lines are renumbered and totalled here.
        private void PurDeliveryDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            BeforeDiscountRupee();
        }
    }
}
