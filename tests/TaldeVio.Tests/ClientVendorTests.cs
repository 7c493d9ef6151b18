using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class ClientVendorTests : DatabaseTest
    {
        static T Get<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Hosts the page in a window as the main window's right panel does.
        static T Open<T>(T page) where T : Form
        {
            Form host = new Form();
            host.Size = new System.Drawing.Size(1200, 700);
            page.TopLevel = false;
            host.Controls.Add(page);
            page.WindowState = FormWindowState.Maximized;
            host.Show();
            page.Show();
            return page;
        }

        // Clicks Save and returns the caption of the message box that answered.
        static string Save(Form page)
        {
            string caption = null;
            Dialogs.Run(() => Get<Button>(page, "Savebutton").PerformClick(), f =>
            {
                caption = f.Text;
                return Dialogs.Click(f, "OK");
            });
            return caption;
        }

        // Clicks the list row whose name column holds the name, as the user does to load it.
        static void ClickRow(Form page, string grid, string name)
        {
            DataGridView g = Get<DataGridView>(page, grid);
            foreach (DataGridViewRow row in g.Rows)
                if (row.Cells[1].Value.ToString() == name)
                    page.GetType().GetMethod(grid + "_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(page, new object[] { g, new DataGridViewCellEventArgs(1, row.Index) });
        }

        [Fact]
        public void Client_is_saved_with_the_next_code_found_in_its_list_and_changed_under_that_code()
        {
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName) VALUES(4, 'Old Client')");
            ClientDetails page = Open(new ClientDetails());
            Get<TextBox>(page, "BillClientNametextBox").Text = "Ann Lee";
            Get<TextBox>(page, "ShipCitytextBox").Text = "Reno";
            Get<TextBox>(page, "StateTaxTextBox").Text = "8.25";
            Assert.Equal("Successful", Save(page));
            Assert.Equal(5L, Sql("SELECT ClientCode FROM QuoteClientDetails WHERE BillClientName = 'Ann Lee'"));
            Assert.Equal(0.0, System.Convert.ToDouble(Sql("SELECT CitySaleTax FROM QuoteClientDetails WHERE ClientCode = 5")));
            page.Close();

            page = Open(new ClientDetails());
            ClickRow(page, "ClientsDataGridView", "Ann Lee");
            Assert.Equal("5", Get<TextBox>(page, "ClientCodeTextBox").Text);
            Assert.Equal("Reno", Get<TextBox>(page, "ShipCitytextBox").Text);
            Assert.Equal("8.25", Get<TextBox>(page, "StateTaxTextBox").Text);
            Get<TextBox>(page, "BillCompanyNametextBox").Text = "Lee Trading";
            Save(page);
            Assert.Equal("Lee Trading", Sql("SELECT BillCompanyName FROM QuoteClientDetails WHERE ClientCode = 5"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM QuoteClientDetails"));
        }

        [Fact]
        public void Vendor_is_saved_and_found_again_in_its_list()
        {
            VendorDetails page = Open(new VendorDetails());
            Get<TextBox>(page, "NametextBox").Text = "Acme Supply";
            Get<TextBox>(page, "CountyTaxTextBox").Text = "1.5";
            Assert.Equal("Successful", Save(page));
            Assert.Equal(1L, Sql("SELECT VendorCode FROM VendorDetails WHERE Name = 'Acme Supply'"));
            page.Close();

            page = Open(new VendorDetails());
            ClickRow(page, "VendorsDataGridView", "Acme Supply");
            Assert.Equal("1", Get<TextBox>(page, "VendorCodeTextBox").Text);
            Assert.Equal("1.5", Get<TextBox>(page, "CountyTaxTextBox").Text);
        }

        [Fact]
        public void Client_without_a_name_is_refused()
        {
            ClientDetails page = Open(new ClientDetails());
            Get<TextBox>(page, "BillCompanyNametextBox").Text = "Nameless Ltd";
            Assert.Equal("Message", Save(page));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM QuoteClientDetails"));
        }

        [Fact]
        public void ShowClientDetails_shows_the_client_of_SelectClientCode()
        {
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName, ShipAddress) VALUES(3, 'Ann Lee', '1 Main St')");
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName) VALUES(4, 'Bob Ray')");
            Form host = new Form();
            host.Show();
            ShowClientDetails page = new ShowClientDetails();
            page.TopLevel = false;
            host.Controls.Add(page);
            page.SelectClientCode = "3";
            page.Show();
            Assert.Equal("Ann Lee", Dialogs.Find<TextBox>(page, x => x.Name == "BillClientName").Text);
            Assert.Equal("1 Main St", Dialogs.Find<TextBox>(page, x => x.Name == "ShipAddress").Text);
        }

        [Fact]
        public void Client_details_are_laid_out_in_the_print_preview()
        {
            ClientDetails page = Open(new ClientDetails());
            Get<TextBox>(page, "BillClientNametextBox").Text = "Ann Lee";
            int pages = 0;
            Dialogs.Run(() => Get<Button>(page, "Printbutton").PerformClick(), f =>
            {
                if (f is PrintPreviewDialog)
                {
                    if (Print_details_Center.PageNum == 0)
                        return false;
                    pages = Print_details_Center.PageNum;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                return Dialogs.Click(f, "OK");
            });
            Assert.Equal(1, pages);
            Assert.Equal("Ann Lee", MyFunctions.Client_details_val.BillClientName);
        }
    }
}
