/*
 * Four list forms on shared bases. ProductListForm lists goods and edits them in ProductAddForm
 * dialogs; GroupListForm and ServiceListForm edit rows in place through their Fields, with CanSave
 * warning on duplicates before a save; UnitListForm shows UnitGroup.UnitGroups, which no table
 * holds. Each LoadRows clears the rows, then refills them ordered by name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EasyAsset.Framework;
using Persistence;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyAsset.Products
{
    /// <summary>
    /// The products that are not services; New and Edit open ProductAddForm.
    /// </summary>
    public class ProductListForm : DialogListForm
    {
        public ProductListForm()
            : base("فهرست کالاها", "Products", "ID", "کد کالا", "نام کالا", "گروه", "دسته کالا")
        {
            Name = "zsProductForm";
        }

        /// <summary>
        /// The id is handed to ProductAddForm, which treats 0 as a new record and skips this id in
        /// its duplicate checks.
        /// </summary>
        protected override Form NewDialog(int id)
        {
            return new ProductAddForm(id);
        }

        protected override void LoadRows()
        {
            ClearRows();
            // Values follow the header order: code, name, then Brand under the group header, then
            // class.
            ReadRows("SELECT ID, ProductId, ProductName, Brand, ProductClassName FROM Products WHERE IsService = 0 ORDER BY ProductName", reader => AddRow((int)reader["ID"], reader["ProductId"].ToString(), reader["ProductName"].ToString(), reader["Brand"].ToString(), reader["ProductClassName"].ToString()));
        }
    }

    /// <summary>
    /// ModelClasses: the groups that ProductAddForm offers. The name is unique.
    /// </summary>
    public class GroupListForm : EditListForm
    {
        public GroupListForm()
            : base("گروه‌های کالا", "ModelClasses", "ID", "نام گروه", "نام گروه")
        {
            Name = "GroupListForm";
            AddEditButtons();
        }

        protected override List<DBQueryField> Fields()
        {
            return new List<DBQueryField> { new DBQueryField("ModelClass", nameBox.Text, DBDataType.StringTrim) };
        }

        protected override bool CanSave()
        {
            // A duplicate group name shows a warning and returns false, so no save happens; the
            // name is checked trimmed.
            if (DatabaseHelper.RecordExists("ModelClasses", "ModelClass", nameBox.Text.Trim(), "ID", id))
            {
                MessageBoxFa.Show("این گروه قبلا ثبت شده است", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return false;
            }
            return true;
        }

        protected override void LoadRows()
        {
            ClearRows();
            ReadRows("SELECT ID, ModelClass FROM ModelClasses ORDER BY ModelClass", reader => AddRow((int)reader["ID"], reader["ModelClass"].ToString()));
        }
    }

    /// <summary>
    /// The unit groups of UnitGroup.UnitGroups, read-only; no table holds units.
    /// </summary>
    public class UnitListForm : ListViewForm
    {
        public UnitListForm()
            : base("واحدهای کالا", "نام فارسی", "نام")
        {
            Name = Strings.StringTable.DecodeString(-441597961 ^ -441704463);
        }

        protected override void LoadRows()
        {
            ClearRows();
            // The UnitGroup object itself is the row's key, since units have no id column.
            foreach (UnitGroup unit in UnitGroup.UnitGroups)
                AddRow(unit, unit.PersianName, unit.Name);
        }
    }

    /// <summary>
    /// Services: Products rows with IsService = 1. The name is unique among services, and a
    /// non-empty code among all products; an empty code is stored as NULL, since ProductId is unique.
    /// </summary>
    public class ServiceListForm : EditListForm
    {
        readonly ToolStripTextBox codeBox;

        public ServiceListForm()
            : base("فهرست خدمات", "Products", "ID", "نام خدمت", "نام خدمت", "کد")
        {
            Name = Strings.StringTable.DecodeString(335220256 >> 3 ^ 41861458);
            // codeBox is an extra input beside nameBox; ShowRow and ClearInputs below keep it in
            // step with the base inputs.
            codeBox = AddTextBox("کد", 100);
            AddEditButtons();
        }

        protected override List<DBQueryField> Fields()
        {
            return new List<DBQueryField>
            {
                new DBQueryField("ProductName", nameBox.Text, DBDataType.StringTrim),
                new DBQueryField("ProductId", codeBox.Text.Trim() == "" ? null : codeBox.Text, DBDataType.StringTrim),
                new DBQueryField("IsService", true, DBDataType.Boolean)
            };
        }

        protected override bool CanSave()
        {
            // The name is checked only among rows with IsService = 1, so a service may share its
            // name with a goods product.
            if (DatabaseHelper.RecordExists("Products", "ProductName", nameBox.Text.Trim(), "IsService", "1", "ID", id))
            {
                MessageBoxFa.Show("این خدمت قبلا ثبت شده است", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return false;
            }
            // The code is checked across all products, goods included, but only when not blank,
            // because any number of services may have a NULL code.
            if (codeBox.Text.Trim() != "" && DatabaseHelper.RecordExists("Products", "ProductId", codeBox.Text.Trim(), "ID", id))
            {
                MessageBoxFa.Show("این کد قبلا ثبت شده است", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
                return false;
            }
            return true;
        }

        protected override void ShowRow(ListViewItem item)
        {
            base.ShowRow(item);
            // SubItems[1] holds the code, the second value AddRow gets in LoadRows after the name.
            codeBox.Text = item.SubItems[1].Text;
        }

        protected override void ClearInputs()
        {
            base.ClearInputs();
            codeBox.Text = "";
        }

        protected override void LoadRows()
        {
            ClearRows();
            // A NULL ProductId is DBNull, whose ToString gives an empty string, so a blank code
            // shows empty and saves back as NULL.
            ReadRows("SELECT ID, ProductName, ProductId FROM Products WHERE IsService = 1 ORDER BY ProductName", reader => AddRow((int)reader["ID"], reader["ProductName"].ToString(), reader["ProductId"].ToString()));
        }
    }
}
