/*
 * Builds an Excel workbook that compares reference and current cell counts by landscape, BpS and S
 * class. It reads up to three report tables from an Access .mdb that has the geodatabase's path
 * and name, and writes one worksheet per table: LL1Report, plus LL2Report and LL3Report when their
 * layers are set. Each BpS is expanded to six rows, one for each class in stateClasses; a class
 * absent from the table gets a made-up row with a current count of zero and a reference count from
 * the reference-condition lookup. The state in j, scIndex, refValues, mukey and offset carries
 * from one table row to the next, so rows must come grouped by BpS, with classes in A to U order,
 * for the expansion to line up. The three sheet sections repeat the same logic, and a change to
 * one has to be made in all of them.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Diagnostics;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using Excel = Microsoft.Office.Interop.Excel;

namespace FRCCTool 
{
    /// <summary>
    /// All of the components to power the FRCC Mapping tool
    /// </summary>
    public partial class FRCCComponents
    {
        /// <summary>
        /// Expects m_pRSLayer, m_sGeodatabasePath, m_sGeodatabaseName, m_sRS1Report and
        /// m_pUtil.ProgressBar to be set. m_pRS2Layer and m_pRS3Layer are optional; when one is not
        /// null, m_sRS2Report or m_sRS3Report is read as well. Any exception inside, including a
        /// failed cast on a reader value, is rethrown as a new Exception that carries the caught
        /// message.
        /// </summary>
        public void buildExcelReport()
        {
            // Order matters. j walks these six codes with wraparound, so each BpS is written as
            // rows A, B, C, D, E and U in that sequence. A row's class is found by its position
            // here after it is trimmed and upper-cased.
            String[] stateClasses = { "A", "B", "C", "D", "E", "U" };
            // nLoc is the next sheet row to write, and row 1 holds the headers. maxRow keeps the
            // writing within the row limit of the .xls format the book is saved in, which is
            // 65,536 rows. The reader loops and the fill loops test nLoc < maxRow before they go
            // on.
            int nLoc = 1, maxRow = 65535;
            // offset turns true once j has wrapped past U while the previous BpS was being filled.
            // That hands control to the second fill loop, which writes the classes that come
            // before the current row's class. A row with a known class clears it.
            bool offset = false;
            // These are the column J flags. Index 0 is used when the current count is below the
            // reference count, which gives a negative difference, and index 1 when it is above.
            object[] ErrorArray = { "Deficit", "Surplus"};
            object[] values, refValues, rangeValues;
            // mukey holds the BpS whose six-class cycle is in progress. The fill loop compares it
            // with the row's BpS to tell whether a class index equal to j belongs to the same BpS
            // or opens a new one. refValues is the template row whose landscape, BpS and BpS count
            // are copied into the made-up rows.
            String strQueryPath, strStCl, strRefCond, mukey;

            //There are 6 classes currently being used. These are what we need
            //to compare the classes against as they will be our header.
           
            int nSize = stateClasses.Length;
            double acreResult = 0, acreValue = 0;
            // These are declared outside the try so that the catch can close the connection and
            // quit Excel when any step fails.
            Excel.Application pxlApp = null;
            OleDbConnection oleConn = null;

            try
            {
                IRasterAnalysisProps pProps = (IRasterAnalysisProps)m_pRSLayer.Raster;
                // Pixel width times pixel height is the area of one raster cell, in the raster's
                // map units.
                acreResult = pProps.PixelWidth * pProps.PixelHeight;
                // 0.0002471044 is the number of acres in one square metre. With metre units, a 30
                // x 30 cell gives 900 x 0.0002471044 = 0.2224 acres. Only the made-up rows
                // multiply their count difference by this value; rows copied from the table keep
                // their own column I.
                acreValue = acreResult * 0.0002471044;

                // Lets the form handle pending messages before CheckForCancel runs, so a cancel
                // made during earlier work is seen before Excel is started.
                Application.DoEvents();
                CheckForCancel();

                // The workbook is saved next to the geodatabase under the same name with an .xls
                // extension. The database read below uses the same base name with .mdb.
                strQueryPath = m_sGeodatabasePath + @"\" + m_sGeodatabaseName + ".xls";

                // The lookup is read with keys made of a BpS, an underscore and a class letter,
                // and its values are percentages held as text. StringDictionary keys are
                // case-insensitive. A key that is not there reads as null, TryParse rejects null,
                // and the percentage becomes 0.
                StringDictionary refDictionary = getRefConLookup();
                System.GC.Collect();

                //Lets get on Excel... Let's pound nail in the coffin!
                pxlApp = new Excel.ApplicationClass();
                if (pxlApp == null)
                    throw new Exception("Unable to start Excel");

                // Excel stays hidden for the whole run. A hidden instance has no main window, and
                // that is what the process search below looks for.
                pxlApp.Visible = false;

                Excel.Workbooks pxlBooks = pxlApp.Workbooks;
                // xlWBATWorksheet creates a workbook holding a single worksheet, which becomes
                // LL1Report. The later sheets are added in front of it.
                Excel.Workbook book = pxlBooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                Excel.Sheets pxlSheets = book.Worksheets;

                //Excel gets lost all the time. Lets hunt this kitty down...
                //Thank you: http://support.microsoft.com/kb/317109
                //This will allow me to get the excel process so if there is a problem...I can shoot Excel in the head...
                int myXlPid = 0;
                // Takes a snapshot of all processes after Excel has been started. It is used to
                // record the PID of a windowless Excel so that process can be killed after the
                // save.
                Process[] prs = Process.GetProcesses();

                //Gets all the excel process on the machine, can be potentially bad if people have already started a working excel process but that process is 
                //not used for this tool. It only needs to eliminate old excel processes that are stale and have no real use since it could not finish its job
                //Hence the name, 'busted rodeo'land'
                //A process that ends while the list is walked has no name any more and is passed over.
                for (int i = 0; i <= prs.GetUpperBound(0); i++)
                    try
                    {
                        // The first process named EXCEL with a zero main window handle is taken.
                        // If none matches, myXlPid stays 0.
                        if (prs[i].ProcessName == "EXCEL")
                            if (prs[i].MainWindowHandle.ToString() == "0")
                            {
                                myXlPid = prs[i].Id;
                                break;
                            }
                    }
                    catch (InvalidOperationException)
                    {
                    }

                //Sheet 1
                Excel.Worksheet worksheet = (Excel.Worksheet)pxlSheets.get_Item(1);
                if (worksheet == null)
                    throw new Exception("Unable to build a worksheet");

                worksheet.Name = "LL1Report";
                // The header range spans A to J. Its ten cells match the ten items in XLHeaders
                // and the ten columns that each data row writes.
                Excel.Range orng = (Excel.Range)worksheet.get_Range("A1", "j1");
                object[] XLHeaders = { "Landscape", "BpS", "S Class", "BpS Count", "Ref Cond (%)", "Ref Count", "Current Count", "Current Count - Ref Count", "Acre Conversion", "" };
                values = new object[] { XLHeaders };
                
                // Value is set late-bound through reflection, with the header array as its only
                // argument. A one-dimensional array fills the range from left to right, A1 to J1.
                orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, values);
                
                // This AutoFit sizes the columns to the headers only. It is run again over the
                // whole block once the rows are written.
                orng.EntireColumn.AutoFit();
                // Each Range is released as soon as it is done with, so fewer references to Excel
                // are left open when it is told to quit.
                if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);

                // Jet 4.0 is a 32-bit provider, so this only opens in a 32-bit process. The
                // connection stays open across all three sheets and is closed after the last one.
                oleConn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + m_sGeodatabasePath + @"\" + m_sGeodatabaseName + @".mdb");
                oleConn.Open();
                OleDbCommand oleCmd = oleConn.CreateCommand();
                // The whole table named by m_sRS1Report is read. Each closing bracket in the name
                // is doubled before the name is put in brackets. With no ORDER BY, the expansion
                // below relies on the order in which the rows are stored.
                String strSQL = "SELECT * FROM [" + m_sRS1Report.Replace("]", "]]") + "]";
                
                oleCmd.CommandText = strSQL;
                oleCmd.CommandType = System.Data.CommandType.Text;
                
                OleDbDataReader res1 = oleCmd.ExecuteReader();
                
                // Data starts at row 2, j starts at class A, and refValues starts at null so that
                // the first row becomes its own template.
                nLoc = 2;
                int j = 0;
                int scIndex = 0;
                refValues = null;
                strStCl = "";
                // mukey starts at a fixed marker. It is set to the BpS of the first row with a
                // known class, while nLoc is still 2.
                mukey = "QXZQXZQXZ";

                // Makes one pass per table row. A single pass can write several sheet rows,
                // because absent classes are filled before the row itself is written.
                while (res1.Read() && nLoc < maxRow)
                {
                    // nLoc counts sheet rows, and one pass can add several, so a multiple of 100
                    // can be stepped over without a tick. The bar is wound back to 0 when it
                    // reaches 100, so it cycles rather than finishing.
                    if (nLoc % 100 == 0)
                        m_pUtil.ProgressBar.Increment(1);

                    if (m_pUtil.ProgressBar.Value == 100)
                        m_pUtil.ProgressBar.Value = 0;

                    // This is the range for the sheet row about to be written. The fill loops
                    // release it and fetch the next row's range after each write.
                    orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "j" + nLoc);
                    // GetValues fills FieldCount slots, so the extra slot stays null. With a
                    // nine-field table that slot is index 9, which holds the column J flag.
                    values = new object[res1.FieldCount + 1];
                    res1.GetValues(values);
                    // Field 1 is read as the BpS and field 2 as the S class. Both casts need text;
                    // a null or numeric value throws and ends the report through the catch.
                    strStCl = (string)values[1];
                    // Trim and ToUpper let " b" match "B". A result of -1 is treated as a class
                    // outside the list: the row writes nothing, and j stays where it was.
                    scIndex = getIndexOfItem(stateClasses, ((string)values[2]).Trim().ToUpper());
                
                    if(scIndex != -1)
                    {
                        if (!(j > scIndex) && (refValues != null))
                                    if (refValues[0].ToString() != values[0].ToString())
                                        scIndex = scIndex + stateClasses.Length;

                        // At the start of a new cycle (j back at 0) with a BpS different from the
                        // key, the current row becomes the template. The rows filled for the
                        // classes before it then carry the new BpS, its landscape and its BpS
                        // count.
                        if ((refValues != null) && (j == 0) && mukey != strStCl)
                        {
                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                        }

                        //This is to account for bps getting names differently
                        if ((refValues != null) && object.Equals(refValues[1], values[1]))
                        {
                            mukey = strStCl;
                        }
                                    
                        if (scIndex >= stateClasses.Length)
                            scIndex -= stateClasses.Length;

                        // The first row with a known class fixes the key and replaces the starting
                        // marker.
                        if(nLoc == 2)
                            mukey = strStCl;

                        // A row with a known class clears any wrap state left by an earlier row,
                        // so the first fill loop can run.
                        offset = false;
                    }
                    

                    // This first fill loop writes made-up rows for classes j, j+1 and onward until
                    // j reaches this row's class within the same BpS. For example, if the BpS so
                    // far has A and C, j is 3; a row of the same BpS with class U gives scIndex 5,
                    // so D and E are written from the template and the loop stops at j = 5. For a
                    // new BpS, the old cycle is filled up to U instead, and the loop ends when j
                    // wraps and offset turns true.
                    while (!offset && scIndex != -1 && nLoc < maxRow)
                    {
                        // A matching index alone is not enough. With j = 4 and a new BpS whose
                        // first row is class E, the BpS differs from the key, so E and U are still
                        // filled for the old BpS before the new one starts.
                        if (j == scIndex && j < nSize && strStCl==mukey)
                        {
                            if (scIndex >= stateClasses.Length)
                                scIndex -= stateClasses.Length;

                            // The row is not written here. It is copied as the template and
                            // written by the block after the second fill loop.
                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                            break;
                        }
                        else
                        {
                            // The current row is copied in only when there is no template yet.
                            // Otherwise the previous row stays the template, so the filled rows
                            // keep the previous BpS.
                            if (refValues == null || offset == true)
                            {
                                if (scIndex >= stateClasses.Length)
                                    scIndex -= stateClasses.Length;

                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                            }

                            // Only column C takes the class being filled. Columns A, B and D keep
                            // the template's landscape, BpS and BpS count, and columns E to J are
                            // recomputed next.
                            refValues[2] = stateClasses[j];
                     
                            // The BpS count must come back from the reader as a double; unboxing
                            // any other numeric type throws.
                            double cellCount = (double)refValues[3];
                            // Builds the lookup key. For example, BpS "13" with class C gives
                            // "13_C".
                            strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                            double testNum;
                            // The percentage is parsed with the invariant culture, so "." is the
                            // decimal point whatever the machine's locale. A key that is not
                            // there, or text that is not a number, gives 0.
                            if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                                testNum = 0;

                            // A made-up row has no current cells, so the difference is minus the
                            // reference count. For example, 25 % of a BpS count of 400 gives a
                            // reference count of 100 and a difference of -100. With 30 m cells
                            // that is -100 x 0.2224 = -22.24 acres.
                            double curCount = 0;
                            refValues[4] = testNum;
                            refValues[5] = testNum / 100 * cellCount;
                            refValues[6] = curCount;
                            refValues[7] = curCount - (testNum / 100 * cellCount);
                            refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                            // With a current count of 0, any positive percentage gives a negative
                            // difference and the flag Deficit. A percentage of 0 gives an empty
                            // flag.
                            if ((double)refValues[7] < 0)
                                refValues[9] = ErrorArray[0].ToString();

                            if ((double)refValues[7] > 0)
                                refValues[9] = ErrorArray[1].ToString();

                            if ((double)refValues[7] == 0)
                                refValues[9] = "";

                            // The template array is passed as the only argument of Value, which
                            // writes it across A to J of the current sheet row.
                            rangeValues = new object[1];
                            rangeValues[0] = refValues;
                            orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                            // Moves to the next sheet row and the next class. After U (index 5), j
                            // wraps to 0 and offset turns true, which ends this loop.
                            nLoc += 1;
                            j = ((j + 1) % nSize);
                            if (j==0)
                                offset = true;

                            if (j >= 0)
                            {
                                // On the wrap the old BpS is complete, so the key becomes the
                                // current row's BpS before the second fill loop writes the classes
                                // ahead of this row's class.
                                if (offset)
                                    mukey = strStCl;
                            
                            }
                            
                            // The written range is released and the next row's range is fetched,
                            // so orng points at row nLoc for the next write.
                            if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                            orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                            
                           
                        }
                    
                    }

                    // This second fill loop runs after the old BpS has been closed off. It writes
                    // the new BpS's classes from A up to, but not including, the current row's
                    // class. For example, if the old BpS ended at C and the new row is class B,
                    // the first loop writes D, E and U for the old BpS, and this loop writes A for
                    // the new one and stops at j = 1.
                    while(offset && j != scIndex && scIndex != -1)
                    {
                        // offset is true at the start of each pass, so the template is recopied
                        // from the current row each time. The rows written here therefore carry
                        // the new BpS's landscape, name and count.
                        if (refValues == null || offset == true)
                        {
                            if (scIndex >= stateClasses.Length)
                                scIndex -= stateClasses.Length;

                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                        }

                        refValues[2] = stateClasses[j];

                        double cellCount = (double)refValues[3];
                        strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                        double testNum;
                        if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                            testNum = 0;

                        double curCount = 0;
                        refValues[4] = testNum;
                        refValues[5] = testNum / 100 * cellCount;
                        refValues[6] = curCount;
                        refValues[7] = curCount - (testNum / 100 * cellCount);
                        refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                        if ((double)refValues[7] < 0)
                            refValues[9] = ErrorArray[0].ToString();

                        if ((double)refValues[7] > 0)
                            refValues[9] = ErrorArray[1].ToString();

                        if ((double)refValues[7] == 0)
                            refValues[9] = "";

                        rangeValues = new object[1];
                        rangeValues[0] = refValues;
                        orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                        nLoc += 1;
                        j = ((j + 1) % nSize);
                       
                        if (j == 0)
                            offset = false;

                        if (j > 0 && j < 5)
                            mukey = strStCl;
                        
                        if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                        orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                    }

                    if (j == scIndex)
                    {

                        rangeValues = new object[1];
                        values[2] = stateClasses[j];
                        // The flag comes from the table's own difference in field 7, which also
                        // has to be a double. When that difference is 0 neither branch runs, and
                        // column J keeps whatever values[9] already held.
                        if ((double)values[7] < 0)
                            values[9] = ErrorArray[0].ToString();

                        if ((double)values[7] > 0)
                            values[9] = ErrorArray[1].ToString();

                        if ((double)refValues[7] == 0)
                            refValues[9] = "";

                        rangeValues[0] = values;
                        orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);
                        // The flag is cleared before this row becomes the template for the next
                        // made-up rows.
                        values[9] = "";
                        nLoc += 1;
                        // After a U row, j wraps to 0 and offset is set. The next row with a known
                        // class clears offset again before the fill loops run.
                        j = ((j + 1) % nSize);
                        if (j == 0)
                            offset = true;
                        if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                        // The written row becomes the template and its BpS becomes the key, so a
                        // following gap in classes is filled with this BpS.
                        refValues = new object[values.Length];
                        values.CopyTo(refValues, 0);
                        mukey = strStCl;


                    }
                }
                
                // The reader is closed after the last table row; the connection stays open for the
                // other sheets.
                res1.Close();
                orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "j" + nLoc);

                // Closes off the last BpS. When its cycle stopped partway (j is not 0), the
                // remaining classes up to U are filled from the template, normally the last row
                // written. For example, a table that ends with class C leaves j = 3, so D, E and U
                // are added. When j is 0, nothing is added.
                while (j < nSize && j!=0 && nLoc < maxRow )
                {
                    if (refValues == null || j % nSize == 0)
                    {
                        refValues = new object[values.Length];
                        values.CopyTo(refValues, 0);
                    }

                    refValues[2] = stateClasses[j];

                    double cellCount = (double)refValues[3];
                    strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                    double testNum;
                    if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                        testNum = 0;

                    double curCount = 0;
                    refValues[4] = testNum;
                    refValues[5] = testNum / 100 * cellCount;
                    refValues[6] = curCount;
                    refValues[7] = curCount - (testNum / 100 * cellCount);
                    refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                    if ((double)refValues[7] < 0)
                        refValues[9] = ErrorArray[0].ToString();

                    if ((double)refValues[7] > 0)
                        refValues[9] = ErrorArray[1].ToString();

                    if ((double)refValues[7] == 0)
                        refValues[9] = "";

                    rangeValues = new object[1];
                    rangeValues[0] = refValues;
                    orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);
                
                    nLoc += 1;
                    j = ((j + 1) % nSize);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                    orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                }
                 
                // AutoFit over rows 1 to nLoc sizes columns A to J to the widest content written.
                orng = (Excel.Range)worksheet.get_Range("A1", "J" + nLoc);
                orng.EntireColumn.AutoFit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                
                //Sheet 2 Landscape level 2
                if (m_pRS2Layer != null)
                {

                    // With no position given, Excel inserts the new sheet before the active sheet
                    // and activates it, so index 1 below is the sheet just added. The saved book
                    // lists its sheets from the left as LL3Report, LL2Report, LL1Report.
                    pxlSheets.Add(Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                    worksheet = (Excel.Worksheet)pxlSheets.get_Item(1);
                    if (worksheet == null)
                        throw new Exception("Unable to build a worksheet");

                    worksheet.Name = "LL2Report";
                    orng = (Excel.Range)worksheet.get_Range("A1","j1");
                    // As on LL1Report, the flag column J gets an empty title.
                    object[] XLHeaders2 = { "Landscape", "BpS", "S Class", "BpS Count", "Ref Cond (%)", "Ref Count", "Current Count", "Current Count - Ref Count", "Acre Conversion", "" };
                    values = new object[] { XLHeaders2 };

                    orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, values);

                    orng.EntireColumn.AutoFit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                   
                    // Reads the table named by m_sRS2Report on the same open connection, using the
                    // same expansion as LL1Report.
                    oleCmd = oleConn.CreateCommand();
                    strSQL = "SELECT * FROM [" + m_sRS2Report.Replace("]", "]]") + "]";

                    oleCmd.CommandText = strSQL;
                    oleCmd.CommandType = System.Data.CommandType.Text;
                    res1 = oleCmd.ExecuteReader();

                    // Writing restarts at row 2 of the new sheet. j, the template and the key are
                    // reset, so no state carries over from the first sheet.
                    nLoc = 2;
                    j = 0;
                    scIndex = 0;
                    refValues = null;
                    strStCl = "";
                    mukey = "QXZQXZQXZ";

                    
                    // Takes the same per-row steps as the first sheet's loop, but writes to the
                    // LL2Report worksheet. An upper-case J in the range address reads the same as
                    // a lower-case j.
                    while (res1.Read() && nLoc < maxRow)
                    {
                        if (nLoc % 100 == 0)
                            m_pUtil.ProgressBar.Increment(1);

                        if (m_pUtil.ProgressBar.Value == 100)
                            m_pUtil.ProgressBar.Value = 0;

                        orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                        values = new object[res1.FieldCount + 1];
                        res1.GetValues(values);
                        strStCl = (string)values[1];
                        scIndex = getIndexOfItem(stateClasses, ((string)values[2]).Trim().ToUpper());

                        if (scIndex != -1)
                        {
                            if (!(j > scIndex) && (refValues != null))
                                if (refValues[0].ToString() != values[0].ToString())
                                    scIndex = scIndex + stateClasses.Length;

                            if ((refValues != null) && (j == 0) && mukey != strStCl)
                            {
                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                            }

                            if ((refValues != null) && object.Equals(refValues[1], values[1]))
                            {
                                mukey = strStCl;
                            }

                            if (scIndex >= stateClasses.Length)
                                scIndex -= stateClasses.Length;

                            if (nLoc == 2)
                                mukey = strStCl;

                            offset = false;
                        }


                        // As on the first sheet, this loop ends when the class and BpS match, when
                        // j wraps past U, or when the sheet reaches maxRow.
                        while (!offset && scIndex != -1 && nLoc < maxRow)
                        {
                            if (j == scIndex && j < nSize && strStCl == mukey)
                            {
                                if (scIndex >= stateClasses.Length)
                                    scIndex -= stateClasses.Length;

                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                                break;
                            }
                            else
                            {
                                

                                if (refValues == null || offset == true)
                                {
                                    if (scIndex >= stateClasses.Length)
                                        scIndex -= stateClasses.Length;

                                    refValues = new object[values.Length];
                                    values.CopyTo(refValues, 0);
                                }

                                refValues[2] = stateClasses[j];

                                double cellCount = (double)refValues[3];
                                strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                                double testNum;
                                if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                                    testNum = 0;

                                double curCount = 0;
                                refValues[4] = testNum;
                                refValues[5] = testNum / 100 * cellCount;
                                refValues[6] = curCount;
                                refValues[7] = curCount - (testNum / 100 * cellCount);
                                refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                                if ((double)refValues[7] < 0)
                                    refValues[9] = ErrorArray[0].ToString();

                                if ((double)refValues[7] > 0)
                                    refValues[9] = ErrorArray[1].ToString();

                                if ((double)refValues[7] == 0)
                                    refValues[9] = "";

                                rangeValues = new object[1];
                                rangeValues[0] = refValues;
                                orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                                nLoc += 1;
                                j = ((j + 1) % nSize);
                                if (j == 0)
                                    offset = true;

                                if(j >= 0)
                                {
                                    if (offset)
                                        mukey = strStCl;
                                
                                }
                                
                                if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                                orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);


                            }

                        }

                        // Writes at most five rows per table row: classes A up to the one before
                        // this row's class.
                        while (offset && j != scIndex && scIndex != -1 )
                        {
                            if (refValues == null || offset == true)
                            {
                                if (scIndex >= stateClasses.Length)
                                    scIndex -= stateClasses.Length;

                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                            }

                            refValues[2] = stateClasses[j];

                            double cellCount = (double)refValues[3];
                            strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                            double testNum;
                            if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                                testNum = 0;

                            double curCount = 0;
                            refValues[4] = testNum;
                            refValues[5] = testNum / 100 * cellCount;
                            refValues[6] = curCount;
                            refValues[7] = curCount - (testNum / 100 * cellCount);
                            refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                            if ((double)refValues[7] < 0)
                                refValues[9] = ErrorArray[0].ToString();

                            if ((double)refValues[7] > 0)
                                refValues[9] = ErrorArray[1].ToString();

                            if ((double)refValues[7] == 0)
                                refValues[9] = "";
                            rangeValues = new object[1];
                            rangeValues[0] = refValues;
                            orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                            nLoc += 1;
                            j = ((j + 1) % nSize);

                            if (j == 0)
                                offset = false;

                            if (j > 0 && j < 5)
                                mukey = strStCl;

                            if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                            orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                        }
                        
                        // Writes the LL2 table row itself and makes it the template and the key,
                        // as for LL1Report.
                        if (j == scIndex)
                        {
                            rangeValues = new object[1];
                            values[2] = stateClasses[j];
                            if ((double)values[7] < 0)
                                values[9] = ErrorArray[0].ToString();

                            if ((double)values[7] > 0)
                                values[9] = ErrorArray[1].ToString();

                            if ((double)refValues[7] == 0)
                                refValues[9] = "";

                            rangeValues[0] = values;
                            orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);
                            values[9] = "";
                            nLoc += 1;
                            j = ((j + 1) % nSize);
                            if (j == 0)
                                offset = true;
                            if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                            mukey = strStCl;
                        }
                    }
                    
                    

                    // The LL2 reader is closed, and the same connection serves LL3.
                    res1.Close();

                    orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                    // Pads the last BpS of the LL2 table out to U, as on the first sheet.
                    while (j < nSize && j != 0 && nLoc < maxRow)
                    {
                        if (refValues == null || j % nSize == 0)
                        {
                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                        }

                        refValues[2] = stateClasses[j];

                        double cellCount = (double)refValues[3];
                        strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                        double testNum;
                        if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                            testNum = 0;

                        double curCount = 0;
                        refValues[4] = testNum;
                        refValues[5] = testNum / 100 * cellCount;
                        refValues[6] = curCount;
                        refValues[7] = curCount - (testNum / 100 * cellCount);
                        refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                        if ((double)refValues[7] < 0)
                            refValues[9] = ErrorArray[0].ToString();

                        if ((double)refValues[7] > 0)
                            refValues[9] = ErrorArray[1].ToString();

                        if ((double)refValues[7] == 0)
                            refValues[9] = "";

                        rangeValues = new object[1];
                        rangeValues[0] = refValues;
                        orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                        nLoc += 1;
                        j = ((j + 1) % nSize);
                        if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                        orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                    }

                    // Column widths are fitted for each sheet once all of its rows are written.
                    orng = (Excel.Range)worksheet.get_Range("A1", "J" + nLoc);
                    orng.EntireColumn.AutoFit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                }

               
                //Sheet 3 Landscape 3

                if (m_pRS3Layer != null)
                {

                    // A third sheet is added in front of LL2Report in the same way and becomes
                    // LL3Report.
                    pxlSheets.Add(Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing);
                    worksheet = (Excel.Worksheet)pxlSheets.get_Item(1);
                    if (worksheet == null)
                        throw new Exception("Unable to build a worksheet");

                    worksheet.Name = "LL3Report";
                    orng = (Excel.Range)worksheet.get_Range("A1", "I1");
                    object[] XLHeaders3 = { "Landscape", "BpS", "S Class", "BpS Count", "Ref Cond (%)", "Ref Count", "Current Count", "Current Count - Ref Count", "Acre Conversion" };
                    values = new object[] { XLHeaders3 };

                    orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, values);

                    orng.EntireColumn.AutoFit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);

                    oleCmd = oleConn.CreateCommand();
                    // Reads the table named by m_sRS3Report, with the state reset as for the other
                    // sheets.
                    strSQL = "SELECT * FROM [" + m_sRS3Report.Replace("]", "]]") + "]";

                    oleCmd.CommandText = strSQL;
                    oleCmd.CommandType = System.Data.CommandType.Text;
                    res1 = oleCmd.ExecuteReader();

                    nLoc = 2;
                    j = 0;
                    scIndex = 0;
                    refValues = null;
                    strStCl = "";
                    mukey = "QXZQXZQXZ";

                    
                    while (res1.Read() && nLoc < maxRow)
                    {
                        if (nLoc % 100 == 0)
                            m_pUtil.ProgressBar.Increment(1);

                        if (m_pUtil.ProgressBar.Value == 100)
                            m_pUtil.ProgressBar.Value = 0;

                        orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                        values = new object[res1.FieldCount + 1];
                        res1.GetValues(values);
                        strStCl = (string)values[1];
                        scIndex = getIndexOfItem(stateClasses, ((string)values[2]).Trim().ToUpper());
                        
                        if (scIndex != -1)
                        {
                            if (!(j > scIndex) && (refValues != null))
                                if (refValues[0].ToString() != values[0].ToString())
                                    scIndex = scIndex + stateClasses.Length;

                            if ((refValues != null) && (j == 0) && mukey != strStCl)
                            {
                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                            }

                            if ((refValues != null) && object.Equals(refValues[1], values[1]))
                            {
                                mukey = strStCl;
                            }

                            if (scIndex >= stateClasses.Length)
                                scIndex -= stateClasses.Length;

                            if (nLoc == 2)
                                mukey = strStCl;

                            offset = false;
                        }


                        // For LL3 the loops and their exit conditions match the other two sheets;
                        // only the worksheet and the table differ.
                        while (!offset && scIndex != -1 && nLoc < maxRow)
                        {
                            if (j == scIndex && j < nSize && strStCl == mukey)
                            {
                                if (scIndex >= stateClasses.Length)
                                    scIndex -= stateClasses.Length;

                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                                break;
                            }
                            else
                            {
                                if (refValues == null || offset == true)
                                {
                                    if (scIndex >= stateClasses.Length)
                                        scIndex -= stateClasses.Length;

                                    refValues = new object[values.Length];
                                    values.CopyTo(refValues, 0);
                                }

                                refValues[2] = stateClasses[j];

                                double cellCount = (double)refValues[3];
                                strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                                double testNum;
                                if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                                    testNum = 0;

                                double curCount = 0;
                                refValues[4] = testNum;
                                refValues[5] = testNum / 100 * cellCount;
                                refValues[6] = curCount;
                                refValues[7] = curCount - (testNum / 100 * cellCount);
                                refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                                if ((double)refValues[7] < 0)
                                    refValues[9] = ErrorArray[0].ToString();

                                if ((double)refValues[7] > 0)
                                    refValues[9] = ErrorArray[1].ToString();

                                if ((double)refValues[7] == 0)
                                    refValues[9] = "";

                                rangeValues = new object[1];
                                rangeValues[0] = refValues;
                                orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                                nLoc += 1;
                                j = ((j + 1) % nSize);
                                if (j == 0)
                                    offset = true;

                                if (j >= 0)
                                {
                                    if (offset)
                                        mukey = strStCl;

                                }

                                if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                                orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);


                            }

                        }
                        // The leading classes of a new BpS on LL3Report come from the current row,
                        // which is recopied on each pass.
                        while (offset && j != scIndex && scIndex != -1)
                        {
                            if (refValues == null || offset == true)
                            {
                                if (scIndex >= stateClasses.Length)
                                    scIndex -= stateClasses.Length;

                                refValues = new object[values.Length];
                                values.CopyTo(refValues, 0);
                            }

                            refValues[2] = stateClasses[j];

                            double cellCount = (double)refValues[3];
                            strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                            double testNum;
                            if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                                testNum = 0;

                            double curCount = 0;
                            refValues[4] = testNum;
                            refValues[5] = testNum / 100 * cellCount;
                            refValues[6] = curCount;
                            refValues[7] = curCount - (testNum / 100 * cellCount);
                            refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                            if ((double)refValues[7] < 0)
                                refValues[9] = ErrorArray[0].ToString();

                            if ((double)refValues[7] > 0)
                                refValues[9] = ErrorArray[1].ToString();

                            if ((double)refValues[7] == 0)
                                refValues[9] = "";

                            rangeValues = new object[1];
                            rangeValues[0] = refValues;
                            orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                            nLoc += 1;
                            j = ((j + 1) % nSize);

                            if (j == 0)
                                offset = false;

                            if (j > 0 && j < 5)
                                mukey = strStCl;

                            if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                            orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                        }

                        // Writes the LL3 table row with its class letter in upper case and its own
                        // flag.
                        if (j == scIndex)
                        {
                            rangeValues = new object[1];
                            values[2] = stateClasses[j];
                            if ((double)values[7] < 0)
                                values[9] = ErrorArray[0].ToString();

                            if ((double)values[7] > 0)
                                values[9] = ErrorArray[1].ToString();

                            if ((double)refValues[7] == 0)
                                refValues[9] = "";

                            rangeValues[0] = values;
                            orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);
                            values[9] = "";
                            nLoc += 1;
                            j = ((j + 1) % nSize);
                            if (j == 0)
                                offset = true;
                            if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                            mukey = strStCl;
                        }
                    }
                    
                    

                    res1.Close();

                    orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                    // Pads the last LL3 BpS out to U.
                    while (j < nSize && j != 0 && nLoc < maxRow)
                    {
                        if (refValues == null || j % nSize == 0)
                        {
                            refValues = new object[values.Length];
                            values.CopyTo(refValues, 0);
                        }

                        refValues[2] = stateClasses[j];

                        double cellCount = (double)refValues[3];
                        strRefCond = refValues[1].ToString() + "_" + stateClasses[j];

                        double testNum;
                        if (!double.TryParse(refDictionary[strRefCond], System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.Number, System.Globalization.NumberFormatInfo.InvariantInfo, out testNum))
                            testNum = 0;

                        double curCount = 0;
                        refValues[4] = testNum;
                        refValues[5] = testNum / 100 * cellCount;
                        refValues[6] = curCount;
                        refValues[7] = curCount - (testNum / 100 * cellCount);
                        refValues[8] = ((curCount - (testNum / 100 * cellCount)) * acreValue);

                        if ((double)refValues[7] < 0)
                            refValues[9] = ErrorArray[0].ToString();

                        if ((double)refValues[7] > 0)
                            refValues[9] = ErrorArray[1].ToString();

                        if ((double)refValues[7] == 0)
                            refValues[9] = "";

                        rangeValues = new object[1];
                        rangeValues[0] = refValues;
                        orng.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, orng, rangeValues);

                        nLoc += 1;
                        j = ((j + 1) % nSize);
                        if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);
                        orng = (Excel.Range)worksheet.get_Range("A" + nLoc, "J" + nLoc);
                    }

                    // Column widths for LL3Report are fitted to its rows, 1 to nLoc.
                    orng = (Excel.Range)worksheet.get_Range("A1", "J" + nLoc);
                    orng.EntireColumn.AutoFit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(orng)) System.Runtime.InteropServices.Marshal.ReleaseComObject(orng);


                }

                // All tables have been read, so the Jet connection is closed before Excel is shut
                // down.
                oleConn.Close();

                //Release all objects. Can't just get away with that anymore. Didn't release these thanks for so long
                //leave loop of mystery alone.......
                while (System.Runtime.InteropServices.Marshal.IsComObject(orng) && System.Runtime.InteropServices.Marshal.ReleaseComObject(orng) > 0) ;
                // ReleaseComObject returns the remaining reference count, so each loop runs until
                // the wrapper holds no reference to its Excel object. The variable is then set to
                // null to drop the last managed reference.
                orng = null;
                while (System.Runtime.InteropServices.Marshal.IsComObject(pxlSheets) && System.Runtime.InteropServices.Marshal.ReleaseComObject(pxlSheets) > 0) ;
                pxlSheets = null;
                while (System.Runtime.InteropServices.Marshal.IsComObject(worksheet) && System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet) > 0) ;
                worksheet = null;

                //Save the excel Sheet.....
                book.SaveAs(strQueryPath, Excel.XlFileFormat.xlWorkbookNormal, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing,
                    Excel.XlSaveAsAccessMode.xlExclusive,
                    Excel.XlSaveConflictResolution.xlLocalSessionChanges,
                    Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing);
                // The book was saved just above, so it is closed without saving again.
                // xlWorkbookNormal writes the .xls format that maxRow is sized for, with exclusive
                // access, and local changes win any save conflict.
                book.Close(false, Type.Missing, Type.Missing);
                while (System.Runtime.InteropServices.Marshal.IsComObject(book) && System.Runtime.InteropServices.Marshal.ReleaseComObject(book) > 0) ;
                book = null;

                // Closes any workbooks still in the collection before the collection itself is
                // released.
                pxlBooks.Close();
                while (System.Runtime.InteropServices.Marshal.IsComObject(pxlBooks) && System.Runtime.InteropServices.Marshal.ReleaseComObject(pxlBooks) > 0) ;
                pxlBooks = null;
                pxlApp.Application.DisplayAlerts = true;

                //Good ol' 64-bit PC released the Excel Sheet when it got to be too much
                pxlApp.Application.Quit();
                while (System.Runtime.InteropServices.Marshal.IsComObject(pxlApp) && System.Runtime.InteropServices.Marshal.ReleaseComObject(pxlApp) > 0) ;
                // Quit asks Excel to exit, but the process can stay alive while any wrapper still
                // holds a reference, which is why the release loops run around it.
                pxlApp = null;

                //Make sure the dirty work is done. This part was suggestion from:
                //http://www.syncfusion.com/faq/Windowsforms/grid/Export%20To%20Excel?msclkid=82f8ded2b6a011ec8658ab37d12869e4
                //http://forums.asp.net/p/674477/1299526.aspx
                System.GC.Collect();
                // Collecting and then waiting for finalizers lets wrappers that were not released
                // by hand, such as the EntireColumn ranges, drop their references so the Excel
                // process can exit.
                System.GC.WaitForPendingFinalizers();

                //Excel Bites the Dust.....do you hear me Kitty? I HOPE NOW YOU’RE DEAD!!!!
                prs = Process.GetProcesses();
                // myProc stays null when no process with the saved PID exists any more, which
                // means that Excel has already exited.
                Process myProc = null;
                try
                {

                    // A fresh process list is searched for the PID recorded before the first sheet
                    // was built.
                    for (int i = 0; i <= prs.GetUpperBound(0); i++)
                        if (prs[i].Id == myXlPid)
                        {
                            myProc = prs[i];
                            break;
                        }


                    // Name, exit state and window handle are checked again because the PID can now
                    // belong to another process. With myXlPid at 0, the name check keeps any
                    // process with that Id from being touched. Exceptions here, such as a process
                    // exiting between checks, are swallowed, so they do not fail a report that has
                    // already been saved.
                    try
                    {
                        //If there's a handle it's a busted rodeo zombie process and it needs to die
                        if ((myProc != null) && (myProc.ProcessName.ToUpper() == "EXCEL") &&
                                (!myProc.HasExited))
                            if (myProc.MainWindowHandle.ToString() == "0")
                                myProc.Kill();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }

                

            }

            catch (Exception e)
            {
                // The database and the hidden Excel are let go before the failure is reported.
                if (oleConn != null) oleConn.Close();
                // Excel is told to quit with alerts off, so no dialog keeps the hidden instance
                // waiting, and the workbook is not saved.
                if (pxlApp != null) { pxlApp.DisplayAlerts = false; pxlApp.Quit(); }
                // Only the caught exception's message is carried into the new exception.
                throw new Exception("Error building Excel report. FRCCComponents 8340 " + e.Message);
            }

        }
    }
}
