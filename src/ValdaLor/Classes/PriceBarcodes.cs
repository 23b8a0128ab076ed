/*
 * Holds one process-wide set of price-barcode settings: an enable flag, a product ID and amount,
 * and three counts for the barcode (pre, main and post). Every member is static, so all callers
 * read and write the same values and the last assignment wins.
 */
namespace ValdaLor.Classes
{
    public static class PriceBarcodes
    {
        // دارای قیمت روی بارکد
        private static bool _PriceBarcodeEnable;

        public static bool PriceBarcodeEnable
        {
            get { return _PriceBarcodeEnable; }
            set { _PriceBarcodeEnable = value; }
        }

        // کد کالایا
        private static int _ProductID;

        public static int ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; }
        }

        // مبلغ جنس
        private static double _ProductAmount;

        public static double ProductAmount
        {
            get { return _ProductAmount; }
            set { _ProductAmount = value; }
        }

        // پیش شماره بارکد
        private static int _BarcodePreCount;

        public static int BarcodePreCount
        {
            get { return _BarcodePreCount; }
            set { _BarcodePreCount = value; }
        }

        // تعداد ارقام بارکد
        private static int _BarcodeCount;

        /// <summary>
        /// Stored as given: nothing here checks it against BarcodePreCount or BarcodePostCount, or
        /// rejects zero or negative counts.
        /// </summary>
        public static int BarcodeCount
        {
            get { return _BarcodeCount; }
            set { _BarcodeCount = value; }
        }

        // پس شماره بارکد
        private static int _BarcodePostCount;

        public static int BarcodePostCount
        {
            get { return _BarcodePostCount; }
            set { _BarcodePostCount = value; }
        }

    }
}
