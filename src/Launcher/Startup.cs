/*
 * Single-instance application start-up: Main takes a global named mutex built from the data
 * directory, shows the splash on its own thread and hands over to RunStartup. RunStartup runs its
 * checks in a fixed order, advancing the splash after each one, and on the first failure it closes
 * the splash and returns. After that it starts the license timer, shows the login dialog and runs
 * the main form. Later, timer ticks and system clock changes both go through PrepareLicense, which
 * shares the static License, MainWindow, _Timer and _IsBusy state.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using AssetManager.Setup;
using CommonHelpers;
using EasyAsset;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using ThreadSafeUi;
using Legacy.AccessMaintenance;
using Microsoft.Win32;
using Persistence;

namespace Launcher
{
    static class Startup
    {
        /// <summary>
        /// The static constructor creates this from the loaded settings before Main runs, so
        /// RunStartup and PrepareLicense can use it without a null check.
        /// </summary>
        public static LicenseChecker License;
        public static MainForm MainWindow;
        static SplashForm F;
        static System.Windows.Forms.Timer _Timer;

        /// <summary>
        /// Re-entrancy guard for PrepareLicense, which the timer and clock-change events can both
        /// trigger, including while one of its message boxes is open. Every exit path must reset
        /// it, or later checks are skipped.
        /// </summary>
        static bool _IsBusy;

        static Startup()
        {
            License = new LicenseChecker(AppSettings.LoadSettings());
            _Timer = new System.Windows.Forms.Timer();
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Backslashes are replaced because "Global\" is the only namespace separator a kernel
            // object name may hold, so a path such as C:\Data becomes Global\C:_Data. The mutex is
            // shared by all sessions using that data directory.
            using (var m = new Mutex(false, "Global\\" + AppSettings.DataDirectory.Replace('\\', '_')))
            {
                try
                {
                    // A zero timeout checks without waiting. If another instance holds the mutex,
                    // or WaitOne throws (for example an abandoned mutex), this instance ends.
                    if (!m.WaitOne(0, false))
                        return;
                }
                catch
                {
                    return;
                }

                Form f = new Form();
                f.Visible = false;
                f.StartPosition = FormStartPosition.Manual;
                f.FormBorderStyle = FormBorderStyle.None;
                f.Width = 0;
                f.Height = 0;
                f.Show();
                f.Close();

                F = new SplashForm();
                // ShowDialog blocks this extra thread, so the splash keeps painting while
                // RunStartup works on the main thread, until CloseSplash closes it.
                Thread th = new Thread(() => F.ShowDialog());
                th.Start();

                // RunStartup ends in Application.Run, so the mutex stays held until the main form
                // closes or a check fails.
                RunStartup();
            }
        }

        public static void CloseSplash()
        {
            try
            {
                UiHelper.CloseForm(F);
            }
            catch { }
        }

        public static void RunStartup()
        {
            SetCulture();

            F.IncreaseProgress();

            Utils.InitSoftwareFonts();

            F.IncreaseProgress();

            if (!DatabaseHelper.CheckDatabaseFile())
            {
                CloseSplash();
                return;
            }
            F.IncreaseProgress();

            // The result of the upgrade is not checked; start-up continues either way.
            SchemaUpgrader.UpgradeDatabase();

            F.IncreaseProgress();

            if (!License.InitLicenseProperties(DatabaseHelper.BackupConnection))
            {
                CloseSplash();
                return;
            }

            F.IncreaseProgress();

            if (!CheckAssetLicense())
            {
                CloseSplash();
                return;
            }

            F.IncreaseProgress();
            // The splash closes before the timer and login dialog start.
            CloseSplash();

            SystemEvents.TimeChanged += new EventHandler(SystemEvents_TimeChanged);
            _Timer.Tick += new EventHandler(_Timer_Tick);
            // The first interval must be set before Start, so the first tick lands just after the
            // coming midnight.
            AddDayRem();
            _Timer.Start();

            LoginForm _Login = new LoginForm();
            // Cancelling the login returns, which ends Main and releases the mutex.
            if (_Login.ShowDialog() != DialogResult.OK)
                return;

            Utils.InitValues();
            MainWindow = new MainForm();
            Application.Run(MainWindow);
        }

        static void SetCulture()
        {
            // SetCulture affects only the calling main thread, not the splash thread.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            System.Globalization.NumberFormatInfo format = new System.Globalization.NumberFormatInfo();
            format.CurrencyDecimalSeparator = ".";
            format.CurrencyGroupSeparator = ",";
            format.CurrencyGroupSizes = new int[] { 3 };
            format.NumberDecimalSeparator = ".";
            format.NumberGroupSeparator = ",";
            format.NumberGroupSizes = new int[] { 3 };
            format.NumberNegativePattern = 1;
            format.PercentDecimalSeparator = ".";
            format.PercentGroupSeparator = ",";
            format.PercentGroupSizes = new int[] { 3 };
            System.Globalization.CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            // NumberFormat can be replaced only because a CultureInfo built with its constructor
            // is writable. NumberNegativePattern 1 formats negatives as "-n".
            ci.NumberFormat = format;
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }

        /// <summary>
        /// Only the six listed software values are checked, and any other value passes. A failed
        /// connection fails every time, but license and version checks run only in local mode.
        /// Taxpayer uses CheckVersionForDatabase, and the others use CheckVersionCompatibility.
        /// </summary>
        static bool CheckAssetLicense()
        {
            if (AppSettings.SelectedSoftware == Softwares.Accounting ||
                AppSettings.SelectedSoftware == Softwares.AccountingPlus ||
                AppSettings.SelectedSoftware == Softwares.AS ||
                AppSettings.SelectedSoftware == Softwares.Inventory ||
                AppSettings.SelectedSoftware == Softwares.Guard ||
                AppSettings.SelectedSoftware == Softwares.Taxpayer)
            {
                if (!DatabaseHelper.InitializeConnection())
                {
                    DatabaseHelper.PromptRestart();
                    return false;
                }

                if (DatabaseHelper.LocalMode)
                {
                    if (!LicenseChecker.ValidateLicense(DatabaseHelper.Connection, AppSettings.SupportEmail))
                    {
                        DatabaseHelper.PromptRestart();
                        return false;
                    }

                    if (AppSettings.SelectedSoftware == Softwares.Taxpayer)
                    {
                        if (!DatabaseHelper.CheckVersionForDatabase())
                        {
                            DatabaseHelper.PromptRestart();
                            return false;
                        }
                    }
                    else if (!DatabaseHelper.CheckVersionCompatibility())
                    {
                        DatabaseHelper.PromptRestart();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// PrepareLicense refreshes the main form's date and reschedules the timer, then compares
        /// the stored update time with today. A null or same-day value does nothing. From a tick,
        /// an expired license shows an error and exits, and a later day stores the new time and
        /// warns about clock changes. An earlier day does nothing. From a clock change, any other
        /// stored day shows the error and exits.
        /// </summary>
        static void PrepareLicense(bool WithMes)
        {
            if (_IsBusy)
                return;

            _IsBusy = true;
            if (MainWindow != null)
                MainWindow.ChangeDate();
            AddDayRem();
            if (License.HasNoExpiry)
            {
                _IsBusy = false;
                return;
            }

            try
            {
                DateTime? Time;
                Time = LicenseChecker.GetUpdateTime(DatabaseHelper.BackupConnection);
                if (Time == null)
                {
                    _IsBusy = false;
                    return;
                }
                else if (Time == DateTime.Today)
                {
                    _IsBusy = false;
                    return;
                }
                else
                {
                    if (WithMes)
                    {
                        if (DateTime.Today >= License.ExpiryDate)
                        {
                            MessageBoxFa.Show("لا يمكن تشغيل البرنامج حتى حل المشكلة بواسطة المركز الرئيسي", "إنتهاء مدة البرنامج", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                            Utils.ExitApp();
                        }
                        else if (DateTime.Today > Time.Value)
                        {
                            LicenseChecker.UpdateUpdateTime(DatabaseHelper.BackupConnection);
                            MessageBoxFa.Show("في حالة تغيير الساعة - و إن لم يتم ذلك من قبل المركز الرئيسي - سيؤدي الإستمرار إلى إيقاف البرنامج نهائيا دون الرجوع إلى الطرف المنتج", "محاولة تغيير الساعة", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBoxFa.Show("لا يمكن تشغيل البرنامج حتى حل المشكلة بواسطة المركز الرئيسي", "إنتهاء مدة البرنامج", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        Utils.ExitApp();
                    }
                }
            }
            catch (Exception)
            {
            }

            _IsBusy = false;
        }

        static void _Timer_Tick(object sender, EventArgs e)
        {
            PrepareLicense(true);
        }

        static void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            PrepareLicense(false);
        }

        /// <summary>
        /// AddDayRem sets the interval to the time until 10 seconds past the next midnight. At
        /// 23:00:00 this is 1 h 10 s, or 3,610,000 ms, well within int range.
        /// </summary>
        static void AddDayRem()
        {
            _Timer.Interval = (int)(DateTime.Today.AddDays(1).AddSeconds(10) - DateTime.Now).TotalMilliseconds;
        }
    }
}
