using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AssetManager.Setup;
using Launcher;
using Legacy.AccessMaintenance;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyAsset.Tests
{
    /// <summary>
    /// Starts the program as Launcher.Startup does, on a data folder of its own, and answers the
    /// program's message boxes.
    /// </summary>
    static class TestApp
    {
        /// <summary>
        /// Loads the settings through Startup (whose static constructor builds the licence
        /// checker), points the data folder at a new empty one and runs the database check, so
        /// that the data and system files are created from the schema.
        /// </summary>
        public static string NewDataFolder()
        {
            var license = Startup.License;
            string folder = Path.Combine(Path.GetTempPath(), "easyasset-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(TestApp).Assembly.Location), "Schema.sql"), Path.Combine(folder, "Schema.sql"));
            AppSettings.AppDirectory = folder;
            AppSettings.DataDirectory = folder;
            Assert.True(DatabaseHelper.CheckDatabaseFile());
            return folder;
        }

        /// <summary>
        /// Runs the action while a timer calls tick every 100 ms, so that tick can answer what
        /// the action shows, modal dialogs included.
        /// </summary>
        public static void WhileRunning(Action action, Action tick)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => tick();
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// Runs the action; every message box that it shows is closed with its first button, any
        /// other dialog is closed, and their texts (a dialog's type name) are returned.
        /// </summary>
        public static List<string> AnswerMessages(Action action)
        {
            return AnswerMessages(action, true, null);
        }

        /// <summary>
        /// As AnswerMessages; with closeDialogs false the other dialogs are left open, each type
        /// name kept once. The owner, the dialog in which the action runs, is left alone.
        /// </summary>
        public static List<string> AnswerMessages(Action action, bool closeDialogs, Form owner)
        {
            var texts = new List<string>();
            WhileRunning(action, () =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxFaDialog")
                    {
                        texts.Add(string.Join(" ", AllControls(form).OfType<Label>().Select(l => l.Text)));
                        AllControls(form).OfType<Button>().First().PerformClick();
                    }
                    else if (form.Modal && form != owner && (closeDialogs || !texts.Contains(form.GetType().Name)))
                    {
                        texts.Add(form.GetType().Name);
                        if (closeDialogs)
                            form.Close();
                    }
                }
            });
            return texts;
        }

        /// <summary>
        /// Runs open, which shows a T as a dialog; once it is up, act runs on it and the dialog is
        /// closed afterwards if still open. A failure inside act is thrown here, after the dialog
        /// has closed.
        /// </summary>
        public static void OnDialog<T>(Action open, Action<T> act) where T : Form
        {
            Exception failure = null;
            T shown = null;
            WhileRunning(open, () =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null || shown != null)
                    return;
                shown = form;
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                if (!form.IsDisposed && form.Visible)
                    form.Close();
            });
            if (failure != null)
                throw new Exception("On " + typeof(T).Name, failure);
            Assert.True(shown != null, typeof(T).Name + " did not open");
        }

        /// <summary>
        /// Logs in through the login form, as the start does: types the pair and presses the
        /// login button. Returns the form, whose DialogResult is OK on success.
        /// </summary>
        public static LoginForm LogIn(string userName, string password, List<string> messages)
        {
            var form = new LoginForm();
            form.Show();
            var boxes = AllControls(form).OfType<TextBox>().ToList();
            boxes.Single(b => !b.UseSystemPasswordChar && b.PasswordChar == '\0').Text = userName;
            boxes.Single(b => b.UseSystemPasswordChar || b.PasswordChar != '\0').Text = password;
            messages.AddRange(AnswerMessages(() => AllControls(form).OfType<Button>().Single(b => b.Text == "ورود").PerformClick()));
            return form;
        }

        /// <summary>
        /// What the start does after the licence, up to the settings read: Utils.InitValues stops
        /// at DisplayInfo.Read, whose SQL and column names are in the hidden string table, so the
        /// connection that it left open is closed and its remaining steps are run here. The display
        /// settings keep the code's defaults but for the rounding, which is set as a read would
        /// give it (whole numbers; the defaults of 1000 print "NaN").
        /// </summary>
        public static void InitValuesBehindTheSettingsRead()
        {
            Assert.NotNull(Record.Exception(Utils.InitValues));
            DatabaseHelper.Connection.Close();
            SMS.ReadDB();
            Pattern.ReadDB();
            SchemaUpgrader.RunStartupChecks();
            Utils.DisplayData.FormatMoney = Utils.DisplayData.FormatValue = 0;
        }

        /// <summary>
        /// Logs in and opens the main window behind the licence and the settings read. The test
        /// holds SystemHash.RunningTask set, so that the hardware-hash licence check that
        /// MainForm_Load starts waits. The dialogs that Load opens are answered into messages.
        /// </summary>
        public static MainForm OpenMainWindow(string userName, string password, List<string> messages)
        {
            LogIn(userName, password, messages).Dispose();
            InitValuesBehindTheSettingsRead();
            SystemHash.RunningTask = true;
            var window = new MainForm();
            messages.AddRange(AnswerMessages(window.Show));
            return window;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                    yield return child;
            }
        }
    }
}
