using System.Windows.Forms;
using EasyAsset.Services;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.EasyExcel;
using ValdaLor.ErrorHandler;
using ValdaLor.Forms;
using ValdaLor.Tools;
using EasyAsset.DAL;
using System.Data.Odbc;
using EasyAsset.Classes;
using Sadad.PcPos.Core.Repository;
using SSP1126.PcPos.Net2;
using ValdaLor.Properties;
using PosInterface;
using Sadad.PcPos.Core.Models;
using Persistence;


namespace EasyAsset.Factor
{
	public partial class FactorListForm : LocalForm
	{
		/// <summary>
		/// True when the given SMS section's ID equals the section that DatabaseHelper.ToSmsSection
		/// maps from this form's docType.
		/// </summary>
		private bool MatchesDocType(SMSSection c)
		{
			// The enum result is cast to int because SMSSection.ID is compared as an integer.
			return c.ID == (int) DatabaseHelper.ToSmsSection(docType);
		}
	}
}
