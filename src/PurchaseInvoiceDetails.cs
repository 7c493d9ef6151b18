/*
 * A Windows Forms dialog that holds a purchase invoice's vendor code and invoice number, reads a
 * date pattern from an OLE DB database, and puts a currency symbol on the total, paid and balance
 * labels. The caller sets SelectedVendorCode, InvoiceNumber and connectionString through public
 * members. connectionString must be set before DateFormatMethod runs, because that method opens
 * its own connection with it. DateFormatMethod stores its result in the shared DateString field
 * for other code to read later. The ValueUpdated event keeps its handler list in m_ValueUpdated
 * and updates it with compare-and-swap loops, so concurrent subscribers do not lose each other's
 * changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Threading;
using PdfLibrary;


namespace TaldeVio
{
   ////For Purchase invoice Details
   public partial class PurchaseInvoiceDetails : System.Windows.Forms.Form
   {
      /// <summary>
      /// Untyped lists, so any code reading them must cast each element back to its real type.
      /// </summary>
      public System.Collections.ArrayList ProductsName = new System.Collections.ArrayList();
      public System.Collections.ArrayList ProductQty = new System.Collections.ArrayList();
      NumberToWordsConversion NumToWords = new NumberToWordsConversion();

      #region Variables

      /// <summary>
      /// Backing store for SelectedVendorCode; it stays null until a caller assigns either the
      /// field or the property.
      /// </summary>
      public string InvoiceVendorCode = null;
      public string InvoiceNum = null;
      /// <summary>
      /// DateFormatMethod uses this as-is with no check, so it must already hold a usable OLE DB
      /// connection string when that method is called; if it doesn't, the open fails and the error
      /// only appears in a message box.
      /// </summary>
      public string connectionString = "";
      /// <summary>
      /// Holds a .NET date format pattern after DateFormatMethod runs; it is left as an empty
      /// string when the DateFormat table has no row or the query fails.
      /// </summary>
      public string DateString = null;
      public string path = null;
      double TotalBeforeDiscountVar;
      public int RowNumber;
      public int ExceptionFromDataGrid;
      public int ItemNameBlankRowNo;
      public int PreviousImage;
      public int NextImage;

      /// <summary>
      /// Current invocation list for ValueUpdated; null means no handlers are attached.
      /// </summary>
      private ValueUpdatedEventHandler m_ValueUpdated;
      public event ValueUpdatedEventHandler ValueUpdated
      {
         // Lock-free subscribe: read the current list, build a combined copy, and install it only
         // if the field still holds the list that was read. If another thread changed the field in
         // between, CompareExchange returns that newer list and the loop retries with it.
         add
         {
            ValueUpdatedEventHandler eventHandleOld = this.m_ValueUpdated;
            ValueUpdatedEventHandler eventHandleNew;
            do
            {
               eventHandleNew = eventHandleOld;
               // Delegates are immutable, so Combine returns a new list. Combining with a null
               // field just yields value, which makes the first subscription work without a
               // special case.
               ValueUpdatedEventHandler eventHandleCur = (ValueUpdatedEventHandler)System.Delegate.Combine(eventHandleNew, value);
               eventHandleOld = System.Threading.Interlocked.CompareExchange<ValueUpdatedEventHandler>(ref m_ValueUpdated, eventHandleCur, eventHandleNew);
            }
            while (eventHandleOld != eventHandleNew);
         }
         // Lock-free unsubscribe using the same compare-and-swap retry as add.
         remove
         {
            ValueUpdatedEventHandler eventHandleOld = this.m_ValueUpdated;
            ValueUpdatedEventHandler eventHandleNew;
            do
            {
               eventHandleNew = eventHandleOld;
               // Remove takes out the last occurrence of value. It returns the list unchanged if
               // value was never added, and returns null when the last handler goes, which
               // restores the no-handlers state.
               ValueUpdatedEventHandler eventHandleCur = (ValueUpdatedEventHandler)System.Delegate.Remove(eventHandleNew, value);
               eventHandleOld = System.Threading.Interlocked.CompareExchange<ValueUpdatedEventHandler>(ref m_ValueUpdated, eventHandleCur, eventHandleNew);
            }
            while (eventHandleOld != eventHandleNew);
         }
      }

      /// <summary>
      /// Plain pass-through to InvoiceVendorCode with no validation, so null or any text is
      /// accepted.
      /// </summary>
      public string SelectedVendorCode
      {
         get
         {
            return InvoiceVendorCode;
         }
         set
         {
            InvoiceVendorCode = value;
         }
      }

      /// <summary>
      /// Pass-through to InvoiceNum; setting either the property or the field changes the same
      /// value.
      /// </summary>
      public string InvoiceNumber
      {
         get
         {
             return InvoiceNum;
         }
         set
         {
            InvoiceNum = value;
         }
      }

      private ValueUpdatedEventHandler m_DataGridValueUpdated;      
      private bool DataGridValueUpdated_flag;

      #endregion

      #region Controls

      private System.ComponentModel.IContainer components;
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
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.TextBox SNotextBox;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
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
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
      private System.Windows.Forms.Panel panel6;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
      private System.Windows.Forms.TextBox PaidtextBox;
      private System.Windows.Forms.TextBox BalancetextBox;
      private System.Windows.Forms.Label label14;
      private System.Windows.Forms.Label label15;
      private System.Windows.Forms.Panel panel7;
      private System.Windows.Forms.Panel panel8;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
      private System.Windows.Forms.Label label16;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
      private System.Windows.Forms.Label label17;
      private System.Windows.Forms.Label Statuslabel;
      private System.Windows.Forms.PictureBox PreviousPictureBox;
      private System.Windows.Forms.PictureBox NextPictureBox;
      private System.Windows.Forms.TextBox dateTimePicker;
      private System.Windows.Forms.Label label18;
      private System.Windows.Forms.TextBox RefNotextBox;
      private System.Windows.Forms.TextBox SaleTaxlabel;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.Button ItemSelectionbutton;
      private System.Windows.Forms.Button Removebutton;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel24;
      private System.Windows.Forms.Label TotalPaymentlabel;
      private System.Windows.Forms.Label Currencylabel;
      private System.Windows.Forms.Label PaidCurrencylabel;
      private System.Windows.Forms.Label BalanceCurrencylabel;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
      private System.Windows.Forms.Button Updatebutton;
      private System.Windows.Forms.Button CancelDocbutton;
      private System.Windows.Forms.Button Closebutton;
      private System.Windows.Forms.PictureBox Printbutton;
      private System.Windows.Forms.PictureBox CalcpictureBox;
      private System.Windows.Forms.TextBox CancelDatetextBox;
      private System.Windows.Forms.Label CancelDatelabel;
      private System.Windows.Forms.Label label19;
      private System.Windows.Forms.TextBox ShipChargetextBox;
      private System.Windows.Forms.DataGridViewTextBoxColumn SNo;
      private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
      private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
      private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
      private System.Windows.Forms.DataGridViewTextBoxColumn Total;
      private System.Windows.Forms.Panel panel_buyer;
      private System.Windows.Forms.TextBox textBox_add_title;
      private System.Windows.Forms.TextBox textBox_new_add;
      private System.Windows.Forms.CheckBox checkBox_Add_Address;
      private System.Windows.Forms.TextBox textBox_buyer_add;
      private System.Windows.Forms.Label label20;
      private System.Windows.Forms.Label label21;

      #endregion

      /// <summary>
      /// Only builds the controls; connection details and invoice identifiers are supplied by the
      /// caller afterward through the public members.
      /// </summary>
      public PurchaseInvoiceDetails()
      {
         InitializeComponent();
      }

      #region DateFormat
      
      /// <summary>
      /// Loads the stored date style and turns it into a pattern that .NET date formatting
      /// understands, opening and closing its own connection on each call.
      /// </summary>
      public void DateFormatMethod()
      {
          try
          {
              // Cleared first so that a missing row or a failed query leaves an empty pattern
              // rather than one from an earlier call.
              DateString = "";
              System.Data.OleDb.OleDbConnection MyConnection = new System.Data.OleDb.OleDbConnection(connectionString);
              MyConnection.Open();

              string CommandText1 = "SELECT DateStyle FROM DateFormat";
              System.Data.OleDb.OleDbCommand MyCommand1 = new System.Data.OleDb.OleDbCommand(CommandText1, MyConnection);
              MyCommand1.Connection = MyConnection;
              System.Data.OleDb.OleDbDataReader MyReader1 = MyCommand1.ExecuteReader();

              // Only the first row is used; any further rows in DateFormat are ignored.
              if (MyReader1.Read())
              {
                  // In .NET custom date formats, lowercase m means minutes and uppercase M means
                  // month, so every m is upper-cased. For example, dd/mm/yyyy becomes dd/MM/yyyy.
                  // Every m in the text is replaced, so a pattern containing mm meant as minutes
                  // would also turn into months.
                  DateString = MyReader1["DateStyle"].ToString().Replace("m", "M");
              }


              // The reader is closed before the connection, because an open reader keeps the
              // connection busy.
              MyReader1.Close();
              MyReader1.Dispose();

              MyConnection.Close();
              MyConnection.Dispose();


          }
          catch (Exception ex)
          {
              // Errors are shown to the user and not rethrown, so callers continue with DateString
              // empty.
              MessageBox.Show(ex.Message);
          }
      }

      #endregion

      #region CurrencySymbol

      /// <summary>
      /// Wraps the company currency symbol in parentheses and writes it to the three amount-caption
      /// labels; for example, a symbol of $ produces ($) on each label.
      /// </summary>
      public void CurrencySymbol()
      {
         try
         {
            string Currency = MyFunctions.Get_Comp_Currency_Symbol_Details();
            
            Currencylabel.Text = "(" + Currency + ")";
            PaidCurrencylabel.Text = "(" + Currency + ")";
            BalanceCurrencylabel.Text = "(" + Currency + ")";

         }
         catch (Exception ex)
         {
            // On failure the labels keep whatever text they had before, and the error is only
            // reported through the message box.
            MessageBox.Show(ex.Message);
         }
      }

      #endregion


   }
}
