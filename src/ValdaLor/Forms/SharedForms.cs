// ShowSettingsForm and PdfPrinterForm are placeholders with their callers' constructors: their callers
// stop first at hidden SQL (README, "Blocked by hidden SQL or text": the settings window and its
// pages; invoice printing).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AssetManager.Setup;

namespace ValdaLor.Forms
{
    public class ShowSettingsForm : LocalForm
    {
        public ShowSettingsForm(string formText, object data)
        {
            this.Text = "تنظیمات نمایش ستون‌ها";
        }
    }

    /// <summary>
    /// A document of the program's folder, shown in a browser; a missing file is named instead.
    /// </summary>
    public class PdfForm : LocalForm
    {
        Control view;

        public PdfForm(string file, string title)
        {
            InitializeComponent(file, title);
        }

        void InitializeComponent(string file, string title)
        {
            string path = Path.Combine(AppSettings.AppDirectory, file);
            if (File.Exists(path))
                view = new WebBrowser { Url = new Uri(path) };
            else
                view = new Label { Text = "فایل " + file + " یافت نشد", TextAlign = ContentAlignment.MiddleCenter };
            view.Dock = DockStyle.Fill;

            SuspendLayout();
            ClientSize = new Size(800, 560);
            Controls.Add(view);
            // The opener's key: the first document is the one MainForm.OpenChangeLogPdf opens.
            Name = file == Strings.StringTable.DecodeString(-579774131 ^ -579688539)
                ? Strings.StringTable.DecodeString(-1570727199 ^ -1570544605)
                : Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053619182);
            Text = title;
            ResumeLayout(false);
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
