// Stand-in for the Microsoft Jet SQL dialect: rewrites the Jet SQL that the code sends into SQLite.
using System;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    public static class JetSql
    {
        public static string Translate(string sql, SqliteConnection c)
        {
            string s = sql;
            s = Regex.Replace(s, @"\biif\s*\(", "JETIIF(", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"\bround\s*\(", "JETROUND(", RegexOptions.IgnoreCase);
            return s;
        }
    }
}
