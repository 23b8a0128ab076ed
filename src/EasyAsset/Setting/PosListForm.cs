// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Setting
{
    public class PosListForm : LocalForm
    {
        public PosListForm()
        {
            this.Text = "دستگاه‌های کارتخوان";
        }
    }
}
