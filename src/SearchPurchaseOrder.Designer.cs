namespace TaldeVio
{
    partial class SearchPurchaseOrder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.DataGridView PurOrderDataGridView;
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
        private System.Windows.Forms.PictureBox PreviousPictureBox;
        private System.Windows.Forms.PictureBox NextPictureBox;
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
        private System.Windows.Forms.PictureBox Printbutton;
        private System.Windows.Forms.PictureBox CalcpictureBox;
        private System.Windows.Forms.Label CancelDatelabel;
        private System.Windows.Forms.TextBox CancelDatetextBox;
        private System.Windows.Forms.TextBox ShipChargetextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn SNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.PictureBox ExcelPicBox;
        private System.Windows.Forms.PictureBox pictureBox_MAIL;
        private System.Windows.Forms.Panel panel_buyer;
        private System.Windows.Forms.TextBox textBox_add_title;
        private System.Windows.Forms.TextBox textBox_new_add;
        private System.Windows.Forms.CheckBox checkBox_Add_Address;
        private System.Windows.Forms.TextBox textBox_buyer_add;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
