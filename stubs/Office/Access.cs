// Stand-in for Microsoft Access automation (Microsoft.Office.Interop.Access; Access is not on these
// machines): open and close a database, list its tables, and copy a table to another database,
// over the Jet stand-in (stubs/Jet).
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Access
{
    /// <summary>
    /// ApplicationClass only remembers the path of the open database, which CurrentData and DoCmd
    /// read; no Access process or window exists, so Visible shows nothing.
    /// </summary>
    public enum AcQuitOption { acQuitPrompt = 0, acQuitSaveAll = 1, acQuitSaveNone = 2 }
    public enum AcDataTransferType { acImport = 0, acExport = 1, acLink = 2 }
    public enum AcObjectType { acDefault = -1, acTable = 0, acQuery = 1 }

    public class AccessObject
    {
        public string Name { get; internal set; }
    }

    public class AllObjects
    {
        private readonly List<AccessObject> m_Items;
        internal AllObjects(List<AccessObject> items) { m_Items = items; }
        public int Count { get { return m_Items.Count; } }
        public AccessObject this[object index]
        {
            get
            {
                if (index is string) return m_Items.Find(o => string.Equals(o.Name, (string)index, StringComparison.OrdinalIgnoreCase));
                return m_Items[Convert.ToInt32(index)];
            }
        }
    }

    public class CurrentData
    {
        private readonly string m_Path;
        internal CurrentData(string path) { m_Path = path; }
        public AllObjects AllTables
        {
            get { return new AllObjects(Jet.JetDatabase.TableNames(m_Path, "table").ConvertAll(n => new AccessObject { Name = n })); }
        }
    }

    public class DoCmd
    {
        private readonly ApplicationClass m_App;
        internal DoCmd(ApplicationClass app) { m_App = app; }

        // Export copies a table of the current database into another one, replacing a table of
        // the same name; import copies the other way.
        public void TransferDatabase(AcDataTransferType TransferType, object DatabaseType, object DatabaseName, AcObjectType ObjectType,
            object Source, object Destination, object StructureOnly, object StoreLogin)
        {
            if (m_App.CurrentDb == null) throw new InvalidOperationException("No database is open.");
            // DatabaseType, ObjectType, StructureOnly and StoreLogin are ignored, and acLink
            // copies the rows as acImport does, whereas Access would link the table.
            if (TransferType == AcDataTransferType.acExport)
                Jet.JetDatabase.CopyTable(m_App.CurrentDb, Source.ToString(), DatabaseName.ToString(), Destination.ToString());
            else
                Jet.JetDatabase.CopyTable(DatabaseName.ToString(), Source.ToString(), m_App.CurrentDb, Destination.ToString());
        }
    }

    public class ApplicationClass
    {
        internal string CurrentDb;

        public string Version { get { return "11.0"; } }
        public bool Visible { get; set; }

        public void OpenCurrentDatabase(string filepath, bool Exclusive = false, string bstrPassword = "")
        {
            if (CurrentDb != null) throw new InvalidOperationException("A database is already open.");
            string path = Jet.JetDatabase.LocalPath(filepath);
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + filepath + "'.");
            CurrentDb = path;
        }

        public void CloseCurrentDatabase() { CurrentDb = null; }

        public CurrentData CurrentData
        {
            get
            {
                if (CurrentDb == null) throw new InvalidOperationException("No database is open.");
                return new CurrentData(CurrentDb);
            }
        }

        public DoCmd DoCmd { get { return new DoCmd(this); } }

        public void Quit(AcQuitOption Option = AcQuitOption.acQuitSaveAll) { CurrentDb = null; }
    }
}
