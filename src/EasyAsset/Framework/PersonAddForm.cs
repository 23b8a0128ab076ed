using System.Windows.Forms;
using System.Management;
using System.IO.Ports;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Net.Sockets;
using ValdaLor.Forms;
using ValdaLor.Controls;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
namespace EasyAsset.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// Exact, case-sensitive name match against the typed post text, for use with list
        /// searches.
        /// </summary>
        private bool predicate(ComboItem c)
        {
            return c.Name == jonXjHwcEic.Text;
        }

        private struct ComboItem
        {
            public int Id;

            public string Name;

            public int Order;

            /// <summary>
            /// Returning Name lets a combo box display the entry directly.
            /// </summary>
            public override string ToString()
            {
                return this.Name;
            }
        }

        private sealed class RowMatcher
        {
            public OleDbDataReader Reader;

            public RowMatcher()
            {
            }

            internal bool MatchesId(ComboItem x)
            {
                // Parses the reader's column text on every call, so a null, empty or non-numeric
                // value throws instead of failing the match; Reader must be set and positioned on
                // a row first.
                return x.Id == int.Parse(this.Reader[Strings.StringTable.DecodeString(-515668498 ^ -515689922)].ToString());
            }
        }
    }
}
