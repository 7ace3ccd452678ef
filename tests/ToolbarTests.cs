/*
 * Loads the toolbar from the built FRCCTool.dll into a fresh MxApplication through
 * FRCCHost.Host.LoadToolbar. It checks the item count, the type of each created command and that
 * every command has a caption.
 */
using System.IO;
using System.Linq;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.SystemUI;
using Xunit;

namespace FRCC.Tests
{
    public class ToolbarTests
    {
        // Job 1: the host loads the toolbar from FRCCTool.dll, resolves its four IDs and sets up
        // each command.
        [Fact]
        public void HostCreatesEveryCommandOfTheToolbar()
        {
            MxApplication app = new MxApplication();
            IToolBarDef toolbar;
            var commands = FRCCHost.Host.LoadToolbar(app, Path.Combine(TestData.BinFolder, "FRCCTool.dll"), out toolbar);
            Assert.Equal(4, toolbar.ItemCount);
            // Arrays compare element by element, so the commands must also come back in this
            // order.
            Assert.Equal(new[] { "AddLocalReferences.ALRDlg", "FRCCTool.FRCCCommand", "FRCCTool.FRCCChangeDetectionCommand", "OpenExcel.OpenExcelCom" },
                commands.Select(c => c.GetType().FullName).ToArray());
            Assert.All(commands, c => Assert.False(string.IsNullOrEmpty(c.Caption)));
        }
    }
}
