using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyAsset.Report
{
    public partial class AllFactorReportForm
    {
        private DocTypes docType;
        private WebBrowser reportBrowser;
        private CheckedListBox listColumnsChecklist;
        private CheckedListBox groupedColumnsChecklist;
        private ValdaLor.ToolStripEasyDateTime StartDatePicker;
        private ValdaLor.ToolStripEasyDateTime EndDatePicker;
        private ComboBox PartyGroupBox;
        private ComboBox PartyBox;
        private ComboBox ThirdPartyBox;
        private ComboBox PersonDocumentBox;
        private ComboBox PersonBox;
        private ComboBox ProductFilterBox;
        private ComboBox DescriptionFilterBox;
        private ComboBox ReportTypeBox;
        private ComboBox FilterByBox;
        private ComboBox ViewModeBox;
        private ComboBox periodCombo;
        private ComboBox sortLevel1Combo;
        private ComboBox sortLevel2Combo;
        private TextBox KeywordTextBox;
        private TextBox groupSortLevel1Box;
        private TextBox groupSortLevel2Box;
        private Label personLabel;
        private Label documentLabel;
        private SaveFileDialog exportSaveDialog;
        private SplitContainer mainSplitter;
        private ToolStripButton togglePanelButton;
        private ToolStripButton toolbarToggleButton;
        private GroupBox listColumnsGroup;
        private GroupBox groupedColumnsGroup;
        private ToolStrip topToolStrip;
        private ToolStrip filterToolStrip;
        private FlowLayoutPanel filterPanel;

        /// <summary>
        /// Settings key for every mode but 0.
        /// </summary>
        private string alternateFormName;

        private bool Asc1 = true;
        private bool Asc2 = true;
        private bool Asc1Detail = true;
        private bool Asc2Detail = true;

        /// <summary>
        /// Headers of the checked columns of the last report run.
        /// </summary>
        private List<string> cols = new List<string>();

        private List<string[]> ReportRows = new List<string[]>();
        private List<FactorRecord> factorRecords = new List<FactorRecord>();

        public AllFactorReportForm(DocTypes docType)
        {
            InitializeComponent();
            this.docType = docType;
            this.Text = "گزارش " + GetWeeklyName();
            this.alternateFormName = this.Text + " - گروهی";
        }

        private void AllFactorReportForm_Load(object sender, EventArgs e)
        {
            this.ViewModeBox.SelectedIndex = 0;
            this.FilterByBox.SelectedIndex = 0;
            this.periodCombo.SelectedIndex = 0;
            this.ReportTypeBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Column title to a field name: a title offered in the column lists is used as the
        /// bracketed field name; any other text gives an empty string.
        /// </summary>
        private string getEntityName(string title)
        {
            if (title == "" || (!this.listColumnsChecklist.Items.Contains(title) && !this.groupedColumnsChecklist.Items.Contains(title)))
            {
                return "";
            }
            return "[" + title + "]";
        }

        /// <summary>
        /// ORDER BY from the two sort levels; empty when neither names a column.
        /// </summary>
        private string getOrderBy()
        {
            string level1 = this.getEntityName(this.sortLevel1Combo.Text);
            string level2 = this.getEntityName(this.sortLevel2Combo.Text);
            if (level1 == "" && level2 == "")
            {
                return "";
            }
            string order = " ORDER BY ";
            if (level1 != "")
            {
                order += level1 + (this.Asc1 ? "" : " DESC");
            }
            if (level1 != "" && level2 != "")
            {
                order += " , ";
            }
            if (level2 != "")
            {
                order += level2 + (this.Asc2 ? "" : " DESC");
            }
            return order;
        }

        /// <summary>
        /// Saves the grouped sort levels and the hidden columns of groupedColumnsChecklist under
        /// formName, the key that ApplyCustomShow reads outside mode 0.
        /// </summary>
        private void SaveGroupedLayout(string formName)
        {
            CustomSort sort = CustomSort.Get(formName);
            CustomSort cs = new CustomSort(0, formName)
            {
                Level1Name = groupSortLevel1Box.Text,
                Level1Asc = Asc1Detail,
                Level2Name = groupSortLevel2Box.Text,
                Level2Asc = Asc2Detail,
                UseCustomShow = true
            };
            if (sort == null)
            {
                cs.ID = CustomSort.Insert(cs);
            }
            else
            {
                cs.ID = sort.ID;
                CustomSort.Update(cs);
            }

            List<CustomShow> list = new List<CustomShow>();
            for (int i = 0; i < groupedColumnsChecklist.Items.Count; i++)
            {
                if (!groupedColumnsChecklist.GetItemChecked(i))
                {
                    list.Add(new CustomShow() { FormName = formName, ColumnNameFa = (string)groupedColumnsChecklist.Items[i] });
                }
            }
            CustomShow.InsertGroup(formName, list);

            MessageBoxFa.Show("تنظیمات با موفقیت انجام شد", "", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private Label AddLabel(Control parent, string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Margin = new Padding(3, 6, 3, 0);
            label.Text = text;
            parent.Controls.Add(label);
            return label;
        }

        private ComboBox AddCombo(Control parent, string label, int width, params object[] items)
        {
            this.AddLabel(parent, label);
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new Size(width, 21);
            combo.Items.AddRange(items);
            parent.Controls.Add(combo);
            return combo;
        }

        private TextBox AddTextBox(Control parent, string label)
        {
            this.AddLabel(parent, label);
            TextBox box = new TextBox();
            box.Size = new Size(150, 21);
            parent.Controls.Add(box);
            return box;
        }

        private Button AddButton(Control parent, string text, EventHandler click)
        {
            Button button = new Button();
            button.AutoSize = true;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }

        private ToolStripButton AddToolButton(ToolStrip strip, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            strip.Items.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.reportBrowser = new WebBrowser();
            this.exportSaveDialog = new SaveFileDialog();
            this.mainSplitter = new SplitContainer();
            this.topToolStrip = new ToolStrip();
            this.filterToolStrip = new ToolStrip();
            this.filterPanel = new FlowLayoutPanel();
            this.listColumnsGroup = new GroupBox();
            this.groupedColumnsGroup = new GroupBox();
            this.listColumnsChecklist = new CheckedListBox();
            this.groupedColumnsChecklist = new CheckedListBox();
            this.StartDatePicker = new ValdaLor.ToolStripEasyDateTime();
            this.EndDatePicker = new ValdaLor.ToolStripEasyDateTime();
            ((System.ComponentModel.ISupportInitialize)this.mainSplitter).BeginInit();
            this.mainSplitter.Panel1.SuspendLayout();
            this.mainSplitter.Panel2.SuspendLayout();
            this.mainSplitter.SuspendLayout();
            this.SuspendLayout();

            this.AddToolButton(this.topToolStrip, "اجرای گزارش", this.OnRunReport);
            this.AddToolButton(this.topToolStrip, "چاپ", this.PrintReport);
            this.AddToolButton(this.topToolStrip, "پیش نمایش", this.PrintPreviewReport);
            this.AddToolButton(this.topToolStrip, "تنظیم صفحه", this.ShowPageSetup);
            this.AddToolButton(this.topToolStrip, "اکسل", this.ExportExcelClick);
            this.AddToolButton(this.topToolStrip, "PDF", this.ExportPdfClick);
            this.togglePanelButton = this.AddToolButton(this.topToolStrip, "", this.OnTogglePanelClick);
            this.togglePanelButton.Alignment = ToolStripItemAlignment.Right;
            this.togglePanelButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.togglePanelButton.Image = EasyAsset.Properties.Resources.Right_1_16;
            this.topToolStrip.Dock = DockStyle.Top;

            this.StartDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            this.StartDatePicker.UsePersianFormat = true;
            this.EndDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            this.EndDatePicker.UsePersianFormat = true;
            this.filterToolStrip.Items.Add(new ToolStripLabel("از تاریخ"));
            this.filterToolStrip.Items.Add(this.StartDatePicker);
            this.filterToolStrip.Items.Add(new ToolStripLabel("تا تاریخ"));
            this.filterToolStrip.Items.Add(this.EndDatePicker);
            this.filterToolStrip.Dock = DockStyle.Top;

            this.toolbarToggleButton = new ToolStripButton();
            this.toolbarToggleButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbarToggleButton.Image = EasyAsset.Properties.Resources.up_1_16;
            this.toolbarToggleButton.Click += this.ToggleToolbar;
            ToolStrip toggleStrip = new ToolStrip(this.toolbarToggleButton);
            toggleStrip.Dock = DockStyle.Top;

            this.filterPanel.AutoScroll = true;
            this.filterPanel.Dock = DockStyle.Fill;
            this.filterPanel.FlowDirection = FlowDirection.TopDown;
            this.filterPanel.WrapContents = false;
            this.periodCombo = this.AddCombo(this.filterPanel, "دوره", 180, "دلخواه", "امروز", "هفته جاری", "ماه جاری", "سال جاری", "از تاریخ", "تا تاریخ", "همه تاریخ ها");
            this.periodCombo.SelectedIndexChanged += this.OnPeriodChanged;
            this.ReportTypeBox = this.AddCombo(this.filterPanel, "نوع گزارش", 180, "فهرست فاکتورها", "همه", "دارای ترتیب", "بدون ترتیب");
            this.ReportTypeBox.SelectedIndexChanged += this.OnModeChanged;
            this.ViewModeBox = this.AddCombo(this.filterPanel, "نمایش", 180, "کامل", "خلاصه");
            this.PartyGroupBox = this.AddCombo(this.filterPanel, "گروه طرف حساب", 180, "همه");
            this.PartyGroupBox.SelectedIndexChanged += this.LoadPartnerOptions;
            this.PartyBox = this.AddCombo(this.filterPanel, "طرف حساب", 180, "همه");
            this.ThirdPartyBox = this.AddCombo(this.filterPanel, "طرف حساب سوم", 180, "همه");
            this.personLabel = this.AddLabel(this.filterPanel, "شخص");
            this.PersonBox = new ComboBox();
            this.PersonBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PersonBox.Items.Add("همه");
            this.PersonBox.Size = new Size(180, 21);
            this.PersonBox.SelectedIndexChanged += this.LoadPersonDocuments;
            this.filterPanel.Controls.Add(this.PersonBox);
            this.documentLabel = this.AddLabel(this.filterPanel, "سند");
            this.PersonDocumentBox = new ComboBox();
            this.PersonDocumentBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PersonDocumentBox.Items.Add("همه");
            this.PersonDocumentBox.Size = new Size(180, 21);
            this.filterPanel.Controls.Add(this.PersonDocumentBox);
            this.FilterByBox = this.AddCombo(this.filterPanel, "فیلتر بر اساس", 180, "کالا", "شرح", "عبارت");
            this.FilterByBox.SelectedIndexChanged += this.OnFilterModeChanged;
            this.ProductFilterBox = new ComboBox();
            this.ProductFilterBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ProductFilterBox.Size = new Size(180, 21);
            this.filterPanel.Controls.Add(this.ProductFilterBox);
            this.DescriptionFilterBox = new ComboBox();
            this.DescriptionFilterBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DescriptionFilterBox.Size = new Size(180, 21);
            this.filterPanel.Controls.Add(this.DescriptionFilterBox);
            this.KeywordTextBox = new TextBox();
            this.KeywordTextBox.Size = new Size(180, 21);
            this.filterPanel.Controls.Add(this.KeywordTextBox);

            this.listColumnsChecklist.CheckOnClick = true;
            this.listColumnsChecklist.Dock = DockStyle.Fill;
            this.listColumnsGroup.Controls.Add(this.listColumnsChecklist);
            this.listColumnsGroup.Size = new Size(190, 160);
            this.listColumnsGroup.Text = "ستون ها";
            this.filterPanel.Controls.Add(this.listColumnsGroup);
            this.groupedColumnsChecklist.CheckOnClick = true;
            this.groupedColumnsChecklist.Dock = DockStyle.Fill;
            this.groupedColumnsGroup.Controls.Add(this.groupedColumnsChecklist);
            this.groupedColumnsGroup.Size = new Size(190, 160);
            this.groupedColumnsGroup.Text = "ستون ها";
            this.groupedColumnsGroup.Visible = false;
            this.filterPanel.Controls.Add(this.groupedColumnsGroup);
            this.AddButton(this.filterPanel, "انتخاب همه", this.CheckAllItems);
            this.AddButton(this.filterPanel, "حذف انتخاب ها", this.UncheckAllItems);
            this.AddButton(this.filterPanel, "ستون های ذخیره شده", this.ApplyCustomShow);

            this.sortLevel1Combo = this.AddCombo(this.filterPanel, "مرتب سازی اول", 180);
            this.AddButton(this.filterPanel, "صعودی / نزولی", this.OnLevel1AscClick);
            this.sortLevel2Combo = this.AddCombo(this.filterPanel, "مرتب سازی دوم", 180);
            this.AddButton(this.filterPanel, "صعودی / نزولی", this.OnLevel2AscClick);
            this.groupSortLevel1Box = this.AddTextBox(this.filterPanel, "مرتب سازی اول (گروهی)");
            this.AddButton(this.filterPanel, "صعودی / نزولی", this.OnLevel1DetailAscClick);
            this.groupSortLevel2Box = this.AddTextBox(this.filterPanel, "مرتب سازی دوم (گروهی)");
            this.AddButton(this.filterPanel, "صعودی / نزولی", this.OnLevel2DetailAscClick);
            this.AddButton(this.filterPanel, "ذخیره تنظیمات", this.OnSaveSortClick);

            this.reportBrowser.Dock = DockStyle.Fill;
            this.reportBrowser.DocumentText = "";

            this.exportSaveDialog.Filter = "Excel (*.xlsx)|*.xlsx";

            this.mainSplitter.Dock = DockStyle.Fill;
            this.mainSplitter.Panel1.Controls.Add(this.filterPanel);
            this.mainSplitter.Panel2.Controls.Add(this.reportBrowser);
            this.mainSplitter.SplitterDistance = 230;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 600);
            this.Controls.Add(this.mainSplitter);
            this.Controls.Add(toggleStrip);
            this.Controls.Add(this.filterToolStrip);
            this.Controls.Add(this.topToolStrip);
            this.KeyPreview = true;
            this.KeyDown += this.OnKeyDown;
            this.Load += this.AllFactorReportForm_Load;
            this.mainSplitter.Panel1.ResumeLayout(false);
            this.mainSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.mainSplitter).EndInit();
            this.mainSplitter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
