/*
 * Runs versioned schema upgrades on an OLE DB database and also holds a few helpers that read
 * subject records or build SQL text. RunStartupChecks reads the stored version once and, when it
 * is older than each of two thresholds, runs the matching upgrade in turn. Each upgrade backs up,
 * opens the shared Connection, runs schema commands and inserts seed rows numbered upward from a
 * scalar query, then closes the connection in a finally block. UpgradeDatabase follows a separate
 * path. It compares a version read by query and probes with a second query; when the probe throws,
 * it backs up, runs a command, copies form-access rows matched against UserAccess.AccessForms, and
 * runs a last command. The reading helpers open and close the same Connection themselves, so none
 * of them can count on it staying open after another call.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using SubjectData;
using AccessRights;

namespace Legacy.AccessMaintenance
{
    /// <summary>
    /// Holds only static members. The unqualified Connection used throughout is the one OLE DB
    /// connection that ValdaLor.Code.Utils.OpenConnection opens and these methods close, and every
    /// OleDbCommand here is bound to it.
    /// </summary>
    class SchemaUpgrader: Persistence.DatabaseHelper
    {
        #region Class variables
        public static void Initialize() { }
        #endregion
        #region Clas Functions

        /// <summary>
        /// Holds one row from the query in CopyFormAccessRows while the reader is still open. Only
        /// MenuId, OrderNo and FormName are set there; SortOrder keeps its default of 0.
        /// </summary>
        private class FormRow
        {
            public int MenuId, OrderNo, SortOrder;
            public string FormName;
        }

        /// <summary>
        /// Both checks are plain ifs rather than else-ifs, so one call can run both upgrades in
        /// order. If the first upgrade throws, the exception leaves this method and the second is
        /// never reached.
        /// </summary>
        public static void RunStartupChecks()
        {
            // This is read only once. The second check compares this same value, not anything the
            // first upgrade may have written, so a database older than both thresholds gets both
            // upgrades in this single call.
            string version = Persistence.DatabaseHelper.GetStoredVersion();
            if (Persistence.DatabaseHelper.IsVersionOlder(version, Strings.StringTable.DecodeString(-423195050 ^ -423160242)))
            {
                // This runs its own backup, opens and closes the connection, and passes any
                // exception on. A failure here stops the second upgrade from being tried.
                ApplyFirstVersionUpgrade();
            }

            // This runs only after the first upgrade has returned normally or was skipped. It has
            // its own backup and open/close cycle, so it does not depend on the connection state
            // the first one left.
            if (Persistence.DatabaseHelper.IsVersionOlder(version, Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725097750)))
            {
                ApplySecondVersionUpgrade();
            }
        }

        /// <summary>
        /// The connection is opened here and closed only after UpgradeAccessTables returns. There
        /// is no try/finally, so an exception from the upgrade reaches the caller with the
        /// connection still open.
        /// </summary>
        public static void UpgradeDatabase()
        {
             // This must come first because UpgradeAccessTables builds its commands on Connection
             // and expects it to be open already.
             ValdaLor.Code.Utils.OpenConnection();

             UpgradeAccessTables();
             Connection.Close();
        }

        private static void UpgradeAccessTables()
        {
            // This is the fallback version used when the query below fails. If ExecuteScalar
            // throws, or returns null so that ToString throws, the catch leaves this table string
            // in place and the comparison below works on it.
            string Value = Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045771562);
            OleDbCommand cmd = new OleDbCommand(Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972746831), Connection);
            try
            {
                // A DBNull result turns into an empty string here rather than throwing. That empty
                // value, not the fallback, is what gets compared.
                Value = cmd.ExecuteScalar().ToString();
            }
            catch
            {
            }
            // A stored value that is not older than the threshold ends the method with nothing
            // changed. No backup is taken and the probe query never runs.
            if (!Persistence.DatabaseHelper.IsVersionOlder(Value, Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995527476)))
            {
                return;
            }
            // The probe treats any exception as "missing". A syntax, permission or connection
            // failure sets the flag just as an absent object would, and each of them leads to the
            // backup and the commands below.
            bool missing = false;
            cmd = new OleDbCommand(Strings.StringTable.DecodeString(-356551283 ^ -356586163), Connection);
            try
            {
                cmd.ExecuteScalar();
            }
            catch
            {
                missing = true;
            }
            if (missing)
            {
                // The backup is taken before the first change. The kind is cast from 10 and the
                // flag passed is false, which differs from the true that both version upgrades
                // pass to CreateBackupInPath.
                Persistence.DatabaseHelper.CreateBackup((Persistence.DatabaseHelper.BackupKind)(10), false);
                Persistence.DatabaseHelper.ExecuteCommand(Strings.StringTable.DecodeString(-423195050 ^ -423159970));
                // This runs between the two commands, so its inserts see whatever state the first
                // command leaves and all finish before the second command runs. An exception here
                // leaves the first command applied and skips the second.
                CopyFormAccessRows();
                Persistence.DatabaseHelper.ExecuteCommand(Strings.StringTable.DecodeString(-579774131 ^ -579812623));
            }
        }

        /// <summary>
        /// Reads every source row into a list first and closes the reader. Only then does it run
        /// the inserts through ExecuteCommand, so no data reader is still open on Connection while
        /// the other commands execute.
        /// </summary>
        private static void CopyFormAccessRows()
        {
            List<FormRow> rows = new List<FormRow>();
            OleDbCommand cmd = new OleDbCommand(Strings.StringTable.DecodeString(unchecked(58573088 + 1872746633) ^ 1931215427), Connection);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // int.Parse throws FormatException when a field is DBNull, because that turns into
                // an empty string, or when it holds non-numeric text. Such a row stops the copy
                // after the reader was opened, and the reader is not closed.
                rows.Add(new FormRow
                {
                    MenuId = int.Parse(reader[Strings.StringTable.DecodeString(-1158572094 ^ -1158673536)].ToString()),
                    OrderNo = int.Parse(reader[Strings.StringTable.DecodeString(262291357 ^ 262309607)].ToString()),
                    FormName = reader[Strings.StringTable.DecodeString(~-637625197 ^ 637599546)].ToString()
                }
                );
            }
            reader.Close();
            // This counter is the sequence value written with each inserted row, and it only grows
            // for rows whose form name resolves. For source rows A, B and C where only B has no
            // match, A gets 1 and C gets 2.
            int i = 0;
            foreach (var item in rows)
            {
                // Rows that map to -1 are skipped silently. This happens when FindValue has no
                // branch for the name, or when the mapped name has no entry in AccessForms.
                int indx = FindValue(item.FormName);
                if (indx >= 0)
                {
                    AccessForm frm = UserAccess.AccessForms[indx];
                    i++;
                    // The five values are placed into the SQL text by string.Format, not passed as
                    // parameters. frm.Tag is formatted through its ToString, and the last value is
                    // always the constant 1.
                    Persistence.DatabaseHelper.ExecuteCommand(string.Format(Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106518802), new object[]{ i, item.OrderNo, frm.Id, frm.Tag, 1
                    }
                    ));
                }
            }
        }
        /// <summary>
        /// Translates a form name from the source table into the name looked up in
        /// UserAccess.AccessForms. Comparisons use string ==, which is ordinal and case-sensitive,
        /// and run top to bottom, so the first equal branch decides. A null form matches none of
        /// the branches and returns -1.
        /// </summary>
        private static int FindValue(string form)
        {
            // Each branch pairs one source name with one target name and returns the index
            // FindAccessFormIndex finds for it. That index can itself be -1 when AccessForms has
            // no entry with that target name.
            if (form == Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400010245))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044459482));
            }
            if (form == Strings.StringTable.DecodeString(1229722085 ^ 1229818943))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499347181));
            }
            if (form == Strings.StringTable.DecodeString(~422466134 ^ -422563763))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(1111396599 ^ 1111437553));
            }
            if (form == Strings.StringTable.DecodeString(-1881702989 ^ -1881743267))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842934017));
            }
            if (form == Strings.StringTable.DecodeString(1145250158 ^ 1145224342))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(1914569522 ^ 1914675982));
            }
            if (form == Strings.StringTable.DecodeString(-261490813 ^ -261592703))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(1288174194 - -1076671219) ^ -1930097345));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(146843819 + -728684587) ^ -581939572))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-441597961 ^ -441704573));
            }
            if (form == Strings.StringTable.DecodeString(~-1282548979 ^ 1282652900))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1016157032 ^ -1016132594));
            }
            if (form == Strings.StringTable.DecodeString(-1914266493 ^ -1914240349))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-777286612 ^ -777376620));
            }
            if (form == Strings.StringTable.DecodeString(473641298 << 5 ^ -2023246742))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41861398));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(585738238 - -902280689) ^ 1487979483))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-441597961 ^ -441704701));
            }
            if (form == Strings.StringTable.DecodeString(-590824335 ^ -392376689 ^ 878046400))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731324278));
            }
            if (form == Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896237868))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-583195304 ^ -583236504));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972601959))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1914266493 ^ -1914225201));
            }
            if (form == Strings.StringTable.DecodeString(1938386198 ^ 1938355018))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(-994267515 + -1483941098) ^ 1816668405));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937666800))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-261490813 ^ -261597679));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(1492175623 + -1634997742) ^ -142791831))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-2063578126 ^ -1732068669 ^ 499339403));
            }
            if (form == Strings.StringTable.DecodeString(1889313092 ^ 1889353534))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(173215339 ^ 173191051));
            }
            if (form == Strings.StringTable.DecodeString(-526662689 ^ -526754469))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(1596598874 ^ 1596688466));
            }
            if (form == Strings.StringTable.DecodeString(-341752350 ^ -341779604))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896184238));
            }
            if (form == Strings.StringTable.DecodeString(-1158572094 ^ -1158674086))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-160561836 ^ -160454816));
            }
            if (form == Strings.StringTable.DecodeString(1434207715 ^ 1434311489))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269883929));
            }
            if (form == Strings.StringTable.DecodeString(593800358 ^ 593834506))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1158572094 ^ -1158662724));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118451125))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1094386370 ^ -1094361190));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(110300923 - -662660890) ^ 773056725))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(1897361388 ^ 1897319718));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(2136631616 + -969479547) ^ 1167117583))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(579874084 ^ 579964894));
            }
            if (form == Strings.StringTable.DecodeString(-1016612450 ^ -1016715446))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(262291357 ^ 262380727));
            }
            if (form == Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946771400))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(-2014044926 - -1100866322) ^ -913071266));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731319438))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-579774131 ^ -579798491));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(-839252993 + 350686745) ^ -488600342))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965286490));
            }
            if (form == Strings.StringTable.DecodeString(337340639 >> 5 ^ 10569146))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(76456819 >> 5 ^ 2479799));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423692451))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(977485017 - 871004001) ^ 106522292));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(-938734202 + 1162224) ^ -937666970))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-261490813 ^ -261598095));
            }
            if (form == Strings.StringTable.DecodeString(-332239393 << 6 ^ 211478746))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-949906021 ^ -949997177));
            }
            if (form == Strings.StringTable.DecodeString(1229722085 ^ 1229819585))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269884425));
            }
            if (form == Strings.StringTable.DecodeString(593800358 ^ 593834888))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-962317642 ^ -962226492));
            }
            if (form == Strings.StringTable.DecodeString(unchecked(1358607290 + 1891933152) ^ -1044459358))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(1579497810 ^ 1579457996));
            }
            if (form == Strings.StringTable.DecodeString(262291357 ^ 262381785))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1131156318 ^ -1131263892));
            }
            if (form == Strings.StringTable.DecodeString(-659741945 ^ -659768247))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267138808));
            }
            if (form == Strings.StringTable.DecodeString(-949906021 ^ -950007101))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-356551283 ^ -356593533));
            }
            if (form == Strings.StringTable.DecodeString(466087154 << 5 ^ 2029781282))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(337340639 >> 5 ^ 10583668));
            }
            if (form == Strings.StringTable.DecodeString(~-1282548979 ^ 1282653086))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1121858985 ^ -1121947875));
            }
            if (form == Strings.StringTable.DecodeString(-901723481 ^ -1102574671 ^ 1946771040))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-868877993 ^ -868983759));
            }
            if (form == Strings.StringTable.DecodeString(-551701637 ^ -789569175 ^ 267128210))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(-1094386370 ^ -1094363070));
            }
            if (form == Strings.StringTable.DecodeString(~-1828856363 ^ 1828961696))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(335220256 >> 3 ^ 41862222));
            }
            if (form == Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073096441))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547435746));
            }
            if (form == Strings.StringTable.DecodeString(791183004 ^ 791273730))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400000123));
            }
            if (form == Strings.StringTable.DecodeString(-1016612450 ^ -1016715722))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731325358));
            }
            if (form == Strings.StringTable.DecodeString(878511540 ^ 878483974))
            {
                return FindAccessFormIndex(Strings.StringTable.DecodeString(unchecked(-(-1547328372)) ^ 1547435676));
            }
            // Names with no branch above land here. CopyFormAccessRows then skips the row without
            // using up a sequence number.
            return -1;
        }

        /// <summary>
        /// Array.FindIndex returns the first index whose Name equals frm exactly, or -1 when none
        /// does. It throws ArgumentNullException if AccessForms is null, and a null element in the
        /// array would throw inside the lambda.
        /// </summary>
        private static int FindAccessFormIndex(string frm)
        {
            return Array.FindIndex(UserAccess.AccessForms, f => f.Name == frm);
        }
       
        /// <summary>
        /// First version upgrade. It backs up, opens the connection, applies three schema commands,
        /// then inserts seed rows. Any exception ends the upgrade after whatever commands already
        /// ran and is passed on to the caller; nothing is rolled back. The finally block still
        /// closes the connection.
        /// </summary>
        private static void ApplyFirstVersionUpgrade()
        {
            try
            {
                // The backup runs before OpenConnection, so a failing backup throws before any
                // command touches the database. The finally block then calls Close on a connection
                // that was never opened, which OleDbConnection accepts without error.
                Persistence.DatabaseHelper.CreateBackupInPath((Persistence.DatabaseHelper.BackupKind)(10), Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088636489), true);
                ValdaLor.Code.Utils.OpenConnection();
                Persistence.DatabaseHelper.ExecuteCommand(Strings.StringTable.DecodeString(~1174663199 ^ -1174558220));
                Persistence.DatabaseHelper.ExecuteCommand(Strings.StringTable.DecodeString(1938386198 ^ 1938344856));
                Persistence.DatabaseHelper.ExecuteCommand(Strings.StringTable.DecodeString(1579497810 ^ 1579458160));

                // The seed rows are inserted only after all three schema commands have succeeded.
                // They use the connection that is still open here.
                InsertFirstVersionRows();
            }
            finally
            {
                // Close runs whether the commands succeeded or threw. That is why RunStartupChecks
                // can call the second upgrade, which opens the connection again for itself.
                Connection.Close();
            }
        }
        /// <summary>
        /// Finds the first id with a scalar query, then inserts five rows with consecutive ids. If
        /// the query throws, returns null or DBNull, or returns a value that is not a boxed int,
        /// the cast fails, the catch swallows it, and numbering starts at 1.
        /// </summary>
        private static void InsertFirstVersionRows()
        {
            OleDbCommand cmd = new OleDbCommand(Strings.StringTable.DecodeString(-192258647 ^ -192152893), Connection);
            int uid = 1;
            try
            {
                // For example, a scalar of 41 gives 42, so the five rows below get 42 through 46.
                // A boxed long or decimal would fail this cast even when it holds a small number.
                uid = (int)cmd.ExecuteScalar() + 1;
            }
            catch
            {
            }
            // This one template is reused for all five rows, and each call fills it with seven
            // values. The bool arguments are formatted by string.Format as True and False inside
            // the SQL text.
            string query = Strings.StringTable.DecodeString(1609719594 ^ 1609824492);
            // uid++ passes the current value and then increments it, so each following row gets
            // the next number. The three table strings and the three boolean flags sit in fixed
            // positions in every call.
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, new object[]{ uid++, Strings.StringTable.DecodeString(-515668498 ^ -515756978), Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1399996949), false, Strings.StringTable.DecodeString(1579497810 ^ 1579498978), false, true
            }
            ));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, new object[]{ uid++, Strings.StringTable.DecodeString(unchecked(2062025080 - -809349347) ^ -1423697011), Strings.StringTable.DecodeString(unchecked(317989594 + -1406599977) ^ -1088637327), false, Strings.StringTable.DecodeString(1157187321 ^ 1157186121), false, true
            }
            ));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, new object[]{ uid++, Strings.StringTable.DecodeString(-399512616 ^ -399621666), Strings.StringTable.DecodeString(-962317642 ^ -962225290), false, Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451235211), false, true
            }
            ));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, new object[]{ uid++, Strings.StringTable.DecodeString(-921886733 ^ 138276125 ^ -1053730602), Strings.StringTable.DecodeString(1933115974 << 2 ^ -857366312), false, Strings.StringTable.DecodeString(unchecked(682772262 - -1880977524) ^ -1731218646), false, true
            }
            ));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, new object[]{ uid++, Strings.StringTable.DecodeString(-868877993 ^ -868986051), Strings.StringTable.DecodeString(1111396599 ^ 1111439671), false, Strings.StringTable.DecodeString(560960591 << 4 ^ 385433664), false, true
            }
            ));
        }

        /// <summary>
        /// Second version upgrade. It follows the same pattern as the first: backup, open, one
        /// schema command, seed rows. Errors are passed on to the caller and the connection is
        /// always closed.
        /// </summary>
        private static void ApplySecondVersionUpgrade()
        {
            try
            {
                // This has the same order as the first upgrade: the backup comes before the open,
                // and a failing backup throws without running any command. The finally block
                // closes the connection either way.
                Persistence.DatabaseHelper.CreateBackupInPath((Persistence.DatabaseHelper.BackupKind)(10), Strings.StringTable.DecodeString(unchecked(-891517596 + 1937254322) ^ 1045759876), true);
                ValdaLor.Code.Utils.OpenConnection();
                Persistence.DatabaseHelper.ExecuteCommand(Strings.StringTable.DecodeString(-1213667299 ^ -1213644099));
                // Runs only after the single schema command has succeeded. Any failure among the
                // inserts leaves the rows already added in place, with nothing rolled back.
                InsertSecondVersionRows();
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Numbers its rows the same way as InsertFirstVersionRows, starting one past the scalar,
        /// or at 1 when the cast or query fails. It then inserts twelve rows with three template
        /// values each.
        /// </summary>
        private static void InsertSecondVersionRows()
        {
            OleDbCommand cmd = new OleDbCommand(Strings.StringTable.DecodeString(-489308932 ^ -489416730), Connection);
            int uid = 1;
            try
            {
                // An empty table typically makes the scalar null or DBNull. The cast then throws,
                // the catch keeps uid at 1, and the twelve rows get ids 1 through 12.
                uid = (int)cmd.ExecuteScalar() + 1;
            }
            catch
            {
            }
            string query = Strings.StringTable.DecodeString(1933115974 << 2 ^ -857365906);
            // Each call passes uid++ plus two table strings. The ids therefore run consecutively
            // across the twelve inserts, in the order they appear here.
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(1938386198 ^ 1938342352), Strings.StringTable.DecodeString(-949906021 ^ -949995159)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(~-637625197 ^ 637587052), Strings.StringTable.DecodeString(579874084 ^ 579961302)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(-399512616 ^ -399620364), Strings.StringTable.DecodeString(137152807 ^ 137192917)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(-1866401310 ^ -1866378104), Strings.StringTable.DecodeString(unchecked(1387273218 + -1884171754) ^ -497007894)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(-962317642 ^ -962224354), Strings.StringTable.DecodeString(1933115974 << 2 ^ -857365014)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(1938386198 ^ 1938342090), Strings.StringTable.DecodeString(1009080496 >> 6 ^ 15808912)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400408816), Strings.StringTable.DecodeString(-1716330617 ^ -1716292747)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725092096), Strings.StringTable.DecodeString(1874250152 >> 4 ^ 117096552)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(-1881702989 ^ -1881746493), Strings.StringTable.DecodeString(unchecked(699668087 + -581247348) ^ 118446577)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(1933115974 << 2 ^ -857364562), Strings.StringTable.DecodeString(-261490813 ^ -261596303)));
            Persistence.DatabaseHelper.ExecuteCommand(string.Format(query, uid++, Strings.StringTable.DecodeString(-423195050 ^ -423157590), Strings.StringTable.DecodeString(~-637625197 ^ 637587358)));
            Persistence.DatabaseHelper.ExecuteCommand(unchecked(string.Format(query, uid++, Strings.StringTable.DecodeString(1288174194 - -1076671219 ^ -1930100131), Strings.StringTable.DecodeString(682772262 - -1880977524 ^ -1731323032))));
        }
        #endregion
        #region "Global functions"


        /// <summary>
        /// Thin wrapper over PermissionChecks.CanView for the given access value.
        /// </summary>
        public static bool CanView(int accessValue)
        {
            return AccessRights.PermissionChecks.CanView(accessValue);
        }

        /// <summary>
        /// Thin wrapper over PermissionChecks.CanEdit for the given access value.
        /// </summary>
        public static bool CanEdit(int accessValue)
        {
            return AccessRights.PermissionChecks.CanEdit(accessValue);
        }

        /// <summary>
        /// Builds SubjectRecord objects from a query. The base query text is always used, and a
        /// positive PayfileID adds a StringTable clause with the id appended, while zero or a
        /// negative id leaves the base query unchanged. There is no try/finally, so an exception
        /// while reading leaves the reader and connection open.
        /// </summary>
        public static List<SubjectRecord> LoadSubItems(int PayfileID)
        {
            string sQuery;
            sQuery = "";

            if (PayfileID>0 )
            {
                // The id is an int, so concatenating it into the SQL text can only add digits.
                // Something like 57 is simply appended after the clause text.
                sQuery = Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725091920) + PayfileID;
            }

            List<SubjectRecord> PayfileSubs = new List<SubjectRecord>();
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(Strings.StringTable.DecodeString(unchecked(-(1965180882)) ^ -1965287500) + sQuery, Connection);


            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // LabelText gets one of two fixed table strings based on two column tests, and the
                // first test wins when both hold. When neither holds, the label stays empty.
                string PrintCode = "";
                if (reader[Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995533456)].ToString() == Strings.StringTable.DecodeString(-1284915298 << 1 ^ 1725091344))
                {
                    PrintCode = Strings.StringTable.DecodeString(965402119 ^ 965439283);
                }
                
                else if (reader[Strings.StringTable.DecodeString(262291357 ^ 262377099)].ToString() == Strings.StringTable.DecodeString(1459599135 ^ 1839768729 ^ 995533510) )
                {
                    PrintCode = Strings.StringTable.DecodeString(132748262 ^ 132653740);

                }


                // The (int) cast throws InvalidCastException when the id column holds DBNull or a
                // non-int value. Three of the text fields are trimmed, but TagText keeps its
                // surrounding spaces.
                SubjectRecord PayfileSub = new SubjectRecord
                {
                    SubID = (int)reader[Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269879575)],
                    NoteText = reader[Strings.StringTable.DecodeString(1453859353 ^ 1453953907)].ToString().Trim(),
                    SubName = reader[Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896249358)].ToString().Trim(),
                    RemarkText = reader[Strings.StringTable.DecodeString(unchecked(-(-1972509237)) ^ 1972611935)].ToString().Trim(),
                    TagText = reader[Strings.StringTable.DecodeString(-1914266493 ^ -1914229495)].ToString(),
                    LabelText = PrintCode
                };


                PayfileSubs.Add(PayfileSub);
            }

            reader.Close();
            Connection.Close();
            return PayfileSubs;
        }

        /// <summary>
        /// Returns a sort clause that starts with a fixed prefix and always has a primary field,
        /// taken from filter.Sort1 or, when that is null, from defaultField with defaultAscending.
        /// A null filter throws NullReferenceException on its first access. Field names are
        /// appended as given, with no quoting.
        /// </summary>
        public static string BuildSortClause(string defaultField, bool defaultAscending, ValdaLor.Entities.SearchFilter filter)
        {

            string sortQuery = Strings.StringTable.DecodeString(-1016157032 ^ -1016128194);
            string fld = filter.Sort1 == null ? defaultField : filter.Sort1;
            // The direction follows the same choice as the field. When Sort1 is null, SortAsc1 is
            // ignored and defaultAscending decides.
            bool asc = filter.Sort1 == null ? defaultAscending : filter.SortAsc1;
            sortQuery += fld + (asc ? Strings.StringTable.DecodeString(352834307 ^ 352740047) : Strings.StringTable.DecodeString(-272044897 ^ -2061177773 ^ 1793962354));
            // A second key is added only when Sort1 is set, Sort2 is set, and the two differ. For
            // example, Sort1 = "A" with Sort2 = "A" gives a single key, and Sort1 = null with
            // Sort2 = "B" uses only the default field.
            if (filter.Sort1 != null && filter.Sort1 != filter.Sort2)
            {
                sortQuery += filter.Sort2 == null ? "" : Strings.StringTable.DecodeString(1792294601 >> 1 ^ 896249532) + filter.Sort2 + (filter.SortAsc2 ? Strings.StringTable.DecodeString(-1406327102 ^ -1781117245 ^ 972741069) : Strings.StringTable.DecodeString(-1570727199 ^ -1570690209));

            }
            return sortQuery;
        }

        /// <summary>
        /// Loads id and display-name pairs as SubjectRecord objects through the two-argument
        /// constructor. It opens the shared connection at the start and closes it after the reader
        /// is closed.
        /// </summary>
        public static List<SubjectRecord> LoadContactItems()
        {
            List<SubjectRecord> PayfileSubs = new List<SubjectRecord>();
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(Strings.StringTable.DecodeString(1609719594 ^ 1609821898), Connection);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                string disName = reader[Strings.StringTable.DecodeString(84961653 ^ 85055519) ].ToString();
                // The extra part is added only when DisplayData.ShowMobile is exactly 2 and the
                // tested column is not empty. DBNull turns into an empty string, so a null there
                // also leaves the name unchanged.
                if (ValdaLor.Code.Utils.DisplayData.ShowMobile == 2 && reader[Strings.StringTable.DecodeString(~-1828856363 ^ 1828950944)].ToString() != "" )
                {
                    // The display name becomes the first column's text, then a fixed separator,
                    // then another column's value. Any other ShowMobile value keeps only the first
                    // column's text.
                    disName = disName + Strings.StringTable.DecodeString(-1570727199 ^ -1570640887) + reader[Strings.StringTable.DecodeString(1434207715 ^ 1434317929)].ToString();
                }
                // The id column is unboxed with a direct (int) cast. A DBNull or a non-int value
                // there throws and stops the whole load with the reader still open.
                PayfileSubs.Add(new SubjectRecord((int)reader[Strings.StringTable.DecodeString(791183004 ^ 791269322)], disName));
            }

            reader.Close();
            Connection.Close();

            return PayfileSubs;
        }

        /// <summary>
        /// Builds one script string without touching the database. It starts with a leading
        /// fragment, then adds eleven BuildTablePart sections, each pairing a name with a value and
        /// each followed by a fixed fragment, in the order written.
        /// </summary>
        public static string BuildSchemaScript()
        {
            return unchecked(Strings.StringTable.DecodeString(95996887 ^ -978285244 ^ -1073089127) +
                BuildTablePart(Strings.StringTable.DecodeString(-341752350 ^ -341705624), Strings.StringTable.DecodeString(-891517596 + 1937254322 ^ 1045765690)) + Strings.StringTable.DecodeString(1596598874 ^ 1596692844) +
                BuildTablePart(Strings.StringTable.DecodeString(1889313092 ^ 1889397390), Strings.StringTable.DecodeString(262291357 ^ 262376653)) + Strings.StringTable.DecodeString(1124414456 ^ 1124368590) +
                BuildTablePart(Strings.StringTable.DecodeString(-1131156318 ^ -1131241192), Strings.StringTable.DecodeString(541631300 ^ 541659176)) + Strings.StringTable.DecodeString(-994267515 + -1483941098 ^ 1816672941) +
                BuildTablePart(Strings.StringTable.DecodeString(-(-403850366) ^ 403901006), Strings.StringTable.DecodeString(-489308932 ^ -489418886)) + Strings.StringTable.DecodeString(581421361 ^ 1910435273 ^ 1400412110) +
                BuildTablePart(Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451318457), Strings.StringTable.DecodeString(791183004 ^ 791268646)) + Strings.StringTable.DecodeString(-1294557033 ^ -1294527583) +
                BuildTablePart(Strings.StringTable.DecodeString(585738238 - -902280689 ^ 1487932927), Strings.StringTable.DecodeString(-(-403850366) ^ 403961752)) + Strings.StringTable.DecodeString(732496814 ^ 1577874985 ^ 1973733041) +
                BuildTablePart(Strings.StringTable.DecodeString(682772262 - -1880977524 ^ -1731269742), Strings.StringTable.DecodeString(-423195050 ^ -423151036)) + Strings.StringTable.DecodeString(518325835 ^ -1933334378 ^ -1842930197) +
                BuildTablePart(Strings.StringTable.DecodeString(13206268 + 1402590479 ^ 1415709739), Strings.StringTable.DecodeString(169608767 ^ 169718303)) + Strings.StringTable.DecodeString(-1716330617 ^ -1716294479) +
                BuildTablePart(Strings.StringTable.DecodeString(-1690723218 ^ -1690779442), Strings.StringTable.DecodeString(2136631616 + -969479547 ^ 1167124477)) + Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528676854) +
                BuildTablePart(Strings.StringTable.DecodeString(-(-403850366) ^ 403904858), Strings.StringTable.DecodeString(593800358 ^ 593828084)) + Strings.StringTable.DecodeString(169608767 ^ 169719049) +
                BuildTablePart(Strings.StringTable.DecodeString(1290300243 ^ -443054186 ^ -1451313323), Strings.StringTable.DecodeString(58573088 + 1872746633 ^ 1931226589)) + Strings.StringTable.DecodeString(727012082 + 441164427 ^ 1168196091));
        }

        /// <summary>
        /// Fills a fixed text pattern around one name and one value. The name is placed nine times,
        /// six before the value and three after it, and both are inserted unescaped, so any quote
        /// or delimiter they contain passes straight into the result.
        /// </summary>
        private static string BuildTablePart(string name, string value)
        {
            return unchecked(Strings.StringTable.DecodeString(1229722085 ^ 1229825351) + name + Strings.StringTable.DecodeString(352834307 ^ 352741367) + name + Strings.StringTable.DecodeString(473641298 << 5 ^ -2023252108) + name + Strings.StringTable.DecodeString(-1881702989 ^ -1881749441) + name + Strings.StringTable.DecodeString(682772262 - -1880977524 ^ -1731329474) + name + Strings.StringTable.DecodeString(58573088 + 1872746633 ^ 1931226149) + name + Strings.StringTable.DecodeString(-489308932 ^ -489420126) + value + Strings.StringTable.DecodeString(-539979906 >> 1 ^ -269881057) + name + Strings.StringTable.DecodeString(-2005005037 << 6 ^ 528675450) + name + Strings.StringTable.DecodeString(-(-1547328372) ^ 1547430924) + name + Strings.StringTable.DecodeString(1387273218 + -1884171754 ^ -497002068));
        }

        #endregion

    }
}
