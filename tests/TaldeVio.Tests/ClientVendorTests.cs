/*
 * Drives the client and vendor detail forms through their controls and message boxes against a
 * test database, then checks what reached the tables and what a reload shows. Each save test fills
 * text boxes and clicks Save inside Dialogs.Run, which lets the helper answer the modal box and
 * report its caption. Reloading opens a fresh form and calls its private CellClick handler by
 * reflection on the row whose second cell holds the name, so the form's own loading code fills the
 * fields. Print tests read the page count from Print_details_Center.PageNum and the values kept in
 * MyFunctions.
 */
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class ClientVendorTests : DatabaseTest
    {
        // Clicks Save and returns the caption of the message box that answered.
        static string Save(Form page)
        {
            // Stays null unless the dialog callback runs, so a save that raises no box fails any
            // check against "Successful".
            string caption = null;
            // The click runs inside Dialogs.Run so the modal box it opens reaches the callback,
            // which records the caption, presses OK and hands Dialogs.Click's result back to
            // Dialogs.Run.
            Dialogs.Run(() => Dialogs.Field<Button>(page, "Savebutton").PerformClick(), f =>
            {
                caption = f.Text;
                return Dialogs.Click(f, "OK");
            });
            return caption;
        }

        // Clicks the list row whose name column holds the name, as the user does to load it.
        static void ClickRow(Form page, string grid, string name)
        {
            DataGridView g = Dialogs.Field<DataGridView>(page, grid);
            // Each row whose column 1 matches is clicked in turn.
            foreach (DataGridViewRow row in g.Rows)
                if (row.Cells[1].Value.ToString() == name)
                    page.GetType().GetMethod(grid + "_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(page, new object[] { g, new DataGridViewCellEventArgs(1, row.Index) });
        }

        [Fact]
        public void Client_is_saved_with_the_next_code_found_in_its_list_and_changed_under_that_code()
        {
            // A client with code 4 already exists, so the new client must get 5, one above it.
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName) VALUES(4, 'Old Client')");
            ClientDetails page = Dialogs.Host(new ClientDetails());
            Dialogs.Field<TextBox>(page, "BillClientNametextBox").Text = "Ann Lee";
            Dialogs.Field<TextBox>(page, "ShipCitytextBox").Text = "Reno";
            // Only the state tax is typed; the city tax is left blank and must be stored as 0.
            Dialogs.Field<TextBox>(page, "StateTaxTextBox").Text = "8.25";
            Assert.Equal("Successful", Save(page));
            // The code comes back as a 64-bit integer, hence 5L.
            Assert.Equal(5L, Sql("SELECT ClientCode FROM QuoteClientDetails WHERE BillClientName = 'Ann Lee'"));
            Assert.Equal(0.0, System.Convert.ToDouble(Sql("SELECT CitySaleTax FROM QuoteClientDetails WHERE ClientCode = 5")));
            page.Close();

            // A fresh form makes the shown values come from the database by way of the row click,
            // not from the controls filled above.
            page = Dialogs.Host(new ClientDetails());
            ClickRow(page, "ClientsDataGridView", "Ann Lee");
            Assert.Equal("5", Dialogs.Field<TextBox>(page, "ClientCodeTextBox").Text);
            Assert.Equal("Reno", Dialogs.Field<TextBox>(page, "ShipCitytextBox").Text);
            Assert.Equal("8.25", Dialogs.Field<TextBox>(page, "StateTaxTextBox").Text);
            Dialogs.Field<TextBox>(page, "BillCompanyNametextBox").Text = "Lee Trading";
            // Saving after the row was loaded updates code 5 in place; the row count of 2 shows
            // that no row was added.
            Save(page);
            Assert.Equal("Lee Trading", Sql("SELECT BillCompanyName FROM QuoteClientDetails WHERE ClientCode = 5"));
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM QuoteClientDetails"));
        }

        [Fact]
        public void Vendor_is_saved_and_found_again_in_its_list()
        {
            // The vendor table starts empty, so the first vendor gets code 1.
            VendorDetails page = Dialogs.Host(new VendorDetails());
            Dialogs.Field<TextBox>(page, "NametextBox").Text = "Acme Supply";
            Dialogs.Field<TextBox>(page, "CountyTaxTextBox").Text = "1.5";
            Assert.Equal("Successful", Save(page));
            Assert.Equal(1L, Sql("SELECT VendorCode FROM VendorDetails WHERE Name = 'Acme Supply'"));
            page.Close();

            page = Dialogs.Host(new VendorDetails());
            ClickRow(page, "VendorsDataGridView", "Acme Supply");
            Assert.Equal("1", Dialogs.Field<TextBox>(page, "VendorCodeTextBox").Text);
            Assert.Equal("1.5", Dialogs.Field<TextBox>(page, "CountyTaxTextBox").Text);
        }

        [Fact]
        public void Client_without_a_name_is_refused()
        {
            ClientDetails page = Dialogs.Host(new ClientDetails());
            Dialogs.Field<TextBox>(page, "BillCompanyNametextBox").Text = "Nameless Ltd";
            // With no bill client name the save is refused with a box captioned "Message", and no
            // row is written.
            Assert.Equal("Message", Save(page));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM QuoteClientDetails"));
        }

        [Fact]
        public void ShowClientDetails_shows_the_client_of_SelectClientCode()
        {
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName, ShipAddress) VALUES(3, 'Ann Lee', '1 Main St')");
            Sql("INSERT INTO QuoteClientDetails(ClientCode, BillClientName) VALUES(4, 'Bob Ray')");
            // This form is placed as a child of a shown host instead of going through
            // Dialogs.Host, and SelectClientCode is set before Show; the fields must then hold
            // client 3's values, not client 4's.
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
            ClientDetails page = Dialogs.Host(new ClientDetails());
            Dialogs.Field<TextBox>(page, "BillClientNametextBox").Text = "Ann Lee";
            // Dialogs.Preview clicks Print and reads the page count; one client fits on one page,
            // and MyFunctions.Client_details_val holds what was printed.
            int pages = Dialogs.Preview(() => Dialogs.Field<Button>(page, "Printbutton").PerformClick(), () => Print_details_Center.PageNum);
            Assert.Equal(1, pages);
            Assert.Equal("Ann Lee", MyFunctions.Client_details_val.BillClientName);
        }
    }
}
