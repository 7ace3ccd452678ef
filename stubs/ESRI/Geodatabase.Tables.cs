// Stand-in for ArcObjects' ESRI.ArcGIS.Geodatabase tables (ArcMap is not on these machines):
// fields, rows, cursors and query filters over tables kept in memory, in a GRID's attribute file
// (Grid.cs) or in a personal geodatabase (stubs/Jet).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriFieldType
    {
        esriFieldTypeSmallInteger = 0, esriFieldTypeInteger = 1, esriFieldTypeSingle = 2, esriFieldTypeDouble = 3,
        esriFieldTypeString = 4, esriFieldTypeDate = 5, esriFieldTypeOID = 6, esriFieldTypeGeometry = 7
    }

    public enum esriDatasetType { esriDTAny = 1, esriDTTable = 10, esriDTRasterDataset = 12 }

    public interface IEnumDatasetName
    {
        void Reset();
        IDatasetName Next();
    }

    public interface IField
    {
        string Name { get; }
        esriFieldType Type { get; }
        int Length { get; }
        IGeometryDef GeometryDef { get; }
    }

    public interface IFields
    {
        int FieldCount { get; }
        IField get_Field(int index);
        int FindField(string name);
    }

    public interface IRowBuffer
    {
        object get_Value(int index);
        void set_Value(int index, object value);
        IFields Fields { get; }
    }

    public interface IRow : IRowBuffer
    {
        int OID { get; }
        void Store();
    }

    public interface ICursor
    {
        IRow NextRow();
        void UpdateRow(IRow row);
        int FindField(string name);
        IFields Fields { get; }
    }

    public interface IQueryFilter
    {
        string WhereClause { get; set; }
        string SubFields { get; set; }
        void AddField(string name);
    }

    public interface ITable
    {
        IFields Fields { get; }
        int FindField(string name);
        int RowCount(IQueryFilter filter);
        IRow GetRow(int id);
        ICursor Search(IQueryFilter filter, bool recycling);
        ICursor Update(IQueryFilter filter, bool recycling);
    }

    public interface IDataset
    {
        string Name { get; }
        IName FullName { get; }
        IWorkspace Workspace { get; }
        string BrowseName { get; }
        bool CanCopy();
        IDataset Copy(string copyName, IWorkspace copyWorkspace);
        bool CanDelete();
        void Delete();
    }

    public interface IDatasetName
    {
        string Name { get; set; }
        IWorkspaceName WorkspaceName { get; set; }
    }

    public interface IWorkspaceName
    {
        string PathName { get; set; }
        string WorkspaceFactoryProgID { get; set; }
        IPropertySet ConnectionProperties { get; set; }
    }

    public interface IWorkspace
    {
        string PathName { get; }
        IEnumDatasetName get_DatasetNames(esriDatasetType datasetType);
    }

    public interface IFeatureWorkspace
    {
        ITable OpenTable(string name);
        IFeatureClass OpenFeatureClass(string name);
        IFeatureDataset OpenFeatureDataset(string name);
    }

    public interface IWorkspaceFactory
    {
        IWorkspace Open(IPropertySet connectionProperties, int hWnd);
        IWorkspace OpenFromFile(string fileName, int hWnd);
        IWorkspaceName Create(string parentDirectory, string Name, IPropertySet connectionProperties, int hWnd);
        bool IsWorkspace(string fileName);
    }

    public class Field : IField
    {
        public Field(string name, esriFieldType type, int length = 0) { Name = name; Type = type; Length = length; }
        public string Name { get; set; }
        public esriFieldType Type { get; set; }
        public int Length { get; set; }
        public IGeometryDef GeometryDef { get; set; }
    }

    public class Fields : IFields
    {
        public readonly List<IField> List = new List<IField>();
        public int FieldCount { get { return List.Count; } }
        public IField get_Field(int index) { return List[index]; }
        // Field names compare without regard to case, as in ArcGIS.
        public int FindField(string name)
        {
            return List.FindIndex(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class Row : IRow
    {
        internal readonly MemoryTable m_Table;
        internal object[] m_Values;

        internal Row(MemoryTable table, int oid, object[] values) { m_Table = table; OID = oid; m_Values = values; }

        public int OID { get; private set; }
        internal long RowId;
        public IFields Fields { get { return m_Table.Fields; } }
        public object get_Value(int index) { return index < m_Values.Length ? m_Values[index] : DBNull.Value; }
        public void set_Value(int index, object value)
        {
            if (index >= m_Values.Length) Array.Resize(ref m_Values, m_Table.Fields.FieldCount);
            m_Values[index] = m_Table.Coerce(index, value);
        }
        public void Store() { m_Table.StoreRow(this); }
    }

    public class Cursor : ICursor
    {
        private readonly IEnumerator<Row> m_Rows;
        private readonly MemoryTable m_Table;
        internal Cursor(MemoryTable table, IEnumerable<Row> rows) { m_Table = table; m_Rows = rows.GetEnumerator(); }
        public IFields Fields { get { return m_Table.Fields; } }
        public int FindField(string name) { return m_Table.FindField(name); }
        public IRow NextRow() { return m_Rows.MoveNext() ? m_Rows.Current : null; }
        public void UpdateRow(IRow row) { m_Table.StoreRow((Row)row); }
    }

    public class QueryFilter : IQueryFilter
    {
        public string WhereClause { get; set; } = "";
        public string SubFields { get; set; } = "*";
        public void AddField(string name) { SubFields = SubFields == "*" ? name : SubFields + "," + name; }
    }

    public class QueryFilterClass : QueryFilter { }

    // A table held in memory; subclasses save it (a GRID's attribute file, a personal geodatabase).
    public class MemoryTable : ITable, IDataset
    {
        public readonly Fields m_Fields = new Fields();
        public readonly List<Row> m_Rows = new List<Row>();

        public MemoryTable(string name) { Name = name; }

        public string Name { get; protected set; }
        /// <summary>
        /// Null here; a dataset in ArcObjects reports the workspace that holds it, so code that
        /// walks from a table to its workspace gets nothing from this stub.
        /// </summary>
        public virtual IWorkspace Workspace { get { return null; } }
        public virtual IName FullName { get { return new TableName { Name = Name, Table = this }; } }
        public virtual bool CanCopy() { return false; }
        public virtual IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException("This table cannot be copied."); }
        public string BrowseName { get { return Name; } }
        public virtual bool CanDelete() { return false; }
        public virtual void Delete() { throw new NotSupportedException("This table cannot be deleted."); }

        public IFields Fields { get { return m_Fields; } }
        public int FindField(string name) { return m_Fields.FindField(name); }

        public void AddField(IField field)
        {
            m_Fields.List.Add(field);
            foreach (Row r in m_Rows)
            {
                Array.Resize(ref r.m_Values, m_Fields.FieldCount);
                r.m_Values[m_Fields.FieldCount - 1] = field.Type == esriFieldType.esriFieldTypeString ? (object)"" : 0;
            }
        }

        public Row AddRow(params object[] values)
        {
            object[] v = new object[m_Fields.FieldCount];
            for (int i = 0; i < v.Length; i++) v[i] = Coerce(i, i < values.Length ? values[i] : null);
            Row row = new Row(this, m_Rows.Count, v);
            m_Rows.Add(row);
            return row;
        }

        internal object Coerce(int index, object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            switch (m_Fields.get_Field(index).Type)
            {
                case esriFieldType.esriFieldTypeSmallInteger:
                case esriFieldType.esriFieldTypeInteger:
                case esriFieldType.esriFieldTypeOID:
                    return Convert.ToInt32(Math.Round(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                case esriFieldType.esriFieldTypeSingle:
                case esriFieldType.esriFieldTypeDouble:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        internal virtual void StoreRow(Row row) { }

        // Where clauses as the code writes them: empty, or "<field> = <value>".
        protected IEnumerable<Row> Select(IQueryFilter filter)
        {
            string where = filter == null ? "" : (filter.WhereClause ?? "").Trim();
            if (where.Length == 0) return m_Rows.ToArray();
            Match m = Regex.Match(where, @"^\[?""?(\w+)""?\]?\s*=\s*'?([^']*)'?$");
            if (!m.Success) throw new ArgumentException("Unsupported where clause: " + where);
            int f = FindField(m.Groups[1].Value);
            if (f < 0) throw new ArgumentException("Field not found: " + m.Groups[1].Value);
            string wanted = m.Groups[2].Value.Trim();
            return m_Rows.FindAll(r => string.Equals(Convert.ToString(r.get_Value(f), CultureInfo.InvariantCulture), wanted, StringComparison.OrdinalIgnoreCase)
                || (r.get_Value(f) is int || r.get_Value(f) is double) && double.TryParse(wanted, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && Convert.ToDouble(r.get_Value(f)) == d);
        }

        public int RowCount(IQueryFilter filter) { return new List<Row>(Select(filter)).Count; }
        /// <summary>
        /// Takes a position in the row list, which matches the OID that AddRow gives; ArcObjects'
        /// GetRow looks the row up by its object id instead.
        /// </summary>
        public IRow GetRow(int id) { return m_Rows[id]; }
        /// <summary>
        /// The recycling flag is ignored: each row handed out is the table's own Row object, so
        /// set_Value changes the table at once and rows stay valid after the next NextRow; in
        /// ArcObjects a recycling cursor reuses one row object, and edits reach the table only
        /// through Store or UpdateRow.
        /// </summary>
        public ICursor Search(IQueryFilter filter, bool recycling) { return new Cursor(this, Select(filter)); }
        public ICursor Update(IQueryFilter filter, bool recycling) { return new Cursor(this, Select(filter)); }
    }

    // The name of a table: a table name in a workspace.
    public class TableName : IDatasetName, IName
    {
        public MemoryTable Table;
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
        /// <summary>
        /// Throws here; IName.Open on an ArcObjects table name opens the table itself.
        /// </summary>
        public object Open() { throw new NotSupportedException("Open the workspace and the table through IFeatureWorkspace."); }
    }

    public class TableNameClass : TableName { }

    public class WorkspaceName : IWorkspaceName, IName
    {
        public string PathName { get; set; }
        public string WorkspaceFactoryProgID { get; set; }
        public IPropertySet ConnectionProperties { get; set; }
        public Func<IWorkspace> Opener;
        /// <summary>
        /// Opens only through the Opener delegate and ignores PathName and WorkspaceFactoryProgID,
        /// from which an ArcObjects WorkspaceName opens the workspace through its factory.
        /// </summary>
        public object Open() { return Opener(); }
    }

    public class WorkspaceNameClass : WorkspaceName { }
}

namespace ESRI.ArcGIS.esriSystem
{
    public interface IName
    {
        object Open();
    }

    public interface IPropertySet
    {
        void SetProperty(string name, object value);
        object GetProperty(string name);
    }

    public class PropertySet : IPropertySet
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public void SetProperty(string name, object value) { m_Values[name] = value; }
        public object GetProperty(string name) { object v; return m_Values.TryGetValue(name, out v) ? v : null; }
    }

    public class PropertySetClass : PropertySet { }
}

namespace ESRI.ArcGIS.Geodatabase
{
    public class EnumDatasetName : IEnumDatasetName
    {
        private readonly List<IDatasetName> m_Names;
        private int m_Next;
        public EnumDatasetName(List<IDatasetName> names) { m_Names = names; }
        public void Reset() { m_Next = 0; }
        public IDatasetName Next() { return m_Next < m_Names.Count ? m_Names[m_Next++] : null; }
    }
}
