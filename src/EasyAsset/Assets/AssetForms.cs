// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.
using ValdaLor.Forms;

namespace EasyAsset.Assets
{
    public class AssetEntryListForm : LocalForm
    {
        public AssetEntryListForm()
        {
            this.Text = "ورود اموال";
        }
    }

    public class AssetExitListForm : LocalForm
    {
        public AssetExitListForm(int id)
        {
            this.Text = "خروج اموال";
        }
    }

    public class AssetAllocListForm : LocalForm
    {
        public AssetAllocListForm(int id)
        {
            this.Text = "تخصیص اموال";
        }
    }

    public class AssetUnallocListForm : LocalForm
    {
        public AssetUnallocListForm(int id, int secondId)
        {
            this.Text = "لغو تخصیص اموال";
        }
    }

    public class AssetEntryReportForm : LocalForm
    {
        public AssetEntryReportForm()
        {
            this.Text = "گزارش ورود اموال";
        }
    }

    public class AssetExitReportForm : LocalForm
    {
        public AssetExitReportForm()
        {
            this.Text = "گزارش خروج اموال";
        }
    }

    public class AssetAllocReportForm : LocalForm
    {
        public AssetAllocReportForm()
        {
            this.Text = "گزارش تخصیص اموال";
        }
    }

    public class AssetUnallocReportForm : LocalForm
    {
        public AssetUnallocReportForm()
        {
            this.Text = "گزارش لغو تخصیص اموال";
        }
    }
}
