// Stand-in for the OLE DB provider (System.Data.OleDb) over SQLite: the Access-SQL forms the
// program's plain SQL uses, rewritten for SQLite (TOP n, #...# literals, True/False, dbo.,
// placeholders). Nothing else is translated.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        /// <summary>How dates are stored as text in the SQLite file.</summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private static readonly string[] DateLiteralFormats =
        {
            "M/d/yyyy", "M/d/yyyy H:mm", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt", "M/d/yyyy h:mm:ss tt",
            "yyyy-M-d", "yyyy-M-d H:mm", "yyyy-M-d H:mm:ss",
            "yyyy/M/d", "yyyy/M/d H:mm", "yyyy/M/d H:mm:ss"
        };

        /// <summary>
        /// Returns the SQLite text; every ? and @name outside literals and [brackets] becomes
        /// @p0, @p1 ... in order, and their number is given back in slots.
        /// </summary>
        internal static string Translate(string sql, out int slots)
        {
            var sb = new StringBuilder(sql.Length + 16);
            var limits = new List<KeyValuePair<int, string>>();
            int depth = 0;
            string lastWord = null;
            int n = sql.Length;
            int i = 0;
            slots = 0;
            while (i < n)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    int j = i + 1;
                    while (j < n)
                    {
                        if (sql[j] == c)
                        {
                            if (j + 1 < n && sql[j + 1] == c)
                                j += 2;
                            else
                                break;
                        }
                        else
                        {
                            j++;
                        }
                    }
                    j = Math.Min(j + 1, n);
                    sb.Append(sql, i, j - i);
                    i = j;
                    lastWord = null;
                    continue;
                }
                if (c == '[')
                {
                    int j = sql.IndexOf(']', i);
                    j = j < 0 ? n : j + 1;
                    sb.Append(sql, i, j - i);
                    i = j;
                    lastWord = null;
                    continue;
                }
                if (c == '#')
                {
                    int j = ClosingHash(sql, i);
                    if (j > 0)
                    {
                        sb.Append(HashLiteral(sql.Substring(i + 1, j - i - 1)));
                        i = j + 1;
                        lastWord = null;
                        continue;
                    }
                }
                if (c == '?')
                {
                    sb.Append("@p").Append(slots++);
                    i++;
                    lastWord = null;
                    continue;
                }
                if (c == '@' && i + 1 < n && IsWordChar(sql[i + 1]))
                {
                    int j = i + 1;
                    while (j < n && IsWordChar(sql[j]))
                        j++;
                    sb.Append("@p").Append(slots++);
                    i = j;
                    lastWord = null;
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    int j = i;
                    while (j < n && IsWordChar(sql[j]))
                        j++;
                    string word = sql.Substring(i, j - i);
                    string upper = word.ToUpperInvariant();
                    bool qualified = i > 0 && sql[i - 1] == '.';
                    bool qualifier = j < n && sql[j] == '.';
                    if (!qualified && qualifier && upper == "DBO")
                    {
                        i = j + 1;
                        continue;
                    }
                    if (!qualified && !qualifier && (upper == "TRUE" || upper == "FALSE"))
                    {
                        sb.Append(upper == "TRUE" ? "1" : "0");
                        i = j;
                        lastWord = null;
                        continue;
                    }
                    if (upper == "TOP" && (lastWord == "SELECT" || lastWord == "DISTINCT"))
                    {
                        int k = j;
                        while (k < n && char.IsWhiteSpace(sql[k]))
                            k++;
                        int d = k;
                        while (d < n && char.IsDigit(sql[d]))
                            d++;
                        if (d > k && (d == n || !IsWordChar(sql[d])))
                        {
                            limits.Add(new KeyValuePair<int, string>(depth, sql.Substring(k, d - k)));
                            i = d;
                            lastWord = null;
                            continue;
                        }
                    }
                    sb.Append(word);
                    i = j;
                    lastWord = upper;
                    continue;
                }
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    AppendLimit(sb, limits, depth);
                    depth--;
                }
                else if (c == ';')
                {
                    AppendLimit(sb, limits, depth);
                }
                if (!char.IsWhiteSpace(c))
                    lastWord = null;
                sb.Append(c);
                i++;
            }
            for (int k = limits.Count - 1; k >= 0; k--)
                sb.Append(" LIMIT ").Append(limits[k].Value);
            return sb.ToString();
        }

        private static void AppendLimit(StringBuilder sb, List<KeyValuePair<int, string>> limits, int depth)
        {
            int last = limits.Count - 1;
            if (last >= 0 && limits[last].Key == depth)
            {
                sb.Append(" LIMIT ").Append(limits[last].Value);
                limits.RemoveAt(last);
            }
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>
        /// The # that closes a #...# literal is the next one followed by the end, a space, a comma,
        /// a closing parenthesis or a semicolon; so a value holding # signs itself
        /// (update DisplayInfo set ColumnWidth = #100#200#-1#) stays one literal.
        /// </summary>
        private static int ClosingHash(string sql, int start)
        {
            for (int j = start + 1; j < sql.Length; j++)
            {
                if (sql[j] != '#')
                    continue;
                if (j + 1 == sql.Length)
                    return j;
                char next = sql[j + 1];
                if (char.IsWhiteSpace(next) || next == ',' || next == ')' || next == ';')
                    return j;
            }
            return -1;
        }

        /// <summary>#M/d/yyyy# and the like become date text; any other #text# a string literal.</summary>
        private static string HashLiteral(string content)
        {
            DateTime date;
            if (DateTime.TryParseExact(content.Trim(), DateLiteralFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
            return "'" + content.Replace("'", "''") + "'";
        }

        internal static bool TryParseStoredDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
