/*
 * Runs FRCC end to end through its dialog on a small raster landscape and checks what it leaves
 * behind: the frcc_join table and the layers on the map, the Excel report, the RS1Report table in
 * the run's .mdb, and the dialog's refusals. Landscape builds the three rasters, Run fills and
 * confirms the dialog on them, and Row and Value read results back. Landscape, Run and Value are
 * also used by the other test classes.
 */
using System.Data.OleDb;
using System.IO;
using System.Linq;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using Microsoft.Office.Interop.Excel;
using FRCCTool;
using Xunit;

namespace FRCC.Tests
{
    public class FRCCRunTests
    {
        // Two landscape units, two BpS of WestUS, succession classes A-E, on 3 x 4 cells.
        public static MxApplication Landscape(string folder)
        {
            MxApplication app = new MxApplication();
            // Read in rows of four, units puts North in the two left columns and South in the
            // right two. Biophys puts 10010 on the top row and the left half of the middle row.
            // Sclass then gives North, 10010 the classes A, B, C, A and North, 10510 the classes
            // D, E, as the counts in the tests assume.
            FRCCHost.Host.AddData(app, TestData.Grid(folder, "units", 4, new[] { 1, 1, 2, 2, 1, 1, 2, 2, 1, 1, 2, 2 },
                "Value\tCount\tUnit\n1\t6\tNorth\n2\t6\tSouth\n"));
            FRCCHost.Host.AddData(app, TestData.Grid(folder, "biophys", 4, new[] { 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2 },
                "Value\tCount\tBPS_MODEL\n1\t6\t\"10010\"\n2\t6\t\"10510\"\n"));
            FRCCHost.Host.AddData(app, TestData.Grid(folder, "sclass", 4, new[] { 1, 2, 3, 3, 3, 1, 4, 4, 4, 5, 2, 3 },
                "Value\tCount\tSCLASS\n1\t2\tA\n2\t2\tB\n3\t4\tC\n4\t3\tD\n5\t1\tE\n"));
            return app;
        }

        // An FRCC run on the landscape through the dialog as the command opens it.
        public static MxApplication Run(string folder, string name)
        {
            MxApplication app = Landscape(folder);
            using (Ui ui = new Ui())
            {
                FRCCForm form = new FRCCForm(app);
                // Each layer is chosen before its field, because the field list is filled from the
                // chosen layer.
                Select(form, "cboRSLayer", "units"); Select(form, "cboRSField", "Unit");
                Select(form, "cboBpsLayer", "biophys"); Select(form, "cboBpsField", "BPS_MODEL");
                Select(form, "cboVegClassLayer", "sclass"); Select(form, "cboVegClassField", "SCLASS");
                Ui.Get<TextBox>(form, "txtPath").Text = folder;
                Ui.Get<TextBox>(form, "txtFileName").Text = name;
                Ui.Click(form, "btnOK_Click");
                // A run through the dialog should show no message at all; any that appear are put
                // into the failure text.
                Assert.True(ui.Messages.Count == 0, string.Join("\n", ui.Messages));
            }
            return app;
        }

        internal static void Select(FRCCForm form, string combo, string item)
        {
            Ui.Get<ComboBox>(form, combo).SelectedItem = item;
        }

        // Job 2: a run through the dialog as the command opens it.
        [Fact]
        public void RunWritesTablesReportAndLayers()
        {
            string folder = TestData.NewFolder();
            MxApplication app = Run(folder, "run1");
            // North, BpS 10010: A 2 cells, B 1, C 1 against the reference 15/25/45/10/5 %: similarity
            // 15 + 25 + 25 = 65, departure 35, FRCC 2; class A (50 % against 15 %) differs by
            // (50 - 15) / 50 = 70 %. North, BpS 10510: D and E 1 cell each against D 60 %, E 0 %:
            // D differs by (50 - 60) / 60 = -16.67 %, E has no reference share and no difference.
            Map map = (Map)app.FocusMap();
            ITable join = map.Tables.Single(t => t.Name == "frcc_join").Table;
            IRow north = Row(join, "North", "10010", "A");
            Assert.Equal(35.0, Value(north, "StratFRCCDep"));
            Assert.Equal(2, Value(north, "StratFRCC"));
            Assert.Equal(70.0, Value(north, "SClassPctDiff"));
            // The exact figure (50 - 60) / 60 = -16.666... comes back rounded to two decimals.
            Assert.Equal(-16.67, Value(Row(join, "North", "10510", "D"), "SClassPctDiff"));
            Assert.Equal(System.DBNull.Value, Value(Row(join, "North", "10510", "E"), "SClassPctDiff"));
            // The run's own layer and its two FRCC layers come first, ahead of the three input
            // rasters, which appear in the reverse of the order they were added.
            Assert.Equal(new[] { "run1", "StratFRCC", "StandFRCC", "sclass", "biophys", "units" }, map.Layers.Select(l => l.Name).ToArray());

            // The report: LL1Report with its header and a row a unit, BpS and class.
            Workbook book = new ApplicationClass().Workbooks.Open(Path.Combine(folder, "run1", "run1.xls"));
            // Excel numbers worksheets from 1, so this is the first sheet.
            Worksheet sheet = (Worksheet)book.Worksheets.get_Item(1);
            Assert.Equal("LL1Report", sheet.Name);
            Assert.Equal("Acre Conversion", sheet.get_Range("I1", "I1").Value);
            Assert.Equal("North", sheet.get_Range("A2", "A2").Value);
        }

        // Regional settings with a decimal comma: the report table's acreage is still the cell
        // difference times acres per 30 m cell, (2 - 0.6) * 900 * 0.0002471044 for North, 10010, A.
        [Fact]
        public void DecimalCommaKeepsTheAcreage()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // The finally block puts the thread's culture back even when an assertion fails, so
            // later tests do not run under de-DE.
            try
            {
                string folder = TestData.NewFolder();
                Run(folder, "run4");
                ITable report = ((ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)new ESRI.ArcGIS.DataSourcesGDB.AccessWorkspaceFactoryClass()
                    .OpenFromFile(Path.Combine(folder, "run4", "run4.mdb"), 0)).OpenTable("RS1Report");
                IRow row = report.Search(null, false).NextRow();
                Assert.Equal("North 10010 A", Value(row, "RS") + " " + Value(row, "Bps") + " " + Value(row, "VegClass"));
                // North, 10010 has 4 cells and A's reference share is 15 %, so 0.6 cells are
                // expected against the 2 found: 1.4 * 900 = 1260 square metres, and times
                // 0.0002471044 that gives 0.311351544 acres, checked to 6 decimals.
                Assert.Equal(0.311351544, (double)Value(row, "AcresConversion"), 6);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }

        /// <summary>
        /// Scans every row and returns the first whose fields at positions 1, 2 and 3 hold the
        /// unit, BpS and class, or null when none does; BpS is compared as text, the other two with
        /// Equals.
        /// </summary>
        public static IRow Row(ITable table, string unit, string bps, string sclass)
        {
            ICursor cursor = table.Search(null, false);
            for (IRow row = cursor.NextRow(); row != null; row = cursor.NextRow())
                if (row.get_Value(1).Equals(unit) && row.get_Value(2).ToString() == bps && row.get_Value(3).Equals(sclass)) return row;
            return null;
        }

        public static object Value(IRow row, string field)
        {
            return row.get_Value(row.Fields.FindField(field));
        }

        // The dialog's checks: a missing selection and a name over 13 characters stop the run
        // before anything is written.
        [Fact]
        public void DialogRefusesMissingSelectionAndLongName()
        {
            string folder = TestData.NewFolder();
            MxApplication app = Landscape(folder);
            using (Ui ui = new Ui())
            {
                FRCCForm form = new FRCCForm(app);
                Ui.Get<TextBox>(form, "txtPath").Text = folder;
                Ui.Get<TextBox>(form, "txtFileName").Text = "run2";
                Ui.Click(form, "btnOK_Click");
                // With no layer chosen, the report-selection check fires first and gives the only
                // message.
                Assert.Equal(new[] { "Error 662!: A Report Selection layer must be selected." }, ui.Messages);

                ui.Messages.Clear();
                Select(form, "cboRSLayer", "units"); Select(form, "cboRSField", "Unit");
                Select(form, "cboBpsLayer", "biophys"); Select(form, "cboBpsField", "BPS_MODEL");
                Select(form, "cboVegClassLayer", "sclass"); Select(form, "cboVegClassField", "SCLASS");
                // This name has 14 characters, one over the limit.
                Ui.Get<TextBox>(form, "txtFileName").Text = "landscape_run1";
                Ui.Click(form, "btnOK_Click");
                Assert.Equal("Error 936!: Maximum file name length is 13 characters!\nPlease, rename the file.", ui.Messages[0]);
            }
            // Only the three input grids may remain in the folder, which shows that neither
            // refused run wrote anything.
            Assert.Empty(Directory.GetFileSystemEntries(folder).Where(e => !new[] { "units", "biophys", "sclass" }.Contains(Path.GetFileName(e))));
        }
    }
}
