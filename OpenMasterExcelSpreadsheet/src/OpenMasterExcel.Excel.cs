namespace OpenMasterExcelSpreadsheet
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class OpenMasterExcel
    {
        /// <summary>
        /// The FRCC tool writes the path of the workbook of its last run into this file in the
        /// user's temporary folder.
        /// </summary>
        private static readonly string ThisPathFile = Path.Combine(Path.GetTempPath(), "thispath.txt");

        /// <summary>
        /// Attaches to an Excel that is already running; when none is, starts a new one.
        /// </summary>
        private void OpenExcelApplication()
        {
            try
            {
                m_ExcelApp = (Excel.Application)Marshal.GetActiveObject("Excel.Application");
                m_ExcelIsOpen = m_ExcelApp != null;
            }
            catch (Exception)
            {
                m_ExcelApp = null;
                m_ExcelIsOpen = false;
            }
            if (!m_ExcelIsOpen)
                m_ExcelAppClass = new Excel.ApplicationClass();
        }

        /// <summary>
        /// Opens the workbook named in thispath.txt; on failure shows why and leaves
        /// m_FileIsOpen false.
        /// </summary>
        private void OpenExcelWorkbook()
        {
            Excel.Application pApp = m_ExcelIsOpen ? m_ExcelApp : m_ExcelAppClass;
            try
            {
                using (StreamReader pReader = new StreamReader(ThisPathFile))
                    m_WorkBookPath = pReader.ReadLine().Trim();
                m_ExcelWorkbooks = pApp.Workbooks;
                m_ExcelWorkbook = m_ExcelWorkbooks.Open(m_WorkBookPath);
                m_FileIsOpen = true;
            }
            catch (Exception ex)
            {
                m_FileIsOpen = false;
                MessageBox.Show("Unable to open the master spreadsheet.\n" + ex.Message, "Open Master Excel Spreadsheet",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Visible(bool bVisible)
        {
            Excel.Application pApp = m_ExcelIsOpen ? m_ExcelApp : m_ExcelAppClass;
            pApp.Visible = bVisible;
            if (bVisible)
                pApp.UserControl = true;
        }
    }
}
