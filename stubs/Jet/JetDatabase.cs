// Stand-in for the Microsoft Jet database engine (Access .mdb files), which is not on these
// machines: an .mdb file here is a SQLite database, opened through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    public static class JetDatabase
    {
        // Windows paths as the code writes them (backslashes, drive letters kept under MONO_IOMAP).
        public static string LocalPath(string path)
        {
            return Path.GetFullPath(path.Trim().Trim('"', '\'').Replace('\\', '/'));
        }

        // "Data Source=<file>" (OLE DB), "Dbq=<file>" (ODBC) or a bare file name.
        public static string PathFromConnectionString(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"(?:Data Source|Dbq|Database)\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            return LocalPath(m.Success ? m.Groups[1].Value : connectionString);
        }

        public static void Create(string path)
        {
            path = LocalPath(path);
            if (File.Exists(path))
                throw new IOException("Database already exists.");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (SqliteConnection c = Open(path)) { }
        }

        public static SqliteConnection Open(string path)
        {
            JetFunctions.Register();
            SqliteConnection c = new SqliteConnection("Data Source=" + LocalPath(path) + ";Version=3;");
            c.Open();
            return c;
        }

        // kind: "table" or "view"; names in the order they were created.
        public static List<string> TableNames(string path, string kind)
        {
            List<string> names = new List<string>();
            using (SqliteConnection c = Open(path))
            using (SqliteCommand cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = @kind AND name NOT LIKE 'sqlite_%' ORDER BY rowid", c))
            {
                cmd.Parameters.AddWithValue("@kind", kind);
                using (SqliteDataReader r = cmd.ExecuteReader())
                    while (r.Read()) names.Add(r.GetString(0));
            }
            return names;
        }

        // Copies a table, its columns and rows, into another database, replacing a table of the
        // target name.
        public static void CopyTable(string sourcePath, string table, string targetPath, string newName)
        {
            using (SqliteConnection c = Open(targetPath))
            {
                using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @src AS src", c))
                {
                    attach.Parameters.AddWithValue("@src", LocalPath(sourcePath));
                    attach.ExecuteNonQuery();
                }
                string sql = null;
                using (SqliteCommand cmd = new SqliteCommand("SELECT sql FROM src.sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE", c))
                {
                    cmd.Parameters.AddWithValue("@name", table);
                    sql = cmd.ExecuteScalar() as string;
                }
                if (sql == null) throw new ArgumentException("The table '" + table + "' does not exist.");
                using (SqliteTransaction t = c.BeginTransaction())
                {
                    new SqliteCommand("DROP TABLE IF EXISTS main.[" + newName + "]", c, t).ExecuteNonQuery();
                    int open = sql.IndexOf('(');
                    new SqliteCommand("CREATE TABLE main.[" + newName + "] " + sql.Substring(open), c, t).ExecuteNonQuery();
                    new SqliteCommand("INSERT INTO main.[" + newName + "] SELECT * FROM src.[" + table + "]", c, t).ExecuteNonQuery();
                    t.Commit();
                }
            }
        }

        public static int Execute(string path, string jetSql)
        {
            using (SqliteConnection c = Open(path))
                return Execute(c, path, jetSql);
        }

        public static int Execute(SqliteConnection c, string path, string jetSql)
        {
            return JetSql.Execute(jetSql, c);
        }
    }
}
