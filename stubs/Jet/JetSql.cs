// Stand-in for the Microsoft Jet SQL dialect: rewrites the Jet SQL that the code sends into SQLite.
// SELECT ... INTO makes a new table; FROM t IN '<file>.mdb' reads a table of another database;
// IIf with a missing or empty false part gives Null; an alias may be used later in the same SELECT
// list; "/" always divides as floating point; Sum gives a Double; Round rounds as Jet does; double
// quotes delimit text. Tables made here compare text without regard to case.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace Jet
{
    /// <summary>
    /// Each statement is cut into tokens, rewritten by changing token values in place (an empty
    /// value drops a token), and joined back into SQLite text. Execute also splits a top-level
    /// SELECT ... INTO into two statements run in one transaction: a CREATE TABLE whose columns
    /// come from running the SELECT with LIMIT 0, and an INSERT of the same SELECT.
    /// </summary>
    public static class JetSql
    {
        private enum Kind { Space, Text, Name, Word, Number, Symbol }

        private class Token
        {
            public Kind Kind;
            public string Value;
            public Token(Kind kind, string value) { Kind = kind; Value = value; }
            public bool Is(string word) { return (Kind == Kind.Word || Kind == Kind.Symbol) && string.Equals(Value, word, StringComparison.OrdinalIgnoreCase); }
            public override string ToString() { return Value; }
        }

        private static List<Token> Tokenize(string sql)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char ch = sql[i];
                int start = i;
                if (char.IsWhiteSpace(ch))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(Kind.Space, " "));
                }
                else if (ch == '\'' || ch == '"')
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == ch && i + 1 < sql.Length && sql[i + 1] == ch) { sb.Append(ch); i += 2; }
                        else if (sql[i] == ch) { i++; break; }
                        else sb.Append(sql[i++]);
                    }
                    tokens.Add(new Token(Kind.Text, "'" + sb.ToString().Replace("'", "''") + "'"));
                }
                else if (ch == '[')
                {
                    while (i < sql.Length && sql[i] != ']') i++;
                    while (i + 1 < sql.Length && sql[i + 1] == ']') i += 2;
                    i++;
                    tokens.Add(new Token(Kind.Name, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(ch) || ch == '_')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    tokens.Add(new Token(Kind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(ch) || (ch == '.' && i + 1 < sql.Length && char.IsDigit(sql[i + 1]) && (tokens.Count == 0 || tokens.Last().Kind != Kind.Word && tokens.Last().Kind != Kind.Name)))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.' || sql[i] == 'E' || sql[i] == 'e')) i++;
                    tokens.Add(new Token(Kind.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>") { tokens.Add(new Token(Kind.Symbol, two)); i += 2; }
                    else { tokens.Add(new Token(Kind.Symbol, ch.ToString())); i++; }
                }
            }
            return tokens;
        }

        private static string Join(IEnumerable<Token> tokens) { return string.Concat(tokens.Select(t => t.Value)); }

        private static int Next(List<Token> t, int i)
        {
            i++;
            while (i < t.Count && t[i].Kind == Kind.Space) i++;
            return i;
        }

        private static int Previous(List<Token> t, int i)
        {
            i--;
            while (i >= 0 && t[i].Kind == Kind.Space) i--;
            return i;
        }

        private static string Bare(string name) { return name.StartsWith("[") ? name.Substring(1, name.Length - 2).Replace("]]", "]") : name; }

        // The rewrites that every statement gets; databases named with IN '<file>' are attached.
        private static List<Token> Rewrite(string sql, SqliteConnection c)
        {
            List<Token> t = Tokenize(sql);
            // Only the rewrites below are made, so Jet's & for joining text, the \ and Mod
            // operators, the * and ? wildcards of Like and #date# literals reach SQLite unchanged,
            // and SQLite reads & as a bitwise AND.
            for (int i = 0; i < t.Count; i++)
            {
                Token tok = t[i];
                if (tok.Kind == Kind.Word && Next(t, i) < t.Count && t[Next(t, i)].Is("("))
                {
                    if (tok.Is("IIf")) tok.Value = "JETIIF";
                    else if (tok.Is("Round")) tok.Value = "JETROUND";
                    else if (tok.Is("Sum")) tok.Value = "JETSUM";
                }
                else if (tok.Is("/"))
                    tok.Value = "*1.0/";
                else if (tok.Is(",") && Next(t, i) < t.Count && t[Next(t, i)].Is(")"))
                    tok.Value = "";
                else if (tok.Is("IN") && Next(t, i) < t.Count && t[Next(t, i)].Kind == Kind.Text)
                {
                    int file = Next(t, i);
                    string path = JetDatabase.LocalPath(t[file].Value.Substring(1, t[file].Value.Length - 2).Replace("''", "'"));
                    string schema = "ext" + ((uint)path.ToLowerInvariant().GetHashCode()).ToString();
                    bool attached = false;
                    using (SqliteCommand list = new SqliteCommand("PRAGMA database_list", c))
                    using (SqliteDataReader r = list.ExecuteReader())
                        while (r.Read()) attached |= r.GetString(1) == schema;
                    if (!attached)
                        using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @file AS " + schema, c))
                        {
                            attach.Parameters.AddWithValue("@file", path);
                            attach.ExecuteNonQuery();
                        }
                    int table = Previous(t, i);
                    t[table].Value = schema + "." + t[table].Value;
                    tok.Value = "";
                    t[file].Value = "";
                }
            }
            InlineAliases(t);
            return t;
        }

        // Jet lets a later item of a SELECT list name the alias of an earlier one; SQLite does not,
        // so the earlier expression is put in its place.
        private static void InlineAliases(List<Token> t)
        {
            for (int i = 0; i < t.Count; i++)
                if (t[i].Is("SELECT")) InlineAliasesFrom(t, i);
        }

        private static void InlineAliasesFrom(List<Token> t, int select)
        {
            Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int depth = 0;
            int itemStart = Next(t, select);
            if (itemStart < t.Count && t[itemStart].Is("DISTINCT")) itemStart = Next(t, itemStart);
            for (int i = itemStart; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) { if (depth == 0) return; depth--; }
                bool end = depth == 0 && (t[i].Is(",") || t[i].Is("INTO") || t[i].Is("FROM"));
                if (!end) continue;
                // the item is t[itemStart .. i-1]; "expr AS alias" records the alias
                int last = Previous(t, i);
                int asWord = Previous(t, last);
                if (asWord > itemStart && t[asWord].Is("AS") && (t[last].Kind == Kind.Word || t[last].Kind == Kind.Name))
                {
                    for (int k = itemStart; k < asWord; k++)
                    {
                        Token tok = t[k];
                        if (tok.Kind != Kind.Word && tok.Kind != Kind.Name) continue;
                        string expr;
                        int before = Previous(t, k), after = Next(t, k);
                        if (before >= 0 && t[before].Is(".")) continue;
                        if (after < t.Count && (t[after].Is(".") || t[after].Is("("))) continue;
                        if (aliases.TryGetValue(Bare(tok.Value), out expr)) tok.Value = "(" + expr + ")";
                    }
                    aliases[Bare(t[last].Value)] = Join(t.Skip(itemStart).Take(asWord - itemStart)).Trim();
                }
                if (!t[i].Is(",")) return;
                itemStart = i + 1;
            }
        }

        // A statement that reads (SELECT without INTO).
        public static string Translate(string sql, SqliteConnection c)
        {
            return Join(Rewrite(sql, c));
        }

        // Runs any statement; SELECT ... INTO makes the new table with columns that compare text
        // without regard to case.
        public static int Execute(string sql, SqliteConnection c)
        {
            List<Token> t = Rewrite(sql, c);
            int first = Next(t, -1);
            int into = -1, depth = 0;
            if (first < t.Count && t[first].Is("SELECT"))
                for (int i = first; i < t.Count; i++)
                {
                    if (t[i].Is("(")) depth++;
                    else if (t[i].Is(")")) depth--;
                    else if (depth == 0 && t[i].Is("INTO")) { into = i; break; }
                    else if (depth == 0 && t[i].Is("FROM")) break;
                }
            if (into < 0)
                using (SqliteCommand cmd = new SqliteCommand(Join(t), c))
                    return cmd.ExecuteNonQuery();

            int nameAt = Next(t, into);
            string table = Bare(t[nameAt].Value);
            t[into].Value = "";
            t[nameAt].Value = "";
            string select = Join(t);
            using (SqliteCommand exists = new SqliteCommand("SELECT count(*) FROM sqlite_master WHERE name = @name COLLATE NOCASE", c))
            {
                exists.Parameters.AddWithValue("@name", table);
                if (Convert.ToInt64(exists.ExecuteScalar()) > 0) throw new SqliteException("Table '" + table + "' already exists.");
            }
            // a column copied from a table keeps its type, a computed one has none
            List<string> columns = new List<string>(), types = new List<string>();
            using (SqliteCommand probe = new SqliteCommand(select + " LIMIT 0", c))
            using (SqliteDataReader r = probe.ExecuteReader())
                for (int i = 0; i < r.FieldCount; i++) { columns.Add(r.GetName(i)); types.Add(r.GetDataTypeName(i) ?? ""); }
            using (SqliteTransaction tx = c.BeginTransaction())
            {
                new SqliteCommand(CreateTable(table, columns, types), c, tx).ExecuteNonQuery();
                int n = new SqliteCommand("INSERT INTO [" + table + "] " + select, c, tx).ExecuteNonQuery();
                tx.Commit();
                return n;
            }
        }

        public static string CreateTable(string table, IEnumerable<string> columns, IEnumerable<string> types = null)
        {
            List<string> t = types == null ? null : types.ToList();
            return "CREATE TABLE [" + table + "] (" + string.Join(", ", columns.Select((col, k) =>
                "[" + col.Replace("]", "]]") + "]" + (t == null ? "" : " " + t[k]) + " COLLATE NOCASE")) + ")";
        }
    }
}
