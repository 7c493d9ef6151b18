using System;
using System.Windows.Forms;

namespace TaldeVio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new PurchaseOrderMDIParent());
        }
    }
}
