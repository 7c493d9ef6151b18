/*
 * Lets a failed print start cancel the rest of the job and dismiss any open print preview.
 * MyPrintController's OnStartPrint catches the failure, sets the Cancelled flag on the
 * MyPrintDocument and tells the user. MyPrintDocument then passes that flag into every later
 * page-settings query. Whether printing starts or fails, the controller hides the ppvw form of
 * each of six report classes.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace TaldeVio
{
    class PrintDocumentClasses
    {
        public class MyPrintDocument : PrintDocument
        {
            /// <summary>
            /// Set to true only by MyPrintController when starting the print throws, and read on
            /// each page-settings query.
            /// </summary>
            public bool Cancelled;
            protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
            {
                // The flag is copied into e.Cancel before the base call, so QueryPageSettings
                // subscribers see the cancel request and can still change it.
                e.Cancel = Cancelled;
                base.OnQueryPageSettings(e);
            }
        }
        public class MyPrintController : StandardPrintController
        {
            public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
            {
                // The catch casts the document to MyPrintDocument, so this controller expects only
                // that type.
                try
                {
                    base.OnStartPrint(document, e);
                }
                catch (Exception exception)
                {
                   ((MyPrintDocument)document).Cancelled = true;
                   MessageBox.Show("Print Process is Cancelled", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    // This runs after both success and failure, so the previews are closed in
                    // either case.
                    closePrintPreviewForm();
                }
            }
            /// <summary>
            /// Each of the six static ppvw forms is handled on its own and skipped when it is null
            /// or not created.
            /// </summary>
            public void closePrintPreviewForm()
            {
                if (PrintReportDGVInfoCenter.ppvw != null && PrintReportDGVInfoCenter.ppvw.Created)
                {
                    PrintReportDGVInfoCenter.ppvw.Hide();
                    // For a form shown with ShowDialog, setting DialogResult ends that modal call
                    // with Cancel.
                    PrintReportDGVInfoCenter.ppvw.DialogResult = DialogResult.Cancel;
                }

                if (PrintReportInfoCenter.ppvw != null && PrintReportInfoCenter.ppvw.Created)
                {
                    PrintReportInfoCenter.ppvw.Hide();
                    PrintReportInfoCenter.ppvw.DialogResult = DialogResult.Cancel;
                }

                if (PrintAccTransDGVInfoCenter.ppvw != null && PrintAccTransDGVInfoCenter.ppvw.Created)
                {
                    PrintAccTransDGVInfoCenter.ppvw.Hide();
                    PrintAccTransDGVInfoCenter.ppvw.DialogResult = DialogResult.Cancel;
                }

                if (PrintRecieptReportCenter.ppvw != null && PrintRecieptReportCenter.ppvw.Created)
                {
                    PrintRecieptReportCenter.ppvw.Hide();
                    PrintRecieptReportCenter.ppvw.DialogResult = DialogResult.Cancel;
                }

                if (PrintDepositReportCenter.ppvw != null && PrintDepositReportCenter.ppvw.Created)
                {
                    PrintDepositReportCenter.ppvw.Hide();
                    PrintDepositReportCenter.ppvw.DialogResult = DialogResult.Cancel;
                }

                if (PrintVendorRecieptReportCenter.ppvw != null && PrintVendorRecieptReportCenter.ppvw.Created)
                {
                    PrintVendorRecieptReportCenter.ppvw.Hide();
                    PrintVendorRecieptReportCenter.ppvw.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
