using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// The text cell of the document grids. As in .NET, it raises CellValueChanged only when its
    /// value changes: Mono's DataGridView raises it on every assignment, so the grid handlers that
    /// write the formatted values back into their cells (the new-row placeholder too) would call
    /// themselves without end.
    /// </summary>
    internal class DataGridViewValueCell : DataGridViewTextBoxCell
    {
        // Mono reads every cell of the new-row placeholder as null, so the value written last is
        // kept to compare with.
        private object written;

        protected override bool SetValue(int rowIndex, object value)
        {
            object old = DataGridView != null && rowIndex == DataGridView.NewRowIndex ? written : GetValue(rowIndex);
            written = value;
            if (old == null ? value == null : old.Equals(value))
            {
                return true;
            }
            return base.SetValue(rowIndex, value);
        }

        /// <summary>The five document columns: S No., item, quantity, unit price, total.</summary>
        internal static void AddColumns(DataGridView grid)
        {
            string[,] columns = { { "SNo", "S No." }, { "ItemName", "Item Name" }, { "Quantity", "Quantity" }, { "UnitPrice", "Unit Price" }, { "Total", "Total" } };
            for (int c = 0; c < 5; c++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = columns[c, 0];
                column.HeaderText = columns[c, 1];
                column.CellTemplate = new DataGridViewValueCell();
                grid.Columns.Add(column);
            }
        }
    }
}
