// Stand-in for the maker's MyLibrary: merges a caller's select list, filter, order and SET list into SQL text.
using System.Text.RegularExpressions;

namespace MyLibrary
{
    public static class SqlExtensions
    {
        public static string SelectExtension(this string pSQL, string pSELECT, string pWHERE, string pORDER)
        {
            if (!string.IsNullOrEmpty(pSELECT)) pSQL = new Regex(@"\*").Replace(pSQL, _ => pSELECT, 1);
            if (!string.IsNullOrEmpty(pORDER)) pSQL = Regex.Replace(pSQL, "ORDER BY[^\n]*", _ => "ORDER BY " + pORDER);
            return Where(pSQL, pWHERE);
        }

        public static string DeleteSqlExtension(this string pSQL, string pWHERE) => Where(pSQL, pWHERE);

        public static string UpdateSqlExtension(this string pSQL, string pSET, string pWHERE) => Where(string.IsNullOrEmpty(pSET)
            ? pSQL : Regex.Replace(pSQL, @"SET\b[\s\S]*?(?=\bFROM\b)", _ => "SET " + pSET + "\n"), pWHERE);

        static string Where(string pSQL, string pWHERE)
        {
            if (string.IsNullOrEmpty(pWHERE)) return pSQL;
            int i = pSQL.LastIndexOf("ORDER BY");
            pWHERE = "AND (" + pWHERE + ")\n";
            return i < 0 ? pSQL + pWHERE : pSQL.Insert(i, pWHERE);
        }
    }
}
