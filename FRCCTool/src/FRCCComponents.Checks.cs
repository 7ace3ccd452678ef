/*
 * Validation helpers for a partial class read lookup tables from Access databases over Jet OLE DB
 * and compare them with the distinct values of raster layers. getRefConLookup builds a key/value
 * table from the geodatabase's refcon table. checkBps and checkHierarchyLevel instead query the
 * database named by m_sRefCon under Path, and checkBps keeps unmatched raster values in
 * mBpSNotInRefcon and reports them in a message box. CheckForCancel turns a set m_bCancel flag
 * into an exception once the user confirms. The shared query helpers open and close the connection
 * they are given, so callers must pass it closed.
 */
using System;

using ESRI.ArcGIS;
using ESRI.ArcGIS.Framework;
using System.Windows.Forms;

using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;

using System.IO;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoDatabaseUI;

using System.Data.OleDb;

using ADODB;


namespace FRCCTool
{
	public partial class FRCCComponents
	{
		/// <summary>
		/// Linear search by string equality that returns the first matching index, or -1 when the
		/// item is absent or the array is empty.
		/// </summary>
		private int getIndexOfItem(String[] pArray, string pItem)
		{
			for (int i = 0; i < pArray.Length; i++)
				if (pItem == pArray[i])
					return i;
			return -1;
		}
		private StringDictionary getRefConLookup()
		{

			// Each row adds six entries: its first column suffixed with _A to _E and _U, mapped to
			// columns 2 to 7, so a row keyed "X" yields "X_A" through "X_U". Column 1 is not used.
			// StringDictionary lowercases keys, and a repeated first-column value makes Add throw.
			StringDictionary pRefConHash = new StringDictionary();
			OleDbConnection con = null;
			try {
				object[] obj = null;
				con =
					new OleDbConnection(
						"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + m_sGeodatabasePath + @"\" + m_sGeodatabaseName + ".mdb"
					);
				con.Open();

				OleDbCommand cmd = con.CreateCommand();
				string sQuery = "SELECT * FROM " + m_sRefCon;
				cmd.CommandText = sQuery;
				cmd.CommandType = System.Data.CommandType.Text;
				System.Data.OleDb.OleDbDataReader rdr = cmd.ExecuteReader();
				while (rdr.Read())
				{
					obj = new object[rdr.FieldCount];
					int res = rdr.GetValues(obj);
					string sKey = obj[0].ToString();

					pRefConHash.Add( sKey + "_A", obj[2].ToString() );
					pRefConHash.Add( sKey + "_B", obj[3].ToString() );
					pRefConHash.Add( sKey + "_C", obj[4].ToString() );
					pRefConHash.Add( sKey + "_D", obj[5].ToString() );
					pRefConHash.Add( sKey + "_E", obj[6].ToString() );
					pRefConHash.Add( sKey + "_U", obj[7].ToString() );

				}
				rdr.Close();
				con.Close();

			}
			catch (Exception ex) {
				// Any failure, including a duplicate key, is rethrown as a plain Exception that
				// carries only the original message.
				if (con != null) con.Close();
				throw new Exception("Error reading reference condition table. " + ex.Message );
			}
			return pRefConHash;
		}
		public void CheckForCancel()
		{
			//--- check to see if process has been cancelled -------------------------------
			if (m_bCancel)
			{
				DialogResult dlgResp = MessageBox.Show("Are you sure you want to cancel?",
					"Cancel",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Error);
				// Yes aborts the running process by throwing. No clears the flag, so work
				// continues until cancel is requested again.
				if (dlgResp == DialogResult.Yes)
					throw new Exception("Process Cancelled");
				else
					m_bCancel = false;
			}
		}
		/// <summary>
		/// Opens and closes the connection it is given, so the caller must pass it closed. If the
		/// query throws, the connection is closed as well.
		/// </summary>
		private object RunScalarQuery(string sQuery, OleDbConnection pConnection)
		{
			pConnection.Open();
			try
			{
				OleDbCommand cmd = pConnection.CreateCommand();
				cmd.CommandText = sQuery;
				cmd.CommandType = System.Data.CommandType.Text;
				object pObj = cmd.ExecuteScalar();
				return pObj;
			}
			finally { pConnection.Close(); }
		}
		private bool checkHierarchyLevel()
		{
			bool bRetVal = false;
			string sHierarchyQuery = "SELECT Max(Hierarchy) AS MaxOfHierarchy FROM "+m_sReferenceCondition;
			// This opens the database named by m_sRefCon under Path, not the geodatabase used by
			// getRefConLookup.
			OleDbConnection pConnection =   new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path + @"\" + m_sRefCon + ".mdb" );
			object pObj = RunScalarQuery(sHierarchyQuery, pConnection);
			int iMaxHierarchy = 0;
			try {
				// A null or non-numeric maximum, as from an empty table, leaves 0, so any loaded
				// layer below then fails.
				iMaxHierarchy = int.Parse(pObj.ToString());
			} catch (Exception) {
			}
			// Each later check overwrites the earlier one, so the highest loaded layer decides: RS
			// needs a maximum above 0, RS2 above 1 and RS3 above 2. For example, with RS2 loaded
			// and a maximum of 1 the result is false. With no layer loaded the result stays false.
			if (m_pRSLayer != null)
				if (iMaxHierarchy > 0)
					bRetVal = true;
				else
					bRetVal = false;
			if (m_pRS2Layer != null)
				if (iMaxHierarchy > 1)
					bRetVal = true;
				else
					bRetVal = false;
			if (m_pRS3Layer != null)
				if (iMaxHierarchy > 2)
					bRetVal = true;
				else
					bRetVal = false;
			return bRetVal;
		}
		private ArrayList getItemsFromQuery(string sQuery, OleDbConnection pConnection)
		{
			ArrayList pItemList = new ArrayList();
			pConnection.Open();
			try
			{
				OleDbCommand cmd = pConnection.CreateCommand();
				cmd.CommandText = sQuery;
				cmd.CommandType = System.Data.CommandType.Text;
				System.Data.OleDb.OleDbDataReader rdr = cmd.ExecuteReader();
				while (rdr.Read())
				{
					// Values are trimmed and lowercased before they are compared with raster values.
					// Blank rows are dropped, and a null value throws; the connection is closed either way.
					string sItem = (rdr.GetString(0)).Trim().ToLower();
					if ( sItem != "" )
						pItemList.Add( sItem );
				}
			}
			finally { pConnection.Close(); }
			return pItemList;
		}
		private bool checkBps()
		{
			bool bRetVal = true;
			mBpSNotInRefcon = new ArrayList();
			System.Collections.ArrayList pBpsList = m_pUtil.getValueFieldList( m_pBpsLayer.Raster, m_sBpsField );
			string sQuery = "SELECT DISTINCT "+ (string) mRefconFieldNames[0] +" AS Bps FROM " + m_sReferenceCondition;
			OleDbConnection pConnection =
				new OleDbConnection(
					"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path + @"\" + m_sRefCon + ".mdb" );
			ArrayList pBpsItems = getItemsFromQuery(sQuery, pConnection);
			foreach (String sBps in pBpsList)
			{
				// ArrayList.IndexOf uses Equals, so this is a case-sensitive match against the
				// trimmed, lowercased table values.
				if (pBpsItems.IndexOf(sBps) < 0) {

					bRetVal = false;
					mBpSNotInRefcon.Add(sBps);
				}
			}
			string sMsg = "";
			for (int i=0 ; i < mBpSNotInRefcon.Count; i++ )
			{
				sMsg += (string) mBpSNotInRefcon[i];
				if (i < mBpSNotInRefcon.Count - 1 ) sMsg += "\n";
			}
			// The message is built every time but shown only when at least one model is missing.
			sMsg = "The following BpS Models are not in the\nselected table:\n" + sMsg;
			if (mBpSNotInRefcon.Count > 0)
				MessageBox.Show(  sMsg,
					"BpS missing from table in refcon.mdb",
					MessageBoxButtons.OK
				);
			return bRetVal;
		}
		private bool checkVegFuel()
		{
			bool bRetVal = true;
			System.Collections.ArrayList pVegFuelClassList = m_pUtil.getValueFieldList( m_pVegClassLayer.Raster, m_sVegClassField );
			// Returns false only when none of the six class letters occurs. A single match among a
			// to e or u is enough to pass.
			if (pVegFuelClassList.IndexOf("a") < 0 &&
				pVegFuelClassList.IndexOf("b") < 0 &&
				pVegFuelClassList.IndexOf("c") < 0 &&
				pVegFuelClassList.IndexOf("d") < 0 &&
				pVegFuelClassList.IndexOf("e") < 0 &&
				pVegFuelClassList.IndexOf("u") < 0 )
				bRetVal = false;
			return bRetVal;
		}
	}
}
