using System.Collections;

namespace FRCCTool
{
	public partial class ADOXUtil 
	{
		public ADOXUtil()
		{
		}

		//Note: This method requires Microsoft ADO Ext. 2.x for DDL and Security COM.
		public bool ViewExists(ref ADOX.Catalog pCatalog, string sName)
		{
			// Scans the catalog's Views by exact, case-sensitive name match and stops at the first
			// hit; an empty catalog returns false.
			IEnumerator pEnumerator;
			bool bExists = false;
			pEnumerator = pCatalog.Views.GetEnumerator();
			while (pEnumerator.MoveNext())
			{
				if (((ADOX.View) pEnumerator.Current).Name == sName)
				{
					bExists = true;
					break;
				}
			}
			return bExists;
		}

		//Note: This method requires Microsoft ADO Ext. 2.x for DDL and Security COM.
		public bool TableExists(ref ADOX.Catalog pCatalog, string sName)
		{
			return TableCollection(ref pCatalog).Contains(sName);
		}

		// The names of the catalog's tables, in catalog order.
		public ArrayList TableCollection(ref ADOX.Catalog pCatalog)
		{
			ArrayList pNames = new ArrayList();
			IEnumerator pEnumerator = pCatalog.Tables.GetEnumerator();
			while (pEnumerator.MoveNext())
				pNames.Add(((ADOX.Table) pEnumerator.Current).Name);
			return pNames;
		}

		public bool ProcedureExists(ref ADOX.Catalog pCatalog, string sName)
		{
			// Same scan as ViewExists but over Procedures, so a name used only by a view or table
			// is not found here.
			IEnumerator pEnumerator;
			bool bExists = false;
			pEnumerator = pCatalog.Procedures.GetEnumerator();
			while (pEnumerator.MoveNext())
			{
				if (((ADOX.Procedure) pEnumerator.Current).Name == sName)
				{
					bExists = true;
					break;
				}
			}
			return bExists;
		}

		//Note: This method requires Microsoft ADO Ext. 2.x for DDL and Security COM.
		public ADODB.Command GetCommand(ref ADOX.Catalog pCatalog, string sName)
		{
			// Returns the Command of the first procedure with this exact name, or null when none
			// matches; callers must check for null before executing.
			IEnumerator pEnumerator;
			ADODB.Command comd = null;
			pEnumerator = pCatalog.Procedures.GetEnumerator();
			while (pEnumerator.MoveNext())
			{
				if (((ADOX.Procedure) pEnumerator.Current).Name == sName)
				{
					comd = (ADODB.Command) ((ADOX.Procedure) pEnumerator.Current).Command;
					break;
				}
			}
			return comd;
		}

		/// <summary>
		/// Checks existence first so that deleting a missing table is a no-op instead of a catalog
		/// error.
		/// </summary>
		public void DeleteTable(ref ADOX.Catalog pCatalog, string sName)
		{
			if (TableExists(ref pCatalog, sName))
				pCatalog.Tables.Delete(sName);
		}

		public void DeleteView(ref ADOX.Catalog pCatalog, string sName)
		{
			if (ViewExists(ref pCatalog, sName))
				pCatalog.Views.Delete(sName);
		}

		//Note: This method requires Microsoft ADO Ext. 2.x for DDL and Security COM.
		public void DeleteProcedure(ref ADOX.Catalog pCatalog, string sName)
		{
			if (ProcedureExists(ref pCatalog, sName))
				pCatalog.Procedures.Delete(sName);
		}

		/// <summary>
		/// Create builds a new database file at this path and binds the catalog to it; the path
		/// should include the file name.
		/// </summary>
		public void MakeDatabase(ref ADOX.Catalog pCatalog, string sDatabasePath)
		{
			pCatalog.Create(sDatabasePath);
		}
	}
}
