/*
 * A Windows Forms window for viewing a purchase invoice, with fields for its layout, vendor, item
 * grid, tax, discount and payment controls. DateFormatMethod reads a date pattern from the
 * DateFormat table over OleDb, using connectionString, and stores it in DateString. CurrencySymbol
 * writes the company currency symbol, in parentheses, into the three amount labels. Both methods
 * catch every exception and show its message in a message box instead of passing it on.
 * connectionString starts empty, so callers set it before DateFormatMethod runs; otherwise opening
 * the connection fails and only the message box reports it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Web;
using Excel = Microsoft.Office.Interop.Excel;

namespace TaldeVio
{
    public partial class SearchPurchaseInvoice : Form
    {
        /// <summary>
        /// Backing store for PInvoiceNumber; being public, it can also be read or set directly with
        /// the same effect.
        /// </summary>
        public string PurInvoiceNum;
        public string DateString;
        public string path;
        private double TotalBeforeDiscountVar;

        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        ValueUpdatedEventHandler valueUpdatedHandler;
        public int PreviousImage;
        public int NextImage;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel4;
        private LinkLabel VendorCodeLinkLabel;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox VendorCodeTextBox;
        private TextBox VendorNametextBox;
        private TextBox CompanytextBox;
        private TextBox AddresstextBox;
        private TextBox PhonetextBox;
        private TableLayoutPanel tableLayoutPanel5;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel8;
        private DataGridView PurInvDataGridView;
        private TableLayoutPanel tableLayoutPanel10;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label9;
        private Label label10;
        private DateTimePicker DueDateTimePicker;
        private TextBox CommentstextBox;
        private TableLayoutPanel tableLayoutPanel19;
        private Label Closelabel;
        private Label label14;
        private TextBox RefNotextBox;
        private TableLayoutPanel tableLayoutPanel20;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel21;
        private Label label15;
        private Label label16;
        private TextBox SNotextBox;
        private TextBox dateTimePicker;
        private Panel panel7;
        private TableLayoutPanel tableLayoutPanel22;
        private Label label17;
        private PictureBox PreviousPictureBox;
        private PictureBox NextPictureBox;
        private Panel panel8;
        private TableLayoutPanel tableLayoutPanel23;
        private Label label18;
        private Label Statuslabel;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel12;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label12;
        private Label label13;
        private TextBox DiscountPercenttextBox;
        private TableLayoutPanel tableLayoutPanel14;
        private Label SalesPercentSymlabel;
        private Label TotalSaleTaxlabel;
        private TextBox SaleTaxRupeeTextBox;
        private TextBox DiscounttextBox;
        private TextBox TotalPaymenttextBox;
        private TextBox BeforeDiscounttextBox;
        private Label label11;
        private TextBox StateTaxRupeeTextBox;
        private TextBox CountyTaxRupeeTextBox;
        private TextBox CityTaxRupeeTextBox;
        private TableLayoutPanel tableLayoutPanel16;
        private CheckBox CitycheckBox;
        private TextBox CityTaxTextBox;
        private Label CityTaxPercentlabel;
        private TableLayoutPanel tableLayoutPanel17;
        private CheckBox CountycheckBox;
        private TextBox CountyTaxTextBox;
        private Label CountyTaxPercentlabel;
        private TableLayoutPanel tableLayoutPanel18;
        private CheckBox StatecheckBox;
        private TextBox StateTaxTextBox;
        private Label StateTaxPercentlabel;
        private Panel panel6;
        private TableLayoutPanel tableLayoutPanel24;
        private TextBox PaidtextBox;
        private TextBox BalancetextBox;
        private Label label6;
        private Label label7;
        private TextBox SaleTaxlabel;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label8;
        private Button ItemSelectionbutton;
        private Button Removebutton;
        private TableLayoutPanel tableLayoutPanel25;
        private Label TotalPaymentlabel;
        private Label Currencylabel;
        private Label PaidCurrencylabel;
        private Label BalanceCurrencylabel;
        private TableLayoutPanel tableLayoutPanel15;
        private Button Updatebutton;
        private Button CancelDocbutton;
        private Button Closebutton;
        private PictureBox Printbutton;
        private PictureBox CalcpictureBox;
        private Label CancelDatelabel;
        private TextBox CancelDatetextBox;
        private Label label19;
        private TextBox ShipChargetextBox;
        private DataGridViewTextBoxColumn SNo;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn UnitPrice;
        private DataGridViewTextBoxColumn Total;
        private PictureBox ExcelPicBox;
        private PictureBox pictureBox_MAIL;
        private Panel panel_buyer;
        private TextBox textBox_add_title;
        private TextBox textBox_new_add;
        private CheckBox checkBox_Add_Address;
        private TextBox textBox_buyer_add;
        private Label label20;
        private Label label21;

        public ArrayList ProductsName = new ArrayList();
        public ArrayList ProductQty = new ArrayList();
        /// <summary>
        /// Left empty here; DateFormatMethod passes it unchanged to OleDbConnection, so it must
        /// hold a valid OleDb connection string by the time that method is called.
        /// </summary>
        public string connectionString = "";
        NumberToWordsConversion NumToWords = new NumberToWordsConversion();
        public SearchPurchaseInvoice()
        {
            // Creates the form's controls; CurrencySymbol writes to three of these labels, so it
            // can only run after construction.
            InitializeComponent();
        }
        #region "PInvoice"

        /// <summary>
        /// Gets and sets PurInvoiceNum with no checks, so null or empty values pass through as they
        /// are.
        /// </summary>
        public string PInvoiceNumber
        {
            get
            {
                return PurInvoiceNum;
            }
            set
            {
                PurInvoiceNum = value;
            }
        }

        public void DateFormatMethod()
        {
            try
            {
                // Cleared first, so a missing row or any exception later in the block leaves
                // DateString empty rather than holding a pattern from an earlier call.
                DateString = "";
                OleDbConnection connection = new OleDbConnection(connectionString);
                connection.Open();
                // Only the first row returned is used; further rows are ignored.
                string strFormat = "SELECT DateStyle FROM DateFormat";
                OleDbCommand dCmd = new OleDbCommand(strFormat, connection);
                dCmd.Connection = connection;
                OleDbDataReader dReader = dCmd.ExecuteReader();
                // If the table has no rows, Read returns false and DateString stays empty.
                if (dReader.Read())
                {
                    // In .NET custom date formats a lowercase m means minutes and an uppercase M
                    // means month, so every lowercase m is raised: a stored "dd/mm/yyyy" becomes
                    // "dd/MM/yyyy", and "mmm-yy" becomes "MMM-yy", the abbreviated month name.
                    // Other letters are left as stored.
                    DateString = dReader["DateStyle"].ToString().Replace("m", "M");

                }
                // The reader is closed before the connection it reads from, which is the order
                // OleDb expects.
                dReader.Close();
                dReader.Dispose();
                connection.Close();
                connection.Dispose();
            }
            catch (Exception f)
            {
                // Failures such as opening the connection, a missing DateFormat table or a missing
                // DateStyle column end up here; the message is shown and the caller continues with
                // DateString empty.
                MessageBox.Show(f.Message);
            }
        }
        public void CurrencySymbol()
        {
            try
            {
                // If this lookup throws, the catch below runs before any label is changed, so all
                // three labels keep their earlier text.
                string CurrencySymboldisply = MyFunctions.Get_Comp_Currency_Symbol_Details();
                // Each label gets the same text; for example, a symbol of "$" shows as "($)"
                // beside the total, paid and balance amounts.
                Currencylabel.Text = "(" + CurrencySymboldisply + ")";
                PaidCurrencylabel.Text = "(" + CurrencySymboldisply + ")";
                BalanceCurrencylabel.Text = "(" + CurrencySymboldisply + ")";
            }
            catch (Exception f)
            {
                // Only the exception message is shown; the method returns normally, so the caller
                // cannot tell whether the labels were updated.
                MessageBox.Show(f.Message);
            }
        }
        #endregion
    }
}
