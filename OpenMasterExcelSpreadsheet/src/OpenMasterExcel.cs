/*
 * Opens a workbook through Excel interop, using two static flags that record whether Excel and a
 * file are open. Open runs the application step and then the workbook step. If the workbook step
 * leaves the file unflagged, Excel is shown when it still holds workbooks and quit when it holds
 * none.
 */
namespace OpenMasterExcelSpreadsheet
{
    using System;
    using Excel = Microsoft.Office.Interop.Excel;

    public partial class OpenMasterExcel
    {

        Excel.Application m_ExcelAppClass;
        Excel.Application m_ExcelApp;
        /// <summary>
        /// Static, so these flags are shared by every instance, and each new instance resets both.
        /// </summary>
        static bool m_FileIsOpen;
        static bool m_ExcelIsOpen;
        private string m_WorkBookPath;
        private Excel.Workbooks m_ExcelWorkbooks;
        private Excel.Workbook m_ExcelWorkbook;

        public OpenMasterExcel()
        {
            m_FileIsOpen = false;
            m_ExcelIsOpen = false;
        }

        public void Open()
        {
            OpenExcelApplication();
            if (m_ExcelIsOpen == true)
            {
                // simply open the workbook
                OpenExcelWorkbook();
                Visible(true);
            }
            else if (m_ExcelAppClass != null && m_FileIsOpen == false)
            {
                OpenExcelWorkbook();
                if (m_FileIsOpen == false)
                {
                    // With the file still not open, the application's workbook count decides
                    // whether to show Excel or quit it.
                    if (m_ExcelAppClass.Workbooks.Count > 0)
                    {
                        Visible(true);
                        return;
                    }
                    else if (m_ExcelAppClass.Workbooks.Count == 0)
                    {
                        m_ExcelAppClass.Quit();
                        return;
                    }
                }
                Visible(true);
                m_ExcelAppClass = null;
            }
        }

        public void __dtor()
        {
            // Only suppresses finalization for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
