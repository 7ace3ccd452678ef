using System.IO;
using System.Linq;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using FRCCTool;
using Xunit;

namespace FRCC.Tests
{
    public class FRCCDialogTests
    {
        // Job 2 starts: the dialog, as the command opens it, lists the map's raster layers, the
        // chosen layer's attribute fields and the tables of refcon.mdb.
        [Fact]
        public void DialogListsLayersFieldsAndReferenceTables()
        {
            string folder = TestData.NewFolder();
            MxApplication app = new MxApplication();
            FRCCHost.Host.AddData(app, TestData.Grid(folder, "units", 2, new[] { 1, 1, 2, 2 }, "Value\tCount\tUnit\n1\t2\tNorth\n2\t2\tSouth\n"));
            FRCCHost.Host.AddData(app, TestData.Grid(folder, "bps", 2, new[] { 1, 2, 1, 2 }, null));
            using (Ui ui = new Ui())
            {
                FRCCForm form = new FRCCForm(app);
                ComboBox layers = Ui.Get<ComboBox>(form, "cboRSLayer");
                Assert.Equal(new[] { "bps", "units" }, layers.Items.Cast<string>().ToArray());
                layers.SelectedItem = "units";
                Assert.Equal(new[] { "Rowid", "Value", "Count", "Unit" }, Ui.Get<ComboBox>(form, "cboRSField").Items.Cast<string>().ToArray());
                Assert.Equal(new[] { "WestUS", "EastUS", "Alaska", "custom" }, Ui.Get<ComboBox>(form, "cboRuleset").Items.Cast<string>().Take(4).ToArray());
                Assert.Empty(ui.Messages);
            }
        }
    
        // A map without raster layers: the dialog says so and lists nothing.
        [Fact]
        public void DialogOnAMapWithoutRastersReportsIt()
        {
            using (Ui ui = new Ui())
            {
                FRCCForm form = new FRCCForm(new MxApplication());
                Assert.Empty(Ui.Get<ComboBox>(form, "cboRSLayer").Items);
                Assert.Contains(ui.Messages, m => m.Contains("Unable to get raster layer(s)"));
            }
        }
    
        // Save As: the chosen file gives the output folder, whose name may hold a dot and
        // parentheses, and the run's name.
        [Fact]
        public void SaveAsSetsPathAndName()
        {
            string folder = Directory.CreateDirectory(Path.Combine(TestData.NewFolder(), "out (old).v1")).FullName;
            using (Ui ui = new Ui())
            {
                FRCCForm form = new FRCCForm(FRCCRunTests.Landscape(folder));
                ui.FileToChoose = Path.Combine(folder, "fire02");
                Ui.Click(form, "btnSaveAs_Click");
                Assert.Equal(folder, Ui.Get<TextBox>(form, "txtPath").Text);
                Assert.Equal("fire02", Ui.Get<TextBox>(form, "txtFileName").Text);
            }
        }

        // The reference table button opens the chosen table, the national ones read-only.
        [Fact]
        public void RulesetButtonShowsTheReferenceTable()
        {
            using (Ui ui = new Ui())
            {
                FRCCForm form = new FRCCForm(FRCCRunTests.Landscape(TestData.NewFolder()));
                DataEditor editor = null;
                ui.OnForm = f => (editor = f as DataEditor) != null;
                Ui.Click(form, "btnRuleset_Click");
                Assert.Equal("WestUS", editor.Text);
                DataGridView grid = editor.Controls.OfType<DataGridView>().Single();
                Assert.Equal(4, ((System.Data.DataTable)grid.DataSource).Rows.Count);
                Assert.True(grid.ReadOnly);
                Assert.Empty(ui.Messages);
            }
        }
    }
}
