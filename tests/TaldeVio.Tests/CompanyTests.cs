/*
 * Tests the company setup form, the bank account form and their printing against the test
 * database. Controls are found by Name through Dialogs.Find and buttons by their caption. Click
 * presses a button inside Dialogs.Run, answers the following message box with OK and returns the
 * box's text. The first test checks that saved company values are what MyFunctions' members and
 * methods then return, and that FormNumbering.Status becomes 1. The other tests cover refused
 * incomplete input, the bank list grid with reloading, and the print preview.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace TaldeVio.Tests
{
    public class CompanyTests : DatabaseTest
    {
        /// <summary>
        /// Text is set on any control type, so this also fills the date-format combo box.
        /// </summary>
        static void Fill(Control page, string name, string text)
        {
            Dialogs.Find<Control>(page, c => c.Name == name).Text = text;
        }

        // Clicks the page's button and answers the message box that follows; returns its text.
        static string Click(Control page, string button)
        {
            // Starts empty, so a click that raises no box returns "".
            string message = "";
            Dialogs.Run(() => Dialogs.Find<Button>(page, b => b.Text == button).PerformClick(), f =>
            {
                message = f.Text;
                return Dialogs.Click(f, "OK");
            });
            return message;
        }

        [Fact]
        public void Company_setup_saves_what_MyFunctions_reads_and_marks_the_setup_done()
        {
            CompanySetup page = Dialogs.Host(new CompanySetup());
            Fill(page, "CompanyNametextBox", "Talde Trading");
            Fill(page, "AddresstextBox", "1 Quay St");
            Fill(page, "PhonetextBox", "555-0100");
            // A non-ASCII symbol checks that the text survives the round trip through the
            // database.
            Fill(page, "CurrencySymboltextBox", "€");
            Fill(page, "BankNametextBox", "First Bank");
            Fill(page, "DateFormatcomboBox", "dd/mm/yyyy");
            Assert.Equal("Successful", Click(page, "Save"));

            Assert.Equal("Talde Trading", MyFunctions.Get_Comp_Name_Title());
            Assert.Equal("555-0100", MyFunctions.compPhone);
            Assert.Equal("First Bank", MyFunctions.bank1);
            MyFunctions.Get_Comp_Add_Fields();
            // Address and phone are joined with a newline, and "Phone: " is put before the number.
            Assert.Equal("1 Quay St\nPhone: 555-0100", MyFunctions.AddressDetails);
            Assert.Equal("€", MyFunctions.Get_Comp_Currency_Symbol_Details());
            MyFunctions.DateFormatMethod();
            // The stored style "dd/mm/yyyy" becomes the .NET pattern "dd/MM/yyyy", because
            // lowercase mm means minutes in .NET format strings.
            Assert.Equal("dd/MM/yyyy", MyFunctions.DateString);
            // Status 1 marks the setup as done; it stays 0 when a save is refused.
            Assert.Equal(1L, Sql("SELECT Status FROM FormNumbering"));

            // A second form reads the saved values back, and its combo shows the stored lowercase
            // style, not the converted pattern.
            CompanySetup again = Dialogs.Host(new CompanySetup());
            Assert.Equal("Talde Trading", Dialogs.Find<TextBox>(again, c => c.Name == "CompanyNametextBox").Text);
            Assert.Equal("dd/mm/yyyy", Dialogs.Find<ComboBox>(again, c => c.Name == "DateFormatcomboBox").Text);
        }

        [Fact]
        public void Required_fields_left_empty_are_refused()
        {
            CompanySetup company = Dialogs.Host(new CompanySetup());
            Fill(company, "PhonetextBox", "555-0100");
            // A phone number alone is refused: Status stays 0 and the existing CompanyDetails row
            // keeps an empty Phone.
            Assert.Equal("Message", Click(company, "Save"));
            Assert.Equal(0L, Sql("SELECT Status FROM FormNumbering"));
            Assert.Equal("", Sql("SELECT Phone FROM CompanyDetails"));

            // The bank form likewise refuses a save with only the bank name and writes no row.
            BankAccounts bank = Dialogs.Host(new BankAccounts());
            Fill(bank, "BankNametextBox", "First Bank");
            Assert.Equal("Message", Click(bank, "Save"));
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM BankAccountDetails"));
        }

        [Fact]
        public void Bank_account_is_saved_found_in_the_list_and_changed()
        {
            // show_bank_list_btn is set at creation, before the form is hosted; the test later
            // clicks "Bank List".
            BankAccounts page = Dialogs.Host(new BankAccounts { show_bank_list_btn = true });
            Fill(page, "BankNametextBox", "First Bank");
            Fill(page, "AccountNotextBox", "12-345");
            // The balance is typed with a thousands comma and reads back as "1500.00" after the
            // reload: the comma is dropped and two decimals are kept.
            Fill(page, "OpeningBalancetextBox", "1,500.00");
            Click(page, "Save");
            // New clears the form, so the next save adds a second row, which gets code 2.
            Click(page, "New");
            Fill(page, "BankNametextBox", "Second Bank");
            Fill(page, "AccountNotextBox", "67-890");
            Click(page, "Save");
            Assert.Equal(2L, Sql("SELECT BankCode FROM BankAccountDetails WHERE AccountNo = '67-890'"));

            Click(page, "Bank List");
            // The first DataGridView found on the page is taken as the bank list.
            DataGridView list = Dialogs.Find<DataGridView>(page, g => true);
            Assert.True(list.Visible);
            Assert.Equal(2, list.Rows.Count);
            // Column 4 of the list holds the account number, and row 0 is the first bank.
            Assert.Equal("12-345", list.Rows[0].Cells[4].Value);
            // OnCellDoubleClick is the protected DataGridView method that raises CellDoubleClick,
            // so calling it runs the form's double-click handler on row 0.
            list.GetType().GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(list, new object[] { new DataGridViewCellEventArgs(1, 0) });
            Assert.Equal("1500.00", Dialogs.Find<TextBox>(page, c => c.Name == "OpeningBalancetextBox").Text);
            Fill(page, "BranchtextBox", "Harbour");
            Click(page, "Save");
            Assert.Equal(2L, Sql("SELECT COUNT(*) FROM BankAccountDetails"));
            // The save after the reload updates code 1, the count stays 2, and the visible grid
            // row shows the new branch as well.
            Assert.Equal("Harbour", Sql("SELECT Branch FROM BankAccountDetails WHERE BankCode = 1"));
            Assert.Equal("Harbour", list.Rows[0].Cells[2].Value);
        }

        [Fact]
        public void Bank_details_are_laid_out_in_the_print_preview()
        {
            BankAccounts page = Dialogs.Host(new BankAccounts());
            Fill(page, "BankNametextBox", "First Bank");
            Fill(page, "AccountNotextBox", "12-345");
            List<string> others = new List<string>();
            int pages = 0;
            Dialogs.Run(() => Dialogs.Find<Button>(page, b => b.Text == "Print").PerformClick(), f =>
            {
                if (f is PrintPreviewDialog)
                {
                    // While no page has been counted, returning false leaves the preview
                    // unanswered; once PageNum is set, its value is kept and the preview is
                    // cancelled.
                    if (Print_details_Center.PageNum == 0)
                        return false;
                    pages = Print_details_Center.PageNum;
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                // Any other dialog is recorded and answered with OK; exactly one is expected, the
                // page setup dialog.
                others.Add(f.Text);
                return Dialogs.Click(f, "OK");
            });
            Assert.Equal(1, pages);
            Assert.Equal(new[] { "Page Setup" }, others);
            Assert.Equal("12-345", MyFunctions.Bank_details_val.AccountNo);
        }
    }
}
