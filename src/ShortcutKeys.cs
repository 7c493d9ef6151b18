using System;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>Help > Shortcut Keys: the shortcut of every item of the main window's menu.</summary>
    public class ShortcutKeys : Form
    {
        private DataGridView ShortcutsdataGridView;

        public ShortcutKeys()
        {
            Label label1 = new Label();
            label1.Dock = DockStyle.Top;
            label1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            label1.Height = 30;
            label1.Text = "Shortcut Keys";
            ShortcutsdataGridView = new DataGridView();
            ShortcutsdataGridView.AllowUserToAddRows = false;
            ShortcutsdataGridView.AllowUserToDeleteRows = false;
            ShortcutsdataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            ShortcutsdataGridView.Dock = DockStyle.Fill;
            ShortcutsdataGridView.Name = "ShortcutsdataGridView";
            ShortcutsdataGridView.ReadOnly = true;
            ShortcutsdataGridView.RowHeadersVisible = false;
            ShortcutsdataGridView.Columns.Add("Command", "Command");
            ShortcutsdataGridView.Columns.Add("Keys", "Shortcut Keys");
            this.Controls.Add(ShortcutsdataGridView);
            // Docking follows reverse add order, so the label, added last, takes the top strip
            // first and the Fill grid gets the rest; swapping these adds puts the label over the
            // grid.
            this.Controls.Add(label1);
            this.ClientSize = new System.Drawing.Size(755, 609);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Text = "Shortcut Keys";
            this.Load += new EventHandler(ShortcutKeys_Load);
        }

        private void ShortcutKeys_Load(object sender, EventArgs e)
        {
            try
            {
                // A failure is shown as a message, and rows added before it stay in the grid.
                Add_Shortcuts(PurchaseOrderMDIParent.mainobj.MainMenuStrip.Items, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // One row per menu item that has a shortcut, named by its menu path ("Sales > New Quote").
        private void Add_Shortcuts(ToolStripItemCollection items, string path)
        {
            foreach (ToolStripItem i in items)
            {
                // Separators and other non-menu items are skipped, along with anything beneath
                // them.
                ToolStripMenuItem item = i as ToolStripMenuItem;
                if (item == null)
                {
                    continue;
                }
                // Mnemonic markers are removed, so "&File" is listed as "File".
                string name = path + item.Text.Replace("&", "");
                if (item.ShortcutKeys != Keys.None)
                {
                    ShortcutsdataGridView.Rows.Add(name, new KeysConverter().ConvertToString(item.ShortcutKeys));
                }
                // Recurses even when the item has its own shortcut, since submenu items can have
                // shortcuts too.
                Add_Shortcuts(item.DropDownItems, name + " > ");
            }
        }
    }
}
