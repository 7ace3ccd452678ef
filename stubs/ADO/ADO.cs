// Stand-in for ADODB and ADOX (Microsoft ActiveX Data Objects, not on these machines): the members
// that the code calls, over the Jet stand-in (stubs/Jet).
using System;
using System.Collections;
using System.Collections.Generic;

namespace ADODB
{
    public class Connection
    {
        public string ConnectionString;
        public string DatabasePath;

        // Takes the ODBC form "Driver={Microsoft Access Driver (*.mdb)};Dbq=<file>" or the OLE DB
        // form "Provider=...;Data Source=<file>".
        public virtual void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            this.ConnectionString = ConnectionString;
            DatabasePath = Jet.JetDatabase.PathFromConnectionString(ConnectionString);
            if (!System.IO.File.Exists(DatabasePath))
                throw new System.IO.FileNotFoundException("Could not find file '" + DatabasePath + "'.");
        }

        public virtual void Close() { }
    }

    public class ConnectionClass : Connection { }

    public class Command
    {
        public string CommandText;
    }
}

namespace ADOX
{
    public class Table { public string Name; }
    public class View { public string Name; public object Command; }
    public class Procedure { public string Name; public object Command; }

    public class NamedCollection<T> : IEnumerable
    {
        internal Func<List<T>> Read;
        internal Action<string> Drop;
        public int Count { get { return Read().Count; } }
        public T this[int index] { get { return Read()[index]; } }
        public IEnumerator GetEnumerator() { return Read().GetEnumerator(); }
        public void Delete(object Item) { Drop(Item.ToString()); }
    }

    public class Catalog
    {
        private object m_Connection;
        private string m_Path;

        // Set to an open ADODB.Connection, or to a connection string.
        public object ActiveConnection
        {
            get { return m_Connection; }
            set
            {
                m_Connection = value;
                ADODB.Connection con = value as ADODB.Connection;
                m_Path = con != null ? con.DatabasePath : Jet.JetDatabase.PathFromConnectionString(value.ToString());
            }
        }

        // Creates a new, empty database file from a connection string and connects to it.
        public virtual object Create(string ConnectString)
        {
            m_Path = Jet.JetDatabase.PathFromConnectionString(ConnectString);
            Jet.JetDatabase.Create(m_Path);
            m_Connection = ConnectString;
            return m_Connection;
        }

        public NamedCollection<Table> Tables
        {
            get
            {
                return new NamedCollection<Table> {
                    Read = () => Jet.JetDatabase.TableNames(m_Path, "table").ConvertAll(n => new Table { Name = n }),
                    Drop = n => Jet.JetDatabase.Execute(m_Path, "DROP TABLE [" + n + "]") };
            }
        }

        public NamedCollection<View> Views
        {
            get
            {
                return new NamedCollection<View> {
                    Read = () => Jet.JetDatabase.TableNames(m_Path, "view").ConvertAll(n => new View { Name = n }),
                    Drop = n => Jet.JetDatabase.Execute(m_Path, "DROP VIEW [" + n + "]") };
            }
        }

        // Jet stored procedures (parameter queries) are not kept by the stand-in: the list is empty.
        public NamedCollection<Procedure> Procedures
        {
            get { return new NamedCollection<Procedure> { Read = () => new List<Procedure>(), Drop = n => { } }; }
        }
    }

    public class CatalogClass : Catalog { }
}
