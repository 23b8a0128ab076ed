/*
 * Asset screens built on ListViewForm: an entry form that inserts, edits and deletes sj_Assets
 * rows, three forms that record an exit, allocate an asset or undo allocations, and four reports.
 * Each LoadRows clears the list and refills it through ReadAssets, whose condition callback adds
 * OleDb parameters in the same order as its ? marks. An asset's state lives in nullable columns:
 * out_date set means it has left, and dep_id set means it is allocated. Recording an exit clears
 * dep_id and status. Every change is followed by a LoadRows from the database.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using PersianCalendarUtils;
using Persistence;
using ValdaLor;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Assets
{
    /// <summary>
    /// The asset lists and reports: rows of sj_Assets by number, with the department
    /// (pr_Departments) and the position (sj_Assets_Status) they are allocated to.
    /// </summary>
    public class AssetListViewForm : ListViewForm
    {
        /// <summary>
        /// An asset offered in a drop-down: its number and description.
        /// </summary>
        protected class AssetChoice
        {
            /// <summary>
            /// sj_Assets.id of the asset; RecordExit and Allocate hand it to UpdateAsset.
            /// </summary>
            public int Id;
            public string Text;

            /// <summary>
            /// The combo box shows each item through ToString, so Text is what the user sees and
            /// picks.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        protected AssetListViewForm(string text, params string[] columns)
            : base(text, columns)
        {
        }

        /// <summary>
        /// Reads the assets that meet condition (" AND …", its values added to the command as it
        /// is built) and hands each row to row.
        /// </summary>
        protected void ReadAssets(Func<OleDbCommand, string> condition, Action<OleDbDataReader> row)
        {
            // The flag from OpenIfClosed is handed back to CloseIfOpened after the reader is
            // closed, pairing the two calls.
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("", DatabaseHelper.Connection);
            // condition(command) runs while the text is built, so any parameters it adds are on
            // the command before ExecuteReader. OleDb binds parameters by position, not by name.
            // WHERE 1 = 1 lets every condition begin with " AND ". The LEFT JOINs keep assets with
            // no department or status; their dname and sname come back as DBNull, whose ToString
            // is empty.
            command.CommandText = "SELECT a.id, a.number, a.description, a.in_date, a.value, a.out_date, a.out_value, e.name AS dname, s.name AS sname FROM (sj_Assets AS a LEFT JOIN pr_Departments AS e ON e.id = a.dep_id) LEFT JOIN sj_Assets_Status AS s ON s.id = a.status WHERE 1 = 1" + condition(command) + " ORDER BY a.number";
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
                row(reader);
            reader.Close();
            DatabaseHelper.CloseIfOpened(opened);
        }

        /// <summary>
        /// " AND field = ?" with id as its value; nothing when id is 0.
        /// </summary>
        protected static string IdCondition(OleDbCommand command, string field, int id)
        {
            // 0 means no filter. For example, id 5 adds " AND a.id = ?" with 5 as the next
            // parameter.
            if (id == 0)
                return "";
            command.Parameters.AddWithValue("@" + field, id);
            return " AND " + field + " = ?";
        }

        protected void FillAssets(ToolStripComboBox box, string condition)
        {
            box.Items.Clear();
            // The lambda ignores the command, so this condition must contain no ? marks. Each item
            // keeps the asset's id and shows text such as "12 - Desk".
            ReadAssets(command => condition, reader => box.Items.Add(new AssetChoice { Id = (int)reader["id"], Text = reader["number"] + " - " + reader["description"] }));
        }

        /// <summary>
        /// The value typed in box, or null with a message when it is not a number ≥ 0.
        /// </summary>
        protected static double? ReadValue(ToolStripTextBox box)
        {
            double value;
            // The trimmed text goes through ToLatinDigits, and double.TryParse then follows the
            // current culture. Both unparsable text and a negative value are refused: "-5" fails,
            // while "0" passes.
            if (!double.TryParse(PersianDateConverter.ToLatinDigits(box.Text.Trim()), out value) || value < 0)
            {
                MessageBoxFa.Show("مبلغ باید عددی بزرگتر یا برابر صفر باشد.", "اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return null;
            }
            return value;
        }

        /// <summary>
        /// Sets the fields (the first is sj_Assets' id) of the asset.
        /// </summary>
        protected static void UpdateAsset(int id, params DBQueryField[] fields)
        {
            // The id field goes first, ahead of the given fields; Save builds its list with id
            // first in the same way.
            List<DBQueryField> list = new List<DBQueryField>();
            list.Add(new DBQueryField("id", id, DBDataType.Integer));
            list.AddRange(fields);
            DatabaseHelper.UpdateRecord(list, "sj_Assets");
        }
    }

    /// <summary>
    /// Selecting a row copies that asset into the boxes. Save updates the selected row, or inserts
    /// a new one when nothing is selected.
    /// </summary>
    public class AssetEntryListForm : AssetListViewForm
    {
        ToolStripTextBox number;
        ToolStripTextBox description;
        ToolStripTextBox value;
        ToolStripEasyDateTime date;

        public AssetEntryListForm()
            : base("ورود اموال", "شماره", "شرح", "تاریخ ورود", "مبلغ")
        {
            // The key that MainForm.OpenAssetEntryList looks for, so that a second click brings
            // this tab forward.
            Name = Strings.StringTable.DecodeString(unchecked(891197300 - -508908641) ^ 1400367487);
            number = AddTextBox("شماره", 60);
            description = AddTextBox("شرح", 150);
            value = AddTextBox("مبلغ", 90);
            date = AddDate("تاریخ", DateTime.Today);
            AddButton("ثبت", Save);
            AddButton("حذف", Delete);
            // Single selection keeps SelectedId, ShowSelected, Save and Delete working on exactly
            // one row.
            listView.MultiSelect = false;
            listView.SelectedIndexChanged += ShowSelected;
        }

        protected override void LoadRows()
        {
            ClearRows();
            // No condition is passed, so every asset is listed, including exited and allocated
            // ones.
            ReadAssets(command => "", reader => AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), Date(reader["in_date"]), Number(reader["value"])));
        }

        int SelectedId()
        {
            // 0 stands for no selection, which Save treats as a new asset and Delete as nothing to
            // do.
            return listView.SelectedItems.Count == 0 ? 0 : (int)listView.SelectedItems[0].Tag;
        }

        void ShowSelected(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared; the boxes then keep their text.
            if (listView.SelectedItems.Count == 0)
                return;
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT number, description, value, in_date FROM sj_Assets WHERE id = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@id", SelectedId());
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                number.Text = reader["number"].ToString();
                description.Text = reader["description"].ToString();
                value.Text = reader["value"].ToString();
                // in_date may be NULL, and the date box then receives null.
                date.Value = reader["in_date"] == DBNull.Value ? (DateTime?)null : (DateTime)reader["in_date"];
            }
            reader.Close();
            DatabaseHelper.CloseIfOpened(opened);
        }

        void Save(object sender, EventArgs e)
        {
            // Validation runs in order and stops at the first failure: integer number, unique
            // number, non-empty description, then an amount ≥ 0.
            int id = SelectedId();
            int assetNumber;
            if (!int.TryParse(PersianDateConverter.ToLatinDigits(number.Text.Trim()), out assetNumber))
            {
                MessageBoxFa.Show("شماره باید عدد صحیح باشد.", "ورود اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // The id is passed with the number so the row being edited can keep its own number; a
            // new asset passes 0.
            if (DatabaseHelper.RecordExists("sj_Assets", "number", assetNumber.ToString(), "id", id))
            {
                MessageBoxFa.Show("این شماره برای دارایی دیگری ثبت شده است.", "ورود اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (description.Text.Trim() == "")
            {
                MessageBoxFa.Show("شرح را وارد کنید.", "ورود اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            double? assetValue = ReadValue(value);
            if (!assetValue.HasValue)
                return;

            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField("id", id, DBDataType.Integer));
            fields.Add(new DBQueryField("number", assetNumber, DBDataType.Integer));
            fields.Add(new DBQueryField("description", description.Text, DBDataType.StringTrim));
            fields.Add(new DBQueryField("in_date", date.Value, DBDataType.String));
            fields.Add(new DBQueryField("value", assetValue.Value, DBDataType.String));
            // For a new asset the list still starts with id 0, the same shape NameId hands to
            // InsertWithNextId.
            if (id == 0)
                DatabaseHelper.InsertWithNextId(fields, "sj_Assets");
            else
                DatabaseHelper.UpdateRecord(fields, "sj_Assets");
            // Only the three text boxes are emptied; the date box keeps its value.
            number.Text = description.Text = value.Text = "";
            LoadRows();
        }

        void Delete(object sender, EventArgs e)
        {
            int id = SelectedId();
            // || short-circuits, so with nothing selected no question is asked.
            if (id == 0 || MessageBoxFa.Show("دارایی انتخاب شده حذف شود؟", "حذف دارایی", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("DELETE FROM sj_Assets WHERE id = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@id", id);
            // The row is deleted whatever its exit or allocation state.
            command.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
            LoadRows();
        }
    }

    /// <summary>
    /// Records an exit: pick an asset still present, a date and an amount.
    /// </summary>
    public class AssetExitListForm : AssetListViewForm
    {
        readonly int assetId;
        ToolStripComboBox asset;
        ToolStripEasyDateTime date;
        ToolStripTextBox value;

        /// <summary>
        /// id 0 lists every exited asset; any other id limits the list to that asset.
        /// </summary>
        public AssetExitListForm(int id)
            : base("خروج اموال", "شماره", "شرح", "تاریخ خروج", "مبلغ خروج")
        {
            assetId = id;
            asset = AddComboBox("دارایی", 150, false);
            date = AddDate("تاریخ", DateTime.Today);
            value = AddTextBox("مبلغ", 90);
            AddButton("ثبت خروج", RecordExit);
        }

        protected override void LoadRows()
        {
            ClearRows();
            // The list shows exited assets and the combo box only those without out_date, so an
            // asset moves from the box to the list once its exit is saved.
            ReadAssets(command => " AND a.out_date IS NOT NULL" + IdCondition(command, "a.id", assetId), reader => AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), Date(reader["out_date"]), Number(reader["out_value"])));
            FillAssets(asset, " AND a.out_date IS NULL");
        }

        void RecordExit(object sender, EventArgs e)
        {
            AssetChoice choice = asset.SelectedItem as AssetChoice;
            if (choice == null)
            {
                MessageBoxFa.Show("دارایی را انتخاب کنید.", "خروج اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            double? exitValue = ReadValue(value);
            if (!exitValue.HasValue)
                return;
            // Clearing dep_id and status as well takes an exited asset out of every list and
            // report that requires dep_id.
            UpdateAsset(choice.Id,
                new DBQueryField("out_date", date.Value, DBDataType.String),
                new DBQueryField("out_value", exitValue.Value, DBDataType.String),
                new DBQueryField("dep_id", null, DBDataType.Integer),
                new DBQueryField("status", null, DBDataType.Integer));
            value.Text = "";
            LoadRows();
        }
    }

    /// <summary>
    /// Allocates a present, unallocated asset to a department and an optional position, both chosen
    /// by name.
    /// </summary>
    public class AssetAllocListForm : AssetListViewForm
    {
        readonly int assetId;
        ToolStripComboBox asset;
        ToolStripComboBox department;
        ToolStripComboBox position;

        /// <summary>
        /// As in the exit form, id 0 lists every allocated asset.
        /// </summary>
        public AssetAllocListForm(int id)
            : base("تخصیص اموال", "شماره", "شرح", "بخش", "سمت")
        {
            assetId = id;
            asset = AddComboBox("دارایی", 150, false);
            department = AddComboBox("بخش", 120, true);
            position = AddComboBox("سمت", 120, true);
            AddButton("تخصیص", Allocate);
        }

        protected override void LoadRows()
        {
            ClearRows();
            ReadAssets(command => " AND a.dep_id IS NOT NULL" + IdCondition(command, "a.id", assetId), reader => AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), reader["dname"].ToString(), reader["sname"].ToString()));
            // Only assets with no out_date and no dep_id can be chosen; once allocated, an asset
            // leaves the box and appears in the list.
            FillAssets(asset, " AND a.out_date IS NULL AND a.dep_id IS NULL");
            FillNames(department, "pr_Departments");
            FillNames(position, "sj_Assets_Status");
        }

        static void FillNames(ToolStripComboBox box, string table)
        {
            box.Items.Clear();
            // Text is cleared along with the items, so a name typed before reloading does not
            // remain.
            box.Text = "";
            bool opened = DatabaseHelper.OpenIfClosed();
            // The table name is part of the SQL text because OleDb parameters hold only values;
            // the callers pass the two fixed table names.
            OleDbDataReader reader = new OleDbCommand("SELECT name FROM " + table + " ORDER BY name", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                box.Items.Add(reader["name"].ToString());
            reader.Close();
            DatabaseHelper.CloseIfOpened(opened);
        }

        /// <summary>
        /// The id of the row of table with this name, added when there is none; null for no name.
        /// </summary>
        static object NameId(string table, string name)
        {
            // Names are trimmed before both lookup and insert, so " Sales " and "Sales" resolve to
            // one row.
            name = name.Trim();
            if (name == "")
                return null;
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT id FROM " + table + " WHERE name = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@name", name);
            object id = command.ExecuteScalar();
            // ExecuteScalar returns null when no row matches; the new row's id, returned by
            // InsertWithNextId, is used instead.
            if (id == null)
                id = DatabaseHelper.InsertWithNextId(new List<DBQueryField> { new DBQueryField("id", 0, DBDataType.Integer), new DBQueryField("name", name, DBDataType.String) }, table);
            DatabaseHelper.CloseIfOpened(opened);
            return id;
        }

        void Allocate(object sender, EventArgs e)
        {
            AssetChoice choice = asset.SelectedItem as AssetChoice;
            if (choice == null)
            {
                MessageBoxFa.Show("دارایی را انتخاب کنید.", "تخصیص اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Only the department is required; an empty position makes NameId return null, so
            // status is stored as NULL.
            if (department.Text.Trim() == "")
            {
                MessageBoxFa.Show("بخش را وارد کنید.", "تخصیص اموال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Both NameId calls run before the update, so a new department or position is added to
            // its table first.
            UpdateAsset(choice.Id,
                new DBQueryField("dep_id", NameId("pr_Departments", department.Text), DBDataType.Integer),
                new DBQueryField("status", NameId("sj_Assets_Status", position.Text), DBDataType.Integer));
            LoadRows();
        }
    }

    /// <summary>
    /// id filters by asset and secondId by department, and 0 leaves that field unfiltered.
    /// </summary>
    public class AssetUnallocListForm : AssetListViewForm
    {
        readonly int assetId;
        readonly int departmentId;

        public AssetUnallocListForm(int id, int secondId)
            : base("لغو تخصیص اموال", "شماره", "شرح", "بخش", "سمت")
        {
            assetId = id;
            departmentId = secondId;
            AddButton("لغو تخصیص", Unallocate);
        }

        protected override void LoadRows()
        {
            ClearRows();
            // The conditions add their parameters in the order a.id, then a.dep_id, matching the ?
            // marks. For example, (0, 3) lists every allocated asset in department 3.
            ReadAssets(command => " AND a.dep_id IS NOT NULL" + IdCondition(command, "a.id", assetId) + IdCondition(command, "a.dep_id", departmentId), reader => AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), reader["dname"].ToString(), reader["sname"].ToString()));
        }

        void Unallocate(object sender, EventArgs e)
        {
            // Each selected row gets its own UpdateAsset call; status is cleared along with
            // dep_id.
            foreach (ListViewItem item in listView.SelectedItems)
                UpdateAsset((int)item.Tag,
                    new DBQueryField("dep_id", null, DBDataType.Integer),
                    new DBQueryField("status", null, DBDataType.Integer));
            LoadRows();
        }
    }

    /// <summary>
    /// The two reports that use DateCondition pass true to AddReportButtons; the other two pass
    /// false.
    /// </summary>
    public class AssetEntryReportForm : AssetListViewForm
    {
        public AssetEntryReportForm()
            : base("گزارش ورود اموال", "شماره", "شرح", "تاریخ ورود", "مبلغ")
        {
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            double total = 0;
            // DateCondition receives the command, so any values it adds become parameters of this
            // query.
            ReadAssets(command => DateCondition(command, "a.in_date"), reader =>
            {
                AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), Date(reader["in_date"]), Number(reader["value"]));
                // The total adds the raw column value, not the formatted text shown in the row.
                total += Convert.ToDouble(reader["value"]);
            });
            // 3 is the zero-based index of the amount column (number, description, date, amount).
            AddTotalRow(3, total);
        }
    }

    public class AssetExitReportForm : AssetListViewForm
    {
        public AssetExitReportForm()
            : base("گزارش خروج اموال", "شماره", "شرح", "تاریخ خروج", "مبلغ خروج")
        {
            AddReportButtons(true);
        }

        protected override void LoadRows()
        {
            ClearRows();
            double total = 0;
            // Only exited assets appear, and out_value is summed instead of the entry value.
            ReadAssets(command => " AND a.out_date IS NOT NULL" + DateCondition(command, "a.out_date"), reader =>
            {
                AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), Date(reader["out_date"]), Number(reader["out_value"]));
                total += Convert.ToDouble(reader["out_value"]);
            });
            AddTotalRow(3, total);
        }
    }

    public class AssetAllocReportForm : AssetListViewForm
    {
        public AssetAllocReportForm()
            : base("گزارش تخصیص اموال", "شماره", "شرح", "بخش", "سمت", "مبلغ")
        {
            AddReportButtons(false);
        }

        protected override void LoadRows()
        {
            ClearRows();
            double total = 0;
            // There is no date filter; every asset with a department is listed.
            ReadAssets(command => " AND a.dep_id IS NOT NULL", reader =>
            {
                AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), reader["dname"].ToString(), reader["sname"].ToString(), Number(reader["value"]));
                total += Convert.ToDouble(reader["value"]);
            });
            AddTotalRow(4, total);
        }
    }

    public class AssetUnallocReportForm : AssetListViewForm
    {
        public AssetUnallocReportForm()
            : base("گزارش لغو تخصیص اموال", "شماره", "شرح", "تاریخ ورود", "مبلغ")
        {
            AddReportButtons(false);
        }

        protected override void LoadRows()
        {
            ClearRows();
            double total = 0;
            // Lists assets still present with no department, whether never allocated or released
            // by an undo or an exit; their entry date and value are shown.
            ReadAssets(command => " AND a.out_date IS NULL AND a.dep_id IS NULL", reader =>
            {
                AddRow(reader["id"], reader["number"].ToString(), reader["description"].ToString(), Date(reader["in_date"]), Number(reader["value"]));
                total += Convert.ToDouble(reader["value"]);
            });
            AddTotalRow(3, total);
        }
    }
}
