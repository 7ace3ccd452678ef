// Stand-in for ArcObjects (ArcMap is not on these machines): the remaining types that the add-in
// names: INFO items, table sorting, random colour ramps and command bar registration; relationship
// classes, field checking, feature conversion and raster dataset creation, which no job reaches,
// fail with NotSupportedException.
using System;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.Geodatabase
{
    public enum esriJoinType { esriLeftInnerJoin = 0, esriLeftOuterJoin = 1 }
    public enum esriRelCardinality { esriRelCardinalityOneToOne = 1, esriRelCardinalityOneToMany = 2, esriRelCardinalityManyToMany = 3 }

    public interface IRelationshipClass
    {
        string OriginPrimaryKey { get; }
        string OriginForeignKey { get; }
    }

    public interface IRelQueryTable
    {
        IRelationshipClass RelationshipClass { get; }
        ITable SourceTable { get; }
        ITable DestinationTable { get; }
    }
    public interface IObjectClass { }
    public interface IGeometryDefEdit
    {
        int GridCount_2 { set; }
        ISpatialReference SpatialReference_2 { set; }
        void set_GridSize(int index, double size);
    }
    public interface IFeature { IEnvelope Extent { get; } }
    public interface IFeatureCursor { IFeature NextFeature(); }
    public interface IFeatureDatasetName { }
    public interface IFieldError { esriFieldNameErrorType FieldError { get; } int FieldIndex { get; } }
    public interface IEnumFieldError { IFieldError Next(); }
    public interface IFieldChecker { void Validate(IFields fields, out IEnumFieldError errors, out IFields fixedFields); }
    public interface IInvalidObjectInfo { int InvalidObjectID { get; } string ErrorDescription { get; } }
    public interface IEnumInvalidObject { IInvalidObjectInfo Next(); }
    public interface IFeatureDataConverter
    {
        IEnumInvalidObject ConvertFeatureClass(IFeatureClassName inName, IQueryFilter filter, IFeatureDatasetName outDatasetName,
            IFeatureClassName outName, IGeometryDef geometryDef, IFields fields, string configKeyword, int flushInterval, int parentHWnd);
        IEnumInvalidObject ConvertTable(IDatasetName inName, IQueryFilter filter, IDatasetName outName, IFields fields,
            string configKeyword, int flushInterval, int parentHWnd);
    }
    public interface ITableSort
    {
        string Fields { get; set; }
        ITable Table { get; set; }
        ICursor Rows { get; }
        void set_Ascending(string field, bool ascending);
        void Sort(ITrackCancel trackCancel);
    }
    public interface IRelQueryTableFactory
    {
        object Open(IRelationshipClass relClass, bool joinForward, IQueryFilter srcFilter, ISelectionSet srcSelection,
            string targetColumns, bool doNotPushJoinToDB, bool leftOuterJoin);
    }
    public interface IMemoryRelationshipClassFactory
    {
        IRelationshipClass Open(string name, IObjectClass origin, string originForeignKey, IObjectClass destination,
            string destinationPrimaryKey, string forwardLabel, string backwardLabel, esriRelCardinality cardinality);
    }

    public class FeatureClassName : IFeatureClassName, IDatasetName, IName
    {
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
        public IDatasetName FeatureDatasetName { get; set; }
        /// <summary>
        /// Opening the named feature class always throws NotSupportedException in this stub,
        /// whereas ArcObjects opens and returns the feature class.
        /// </summary>
        public object Open() { throw new NotSupportedException(); }
    }

    public class FeatureClassNameClass : FeatureClassName { }

    public class FeatureDatasetName : IFeatureDatasetName, IDatasetName
    {
        public string Name { get; set; }
        public IWorkspaceName WorkspaceName { get; set; }
    }

    public class FeatureDatasetNameClass : FeatureDatasetName { }

    public class FieldChecker : IFieldChecker
    {
        /// <summary>
        /// Always throws NotSupportedException in this stub, whereas ArcObjects checks the fields
        /// and returns any errors along with a fixed field set.
        /// </summary>
        public void Validate(IFields fields, out IEnumFieldError errors, out IFields fixedFields) { throw new NotSupportedException(); }
    }

    public class FieldCheckerClass : FieldChecker { }

    public class FeatureDataConverter : IFeatureDataConverter
    {
        /// <summary>
        /// Both conversions throw NotSupportedException in this stub, whereas ArcObjects copies the
        /// feature class or table into the output dataset.
        /// </summary>
        public IEnumInvalidObject ConvertFeatureClass(IFeatureClassName inName, IQueryFilter filter, IFeatureDatasetName outDatasetName,
            IFeatureClassName outName, IGeometryDef geometryDef, IFields fields, string configKeyword, int flushInterval, int parentHWnd) { throw new NotSupportedException(); }
        public IEnumInvalidObject ConvertTable(IDatasetName inName, IQueryFilter filter, IDatasetName outName, IFields fields,
            string configKeyword, int flushInterval, int parentHWnd) { throw new NotSupportedException(); }
    }

    public class FeatureDataConverterClass : FeatureDataConverter { }

    // Sorts the rows of a table by its fields, numbers as numbers and text as text.
    public class TableSort : ITableSort
    {
        private readonly System.Collections.Generic.Dictionary<string, bool> m_Ascending = new System.Collections.Generic.Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private System.Collections.Generic.List<IRow> m_Rows;
        public string Fields { get; set; }
        public ITable Table { get; set; }
        public void set_Ascending(string field, bool ascending) { m_Ascending[field] = ascending; }

        /// <summary>
        /// The ITrackCancel argument is ignored in this stub, so a sort cannot be cancelled as it
        /// can in ArcObjects.
        /// </summary>
        public void Sort(ITrackCancel trackCancel)
        {
            m_Rows = new System.Collections.Generic.List<IRow>();
            ICursor all = Table.Search(null, false);
            for (IRow r = all.NextRow(); r != null; r = all.NextRow()) m_Rows.Add(r);
            foreach (string field in Fields.Split(',').Select(f => f.Trim()).Reverse())
            {
                int i = Table.FindField(field);
                bool up = !m_Ascending.ContainsKey(field) || m_Ascending[field];
                m_Rows = (up ? m_Rows.OrderBy(r => r.get_Value(i), Comparer.Instance) : m_Rows.OrderByDescending(r => r.get_Value(i), Comparer.Instance)).ToList();
            }
        }

        public ICursor Rows { get { return new ListCursor(m_Rows); } }

        private class Comparer : System.Collections.Generic.IComparer<object>
        {
            public static readonly Comparer Instance = new Comparer();
            public int Compare(object a, object b)
            {
                bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
                if (na || nb) return na == nb ? 0 : na ? -1 : 1;
                if (a is string || b is string) return string.Compare(a.ToString(), b.ToString(), StringComparison.OrdinalIgnoreCase);
                return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
            }
        }

        private class ListCursor : ICursor
        {
            private readonly System.Collections.Generic.List<IRow> m_List;
            private int m_Next;
            public ListCursor(System.Collections.Generic.List<IRow> list) { m_List = list; }
            public IRow NextRow() { return m_Next < m_List.Count ? m_List[m_Next++] : null; }
            public void UpdateRow(IRow row) { ((Row)row).Store(); }
            public int FindField(string name) { return m_List.Count == 0 ? -1 : m_List[0].Fields.FindField(name); }
            public IFields Fields { get { return m_List.Count == 0 ? null : m_List[0].Fields; } }
        }
    }

    public class TableSortClass : TableSort { }

    public class RelQueryTableFactory : IRelQueryTableFactory
    {
        /// <summary>
        /// Always throws NotSupportedException in this stub, whereas ArcObjects returns a
        /// RelQueryTable that joins the two sides of the relationship class.
        /// </summary>
        public object Open(IRelationshipClass relClass, bool joinForward, IQueryFilter srcFilter, ISelectionSet srcSelection,
            string targetColumns, bool doNotPushJoinToDB, bool leftOuterJoin) { throw new NotSupportedException(); }
    }

    public class RelQueryTableFactoryClass : RelQueryTableFactory { }

    public class MemoryRelationshipClassFactory : IMemoryRelationshipClassFactory
    {
        /// <summary>
        /// Always throws NotSupportedException in this stub, whereas ArcObjects returns an
        /// in-memory relationship class that links the two object classes.
        /// </summary>
        public IRelationshipClass Open(string name, IObjectClass origin, string originForeignKey, IObjectClass destination,
            string destinationPrimaryKey, string forwardLabel, string backwardLabel, esriRelCardinality cardinality) { throw new NotSupportedException(); }
    }

    public class MemoryRelationshipClassFactoryClass : MemoryRelationshipClassFactory { }
}

namespace ESRI.ArcGIS.Geodatabase
{
    // The base of the stand-in's workspace factories: a workspace is an existing folder (or file,
    // where a factory says so) that the factory opens; what a factory does not support fails.
    public class WorkspaceFactory : IWorkspaceFactory
    {
        /// <summary>
        /// Only the DATABASE property is read in this stub, and hWnd is ignored. ArcObjects reads
        /// whatever connection properties the factory type needs.
        /// </summary>
        public virtual IWorkspace Open(IPropertySet connectionProperties, int hWnd) { return OpenFromFile(connectionProperties.GetProperty("DATABASE").ToString(), hWnd); }

        public IWorkspace OpenFromFile(string fileName, int hWnd)
        {
            // In this stub a missing workspace raises IOException, whereas ArcObjects reports the
            // failure as a COMException.
            if (!IsWorkspace(fileName)) throw new System.IO.IOException("Workspace not found: " + fileName);
            return OpenWorkspace(fileName);
        }

        protected virtual IWorkspace OpenWorkspace(string fileName) { throw new NotSupportedException("Workspace type not supported: " + fileName); }
        /// <summary>
        /// Creating a workspace throws NotSupportedException unless a derived factory overrides
        /// this method. ArcObjects creates the workspace.
        /// </summary>
        public virtual IWorkspaceName Create(string parentDirectory, string Name, IPropertySet connectionProperties, int hWnd) { throw new NotSupportedException(); }
        public virtual bool IsWorkspace(string fileName) { return System.IO.Directory.Exists(fileName.Replace('\\', '/')); }
    }

    public interface IFeatureClass
    {
        int FeatureCount(IQueryFilter filter);
        IFeatureDataset FeatureDataset { get; }
        IFields Fields { get; }
        IFeatureCursor Search(IQueryFilter filter, bool recycling);
        esriGeometryType ShapeType { get; }
    }

    public interface IFeatureDataset : IDataset { }

    public interface IFeatureClassName
    {
        IDatasetName FeatureDatasetName { get; set; }
    }

    public interface ISelectionSet { int Count { get; } }

    public interface IGeometryDef { ISpatialReference SpatialReference { get; } }
}

namespace ESRI.ArcGIS.Carto
{
    public enum esriSelectionResultEnum { esriSelectionResultNew = 0, esriSelectionResultAdd = 1 }
    public interface IIdentify { }
    public interface IGeoFeatureLayer : IFeatureLayer { IFeatureClass DisplayFeatureClass { get; } }
    public interface IFeatureSelection
    {
        ISelectionSet SelectionSet { get; }
        void SelectFeatures(IQueryFilter filter, esriSelectionResultEnum method, bool justOne);
    }
    public interface IDisplayTable { ITable DisplayTable { get; } }
    public interface IDisplayRelationshipClass
    {
        IRelationshipClass RelationshipClass { get; }
        void DisplayRelationshipClass(IRelationshipClass relClass, esriJoinType joinType);
    }

}

namespace ESRI.ArcGIS.DataSourcesFile
{
    // The item types of INFO tables, under each spelling that the code uses.
    public enum esriArcInfoItemType
    {
        esriItemTypeCharacter = 2, esriItemTypeInteger = 5, esriItemTypeNumber = 6, esriItemTypeFloat = 7, esriItemTypeBinary = 8,
        esriArcInfoItemTypeCharacter = 2, esriArcInfoItemTypeInteger = 5, esriArcInfoItemTypeNumber = 6, esriArcInfoItemTypeFloat = 7,
        esriAICharacter = 2, esriAIInteger = 5, esriAINumber = 6, esriAIFloat = 7, esriAIBinary = 8,
        esriAIICharacter = 2, esriAIIInteger = 5, esriAIINumber = 6, esriAIIFloat = 7
    }

    public interface IArcInfoItem
    {
        string Name { get; }
        esriArcInfoItemType Type { get; }
        int Width { get; }
    }

    public interface IArcInfoItemEdit
    {
        string Name { get; set; }
        esriArcInfoItemType Type { get; set; }
        int Width { get; set; }
        int OutputWidth { get; set; }
        int NumberDecimals { get; set; }
    }

    public interface IArcInfoWorkspace { }

    public class ArcInfoItem : IArcInfoItem, IArcInfoItemEdit
    {
        public string Name { get; set; }
        public esriArcInfoItemType Type { get; set; }
        public int Width { get; set; }
        public int OutputWidth { get; set; }
        public int NumberDecimals { get; set; }
    }

    public class ArcInfoItemClass : ArcInfoItem { }
}


namespace ESRI.ArcGIS.DataSourcesOleDB
{
    public class OLEDBWorkspaceFactory : WorkspaceFactory { }
    public class OLEDBWorkspaceFactoryClass : OLEDBWorkspaceFactory { }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public interface IRasterWorkspace2 : IRasterWorkspace
    {
        IRasterDataset CreateRasterDataset(string name, string format, IPoint origin, int columns, int rows, double cellSizeX,
            double cellSizeY, int numBands, rstPixelType pixelType, ISpatialReference spatialReference, bool permanent);
    }
    public interface IRasterGeometryProc
    {
        IRaster Merge(string name, IWorkspace workspace, string format, double cellSize, ISpatialReference spatialReference, IRaster raster);
    }
    public class RasterDataset : IRasterDataset
    {
        public bool CanCopy() { return false; }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException(); }
        /// <summary>
        /// Always throws NotSupportedException in this stub, whereas ArcObjects returns the
        /// dataset's default raster.
        /// </summary>
        public IRaster CreateDefaultRaster() { throw new NotSupportedException(); }
    }
    public class RasterDatasetClass : RasterDataset { }
}

namespace ESRI.ArcGIS.GeoAnalyst
{
    public interface IRasterImportOp
    {
        IRasterDataset ImportFromASCII(string fileName, IWorkspace workspace, string name, string format, bool isInteger);
    }
    public interface IFeatureClassDescriptor { void Create(IFeatureClass featureClass, IQueryFilter filter, string field); }


    public class FeatureClassDescriptor : IFeatureClassDescriptor
    {
        /// <summary>
        /// Always throws NotSupportedException in this stub, whereas ArcObjects builds a descriptor
        /// from the field of the filtered features.
        /// </summary>
        public void Create(IFeatureClass featureClass, IQueryFilter filter, string field) { throw new NotSupportedException(); }
    }

    public class FeatureClassDescriptorClass : FeatureClassDescriptor { }
}

namespace ESRI.ArcGIS.Display
{
    public interface IRandomColorRamp : IColorRamp { int Seed { get; set; } }
    // Colours drawn from a generator seeded with Seed.
    public class RandomColorRamp : IRandomColorRamp
    {
        private IColor[] m_Colors = new IColor[0];
        public string Name { get; set; }
        public int Size { get; set; }
        public int Seed { get; set; }
        public void CreateRamp(out bool ok)
        {
            Random r = new Random(Seed);
            m_Colors = new IColor[Math.Max(Size, 0)];
            // Colours are drawn by System.Random across the whole RGB range. The same seed
            // therefore gives colours unlike ArcObjects' ramp, which keeps its colours within its
            // hue, saturation and value ranges.
            for (int i = 0; i < m_Colors.Length; i++) m_Colors[i] = new RgbColor { RGB = r.Next(0x1000000) };
            ok = Size > 0;
        }
        public IColor get_Color(int index) { return m_Colors[index]; }
    }
}

namespace ESRI.ArcGIS.Utility.CATIDs
{
    // Component category registration of ArcMap's command bars: there is no registry here.
    public static class MxCommandBars
    {
        /// <summary>
        /// Register and Unregister do nothing in this stub, whereas ArcObjects writes or removes
        /// the component category keys in the registry.
        /// </summary>
        public static void Register(string regKey) { }
        public static void Unregister(string regKey) { }
    }
}
