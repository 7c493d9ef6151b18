/*
 * Declares the invoice entry form's controls and its shared state, and releases the form's
 * component container when the form is disposed. The controls cover client details, a line-item
 * grid, a discount and tax block with state, county and city rows, payment totals, and navigation
 * and action buttons. No calculation or event logic appears here. Other code that holds the form
 * can read or set the public string and integer fields, and the two private handler fields hold
 * the subscribers that the cancel and update paths raise.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using WIA;
using System.Windows.Forms.DataVisualization.Charting;
using System.Web;
using PdfLibrary; 

namespace TaldeVio
{
    // Invoice entry form
    public partial class InvoiceDetails : Form
    {
        /// <summary>
        /// Holds components that are not child controls. Dispose releases it explicitly, and it can
        /// be null when no such component was ever added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        /// <summary>
        /// The client code appears twice, as a clickable LinkLabel and as the ClientCodeTextBox
        /// below.
        /// </summary>
        private System.Windows.Forms.LinkLabel ClientCodeLinkLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ClientCodeTextBox;
        private System.Windows.Forms.TextBox ClientNametextBox;
        private System.Windows.Forms.TextBox CompanytextBox;
        private System.Windows.Forms.TextBox AddresstextBox;
        private System.Windows.Forms.TextBox PhonetextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox SNotextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        /// <summary>
        /// The grid's five columns are declared at the end of the control list: SNo, ItemName,
        /// Quantity, UnitPrice and Total.
        /// </summary>
        private System.Windows.Forms.DataGridView InvoiceDataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker DueDateTimePicker;
        private System.Windows.Forms.TextBox CommentstextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox DiscountPercenttextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.Label SalesPercentSymlabel;
        private System.Windows.Forms.TextBox TotalPaymenttextBox;
        private System.Windows.Forms.TextBox SaleTaxRupeeTextBox;
        private System.Windows.Forms.TextBox DiscounttextBox;
        private System.Windows.Forms.TextBox BeforeDiscounttextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Button CancelDocbutton;
        private System.Windows.Forms.Button Closebutton;
        private System.Windows.Forms.Label TotalSaleTaxlabel;
        /// <summary>
        /// Each tax row (state, county, city) has a checkbox, a percent text box, a percent-sign
        /// label and an amount text box, declared in separate groups below.
        /// </summary>
        private System.Windows.Forms.CheckBox StatecheckBox;
        private System.Windows.Forms.CheckBox CitycheckBox;
        private System.Windows.Forms.CheckBox CountycheckBox;
        private System.Windows.Forms.TextBox StateTaxRupeeTextBox;
        private System.Windows.Forms.TextBox CountyTaxRupeeTextBox;
        private System.Windows.Forms.TextBox CityTaxRupeeTextBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TextBox CityTaxTextBox;
        private System.Windows.Forms.TextBox CountyTaxTextBox;
        private System.Windows.Forms.TextBox StateTaxTextBox;
        private System.Windows.Forms.Label CityTaxPercentlabel;
        private System.Windows.Forms.Label CountyTaxPercentlabel;
        private System.Windows.Forms.Label StateTaxPercentlabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Label Closelabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label Statuslabel;
        private System.Windows.Forms.PictureBox PreviousPictureBox;
        private System.Windows.Forms.PictureBox NextPictureBox;
        private System.Windows.Forms.Button Updatebutton;
        /// <summary>
        /// Despite its name, this is a TextBox, so the date is read and written as free text rather
        /// than as a DateTime value.
        /// </summary>
        private System.Windows.Forms.TextBox dateTimePicker;
        /// <summary>
        /// Despite its name, this is a TextBox, not a Label, so its Text can be edited unless the
        /// control is set read-only.
        /// </summary>
        private System.Windows.Forms.TextBox SaleTaxlabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button ItemSelectionbutton;
        private System.Windows.Forms.Button Removebutton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.TextBox PaidtextBox;
        private System.Windows.Forms.TextBox BalancetextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label PaidCurrencylabel;
        private System.Windows.Forms.Label BalanceCurrencylabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
        private System.Windows.Forms.Label TotalPaymentlabel;
        private System.Windows.Forms.Label Currencylabel;
        /// <summary>
        /// Print and the calculator are PictureBoxes, not Buttons, so they respond through
        /// PictureBox events and do not take part in button features such as AcceptButton.
        /// </summary>
        private System.Windows.Forms.PictureBox Printbutton;
        private System.Windows.Forms.PictureBox CalcpictureBox;
        private System.Windows.Forms.Label CancelDatelabel;
        private System.Windows.Forms.TextBox CancelDatetextBox;
        private System.Windows.Forms.TextBox ShipChargetextBox;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// These are text box columns, so cell values must be parsed before they are used as
        /// quantities or prices.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;

        /// <summary>
        /// These public strings start as null and are set only by code that opens or fills the
        /// form.
        /// </summary>
        public string InvoiceClientCode;
        public string InvoiceNum;
        public string path;
        public string DateString;
        /// <summary>
        /// With no access modifier this is private, unlike the counters around it. It is a double
        /// that starts at 0.0.
        /// </summary>
        double TotalBeforeDiscountVar = 0.0;
        /// <summary>
        /// These public counters start at 0, and any code holding a reference to the form can read
        /// or overwrite them.
        /// </summary>
        public int RowNumber = 0;
        public int ExceptionFromDataGrid = 0;
        public int ItemNameBlankRowNo = 0;
        /// <summary>
        /// The subscribers of ValueUpdated (v, raised after an update) and of ValueUpdated1 (w,
        /// raised after a cancel).
        /// </summary>
        private ValueUpdatedEventHandler v;
        /// <summary>
        /// Kept separate from v, so a handler subscribed to one event is not called when the other
        /// is raised.
        /// </summary>
        private ValueUpdatedEventHandler w;
        /// <summary>
        /// These start at 0 and sit beside the PreviousPictureBox and NextPictureBox controls
        /// declared above.
        /// </summary>
        public int PreviousImage = 0;
        public int NextImage = 0;

        /// <summary>
        /// disposing is true when Dispose() is called explicitly and false when the finalizer runs.
        /// Managed members are touched only in the first case, because during finalization they may
        /// already have been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run on a form whose container was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs in both cases so that Form can release its window handle and dispose the child
            // controls in its Controls collection. Skipping this call would leave those resources
            // held.
            base.Dispose(disposing);
        }
    }
}
