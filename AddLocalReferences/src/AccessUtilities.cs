/*
 * Runs a hidden Access instance through COM automation to open and close databases, copy tables
 * between them and list their tables. It also rewrites the XML Schema namespace in a file on disk
 * to suit the running Access version. OpenAccessDb creates the instance and records its version,
 * which ExportTable, AllTablesA and FixVersionInXml depend on. AllTables reads through a separate
 * OLE DB connection instead, and CloseAccessDb closes both that connection and the current
 * database.
 */
namespace AddLocalReferences {
    using Microsoft.Office.Interop.Access;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.IO;

    public class AccessUtilities {
        private ApplicationClass m_Access;
        private string m_Version;
        private OleDbConnection m_Connection;
        private ArrayList m_AllTables;
        private ArrayList m_AllTablesA;
        /// <summary>
        /// Lets CloseAccessDb tell whether CloseCurrentDatabase is needed, since Access can be
        /// running with no database open.
        /// </summary>
        private bool m_DbIsOpen;
        private string m_OpenPathAndName;
        private string m_XsdPath;
        private string m_CurrentDbFullPath;
        public DefaultTraceListener tlDefault;
        public AccessUtilities() {
            m_DbIsOpen = false;
            m_Connection = new OleDbConnection();
            tlDefault = new DefaultTraceListener();
            // Clears every trace listener in the process, so listeners added elsewhere before this
            // constructor runs are dropped.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(tlDefault);
        }
        private void FixVersionInXml(string xmlPathFileName) {
            // A missing file is left alone and nothing is written.
            if (File.Exists(xmlPathFileName) == false) {
            }
            else {
                StreamReader reader = File.OpenText(xmlPathFileName);
                string xmlText = reader.ReadToEnd();
                reader.Close();
                string fixedText = xmlText;
                // Version 10.0 gets the 2000/10 schema namespace and 11.0 gets the 2001 one; any
                // other version writes the text back unchanged. The match includes the quotes and
                // trailing space, so only that exact attribute value form is replaced.
                if (String.Equals(AccessVersion, "10.0")) {
                    fixedText = xmlText.Replace("\"http://www.w3.org/2001/XMLSchema-instance\" ", "\"http://www.w3.org/2000/10/XMLSchema\" ");
                }
                if (String.Equals(AccessVersion, "11.0")) {
                    fixedText = xmlText.Replace("\"http://www.w3.org/2000/10/XMLSchema\" ", "\"http://www.w3.org/2001/XMLSchema-instance\" ");
                }
                // Truncate empties the file before writing, so a shorter text leaves no old bytes
                // behind.
                FileStream stream = new FileStream(xmlPathFileName, FileMode.Truncate);
                StreamWriter writer = new StreamWriter(stream);
                writer.Write(fixedText);
                writer.Flush();
                writer.Close();
            }
        }
        private void FixVersionInXsd(string xsdPath) {
        }
        public void OpenAccessConnection(string fullPath, int n) {
        }
        /// <summary>
        /// Starts Access if it is not running, closes a database opened before and opens this one.
        /// </summary>
        public void OpenAccessDb(string fullPath) {
            // Closing first also closes the OLE DB connection, so it is not left open on an
            // earlier database.
            CloseAccessDb();
            // The instance is reused by later calls until ExitAccess clears it.
            if (m_Access == null) {
                m_Access = new ApplicationClass();
                m_Access.Visible = false;
            }
            // Opens the database non-exclusively, with an empty password.
            m_Access.OpenCurrentDatabase(fullPath, false, "");
            m_DbIsOpen = true;
            m_CurrentDbFullPath = fullPath;
            // Stores the version string that FixVersionInXml compares against "10.0" and "11.0".
            AccessVersion = m_Access.Version;
        }
        /// <summary>
        /// Closes the open database, if any; nothing happens when none is open.
        /// </summary>
        public void CloseAccessDb() {
            if (m_Access != null && m_DbIsOpen) {
                m_Access.CloseCurrentDatabase();
            }
            if (m_Connection.State != ConnectionState.Closed) {
                m_Connection.Close();
            }
            // The flag is cleared even when Access was never started.
            m_DbIsOpen = false;
        }
        /// <summary>
        /// Ends the Access session without saving; nothing happens when Access is not running.
        /// </summary>
        public void ExitAccess() {
            if (m_Access == null) {
                return;
            }
            m_Access.Quit(AcQuitOption.acQuitSaveNone);
            // Clearing the field makes the next OpenAccessDb start a new instance.
            m_Access = null;
        }
        /// <summary>
        /// Copies a table of the open database into another database under the same name.
        /// </summary>
        public void ExportTable(string tableName, string targetDbFullPath) {
            // The first false copies data along with structure; the second stores no login.
            m_Access.DoCmd.TransferDatabase(AcDataTransferType.acExport, "Microsoft Access", targetDbFullPath,
                AcObjectType.acTable, tableName, tableName, false, false);
        }
        public string AccessVersion {
            get {
                return m_Version;
            }
            set {
                m_Version = value;
            }
        }
        public OleDbConnection Connection {
            get {
                return m_Connection;
            }
            set {
                m_Connection = value;
            }
        }
        public ArrayList AllTables {
            get {
                // Each read builds a new list, so callers never share one.
                m_AllTables = new ArrayList(1);
                object[] restrictions = new object[4];
                restrictions[0] = null;
                restrictions[1] = null;
                restrictions[2] = null;
                // The restriction slots are catalog, schema, name and type. Only the type is set,
                // so just rows of type TABLE come back.
                restrictions[3] = "TABLE";
                if (Connection.State == ConnectionState.Closed) {
                    return m_AllTables;
                }
                DataTable tables = Connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, restrictions);
                for (int i = 0; i < tables.Rows.Count; i++) {
                    // Column 2 of the Tables schema rowset holds the table name.
                    string tableName = tables.Rows[i].ItemArray[2].ToString();
                    m_AllTables.Add(tableName);
                }
                return m_AllTables;
            }
        }
        public ArrayList AllTablesA {
            get {
                m_AllTablesA = new ArrayList(1);
                // Goes through the Access instance, so OpenAccessDb must have run first.
                for (int i = 0; i < m_Access.CurrentData.AllTables.Count; i++) {
                    string tableName = m_Access.CurrentData.AllTables[i].Name;
                    // Names under four characters are compared whole, which keeps Substring in
                    // range. For example, "MSysObjects" gives "MSys", which becomes "MSYS" and is
                    // skipped, while "Ms" is kept.
                    string prefix = tableName.Length >= 4 ? tableName.Substring(0, 4) : tableName;
                    if (String.Equals(prefix.ToUpper(), "MSYS") == false) {
                        m_AllTablesA.Add(tableName);
                    }
                }
                return m_AllTablesA;
            }
        }
        public void __dtor() {
            // Only stops the runtime from finalizing this object. It releases neither Access nor
            // the connection.
            GC.SuppressFinalize(this);
        }
    }
}
