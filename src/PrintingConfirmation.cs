/*
 * Shows a fixed yes/no dialog and reports the answer through the ValueUpdated event as "1" or "0".
 * Enter answers Yes and Esc answers No. Closing the window from its title bar raises no event, so
 * nothing prints.
 */
using System;
using System.Windows.Forms;

namespace TaldeVio
{
    /// <summary>
    /// The question after a document is saved: print it now? The document forms show it modally and
    /// print in their ValueUpdated handler when NewValue is "1"; "0" means no printing.
    /// </summary>
    public class PrintingConfirmation : Form
    {
        /// <summary>
        /// Null when no handler is attached; both buttons check for that before raising it.
        /// </summary>
        public event ValueUpdatedEventHandler ValueUpdated;

        private Button Yesbutton;
        private Button Nobutton;

        public PrintingConfirmation()
        {
            Label Questionlabel = new Label();
            Questionlabel.AutoSize = true;
            Questionlabel.Location = new System.Drawing.Point(20, 20);
            Questionlabel.Text = "The document has been saved. Do you want to print it?";
            Yesbutton = new Button();
            Yesbutton.Name = "Yesbutton";
            Yesbutton.Text = "Yes";
            Yesbutton.Location = new System.Drawing.Point(90, 60);
            Yesbutton.Click += new EventHandler(Yesbutton_Click);
            Nobutton = new Button();
            Nobutton.Name = "Nobutton";
            Nobutton.Text = "No";
            Nobutton.Location = new System.Drawing.Point(180, 60);
            Nobutton.Click += new EventHandler(Nobutton_Click);
            this.Controls.AddRange(new Control[] { Questionlabel, Yesbutton, Nobutton });
            this.AcceptButton = Yesbutton;
            // Esc clicks No, so it also reports "0".
            this.CancelButton = Nobutton;
            this.ClientSize = new System.Drawing.Size(360, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Print";
        }

        private void Yesbutton_Click(object sender, EventArgs e)
        {
            // The caller prints inside its handler, so this dialog closes first.
            this.Close();
            if (ValueUpdated != null)
            {
                ValueUpdated(this, new ValueUpdatedEventArgs("1"));
            }
        }

        private void Nobutton_Click(object sender, EventArgs e)
        {
            this.Close();
            if (ValueUpdated != null)
            {
                ValueUpdated(this, new ValueUpdatedEventArgs("0"));
            }
        }
    }
}
