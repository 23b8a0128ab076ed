// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Tools
{
    public class NewYearForm : LocalForm
    {
        public NewYearForm()
        {
            this.Text = "شروع سال مالی جدید";
        }
    }

    public class DatabaseResetForm : LocalForm
    {
        public DatabaseResetForm()
        {
            this.Text = "پاک کردن اطلاعات";
        }
    }

    public class DatabaseOptimiseForm : LocalForm
    {
        public DatabaseOptimiseForm()
        {
            this.Text = "بهینه‌سازی پایگاه داده";
        }
    }
}
