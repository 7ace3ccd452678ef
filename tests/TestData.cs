/*
 * Gives each test its own temporary folder and builds grid folders inside it. Each grid folder
 * holds grid.asc, an ASCII grid header followed by the cells, and optionally vat.txt. BinFolder is
 * the folder of the assembly holding FRCCCommand, where the tests look for FRCCTool.dll.
 * MapExtensions casts an MxApplication's document to IMxDocument to reach its focus map.
 */
using System.IO;

namespace FRCC.Tests
{
    // Writes the GRIDs that the tests load: an ESRI ASCII grid and its attribute table.
    public static class TestData
    {
        public static string BinFolder { get { return Path.GetDirectoryName(typeof(FRCCTool.FRCCCommand).Assembly.Location); } }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the name is "frcc" plus eight
            // of them, such as frcc3f2a9c01.
            string folder = Path.Combine(Path.GetTempPath(), "frcc" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Returns the grid folder, not the path of grid.asc.
        /// </summary>
        public static string Grid(string folder, string name, int columns, int[] cells, string vat)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(path);
            // The row count uses integer division, so 6 cells with 3 columns give nrows 2. All
            // cells are written on one line, row by row. Zero columns throws.
            File.WriteAllText(Path.Combine(path, "grid.asc"), "ncols " + columns + "\nnrows " + cells.Length / columns +
                "\nxllcorner 0\nyllcorner 0\ncellsize 30\nNODATA_value -9999\n" + string.Join(" ", cells) + "\n");
            // A null vat writes no attribute table.
            if (vat != null) File.WriteAllText(Path.Combine(path, "vat.txt"), vat);
            return path;
        }
    }
}

namespace FRCC.Tests
{
    static class MapExtensions
    {
        public static ESRI.ArcGIS.ArcMapUI.IMxDocument FocusMapDocument(this ESRI.ArcGIS.ArcMapUI.MxApplication app)
        {
            return (ESRI.ArcGIS.ArcMapUI.IMxDocument)app.Document;
        }

        public static ESRI.ArcGIS.Carto.IMap FocusMap(this ESRI.ArcGIS.ArcMapUI.MxApplication app)
        {
            return ((ESRI.ArcGIS.ArcMapUI.IMxDocument)app.Document).FocusMap;
        }
    }
}
