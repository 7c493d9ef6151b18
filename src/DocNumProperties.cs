/*
 * Holds eight integer values as static state shared by all code in the process, each exposed
 * through a property that reads or overwrites its backing field directly. Because everything is
 * static, no instance is needed and a value set anywhere is seen everywhere, with the last write
 * winning.
 */
namespace TaldeVio
{
    public class DocNumProperties
    {
        /// <summary>
        /// Each backing field starts at 0 until its setter runs, so a read before any assignment
        /// returns 0.
        /// </summary>
        private static int _pOrderStatus;
        private static int _pDeliveryStatus;
        private static int _pInvoiceStatus;
        private static int _vendorPayStatus;
        private static int _sQuoteStatus;
        private static int _sDeliveryStatus;
        private static int _sInvoiceStatus;
        private static int _recieptStatus;

        /// <summary>
        /// Every setter stores any int, negatives included, with no range check and no
        /// notification.
        /// </summary>
        public static int POrderStatus
        {
            get { return _pOrderStatus; }
            set { _pOrderStatus = value; }
        }
        public static int PDeliveryStatus
        {
            get { return _pDeliveryStatus; }
            set { _pDeliveryStatus = value; }
        }
        public static int PInvoiceStatus
        {
            get { return _pInvoiceStatus; }
            set { _pInvoiceStatus = value; }
        }
        public static int VendorPayStatus
        {
            get { return _vendorPayStatus; }
            set { _vendorPayStatus = value; }
        }
        public static int SQuoteStatus
        {
            get { return _sQuoteStatus; }
            set { _sQuoteStatus = value; }
        }
        public static int SDeliveryStatus
        {
            get { return _sDeliveryStatus; }
            set { _sDeliveryStatus = value; }
        }
        public static int SInvoiceStatus
        {
            get { return _sInvoiceStatus; }
            set { _sInvoiceStatus = value; }
        }
        public static int RecieptStatus
        {
            get { return _recieptStatus; }
            set { _recieptStatus = value; }
        }
    }
}
