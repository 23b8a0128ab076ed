// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Setting
{
    public class PrintSettingForm : LocalForm
    {
        public PrintSettingForm()
        {
            this.Text = "تنظیمات چاپ";
        }
    }

    public class ProfileForm : LocalForm
    {
        public ProfileForm()
        {
            this.Text = "مشخصات فروشگاه";
        }
    }
}
