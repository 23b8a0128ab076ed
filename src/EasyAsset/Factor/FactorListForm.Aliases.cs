using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace EasyAsset.Factor
{
    public partial class FactorListForm
    {
        private void RefreshList()
        {
            LoadList();
        }

        private void DeleteFactor(int id)
        {
            RemoveFactorStock(id);
        }

        private string GetFieldName(string str)
        {
            return GetTaxDisplayValue(str);
        }

        private void AdditionalDataTSButton_Click(object sender, EventArgs e)
        {
            OnAdditionalDataClick(sender, e);
        }

        private void ProducingLettersTSButton_Click(object sender, EventArgs e)
        {
            SendSmsMessages(sender, e);
        }

        private void TransactionVpcTsButton_Click(object sender, EventArgs e)
        {
            DeleteSelectedFactor(sender, e);
        }

        /// <summary>
        /// Matches the saved hidden-column setting whose index is the current ColumnIndex.
        /// </summary>
        private class ColumnTextFilter
        {
            public FactorListForm Owner;
            public int ColumnIndex;

            public bool MatchesColumnText(CustomShow cs)
            {
                return cs.ColumnIndex == ColumnIndex;
            }
        }
    }
}
