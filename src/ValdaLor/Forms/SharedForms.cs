// Not yet joined: these forms are placeholders with their callers' constructors; a later issue makes them work.

namespace ValdaLor.Forms
{
    public class ShowSettingsForm : LocalForm
    {
        public ShowSettingsForm(string formText, object data)
        {
            this.Text = "تنظیمات نمایش ستون‌ها";
        }
    }

    public class PdfForm : LocalForm
    {
        public PdfForm(string file, string title)
        {
            this.Text = title;
        }
    }

    public class PdfPrinterForm : LocalForm
    {
        public PdfPrinterForm()
        {
            this.Text = "نصب چاپگر PDF";
        }
    }
}
