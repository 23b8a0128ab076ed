/*
 * Persian display texts held as const strings. C# copies a const's value into each assembly that
 * uses it, so projects using a changed value must be rebuilt to see it. A header that differs from
 * its column's text by even a space no longer matches that column.
 */
namespace EasyAsset
{
    /// <summary>
    /// Fixed texts of the invoice lists: column headers that the list matches by text, and the
    /// tax-sending states shown in the status column.
    /// </summary>
    public static class AppStaticExpressions
    {
        public const string DocNumber = "شماره فاکتور";
        public const string CustomerCode = "کد مشتری";
        public const string Buyer = "خریدار";
        public const string DocDate = "تاریخ";
        public const string FactorSum = "جمع فاکتور";
        public const string GottenPay = "دریافتی";
        public const string ReturnPay = "مانده";
        public const string DocDesc = "توضیحات";
        public const string TaxMemoryNumber = "وضعیت ارسال";
        public const string TaxId = "شناسه مالیاتی";
        /// <summary>
        /// The value starts with a space, and trimming it changes every text built from it.
        /// </summary>
        public const string TaxText = " فاکتور";
        public const string ZeroNumber = "0";

        /// <summary>
        /// From here on the constants are status words rather than headers. Several differ only by
        /// an added suffix, such as NotSent and NoSentInitialize, so compare whole texts.
        /// </summary>
        public const string NotSent = "ارسال نشده";
        public const string Sent = "ارسال شده";
        public const string FactorSend = "فاکتور ارسالی";
        public const string SentMemory = "ارسال شده با شماره حافظه";
        public const string NoSentInitialize = "ارسال نشده (مقداردهی نشده)";
        public const string TaxError = "خطای مالیاتی";
        public const string ErrorReceiveCode = "خطا در دریافت کد";
        public const string Increasing = "افزایشی";
        public const string Decreasing = "کاهشی";
        public const string Wrong = "نادرست";
        public const string Correct = "درست";
        public const string Error = "خطا";
        public const string DocumentNoSent = "سند ارسال نشده";
        public const string DocNoConverted = "سند تبدیل نشده";
        public const string WrongRecord = "رکورد نادرست";
        public const string ErrorSent = "خطا در ارسال";
        public const string DocumentSent = "سند ارسال شده";
    }
}
