/*
 * Carries the signature and extra-description options for one instance: a signature flag and
 * character total, up to four signature lines, an image-signature flag, and a description flag
 * with its text. Each property wraps an independent field, so setting a flag neither fills nor
 * clears the matching text.
 */
namespace ValdaLor.Classes
{
    public class SignDesc
    {
        // داری امضا
        private bool _SignEnable;

        public bool SignEnable
        {
            get { return _SignEnable; }
            set { _SignEnable = value; }
        }

        // مجموع کاراکتر امضا
        private int _SignCount;

        /// <summary>
        /// Not computed from Sign1 through Sign4; it keeps whatever the caller assigns and defaults
        /// to 0.
        /// </summary>
        public int SignCount
        {
            get { return _SignCount; }
            set { _SignCount = value; }
        }

        // امضا 1
        private string _Sign1;

        /// <summary>
        /// The four signature strings and Desc start as null until assigned, so readers must allow
        /// for null as well as empty text.
        /// </summary>
        public string Sign1
        {
            get { return _Sign1; }
            set { _Sign1 = value; }
        }

        // امضا 2
        private string _Sign2;

        public string Sign2
        {
            get { return _Sign2; }
            set { _Sign2 = value; }
        }

        // امضا 3
        private string _Sign3;

        public string Sign3
        {
            get { return _Sign3; }
            set { _Sign3 = value; }
        }
        
        // امضا 4
        private string _Sign4;

        public string Sign4
        {
            get { return _Sign4; }
            set { _Sign4 = value; }
        }

        // دارای تصویر امضا
        private bool _SignDigitalEnable;

        public bool SignDigitalEnable
        {
            get { return _SignDigitalEnable; }
            set { _SignDigitalEnable = value; }
        }

        // دارای شرح اضافی
        private bool _DescEnable;

        public bool DescEnable
        {
            get { return _DescEnable; }
            set { _DescEnable = value; }
        }

        // شرح
        private string _Desc;

        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

    }
}
