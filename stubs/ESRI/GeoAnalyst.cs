// Stand-in for ArcObjects' Spatial Analyst (ESRI.ArcGIS.GeoAnalyst; ArcMap is not on these
// machines): the analysis environment, map algebra's combine, reclassification and conversion,
// computed on the stand-in's GRIDs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.GeoAnalyst
{
    public enum esriRasterEnvSettingEnum { esriRasterEnvMinOf = 1, esriRasterEnvMaxOf = 2, esriRasterEnvValue = 3 }

    public interface IRasterAnalysisEnvironment
    {
        IGeoDataset Mask { get; set; }
        ISpatialReference OutSpatialReference { get; set; }
        IWorkspace OutWorkspace { get; set; }
        void SetExtent(esriRasterEnvSettingEnum envType, ref object extentProvider, ref object snapRasterData);
        void SetCellSize(esriRasterEnvSettingEnum envType, ref object cellSizeProvider);
        void GetCellSize(out esriRasterEnvSettingEnum envType, out object cellSize);
    }

    public interface IGeoAnalysisEnvironment { }

    public interface IConversionOp
    {
        IRasterDataset ToRasterDataset(IGeoDataset input, string format, IWorkspace workspace, string name);
    }

    public interface IRasterModel
    {
        string Script { get; set; }
        void BindRaster(IRaster raster, string symbol);
        void UnbindSymbol(string symbol);
        IRaster get_BoundRaster(string symbol);
        void Execute();
    }

    // The analysis environment that every operator carries.
    public class RasterAnalysis : IRasterAnalysisEnvironment, IGeoAnalysisEnvironment
    {
        public IGeoDataset Mask { get; set; }
        public ISpatialReference OutSpatialReference { get; set; }
        public IWorkspace OutWorkspace { get; set; } = new ESRI.ArcGIS.DataSourcesRaster.RasterWorkspace(Path.GetTempPath());
        public object Extent;
        public object CellSize;

        /// <summary>
        /// The stub ignores envType and the snap raster and keeps the provider as is, whereas
        /// ArcObjects honours the min-of, max-of and value settings and snaps to the snap raster.
        /// </summary>
        public void SetExtent(esriRasterEnvSettingEnum envType, ref object extentProvider, ref object snapRasterData) { Extent = extentProvider; }
        public void SetCellSize(esriRasterEnvSettingEnum envType, ref object cellSizeProvider) { CellSize = cellSizeProvider; }
        /// <summary>
        /// This stub always reports a value setting, whatever was passed to SetCellSize.
        /// </summary>
        public void GetCellSize(out esriRasterEnvSettingEnum envType, out object cellSize) { envType = esriRasterEnvSettingEnum.esriRasterEnvValue; cellSize = CellSize; }
    }

    public class RasterAnalysisClass : RasterAnalysis { }

    public class RasterConversionOp : RasterAnalysis, IConversionOp
    {
        /// <summary>
        /// In this stub the base conversion throws for every input. Only RasterConversionOpClass
        /// overrides it, for shapefile polygons.
        /// </summary>
        public virtual IRasterDataset ToRasterDataset(IGeoDataset input, string format, IWorkspace workspace, string name) { throw new NotSupportedException(); }
    }

    public partial class RasterConversionOpClass : RasterConversionOp { }

    // Map algebra: "[<output path>] = combine(<grid path>, ...)".
    public class RasterModel : RasterAnalysis, IRasterModel
    {
        private readonly Dictionary<string, IRaster> m_Bound = new Dictionary<string, IRaster>(StringComparer.OrdinalIgnoreCase);

        public string Script { get; set; }
        public void BindRaster(IRaster raster, string symbol) { m_Bound[symbol] = raster; }
        public void UnbindSymbol(string symbol) { m_Bound.Remove(symbol); }
        public IRaster get_BoundRaster(string symbol) { return m_Bound[symbol]; }

        /// <summary>
        /// The stub accepts only a single combine expression and throws on anything else, unlike
        /// ArcObjects map algebra, which evaluates the full expression language.
        /// </summary>
        public void Execute()
        {
            Match m = Regex.Match(Script ?? "", @"^\s*\[(?<out>[^\]]+)\]\s*=\s*combine\s*\((?<args>.*)\)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) throw new NotSupportedException("Unsupported map algebra expression: " + Script);
            List<Grid> inputs = m.Groups["args"].Value.Split(',').Select(a => a.Trim().Trim('[', ']'))
                .Select(a => m_Bound.ContainsKey(a) ? (Grid)m_Bound[a] : Grid.Open(a)).ToList();
            string output = m.Groups["out"].Value.Trim();
            m_Bound[output] = Combine(inputs, Path.GetFileName(output.Replace('\\', '/')), OutWorkspace.PathName);
        }

        // One output value for each distinct combination of input values, numbered in the order the
        // combinations are met; the VAT has Value, Count and one column per input GRID, named after it.
        public static Grid Combine(List<Grid> inputs, string name, string workspace)
        {
            Grid first = inputs[0];
            Grid result = new Grid(name) { Columns = first.Columns, Rows = first.Rows, XLL = first.XLL, YLL = first.YLL, CellSize = first.CellSize, NoData = first.NoData };
            result.Cells = new int[first.Cells.Length];
            Dictionary<string, int> ids = new Dictionary<string, int>();
            List<int[]> combos = new List<int[]>();
            List<int> counts = new List<int>();
            for (int i = 0; i < result.Cells.Length; i++)
            {
                int[] key = inputs.Select(g => g.Cells[i]).ToArray();
                if (inputs.Where((g, k) => key[k] == g.NoData).Any()) { result.Cells[i] = result.NoData; continue; }
                string k2 = string.Join(",", key);
                int id;
                if (!ids.TryGetValue(k2, out id)) { id = combos.Count + 1; ids[k2] = id; combos.Add(key); counts.Add(0); }
                counts[id - 1]++;
                result.Cells[i] = id;
            }
            GridTable vat = new GridTable(result);
            vat.m_Fields.List.Add(new Field("Value", esriFieldType.esriFieldTypeInteger));
            vat.m_Fields.List.Add(new Field("Count", esriFieldType.esriFieldTypeInteger));
            foreach (Grid g in inputs) vat.m_Fields.List.Add(new Field(g.Name, esriFieldType.esriFieldTypeInteger));
            for (int c = 0; c < combos.Count; c++)
                vat.AddRecord(new object[] { c + 1, counts[c] }.Concat(combos[c].Cast<object>()).ToArray());
            result.SetTable(vat);
            result.Save(Path.Combine(workspace.Replace('\\', '/'), "temp" + Guid.NewGuid().ToString("N").Substring(0, 8)).Replace('/', '\\'), name);
            return result;
        }
    }

    public class RasterModelClass : RasterModel { }

    public interface IRemap { }
    public interface INumberRemap { void MapValue(double from, int to); }
    public interface IReclassOp { IGeoDataset ReclassByRemap(IGeoDataset input, IRemap remap, bool noDataToMissing); }
    public interface IRasterDescriptor { void Create(IRaster raster, IQueryFilter filter, string field); }

    public class NumberRemapClass : INumberRemap, IRemap
    {
        public readonly Dictionary<double, int> Map = new Dictionary<double, int>();
        public void MapValue(double from, int to) { Map[from] = to; }
    }

    // A raster with the field whose values an operator reads; here always the cell values.
    public class RasterDescriptorClass : IRasterDescriptor, IGeoDataset
    {
        public Grid Grid;
        public string Field;
        /// <summary>
        /// The stub ignores the query filter, so every cell is kept, whereas ArcObjects limits the
        /// descriptor to the rows that pass the filter.
        /// </summary>
        public void Create(IRaster raster, IQueryFilter filter, string field) { Grid = (Grid)raster; Field = field; }
        public IEnvelope Extent { get { return Grid.Extent; } }
        public ISpatialReference SpatialReference { get { return Grid.SpatialReference; } }
    }

    // Reclassification by a table of values: a value missing from the table keeps its value, or
    // becomes NoData when noDataToMissing is true.
    public class RasterReclassOpClass : RasterAnalysis, IReclassOp
    {
        public IGeoDataset ReclassByRemap(IGeoDataset input, IRemap remap, bool noDataToMissing)
        {
            Grid g = input is RasterDescriptorClass ? ((RasterDescriptorClass)input).Grid : (Grid)input;
            Dictionary<double, int> map = ((NumberRemapClass)remap).Map;
            Grid result = new Grid("reclass") { Columns = g.Columns, Rows = g.Rows, XLL = g.XLL, YLL = g.YLL, CellSize = g.CellSize, NoData = g.NoData, SpatialReference = g.SpatialReference };
            result.Cells = g.Cells.Select(c =>
            {
                int to;
                if (c == g.NoData) return g.NoData;
                return map.TryGetValue(c, out to) ? to : noDataToMissing ? g.NoData : c;
            }).ToArray();
            return result;
        }
    }
}
