/*
 * Shows, filters and acts on the rows of the factor list. BuildColumns sets the column layout from
 * the document type and the selected software. ShowColumnSettings rebuilds that layout, drops the
 * columns saved as hidden, and then calls LoadList. ApplyFilter refills FactorListView from the
 * cached listItems and updates the summary and count labels. The row handlers act on the first
 * selected item, whose Tag they cast to an int id. Because ApplyFilter and the hidden-column step
 * find columns by header text or index, header wording and column order must stay in step with
 * BuildColumns.
 */
using EasyAsset.Report;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EasyAsset.Factor
{
	public partial class FactorListForm : ValdaLor.Forms.LocalForm
	{
		private void ApplyFilter()
		{
			// Finds the first column whose header contains the amount word, which matches the
			// currency-labelled amount column from BuildColumns; -1 means no column is summed.
			int columnAmount = -1;
			for (int i = 0; i < this.FactorListView.Columns.Count; i++)
			{
				if (this.FactorListView.Columns[i].Text.Contains("مبلغ"))
				{
					columnAmount = i;
					break;
				}
			}
			double sum = 0.0;
			double amount = 0.0;
			this.FactorListView.Items.Clear();
			string search = PersianCalendarUtils.PersianDateConverter.NormalizePersianLetters(this.SearchBox.Text);
			// An empty search shows every cached row and reuses TotalAmount instead of adding the
			// rows up again.
			if (string.IsNullOrEmpty(search))
			{
				this.FactorListView.Items.AddRange(this.listItems.ToArray());
				sum = this.TotalAmount;
			}
			else
			{
				foreach (ListViewItem lvi in this.listItems)
				{
					// A row matches if any cell contains the normalized search text; the break
					// after a match adds each row once and counts its amount once. For example,
					// searching "12" matches a row numbered "1203" with amount "5000", so sum
					// becomes 5000.
					for (int j = 0; j < lvi.SubItems.Count; j++)
					{
						if (PersianCalendarUtils.PersianDateConverter.NormalizePersianLetters(lvi.SubItems[j].Text).Contains(search))
						{
							this.FactorListView.Items.Add(lvi);
							// Rows whose amount text does not parse as a double are still listed
							// but add nothing to the sum.
							if (columnAmount >= 0 && double.TryParse(lvi.SubItems[columnAmount].Text, out amount))
							{
								sum += amount;
							}
							break;
						}
					}
				}
			}
			this.SummaryLabel.Text = "مجموع: " + ValdaLor.Code.Utils.ToNumberStringList(sum, true) + " " + ValdaLor.Controls.CurrencyLabel.Currency;
			this.CountLabel.Text = this.FactorListView.Items.Count.ToString();
			// Clearing and refilling the items drops the selection, so every selection-based
			// action button is turned off here.
			this.pagePrintButton.Enabled = this.thermalPrintButton.Enabled = this.markButton.Enabled = this.EditButton.Enabled = this.DeleteButton.Enabled = false;
			this.additionalDataButton.Enabled = this.officialPrintButton.Enabled = this.reservedActionButton.Enabled = this.duplicateButton.Enabled = false;
			this.sendSmsButton.Enabled = this.deleteSelectedFactorButton.Enabled = this.postPrintButton.Enabled = this.emptyActionButton.Enabled = this.profitReportButton.Enabled = false;
		}

		private void ToggleActionStrip(object c, EventArgs e)
		{
			if (this.actionStrip.Visible)
			{
				this.actionStrip.Visible = false;
				// The arrow icon points down while the strip is hidden and up while it is shown.
				this.toggleActionStripButton.Image = EasyAsset.Properties.Resources.down_1_16;
			}
			else
			{
				this.actionStrip.Visible = true;
				this.toggleActionStripButton.Image = EasyAsset.Properties.Resources.up_1_16;
			}
		}

		private void AutoSizeColumns(object c, EventArgs e)
		{
			ValdaLor.Classes.ControlTools.ListAutoSizeColumns(this.FactorListView);
		}

		private void ShowPostPrint(object c, EventArgs e)
		{
			// Opens a modal dialog for the selected factor's id; this needs a selected row.
			new PostPrintFrom((int)this.FactorListView.SelectedItems[0].Tag).ShowDialog();
		}

		private void OnEmptyClick(object c, EventArgs e)
		{
		}

		private void OpenProfitReport(object c, EventArgs e)
		{
			// Stays -1 if no column has the customer-share header, and then an empty string is
			// passed to the report.
			int tag = -1;
			for (int j = 0; j < this.FactorListView.Columns.Count; j++)
			{
				if (this.FactorListView.Columns[j].Text == "سهم مشتری")
				{
					tag = j;
					break;
				}
			}
			string value = "";
			if (tag >= 0)
			{
				value = this.FactorListView.SelectedItems[0].SubItems[tag].Text;
			}
			// Shown without blocking, as an MDI child of the form that contains this list.
			new ProfitSellReportForm((int)this.FactorListView.SelectedItems[0].Tag, value)
			{
				MdiParent = base.ParentForm
			}.Show();
		}

		private void MarkSelectedFactor(object c, EventArgs e)
		{
			int id = (int)this.FactorListView.SelectedItems[0].Tag;
			ValdaLor.Code.Utils.OpenConnection();
			// Computing 1 minus the flag flips a 0/1 value in place: 0 becomes 1 and 1 becomes 0.
			// The table name comes from DocumentCode, and the row is picked by the selected item's
			// id.
			Persistence.DatabaseHelper.ExecuteCommand("UPDATE " + this.DocumentCode + " SET " + this.DocumentCode + ".LockRetFactor=1-" + this.DocumentCode + ".LockRetFactor WHERE " + this.DocumentCode + ".id=" + id.ToString());
			Persistence.DatabaseHelper.Connection.Close();
			// Image index 0 is the star icon, which is toggled here to mirror the flag just
			// flipped. LoadList sets the star from DocPart2, not from LockRetFactor, so the icon
			// and the database stay in step only if they matched before the click.
			if (this.FactorListView.SelectedItems[0].ImageIndex == 0)
			{
				this.FactorListView.SelectedItems[0].ImageIndex = -1;
			}
			else
			{
				this.FactorListView.SelectedItems[0].ImageIndex = 0;
			}
			this.FactorListView.SelectedItems.Clear();
		}

		private void ShowColumnSettings(object c, EventArgs e)
		{
			if (new ValdaLor.Forms.ShowSettingsForm(base.Text, this.columnTitles).ShowDialog() == DialogResult.OK)
			{
				Tools.AutoProgressForm autoProgressForm = new Tools.AutoProgressForm();
				autoProgressForm.Show();
				// The list view is hidden while its columns are rebuilt and reloaded, and the
				// progress form stays open until LoadList returns.
				this.FactorListView.Visible = false;
				this.BuildColumns();
				List<ValdaLor.Classes.CustomShow> settings = ValdaLor.Classes.CustomShow.GetList(base.Text);
				// Walk the columns backwards so that RemoveAt only shifts columns already checked.
				for (int columnIndex = this.FactorListView.Columns.Count - 1; columnIndex >= 0; columnIndex--)
				{
					// Each saved setting holds a column index into the freshly built layout, so
					// these indexes only mean something while BuildColumns keeps its order.
					if (settings.FindIndex(setting => setting.ColumnIndex == columnIndex) >= 0)
					{
						this.FactorListView.Columns.RemoveAt(columnIndex);
					}
				}
				this.LoadList();
				autoProgressForm.Close();
			}
		}

		private void BuildColumns()
		{
			// Removes all columns from last to first, so that the layout is built from scratch.
			for (int i = this.FactorListView.Columns.Count - 1; i >= 0; i--)
			{
				this.FactorListView.Columns.RemoveAt(i);
			}
			// The first column is untitled and 24 pixels wide; the date column after it uses the
			// default width.
			this.FactorListView.Columns.Add("", 24);
			this.FactorListView.Columns.Add("تاریخ");
			this.FactorListView.Columns.Add("شماره فاکتور", 90);
			// Buy and return factors show a seller name, and every other type shows a buyer name.
			if (this.docType == ValdaLor.Code.DocTypes.BuyFactor || this.docType == ValdaLor.Code.DocTypes.ReturnFactor)
			{
				this.FactorListView.Columns.Add("نام فروشنده", 100);
			}
			else
			{
				this.FactorListView.Columns.Add("نام خریدار", 100);
			}
			this.FactorListView.Columns.Add("شماره تماس", 90);
			this.FactorListView.Columns.Add("پروژه", 100);
			this.FactorListView.Columns.Add("توسط", 100);
			this.FactorListView.Columns.Add(ValdaLor.Code.Utils.DisplayData.TaxText + " (%)", 100);
			this.FactorListView.Columns.Add("ارزش افزوده (%)", 100);
			this.FactorListView.Columns.Add("ارزش افزوده", 100);
			this.FactorListView.Columns.Add(ValdaLor.Code.Utils.DisplayData.TaxText, 100);
			this.FactorListView.Columns.Add("مبلغ (" + ValdaLor.Controls.CurrencyLabel.Currency + ")", 100);
			this.FactorListView.Columns.Add("توضیحات", 100);
			// Outside pre-sell factors and only in the three accounting editions, one more column
			// is added: payment for buy and back factors, receipt otherwise. This pairs doc types
			// differently from the seller/buyer check above. The layout has 13 columns, or 14 or
			// 15 with these extras.
			if (this.docType != ValdaLor.Code.DocTypes.PreSellFactor && (AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS))
			{
				if (this.docType == ValdaLor.Code.DocTypes.BuyFactor || this.docType == ValdaLor.Code.DocTypes.BackFactor)
				{
					this.FactorListView.Columns.Add("پرداخت", 100);
				}
				else
				{
					this.FactorListView.Columns.Add("دریافت", 100);
				}
			}
			// Only AccountingPlus and AS add this further column, so it comes after the payment or
			// receipt column.
			if (this.docType != ValdaLor.Code.DocTypes.PreSellFactor && (AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || AssetManager.Setup.AppSettings.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS))
			{
				this.FactorListView.Columns.Add("کارآفرین", 100);
			}
		}

		/// <summary>
		/// Maps a column header to a data field key and returns an empty string when the name is
		/// not mapped.
		/// </summary>
		private string ResolveColumnKey(string name)
		{
			string text = "";
			switch (name)
			{
				case "تاریخ فاکتور مبنا":
					text = "RefFactorDate";
					break;
				case "شماره پیش فاکتور مبنا":
					text = "RefPreFactorNo";
					break;
				case "تاریخ فاکتور (شمسی)":
					text = "FactorDateShamsi";
					break;
				case "(%) حق العملکاری":
					text = "ComissionPercent";
					break;
				case "تاریخ فاکتور مبنا (شمسی)":
					text = "RefFactorDateShamsi";
					break;
				case "نام مدیر فروش":
					text = "SalesManagerName";
					break;
				case "تخفیف (%)":
					text = "DiscountPercent";
					break;
				case "کد متقاضی":
					text = "SECUSER";
					break;
				case "کد حسابدار":
					text = "Accountant";
					break;
				case "نام سرپرست فروش":
					text = "SalesSupervisorName";
					break;
				case "کد مدیر فروش":
					text = "SUPUSER";
					break;
				case "نام مسئول پشتیبانی":
					text = "SupportPersonName";
					break;
				case "نام متقاضی":
					text = "UserRequested";
					break;
				case "نام حسابدار":
				// These two headers are matched on purpose but map to no key, like unknown names.
				case "نام متوسط کننده":
					text = "";
					break;
				case "شماره فاکتور مبنا":
					text = "RefFactorNo";
					break;
				default:
				{
					// The tax headers depend on the runtime TaxText, so they can't be case labels
					// and are compared here. A header of TaxText + " (%)" gives "TaxPercent", and
					// plain TaxText gives "Tax".
					string taxPercentText = ValdaLor.Code.Utils.DisplayData.TaxText + " (%)";
					string taxText = ValdaLor.Code.Utils.DisplayData.TaxText;
					if (name == taxPercentText)
					{
						text = "TaxPercent";
					}
					if (name == taxText)
					{
						text = "Tax";
					}
					break;
				}
			}
			return text;
		}
	}
}
