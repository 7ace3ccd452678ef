namespace AddLocalReferences {
    using Microsoft.Office.Interop.Access;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.IO;

    public class AccessUtilities {
        private Microsoft.Office.Interop.Access.ApplicationClass m_Access;
        private string m_Version;
        private System.Data.OleDb.OleDbConnection m_Connection;
        private System.Collections.ArrayList m_AllTables;
        private System.Collections.ArrayList m_AllTablesA;
        private bool m_DbIsOpen;
        private string m_OpenPathAndName;
        private string m_XsdPath;
        private string m_CurrentDbFullPath;
        public System.Diagnostics.DefaultTraceListener tlDefault;
        public AccessUtilities() {
            m_DbIsOpen = false;
            m_Connection = new System.Data.OleDb.OleDbConnection();
            tlDefault = new System.Diagnostics.DefaultTraceListener();
            // Clearing Trace.Listeners is process-wide, so any listener added elsewhere before
            // this constructor runs is dropped and only the default listener remains.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(tlDefault);
        }
        private void FixVersionInXml(string xmlPathFileName) {
            System.IO.StreamWriter _w;
            System.String _xt1;
            System.String _xt4;
            System.IO.StreamReader _xr = default(System.IO.StreamReader);
            _xt1 = default(System.String);
            _xt4 = default(System.String);
            System.IO.FileStream _f = default(System.IO.FileStream);
            _w = default(System.IO.StreamWriter);
            if (System.IO.File.Exists(xmlPathFileName) == false) {
            }
            else {
                // The whole file is read into memory so it can be reopened with truncation and
                // rewritten in place.
                _xr = System.IO.File.OpenText(xmlPathFileName);
                _xt1 = _xr.ReadToEnd() ;
                // The reader must be closed here, or reopening the same file for writing below
                // would fail with a sharing violation.
                _xr.Close() ;
                _xt4 = _xt1;
                // Version 10.0 gets the 2000/10 schema namespace and 11.0 gets the 2001 one; any
                // other version writes the text back unchanged. The match includes the quotes and
                // trailing space, so only that exact attribute value form is replaced.
                if (String.Equals(AccessVersion, "10.0")) {
                    _xt4 = _xt1.Replace("\"http://www.w3.org/2001/XMLSchema-instance\" ", "\"http://www.w3.org/2000/10/XMLSchema\" ");
                }
                if (String.Equals(AccessVersion, "11.0")) {
                    _xt4 = _xt1.Replace("\"http://www.w3.org/2000/10/XMLSchema\" ", "\"http://www.w3.org/2001/XMLSchema-instance\" ");
                }
                // FileMode.Truncate needs an existing file, which the File.Exists check above
                // guarantees.
                _f = new System.IO.FileStream(xmlPathFileName, System.IO.FileMode.Truncate);
                _w = new System.IO.StreamWriter(_f);
                _w.Write(_xt4);
                _w.Flush() ;
                _w.Close() ;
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
            CloseAccessDb();
            if (m_Access == null) {
                m_Access = new Microsoft.Office.Interop.Access.ApplicationClass();
                m_Access.Visible = false;
            }
            m_Access.OpenCurrentDatabase(fullPath, false, "");
            m_DbIsOpen = true;
            m_CurrentDbFullPath = fullPath;
            AccessVersion = m_Access.Version;
        }
        /// <summary>
        /// Closes the open database, if any; nothing happens when none is open.
        /// </summary>
        public void CloseAccessDb() {
            if (m_Access != null && m_DbIsOpen) {
                m_Access.CloseCurrentDatabase();
            }
            if (m_Connection.State != System.Data.ConnectionState.Closed) {
                m_Connection.Close();
            }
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
            m_Access = null;
        }
        /// <summary>
        /// Copies a table of the open database into another database under the same name.
        /// </summary>
        public void ExportTable(string tableName, string targetDbFullPath) {
            m_Access.DoCmd.TransferDatabase(AcDataTransferType.acExport, "Microsoft Access", targetDbFullPath,
                AcObjectType.acTable, tableName, tableName, false, false);
        }
        public string AccessVersion {
            get {
                System.String K0 = default(System.String);
                K0 = m_Version;
                return K0;
            }
            set {
                m_Version = value;
            }
        }
        public System.Data.OleDb.OleDbConnection Connection {
            get {
                System.Data.OleDb.OleDbConnection K0 = default(System.Data.OleDb.OleDbConnection);
                K0 = m_Connection;
                return K0;
            }
            set {
                m_Connection = value;
            }
        }
        /// <summary>
        /// Each read rebuilds the list, so callers get a fresh snapshot of the tables.
        /// </summary>
        public System.Collections.ArrayList AllTables {
            get {
                System.Object[] _oReturn = default(System.Object[]);
                System.Int32 _i;
                System.Data.DataTable _dtTables = default(System.Data.DataTable);
                System.String _sTable = default(System.String);
                System.Collections.ArrayList K0 = default(System.Collections.ArrayList);
                m_AllTables = new System.Collections.ArrayList(1);
                // The restriction order is catalog, schema, table name, table type. Only the type
                // is fixed, so views and system tables are left out.
                _oReturn = new System.Object[4];
                _oReturn[0] = null;
                _oReturn[1] = null;
                _oReturn[2] = null;
                _oReturn[3] = "TABLE";
                // A closed connection yields an empty list rather than an exception.
                if (Connection.State == System.Data.ConnectionState.Closed) {
                    K0 = m_AllTables;
                    return K0;
                }
                _dtTables = Connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, _oReturn);
                for (_i = 0; _i < _dtTables.Rows.Count; _i = _i + 1) {
                    // Column 2 of the Tables schema rowset is TABLE_NAME.
                    _sTable = _dtTables.Rows[_i].ItemArray[2].ToString();
                    m_AllTables.Add(_sTable);
                }
                K0 = m_AllTables;
                return K0;
            }
        }
        /// <summary>
        /// This lists tables through the application's object model, filtering system tables by
        /// name because, unlike the schema query, it does not filter them itself.
        /// </summary>
        public System.Collections.ArrayList AllTablesA {
            get {
                System.Int32 _i;
                System.String _sTable = default(System.String);
                System.String _s = default(System.String);
                Microsoft.Office.Interop.Access.AccessObject _o = default(Microsoft.Office.Interop.Access.AccessObject);
                System.Collections.ArrayList K0 = default(System.Collections.ArrayList);
                m_AllTablesA = new System.Collections.ArrayList(1);
                for (_i = 0; _i < m_Access.CurrentData.AllTables.Count; _i = _i + 1) {
                    _o = m_Access.CurrentData.AllTables[_i];
                    _sTable = _o.Name;
                    // Names shorter than four characters are compared whole, so "MSY" is kept and
                    // "msysObjects" is skipped, since the comparison ignores case.
                    _s = _sTable.Length >= 4 ? _sTable.Substring(0, 4) : _sTable;
                    if (String.Equals(_s.ToUpper(), "MSYS") == false) {
                        m_AllTablesA.Add(_sTable);
                    }
                }
                K0 = m_AllTablesA;
                return K0;
            }
        }
        public void __dtor() {
            System.GC.SuppressFinalize(this);
        }
    }
}
