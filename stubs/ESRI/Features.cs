// Stand-in for ArcObjects' feature classes of polygon shapefiles (ESRI.ArcGIS.DataSourcesFile,
// Carto and Geodatabase; ArcMap is not on these machines), read with NetTopologySuite's shapefile
// reader, and for the raster operations on them: polygon to raster, multiband rasters and merge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf;
using Nts = NetTopologySuite.Geometries;

namespace ESRI.ArcGIS.DataSourcesFile
{
    // A polygon shapefile: its shapes, and its attribute table with FID, the object id, first.
    public class ShapefileFeatureClass : IFeatureClass, IGeoDataset, IDataset
    {
        public readonly List<Nts.Geometry> Shapes = new List<Nts.Geometry>();
        public readonly MemoryTable Table;
        private readonly string m_Folder;

        public ShapefileFeatureClass(string shpPath)
        {
            string local = shpPath.Replace('\\', '/');
            if (!local.EndsWith(".shp", StringComparison.OrdinalIgnoreCase)) local += ".shp";
            m_Folder = Path.GetDirectoryName(Path.GetFullPath(local));
            Name = Path.GetFileNameWithoutExtension(local);
            Table = new MemoryTable(Name);
            Table.m_Fields.List.Add(new Field("FID", esriFieldType.esriFieldTypeOID));
            using (var reader = Shapefile.OpenRead(local))
            {
                // Date columns become string fields in this stub, while ArcObjects reads dbf date
                // columns as date fields.
                foreach (var f in reader.Fields)
                    Table.m_Fields.List.Add(new Field(f.Name, f.FieldType == DbfType.Character || f.FieldType == DbfType.Date || f.FieldType == DbfType.Logical
                        ? esriFieldType.esriFieldTypeString : f.NumericScale > 0 || f.FieldType == DbfType.Float ? esriFieldType.esriFieldTypeDouble
                        : esriFieldType.esriFieldTypeInteger, f.Length));
                while (reader.Read())
                {
                    Shapes.Add(reader.Geometry);
                    Table.AddRow(new object[] { Shapes.Count - 1 }.Concat(reader.Fields.Select(f => f.Value)).ToArray());
                }
            }
        }

        public string Name { get; private set; }
        public string BrowseName { get { return Name; } }
        public IWorkspace Workspace { get { return new ShapefileWorkspace(m_Folder); } }
        public IName FullName { get { return new TableName { Name = Name, Table = Table }; } }
        /// <summary>
        /// In this stub CanCopy and CanDelete report false, and Copy and Delete throw; ArcObjects
        /// can copy and delete shapefile datasets.
        /// </summary>
        public bool CanCopy() { return false; }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException(); }
        public bool CanDelete() { return false; }
        public void Delete() { throw new NotSupportedException(); }

        /// <summary>
        /// The stub reports polygons for every shapefile, whereas ArcObjects gives the shape type
        /// stored in the file.
        /// </summary>
        public esriGeometryType ShapeType { get { return esriGeometryType.esriGeometryPolygon; } }
        public IFields Fields { get { return Table.Fields; } }
        public int FeatureCount(IQueryFilter filter) { return Table.RowCount(filter); }
        public IFeatureDataset FeatureDataset { get { return null; } }
        /// <summary>
        /// The stub throws here, whereas ArcObjects returns a cursor over the features that pass
        /// the filter.
        /// </summary>
        public IFeatureCursor Search(IQueryFilter filter, bool recycling) { throw new NotSupportedException("Features are read through the attribute table here."); }

        public IEnvelope Extent
        {
            get
            {
                Nts.Envelope e = new Nts.Envelope();
                foreach (Nts.Geometry g in Shapes) e.ExpandToInclude(g.EnvelopeInternal);
                return new Envelope { XMin = e.MinX, YMin = e.MinY, XMax = e.MaxX, YMax = e.MaxY };
            }
        }

        /// <summary>
        /// The stub always gives an unknown coordinate system, whereas ArcObjects reads the
        /// shapefile's projection file.
        /// </summary>
        public ISpatialReference SpatialReference { get { return new UnknownCoordinateSystem(); } }
    }

    // A folder of shapefiles.
    public class ShapefileWorkspace : IWorkspace, IFeatureWorkspace
    {
        public ShapefileWorkspace(string path) { PathName = path.Replace('/', '\\'); }
        public string PathName { get; private set; }
        private string Local(string name) { return Path.Combine(PathName.Replace('\\', '/'), name); }

        /// <summary>
        /// The stub ignores datasetType and lists only the .shp files in the folder.
        /// </summary>
        public IEnumDatasetName get_DatasetNames(esriDatasetType datasetType)
        {
            return new EnumDatasetName(Directory.GetFiles(PathName.Replace('\\', '/'), "*.shp")
                .Select(f => (IDatasetName)new TableName { Name = Path.GetFileNameWithoutExtension(f) }).ToList());
        }

        public IFeatureClass OpenFeatureClass(string name) { return new ShapefileFeatureClass(Local(name)); }

        // "<name>.dbf": the attribute table of the shapefile.
        public ITable OpenTable(string name) { return new ShapefileFeatureClass(Local(Path.GetFileNameWithoutExtension(name))).Table; }

        public IFeatureDataset OpenFeatureDataset(string name) { throw new NotSupportedException("A shapefile folder has no feature datasets."); }
    }

    public class ShapefileWorkspaceFactory : WorkspaceFactory
    {
        protected override IWorkspace OpenWorkspace(string fileName) { return new ShapefileWorkspace(fileName); }
    }

    public class ShapefileWorkspaceFactoryClass : ShapefileWorkspaceFactory { }
}

namespace ESRI.ArcGIS.Carto
{
    using ESRI.ArcGIS.DataSourcesFile;

    // A layer on a feature class; its table fields are those of the feature class.
    public class FeatureLayer : IGeoFeatureLayer, ITableFields, IDataset
    {
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public IFeatureClass FeatureClass { get; set; }
        public IFeatureClass DisplayFeatureClass { get { return FeatureClass; } }

        public int FieldCount { get { return FeatureClass.Fields.FieldCount; } }
        public IField get_Field(int index) { return FeatureClass.Fields.get_Field(index); }
        public int FindField(string name) { return FeatureClass.Fields.FindField(name); }

        private IDataset Dataset { get { return (IDataset)FeatureClass; } }
        public string BrowseName { get { return Dataset.BrowseName; } }
        public IName FullName { get { return Dataset.FullName; } }
        public IWorkspace Workspace { get { return Dataset.Workspace; } }
        public bool CanCopy() { return false; }
        public IDataset Copy(string copyName, IWorkspace copyWorkspace) { throw new NotSupportedException(); }
        public bool CanDelete() { return false; }
        public void Delete() { throw new NotSupportedException(); }
    }

    public class FeatureLayerClass : FeatureLayer { }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    // A raster of several bands, each a GRID.
    public class Raster : IRaster, IRasterBandCollection
    {
        public readonly List<Grid> Bands = new List<Grid>();
        public int Count { get { return Bands.Count; } }
        public IRasterBand Item(int index) { return Bands[index]; }
        public void AppendBands(IRasterBandCollection bands) { for (int i = 0; i < bands.Count; i++) Bands.Add((Grid)bands.Item(i)); }
        /// <summary>
        /// The stub writes only the first band and ignores the format, unlike ArcObjects, which
        /// saves all the bands in the requested format.
        /// </summary>
        public IDataset SaveAs(string name, IWorkspace workspace, string format) { return Bands[0].Copy(name, workspace); }
        /// <summary>
        /// The stub throws here, whereas ArcObjects returns a cursor over the raster's pixel
        /// blocks.
        /// </summary>
        public IRasterCursor CreateCursor() { throw new NotSupportedException("Pixel blocks are not read through the stand-in."); }
    }

    public class RasterClass : Raster { }

    // Merge: each cell takes the value of the first band that has data there.
    public class RasterGeometryProc : IRasterGeometryProc
    {
        /// <summary>
        /// The stub ignores the format, cellSize and spatialReference. It copies its cell geometry
        /// from the first band without resampling, whereas ArcObjects merges at the requested cell
        /// size and spatial reference.
        /// </summary>
        public IRaster Merge(string name, IWorkspace workspace, string format, double cellSize, ISpatialReference spatialReference, IRaster raster)
        {
            List<Grid> bands = ((Raster)raster).Bands;
            Grid first = bands[0];
            Grid merged = new Grid(name) { Columns = first.Columns, Rows = first.Rows, XLL = first.XLL, YLL = first.YLL, CellSize = first.CellSize, NoData = first.NoData };
            merged.Cells = new int[first.Cells.Length];
            for (int i = 0; i < merged.Cells.Length; i++)
            {
                Grid band = bands.FirstOrDefault(b => b.Cells[i] != b.NoData);
                merged.Cells[i] = band == null ? merged.NoData : band.Cells[i];
            }
            merged.Save(workspace.PathName, name);
            return merged;
        }
    }

    public class RasterGeometryProcClass : RasterGeometryProc { }
}

namespace ESRI.ArcGIS.GeoAnalyst
{
    using ESRI.ArcGIS.DataSourcesFile;

    public partial class RasterConversionOpClass
    {
        // Polygons to a GRID over the analysis extent at the analysis cell size: a cell whose
        // centre lies in a polygon gets the polygon's Id (the last such polygon wins), others NoData.
        public override IRasterDataset ToRasterDataset(IGeoDataset input, string format, IWorkspace workspace, string name)
        {
            // The stub ignores the format and always writes a GRID. Any input other than the
            // stub's shapefile feature class fails this cast.
            ShapefileFeatureClass fc = (ShapefileFeatureClass)input;
            IEnvelope extent = Extent as IEnvelope ?? fc.Extent;
            double cell = Convert.ToDouble(CellSize);
            int id = fc.Table.FindField("Id");
            Grid g = new Grid(name) { XLL = extent.XMin, YLL = extent.YMin, CellSize = cell };
            g.Columns = (int)Math.Round(extent.Width / cell);
            g.Rows = (int)Math.Round(extent.Height / cell);
            g.Cells = Enumerable.Repeat(g.NoData, g.Columns * g.Rows).ToArray();
            Nts.GeometryFactory factory = new Nts.GeometryFactory();
            for (int r = 0; r < g.Rows; r++)
                for (int c = 0; c < g.Columns; c++)
                {
                    Nts.Point centre = factory.CreatePoint(new Nts.Coordinate(g.XLL + (c + 0.5) * cell, g.YLL + (g.Rows - r - 0.5) * cell));
                    for (int f = 0; f < fc.Shapes.Count; f++)
                        if (fc.Shapes[f].Contains(centre)) g.Cells[r * g.Columns + c] = Convert.ToInt32(fc.Table.m_Rows[f].get_Value(id));
                }
            g.Save(workspace.PathName, name);
            return g;
        }
    }
}
