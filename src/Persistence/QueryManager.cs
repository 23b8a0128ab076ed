/*
 * Gathers string constants so the access-control queries name their table and columns in one
 * place; as const fields, their values are compiled into each calling assembly.
 */
namespace Persistence
{
    /// <summary>
    /// Table and column names used by the access-control queries.
    /// </summary>
    public static class QueryManager
    {
        public static class Tables
        {
            public const string AccessControl = "Tbl060AccessControl";
        }

        public static class Column
        {
            public const string ID = "ID";
            public const string FormID = "FormID";
            public const string FormTag = "FormTag";
            public const string RegTime = "RegTime";
            public const string UserID = "UserID";
            public const string Value = "Value";
        }
    }
}
