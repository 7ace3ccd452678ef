using System.IO;
using AddLocalReferences;
using ESRI.ArcGIS.ArcMapUI;
using FRCCTool;
using Xunit;

namespace FRCC.Tests
{
    public class ImportTests
    {
        // Job 4: a table of the user's .mdb, imported through the dialog, becomes a reference
        // condition table that the FRCC dialog lists.
        [Fact]
        public void ImportedTableIsListedAsReferenceTable()
        {
            string mdb = Path.Combine(TestData.NewFolder(), "local.mdb");
            Jet.JetDatabase.Create(mdb);
            Jet.JetDatabase.Execute(mdb, "CREATE TABLE LocalRef (BpS_Model TEXT, BpS_Name TEXT, A DOUBLE, B DOUBLE, C DOUBLE, D DOUBLE, E DOUBLE, U DOUBLE, Hierarchy INTEGER)");
            Jet.JetDatabase.Execute(mdb, "INSERT INTO LocalRef VALUES ('10010', 'Aspen', 20, 20, 40, 15, 5, 0, 1)");
            MxApplication app = new MxApplication();
            try
            {
                using (Ui ui = new Ui())
                {
                    UiALRDlg dlg = new UiALRDlg(app);
                    Ui.Click(dlg, "UiALRDlg_Load");
                    ui.FileToChoose = mdb;
                    Ui.Click(dlg, "btnImportFromDb_Click");
                    Assert.Equal("LocalRef", dlg.ExportTableName);
                    Ui.Click(dlg, "btnOK_Click");
                    Assert.Empty(ui.Messages);
                }
                Assert.Contains("LocalRef", new FRCCTool.FRCC(app.FocusMapDocument()).ReferenceConditionTables.ToArray());
            }
            finally
            {
                Jet.JetDatabase.Execute(UiALRDlg.ReferenceDatabasePath(), "DROP TABLE IF EXISTS LocalRef");
            }
        }

        // A database without tables lists none, and OK asks for a table; a name with no file
        // behind it, which later browses accept, is reported.
        [Fact]
        public void EmptyOrMissingDatabaseIsReported()
        {
            string mdb = Path.Combine(TestData.NewFolder(), "empty.mdb");
            Jet.JetDatabase.Create(mdb);
            using (Ui ui = new Ui())
            {
                UiALRDlg dlg = new UiALRDlg(new MxApplication());
                Ui.Click(dlg, "UiALRDlg_Load");
                ui.FileToChoose = mdb;
                Ui.Click(dlg, "btnImportFromDb_Click");
                Assert.Equal("", dlg.ExportTableName);
                Ui.Click(dlg, "btnOK_Click");
                Assert.Equal(new[] { "Import Local Reference Data: Select an Access database and the table to import." }, ui.Messages);
                ui.FileToChoose = Path.Combine(Path.GetDirectoryName(mdb), "none.mdb");
                Ui.Click(dlg, "btnImportFromDb_Click");
                Assert.Contains("Could not find file", ui.Messages[1]);
            }
        }

        // Cancel before anything was browsed closes without a database or Access to close.
        [Fact]
        public void CancelBeforeBrowsingCloses()
        {
            using (Ui ui = new Ui())
            {
                UiALRDlg dlg = new UiALRDlg(new MxApplication());
                Ui.Click(dlg, "UiALRDlg_Load");
                Ui.Click(dlg, "btnCancel_Click");
                Assert.Empty(ui.Messages);
            }
        }
    }
}
