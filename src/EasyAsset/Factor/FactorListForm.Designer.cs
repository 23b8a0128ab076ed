using EasyAsset.Properties;
using ValdaLor.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyAsset.Factor
{
    public partial class FactorListForm : LocalForm
    {
        #region Methods

        /// <summary>
        /// The list view is added first so the strips dock before it fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FactorListForm));
            FactorListView = new ListView();
            codeColumn = new ColumnHeader();
            typeColumn = new ColumnHeader();
            numberColumn = new ColumnHeader();
            customerColumn = new ColumnHeader();
            titleColumn = new ColumnHeader();
            quantityColumn = new ColumnHeader();
            priceColumn = new ColumnHeader();
            discountColumn = new ColumnHeader();
            balanceColumn = new ColumnHeader();
            amountColumn = new ColumnHeader();
            dateColumn = new ColumnHeader();
            totalColumn = new ColumnHeader();
            noteColumn = new ColumnHeader();
            statusColumn = new ColumnHeader();
            descriptionColumn = new ColumnHeader();
            iconList = new ImageList(components);
            statusBar = new StatusStrip();
            statusLabel = new ToolStripStatusLabel();
            CountLabel = new ToolStripStatusLabel();
            totalLabel = new ToolStripStatusLabel();
            SummaryLabel = new ToolStripStatusLabel();
            searchFilterStrip = new ToolStrip();
            searchLabel = new ToolStripLabel();
            SearchBox = new ToolStripTextBox();
            applySearchButton = new ToolStripButton();
            dateLabel = new ToolStripLabel();
            sendStatusComboBox = new ToolStripComboBox();
            filterLabel = new ToolStripLabel();
            fromDatePicker = new ValdaLor.ToolStripEasyDateTime();
            sortLabel = new ToolStripLabel();
            endDateTimePicker = new ValdaLor.ToolStripEasyDateTime();
            periodLabel = new ToolStripLabel();
            dateRangeComboBox = new ToolStripComboBox();
            clearSearchButton = new ToolStripButton();
            toggleActionStripButton = new ToolStripButton();
            autoSizeColumnsButton = new ToolStripButton();
            columnSettingsButton = new ToolStripButton();
            markButton = new ToolStripButton();
            actionStrip = new ToolStrip();
            newButton = new ToolStripButton();
            EditButton = new ToolStripButton();
            DeleteButton = new ToolStripButton();
            pagePrintButton = new ToolStripButton();
            thermalPrintButton = new ToolStripButton();
            officialPrintButton = new ToolStripButton();
            additionalDataButton = new ToolStripButton();
            duplicateButton = new ToolStripButton();
            sendSmsButton = new ToolStripButton();
            reservedActionButton = new ToolStripButton();
            deleteSelectedFactorButton = new ToolStripButton();
            printSettingButton = new ToolStripButton();
            postPrintButton = new ToolStripButton();
            emptyActionButton = new ToolStripButton();
            profitReportButton = new ToolStripButton();
            statusBar.SuspendLayout();
            searchFilterStrip.SuspendLayout();
            actionStrip.SuspendLayout();
            SuspendLayout();

            FactorListView.Columns.AddRange(new ColumnHeader[] { codeColumn, typeColumn, numberColumn, customerColumn, titleColumn, quantityColumn, priceColumn, discountColumn, balanceColumn, amountColumn, dateColumn, totalColumn, noteColumn, statusColumn, descriptionColumn });
            FactorListView.Dock = DockStyle.Fill;
            FactorListView.FullRowSelect = true;
            FactorListView.GridLines = true;
            FactorListView.HideSelection = false;
            FactorListView.Location = new Point(0, 94);
            FactorListView.Name = Strings.StringTable.DecodeString(-614054626 ^ -614015644);
            FactorListView.RightToLeftLayout = true;
            FactorListView.Size = new Size(1247, 267);
            FactorListView.SmallImageList = iconList;
            FactorListView.TabIndex = 7;
            FactorListView.UseCompatibleStateImageBehavior = false;
            FactorListView.View = View.Details;
            FactorListView.ColumnClick += HandleColumnClick;
            FactorListView.SelectedIndexChanged += UpdateToolbarState;
            FactorListView.DoubleClick += OnEditClick;

            codeColumn.Text = "";
            codeColumn.Width = 24;
            typeColumn.Text = Strings.StringTable.DecodeString(-777286612 ^ -777378324);
            numberColumn.Text = Strings.StringTable.DecodeString(579874084 ^ 580030556);
            numberColumn.Width = 90;
            customerColumn.Text = Strings.StringTable.DecodeString(-261490813 ^ -262060245);
            customerColumn.Width = 100;
            titleColumn.Text = Strings.StringTable.DecodeString(173215339 ^ 173214427);
            titleColumn.Width = 90;
            quantityColumn.Text = Strings.StringTable.DecodeString(1434207715 ^ 1434057763);
            quantityColumn.Width = 100;
            priceColumn.Text = Strings.StringTable.DecodeString(-1158572094 ^ -1158469186);
            priceColumn.Width = 100;
            discountColumn.Text = Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937462160);
            discountColumn.Width = 100;
            balanceColumn.Text = Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400675630);
            balanceColumn.Width = 100;
            amountColumn.Text = Strings.StringTable.DecodeString(84961653 ^ 84955565);
            amountColumn.Width = 100;
            dateColumn.Text = Strings.StringTable.DecodeString(~-1282548979 ^ 1282827254);
            dateColumn.Width = 100;
            totalColumn.Text = Strings.StringTable.DecodeString(473641298 << 5 ^ -2023516224);
            totalColumn.Width = 110;
            noteColumn.Text = Strings.StringTable.DecodeString(1157187321 ^ 1157168651);
            noteColumn.Width = 100;
            statusColumn.Text = Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451601555);
            statusColumn.Width = 100;
            descriptionColumn.Text = Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793377398);

            iconList.ColorDepth = ColorDepth.Depth32Bit;
            iconList.ImageSize = new Size(16, 16);
            iconList.TransparentColor = Color.Transparent;

            statusBar.Font = new Font(Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117141490), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            statusBar.Items.AddRange(new ToolStripItem[] { statusLabel, CountLabel, totalLabel, SummaryLabel });
            statusBar.Location = new Point(0, 361);
            statusBar.Name = Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488554356);
            statusBar.Size = new Size(1247, 22);
            statusBar.TabIndex = 5;
            statusBar.Text = Strings.StringTable.DecodeString(-441597961 ^ -441586333);

            statusLabel.Name = Strings.StringTable.DecodeString(791183004 ^ 791213928);
            statusLabel.Size = new Size(77, 17);
            statusLabel.Text = Strings.StringTable.DecodeString(-1286694778 ^ -1286949044);

            CountLabel.Name = Strings.StringTable.DecodeString(84961653 ^ 84992773);
            CountLabel.Size = new Size(0, 17);

            totalLabel.Name = Strings.StringTable.DecodeString(-1294557033 ^ -1294818483);
            totalLabel.Size = new Size(12, 17);
            totalLabel.Text = Strings.StringTable.DecodeString(1914569522 ^ 1914653556);

            SummaryLabel.Name = Strings.StringTable.DecodeString(-398828429 ^ -399329957);
            SummaryLabel.Size = new Size(52, 17);
            SummaryLabel.Text = Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 773496621);

            searchFilterStrip.Font = new Font(Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168176661), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            searchFilterStrip.Items.AddRange(new ToolStripItem[] { searchLabel, SearchBox, applySearchButton, dateLabel, sendStatusComboBox, filterLabel, fromDatePicker, sortLabel, endDateTimePicker, periodLabel, dateRangeComboBox, clearSearchButton, toggleActionStripButton, autoSizeColumnsButton, columnSettingsButton, markButton });
            searchFilterStrip.Location = new Point(0, 69);
            searchFilterStrip.Name = Strings.StringTable.DecodeString(-583195304 ^ -583462568);
            searchFilterStrip.Size = new Size(1247, 25);
            searchFilterStrip.TabIndex = 8;
            searchFilterStrip.Text = Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547595636);

            searchLabel.Font = new Font(Strings.StringTable.DecodeString(-1171746805 ^ -1171745949), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            searchLabel.Name = Strings.StringTable.DecodeString(-1294557033 ^ -1294822257);
            searchLabel.Size = new Size(49, 22);
            searchLabel.Text = Strings.StringTable.DecodeString(-526662689 ^ -526744493);

            SearchBox.BorderStyle = BorderStyle.FixedSingle;
            SearchBox.Font = new Font(Strings.StringTable.DecodeString(-526662689 ^ -526663497), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            SearchBox.Name = Strings.StringTable.DecodeString(~397402373 ^ -397137230);
            SearchBox.Size = new Size(100, 25);
            SearchBox.TextChanged += OnDataRefresh;

            applySearchButton.Image = Resources.Search_16;
            applySearchButton.ImageTransparentColor = Color.Magenta;
            applySearchButton.Name = Strings.StringTable.DecodeString(312966088 ^ 312692630);
            applySearchButton.Size = new Size(65, 22);
            applySearchButton.Text = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877676228);
            applySearchButton.Visible = false;
            applySearchButton.Click += ApplySearchFilter;

            dateLabel.Name = Strings.StringTable.DecodeString(-526662689 ^ -526387285);
            dateLabel.Size = new Size(20, 22);
            dateLabel.Text = Strings.StringTable.DecodeString(~422466134 ^ -422209245);
            dateLabel.Visible = false;

            sendStatusComboBox.AutoSize = false;
            sendStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            sendStatusComboBox.FlatStyle = FlatStyle.Standard;
            sendStatusComboBox.Font = new Font(Strings.StringTable.DecodeString(-332239393 << 6 ^ 211514536), 9F);
            sendStatusComboBox.Items.AddRange(new object[]
            {
                Strings.StringTable.DecodeString(491680501 >> 1 ^ 245448028),
                Strings.StringTable.DecodeString(-192258647 ^ -192760605),
                Strings.StringTable.DecodeString(-1690723218 ^ -1691257586)
            });
            sendStatusComboBox.Name = Strings.StringTable.DecodeString(-261490813 ^ -262070533);
            sendStatusComboBox.Size = new Size(80, 22);

            filterLabel.Name = Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488298868);
            filterLabel.Size = new Size(44, 22);
            filterLabel.Text = Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -143097425);

            fromDatePicker.BackColor = SystemColors.Window;
            fromDatePicker.CalendarRightToLeft = RightToLeft.Yes;
            fromDatePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            fromDatePicker.Font = new Font(Strings.StringTable.DecodeString(-626830689 ^ -626830857), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            fromDatePicker.ForeColor = SystemColors.WindowText;
            fromDatePicker.Name = Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972776661);
            fromDatePicker.RightToLeft = RightToLeft.No;
            fromDatePicker.Size = new Size(100, 22);
            fromDatePicker.UsePersianFormat = true;

            sortLabel.Name = Strings.StringTable.DecodeString(-1171746805 ^ -1171479309);
            sortLabel.Size = new Size(44, 22);
            sortLabel.Text = Strings.StringTable.DecodeString(-1351549043 ^ -1351300457);

            endDateTimePicker.BackColor = SystemColors.Window;
            endDateTimePicker.CalendarRightToLeft = RightToLeft.Yes;
            endDateTimePicker.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            endDateTimePicker.Font = new Font(Strings.StringTable.DecodeString(1604813102 ^ 1604813382), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            endDateTimePicker.ForeColor = SystemColors.WindowText;
            endDateTimePicker.Name = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 877676474);
            endDateTimePicker.RightToLeft = RightToLeft.No;
            endDateTimePicker.Size = new Size(100, 22);
            endDateTimePicker.UsePersianFormat = true;

            periodLabel.Name = Strings.StringTable.DecodeString(-341752350 ^ -341479238);
            periodLabel.Size = new Size(61, 22);
            periodLabel.Text = Strings.StringTable.DecodeString(-399512616 ^ -399778142);

            dateRangeComboBox.AutoSize = false;
            dateRangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            dateRangeComboBox.FlatStyle = FlatStyle.Standard;
            dateRangeComboBox.Font = new Font(Strings.StringTable.DecodeString(-1134397713 ^ -1134398073), 9F);
            dateRangeComboBox.Items.AddRange(new object[]
            {
                Strings.StringTable.DecodeString(-1016612450 ^ -1016886222),
                Strings.StringTable.DecodeString(1229722085 ^ 1229464665),
                Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168425133),
                Strings.StringTable.DecodeString(491680501 >> 1 ^ 245566620),
                Strings.StringTable.DecodeString(1933115974 << 2 ^ -857719582),
                Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581573556),
                Strings.StringTable.DecodeString(819603054 << 1 ^ 1638955500),
                Strings.StringTable.DecodeString(335220256 >> 3 ^ 41637834)
            });
            dateRangeComboBox.Name = Strings.StringTable.DecodeString(-626830689 ^ -626563911);
            dateRangeComboBox.Size = new Size(80, 22);
            dateRangeComboBox.SelectedIndexChanged += OnDateRangeChanged;

            clearSearchButton.Image = Resources.Refresh_16;
            clearSearchButton.ImageTransparentColor = Color.Magenta;
            clearSearchButton.Name = Strings.StringTable.DecodeString(-1716330617 ^ -1716069679);
            clearSearchButton.Size = new Size(91, 22);
            clearSearchButton.Text = Strings.StringTable.DecodeString(878511540 ^ 878261246);
            clearSearchButton.ToolTipText = Strings.StringTable.DecodeString(1686002491 << 5 ^ -1882238714);
            clearSearchButton.Click += OnClearSearchClick;

            toggleActionStripButton.Alignment = ToolStripItemAlignment.Right;
            toggleActionStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleActionStripButton.Image = Resources.up_1_16;
            toggleActionStripButton.ImageScaling = ToolStripItemImageScaling.None;
            toggleActionStripButton.ImageTransparentColor = Color.Magenta;
            toggleActionStripButton.Name = Strings.StringTable.DecodeString(-441597961 ^ -441868111);
            toggleActionStripButton.Size = new Size(23, 22);
            toggleActionStripButton.Click += ToggleActionStrip;

            autoSizeColumnsButton.Alignment = ToolStripItemAlignment.Right;
            autoSizeColumnsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            autoSizeColumnsButton.Image = Resources.Resize_16;
            autoSizeColumnsButton.ImageScaling = ToolStripItemImageScaling.None;
            autoSizeColumnsButton.ImageTransparentColor = Color.Magenta;
            autoSizeColumnsButton.Name = Strings.StringTable.DecodeString(1889313092 ^ 1889048520);
            autoSizeColumnsButton.Size = new Size(23, 22);
            autoSizeColumnsButton.Text = Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547595210);
            autoSizeColumnsButton.Click += AutoSizeColumns;

            columnSettingsButton.Alignment = ToolStripItemAlignment.Right;
            columnSettingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            columnSettingsButton.Image = Resources.Settings_16;
            columnSettingsButton.ImageScaling = ToolStripItemImageScaling.None;
            columnSettingsButton.ImageTransparentColor = Color.Magenta;
            columnSettingsButton.Name = Strings.StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168437709);
            columnSettingsButton.Size = new Size(23, 22);
            columnSettingsButton.Text = Strings.StringTable.DecodeString(-160561836 ^ -161084702);
            columnSettingsButton.Click += ShowColumnSettings;

            markButton.Alignment = ToolStripItemAlignment.Right;
            markButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            markButton.Enabled = false;
            markButton.Image = Resources.Star_16;
            markButton.ImageScaling = ToolStripItemImageScaling.None;
            markButton.ImageTransparentColor = Color.Magenta;
            markButton.Name = Strings.StringTable.DecodeString(-160561836 ^ -161026850);
            markButton.Size = new Size(23, 22);
            markButton.Text = Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731764690);
            markButton.Click += MarkSelectedFactor;

            actionStrip.Font = new Font(Strings.StringTable.DecodeString(1933115974 << 2 ^ -857470352), 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            actionStrip.ImageScalingSize = new Size(48, 48);
            actionStrip.Items.AddRange(new ToolStripItem[] { newButton, EditButton, DeleteButton, pagePrintButton, thermalPrintButton, officialPrintButton, additionalDataButton, duplicateButton, sendSmsButton, reservedActionButton, deleteSelectedFactorButton, printSettingButton, postPrintButton, emptyActionButton, profitReportButton });
            actionStrip.Location = new Point(0, 0);
            actionStrip.Name = Strings.StringTable.DecodeString(30674122 ^ 758958238 ^ 753425558);
            actionStrip.Size = new Size(1247, 69);
            actionStrip.TabIndex = 6;
            actionStrip.Text = Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106454458);

            newButton.Image = Resources.FolderAdd_48;
            newButton.ImageScaling = ToolStripItemImageScaling.None;
            newButton.ImageTransparentColor = Color.Magenta;
            newButton.Name = Strings.StringTable.DecodeString(84961653 ^ 85220157);
            newButton.Size = new Size(52, 66);
            newButton.Text = Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106638304);
            newButton.TextImageRelation = TextImageRelation.ImageAboveText;
            newButton.ToolTipText = Strings.StringTable.DecodeString(1229722085 ^ 1229687511);
            newButton.Click += OnAddClick;

            EditButton.Enabled = false;
            EditButton.Image = Resources.FolderEdit_48;
            EditButton.ImageScaling = ToolStripItemImageScaling.None;
            EditButton.ImageTransparentColor = Color.Magenta;
            EditButton.Name = Strings.StringTable.DecodeString(~-1282548979 ^ 1282807392);
            EditButton.Size = new Size(52, 66);
            EditButton.Text = Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053615030);
            EditButton.TextImageRelation = TextImageRelation.ImageAboveText;
            EditButton.ToolTipText = Strings.StringTable.DecodeString(~943498640 ^ -943406785);
            EditButton.Click += OnEditClick;

            DeleteButton.Enabled = false;
            DeleteButton.Image = Resources.FolderDelete_48;
            DeleteButton.ImageScaling = ToolStripItemImageScaling.None;
            DeleteButton.ImageTransparentColor = Color.Magenta;
            DeleteButton.Name = Strings.StringTable.DecodeString(819603054 << 1 ^ 1638956606);
            DeleteButton.Size = new Size(52, 66);
            DeleteButton.Text = Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106638284);
            DeleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            DeleteButton.ToolTipText = Strings.StringTable.DecodeString(137152807 ^ 137056853);
            DeleteButton.Click += OnDeleteClick;

            pagePrintButton.Enabled = false;
            pagePrintButton.Image = Resources.FolderPrint_48;
            pagePrintButton.ImageScaling = ToolStripItemImageScaling.None;
            pagePrintButton.ImageTransparentColor = Color.Magenta;
            pagePrintButton.Name = Strings.StringTable.DecodeString(-2005005037 << 6 ^ 529218578);
            pagePrintButton.Size = new Size(52, 66);
            pagePrintButton.Text = Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167364731);
            pagePrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            pagePrintButton.ToolTipText = Strings.StringTable.DecodeString(1124414456 ^ 1124135472);
            pagePrintButton.Click += OnPrintClick;

            thermalPrintButton.Enabled = false;
            thermalPrintButton.Image = Resources.FolderFishPrint_48;
            thermalPrintButton.ImageScaling = ToolStripItemImageScaling.None;
            thermalPrintButton.ImageTransparentColor = Color.Magenta;
            thermalPrintButton.Name = Strings.StringTable.DecodeString(1914569522 ^ 1914104550);
            thermalPrintButton.Size = new Size(72, 66);
            thermalPrintButton.Text = Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496434160);
            thermalPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            thermalPrintButton.ToolTipText = Strings.StringTable.DecodeString(1229722085 ^ 1229257669);
            thermalPrintButton.Click += OnThermalPrintClick;

            officialPrintButton.Enabled = false;
            officialPrintButton.Image = Resources.FolderPrintOrange_48;
            officialPrintButton.ImageScaling = ToolStripItemImageScaling.None;
            officialPrintButton.ImageTransparentColor = Color.Magenta;
            officialPrintButton.Name = Strings.StringTable.DecodeString(1897361388 ^ 1897891238);
            officialPrintButton.Size = new Size(78, 66);
            officialPrintButton.Text = Strings.StringTable.DecodeString(791183004 ^ 791167574);
            officialPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            officialPrintButton.ToolTipText = Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793387084);
            officialPrintButton.Click += OnOfficialPrintClick;

            additionalDataButton.Enabled = false;
            additionalDataButton.Image = Resources.FolderPrintGreen_48;
            additionalDataButton.ImageScaling = ToolStripItemImageScaling.None;
            additionalDataButton.ImageTransparentColor = Color.Magenta;
            additionalDataButton.Name = Strings.StringTable.DecodeString(-399512616 ^ -400096916);
            additionalDataButton.Size = new Size(60, 66);
            additionalDataButton.Text = Strings.StringTable.DecodeString(1609719594 ^ 1610266060);
            additionalDataButton.TextImageRelation = TextImageRelation.ImageAboveText;
            additionalDataButton.ToolTipText = Strings.StringTable.DecodeString(-1881702989 ^ -1881172149);
            additionalDataButton.Click += OnAdditionalDataClick;

            duplicateButton.Enabled = false;
            duplicateButton.Image = Resources.FolderCopy_48;
            duplicateButton.ImageScaling = ToolStripItemImageScaling.None;
            duplicateButton.ImageTransparentColor = Color.Magenta;
            duplicateButton.Name = Strings.StringTable.DecodeString(-192258647 ^ -192787003);
            duplicateButton.Size = new Size(62, 66);
            duplicateButton.Text = Strings.StringTable.DecodeString(-583195304 ^ -583715378);
            duplicateButton.TextImageRelation = TextImageRelation.ImageAboveText;
            duplicateButton.ToolTipText = Strings.StringTable.DecodeString(-1131156318 ^ -1130628088);
            duplicateButton.Click += OnDuplicateClick;

            sendSmsButton.Enabled = false;
            sendSmsButton.Image = Resources.FolderSMS_48;
            sendSmsButton.ImageScaling = ToolStripItemImageScaling.None;
            sendSmsButton.ImageTransparentColor = Color.Magenta;
            sendSmsButton.Name = Strings.StringTable.DecodeString(1528483028 << 6 ^ -960766436);
            sendSmsButton.Size = new Size(75, 66);
            sendSmsButton.Text = Strings.StringTable.DecodeString(1453859353 ^ 1454021009);
            sendSmsButton.TextImageRelation = TextImageRelation.ImageAboveText;
            sendSmsButton.ToolTipText = Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1546825776);
            sendSmsButton.Click += SendSmsMessages;

            reservedActionButton.Enabled = false;
            reservedActionButton.Image = Resources.FolderUp_48;
            reservedActionButton.ImageScaling = ToolStripItemImageScaling.None;
            reservedActionButton.ImageTransparentColor = Color.Magenta;
            reservedActionButton.Name = Strings.StringTable.DecodeString(-515668498 ^ -515150178);
            reservedActionButton.Size = new Size(103, 66);
            reservedActionButton.Text = Strings.StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1416344481);
            reservedActionButton.TextImageRelation = TextImageRelation.ImageAboveText;
            reservedActionButton.ToolTipText = Strings.StringTable.DecodeString(560960591 << 4 ^ 384937766);
            reservedActionButton.Click += OnReservedAction;

            deleteSelectedFactorButton.Enabled = false;
            deleteSelectedFactorButton.Image = Resources.FolderUp_48;
            deleteSelectedFactorButton.ImageScaling = ToolStripItemImageScaling.None;
            deleteSelectedFactorButton.ImageTransparentColor = Color.Magenta;
            deleteSelectedFactorButton.Name = Strings.StringTable.DecodeString(-399512616 ^ -400095284);
            deleteSelectedFactorButton.Size = new Size(83, 66);
            deleteSelectedFactorButton.Text = Strings.StringTable.DecodeString(-777286612 ^ -777822102);
            deleteSelectedFactorButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deleteSelectedFactorButton.ToolTipText = Strings.StringTable.DecodeString(1897361388 ^ 1897890692);
            deleteSelectedFactorButton.Click += DeleteSelectedFactor;

            printSettingButton.Image = Resources.FolderSettings_48;
            printSettingButton.ImageScaling = ToolStripItemImageScaling.None;
            printSettingButton.ImageTransparentColor = Color.Magenta;
            printSettingButton.Name = Strings.StringTable.DecodeString(1914569522 ^ 1914047668);
            printSettingButton.Size = new Size(77, 66);
            printSettingButton.Text = Strings.StringTable.DecodeString(-1171746805 ^ -1172276073);
            printSettingButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printSettingButton.ToolTipText = Strings.StringTable.DecodeString(1874250152 >> 4 ^ 116621356);
            printSettingButton.Click += OnPrintSettingClick;

            postPrintButton.Enabled = false;
            postPrintButton.Image = Resources.FolderPrintGreen_48;
            postPrintButton.ImageScaling = ToolStripItemImageScaling.None;
            postPrintButton.ImageTransparentColor = Color.Magenta;
            postPrintButton.Name = Strings.StringTable.DecodeString(1111396599 ^ 1110866965);
            postPrintButton.Size = new Size(94, 66);
            postPrintButton.Text = Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1488564467);
            postPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            postPrintButton.ToolTipText = Strings.StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942274769);
            postPrintButton.Click += ShowPostPrint;

            emptyActionButton.Enabled = false;
            emptyActionButton.Image = Resources.FolderUp_48;
            emptyActionButton.ImageScaling = ToolStripItemImageScaling.None;
            emptyActionButton.ImageTransparentColor = Color.Magenta;
            emptyActionButton.Name = Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878485380);
            emptyActionButton.Size = new Size(58, 66);
            emptyActionButton.Text = Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581804146);
            emptyActionButton.TextImageRelation = TextImageRelation.ImageAboveText;
            emptyActionButton.ToolTipText = Strings.StringTable.DecodeString(~-1828856363 ^ 1829425028);
            emptyActionButton.Click += OnEmptyClick;

            profitReportButton.Enabled = false;
            profitReportButton.Image = Resources.FolderReport_48;
            profitReportButton.ImageScaling = ToolStripItemImageScaling.None;
            profitReportButton.ImageTransparentColor = Color.Magenta;
            profitReportButton.Name = Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053236832);
            profitReportButton.Size = new Size(66, 66);
            profitReportButton.Text = Strings.StringTable.DecodeString(-579774131 ^ -579462951);
            profitReportButton.TextImageRelation = TextImageRelation.ImageAboveText;
            profitReportButton.ToolTipText = Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167671373);
            profitReportButton.Click += OpenProfitReport;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1247, 383);
            Controls.Add(FactorListView);
            Controls.Add(statusBar);
            Controls.Add(searchFilterStrip);
            Controls.Add(actionStrip);
            Icon = (Icon)resources.GetObject(Strings.StringTable.DecodeString(289490046 ^ 289524184));
            KeyPreview = true;
            Name = Strings.StringTable.DecodeString(-1351549043 ^ -1351085477);
            Text = Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088637337);
            Load += OnLoadForm;
            KeyDown += OnFactorListKeyDown;
            statusBar.ResumeLayout(false);
            statusBar.PerformLayout();
            searchFilterStrip.ResumeLayout(false);
            searchFilterStrip.PerformLayout();
            actionStrip.ResumeLayout(false);
            actionStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
