/*
 * Declares the fields of a Windows Forms form: nested table layout panels and panels for
 * arrangement, text boxes, labels, check boxes, buttons, picture boxes, a date picker and a
 * five-column DataGridView. It also declares a few public string and int fields plus private
 * state. The only behaviour shown is the Dispose override, which releases the component container
 * during explicit disposal and then hands off to the base Form.
 */
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Net.Mail;

namespace TaldeVio
{
    public partial class SearchInvoice : Form
    {
        /// <summary>
        /// Holds non-visual components that need disposing with the form; it has no initializer, so
        /// it is null unless assigned, which is why Dispose checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel4;
        private LinkLabel ClientCodeLinkLabel;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox ClientCodeTextBox;
        private TextBox ClientNametextBox;
        private TextBox CompanytextBox;
        private TextBox AddresstextBox;
        private TextBox PhonetextBox;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label6;
        private Label label7;
        private TextBox SNotextBox;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel8;
        private DataGridView InvoiceDataGridView;
        private TableLayoutPanel tableLayoutPanel10;
        private Panel panel4;
        private Panel panel5;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label9;
        private Label label10;
        private DateTimePicker DueDateTimePicker;
        private TextBox CommentstextBox;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label11;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label12;
        private Label label13;
        private TextBox DiscountPercenttextBox;
        private TableLayoutPanel tableLayoutPanel14;
        private Label SalesPercentSymlabel;
        private TextBox TotalPaymenttextBox;
        private TextBox SaleTaxRupeeTextBox;
        private TextBox DiscounttextBox;
        private TextBox BeforeDiscounttextBox;
        private Label TotalSaleTaxlabel;
        private CheckBox StatecheckBox;
        private CheckBox CitycheckBox;
        private CheckBox CountycheckBox;
        private TextBox StateTaxRupeeTextBox;
        private TextBox CountyTaxRupeeTextBox;
        private TextBox CityTaxRupeeTextBox;
        private TableLayoutPanel tableLayoutPanel16;
        private TableLayoutPanel tableLayoutPanel17;
        private TableLayoutPanel tableLayoutPanel18;
        private TextBox CityTaxTextBox;
        private TextBox CountyTaxTextBox;
        private TextBox StateTaxTextBox;
        private Label CityTaxPercentlabel;
        private Label CountyTaxPercentlabel;
        private Label StateTaxPercentlabel;
        private TableLayoutPanel tableLayoutPanel19;
        private Label Closelabel;
        private TableLayoutPanel tableLayoutPanel20;
        private Panel panel6;
        private TableLayoutPanel tableLayoutPanel21;
        private TextBox PaidtextBox;
        private TextBox BalancetextBox;
        private Label label14;
        private Label label15;
        private Panel panel7;
        private Panel panel8;
        private TableLayoutPanel tableLayoutPanel22;
        private Label label16;
        private TableLayoutPanel tableLayoutPanel23;
        private Label label17;
        private Label Statuslabel;
        private PictureBox PreviousPictureBox;
        private PictureBox NextPictureBox;
        private TextBox dateTimePicker;
        private TextBox SaleTaxlabel;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label8;
        private Button ItemSelectionbutton;
        private Button Removebutton;
        private TableLayoutPanel tableLayoutPanel24;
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
        private TextBox CancelDatetextBox;
        private Label CancelDatelabel;
        private TextBox ShipChargetextBox;
        private Label label18;
        /// <summary>
        /// Column objects of InvoiceDataGridView kept as fields, so code can refer to a column by
        /// its object instead of by index or header text.
        /// </summary>
        private DataGridViewTextBoxColumn SNo;
        private DataGridViewTextBoxColumn ItemName;
        private DataGridViewTextBoxColumn Quantity;
        private DataGridViewTextBoxColumn UnitPrice;
        private DataGridViewTextBoxColumn Total;
        private PictureBox ExcelPicBox;
        private PictureBox pictureBox_MAIL;
        /// <summary>
        /// Public fields, not properties, so any code holding the form can read or overwrite them
        /// with no validation; the strings start as null and the ints as 0 until set.
        /// </summary>
        public string InvoiceNum;
        public string DateString;
        public string path;
        /// <summary>
        /// Private running value; a double field defaults to 0.0 until assigned.
        /// </summary>
        private double TotalBeforeDiscountVar;
        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        private ValueUpdatedEventHandler at;
        public int PreviousImage;
        public int NextImage;

        /// <summary>
        /// Dispose(true) comes from an explicit Dispose call and Dispose(false) from finalization;
        /// managed resources are released only in the first case, since during finalization
        /// referenced objects may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: skipping the disposing check would touch managed objects
            // from a finalizer, and skipping the null check would throw when no component
            // container was ever created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Runs last and unconditionally so the base Form always releases its own window handle
            // and child controls, whatever the flag or container state.
            base.Dispose(disposing);
        }
    }
}
