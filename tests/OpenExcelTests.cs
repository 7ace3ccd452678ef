/*
 * Checks that OpenMasterExcel.Open either opens the workbook at the given path and keeps it, or
 * leaves nothing open. It reads the object's private fields through reflection. Each test runs
 * inside a Ui, which answers and records message boxes: the first test expects none, the second
 * expects the failure text.
 */
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using OpenMasterExcelSpreadsheet;
using Xunit;

namespace FRCC.Tests
{
    public class OpenExcelTests
    {
        private static object Field(OpenMasterExcel o, string name)
        {
            // Reads a non-public instance or static field by name. GetField returns null for a
            // name that does not exist, so a renamed field makes the test throw at GetValue rather
            // than fail an assertion.
            return typeof(OpenMasterExcel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
        }

        // Job 5: the button opens the report of the last FRCC run, whose path the run wrote.
        [Fact]
        public void OpensTheReportOfTheLastRun()
        {
            string folder = TestData.NewFolder();
            FRCCRunTests.Run(folder, "run3");
            using (Ui ui = new Ui())
            {
                OpenMasterExcel excel = new OpenMasterExcel();
                excel.Open();
                Workbook book = (Workbook)Field(excel, "m_ExcelWorkbook");
                // Excel's FullName uses backslashes. Replacing them and passing the result through
                // GetFullPath puts it in the platform's separator form, so it can match
                // Path.Combine.
                Assert.Equal(Path.Combine(folder, "run3", "run3.xls"), Path.GetFullPath(book.FullName.Replace('\\', '/')));
                Assert.Equal("LL1Report", ((Worksheet)book.Worksheets.get_Item(1)).Name);
                Assert.Empty(ui.Messages);
            }
        }

        // A path to no workbook: the failure is shown and no workbook stays open.
        [Fact]
        public void MissingReportLeavesNoWorkbookOpen()
        {
            // Writes a path inside a fresh, empty folder to thispath.txt in the temp folder, so
            // the named workbook cannot exist.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "thispath.txt"), Path.Combine(TestData.NewFolder(), "none.xls") + "\n");
            using (Ui ui = new Ui())
            {
                OpenMasterExcel excel = new OpenMasterExcel();
                excel.Open();
                // Both the flag and the workbook field are checked, so a half-opened workbook left
                // after the failure would also fail the test.
                Assert.False((bool)Field(excel, "m_FileIsOpen"));
                Assert.Null(Field(excel, "m_ExcelWorkbook"));
                Assert.Contains(ui.Messages, m => m.Contains("Unable to open the master spreadsheet."));
            }
        }
    }
}
