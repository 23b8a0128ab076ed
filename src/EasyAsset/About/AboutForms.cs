// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.About
{
    public class AboutForm : LocalForm
    {
        public AboutForm()
        {
            this.Text = "درباره برنامه";
        }
    }

    public class ValdaLorForm : LocalForm
    {
        public ValdaLorForm()
        {
            this.Text = "درباره سازنده";
        }
    }

    public class HistoryForm : LocalForm
    {
        public HistoryForm()
        {
            this.Text = "تاریخچه نسخه‌ها";
        }
    }

    public class UpdateForm : LocalForm
    {
        public UpdateForm(bool newVersion)
        {
            this.Text = "به‌روزرسانی برنامه";
        }
    }
}
