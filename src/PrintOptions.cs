/*
 * Builds a fixed dialog in code and exposes the user's choices through read-only members. The
 * constructor lists each given column as ticked, defaults to all rows and to fitting the page
 * width, and stacks seven rows in one column. OK and Cancel close the dialog through their
 * DialogResult. The properties and GetSelectedColumns only read control state, so they still
 * answer after the dialog has closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// The print centres' options dialog: which grid columns to print (all ticked at first), a
    /// title, all rows or only the selected rows, and fitting the columns to the page width. The
    /// callers read the choices after ShowDialog returns OK.
    /// </summary>
    public class PrintOptions : Form
    {
        private CheckedListBox chklstColumns = new CheckedListBox();
        private TextBox txtTitle = new TextBox();
        private RadioButton rdoAllRows = new RadioButton();
        // Callers hide it where printing only the selected rows makes no sense.
        internal RadioButton rdoSelectedRows = new RadioButton();
        private CheckBox chkFitToPageWidth = new CheckBox();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public PrintOptions(List<string> availableColumns)
        {
            foreach (string column in availableColumns)
            {
                // Each name becomes its own entry, duplicates included; an empty list leaves
                // nothing to tick.
                chklstColumns.Items.Add(column, true);
            }
            // One click toggles a tick instead of first selecting the item.
            chklstColumns.CheckOnClick = true;
            chklstColumns.Dock = DockStyle.Fill;
            txtTitle.Dock = DockStyle.Fill;
            rdoAllRows.Text = "All rows";
            rdoAllRows.AutoSize = true;
            rdoAllRows.Checked = true;
            rdoSelectedRows.Text = "Selected rows";
            rdoSelectedRows.AutoSize = true;
            chkFitToPageWidth.Text = "Fit to page width";
            chkFitToPageWidth.AutoSize = true;
            chkFitToPageWidth.Checked = true;
            btnOK.Text = "OK";
            // With DialogResult set, a click closes the modal dialog with that result without a
            // click handler.
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel rows = new FlowLayoutPanel();
            rows.AutoSize = true;
            rows.Controls.AddRange(new Control[] { rdoAllRows, rdoSelectedRows });
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Fill;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 1;
            layout.Controls.Add(new Label { Text = "Columns to print:", AutoSize = true });
            layout.Controls.Add(chklstColumns);
            layout.Controls.Add(new Label { Text = "Title:", AutoSize = true });
            layout.Controls.Add(txtTitle);
            layout.Controls.Add(rows);
            layout.Controls.Add(chkFitToPageWidth);
            layout.Controls.Add(buttons);
            // One style for each of the seven controls added above; only row 1, the column list,
            // takes the remaining height, and the rest size to their content.
            for (int i = 0; i < 7; i++)
            {
                layout.RowStyles.Add(new RowStyle(i == 1 ? SizeType.Percent : SizeType.AutoSize, 100));
            }

            Text = "Print Options";
            ClientSize = new System.Drawing.Size(300, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(layout);
        }

        public string PrintTitle
        {
            get { return txtTitle.Text; }
        }

        public bool PrintAllRows
        {
            // False means Selected rows is checked, since both radio buttons share one panel.
            get { return rdoAllRows.Checked; }
        }

        public bool FitToPageWidth
        {
            get { return chkFitToPageWidth.Checked; }
        }

        public List<string> GetSelectedColumns()
        {
            List<string> columns = new List<string>();
            // Returns the ticked names in list order, or an empty list when nothing is ticked.
            foreach (object column in chklstColumns.CheckedItems)
            {
                columns.Add(column.ToString());
            }
            return columns;
        }
    }
}
