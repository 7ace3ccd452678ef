/*
 * Checks change detection on top of a finished FRCC run. A one-polygon treatment shapefile is
 * written and added to the map, then the change-detection dialog is filled and confirmed.
 * Afterwards the bpslevel table it leaves on the map is searched for the North, BpS 10010 row to
 * compare the departure before and after treatment. The pre-treatment choice names the run made
 * first, and the treatment layer is picked by the shapefile's name without its extension.
 */
using System.IO;
using System.Linq;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using FRCCTool;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using Xunit;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace FRCC.Tests
{
    public class ChangeDetectionTests
    {
        // Job 3: after an FRCC run, a treatment polygon over the two top-left cells (North, BpS
        // 10010, classes A and B) makes them class C: A 1, C 3 of 4 cells against the reference
        // 15/25/45/10/5 % gives similarity 15 + 45 = 60, so the departure goes from 35 to 40.
        [Fact]
        public void TreatmentChangesTheDeparture()
        {
            string folder = TestData.NewFolder();
            MxApplication app = FRCCRunTests.Run(folder, "run1");
            string shp = Path.Combine(folder, "treat.shp");
            // The ring is closed by repeating its first corner; it spans x 0 to 60 and y 60 to 90,
            // the two 30 m cells named in the comment above.
            Polygon cells = new GeometryFactory().CreatePolygon(new[] { new Coordinate(0, 90), new Coordinate(60, 90), new Coordinate(60, 60), new Coordinate(0, 60), new Coordinate(0, 90) });
            Shapefile.WriteAllFeatures(new[] { new Feature(cells, new AttributesTable { { "Id", 1 }, { "CLASS", "C" } }) }, shp);
            FRCCHost.Host.AddData(app, shp);
            using (Ui ui = new Ui())
            {
                FRCCChangeDetectionForm form = new FRCCChangeDetectionForm(app);
                Ui.Get<ComboBox>(form, "cboPreTreatment").SelectedItem = "run1";
                Ui.Get<ComboBox>(form, "cboTreatmentLayer").SelectedItem = "treat";
                Ui.Get<ComboBox>(form, "cboTreatmentField").SelectedItem = "CLASS";
                Ui.Get<TextBox>(form, "txtPostName").Text = "post1";
                Ui.Get<TextBox>(form, "txtPath").Text = folder;
                Ui.Get<TextBox>(form, "txtFileName").Text = "chg1";
                Ui.Click(form, "btnOK_Click");
                // Exactly one message is expected, starting with "Previous run exists"; the whole
                // message list goes into the failure text.
                Assert.True(ui.Messages.Count == 1 && ui.Messages[0].StartsWith("Previous run exists"), string.Join("\n", ui.Messages));
            }
            Map map = (Map)app.FocusMap();
            ITable bps = map.Tables.Single(t => t.Name == "bpslevel").Table;
            ICursor cursor = bps.Search(null, false);
            IRow row;
            // The empty loop advances the cursor in its own condition and stops on the North,
            // 10010 row, leaving row null if none matches; BpS is compared as text.
            while ((row = cursor.NextRow()) != null && !(row.get_Value(bps.FindField("ReportingUnit")).Equals("North") && row.get_Value(bps.FindField("BpS")).ToString() == "10010")) { }
            Assert.Equal(35.0, FRCCRunTests.Value(row, "PreTreatment"));
            Assert.Equal(40.0, FRCCRunTests.Value(row, "PostTreatment"));
            Assert.Contains(map.Tables, t => t.Name == "landscapelevel");
            Assert.Contains(map.Layers, l => l.Name == "chg1");
        }
    }
}
