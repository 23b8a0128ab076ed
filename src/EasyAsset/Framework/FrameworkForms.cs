using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Persistence;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Framework
{
    /// <summary>
    /// A list edited in place: a click on a row puts it in the inputs above the list, «جدید»
    /// clears them, «ذخیره» inserts a new row (next id) or updates the chosen one, «حذف» deletes
    /// the chosen one after a Yes/No question. The name box is required.
    /// </summary>
    public abstract class EditListForm : ListViewForm
    {
        readonly string table;
        readonly string key;
        readonly string nameLabel;
        protected ToolStripTextBox nameBox;

        /// <summary>
        /// The chosen row's key; 0 while a new row is typed.
        /// </summary>
        protected int id;

        protected EditListForm(string text, string table, string key, string nameLabel, params string[] columns)
            : base(text, columns)
        {
            this.table = table;
            this.key = key;
            this.nameLabel = nameLabel;
            nameBox = AddTextBox(nameLabel, 200);
            listView.SelectedIndexChanged += OnRowChosen;
        }

        /// <summary>
        /// Adds «جدید», «ذخیره» and «حذف» after the inputs.
        /// </summary>
        protected void AddEditButtons()
        {
            AddButton("جدید", delegate { ClearInputs(); });
            AddButton("ذخیره", OnSave);
            AddButton("حذف", OnDelete);
        }

        /// <summary>
        /// The columns that the inputs hold (the key is added before them).
        /// </summary>
        protected abstract List<DBQueryField> Fields();

        protected virtual void ShowRow(ListViewItem item)
        {
            nameBox.Text = item.Text;
        }

        protected virtual void ClearInputs()
        {
            id = 0;
            nameBox.Text = "";
        }

        /// <summary>
        /// The checks beyond the required name; each shows its own message.
        /// </summary>
        protected virtual bool CanSave()
        {
            return true;
        }

        protected virtual bool CanDelete()
        {
            return true;
        }

        void OnRowChosen(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;
            id = (int)listView.SelectedItems[0].Tag;
            ShowRow(listView.SelectedItems[0]);
        }

        void OnSave(object sender, EventArgs e)
        {
            if (nameBox.Text.Trim() == "")
            {
                MessageBoxFa.Show(nameLabel + " را وارد کنید", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            if (!CanSave())
                return;
            List<DBQueryField> fields = Fields();
            fields.Insert(0, new DBQueryField(key, id, DBDataType.Integer));
            if (id == 0)
                DatabaseHelper.InsertWithNextId(fields, table);
            else
                DatabaseHelper.UpdateRecord(fields, table);
            ClearInputs();
            LoadRows();
        }

        void OnDelete(object sender, EventArgs e)
        {
            if (id == 0 || !CanDelete() || !DeleteRow(Text, table, key, id))
                return;
            ClearInputs();
            LoadRows();
        }

        /// <summary>
        /// Asks Yes/No, then deletes the row whose key is id; true when deleted.
        /// </summary>
        internal static bool DeleteRow(string title, string table, string key, int id)
        {
            if (MessageBoxFa.Show("ردیف انتخاب شده حذف شود؟", title, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return false;
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("DELETE FROM [" + table + "] WHERE [" + key + "] = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
            return true;
        }
    }

    /// <summary>
    /// A list whose rows are added and edited in a dialog: New, Edit and Delete.
    /// </summary>
    public abstract class DialogListForm : ListViewForm
    {
        protected DialogListForm(string text, string table, string key, params string[] columns)
            : base(text, columns)
        {
            AddButton("جدید", delegate { Edit(0); });
            AddButton("ویرایش", delegate
            {
                if (listView.SelectedItems.Count == 1)
                    Edit((int)listView.SelectedItems[0].Tag);
            });
            AddButton("حذف", delegate
            {
                if (listView.SelectedItems.Count == 1 && EditListForm.DeleteRow(Text, table, key, (int)listView.SelectedItems[0].Tag))
                    LoadRows();
            });
        }

        /// <summary>
        /// The dialog of the row whose key is id; 0 for a new row.
        /// </summary>
        protected abstract Form NewDialog(int id);

        void Edit(int id)
        {
            using (Form form = NewDialog(id))
                if (form.ShowDialog() == DialogResult.OK)
                    LoadRows();
        }
    }

    public class PersonListForm : DialogListForm
    {
        public PersonListForm()
            : base("فهرست اشخاص", "Persons", "SerialNo", "نام", "موبایل", "گروه")
        {
            Name = "ManagerFPlus";
        }

        protected override Form NewDialog(int id)
        {
            return new PersonAddForm(id);
        }

        protected override void LoadRows()
        {
            ClearRows();
            ReadRows("SELECT p.SerialNo, p.Name, p.Mobil, g.Name AS GroupName FROM Persons AS p LEFT JOIN PersonGroups AS g ON p.BondType = g.ID ORDER BY p.Name", reader => AddRow((int)reader["SerialNo"], reader["Name"].ToString(), reader["Mobil"].ToString(), reader["GroupName"].ToString()));
        }
    }

    // A placeholder with its caller's constructor: its handler is wired to no item (README, "Not
    // joined": UserListForm).
    public class UserListForm : LocalForm
    {
        public UserListForm()
        {
            this.Text = "فهرست کاربران";
        }
    }

    /// <summary>
    /// PersonGroups; group 1 (عمومی) and a group that a person uses are not deleted.
    /// </summary>
    public class PersonGroupListForm : EditListForm
    {
        public PersonGroupListForm()
            : base("گروه‌های اشخاص", "PersonGroups", "ID", "نام گروه", "نام گروه")
        {
            Name = Strings.StringTable.DecodeString(1897361388 ^ 1897328688);
            AddEditButtons();
        }

        protected override List<DBQueryField> Fields()
        {
            return new List<DBQueryField> { new DBQueryField("Name", nameBox.Text, DBDataType.StringTrim) };
        }

        protected override bool CanDelete()
        {
            if (id == 1)
            {
                MessageBoxFa.Show("گروه عمومی گروه پیش فرض اشخاص است و حذف نمی شود", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return false;
            }
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("SELECT COUNT(*) FROM Persons WHERE BondType = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            int persons = Convert.ToInt32(cmd.ExecuteScalar());
            DatabaseHelper.CloseIfOpened(opened);
            if (persons > 0)
            {
                MessageBoxFa.Show("این گروه به اشخاص داده شده است و حذف نمی شود", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return false;
            }
            return true;
        }

        protected override void LoadRows()
        {
            ClearRows();
            ReadRows("SELECT ID, Name FROM PersonGroups ORDER BY ID", reader => AddRow((int)reader["ID"], reader["Name"].ToString()));
        }
    }

    /// <summary>
    /// Changes the user's password: the old one must match, the new one is typed twice.
    /// </summary>
    public class UserPassForm : LocalForm
    {
        readonly int userId;
        TextBox txtOld;
        TextBox txtNew;
        TextBox txtRepeat;

        public UserPassForm(int userId)
        {
            this.userId = userId;
            InitializeComponent();
        }

        void InitializeComponent()
        {
            Button btnOk = new Button();
            Button btnCancel = new Button();
            SuspendLayout();
            txtOld = AddBox("رمز فعلی", 0);
            txtNew = AddBox("رمز جدید", 1);
            txtRepeat = AddBox("تکرار رمز جدید", 2);

            btnOk.Location = new Point(152, 100);
            btnOk.Size = new Size(75, 28);
            btnOk.Text = "ثبت";
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel.Location = new Point(233, 100);
            btnCancel.Size = new Size(75, 28);
            btnCancel.Text = "انصراف";
            btnCancel.DialogResult = DialogResult.Cancel;

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(320, 140);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "تغییر رمز عبور";
            ResumeLayout(false);
            PerformLayout();
        }

        TextBox AddBox(string label, int row)
        {
            Label caption = new Label();
            TextBox box = new TextBox();
            caption.AutoSize = true;
            caption.Location = new Point(12, 15 + row * 28);
            caption.Text = label;
            box.Location = new Point(120, 12 + row * 28);
            box.Size = new Size(188, 24);
            box.UseSystemPasswordChar = true;
            Controls.Add(caption);
            Controls.Add(box);
            return box;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            OleDbCommand cmd = new OleDbCommand("SELECT Password FROM Users WHERE ID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ID", userId);
            object password = cmd.ExecuteScalar();
            DatabaseHelper.CloseIfOpened(opened);
            if (password == null || password.ToString() != txtOld.Text)
            {
                MessageBoxFa.Show("رمز فعلی درست نیست", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            if (txtNew.Text == "")
            {
                MessageBoxFa.Show("رمز جدید را وارد کنید", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            if (txtNew.Text != txtRepeat.Text)
            {
                MessageBoxFa.Show("رمز جدید و تکرار آن یکی نیستند", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return;
            }
            opened = DatabaseHelper.OpenIfClosed();
            cmd = new OleDbCommand("UPDATE Users SET Password = ? WHERE ID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@Password", txtNew.Text);
            cmd.Parameters.AddWithValue("@ID", userId);
            cmd.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
            MessageBoxFa.Show("رمز عبور تغییر کرد", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }

    // A placeholder with its caller's constructor: the list it would show is read by hidden SQL
    // (README, "Blocked by hidden SQL or text": the sub-ledger list).
    public class SubListForm : LocalForm
    {
        public SubListForm()
        {
            this.Text = "فهرست معین‌ها";
        }
    }

    /// <summary>
    /// The phone list: names and mobiles of Persons, read-only.
    /// </summary>
    public class TellListForm : ListViewForm
    {
        public TellListForm()
            : base("دفترچه تلفن", "نام", "موبایل")
        {
            Name = Strings.StringTable.DecodeString(1434207715 ^ 1434313005);
        }

        protected override void LoadRows()
        {
            ClearRows();
            ReadRows("SELECT SerialNo, Name, Mobil FROM Persons ORDER BY Name", reader => AddRow((int)reader["SerialNo"], reader["Name"].ToString(), reader["Mobil"].ToString()));
        }
    }
}
