/*
 * Declares the fields of a Windows Forms window: nested table layout panels and panels, labels,
 * text boxes, check boxes, a date picker, a data grid with five text columns, buttons and picture
 * boxes, along with a few public string and integer fields and one private double. The partial
 * class derives from Form and overrides Dispose. That override releases the components container
 * only when disposing is true, then always hands control to Form's own Dispose. Every field starts
 * at its type's default, null for references and zero for numbers, until something assigns it.
 */
using System.ComponentModel;
using System.Data.OleDb;
using System.Web;
using System.Windows.Forms;
using Excel=Microsoft.Office.Interop.Excel;
using PDF_Library; 

namespace TaldeVio
{
	/// <summary>
	/// Summary description for SearchPurchaseDelivery.
	/// </summary>
	public partial class SearchPurchaseDelivery : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Table layout panels and plain panels are only containers; the labels, text boxes and
		/// buttons below take their place on screen from whichever container holds them.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.LinkLabel VendorCodeLinkLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox VendorCodeTextBox;
		private System.Windows.Forms.TextBox VendorNametextBox;
		private System.Windows.Forms.TextBox CompanytextBox;
		private System.Windows.Forms.TextBox AddresstextBox;
		private System.Windows.Forms.TextBox PhonetextBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.DataGridView PurDelOrderDataGridView;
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
		private System.Windows.Forms.Label TotalSaleTaxlabel;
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
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox RefNotextBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox SNotextBox;
		private System.Windows.Forms.TextBox dateTimePicker;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
		private System.Windows.Forms.Label label17;
		/// <summary>
		/// PictureBox needs no namespace prefix here because of the System.Windows.Forms using
		/// directive at the top.
		/// </summary>
		private PictureBox PreviousPictureBox;
		private PictureBox NextPictureBox;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label Statuslabel;
		private System.Windows.Forms.TextBox SaleTaxlabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button ItemSelectionbutton;
		private System.Windows.Forms.Button Removebutton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.Label TotalPaymentlabel;
		private System.Windows.Forms.Label Currencylabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
		private System.Windows.Forms.Button Updatebutton;
		private System.Windows.Forms.Button CancelDocbutton;
		private System.Windows.Forms.Button Closebutton;
		private PictureBox Printbutton;
		private PictureBox CalcpictureBox;
		private System.Windows.Forms.TextBox CancelDatetextBox;
		private System.Windows.Forms.Label CancelDatelabel;
		private System.Windows.Forms.TextBox ShipChargetextBox;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Each grid column is kept as its own field, so code can reach a column directly rather
		/// than by index or by a name string.
		/// </summary>
		private DataGridViewTextBoxColumn SNo;
		private DataGridViewTextBoxColumn ItemName;
		private DataGridViewTextBoxColumn Quantity;
		private DataGridViewTextBoxColumn UnitPrice;
		private DataGridViewTextBoxColumn Total;
		private PictureBox ExcelPicBox;
        /// <summary>
        /// A public field like this one, DateString and path can be set by any code that holds a
        /// reference to the form; nothing here assigns them, so each reads as null until something
        /// does.
        /// </summary>
        public string PurDelNum;
        private PictureBox pictureBox_MAIL;
        private Panel panel_buyer;
        public string DateString;
        public string path;
        private TextBox textBox_add_title;
        private TextBox textBox_new_add;
        private CheckBox checkBox_Add_Address;
        private TextBox textBox_buyer_add;
        private Label label7;
        private Label label19;
        /// <summary>
        /// Being private, only members of this class can change it; it starts at 0.0.
        /// </summary>
        private double TotalBeforeDiscountVar;
        /// <summary>
        /// These public integers all start at zero, so code that reads one before it is assigned
        /// gets zero rather than any distinct marker value.
        /// </summary>
        public int RowNumber;
        public int ExceptionFromDataGrid;
        public int ItemNameBlankRowNo;
        public int PreviousImage;
        public int NextImage;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose is called directly and false when the finalizer runs;
			// other managed objects are only touched in the first case, because during
			// finalization they may already have been collected.
			if( disposing )
			{
				// The null check keeps Dispose from throwing when no component was ever added to
				// the container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whatever the value of disposing, so Form still releases its window handle and
			// child controls even when the branch above is skipped.
			base.Dispose( disposing );
		}	
	}
}
