// Stand-in for ArcObjects' rasters (ESRI.ArcGIS.Geodatabase, Carto and DataSourcesRaster; ArcMap is
// not on these machines). A GRID here is a folder <workspace>\<name> holding the cells as an ESRI
// ASCII grid (grid.asc) and its attribute table (VAT) as a tab-separated table (vat.txt, a header
// line of field names, then one line a row; a value in double quotes is text, and so is a column
// with any value that is not a number), so that a user or a test can write one by hand.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;

namespace ESRI.ArcGIS.Geodatabase
{
    public interface IGeoDataset
    {
        IEnvelope Extent { get; }
        ISpatialReference SpatialReference { get; }
    }

    public interface IPnt
    {
        double X { get; set; }
        double Y { get; set; }
        void SetCoords(double x, double y);
    }

    public interface IRaster
    {
        IRasterCursor CreateCursor();
    }

    public interface IRasterCursor
    {
        IPnt TopLeft { get; }
        bool Next();
    }

    public interface IPixelBlock
    {
        int Width { get; }
        int Height { get; }
        object get_SafeArray(int plane);
    }

    public interface IRawPixels
    {
        IPixelBlock CreatePixelBlock(IPnt size);
    }

    public enum esriFieldNameErrorType { esriNoFieldError = 0, esriSQLReservedWord = 1, esriDuplicatedWord = 2, esriInvalidCharacter = 3, esriInvalidFieldNameLength = 4 }


    public interface IRasterBand
    {
        void HasTable(out bool hasTable);
        ITable AttributeTable { get; }
        IRasterDataset RasterDataset { get; }
        void HasStatistics(out bool hasStatistics);
        void ComputeStatsAndHist();
        IRasterStatistics Statistics { get; }
    }

    public interface IRasterBandCollection
    {
        int Count { get; }
        IRasterBand Item(int index);
        void AppendBands(IRasterBandCollection bands);
        IDataset SaveAs(string name, IWorkspace workspace, string format);
    }

    public interface IRasterDataset
    {
        bool CanCopy();
        IDataset Copy(string copyName, IWorkspace copyWorkspace);
        IRaster CreateDefaultRaster();
    }

    public class DblPnt : IPnt
    {
        public double X { get; set; }
        public double Y { get; set; }
        public void SetCoords(double x, double y) { X = x; Y = y; }
    }

    public class DblPntClass : DblPnt { }

    // The attribute table of a GRID, saved to its vat.txt on every change.
    public class GridTable : MemoryTable, ESRI.ArcGIS.DataSourcesFile.IArcInfoTable
    {
        private readonly Grid m_Grid;

        // Field 0 is the object id, Rowid, numbering the rows from 1; it is not saved.
        public GridTable(Grid grid) : base(grid.Name + ".VAT")
        {
            m_Grid = grid;
            m_Fields.List.Add(new Field("Rowid", esriFieldType.esriFieldTypeOID));
        }

        public Row AddRecord(params object[] values)
        {
            return AddRow(new object[] { m_Rows.Count + 1 }.Concat(values).ToArray());
        }

        internal override void StoreRow(Row row) { Save(); }

        public new void AddField(IField field) { base.AddField(field); Save(); }

        // Appends an item; INFO character items hold text, integer items whole numbers, and number
        // and float items decimals.
        public void AddItem(ESRI.ArcGIS.DataSourcesFile.IArcInfoItem item, string startItem)
        {
            esriFieldType type = item.Type == ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriItemTypeCharacter ? esriFieldType.esriFieldTypeString
                : item.Type == ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriItemTypeInteger ? esriFieldType.esriFieldTypeInteger
                : esriFieldType.esriFieldTypeDouble;
            AddField(new Field(item.Name, type, item.Width));
        }

        public override IName FullName { get { return new TableName { Name = m_Grid.Name, Table = this, WorkspaceName = new WorkspaceName { PathName = m_Grid.Workspace.PathName } }; } }

        public void Save()
        {
            if (m_Grid.Folder == null) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", m_Fields.List.Skip(1).Select(f => f.Name)));
            foreach (Row r in m_Rows)
                sb.AppendLine(string.Join("\t", r.m_Values.Skip(1).Select((v, i) => Format(m_Fields.List[i + 1].Type, v))));
            File.WriteAllText(Path.Combine(m_Grid.Folder, "vat.txt"), sb.ToString());
            m_Grid.TableSaved();
        }

        // Text in double quotes, decimals with a decimal point, so that the types read back.
        private static string Format(esriFieldType type, object v)
        {
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            if (type == esriFieldType.esriFieldTypeString) return "\"" + s + "\"";
            if (type == esriFieldType.esriFieldTypeDouble && v is double && s.IndexOfAny(new[] { '.', 'E', 'N', 'I' }) < 0) return s + ".0";
            return s;
        }

        internal void Load(string file)
        {
            string[] lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
            string[] names = lines[0].Split('\t');
            List<string[]> cells = lines.Skip(1).Select(l => l.Split('\t')).ToList();
            for (int c = 0; c < names.Length; c++)
            {
                esriFieldType type = esriFieldType.esriFieldTypeInteger;
                foreach (string[] row in cells)
                {
                    string v = c < row.Length ? row[c] : "";
                    if (v.StartsWith("\"")) type = esriFieldType.esriFieldTypeString;
                    if (type == esriFieldType.esriFieldTypeInteger && !int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
                        type = esriFieldType.esriFieldTypeDouble;
                    if (type == esriFieldType.esriFieldTypeDouble && !double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                        type = esriFieldType.esriFieldTypeString;
                }
                m_Fields.List.Add(new Field(names[c].Trim(), type, type == esriFieldType.esriFieldTypeString ? 50 : 10));
            }
            foreach (string[] row in cells) AddRecord(row.Select(v => (object)v.Trim('"')).ToArray());
        }
    }

    // A GRID: integer cells with a value attribute table.
    public class Grid : IRaster, ESRI.ArcGIS.DataSourcesRaster.IRasterProps, IRasterBandCollection, IRasterBand, IRasterDataset, IDataset, IGeoDataset,
        ESRI.ArcGIS.DataSourcesRaster.IRasterAnalysisProps
    {
        public int Columns, Rows;
        public double XLL, YLL, CellSize = 1;
        public int NoData = -9999;
        public int[] Cells;
        public string Folder;
        private GridTable m_Table;
        private DateTime m_TableTime;

        public Grid(string name) { Name = name; }

        public string Name { get; set; }

        // Reads <folder>\grid.asc and, if there is one, <folder>\vat.txt.
        public static Grid Open(string folder)
        {
            string local = folder.Replace('\\', '/').TrimEnd('/');
            string asc = Path.Combine(local, "grid.asc");
            if (!File.Exists(asc)) throw new FileNotFoundException("Not a GRID: " + folder);
            Grid g = new Grid(Path.GetFileName(local)) { Folder = local };
            string[] tokens = File.ReadAllText(asc).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int t = 0;
            while (t < tokens.Length && char.IsLetter(tokens[t][0]))
            {
                double v = double.Parse(tokens[t + 1], CultureInfo.InvariantCulture);
                switch (tokens[t].ToLowerInvariant())
                {
                    case "ncols": g.Columns = (int)v; break;
                    case "nrows": g.Rows = (int)v; break;
                    case "xllcorner": case "xllcenter": g.XLL = v; break;
                    case "yllcorner": case "yllcenter": g.YLL = v; break;
                    case "cellsize": g.CellSize = v; break;
                    case "nodata_value": g.NoData = (int)v; break;
                }
                t += 2;
            }
            g.Cells = new int[g.Columns * g.Rows];
            for (int i = 0; i < g.Cells.Length; i++)
                g.Cells[i] = (int)Math.Round(double.Parse(tokens[t + i], CultureInfo.InvariantCulture));
            return g;
        }

        // Writes the GRID to <workspace>\<name>.
        public void Save(string workspace, string name)
        {
            Name = name;
            Folder = Path.Combine(workspace.Replace('\\', '/'), name);
            Directory.CreateDirectory(Folder);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(CultureInfo.InvariantCulture, "ncols {0}\nnrows {1}\nxllcorner {2}\nyllcorner {3}\ncellsize {4}\nNODATA_value {5}\n",
                Columns, Rows, XLL, YLL, CellSize, NoData);
            for (int r = 0; r < Rows; r++)
                sb.AppendLine(string.Join(" ", Enumerable.Range(0, Columns).Select(c => Cells[r * Columns + c].ToString(CultureInfo.InvariantCulture))));
            File.WriteAllText(Path.Combine(Folder, "grid.asc"), sb.ToString());
            AttributeTableOf().Save();
        }

        public string FilePath { get { return Folder == null ? Name : Folder.Replace('/', '\\'); } }

        // The VAT: read from vat.txt, again when the file has changed since, or Value and Count
        // made from the cells.
        public GridTable AttributeTableOf()
        {
            string vat = Folder == null ? null : Path.Combine(Folder, "vat.txt");
            bool saved = vat != null && File.Exists(vat);
            if (m_Table != null && (!saved || File.GetLastWriteTimeUtc(vat) == m_TableTime)) return m_Table;
            m_Table = new GridTable(this);
            if (saved) { m_Table.Load(vat); m_TableTime = File.GetLastWriteTimeUtc(vat); }
            else
            {
                m_Table.m_Fields.List.Add(new Field("Value", esriFieldType.esriFieldTypeInteger));
                m_Table.m_Fields.List.Add(new Field("Count", esriFieldType.esriFieldTypeInteger));
                foreach (var g in Cells.Where(c => c != NoData).GroupBy(c => c).OrderBy(g => g.Key))
                    m_Table.AddRecord(g.Key, g.Count());
            }
            return m_Table;
        }

        public void SetTable(GridTable table) { m_Table = table; }

        internal void TableSaved() { m_TableTime = File.GetLastWriteTimeUtc(Path.Combine(Folder, "vat.txt")); }

        public ITable AttributeTable { get { return AttributeTableOf(); } }
        /// <summary>
        /// Always true here; in ArcObjects HasTable reports false for a band with no attribute
        /// table, while this stub makes one from the cells.
        /// </summary>
        public void HasTable(out bool hasTable) { hasTable = true; }
        public IRasterDataset RasterDataset { get { return this; } }
        public int Count { get { return 1; } }
        public IRasterBand Item(int index) { return this; }
        public IRaster CreateDefaultRaster() { return this; }
        public void HasStatistics(out bool hasStatistics) { hasStatistics = true; }
        /// <summary>
        /// Does nothing here; Statistics below computes fresh values from the cells on each read,
        /// instead of keeping values stored by this call as ArcObjects does.
        /// </summary>
        public void ComputeStatsAndHist() { }
        public IRasterStatistics Statistics { get { return new GridStatistics(this); } }
        public void AppendBands(IRasterBandCollection bands) { throw new NotSupportedException("A GRID has one band."); }
        /// <summary>
        /// The format is ignored and the copy is always written as grid.asc and vat.txt;
        /// ArcObjects' SaveAs writes the format it is given, such as GRID or TIFF.
        /// </summary>
        public IDataset SaveAs(string name, IWorkspace workspace, string format) { return Copy(name, workspace); }
        public string BrowseName { get { return Name; } }
        public bool CanDelete() { return Folder != null; }
        public void Delete() { Directory.Delete(Folder, true); }
        /// <summary>
        /// Throws here, so no pixel data can be read; in ArcObjects the cursor steps through the
        /// raster in pixel blocks.
        /// </summary>
        public IRasterCursor CreateCursor() { throw new NotSupportedException("Pixel blocks are not read through the stand-in."); }

        public IEnvelope Extent
        {
            get { return new Envelope { XMin = XLL, YMin = YLL, XMax = XLL + Columns * CellSize, YMax = YLL + Rows * CellSize }; }
            // Setting the extent does nothing here, nor does setting Width or Height below, unlike
            // ArcObjects' IRasterProps, whose setters change the raster's extent and size.
            set { }
        }
        public ISpatialReference SpatialReference { get; set; } = new UnknownCoordinateSystem();
        public int Width { get { return Columns; } set { } }
        public int Height { get { return Rows; } set { } }
        public object NoDataValue { get { return NoData; } set { NoData = Convert.ToInt32(value); } }
        public IPnt MeanCellSize() { return new DblPnt { X = CellSize, Y = CellSize }; }
        /// <summary>
        /// PixelWidth and PixelHeight share CellSize, so setting one sets both; ArcObjects keeps
        /// the two apart.
        /// </summary>
        public double PixelWidth { get { return CellSize; } set { CellSize = value; } }
        public double PixelHeight { get { return CellSize; } set { CellSize = value; } }

        /// <summary>
        /// Gives a TableName here; a raster dataset in ArcObjects gives a RasterDatasetName.
        /// </summary>
        public IName FullName { get { return new TableName { Name = Name, WorkspaceName = new WorkspaceName { PathName = Path.GetDirectoryName(Folder ?? "") } }; } }
        public IWorkspace Workspace { get { return new ESRI.ArcGIS.DataSourcesRaster.RasterWorkspace(Path.GetDirectoryName(Folder ?? "")); } }
        public bool CanCopy() { return true; }

        // Writes a permanent copy of the GRID into the copy workspace.
        public IDataset Copy(string copyName, IWorkspace copyWorkspace)
        {
            Grid g = new Grid(copyName) { Columns = Columns, Rows = Rows, XLL = XLL, YLL = YLL, CellSize = CellSize, NoData = NoData, Cells = (int[])Cells.Clone() };
            g.m_Table = new GridTable(g);
            g.m_Table.m_Fields.List.AddRange(AttributeTableOf().m_Fields.List.Skip(1));
            foreach (Row r in AttributeTableOf().m_Rows) g.m_Table.AddRow((object[])r.m_Values.Clone());
            g.Save(copyWorkspace.PathName, copyName);
            return g;
        }
    }
}

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public interface IRasterProps
    {
        IEnvelope Extent { get; set; }
        ISpatialReference SpatialReference { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        IPnt MeanCellSize();
        object NoDataValue { get; set; }
    }

    public interface IRasterStatistics
    {
        double Minimum { get; }
        double Maximum { get; }
        double Mean { get; }
        void Recalculate();
    }

    public interface IRasterAnalysisProps
    {
        double PixelWidth { get; set; }
        double PixelHeight { get; set; }
    }

    public interface IRasterWorkspace
    {
        IRasterDataset OpenRasterDataset(string name);
    }

    public class GridStatistics : IRasterStatistics
    {
        private readonly int[] m_Values;
        public GridStatistics(Grid g) { m_Values = g.Cells.Where(c => c != g.NoData).DefaultIfEmpty(0).ToArray(); }
        public double Minimum { get { return m_Values.Min(); } }
        public double Maximum { get { return m_Values.Max(); } }
        public double Mean { get { return m_Values.Average(); } }
        /// <summary>
        /// Does nothing here: the values are fixed when the GridStatistics is made, whereas
        /// ArcObjects' Recalculate computes the statistics again.
        /// </summary>
        public void Recalculate() { }
    }

    // A folder of GRIDs.
    public class RasterWorkspace : IWorkspace, IRasterWorkspace
    {
        public RasterWorkspace(string path) { PathName = path.Replace('/', '\\'); }
        public string PathName { get; private set; }
        public IRasterDataset OpenRasterDataset(string name) { return Grid.Open(Path.Combine(PathName.Replace('\\', '/'), name)); }
        /// <summary>
        /// The dataset type is ignored: every subfolder holding grid.asc is listed, whatever type
        /// is asked for, where ArcObjects lists only datasets of that type.
        /// </summary>
        public IEnumDatasetName get_DatasetNames(esriDatasetType datasetType)
        {
            return new EnumDatasetName(Directory.GetDirectories(PathName.Replace('\\', '/')).Where(d => File.Exists(Path.Combine(d, "grid.asc")))
                .Select(d => (IDatasetName)new TableName { Name = Path.GetFileName(d) }).ToList());
        }
    }

    public class RasterWorkspaceFactory : WorkspaceFactory
    {
        protected override IWorkspace OpenWorkspace(string fileName) { return new RasterWorkspace(fileName); }

        public override IWorkspaceName Create(string parentDirectory, string Name, IPropertySet connectionProperties, int hWnd)
        {
            string path = Path.Combine(parentDirectory.Replace('\\', '/'), Name);
            Directory.CreateDirectory(path);
            return new WorkspaceName { PathName = path.Replace('/', '\\'), Opener = () => new RasterWorkspace(path) };
        }
    }

    public class RasterWorkspaceFactoryClass : RasterWorkspaceFactory { }
}
