using System.Data;

namespace Persistence
{
    /// <summary>
    /// Keeps the shared connection in the state a caller found it in: a query opens it when it
    /// is closed, and afterwards it is closed again only if the query opened it.
    /// </summary>
    public static class ConnectionGuard
    {
        /// <summary>
        /// Returns true when the connection is already held open by someone else; otherwise opens
        /// it for the query and returns false.
        /// </summary>
        public static bool IsLocked()
        {
            return !DatabaseHelper.OpenIfClosed();
        }

        /// <summary>
        /// Called after the query with the value IsLocked gave: closes the connection unless it
        /// was open before.
        /// </summary>
        public static void OnQuery(bool locked)
        {
            DatabaseHelper.CloseIfOpened(!locked);
        }

        public static bool IsDbOpen()
        {
            return DatabaseHelper.Connection.State == ConnectionState.Open;
        }

        /// <summary>
        /// Puts the connection back to the state IsDbOpen reported: open when it was open,
        /// closed when it was closed.
        /// </summary>
        public static void OpenCloseDb(bool open)
        {
            if (open)
                DatabaseHelper.OpenIfClosed();
            else
                DatabaseHelper.Connection.Close();
        }
    }
}
