// Stand-in for System.Data.OleDb with the Microsoft Jet 4.0 provider (Mono's OleDb is not
// implemented and Jet is not on these machines): connections, commands and data readers over the
// Jet stand-in (stubs/Jet). Compiled into the assemblies that use OleDb, where it takes the place
// of Mono's classes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection m_Connection;
        internal string m_Path;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public ConnectionState State { get { return m_Connection == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            if (m_Connection != null) throw new InvalidOperationException("The connection is already open.");
            m_Path = Jet.JetDatabase.PathFromConnectionString(ConnectionString);
            if (!IO.File.Exists(m_Path)) throw new OleDbException("Could not find file '" + m_Path + "'.");
            m_Connection = Jet.JetDatabase.Open(m_Path);
        }

        public void Close()
        {
            if (m_Connection != null) m_Connection.Dispose();
            m_Connection = null;
        }

        public void Dispose() { Close(); }

        public OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }

        // The Tables rowset: TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE ("TABLE" or "VIEW").
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // Only the Tables rowset is served here, with four of its columns, only the TABLE_TYPE
            // restriction applied and only the kinds TABLE and VIEW listed; the real provider
            // offers many rowsets and more columns, filters on each restriction and also lists
            // system tables.
            if (schema != OleDbSchemaGuid.Tables) throw new ArgumentException("Unsupported schema rowset.");
            DataTable table = new DataTable("Tables");
            foreach (string c in new[] { "TABLE_CATALOG", "TABLE_SCHEMA", "TABLE_NAME", "TABLE_TYPE" }) table.Columns.Add(c);
            string type = restrictions != null && restrictions.Length > 3 ? restrictions[3] as string : null;
            foreach (string kind in new[] { "TABLE", "VIEW" })
                if (type == null || type == kind)
                    foreach (string name in Jet.JetDatabase.TableNames(m_Path, kind.ToLowerInvariant()))
                        table.Rows.Add(null, null, name, kind);
            return table;
        }
    }

    public sealed class OleDbException : Exception
    {
        public OleDbException(string message) : base(message) { }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }

        private SqliteConnection Open()
        {
            if (Connection == null || Connection.m_Connection == null) throw new InvalidOperationException("The connection is not open.");
            return Connection.m_Connection;
        }

        public int ExecuteNonQuery()
        {
            try { return Jet.JetDatabase.Execute(Open(), Connection.m_Path, CommandText); }
            catch (SqliteException e) { throw new OleDbException(e.Message); }
        }

        public OleDbDataReader ExecuteReader()
        {
            try
            {
                SqliteCommand cmd = new SqliteCommand(Jet.JetSql.Translate(CommandText, Open()), Open());
                return new OleDbDataReader(cmd.ExecuteReader());
            }
            catch (SqliteException e) { throw new OleDbException(e.Message); }
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader r = ExecuteReader())
                return r.Read() ? r.GetValue(0) : null;
        }

        public void Dispose() { }
    }

    // Values come back with Jet's types: whole numbers as Int32 when they fit, other numbers as
    // Double, text as String and Null as DBNull.
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader m_Reader;

        internal OleDbDataReader(SqliteDataReader reader) { m_Reader = reader; }

        public int FieldCount { get { return m_Reader.FieldCount; } }
        public bool Read() { return m_Reader.Read(); }
        public string GetName(int i) { return m_Reader.GetName(i); }

        public object GetValue(int i)
        {
            object v = m_Reader.GetValue(i);
            if (v is long) { long l = (long)v; return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : (double)l; }
            if (v is float || v is decimal) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            // Binary values become UTF-8 text in this stub, whereas the real reader hands them
            // back as byte arrays.
            if (v is byte[]) return Text.Encoding.UTF8.GetString((byte[])v);
            return v ?? DBNull.Value;
        }

        public object this[int i] { get { return GetValue(i); } }
        public string GetString(int i) { return Convert.ToString(GetValue(i), CultureInfo.InvariantCulture); }

        public int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public DataTable GetSchemaTable()
        {
            // Only the name and ordinal columns are filled here, where the real schema table also
            // gives each column's type, size and other properties.
            DataTable table = new DataTable("SchemaTable");
            table.Columns.Add("ColumnName");
            table.Columns.Add("ColumnOrdinal", typeof(int));
            for (int i = 0; i < FieldCount; i++) table.Rows.Add(GetName(i), i);
            return table;
        }

        public void Close() { m_Reader.Dispose(); }
        public void Dispose() { Close(); }
    }
}
