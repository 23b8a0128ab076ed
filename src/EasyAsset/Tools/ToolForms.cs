// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Tools
{
    public class GameToolsForm : LocalForm
    {
        public GameToolsForm()
        {
            this.Text = "سرگرمی";
        }
    }

    public class MainToolsForm : LocalForm
    {
        public MainToolsForm()
        {
            this.Text = "ابزارها";
        }
    }
}
