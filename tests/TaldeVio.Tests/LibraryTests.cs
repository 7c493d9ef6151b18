/*
 * Exercises the helper classes directly: ValidationClass number checks, the date format and
 * currency symbol read through MyFunctions, amount-to-words conversion, multi-page grid printing,
 * PDF export and SMTP client creation. Grid builds a shown five-column DataGridView of uniform
 * rows, which feeds the print and PDF tests.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Project_ID_Card_Part1;
using Xunit;

namespace TaldeVio.Tests
{
    public class LibraryTests : DatabaseTest
    {
        [Fact]
        public void Number_checks_accept_digits_and_only_NumberWithDot_accepts_the_dot()
        {
            // Each check returns the string "0" when the input passes and "1" when it fails.
            ValidationClass v = new ValidationClass();
            Assert.Equal("0", v.NumberWithDot("1234.50"));
            // A thousands comma fails NumberWithDot; NumberOnly refuses both the dot and a minus
            // sign.
            Assert.Equal("1", v.NumberWithDot("1,234"));
            Assert.Equal("0", v.NumberOnly("1234"));
            Assert.Equal("1", v.NumberOnly("12.5"));
            Assert.Equal("1", v.NumberOnly("-5"));
        }

        [Fact]
        public void Date_format_and_currency_symbol_come_from_the_database()
        {
            Sql("UPDATE DateFormat SET DateStyle = 'dd/mm/yyyy'");
            // The symbol is passed as a parameter, so the non-ASCII "€" reaches the table
            // unchanged.
            Sql("UPDATE CompanyDetails SET CurrencySymbol = ?", "€");
            MyFunctions.DateFormatMethod();
            Assert.Equal("dd/MM/yyyy", MyFunctions.DateString);
            Assert.Equal("€", MyFunctions.Get_Comp_Currency_Symbol_Details());
        }

        [Fact]
        public void Amount_is_written_in_words()
        {
            NumberToWordsConversion words = new NumberToWordsConversion();
            words.Initialize();
            // For 1234.50 the whole part is written out in words, the 50 becomes "Fifty Cents",
            // and "Only" closes the text.
            Assert.Equal("One Thousand Two Hundred Thirty Four and Fifty Cents Only", words.Conversion("1234.50"));
        }

        static DataGridView Grid(int rows)
        {
            DataGridView g = new DataGridView();
            foreach (string h in new[] { "S No.", "Item Name", "Quantity", "Unit Price", "Total" })
                g.Columns.Add(h.Replace(" ", ""), h);
            for (int i = 1; i <= rows; i++)
                g.Rows.Add(i.ToString(), "Widget " + i, "2.00", "5.00", "10.00");
            // The grid is placed on a shown form before it is printed or exported.
            Form host = new Form();
            host.Controls.Add(g);
            host.Show();
            return g;
        }

        [Fact]
        public void Report_grid_is_laid_out_on_pages_in_the_print_preview()
        {
            DataGridView grid = Grid(80);
            int pages = Dialogs.Preview(() => MyFunctions.Print_Data_Grid_With_Date_And_Tot(ref grid, "Item Report", "From: 01/01/2026  To: 01/31/2026",
                "Quantity Sold", "160.00", "Quantity Purchased", "0.00"), () => PrintReportInfoCenter.PageNum);
            Assert.True(pages >= 2, "80 rows should need more than one page, got " + pages);
        }

        [Fact]
        public void Document_is_exported_as_a_pdf_that_holds_the_grid_rows()
        {
            string pdf = Path.Combine(AppData, "quote.pdf");
            DataGridView grid = Grid(3);
            // The save dialog opened by the export is answered with a path under AppData.
            Dialogs.Run(() => new ExportToPDFFormat().generatePdfFile(grid, "SOLD TO:", "SHIP TO:", "Ann Lee", "Lee Ltd", "555-0100",
                "1 Main St", "Ann Lee", "Lee Ltd", "555-0100", "1 Main St", "7", "QUOTE", "01/05/2026", "R-1", "01/20/2026", "",
                "30.00", "Thirty Only", "Discount (0.00 %)", "0.00", "0.00", "Sales Tax (0.00 %)", "0.00", "30.00", "0.00",
                "30.00", "", ""), f => Dialogs.SaveAs(f, pdf));
            // Code page 1252 maps each byte to one character, so the binary PDF can be searched as
            // text; a row's text shows up as the string literal "(Widget 3)".
            string text = Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-1.5", text);
            Assert.Contains("(Widget 3)", text);
            Assert.Contains("%%EOF", text);
        }

        [Fact]
        public void Smtp_client_uses_the_settings_with_ssl_and_fails_soft_on_a_bad_port()
        {
            Mail_Configuration mail = new Mail_Configuration { SMTP_Server = "127.0.0.1", Port_no = 2525, Email_ID = "a@b.c", Password = "x" };
            System.Net.Mail.SmtpClient client = mail.Get_SMTP_Client();
            Assert.Equal("127.0.0.1", client.Host);
            Assert.Equal(2525, client.Port);
            Assert.True(client.EnableSsl);
            // A negative port makes Get_SMTP_Client return null.
            mail.Port_no = -1;
            Assert.Null(mail.Get_SMTP_Client());
        }
    }
}
