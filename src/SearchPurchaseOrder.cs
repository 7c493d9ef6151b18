/*
 * Holds the per-form state of the purchase order search window, whose controls, layout and event
 * handlers InitializeComponent creates and wires.
 */
using System.Windows.Forms;
using System.Drawing;
using PdfLibrary;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using System.Drawing.Imaging;

namespace TaldeVio
{
    public partial class SearchPurchaseOrder : Form
    {
        public string PurchaseOrderNum;
        public string DateString;
        public string path=null;
        /// <summary>
        /// Private, unlike the other fields here, so only this form's own code can read or change
        /// it.
        /// </summary>
        private double TotalBeforeDiscountVar;
        public int RowNumber;
        public int ExceptionFromDataGrid;
        
        public int ItemNameBlankRowNo;
        
        public int PreviousImage;
        public int NextImage;
    }
}
