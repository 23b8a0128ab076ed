// Stand-in for the OLE DB provider (System.Data.OleDb) over SQLite: SQLite errors surface as
// OleDbException with SQLite's message.
using System.Runtime.InteropServices;

namespace System.Data.OleDb
{
    [Serializable]
    public sealed class OleDbException : ExternalException
    {
        internal OleDbException(string message)
            : base(message)
        {
        }

        internal OleDbException(Exception inner)
            : base(inner.Message, inner)
        {
        }
    }
}
