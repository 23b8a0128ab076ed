using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AssetManager.Setup;
using PersianCalendarUtils;
using Persistence;
using ReceiptPrinting;
using Strings;

namespace ValdaLor.Forms
{
    public class MainSettingsForm : LocalForm
    {
        private int tabIndex;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSettingsForm));
            this.tabControlMainSetting = new System.Windows.Forms.TabControl();
            this.tabPageProfile = new System.Windows.Forms.TabPage();
            this.profileSettings = new ValdaLor.SettingsUC.ProfileSettings();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.displaySettings = new ValdaLor.SettingsUC.DisplaySettings();
            this.tabPageTheme = new System.Windows.Forms.TabPage();
            this.themeSettings = new ValdaLor.SettingsUC.ThemeSettings();
            this.tabPageA4 = new System.Windows.Forms.TabPage();
            this.a4Settings = new ValdaLor.SettingsUC.A4Settings();
            this.tabPageA5 = new System.Windows.Forms.TabPage();
            this.a5Settings = new ValdaLor.SettingsUC.A5Settings();
            this.tabPageThermal = new System.Windows.Forms.TabPage();
            this.thermalSettings = new ValdaLor.SettingsUC.ThermalSettings();
            this.tabPagePrint = new System.Windows.Forms.TabPage();
            this.printSettings = new ValdaLor.SettingsUC.PrintSettings();
            this.tabPageSMS = new System.Windows.Forms.TabPage();
            this.smsSettings = new ValdaLor.SettingsUC.SMSSettings();
            this.tabControlMainSetting.SuspendLayout();
            this.tabPageProfile.SuspendLayout();
            this.tabPageDisplay.SuspendLayout();
            this.tabPageTheme.SuspendLayout();
            this.tabPageA4.SuspendLayout();
            this.tabPageA5.SuspendLayout();
            this.tabPageThermal.SuspendLayout();
            this.tabPagePrint.SuspendLayout();
            this.tabPageSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMainSetting
            // 
            this.tabControlMainSetting.Controls.Add(this.tabPageProfile);
            this.tabControlMainSetting.Controls.Add(this.tabPageDisplay);
            this.tabControlMainSetting.Controls.Add(this.tabPageTheme);
            this.tabControlMainSetting.Controls.Add(this.tabPageA4);
            this.tabControlMainSetting.Controls.Add(this.tabPageA5);
            this.tabControlMainSetting.Controls.Add(this.tabPageThermal);
            this.tabControlMainSetting.Controls.Add(this.tabPagePrint);
            this.tabControlMainSetting.Controls.Add(this.tabPageSMS);
            this.tabControlMainSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMainSetting.Location = new System.Drawing.Point(0, 0);
            this.tabControlMainSetting.Name = "tabControlMainSetting";
            this.tabControlMainSetting.RightToLeftLayout = true;
            this.tabControlMainSetting.SelectedIndex = 0;
            this.tabControlMainSetting.Size = new System.Drawing.Size(944, 521);
            this.tabControlMainSetting.TabIndex = 0;
            // 
            // tabPageProfile
            // 
            this.tabPageProfile.Controls.Add(this.profileSettings);
            this.tabPageProfile.Location = new System.Drawing.Point(4, 22);
            this.tabPageProfile.Name = "tabPageProfile";
            this.tabPageProfile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProfile.Size = new System.Drawing.Size(936, 495);
            this.tabPageProfile.TabIndex = 0;
            this.tabPageProfile.Text = "پروفایل";
            this.tabPageProfile.UseVisualStyleBackColor = true;
            // 
            // profileSettings
            // 
            this.profileSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profileSettings.Location = new System.Drawing.Point(3, 3);
            this.profileSettings.Name = "profileSettings";
            this.profileSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.profileSettings.Size = new System.Drawing.Size(930, 489);
            this.profileSettings.TabIndex = 0;
            // 
            // tabPageDisplay
            // 
            this.tabPageDisplay.Controls.Add(this.displaySettings);
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplay.Size = new System.Drawing.Size(936, 495);
            this.tabPageDisplay.TabIndex = 1;
            this.tabPageDisplay.Text = "فاکتور";
            this.tabPageDisplay.UseVisualStyleBackColor = true;
            // 
            // displaySettings
            // 
            this.displaySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displaySettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displaySettings.Location = new System.Drawing.Point(3, 3);
            this.displaySettings.Name = "displaySettings";
            this.displaySettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.displaySettings.Size = new System.Drawing.Size(930, 489);
            this.displaySettings.TabIndex = 0;
            // 
            // tabPageTheme
            // 
            this.tabPageTheme.Controls.Add(this.themeSettings);
            this.tabPageTheme.Location = new System.Drawing.Point(4, 22);
            this.tabPageTheme.Name = "tabPageTheme";
            this.tabPageTheme.Size = new System.Drawing.Size(936, 495);
            this.tabPageTheme.TabIndex = 5;
            this.tabPageTheme.Text = "زمینه";
            this.tabPageTheme.UseVisualStyleBackColor = true;
            // 
            // themeSettings
            // 
            this.themeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.themeSettings.Location = new System.Drawing.Point(0, 0);
            this.themeSettings.Name = "themeSettings";
            this.themeSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.themeSettings.Size = new System.Drawing.Size(936, 495);
            this.themeSettings.TabIndex = 0;
            // 
            // tabPageA4
            // 
            this.tabPageA4.Controls.Add(this.a4Settings);
            this.tabPageA4.Location = new System.Drawing.Point(4, 22);
            this.tabPageA4.Name = "tabPageA4";
            this.tabPageA4.Size = new System.Drawing.Size(936, 495);
            this.tabPageA4.TabIndex = 2;
            this.tabPageA4.Text = "  A4  ";
            this.tabPageA4.UseVisualStyleBackColor = true;
            // 
            // a4Settings
            // 
            this.a4Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a4Settings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.a4Settings.Location = new System.Drawing.Point(0, 0);
            this.a4Settings.Name = "a4Settings";
            this.a4Settings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.a4Settings.Size = new System.Drawing.Size(936, 495);
            this.a4Settings.TabIndex = 0;
            // 
            // tabPageA5
            // 
            this.tabPageA5.Controls.Add(this.a5Settings);
            this.tabPageA5.Location = new System.Drawing.Point(4, 22);
            this.tabPageA5.Name = "tabPageA5";
            this.tabPageA5.Size = new System.Drawing.Size(936, 495);
            this.tabPageA5.TabIndex = 3;
            this.tabPageA5.Text = "  A5  ";
            this.tabPageA5.UseVisualStyleBackColor = true;
            // 
            // a5Settings
            // 
            this.a5Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.a5Settings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.a5Settings.Location = new System.Drawing.Point(0, 0);
            this.a5Settings.Name = "a5Settings";
            this.a5Settings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.a5Settings.Size = new System.Drawing.Size(936, 495);
            this.a5Settings.TabIndex = 0;
            // 
            // tabPageThermal
            // 
            this.tabPageThermal.Controls.Add(this.thermalSettings);
            this.tabPageThermal.Location = new System.Drawing.Point(4, 22);
            this.tabPageThermal.Name = "tabPageThermal";
            this.tabPageThermal.Size = new System.Drawing.Size(936, 495);
            this.tabPageThermal.TabIndex = 4;
            this.tabPageThermal.Text = "   فاکتور کوتاه  ";
            this.tabPageThermal.UseVisualStyleBackColor = true;
            // 
            // thermalSettings
            // 
            this.thermalSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thermalSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thermalSettings.Location = new System.Drawing.Point(0, 0);
            this.thermalSettings.Name = "thermalSettings";
            this.thermalSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.thermalSettings.Size = new System.Drawing.Size(936, 495);
            this.thermalSettings.TabIndex = 0;
            // 
            // tabPagePrint
            // 
            this.tabPagePrint.Controls.Add(this.printSettings);
            this.tabPagePrint.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrint.Name = "tabPagePrint";
            this.tabPagePrint.Size = new System.Drawing.Size(936, 495);
            this.tabPagePrint.TabIndex = 6;
            this.tabPagePrint.Text = "  پرینتر  ";
            this.tabPagePrint.UseVisualStyleBackColor = true;
            // 
            // printSettings
            // 
            this.printSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.printSettings.Location = new System.Drawing.Point(0, 0);
            this.printSettings.Name = "printSettings";
            this.printSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.printSettings.Size = new System.Drawing.Size(936, 495);
            this.printSettings.TabIndex = 0;
            // 
            // tabPageSMS
            // 
            this.tabPageSMS.Controls.Add(this.smsSettings);
            this.tabPageSMS.Location = new System.Drawing.Point(4, 22);
            this.tabPageSMS.Name = "tabPageSMS";
            this.tabPageSMS.Size = new System.Drawing.Size(936, 495);
            this.tabPageSMS.TabIndex = 7;
            this.tabPageSMS.Text = "  پیامک  ";
            this.tabPageSMS.UseVisualStyleBackColor = true;
            // 
            // smsSettings
            // 
            this.smsSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smsSettings.Location = new System.Drawing.Point(0, 0);
            this.smsSettings.Name = "smsSettings";
            this.smsSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.smsSettings.Size = new System.Drawing.Size(936, 495);
            this.smsSettings.TabIndex = 0;
            // 
            // MainSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 521);
            this.Controls.Add(this.tabControlMainSetting);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainSettingsForm";
            this.Text = "تنظیمات";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ManageProfileForm_FormClosed);
            this.Load += new System.EventHandler(this.MainSettings_Load);
            this.tabControlMainSetting.ResumeLayout(false);
            this.tabPageProfile.ResumeLayout(false);
            this.tabPageDisplay.ResumeLayout(false);
            this.tabPageTheme.ResumeLayout(false);
            this.tabPageA4.ResumeLayout(false);
            this.tabPageA5.ResumeLayout(false);
            this.tabPageThermal.ResumeLayout(false);
            this.tabPagePrint.ResumeLayout(false);
            this.tabPageSMS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMainSetting;
        private System.Windows.Forms.TabPage tabPageProfile;
        private ValdaLor.SettingsUC.ProfileSettings profileSettings;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private ValdaLor.SettingsUC.DisplaySettings displaySettings;
        private System.Windows.Forms.TabPage tabPageA4;
        private System.Windows.Forms.TabPage tabPageA5;
        private ValdaLor.SettingsUC.A4Settings a4Settings;
        private ValdaLor.SettingsUC.A5Settings a5Settings;
        public ValdaLor.Code.DisplayInfo Info = new ValdaLor.Code.DisplayInfo();
        System.Windows.Forms.TabPage tabPageThermal;
        private ValdaLor.SettingsUC.ThermalSettings thermalSettings;
        System.Windows.Forms.TabPage tabPageTheme;
        ValdaLor.SettingsUC.ThemeSettings themeSettings;
        System.Windows.Forms.TabPage tabPagePrint;
        ValdaLor.SettingsUC.PrintSettings printSettings;
        private System.Windows.Forms.TabPage tabPageSMS;
        private ValdaLor.SettingsUC.SMSSettings smsSettings;
        string[] sumItems = { StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488535582), StringTable.DecodeString(-1914266493 ^ -1914306417), StringTable.DecodeString(335220256 >> 3 ^ 41942490), StringTable.DecodeString(1106517094 ^ 1106519044), StringTable.DecodeString(-1716330617 ^ -1716370505) };
        string[,] invoiceData = new string[,]{
                {
                    StringTable.DecodeString(-1171746805 ^ -1171780553),
                    StringTable.DecodeString(791183004 ^ 791208658),
                    StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913138572),
                    StringTable.DecodeString(-356551283 ^ -356521473),
                    StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793891396)
                },
                {
                    StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423626555),
                    StringTable.DecodeString(-1171746805 ^ -1171780421),
                    StringTable.DecodeString(335220256 >> 3 ^ 41942278),
                    StringTable.DecodeString(1009080496 >> 6 ^ 15731126),
                    StringTable.DecodeString(~-637625197 ^ 637665156)
                },
                {
                    StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731253404),
                    StringTable.DecodeString(335220256 >> 3 ^ 41942228),
                    StringTable.DecodeString(-868877993 ^ -868916107),
                    StringTable.DecodeString(-332239393 << 6 ^ 211544820),
                    StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973807301)
                }
            };
        string[] nOmitItem = { StringTable.DecodeString(~-1282548979 ^ 1282547076), StringTable.DecodeString(95996887 ^ -978285244 ^ -1073161279), StringTable.DecodeString(1229722085 ^ 1229753477) };
        string sumString = StringTable.DecodeString(965402119 ^ 965362537);

        public MainSettingsForm(int index)
        {
            InitializeComponent();

            this.tabIndex = index;
            Info.Read();
        }

        private void MainSettings_Load(object sender, EventArgs e)
        {
            if (!DatabaseHelper.LocalMode)
            {
                this.profileSettings.Init(this);
                this.displaySettings.Init(this);
                this.themeSettings.Init(this);
                this.a4Settings.Init(this);
                this.a5Settings.Init(this);
                this.thermalSettings.Init(this);
                printSettings.Init();
                smsSettings.Init();
            }
            else
            {
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
                tabControlMainSetting.Controls.RemoveAt(0);
            }

            AppSettings.AddSettingsTabs(tabControlMainSetting);

            foreach (TabPage tp in tabControlMainSetting.TabPages)
            {
                if (tp.Text.Length < 15)
                    for (int i = tp.Text.Length; i < 15; i++)
                        tp.Text += StringTable.DecodeString(1453859353 ^ 1453853267);
            }

            this.tabControlMainSetting.SelectedIndex = this.tabIndex;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
 
        private string ToNumber(string input)
        {
            if (this.Info.NumberLanguage == 1)
            {
                return PersianDateConverter.ToLatinDigits(input).Replace('/', '.');
            }
            else
            {
                return PersianDateConverter.ToPersianDigits(input).Replace('.', '/');
            }
        }
        private string Nml(string input)
        {
            if (this.Info.NumberLanguage == 1)
            {
                return PersianDateConverter.ToLatinDigits(input);
            }
            else
            {
                return PersianDateConverter.ToPersianDigits(input);
            }
        }
        private string PersianDate(DateTime input)
        {
            if (this.Info.DateLanguage == 1)
            {
                return input.ToString(StringTable.DecodeString(-160561836 ^ -160524078));
            }
            else
            {
                return PersianDateConverter.FormatPersianDateZeroPadded(input);
            }
        }

        private string GetHeaderStr(Font[] invoiceFonts, string logoSize)
        {
            string tmpstr = "";
            if (this.Info.Name == 2)
            {
                switch (this.Info.Logo)
                {
                    case 1:
                        tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[0], this.Nml(this.Info.NameText)) + StringTable.DecodeString(541631300 ^ 541591304);
                        if (this.Info.Tel == 2)
                        {
                            tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText)) + StringTable.DecodeString(1157187321 ^ 1157227189);
                        }
                        if (this.Info.Address == 2)
                        {
                            tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText) + StringTable.DecodeString(~-384261936 ^ 384301923);
                        }
                        break;

                    case 2:
                        tmpstr += StringTable.DecodeString(-526662689 ^ -526686803) + logoSize + StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793893954) + AppSettings.AppDirectory + StringTable.DecodeString(1453859353 ^ 1453884605);
                        tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[0], this.Nml(this.Info.NameText)) + StringTable.DecodeString(-1213667299 ^ -1213707183);
                        if (this.Info.Tel == 2)
                        {
                            tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText)) + StringTable.DecodeString(1579497810 ^ 1579523358);
                        }
                        if (this.Info.Address == 2)
                        {
                            tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText) + StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423632873);
                        }
                        break;

                    case 3:
                        tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[0], this.Nml(this.Info.NameText)) + StringTable.DecodeString(335220256 >> 3 ^ 41928072);
                        tmpstr += StringTable.DecodeString(-1881702989 ^ -1881678911) + logoSize + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801737) + AppSettings.AppDirectory + StringTable.DecodeString(-962317642 ^ -962292718);
                        if (this.Info.Tel == 2)
                        {
                            tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText)) + StringTable.DecodeString(1938386198 ^ 1938409818);
                        }
                        if (this.Info.Address == 2)
                        {
                            tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText) + StringTable.DecodeString(312966088 ^ 312991620);
                        }
                        break;

                    case 4:
                        tmpstr += StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995603784);
                        tmpstr += StringTable.DecodeString(1157187321 ^ 1157227007) + ReceiptPrinter.FormatWithFont(invoiceFonts[0], this.Nml(this.Info.NameText)) + StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400471806);
                        tmpstr += StringTable.DecodeString(-868877993 ^ -868917553) + logoSize + StringTable.DecodeString(-1171746805 ^ -1171769723) + AppSettings.AppDirectory + StringTable.DecodeString(1686002491 << 5 ^ -1882468572);
                        tmpstr += StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581863990);
                        if (this.Info.Tel == 2 || this.Info.Address == 2)
                        {
                            tmpstr += StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972800109);
                            if (this.Info.Tel == 2)
                            {
                                tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText));
                            }
                            if (this.Info.Tel == 2 && this.Info.Address == 2)
                            {
                                tmpstr += StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142864043);
                            }
                            if (this.Info.Address == 2)
                            {
                                tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText);
                            }
                            tmpstr += StringTable.DecodeString(1889313092 ^ 1889272926);
                        }
                        tmpstr += StringTable.DecodeString(579874084 ^ 579897408);
                        break;

                    case 5:
                        tmpstr += StringTable.DecodeString(-1866401310 ^ -1866440916);
                        tmpstr += StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946708020) + logoSize + StringTable.DecodeString(-1121858985 ^ -1121882919) + AppSettings.AppDirectory + StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772988497);
                        tmpstr += StringTable.DecodeString(-399512616 ^ -399556076) + ReceiptPrinter.FormatWithFont(invoiceFonts[0], this.Nml(this.Info.NameText)) + StringTable.DecodeString(491680501 >> 1 ^ 245865852);
                        tmpstr += StringTable.DecodeString(unchecked(-(-1942761455)) ^ 1942784677);
                        if (this.Info.Tel == 2 || this.Info.Address == 2)
                        {
                            tmpstr += StringTable.DecodeString(-777286612 ^ -777313216);
                            if (this.Info.Tel == 2)
                            {
                                tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText));
                            }
                            if (this.Info.Tel == 2 && this.Info.Address == 2)
                            {
                                tmpstr += StringTable.DecodeString(-1016612450 ^ -1016652334);
                            }
                            if (this.Info.Address == 2)
                            {
                                tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText);
                            }
                            tmpstr += StringTable.DecodeString(-777286612 ^ -777311946);
                        }
                        tmpstr += StringTable.DecodeString(-261006555 ^ -260964799);
                        break;
                }
            }
            else
            {
                if (this.Info.Logo != 1)
                {
                    tmpstr += StringTable.DecodeString(-2005005037 << 6 ^ 528736946) + logoSize + StringTable.DecodeString(-356551283 ^ -356527357) + AppSettings.AppDirectory + StringTable.DecodeString(-171134637 >> 4 ^ -10719823);
                }
                if (this.Info.Tel == 2)
                {
                    tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText)) + StringTable.DecodeString(1938386198 ^ 1938409818);
                }
                if (this.Info.Address == 2)
                {
                    tmpstr += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText) + StringTable.DecodeString(352834307 ^ 352810831);
                }
            }
            return tmpstr;
        }

        #region New Print
        public string PrintMethod(int page)
        {
            if (page == 1)
            {
                return PrintMethod1(1);
            }
            else if (page == 2)
            {
                return PrintMethod2();
            }

            return PrintMethod1(0);
        }
        private string PrintMethod1(int paper)
        {
            Font[] invoiceFonts = new Font[5];
            invoiceFonts[0] = this.Info.Fonts[0];
            invoiceFonts[1] = this.Info.Fonts[1];
            invoiceFonts[2] = this.Info.Fonts[2];
            invoiceFonts[3] = this.Info.Fonts[3];
            invoiceFonts[4] = this.Info.Fonts[4];

            string invoiceBorderType = StringTable.DecodeString(-949906021 ^ -949909177);
            string invoiceWatermark = StringTable.DecodeString(-160561836 ^ -160556628);
            string invoiceLogoSize = this.Info.LogoSizeA4;
            string invoiceDataPos = StringTable.DecodeString(-551701637 ^ -789569175 ^ 267194252);

            if (paper == 1)
            {
                invoiceFonts[0] = this.Info.Fonts[5];
                invoiceFonts[1] = this.Info.Fonts[6];
                invoiceFonts[2] = this.Info.Fonts[7];
                invoiceFonts[3] = this.Info.Fonts[8];
                invoiceFonts[4] = this.Info.Fonts[9];
                invoiceBorderType = StringTable.DecodeString(-1881702989 ^ -1881710313);
                invoiceWatermark = StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499314161);
                invoiceLogoSize = this.Info.LogoSizeA5;
                invoiceDataPos = StringTable.DecodeString(76456819 >> 5 ^ 2360075);
            }

            sumItems[sumItems.Length - 1] = StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995593774) + this.displaySettings.GetCurrency() + StringTable.DecodeString(337340639 >> 5 ^ 10546378);
            int sumLength = sumItems.Length;
            string headerString = this.GetHeaderStr(invoiceFonts, invoiceLogoSize);
            string lineHtml = this.displaySettings.GetLineHtml();
            string tdFirstHtml = StringTable.DecodeString(-1016157032 ^ -1016188640);
            string invoiceFontSize = StringTable.DecodeString(-2005005037 << 6 ^ 528734480);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(StringTable.DecodeString(1933115974 << 2 ^ -857434896));
            string[] Colors = this.displaySettings.GetColorsHtml();
            sb.Append(StringTable.DecodeString(-515668498 ^ -515695794));
            sb.Append(StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415825087) + Colors[3] + StringTable.DecodeString(-1171746805 ^ -1171779825));
            sb.Append(StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423626923) + Colors[2] + StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931282093));
            sb.Append(StringTable.DecodeString(-1213667299 ^ -1213696191) + lineHtml + StringTable.DecodeString(-1881702989 ^ -1881677129));
            sb.Append(StringTable.DecodeString(-1690723218 ^ -1690747780) + Colors[1] + StringTable.DecodeString(1434207715 ^ 1434248589));
            sb.Append(StringTable.DecodeString(791183004 ^ 791207654) + Colors[0] + StringTable.DecodeString(491680501 >> 1 ^ 245864724));
            sb.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973802321));

            string printDateCol = StringTable.DecodeString(unchecked(13206268 + 1402590479) ^ 1415837921);
            if (this.Info.PrintDateColor == 1)
            {
                printDateCol = StringTable.DecodeString(-1131156318 ^ -1131197010);
            }
            sb.Append(StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1658997985));
            sb.Append(StringTable.DecodeString(-962317642 ^ -962292990));
            sb.Append(StringTable.DecodeString(-160561836 ^ -160520396) + invoiceDataPos + StringTable.DecodeString(1229722085 ^ 1229763487) + invoiceBorderType + StringTable.DecodeString(312966088 ^ 312989834) + AppSettings.ContentDirectory + StringTable.DecodeString(819603054 << 1 ^ 1639247794));
            sb.Append(StringTable.DecodeString(491680501 >> 1 ^ 245865180) + headerString + StringTable.DecodeString(-659741945 ^ -659716351));

            sb.Append(StringTable.DecodeString(-1294557033 ^ -1294597385) + invoiceDataPos + StringTable.DecodeString(-341752350 ^ -341710952) + invoiceBorderType + StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930163855) + printDateCol + StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400066037));
            double doubleData;

            if (this.Info.PrintDate == 2)
            {
                sb.Append(StringTable.DecodeString(-192258647 ^ -192218751) + this.Nml(this.PersianDate(DateTime.Today)) + StringTable.DecodeString(-1213667299 ^ -1213707183) + this.Nml(DateTime.Now.ToString(StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946707274))));
            }
            sb.Append(StringTable.DecodeString(-949906021 ^ -949931619));
            sb.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451276113));
            sb.Append(StringTable.DecodeString(-1131156318 ^ -1131198422) + ReceiptPrinter.DescribeFont(invoiceFonts[4]) + StringTable.DecodeString(-579774131 ^ -579732053));
            sb.Append(StringTable.DecodeString(-1286694778 ^ -1286718358) + sumLength.ToString() + StringTable.DecodeString(1124414456 ^ 1124439786) + invoiceFontSize + StringTable.DecodeString(1914569522 ^ 1914611668) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(sumString)) + StringTable.DecodeString(1933115974 << 2 ^ -857428990));
            sb.Append(StringTable.DecodeString(-626830689 ^ -626788435));

            foreach (string item in sumItems)
            {
                sb.Append(StringTable.DecodeString(312966088 ^ 312991478) + tdFirstHtml + StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931296079) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(item)) + StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167194051));
            }
            sb.Append(StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088570629));

            for (int i = 0; i < invoiceData.GetLength(0); i++)
            {
                sb.Append(StringTable.DecodeString(-1016157032 ^ -1016198742));
                for (int col = 0; col < invoiceData.GetLength(1); col++)
                {
                    string tmp = invoiceData[i, col];

                    if (col == 3)
                    {
                        doubleData = double.Parse(invoiceData[i, col], System.Globalization.NumberFormatInfo.InvariantInfo);
                        tmp = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, false, this.Info));
                    }
                    else if (col == 4)
                    {
                        doubleData = double.Parse(invoiceData[i, col], System.Globalization.NumberFormatInfo.InvariantInfo);
                        tmp = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, true, this.Info));
                    }
                    sb.Append(StringTable.DecodeString(-590824335 ^ -392376689 ^ 877975462) + this.Nml(tmp) + StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 772985363));
                }
                sb.Append(StringTable.DecodeString(~943498640 ^ -943456475));
            }

            if (this.nOmitItem != null)
            {
                int propertyItemCounter = 0;
                for (int i = 1; i < nOmitItem.Length; i++)
                {
                    if (nOmitItem[i] != "")
                        propertyItemCounter++;
                }

                if (sumLength - propertyItemCounter > 0)
                {
                    sb.Append(StringTable.DecodeString(132748262 ^ 132724490) + (sumLength - propertyItemCounter).ToString() + StringTable.DecodeString(312966088 ^ 312991450) + tdFirstHtml + StringTable.DecodeString(-1881702989 ^ -1881679531) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(this.nOmitItem[0])) + StringTable.DecodeString(-1134397713 ^ -1134374167));

                    for (int i = 1; i < this.nOmitItem.Length; i++)
                    {
                        if (nOmitItem[i] != "")
                        {
                            string t1 = nOmitItem[i];
                            if (i == 1)
                            {
                                doubleData = double.Parse(nOmitItem[i]);
                                t1 = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, false, this.Info));
                            }
                            else if (i == 2)
                            {
                                doubleData = double.Parse(nOmitItem[i]);
                                t1 = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, true, this.Info));
                            }

                            sb.Append(StringTable.DecodeString(unchecked(-51370709 + 551176686) ^ 499829287) + tdFirstHtml + StringTable.DecodeString(289490046 ^ 289530008) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(t1)) + StringTable.DecodeString(-526662689 ^ -526686247));
                        }
                    }
                    sb.Append(StringTable.DecodeString(unchecked(-(1149491805)) ^ -1149468439));
                }
            }
            sb.Append(StringTable.DecodeString(unchecked(-545646621 - 1229049632) ^ -1774654041));

            if (this.Info.Tel == 3 || this.Info.Address == 3)
            {
                string tmp = "";
                if (this.Info.Tel == 3)
                {
                    tmp += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText)) + StringTable.DecodeString(132748262 ^ 132724650);
                }
                if (this.Info.Address == 3)
                {
                    tmp += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText) + StringTable.DecodeString(132748262 ^ 132724650);
                }
                sb.Append(StringTable.DecodeString(-1121858985 ^ -1121882321));
                sb.Append(StringTable.DecodeString(-341752350 ^ -341712836) + tmp + StringTable.DecodeString(~-1282548979 ^ 1282572532));
                sb.Append(StringTable.DecodeString(473641298 << 5 ^ -2023322070));
            }
            sb.Append(ReceiptPrinter.BuildWatermark(invoiceWatermark));
            sb.Append(StringTable.DecodeString(unchecked(-180155458 - -1839194641) ^ 1659006689));

            return sb.ToString();
        }

        private string PrintMethod2()
        {
            int width = int.Parse(this.Info.FishWidth);
            width = width - 6;

            Font[] invoiceFonts = new Font[5];
            invoiceFonts[0] = this.Info.Fonts[10];
            invoiceFonts[1] = this.Info.Fonts[11];
            invoiceFonts[2] = this.Info.Fonts[12];
            invoiceFonts[3] = this.Info.Fonts[13];
            invoiceFonts[4] = this.Info.Fonts[14];

            string footerStyle = StringTable.DecodeString(95996887 ^ -978285244 ^ -1073194389);
            string invoiceLogoSize = this.Info.LogoSizeFish;
            sumItems[sumItems.Length - 1] = StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142858063) + this.displaySettings.GetCurrency() + StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423604265);

            int sumLength = sumItems.Length;
            string headerString = this.GetHeaderStr(invoiceFonts, invoiceLogoSize);
            string lineHtml = this.displaySettings.GetLineHtml();
            string tdFirstHtml = StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -496929888);
            string invoiceFontSize = StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045704902);
            string tdDataHtml = StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581862688);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(StringTable.DecodeString(-1280663071 ^ -1280689143));
            sb.Append(StringTable.DecodeString(-341752350 ^ -341714110));
            sb.Append(StringTable.DecodeString(-1294557033 ^ -1294595345) + lineHtml + StringTable.DecodeString(1106517094 ^ 1106543458));
            sb.Append(StringTable.DecodeString(84961653 ^ 84984353));
            sb.Append(StringTable.DecodeString(335220256 >> 3 ^ 41929288));
            sb.Append(StringTable.DecodeString(-962317642 ^ -962291330));
            sb.Append(StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913134572));
            sb.Append(StringTable.DecodeString(1453859353 ^ 1453887013));
            sb.Append(StringTable.DecodeString(-356551283 ^ -356525603));
            sb.Append(StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931295103));
            sb.Append(StringTable.DecodeString(1528483028 << 6 ^ -961309650));
            sb.Append(StringTable.DecodeString(-423195050 ^ -423220434));
            sb.Append(StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053798072) + headerString + StringTable.DecodeString(1453859353 ^ 1453884959));
            sb.Append(StringTable.DecodeString(466087154 << 5 ^ 2029861418));

            sb.Append(StringTable.DecodeString(-1284915298 << 1 ^ 1725158320) + width.ToString() + StringTable.DecodeString(-1866401310 ^ -1866443442) + ReceiptPrinter.DescribeFontWithIndex(invoiceFonts[4], width) + StringTable.DecodeString(1453859353 ^ 1453885183));
            sb.Append(StringTable.DecodeString(-1914266493 ^ -1914292113) + sumLength.ToString() + StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167193815) + invoiceFontSize + StringTable.DecodeString(-515668498 ^ -515694328) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(sumString)) + StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400065743));
            sb.Append(StringTable.DecodeString(-1284915298 << 1 ^ 1725159950));
            double doubleData;

            foreach (string item in sumItems)
            {
                sb.Append(StringTable.DecodeString(1609719594 ^ 1609759252) + tdFirstHtml + StringTable.DecodeString(-590824335 ^ -392376689 ^ 877975064) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(item)) + StringTable.DecodeString(-441597961 ^ -441639951));
            }
            sb.Append(StringTable.DecodeString(1933115974 << 2 ^ -857428910));
            for (int i = 0; i < invoiceData.GetLength(0); i++)
            {
                sb.Append(StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973801141));
                for (int col = 0; col < invoiceData.GetLength(1); col++)
                {
                    string tmp = invoiceData[i, col];

                    if (col == 3)
                    {
                        doubleData = double.Parse(invoiceData[i, col], System.Globalization.NumberFormatInfo.InvariantInfo);
                        tmp = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, false, this.Info));
                    }
                    else if (col == 4)
                    {
                        doubleData = double.Parse(invoiceData[i, col], System.Globalization.NumberFormatInfo.InvariantInfo);
                        tmp = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, true, this.Info));
                    }
                    sb.Append(StringTable.DecodeString(-1690723218 ^ -1690748592) + tdDataHtml + StringTable.DecodeString(-341752350 ^ -341712636) + ReceiptPrinter.FormatWithFont(invoiceFonts[4], this.Nml(tmp)) + StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451276093));
                }
                sb.Append(StringTable.DecodeString(352834307 ^ 352810569));
            }
            if (this.nOmitItem != null)
            {
                int propertyItemCounter = 0;
                for (int i = 1; i < nOmitItem.Length; i++)
                {
                    if (nOmitItem[i] != "")
                        propertyItemCounter++;
                }

                if (sumLength - propertyItemCounter > 0)
                {
                    sb.Append(StringTable.DecodeString(173215339 ^ 173255303) + (sumLength - propertyItemCounter).ToString() + StringTable.DecodeString(unchecked(727012082 + 441164427) ^ 1168134255) + tdFirstHtml + StringTable.DecodeString(-1294557033 ^ -1294597007) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(this.nOmitItem[0])) + StringTable.DecodeString(1686002491 << 5 ^ -1882471578));

                    for (int i = 1; i < this.nOmitItem.Length; i++)
                    {
                        if (nOmitItem[i] != "")
                        {
                            string t1 = nOmitItem[i];
                            if (i == 1)
                            {
                                doubleData = double.Parse(nOmitItem[i]);
                                t1 = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, false, this.Info));
                            }
                            else if (i == 2)
                            {
                                doubleData = double.Parse(nOmitItem[i]);
                                t1 = this.ToNumber(ValdaLor.Code.Utils.ToNumberString(doubleData, true, this.Info));
                            }

                            sb.Append(StringTable.DecodeString(1897361388 ^ 1897384658) + tdFirstHtml + StringTable.DecodeString(1914569522 ^ 1914611668) + ReceiptPrinter.FormatWithFont(invoiceFonts[3], this.Nml(t1)) + StringTable.DecodeString(-441597961 ^ -441639951));
                        }
                    }
                    sb.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204440));
                }
            }
            sb.Append(StringTable.DecodeString(~397402373 ^ -397362274));

            if (this.Info.Tel == 3 || this.Info.Address == 3)
            {
                string tmp = "";
                if (this.Info.Tel == 3)
                {
                    tmp += ReceiptPrinter.FormatWithFont(invoiceFonts[1], this.Nml(this.Info.TelText)) + StringTable.DecodeString(1106517094 ^ 1106556970);
                }
                if (this.Info.Address == 3)
                {
                    tmp += ReceiptPrinter.FormatWithFont(invoiceFonts[2], this.Info.AddressText) + StringTable.DecodeString(-1158572094 ^ -1158597746);
                }
                sb.Append(StringTable.DecodeString(-962317642 ^ -962291762));
                sb.Append(StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995602464) + tmp + StringTable.DecodeString(1889313092 ^ 1889273154));
                sb.Append(StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451276113));
            }
            if (this.Info.PrintDate == 2)
            {
                string printDateCol1 = StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142862861);
                if (this.Info.PrintDateColor == 1)
                {
                    printDateCol1 = StringTable.DecodeString(878511540 ^ 878552248);
                }
                sb.Append(StringTable.DecodeString(-659741945 ^ -659714067) + printDateCol1 + StringTable.DecodeString(-1213667299 ^ -1213708951) + footerStyle + StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973803031));
                sb.Append(StringTable.DecodeString(-1016612450 ^ -1016654792));
                sb.Append(StringTable.DecodeString(-1213667299 ^ -1213708765) + this.Nml(System.DateTime.Now.ToString(StringTable.DecodeString(1085373796 << 3 ^ 93015932))) + StringTable.DecodeString(-261006555 ^ -260967071) +
                  this.Nml(this.PersianDate(DateTime.Today)));
                sb.Append(StringTable.DecodeString(-398828429 ^ -398794891));

            }
            sb.Append(StringTable.DecodeString(1874250152 >> 4 ^ 117162744) + footerStyle + StringTable.DecodeString(unchecked(-(-403850366)) ^ 403893084));
            sb.Append(StringTable.DecodeString(-868877993 ^ -868918171));
            sb.Append(StringTable.DecodeString(1609719594 ^ 1609757324) + AppSettings.ContentDirectory + StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142862729));
            sb.Append(StringTable.DecodeString(~-384261936 ^ 384301669));
            sb.Append(StringTable.DecodeString(-551701637 ^ -789569175 ^ 267204470));
            sb.Append(StringTable.DecodeString(-526662689 ^ -526696207));

            return sb.ToString();
        }
        #endregion

        private void MainSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ValdaLor.Code.Pattern.ReadDB();

            ValdaLor.Code.Utils.ReadDisplayInfo();

            ((EasyAsset.MainForm)(this.Parent.Parent)).SetBackground();
        }

        private void ManageProfileForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Launcher.Startup.MainWindow.SetBackground();
        }
    }
}
