/*
 * Mouse handlers for the SearchQuote form's picture buttons swap each box's image between
 * resources as the pointer moves over it, leaves it or is pressed on it. Clicking the mail box
 * calls Export_Excel_File with true. The previous and next boxes change image only while
 * PreviousImage or NextImage is zero; otherwise their current image stays. Dispose releases the
 * form's components before the base form.
 */
namespace TaldeVio
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Windows.Forms;
    using TaldeVio;
   
    public partial class SearchQuote : System.Windows.Forms.Form
    {
        #region Methods
        private void PreviousPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
           // MouseMove fires repeatedly while the pointer is over the box, so this same assignment
           // repeats until MouseLeave restores prev_n.
           if (PreviousImage == 0)
               PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_m;
        }     
        private void PreviousPictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (PreviousImage == 0)
            {
                PreviousPictureBox.Image = TaldeVio.Properties.Resources.prev_n;
            }
        }
        private void NextPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (NextImage == 0)
            {
                NextPictureBox.Image = TaldeVio.Properties.Resources.next_m;
            }
        }
        
        private void NextPictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (NextImage == 0)
            {
                NextPictureBox.Image = TaldeVio.Properties.Resources.next_n;
            }
        }
        
        private void pictureBox_MAIL_Click(object sender, System.EventArgs e)
        {
           Export_Excel_File(true);
        }
        
        private void pictureBox_MAIL_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail_p;
        }
        
        private void pictureBox_MAIL_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_MAIL.Image = TaldeVio.Properties.Resources.mail;
        }
        private void Statuslabel_Click(object sender, System.EventArgs e)
        {
            
        }
                
                
        #endregion
        #region Methods : Overrides
        protected override void Dispose(bool disposing)
        {
            // A null components is skipped, and base.Dispose runs for either value of disposing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
