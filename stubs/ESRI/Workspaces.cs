// Stand-in for ArcObjects' workspaces (ESRI.ArcGIS.DataSourcesGDB, DataSourcesFile and
// GeoDatabaseUI; ArcMap is not on these machines): the personal geodatabase, an .mdb file kept by
// the Jet stand-in (stubs/Jet); the INFO tables of a folder of GRIDs; and the export of a table into
// a personal geodatabase.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using Mono.Data.Sqlite;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    public class AccessWorkspaceFactory : WorkspaceFactory
    {
        protected override IWorkspace OpenWorkspace(string fileName) { return new AccessWorkspace(fileName); }

        // Creates <parentDirectory>\<Name>.mdb.
        public override IWorkspaceName Create(string parentDirectory, string Name, IPropertySet connectionProperties, int hWnd)
        {
            string path = parentDirectory + "\\" + Name + ".mdb";
            Jet.JetDatabase.Create(path);
            return new WorkspaceName { PathName = path, WorkspaceFactoryProgID = "esriDataSourcesGDB.AccessWorkspaceFactory", Opener = () => new AccessWorkspace(path) };
        }

        public override bool IsWorkspace(string fileName) { return File.Exists(Jet.JetDatabase.LocalPath(fileName)); }
    }

    public class AccessWorkspaceFactoryClass : AccessWorkspaceFactory { }

    public class AccessWorkspace : IWorkspace, IFeatureWorkspace, IDataset
    {
        public AccessWorkspace(string path) { PathName = path; }

        public string PathName { get; private set; }
        public string Name { get { return Path.GetFileNameWithoutExtension(Jet.JetDatabase.LocalPath(PathName)); } }
        public string BrowseName { get { return Name; } }
        public IWorkspace Workspace { get { return this; } }
        public IName FullName { get { return new WorkspaceName { PathName = PathName, Opener = () => this }; } }
        public bool CanCopy() { return false; }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException(); }
        /// <summary>
        /// A personal geodatabase cannot be deleted or copied in this stub, whereas ArcObjects
        /// allows both.
        /// </summary>
        public bool CanDelete() { return false; }
        public void Delete() { throw new NotSupportedException(); }

        public IEnumDatasetName get_DatasetNames(esriDatasetType datasetType)
        {
            // The datasetType argument is ignored in this stub, so every table is listed whatever
            // type is asked for. ArcObjects returns only datasets of the requested type.
            return new EnumDatasetName(Jet.JetDatabase.TableNames(PathName, "table")
                .Select(n => (IDatasetName)new TableName { Name = n, WorkspaceName = (IWorkspaceName)FullName }).ToList());
        }

        public ITable OpenTable(string name) { return new AccessTable(this, name); }
        public IFeatureClass OpenFeatureClass(string name) { throw new NotSupportedException("A personal geodatabase here holds tables only."); }
        public IFeatureDataset OpenFeatureDataset(string name) { throw new NotSupportedException("A personal geodatabase here holds tables only."); }
    }

    // A table of a personal geodatabase, read when opened; Store writes a row back.
    public class AccessTable : MemoryTable
    {
        private readonly AccessWorkspace m_Workspace;

        public AccessTable(AccessWorkspace workspace, string name) : base(name)
        {
            m_Workspace = workspace;
            using (SqliteConnection c = Jet.JetDatabase.Open(workspace.PathName))
            using (SqliteCommand cmd = new SqliteCommand("SELECT rowid, * FROM [" + name.Replace("]", "]]") + "]", c))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                List<object[]> rows = new List<object[]>();
                while (r.Read())
                {
                    object[] v = new object[r.FieldCount];
                    r.GetValues(v);
                    rows.Add(v);
                }
                for (int i = 1; i < r.FieldCount; i++)
                {
                    List<object> values = rows.Select(v => v[i]).Where(v => v != null && !(v is DBNull)).ToList();
                    // Unlike ArcObjects, which reads the declared schema, this stub types each
                    // column from its stored values. All whole numbers within int range give
                    // Integer, any other numbers give Double, and text, mixed or empty columns
                    // give String.
                    esriFieldType type = values.Count == 0 ? esriFieldType.esriFieldTypeString
                        : values.All(v => v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) ? esriFieldType.esriFieldTypeInteger
                        : values.All(v => v is long || v is double || v is float) ? esriFieldType.esriFieldTypeDouble : esriFieldType.esriFieldTypeString;
                    m_Fields.List.Add(new Field(r.GetName(i), type, type == esriFieldType.esriFieldTypeString ? 255 : type == esriFieldType.esriFieldTypeDouble ? 8 : 4));
                }
                foreach (object[] v in rows) AddRow(v.Skip(1).ToArray()).RowId = Convert.ToInt64(v[0]);
            }
        }

        public override IWorkspace Workspace { get { return m_Workspace; } }
        public override IName FullName { get { return new TableName { Name = Name, WorkspaceName = (IWorkspaceName)m_Workspace.FullName, Table = this }; } }

        internal override void StoreRow(Row row)
        {
            using (SqliteConnection c = Jet.JetDatabase.Open(m_Workspace.PathName))
            using (SqliteCommand cmd = new SqliteCommand("UPDATE [" + Name.Replace("]", "]]") + "] SET " +
                string.Join(", ", m_Fields.List.Select((f, i) => "[" + f.Name.Replace("]", "]]") + "] = @p" + i)) + " WHERE rowid = @rowid", c))
            {
                for (int i = 0; i < m_Fields.FieldCount; i++) cmd.Parameters.AddWithValue("@p" + i, row.get_Value(i));
                cmd.Parameters.AddWithValue("@rowid", row.RowId);
                cmd.ExecuteNonQuery();
            }
        }
    }
}

namespace ESRI.ArcGIS.DataSourcesFile
{
    public interface IArcInfoTable { void AddItem(IArcInfoItem item, string startItem); }

    public class ArcInfoWorkspaceFactory : WorkspaceFactory
    {
        protected override IWorkspace OpenWorkspace(string fileName) { return new ArcInfoWorkspace(fileName); }
    }

    public class ArcInfoWorkspaceFactoryClass : ArcInfoWorkspaceFactory { }

    // A folder of GRIDs: its INFO tables are the GRIDs' attribute tables, "<grid>.VAT".
    public class ArcInfoWorkspace : ESRI.ArcGIS.DataSourcesRaster.RasterWorkspace, IFeatureWorkspace, IArcInfoWorkspace
    {
        public ArcInfoWorkspace(string path) : base(path) { }

        public ITable OpenTable(string name)
        {
            // Only GRID attribute tables open in this stub, whereas ArcObjects opens any INFO
            // table in the workspace.
            if (!name.EndsWith(".VAT", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Not an INFO table of a GRID: " + name);
            return Grid.Open(Path.Combine(PathName.Replace('\\', '/'), name.Substring(0, name.Length - 4))).AttributeTableOf();
        }

        public IFeatureClass OpenFeatureClass(string name) { throw new NotSupportedException("Coverages are not kept here."); }
        public IFeatureDataset OpenFeatureDataset(string name) { throw new NotSupportedException("Coverages are not kept here."); }
    }
}

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    // Copies a table into a personal geodatabase. As Access does, fields named Value or Count
    // become Value_ and Count_.
    public class ExportOperationStandIn : ExportOperation
    {
        /// <summary>
        /// The query filter, selection set and parentHWnd are ignored in this stub, so every row is
        /// copied. ArcObjects exports only the rows the filter or selection picks.
        /// </summary>
        public void ExportTable(IDatasetName inputDatasetName, IQueryFilter inputQueryFilter, ISelectionSet inputSelectionSet,
            IDatasetName outputDatasetName, int parentHWnd)
        {
            MemoryTable table = ((TableName)inputDatasetName).Table;
            string path = outputDatasetName.WorkspaceName.PathName;
            List<string> names = table.m_Fields.List.Select(f => f.Name.Equals("Value", StringComparison.OrdinalIgnoreCase) || f.Name.Equals("Count", StringComparison.OrdinalIgnoreCase) ? f.Name + "_" : f.Name).ToList();
            List<string> types = table.m_Fields.List.Select(f => f.Type == esriFieldType.esriFieldTypeString ? "TEXT"
                : f.Type == esriFieldType.esriFieldTypeDouble || f.Type == esriFieldType.esriFieldTypeSingle ? "DOUBLE" : "INTEGER").ToList();
            using (SqliteConnection c = Jet.JetDatabase.Open(path))
            using (SqliteTransaction t = c.BeginTransaction())
            {
                new SqliteCommand(Jet.JetSql.CreateTable(outputDatasetName.Name, names, types), c, t).ExecuteNonQuery();
                SqliteCommand insert = new SqliteCommand("INSERT INTO [" + outputDatasetName.Name + "] VALUES (" +
                    string.Join(", ", names.Select((n, i) => "@p" + i)) + ")", c, t);
                foreach (Row row in table.m_Rows)
                {
                    insert.Parameters.Clear();
                    for (int i = 0; i < names.Count; i++) insert.Parameters.AddWithValue("@p" + i, row.get_Value(i));
                    insert.ExecuteNonQuery();
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Exporting a feature class and asking for export options both throw NotSupportedException
        /// in this stub, whereas ArcObjects carries them out.
        /// </summary>
        public void ExportFeatureClass(IDatasetName inputDatasetName, IQueryFilter inputQueryFilter, ISelectionSet inputSelectionSet,
            IGeometryDef inputGeometryDef, IFeatureClassName outputFClassName, int parentHWnd) { throw new NotSupportedException(); }

        public IDatasetName GetOptions(IFeatureClass featureClass, string layerName, bool hasSelection, bool supportMapProjection,
            int parentHWnd, out bool saveProjection, out esriExportTableOptions option) { throw new NotSupportedException(); }
    }
}
