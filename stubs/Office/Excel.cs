// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel; Excel is not on these
// machines): workbooks of named sheets of cells. SaveAs writes an Excel 2003 XML workbook
// (SpreadsheetML), which spreadsheet programs open, and Workbooks.Open reads it back. When made
// visible the application shows its open workbooks in a plain window.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Workbooks, sheets and cells live only in memory: a Worksheet keeps its cells in sorted
    /// dictionaries keyed by row and then by column, Range reads and writes through it, and SaveAs
    /// and Open move the cells to and from a SpreadsheetML file. No Excel process runs.
    /// </summary>
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlSaveConflictResolution { xlUserResolution = 1, xlLocalSessionChanges = 2, xlOtherSessionChanges = 3 }

    public class Range
    {
        private readonly Worksheet m_Sheet;
        private readonly int m_Row1, m_Col1, m_Row2, m_Col2;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            m_Sheet = sheet; m_Row1 = row1; m_Col1 = col1; m_Row2 = row2; m_Col2 = col2;
        }

        // An array fills the range's cells row by row; cells past its end get #N/A, as in Excel.
        public object Value
        {
            // Only the top-left cell is read, whereas Excel gives a two-dimensional array for a
            // range of several cells.
            get { return m_Sheet.Get(m_Row1, m_Col1); }
            set
            {
                object[] values = value as object[];
                int k = 0;
                // A one-dimensional array runs on from row to row: three values on A1:C3 fill row
                // 1 and put the text "#N/A" in rows 2 and 3, whereas Excel repeats such an array
                // in every row and writes an error value; a two-dimensional array is not an
                // object[] and goes whole into each cell.
                for (int r = m_Row1; r <= m_Row2; r++)
                    for (int c = m_Col1; c <= m_Col2; c++)
                        m_Sheet.Set(r, c, values == null ? value : k < values.Length ? values[k++] : "#N/A");
            }
        }

        public Range EntireColumn { get { return new Range(m_Sheet, 1, m_Col1, int.MaxValue, m_Col2); } }
        public object AutoFit() { return true; }
    }

    public class Worksheet
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Cells = new SortedDictionary<int, SortedDictionary<int, object>>();

        public string Name { get; set; }

        internal object Get(int row, int col)
        {
            SortedDictionary<int, object> r;
            object v;
            return Cells.TryGetValue(row, out r) && r.TryGetValue(col, out v) ? v : null;
        }

        internal void Set(int row, int col, object value)
        {
            if (!Cells.ContainsKey(row)) Cells[row] = new SortedDictionary<int, object>();
            Cells[row][col] = value is DBNull ? null : value;
        }

        private static void Parse(string cell, out int row, out int col)
        {
            Match m = Regex.Match(cell, @"^([A-Za-z]+)(\d+)$");
            col = m.Groups[1].Value.ToUpperInvariant().Aggregate(0, (a, ch) => a * 26 + ch - 'A' + 1);
            row = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            int r1, c1, r2, c2;
            Parse(Cell1.ToString(), out r1, out c1);
            Parse(Cell2 == null || Cell2 == Type.Missing ? Cell1.ToString() : Cell2.ToString(), out r2, out c2);
            return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        public int Count { get { return List.Count; } }

        // Items are numbered from 1, in the workbook's order.
        public object get_Item(object Index)
        {
            // Names match with case, and an unknown name gives null, unlike Excel, which ignores
            // case and fails.
            if (Index is string) return List.FirstOrDefault(s => s.Name == (string)Index);
            return List[Convert.ToInt32(Index) - 1];
        }

        // A new sheet goes in front of the active sheet, which is the first one here.
        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new Worksheet { Name = "Sheet" + (List.Count + 1) };
            List.Insert(0, sheet);
            return sheet;
        }
    }

    public class Workbook
    {
        internal readonly Workbooks m_Owner;
        internal Workbook(Workbooks owner) { m_Owner = owner; }

        public Sheets Worksheets { get; } = new Sheets();
        public string FullName { get; internal set; }
        public string Name { get { return FullName == null ? "Book1" : Path.GetFileName(FullName.Replace('\\', '/')); } }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement book = new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                Worksheets.List.Select(s => new XElement(ss + "Worksheet", new XAttribute(ss + "Name", s.Name),
                    new XElement(ss + "Table", s.Cells.Select(r => new XElement(ss + "Row", new XAttribute(ss + "Index", r.Key),
                        r.Value.Where(c => c.Value != null).Select(c => new XElement(ss + "Cell", new XAttribute(ss + "Index", c.Key),
                            new XElement(ss + "Data", new XAttribute(ss + "Type", IsNumber(c.Value) ? "Number" : "String"),
                                Convert.ToString(c.Value, CultureInfo.InvariantCulture))))))))));
            string path = Filename.ToString().Replace('\\', '/');
            // FileFormat and the other arguments are ignored, so the file is always SpreadsheetML
            // XML, even for xlWorkbookNormal.
            new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), book).Save(path);
            FullName = Filename.ToString();
        }

        private static bool IsNumber(object v) { return v is int || v is long || v is short || v is double || v is float || v is decimal; }

        internal void Load(string path)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XDocument doc = XDocument.Load(path.Replace('\\', '/'));
            foreach (XElement ws in doc.Root.Elements(ss + "Worksheet"))
            {
                Worksheet sheet = new Worksheet { Name = (string)ws.Attribute(ss + "Name") };
                foreach (XElement row in ws.Descendants(ss + "Row"))
                    foreach (XElement cell in row.Elements(ss + "Cell"))
                    {
                        XElement data = cell.Element(ss + "Data");
                        object v = (string)data.Attribute(ss + "Type") == "Number" ? (object)double.Parse(data.Value, CultureInfo.InvariantCulture) : data.Value;
                        sheet.Set((int)row.Attribute(ss + "Index"), (int)cell.Attribute(ss + "Index"), v);
                    }
                Worksheets.List.Add(sheet);
            }
            FullName = path;
        }

        public void Activate() { }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { m_Owner.List.Remove(this); }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> List = new List<Workbook>();
        public int Count { get { return List.Count; } }
        public Workbook this[int index] { get { return List[index - 1]; } }

        public Workbook Add(object Template)
        {
            Workbook book = new Workbook(this);
            book.Worksheets.List.Add(new Worksheet { Name = "Sheet1" });
            List.Add(book);
            return book;
        }

        // Opens a workbook that SaveAs wrote; a missing file fails as in Excel.
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null, object AddToMru = null,
            object Local = null, object CorruptLoad = null)
        {
            if (!File.Exists(Filename.Replace('\\', '/')))
                throw new System.Runtime.InteropServices.COMException("'" + Filename + "' could not be found.");
            Workbook book = new Workbook(this);
            book.Load(Filename);
            List.Add(book);
            return book;
        }

        public void Close() { List.Clear(); }
    }

    public interface _Application
    {
        Workbooks Workbooks { get; }
        Application Application { get; }
        bool DisplayAlerts { get; set; }
        bool UserControl { get; set; }
        bool Visible { get; set; }
        void Quit();
    }

    public interface Application : _Application { }

    public class ApplicationClass : Application
    {
        private Form m_Window;

        public Workbooks Workbooks { get; } = new Workbooks();
        public Application Application { get { return this; } }
        public bool DisplayAlerts { get; set; } = true;
        public bool UserControl { get; set; }

        public bool Visible
        {
            get { return m_Window != null && m_Window.Visible; }
            set
            {
                if (!value) { if (m_Window != null) m_Window.Hide(); return; }
                if (m_Window == null || m_Window.IsDisposed) m_Window = BuildWindow();
                m_Window.Show();
            }
        }

        // One tab a sheet of each open workbook, its cells in a grid.
        private Form BuildWindow()
        {
            Form f = new Form { Text = "Microsoft Excel", Width = 800, Height = 500 };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (Workbook book in Workbooks.List)
                foreach (Worksheet sheet in book.Worksheets.List)
                {
                    DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                    int cols = sheet.Cells.Count == 0 ? 0 : sheet.Cells.Values.Max(r => r.Keys.Max());
                    // Headers past Z start again at A, so column 27 shows A, unlike Excel's AA.
                    for (int c = 1; c <= cols; c++) grid.Columns.Add("C" + c, ((char)('A' + (c - 1) % 26)).ToString());
                    int rows = sheet.Cells.Count == 0 ? 0 : sheet.Cells.Keys.Max();
                    for (int r = 1; r <= rows; r++)
                        grid.Rows.Add(Enumerable.Range(1, cols).Select(c => sheet.Get(r, c)).ToArray());
                    TabPage page = new TabPage(book.Name + " - " + sheet.Name);
                    page.Controls.Add(grid);
                    tabs.TabPages.Add(page);
                }
            f.Controls.Add(tabs);
            return f;
        }

        public void Quit()
        {
            Workbooks.List.Clear();
            if (m_Window != null) m_Window.Close();
        }
    }

}
