using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AssetManager.Setup;
using EasyAsset.Backup;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace Persistence
{
    /// <summary>
    /// The two shared connections and the helpers every screen uses to read and write through
    /// them. Connection is the data file, BackupConnection the system file (sys_keys and the
    /// licence data). Both are set up by CheckDatabaseFile.
    /// </summary>
    public class DatabaseHelper
    {
        public enum BackupKind
        {
            Automatic = 1,
            Manual = 2
        }

        public static OleDbConnection Connection;

        public static OleDbConnection BackupConnection;

        /// <summary>
        /// Set when the data file is shared from another machine; that machine takes the backups.
        /// </summary>
        public static bool LocalMode;

        const string Provider = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=";
        const string SchemaFileName = "Schema.sql";
        const string DataSection = "-- [Data]";
        const string SystemSection = "-- [System]";
        const string VersionOption = "Version";
        const string BackupDateSetting = "AutoBackupToday";
        const string SettingDateFormat = "yyyy/MM/dd";

        public static string DatabaseFile
        {
            get { return Path.Combine(AppSettings.AppDirectory, AppSettings.DatabaseName + ".sqlite"); }
        }

        public static string SystemFile
        {
            get { return Path.Combine(AppSettings.AppDirectory, AppSettings.BackupFileName + ".sqlite"); }
        }

        #region Start

        /// <summary>
        /// Creates the data file and the system file from Schema.sql when they are absent, sets up
        /// both connections and opens each once. Shows a message and returns false on failure.
        /// </summary>
        public static bool CheckDatabaseFile()
        {
            try
            {
                bool newData = !File.Exists(DatabaseFile);
                bool newSystem = !File.Exists(SystemFile);
                Connection = new OleDbConnection(Provider + DatabaseFile);
                BackupConnection = new OleDbConnection(Provider + SystemFile);
                if (newData || newSystem)
                {
                    string schema = File.ReadAllText(Path.Combine(AppSettings.AppDirectory, SchemaFileName), Encoding.UTF8);
                    if (newData)
                    {
                        RunSchema(Connection, GetSection(schema, DataSection));
                        AddAdministratorAccess();
                    }
                    if (newSystem)
                        RunSchema(BackupConnection, GetSection(schema, SystemSection));
                }
                Connection.Open();
                Connection.Close();
                BackupConnection.Open();
                BackupConnection.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (Connection != null)
                    Connection.Close();
                if (BackupConnection != null)
                    BackupConnection.Close();
                MessageBoxFa.Show("خطا در ایجاد یا باز کردن فایل اطلاعات برنامه\r\n" + ex.Message, "دیتابیس", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// The text between the section's marker line and the next marker (or the end).
        /// </summary>
        static string GetSection(string schema, string marker)
        {
            int start = schema.IndexOf(marker, StringComparison.Ordinal);
            if (start < 0)
                throw new InvalidDataException(SchemaFileName + ": " + marker);
            start += marker.Length;
            int end = schema.IndexOf("-- [", start, StringComparison.Ordinal);
            return end < 0 ? schema.Substring(start) : schema.Substring(start, end - start);
        }

        /// <summary>
        /// Runs every statement of the section; a statement ends with ';' at the end of a line.
        /// Lines starting with "--" are comments.
        /// </summary>
        static void RunSchema(OleDbConnection connection, string section)
        {
            connection.Open();
            try
            {
                StringBuilder statement = new StringBuilder();
                foreach (string rawLine in section.Split('\n'))
                {
                    string line = rawLine.TrimEnd('\r', ' ', '\t');
                    if (line.TrimStart().StartsWith("--") || line.Trim() == "")
                        continue;
                    statement.AppendLine(line);
                    if (line.EndsWith(";"))
                    {
                        new OleDbCommand(statement.ToString(), connection).ExecuteNonQuery();
                        statement.Clear();
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Gives user 1, the administrator, a row for every screen in UserAccess.AccessForms with
        /// value 1, which passes every access rule.
        /// </summary>
        static void AddAdministratorAccess()
        {
            Connection.Open();
            try
            {
                int id = 1;
                foreach (AccessForm form in UserAccess.AccessForms)
                {
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO [Tbl060AccessControl] ([ID], [UserID], [FormID], [FormTag], [Value]) VALUES (?, ?, ?, ?, ?)", Connection);
                    cmd.Parameters.AddWithValue("@ID", id++);
                    cmd.Parameters.AddWithValue("@UserID", 1);
                    cmd.Parameters.AddWithValue("@FormID", form.Id);
                    cmd.Parameters.AddWithValue("@FormTag", form.Tag);
                    cmd.Parameters.AddWithValue("@Value", 1);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Checks that both files can be opened. Shows a message and returns false when one
        /// cannot.
        /// </summary>
        public static bool InitializeConnection()
        {
            try
            {
                Connection.Open();
                Connection.Close();
                BackupConnection.Open();
                BackupConnection.Close();
                return true;
            }
            catch
            {
                Connection.Close();
                BackupConnection.Close();
                MessageBoxFa.Show("ارتباط با دیتابیس برقرار نمی باشد", "دیتابیس", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Offers to restart the program after a failed start check.
        /// </summary>
        public static void PromptRestart()
        {
            if (MessageBoxFa.Show("برنامه با خطا مواجه شد. آیا مایلید برنامه دوباره اجرا شود؟", "اجرای مجدد", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                Utils.RestartApp();
        }

        #endregion

        #region Versions

        static string ProgramVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// The version recorded in tblOption (Name 'Version'); empty when none is recorded.
        /// </summary>
        public static string GetStoredVersion()
        {
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("SELECT [ValueDate] FROM [tblOption] WHERE [Name] = ?", Connection);
            cmd.Parameters.AddWithValue("@Name", VersionOption);
            object value = cmd.ExecuteScalar();
            CloseIfOpened(opened);
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// Compares dotted versions part by part as numbers; a missing or non-numeric part counts
        /// as 0. True when version is older than than.
        /// </summary>
        public static bool IsVersionOlder(string version, string than)
        {
            string[] a = (version ?? "").Split('.');
            string[] b = (than ?? "").Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                int x = 0, y = 0;
                if (i < a.Length)
                    int.TryParse(a[i].Trim(), out x);
                if (i < b.Length)
                    int.TryParse(b[i].Trim(), out y);
                if (x != y)
                    return x < y;
            }
            return false;
        }

        /// <summary>
        /// A database written by a newer program is refused.
        /// </summary>
        public static bool CheckVersionCompatibility()
        {
            string stored = GetStoredVersion();
            if (IsVersionOlder(ProgramVersion, stored))
            {
                MessageBoxFa.Show("نسخه دیتابیس (" + stored + ") از نسخه برنامه (" + ProgramVersion + ") جدیدتر است. لطفا برنامه را به روز کنید.", "نسخه دیتابیس", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The database must carry exactly the program's version.
        /// </summary>
        public static bool CheckVersionForDatabase()
        {
            string stored = GetStoredVersion();
            if (IsVersionOlder(stored, ProgramVersion) || IsVersionOlder(ProgramVersion, stored))
            {
                MessageBoxFa.Show("نسخه دیتابیس (" + stored + ") با نسخه برنامه (" + ProgramVersion + ") یکسان نیست.", "نسخه دیتابیس", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// When the program is newer than the recorded version, records the program's version and
        /// returns true (the first start after an update).
        /// </summary>
        public static bool CheckVersionAndRecord()
        {
            string stored = GetStoredVersion();
            if (!IsVersionOlder(stored, ProgramVersion))
                return false;
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("DELETE FROM [tblOption] WHERE [Name] = ?", Connection);
            cmd.Parameters.AddWithValue("@Name", VersionOption);
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand("INSERT INTO [tblOption] ([Name], [ValueDate]) VALUES (?, ?)", Connection);
            cmd.Parameters.AddWithValue("@Name", VersionOption);
            cmd.Parameters.AddWithValue("@ValueDate", ProgramVersion);
            cmd.ExecuteNonQuery();
            CloseIfOpened(opened);
            return true;
        }

        #endregion

        #region Queries

        /// <summary>
        /// Opens the connection when it is closed and reports whether it did, for CloseIfOpened.
        /// </summary>
        public static bool OpenIfClosed()
        {
            if (Connection.State == ConnectionState.Open)
                return false;
            Connection.Open();
            return true;
        }

        public static void CloseIfOpened(bool opened)
        {
            if (opened)
                Connection.Close();
        }

        /// <summary>
        /// Runs the statement on Connection, opening it when closed; the connection is left open
        /// for the caller to close.
        /// </summary>
        public static int ExecuteCommand(string sql)
        {
            OpenIfClosed();
            return new OleDbCommand(sql, Connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a scalar query on Connection, opening it when closed. A bare word (no spaces) is a
        /// Setting name: the number of Setting rows with that name is returned.
        /// </summary>
        public static object ExecuteScalarQuery(string sql)
        {
            OpenIfClosed();
            if (sql.IndexOf(' ') < 0)
            {
                OleDbCommand count = new OleDbCommand("SELECT COUNT(*) FROM [Setting] WHERE [Name] = ?", Connection);
                count.Parameters.AddWithValue("@Name", sql);
                return Convert.ToInt32(count.ExecuteScalar());
            }
            return new OleDbCommand(sql, Connection).ExecuteScalar();
        }

        /// <summary>
        /// Runs the statement on BackupConnection, which the caller has opened.
        /// </summary>
        public static void ExecuteOnBackupConnection(string sql)
        {
            new OleDbCommand(sql, BackupConnection).ExecuteNonQuery();
        }

        /// <summary>
        /// The SMS section of a document type's invoices; the plain Factor type counts as a sale.
        /// </summary>
        public static SMS.SMSSections ToSmsSection(DocTypes docType)
        {
            switch (docType)
            {
                case DocTypes.BuyFactor:
                    return SMS.SMSSections.FactorBuy;
                case DocTypes.BackFactor:
                    return SMS.SMSSections.FactorBack;
                case DocTypes.PreSellFactor:
                    return SMS.SMSSections.FactorPrv;
                case DocTypes.ReturnFactor:
                    return SMS.SMSSections.FactorReturn;
            }
            return SMS.SMSSections.FactorSell;
        }

        #endregion

        #region Records

        /// <summary>
        /// MAX(field) + 1 over the table, or 1 when the table is empty.
        /// </summary>
        public static int GetNextId(string table, string field)
        {
            bool opened = OpenIfClosed();
            object max = new OleDbCommand("SELECT MAX([" + field + "]) FROM [" + table + "]", Connection).ExecuteScalar();
            CloseIfOpened(opened);
            return max == null || max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
        }

        /// <summary>
        /// The next document code: MAX(numberField) + 1 over the table (1 when empty). The sell
        /// pattern gives the bare number, the out-back pattern puts backPrefix before it and the
        /// exit pattern exitPrefix.
        /// </summary>
        public static string GetNextFactorNumber(string table, string numberField, string backPrefix, string exitPrefix, Constants.FactorPatterns pattern)
        {
            bool opened = OpenIfClosed();
            object max = new OleDbCommand("SELECT MAX(" + numberField + ") FROM " + table, Connection).ExecuteScalar();
            CloseIfOpened(opened);
            int next = max == null || max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
            switch (pattern)
            {
                case Constants.FactorPatterns.OutBack:
                    return backPrefix + next;
                case Constants.FactorPatterns.Exit:
                    return exitPrefix + next;
            }
            return next.ToString();
        }

        static object GetValue(DBQueryField field)
        {
            switch (field.Type)
            {
                case DBDataType.StringTrim:
                    return field.Value == null ? (object)DBNull.Value : field.Value.ToString().Trim();
                case DBDataType.Now:
                    return DateTime.Now;
            }
            return field.Value ?? DBNull.Value;
        }

        static void AddParameters(OleDbCommand cmd, IEnumerable<DBQueryField> fields)
        {
            foreach (DBQueryField field in fields)
                cmd.Parameters.AddWithValue("@" + field.Name, GetValue(field));
        }

        /// <summary>
        /// INSERT of every field, values as parameters.
        /// </summary>
        public static void InsertRecord(List<DBQueryField> fields, string table)
        {
            List<string> names = new List<string>();
            List<string> marks = new List<string>();
            foreach (DBQueryField field in fields)
            {
                names.Add("[" + field.Name + "]");
                marks.Add("?");
            }
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("INSERT INTO [" + table + "] (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks) + ")", Connection);
            AddParameters(cmd, fields);
            cmd.ExecuteNonQuery();
            CloseIfOpened(opened);
        }

        /// <summary>
        /// Gives the first field (the key) the table's next id, inserts, and returns that id.
        /// </summary>
        public static int InsertWithNextId(List<DBQueryField> fields, string table)
        {
            bool opened = OpenIfClosed();
            int id = GetNextId(table, fields[0].Name);
            fields[0].Value = id;
            InsertRecord(fields, table);
            CloseIfOpened(opened);
            return id;
        }

        static int Update(List<DBQueryField> fields, string table)
        {
            List<string> sets = new List<string>();
            for (int i = 1; i < fields.Count; i++)
                sets.Add("[" + fields[i].Name + "] = ?");
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("UPDATE [" + table + "] SET " + string.Join(", ", sets) + " WHERE [" + fields[0].Name + "] = ?", Connection);
            AddParameters(cmd, fields.GetRange(1, fields.Count - 1));
            AddParameters(cmd, fields.GetRange(0, 1));
            int rows = cmd.ExecuteNonQuery();
            CloseIfOpened(opened);
            return rows;
        }

        /// <summary>
        /// Updates every field but the first of the row whose key is the first field's value;
        /// returns the number of rows changed.
        /// </summary>
        public static int UpdateRecord(List<DBQueryField> fields, string table)
        {
            return Update(fields, table);
        }

        /// <summary>
        /// Updates only the fields that carry a value (null ones are left as stored).
        /// </summary>
        public static void UpdateRecordFields(List<DBQueryField> fields, string table)
        {
            List<DBQueryField> given = new List<DBQueryField>();
            given.Add(fields[0]);
            for (int i = 1; i < fields.Count; i++)
                if (fields[i].Value != null)
                    given.Add(fields[i]);
            Update(given, table);
        }

        static bool Exists(string sql, params object[] values)
        {
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand(sql, Connection);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            object count = cmd.ExecuteScalar();
            CloseIfOpened(opened);
            return Convert.ToInt32(count) > 0;
        }

        /// <summary>
        /// True when another row (idField not equal to id) has field = value.
        /// </summary>
        public static bool RecordExists(string table, string field, string value, string idField, int id)
        {
            return Exists("SELECT COUNT(*) FROM [" + table + "] WHERE [" + field + "] = ? AND [" + idField + "] <> ?", value, id);
        }

        /// <summary>
        /// True when another row (idField not equal to id) has field = value and field2 = value2.
        /// </summary>
        public static bool RecordExists(string table, string field, string value, string field2, string value2, string idField, int id)
        {
            return Exists("SELECT COUNT(*) FROM [" + table + "] WHERE [" + field + "] = ? AND [" + field2 + "] = ? AND [" + idField + "] <> ?", value, value2, id);
        }

        /// <summary>
        /// As RecordExists with two fields, but the texts are compared with their spaces removed.
        /// </summary>
        public static bool RecordExistsCompact(string table, string field, string value, string field2, string value2, string idField, int id)
        {
            return Exists("SELECT COUNT(*) FROM [" + table + "] WHERE REPLACE([" + field + "], ' ', '') = ? AND REPLACE([" + field2 + "], ' ', '') = ? AND [" + idField + "] <> ?",
                value.Replace(" ", ""), value2.Replace(" ", ""), id);
        }

        #endregion

        #region Backups

        public static string ReadSetting(string name)
        {
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("SELECT [Value] FROM [Setting] WHERE [Name] = ?", Connection);
            cmd.Parameters.AddWithValue("@Name", name);
            object value = cmd.ExecuteScalar();
            CloseIfOpened(opened);
            return value == null ? "" : value.ToString();
        }

        public static void WriteSetting(string name, string value)
        {
            bool opened = OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("DELETE FROM [Setting] WHERE [Name] = ?", Connection);
            cmd.Parameters.AddWithValue("@Name", name);
            cmd.ExecuteNonQuery();
            cmd = new OleDbCommand("INSERT INTO [Setting] ([Name], [Value]) VALUES (?, ?)", Connection);
            cmd.Parameters.AddWithValue("@Name", name);
            cmd.Parameters.AddWithValue("@Value", value);
            cmd.ExecuteNonQuery();
            CloseIfOpened(opened);
        }

        /// <summary>
        /// Whole days since the recorded last backup (Setting AutoBackupToday); no record counts
        /// from 1 Jan 2017, as DisplayInfo does for LastBackup.
        /// </summary>
        static int DaysSinceBackup()
        {
            DateTime last;
            if (!DateTime.TryParseExact(ReadSetting(BackupDateSetting), SettingDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out last))
                last = new DateTime(2017, 1, 1);
            return (DateTime.Today - last.Date).Days;
        }

        /// <summary>
        /// 0 when no backup is due (fewer than BackupDays days since the last one). When one is
        /// due: -1 with automatic backups on, otherwise the number of days since the last one.
        /// </summary>
        public static int CheckBackupStatus()
        {
            int days = DaysSinceBackup();
            if (days < Utils.DisplayData.BackupDays)
                return 0;
            return Utils.DisplayData.BackupAuto ? -1 : days;
        }

        /// <summary>
        /// Copies the data file into the Backup folder beside the program.
        /// </summary>
        public static bool CreateBackup(BackupKind kind, bool record)
        {
            return CreateBackupInPath(kind, "Backup", record);
        }

        /// <summary>
        /// Copies the data file into the folder (relative to the program's folder unless rooted)
        /// as DatabaseName_kind_yyyyMMdd_HHmmss.sqlite. With record set, today becomes the last
        /// backup date. Returns false when the copy fails.
        /// </summary>
        public static bool CreateBackupInPath(BackupKind kind, string folder, bool record)
        {
            try
            {
                string path = Path.IsPathRooted(folder) ? folder : Path.Combine(AppSettings.AppDirectory, folder);
                Directory.CreateDirectory(path);
                string file = Path.Combine(path, AppSettings.DatabaseName + "_" + ((int)kind).ToString() + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture) + ".sqlite");
                File.Copy(DatabaseFile, file, true);
                if (record)
                    WriteSetting(BackupDateSetting, DateTime.Today.ToString(SettingDateFormat, CultureInfo.InvariantCulture));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// On exit: with automatic backups on, takes the day's backup if none was taken today.
        /// False only when that backup failed.
        /// </summary>
        public static bool RunAutoBackup()
        {
            if (!Utils.DisplayData.BackupAuto || DaysSinceBackup() == 0)
                return true;
            return CreateBackup(BackupKind.Automatic, true);
        }

        /// <summary>
        /// On exit: with web backups on and BackupWebDays passed since the last one, sends the
        /// data file by FTP (type 0) or mail. False only when that send failed.
        /// </summary>
        public static bool RunWebAutoBackup()
        {
            DisplayInfo data = Utils.DisplayData;
            if (!data.BackupWebAuto || (DateTime.Today - data.LastBackupWeb.Date).Days < data.BackupWebDays)
                return true;
            WebBackupLoadingForm form = data.BackupWebType == 0
                ? new WebBackupLoadingForm(data.BackupWebFtpServer, data.BackupWebFtpUser, data.BackupWebFtpPass, false)
                : new WebBackupLoadingForm(data.BackupWebMailServer, data.BackupWebPort, data.BackupWebSsl, data.BackupWebMailUser, data.BackupWebMailPass, data.BackupWebMailSender, data.BackupWebMailReceiver, false);
            if (form.ShowDialog() != DialogResult.OK)
                return false;
            data.LastBackupWeb = DateTime.Today;
            return true;
        }

        #endregion
    }
}
