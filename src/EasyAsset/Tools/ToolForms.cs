using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.ToolsUC;

namespace EasyAsset.Tools
{
    // A placeholder with its caller's constructor: no file of the program says what it holds
    // (README, "Not joined": GameToolsForm).
    public class GameToolsForm : LocalForm
    {
        public GameToolsForm()
        {
            this.Text = "سرگرمی";
        }
    }

    /// <summary>
    /// The tools tab: the date and time tools and the IBAN check, each on a page of its own,
    /// hosted as MainSettingsForm hosts its pages.
    /// </summary>
    public class MainToolsForm : LocalForm
    {
        TabControl tabTools;

        public MainToolsForm()
        {
            InitializeComponent();
        }

        void InitializeComponent()
        {
            tabTools = new TabControl();
            SuspendLayout();

            tabTools.Dock = DockStyle.Fill;
            tabTools.RightToLeftLayout = true;
            tabTools.TabPages.Add(NewPage("تاریخ و ساعت", NewZamanTools()));
            tabTools.TabPages.Add(NewPage("بررسی شماره شبا", NewShabaTools()));

            ClientSize = new System.Drawing.Size(480, 260);
            Controls.Add(tabTools);
            Name = Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753432076);
            Text = "ابزارها";
            ResumeLayout(false);
        }

        static Control NewZamanTools()
        {
            ZamanTools tools = new ZamanTools();
            tools.Init();
            return tools;
        }

        static Control NewShabaTools()
        {
            ShabaValidateTools tools = new ShabaValidateTools();
            tools.Init();
            return tools;
        }

        static TabPage NewPage(string text, Control tools)
        {
            TabPage page = new TabPage(text);
            page.Padding = new Padding(3);
            page.UseVisualStyleBackColor = true;
            tools.Dock = DockStyle.Fill;
            page.Controls.Add(tools);
            return page;
        }
    }
}
