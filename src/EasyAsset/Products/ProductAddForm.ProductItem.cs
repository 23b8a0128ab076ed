/*
 * Pairs a product id with its name as a small value type nested in the add-product form.
 */
using System.Linq;using System.Collections.Generic;using System.Windows.Forms;using System; using ValdaLor.Forms; using System.Data; using System.Reflection; using System.Diagnostics; using System.Drawing; using ValdaLor;

namespace EasyAsset.Products
{
    public partial class ProductAddForm : LocalForm
    {
        private struct ProductItem
        {
            public int Id;
            public string Name;
            /// <summary>
            /// Controls that display items through ToString show only Name, while Id stays hidden.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

    }
}
