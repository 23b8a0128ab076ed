/*
 * Tests whether an SMS section belongs to the form's current document type.
 */
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;
using System.Data.Odbc;
using PosInterface;
using Persistence;


namespace EasyAsset.Factor
{
	public partial class FactorListForm : LocalForm
	{
		private bool MatchesDocType(SMSSection c)
		{
			// Matches when the section's ID equals the integer value of the section mapped from
			// docType.
			return c.ID == (int) DatabaseHelper.ToSmsSection(docType);
		}
	}
}
