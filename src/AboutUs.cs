using System;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>Help > About us: the program's name and version, shown modally.</summary>
    public class AboutUs : Form
    {
        public AboutUs()
        {
            Label Aboutlabel = new Label();
            Aboutlabel.AutoSize = true;
            Aboutlabel.Location = new System.Drawing.Point(20, 20);
            // The product version without the build's "+commit" suffix.
            Aboutlabel.Text = Application.ProductName + " " + Application.ProductVersion.Split('+')[0] + "\n\n" +
                "Sales, purchases, clients, vendors, items and reports\nfor a small trading business.";
            Button OKbutton = new Button();
            OKbutton.Name = "OKbutton";
            OKbutton.Text = "OK";
            OKbutton.Location = new System.Drawing.Point(170, 110);
            OKbutton.DialogResult = DialogResult.OK;
            this.Controls.AddRange(new Control[] { Aboutlabel, OKbutton });
            this.AcceptButton = OKbutton;
            this.ClientSize = new System.Drawing.Size(420, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About us";
        }
    }
}
