using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace EasyAsset.Factor
{
    public partial class FactorListForm
    {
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
