/*
 * Runs the purchase order MDI window only when LoginOptionForm.Ask_Password returns true.
 */
using System;
using System.Windows.Forms;

namespace TaldeVio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (LoginOptionForm.Ask_Password())
            {
                Application.Run(new PurchaseOrderMDIParent());
            }
        }
    }
}
