/*
 * Adds or edits one row of the Products table through a dialog. OnLoad fills CategoryComboBox from
 * ModelClasses and, when EditedProductId is nonzero, loads that product's code, name, class and
 * brand into the boxes. ValidateControl is a per-control handler keyed on the control's Name; each
 * branch sets an error text and a failed flag on the event args and stops at the first failing
 * check. LoadItems rebuilds ItemEntries and ItemComboBox together, so the list and the combo's
 * items share indexes that the validation branches rely on. btnOk_Click saves only after the
 * form's validator passes and a product name is present, inserting when EditedProductId is 0 and
 * updating otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using AssetManager.Setup;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Persistence;

namespace EasyAsset.Products
{
	public partial class ProductAddForm : LocalForm
	{
		/// <summary>
		/// Product code box: OnLoad fills it when editing, ValidateControl checks it for
		/// duplicates, and btnOk_Click saves it.
		/// </summary>
		TextBox txtProductId;
		/// <summary>
		/// Every matched branch clears PerformDefault, so only these checks apply to that control,
		/// while an unmatched name leaves the args untouched. No branch sets ValidateOK to true; a
		/// branch only sets it false with a message and returns.
		/// </summary>
		private void ValidateControl(object c, ValidateProEventArgs e)
		{
			if (e.Control.Name == "mcboModelClassName") {
				e.PerformDefault = false;
				// Trimming makes a box holding only spaces count as empty; the SelectedIndex check
				// that follows rejects typed text that matches no list entry.
				if (OrderComboBox.Text.Trim() == "") {
					e.ErrorString = "机种名称不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (OrderComboBox.SelectedIndex == -1) {
					e.ErrorString = "机种名称必须选择中！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "mcboModelBrand") {
				e.PerformDefault = false;
				if (ItemComboBox.Text.Trim() == "") {
					e.ErrorString = "机型品牌不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (ItemComboBox.SelectedIndex == -1) {
					e.ErrorString = "机型品牌必须选择！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtModelName") {
				e.PerformDefault = false;
				if (NameBox.Text.Trim() == "") {
					e.ErrorString = "机型名称不能为空！";
					e.ValidateOK = false;
					return;
				}
				string strTable;
				string strFields;
				string strKey;
				string strBrand;
				// Both branches look up the trimmed name in ModelStyles.ModelStyle, scoped by the
				// Id of the selected item. Order mode scopes by ModelClassStyle and other modes by
				// ModelStyleClass. ItemEntries is indexed by ItemComboBox.SelectedIndex, so an
				// item must be selected, because index -1 throws on a List.
				if (AppSettings.SelectedSoftware == Constants.Softwares.Order) {
					ProductItem item = ItemEntries[ItemComboBox.SelectedIndex];
					strTable = "ModelStyles";
					strFields = "ModelStyle";
					strKey = NameBox.Text.Trim();
					strBrand = item.Id.ToString();
					if (DatabaseHelper.RecordExists(strTable, strFields, strKey, "ModelClassStyle", strBrand, "ID", EditedProductId)) {
						e.ErrorString = "机型名称不能重复！";
						e.ValidateOK = false;
						return;
					}
				} else {
					strTable = "ModelStyles";
					strFields = "ModelStyle";
					strKey = NameBox.Text.Trim();
					ProductItem item = ItemEntries[ItemComboBox.SelectedIndex];
					if (DatabaseHelper.RecordExists(strTable, strFields, strKey, "ModelStyleClass", item.Id.ToString(), "ID", EditedProductId)) {
						e.ErrorString = "机型名称不能重复！";
						e.ValidateOK = false;
						return;
					}
				}
			} else if (e.Control.Name == "txtTonnageMin") {
				e.PerformDefault = false;
				if (AmountBox.Text.Trim() == "") {
					e.ErrorString = "吨位最小值不能为空！";
					e.ValidateOK = false;
					return;
				}
				// TryParse only tests that the text parses with the current culture; the parsed
				// value is not used.
				if (!double.TryParse(AmountBox.Text.Trim(), out double val1)) {
					e.ErrorString = "吨位最小值必须是数字！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtTonnageMax") {
				e.PerformDefault = false;
				if (MaxPriceBox.Text.Trim() == "") {
					e.ErrorString = "吨位最大值不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(MaxPriceBox.Text.Trim(), out double val1)) {
					e.ErrorString = "吨位最大值必须是数字！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtTonnageDefault") {
				e.PerformDefault = false;
				if (CeilingBox.Text.Trim() == "") {
					e.ErrorString = "吨位默认值不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(CeilingBox.Text.Trim(), out double val1)) {
					e.ErrorString = "吨位默认值必须是数字！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtPowerMin") {
				e.PerformDefault = false;
				if (MinPriceBox.Text.Trim() == "") {
					e.ErrorString = "功率最小值不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(MinPriceBox.Text.Trim(), out double val1)) {
					e.ErrorString = "功率最小值必须是数字！";
					e.ValidateOK = false;
					return;
				}
				// double.Parse on the other box throws FormatException if that box does not hold a
				// number. For example, "5" against "3" fails, while "3" against "3" passes because
				// equal values are allowed.
				if (double.Parse(MinPriceBox.Text.Trim()) > double.Parse(MaxPriceBox.Text.Trim())) {
					e.ErrorString = "功率最小值应小于或等于最大值！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtPowerMax") {
				e.PerformDefault = false;
				if (LowerBoundBox.Text.Trim() == "") {
					e.ErrorString = "功率最大值不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(LowerBoundBox.Text.Trim(), out double val1)) {
					e.ErrorString = "功率最大值必须是数字！";
					e.ValidateOK = false;
					return;
				}
				// The comparison is against MaxPriceBox, and equal values pass: "10" against "10"
				// is accepted.
				if (double.Parse(LowerBoundBox.Text.Trim()) > double.Parse(MaxPriceBox.Text.Trim())) {
					e.ErrorString = "功率最大值应大于最小值！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtPowerDefault") {
				e.PerformDefault = false;
				if (UpperBoundBox.Text.Trim() == "") {
					e.ErrorString = "功率默认值不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(UpperBoundBox.Text.Trim(), out double val1)) {
					e.ErrorString = "功率默认值必须是数字！";
					e.ValidateOK = false;
					return;
				}
				// CeilingBox must parse as a number here, or double.Parse throws.
				if (double.Parse(UpperBoundBox.Text.Trim()) > double.Parse(CeilingBox.Text.Trim())) {
					e.ErrorString = "功率默认值应小于或等于最大值！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtQuantity") {
				e.PerformDefault = false;
				if (QuantityBox.Text.Trim() == "") {
					e.ErrorString = "数量不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(QuantityBox.Text.Trim(), out double val1)) {
					e.ErrorString = "数量必须是数字！";
					e.ValidateOK = false;
					return;
				}
				// The quantity is compared with CeilingBox as doubles, so "2.5" against "3"
				// passes.
				if (double.Parse(QuantityBox.Text.Trim()) > double.Parse(CeilingBox.Text.Trim())) {
					e.ErrorString = "数量应小于或等于最大值！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "cboProductBrand") {
				e.PerformDefault = false;
				if (CategoryComboBox.Text == "") {
					e.ErrorString = "产品品牌不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (CategoryComboBox.SelectedIndex == -1) {
					e.ErrorString = "必须选择产品品牌！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtProductId") {
				e.PerformDefault = false;
				// An empty code skips the lookup, so any number of products may have no code.
				if (txtProductId.Text.Trim() != "" && DatabaseHelper.RecordExists("Products", "ProductId", txtProductId.Text.Trim(), "ID", EditedProductId)) {
					e.ErrorString = "产品编码不能重复！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtProductName") {
				// In both modes the duplicate lookup runs only for a non-empty name, and only the
				// table, columns and message differ.
				if (AppSettings.SelectedSoftware == Constants.Softwares.Order) {
					e.PerformDefault = false;
					if (ProductNameBox.Text.Trim() != "" && DatabaseHelper.RecordExistsCompact("Products", "ProductName", ProductNameBox.Text.Trim(), "Brand", ProductNameBox.Text.Trim(), "ID", EditedProductId)) {
						e.ErrorString = "产品名称与品牌必须唯一！";
						e.ValidateOK = false;
						return;
					}
				} else {
					e.PerformDefault = false;
					if (ProductNameBox.Text.Trim() != "" && DatabaseHelper.RecordExistsCompact("Products", "ProductName", ProductNameBox.Text.Trim(), "ProductName", ProductNameBox.Text.Trim(), "ID", EditedProductId)) {
						e.ErrorString = "产品名称不能重复！";
						e.ValidateOK = false;
						return;
					}
				}
			} else if (e.Control.Name == "txtProductClassName") {
				if (AppSettings.SelectedSoftware == Constants.Softwares.Order) {
					e.PerformDefault = false;
					// In Order mode the lookup runs only when the class equals the name, so a
					// duplicate message takes precedence over the same-as-name message below. The
					// other branch looks up any non-empty class.
					if (ProductClassBox.Text.Trim() != "" && ProductNameBox.Text.Trim() == ProductClassBox.Text.Trim() && DatabaseHelper.RecordExistsCompact("Products", "ProductClassName", ProductClassBox.Text.Trim(), "ProductClassName", ProductClassBox.Text.Trim(), "ID", EditedProductId)) {
						e.ErrorString = "产品大类不能重复！";
						e.ValidateOK = false;
						return;
					}
					if (ProductClassBox.Text.Trim() != "" && ProductNameBox.Text.Trim() == ProductClassBox.Text.Trim()) {
						e.ErrorString = "产品大类不能与产品名称相同！";
						e.ValidateOK = false;
						return;
					}
				} else {
					e.PerformDefault = false;
					if (ProductClassBox.Text.Trim() != "" && DatabaseHelper.RecordExistsCompact("Products", "ProductClassName", ProductClassBox.Text.Trim(), "ProductClassName", ProductClassBox.Text.Trim(), "ID", EditedProductId)) {
						e.ErrorString = "产品大类不能重复！";
						e.ValidateOK = false;
						return;
					}
					if (ProductClassBox.Text.Trim() != "" && ProductNameBox.Text.Trim() == ProductClassBox.Text.Trim()) {
						e.ErrorString = "产品大类不能与产品名称相同！";
						e.ValidateOK = false;
						return;
					}
				}
			} else if (e.Control.Name == "txtWorkingHour") {
				e.PerformDefault = false;
				if (CountBox.Text.Trim() == "") {
					e.ErrorString = "个数不能为空！";
					e.ValidateOK = false;
					return;
				}
				// Must be an integer: "2.0" fails TryParse. The untrimmed int.Parse below still
				// works, because the default integer style accepts surrounding spaces.
				if (!int.TryParse(CountBox.Text.Trim(), out int val)) {
					e.ErrorString = "个数必须是整数！";
					e.ValidateOK = false;
					return;
				}
				// "0" is rejected and "1" is accepted.
				if (int.Parse(CountBox.Text) < 1) {
					e.ErrorString = "个数不能小于1！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtPrice") {
				e.PerformDefault = false;
				if (WeightBox.Text.Trim() == "") {
					e.ErrorString = "单价不能为空！";
					e.ValidateOK = false;
					return;
				}
				if (!double.TryParse(WeightBox.Text.Trim(), out double dV)) {
					e.ErrorString = "购进价不能为空！";
					e.ValidateOK = false;
					return;
				}
				// Zero and negative prices are rejected, while "0.5" passes.
				if (double.Parse(WeightBox.Text) <= 0) {
					e.ErrorString = "请输入价格！";
					e.ValidateOK = false;
					return;
				}
			} else if (e.Control.Name == "txtPriceModel") {
				e.PerformDefault = false;
				if (ExtraBox.Text.Trim() == "") {
					e.ErrorString = "单价不能为空！";
					e.ValidateOK = false;
					return;
				}
				// Unlike the other branches this one has no return, but nothing follows it, so the
				// result is the same.
				if (!double.TryParse(ExtraBox.Text.Trim(), out double dV)) {
					e.ErrorString = "团购价不能为空！";
					e.ValidateOK = false;
				}
			}
		}
		/// <summary>
		/// Selection-change handler for OrderComboBox. With no selection it returns early and
		/// leaves the previous items in place; otherwise it clears ItemEntries and ItemComboBox and
		/// refills both from one reader, in the same order.
		/// </summary>
		private void LoadItems(object sender, EventArgs e)
		{
			if (OrderComboBox.SelectedIndex < 0) {
				return;
			}
			ItemEntries.Clear();
			ItemComboBox.Items.Clear();
			ItemComboBox.Text = "";
			Utils.OpenConnection();
			string strSql = "SELECT * FROM ModelClasses WHERE ";
			string strBrand;
			OleDbDataReader odrBrand;
			ProductItem item = OrderEntries[OrderComboBox.SelectedIndex];
			strBrand = strSql + item.Id.ToString() + " ORDER BY ModelClass";
			if (AppSettings.SelectedSoftware == Constants.Softwares.Order) {
				string strWhere = " WHERE Alike=";
				item = OrderEntries[OrderComboBox.SelectedIndex];
				strBrand = strWhere + item.Id.ToString() + " ORDER BY ModelClass";
			}
			// Columns are read by position: column 0 is cast to int, so it must hold an Int32, and
			// column 1 becomes the display name.
			odrBrand = new OleDbCommand(strBrand, DatabaseHelper.Connection).ExecuteReader();
			ProductItem entry;
			while (odrBrand.Read()) {
				// Each row starts from a default ProductItem, so no field carries over from the
				// previous row.
				entry = default(ProductItem);
				entry.Id = (int)odrBrand[0];
				entry.Name = odrBrand[1].ToString();
				ItemEntries.Add(entry);
				ItemComboBox.Items.Add(entry);
			}
			odrBrand.Close();
			// Closes the shared connection directly, not through the OpenIfClosed/CloseIfOpened
			// pair that OnLoad uses.
			DatabaseHelper.Connection.Close();
			// Selecting the first entry keeps ItemComboBox from being left without a selection
			// when rows exist, which the ItemEntries lookups in ValidateControl need.
			if (ItemComboBox.Items.Count > 0) {
				ItemComboBox.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Fills the groups from ModelClasses and, for an edit, the product's row (its group is
		/// the Brand text).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// opened records whether this call opened the connection, so the close at the end
			// happens only in that case.
			bool opened = DatabaseHelper.OpenIfClosed();
			OleDbDataReader reader = new OleDbCommand("SELECT ID, ModelClass FROM ModelClasses ORDER BY ModelClass", DatabaseHelper.Connection).ExecuteReader();
			while (reader.Read())
				CategoryComboBox.Items.Add(new ProductItem { Id = (int)reader["ID"], Name = reader["ModelClass"].ToString() });
			reader.Close();
			// An EditedProductId of 0 means a new product, so no row is loaded.
			if (EditedProductId != 0) {
				OleDbCommand cmd = new OleDbCommand("SELECT ProductId, ProductName, Brand, ProductClassName FROM Products WHERE ID = ?", DatabaseHelper.Connection);
				// OleDb binds "?" parameters by position, not by name, so the order in which
				// parameters are added matters.
				cmd.Parameters.AddWithValue("@ID", EditedProductId);
				reader = cmd.ExecuteReader();
				if (reader.Read()) {
					txtProductId.Text = reader["ProductId"].ToString();
					ProductNameBox.Text = reader["ProductName"].ToString();
					ProductClassBox.Text = reader["ProductClassName"].ToString();
					// FindStringExact returns -1 when the stored Brand matches no item, which
					// leaves the combo unselected, and then the cboProductBrand check fails.
					CategoryComboBox.SelectedIndex = CategoryComboBox.FindStringExact(reader["Brand"].ToString());
				}
				reader.Close();
			}
			DatabaseHelper.CloseIfOpened(opened);
		}
		/// <summary>
		/// Saves group, code, name and class once the form's checks pass; an empty code is stored
		/// as NULL, since ProductId is unique.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Nothing is saved and the dialog stays open while validation fails.
			if (!validator.Validate()) {
				return;
			}
			// The name is required here because the txtProductName validation only checks for
			// duplicates and accepts an empty name.
			if (ProductNameBox.Text.Trim() == "") {
				MessageBoxFa.Show("نام کالا را وارد کنید", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Warning);
				return;
			}
			// The ID field carries EditedProductId, which is 0 when adding a new product.
			List<DBQueryField> fields = new List<DBQueryField>
			{
				new DBQueryField("ID", EditedProductId, DBDataType.Integer),
				new DBQueryField("ProductId", txtProductId.Text.Trim() == "" ? null : txtProductId.Text, DBDataType.StringTrim),
				new DBQueryField("ProductName", ProductNameBox.Text, DBDataType.StringTrim),
				new DBQueryField("Brand", CategoryComboBox.Text, DBDataType.StringTrim),
				new DBQueryField("ProductClassName", ProductClassBox.Text, DBDataType.StringTrim)
			};
			if (EditedProductId == 0) {
				DatabaseHelper.InsertWithNextId(fields, "Products");
			} else {
				DatabaseHelper.UpdateRecord(fields, "Products");
			}
			// Setting DialogResult closes a form that was shown with ShowDialog and reports OK to
			// the caller.
			DialogResult = DialogResult.OK;
		}
	}
}
