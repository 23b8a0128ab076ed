// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Factor
{
    public class PosPriceForm : LocalForm
    {
        public PosPriceForm()
        {
            this.Text = "دریافت با کارتخوان";
        }
    }
}
