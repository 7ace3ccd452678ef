/*
 * Builds Access SQL text for the join and report tables, and moves FRCC results into an Access
 * database, ArcMap and a permanent grid. getJoinQuery and getReportQuery assemble SELECT ... INTO
 * statements from table and column names held in the class's string fields. copyReferenceCondition
 * builds a statement that pulls a table from an external .mdb; running these statements is left to
 * the caller. exportTablesToGeoDB and addOutputsToMap move tables between the raster sources, the
 * .mdb and the map. JoinResultsToCombine saves the combine layer as a grid, adds the m_sJoin
 * table's fields to it through the Value field, then passes each chosen result column to
 * reclassifyGRIDByString with a lookup from buildLookupForReclassify.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesRaster;
using System.Runtime.InteropServices;

namespace FRCCTool
{
	public partial class FRCCComponents
	{
		#region FRCC methods
		
		
		/// <summary>
		///  build the command for JoiningLayer
		/// </summary>
		/// <returns></returns>
		public string getJoinQuery()
		{
			// Builds one Access SELECT ... INTO statement that writes a new table named by
			// m_sJoin. It takes Value and the RS, Bps and VegClass keys from the m_sFRCCName
			// table, plus one result column from each of seven other tables. Every join is INNER,
			// so a row of m_sFRCCName survives only when each joined table holds a matching key
			// combination; a combination missing from any one table drops that Value from the
			// output.
			System.Text.StringBuilder pCommandText = new System.Text.StringBuilder();

			pCommandText.Append("SELECT ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".Value");
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(", ");
			pCommandText.Append(m_sSimilarity);
			pCommandText.Append(".");
			pCommandText.Append(m_sSimilarityColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(".");
			pCommandText.Append(m_sSimilaritySumColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sDifferenceColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sAbundanceColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(".");
			pCommandText.Append(m_sFRCCColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCStrata);
			pCommandText.Append(".");
			pCommandText.Append(m_sFRCCStrataColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegDepColumn);
			pCommandText.Append(" INTO ");
			pCommandText.Append(m_sJoin);
			pCommandText.Append(" FROM ");
			
			// Access SQL needs the earlier joins nested in parentheses when more than two tables
			// are joined. Six opening parentheses are written here for the seven joins that
			// follow. Each of the first six joins ends with "))": one closes its ON condition and
			// one closes a parenthesis opened here. The last join ends with a single ")". Adding
			// or removing a join means changing this count as well.
			pCommandText.Append("((((((");
			pCommandText.Append(m_sFRCCName);
			// The similarity, difference and abundance tables are each matched on all three keys:
			// VegClass, Bps and RS.
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sSimilarity);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilarity);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilarity);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilarity);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")) ");
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")) ");
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")) ");
			// The FRCC, vegetation departure and similarity sum tables are matched on Bps and RS
			// only, so one of their rows is paired with every vegetation class that shares that
			// Bps and RS pair.
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")) ");
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")) ");
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")) ");
			// The strata table is matched on RS alone, so its column value repeats on every output
			// row with that RS value. As the last join, it closes with one parenthesis because
			// none was opened for it.
			pCommandText.Append(" INNER JOIN ");
			pCommandText.Append(m_sFRCCStrata);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sFRCCStrata);
			pCommandText.Append(".");
			pCommandText.Append(m_sRS);
			pCommandText.Append(")");
			

			return pCommandText.ToString();
		}
		/// <summary>
		/// build the command for JoiningLayer
		/// </summary>
		/// <returns></returns>
		public string getJoinQuery(int iLevel)
		{
			// Levels outside m_iMinLevel..m_iMaxLevel are rejected before any text is built. In
			// the branches below, levels 1, 2 and 3 pick m_sRS, m_sRS2 or m_sRS3 as both the
			// selected RS column and the join key.
			if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
				throw new Exception("Reporting selection level requested not valid.");

			System.Text.StringBuilder pCommandText = new System.Text.StringBuilder();

			// Compared with the overload that takes no level, this statement leaves out the
			// similarity table and its column, adds the stand condition class column from the
			// abundance table, and sorts the output by Value.
			pCommandText.Append("SELECT ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".Value");
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(", ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(".");
			pCommandText.Append(m_sSimilaritySumColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegDepColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(".");
			pCommandText.Append(m_sFRCCColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sFRCCStrata);
			pCommandText.Append(".");
			pCommandText.Append(m_sFRCCStrataColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sDifferenceColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sAbundanceColumn);
			pCommandText.Append(", ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sStandConditionClassColumn);
			pCommandText.Append(" INTO ");
			pCommandText.Append(m_sJoin);
			pCommandText.Append(" FROM ");
			// All six joins here are LEFT joins, so every row of m_sFRCCName reaches the output
			// table, and columns from a table with no matching row come out null. The five opening
			// parentheses pair with the "))" that ends each of the first five joins; the strata
			// join closes with one.
			pCommandText.Append("(((((");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(" LEFT JOIN ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			// Each RS condition writes the level's column name on both sides of the equals sign,
			// so every joined table must carry a column with the same name as the m_sFRCCName
			// table for that level.
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sDifference);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(")) ");
			pCommandText.Append(" LEFT JOIN ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sAbundance);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(")) ");
			pCommandText.Append(" LEFT JOIN ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sFRCC);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(")) ");
			pCommandText.Append(" LEFT JOIN ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sVegDeparture);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(")) ");
			pCommandText.Append(" LEFT JOIN ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(") AND (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sSimilaritySum);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(")) ");
			pCommandText.Append(" LEFT JOIN ");
			pCommandText.Append(m_sFRCCStrata);
			pCommandText.Append(" ON (");
			pCommandText.Append(m_sFRCCName);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(" = ");
			pCommandText.Append(m_sFRCCStrata);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(")");
			// Value here is the first selected column, which comes from the m_sFRCCName table.
			pCommandText.Append(" ORDER BY Value");
			return pCommandText.ToString();
		}

		/// <summary>
		/// Wildly long query to build reports
		/// </summary>
		/// <param name="iLevel"></param>
		/// <returns></returns>
		public string getReportQuery(int iLevel)
		{
			// Builds a report table for one level from that level's HFR table. For each RS, Bps
			// and VegClass row it writes the Bps count, the reference percentage, the expected
			// reference count and the current count. It also writes their difference in cells and
			// that difference converted with a per-cell area factor.
			if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
				throw new Exception("Reporting selection level requested not valid.");

			System.Text.StringBuilder pCommandText = new System.Text.StringBuilder();

			// The cell size is read from the raster of whichever of m_pRSLayer, m_pRS2Layer or
			// m_pRS3Layer matches iLevel, so that layer must be set for the requested level.
			IRasterAnalysisProps pRasProps;
			double dPixelArea = 0;
			double dConvAreaFactor = 0;

			if (iLevel == 1)
			{
				
				pRasProps = (IRasterAnalysisProps)m_pRSLayer.Raster;
				dPixelArea = pRasProps.PixelWidth * pRasProps.PixelHeight;

				// The width and height of one cell are multiplied together and then by the fixed
				// factor. For example, a cell 30 wide and 30 high gives 900 * 0.0002471044 =
				// 0.22239396.
				dConvAreaFactor = dPixelArea * 0.0002471044;
			}
			else if (iLevel == 2)
			{
				
				pRasProps = (IRasterAnalysisProps)m_pRS2Layer.Raster;
				dPixelArea = pRasProps.PixelWidth * pRasProps.PixelHeight;

				dConvAreaFactor = dPixelArea * 0.0002471044;
			}
			else if (iLevel == 3)
			{
				
				pRasProps = (IRasterAnalysisProps)m_pRS3Layer.Raster;
				dPixelArea = pRasProps.PixelWidth * pRasProps.PixelHeight;

				dConvAreaFactor = dPixelArea * 0.0002471044;
			}

			pCommandText.Append("SELECT ");
			// Every column is qualified with the level's HFR table name, chosen by the same
			// three-way branch. The count columns have fixed names per level, such as RSBpsCount
			// for level 1 and RS2BpsCount for level 2.
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(", ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(", ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);
			pCommandText.Append(", ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append("RSBpsCount"); 
			else if (iLevel == 2) pCommandText.Append("RS2BpsCount");
			else if (iLevel == 3) pCommandText.Append("RS3BpsCount");
			pCommandText.Append(" AS BpsCount, ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".HFRPercent");
			pCommandText.Append(" AS RefCondPct, ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			// RefCount is the Bps count times the percentage divided by 100. For example, a Bps
			// count of 200 with HFRPercent 35 gives 200 * 0.35 = 70 expected cells.
			if (iLevel == 1) pCommandText.Append("RSBpsCount"); 
			else if (iLevel == 2) pCommandText.Append("RS2BpsCount");
			else if (iLevel == 3) pCommandText.Append("RS3BpsCount");
			pCommandText.Append("*(");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			pCommandText.Append("HFRPercent/100)");
			pCommandText.Append(" AS RefCount, ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append("RSBpsVClassCount"); 
			else if (iLevel == 2) pCommandText.Append("RS2BpsVClassCount");
			else if (iLevel == 3) pCommandText.Append("RS3BpsVClassCount");
			pCommandText.Append(" AS CurrentCount, ");
			
			// This expression and the next one reuse the aliases CurrentCount and RefCount defined
			// earlier in the same SELECT list. When the current count is 0, the result is the
			// negated reference count; otherwise it is the plain difference. So with 60 current
			// cells and 70 reference cells, the column holds -10.
			pCommandText.Append("iif(CurrentCount = 0, (0 - RefCount), (CurrentCount - RefCount))");
			pCommandText.Append(" AS [Current - Reference]");
			pCommandText.Append(", ");
			
			pCommandText.Append("iif(CurrentCount = 0, (0 - RefCount), (CurrentCount - RefCount))");
			pCommandText.Append(" * ");
			// The factor is written into the SQL as literal text with a decimal point, whatever the
			// regional settings, so the acreage column is the cell difference times acres per cell.
			// For example, a difference of -10 cells at 0.22239396 acres per cell gives about -2.22
			// acres.
			pCommandText.Append(dConvAreaFactor.ToString(System.Globalization.CultureInfo.InvariantCulture));
			pCommandText.Append(" AS [AcresConversion]");
			// Each level writes to its own report table: m_sRS1Report, m_sRS2Report or
			// m_sRS3Report.
			pCommandText.Append(" INTO ");
			if (iLevel == 1) pCommandText.Append(m_sRS1Report);
			else if (iLevel == 2) pCommandText.Append(m_sRS2Report);
			else if (iLevel == 3) pCommandText.Append(m_sRS3Report);
			pCommandText.Append(" FROM ");
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			// Only rows whose Hierarchy column equals the requested level are copied, and the
			// result is sorted by RS, Bps and VegClass.
			pCommandText.Append(" WHERE ");
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".Hierarchy=");
			pCommandText.Append(iLevel.ToString());
			pCommandText.Append(" ORDER BY ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			if (iLevel == 1) pCommandText.Append(m_sRS);
			else if (iLevel == 2) pCommandText.Append(m_sRS2);
			else if (iLevel == 3) pCommandText.Append(m_sRS3);
			pCommandText.Append(", ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			pCommandText.Append(m_sBps);
			pCommandText.Append(", ");
			
			if (iLevel == 1) pCommandText.Append(m_sRSHFR);
			else if (iLevel == 2) pCommandText.Append(m_sRS2HFR);
			else if (iLevel == 3) pCommandText.Append(m_sRS3HFR);
			pCommandText.Append(".");
			pCommandText.Append(m_sVegClass);

			return pCommandText.ToString();
		}

		private bool checkField(string sField)
		{
			// Compares the lower-cased name with "value" and "count", so any capitalisation of
			// those two names returns true. Every other name, including an empty string, returns
			// false, and a null sField throws on ToLower.
			if (sField.ToLower() == "value" || sField.ToLower() == "count")
				return true;
			else
				return false;
		}
		/// <summary>
		/// returns a list of the file paths of the raster layers used
		/// </summary>
		private ArrayList getRasterPathsList(bool checkCombine)
		{
			// Collects each distinct layer file path in a fixed order: the three RS layers when
			// they are set, then the Bps and vegetation class layers, then the combine layer when
			// it exists and checkCombine is true. The IndexOf check before each Add lists a path
			// shared by two layers only once.
			ArrayList rasterPaths = new ArrayList();
			try
			{
				if (m_pRSLayer != null)
					if (rasterPaths.IndexOf(m_pRSLayer.FilePath) < 0) rasterPaths.Add(m_pRSLayer.FilePath);

				if (m_pRS2Layer != null)
					if (rasterPaths.IndexOf(m_pRS2Layer.FilePath) < 0) rasterPaths.Add(m_pRS2Layer.FilePath);

				if (m_pRS3Layer != null)
					if (rasterPaths.IndexOf(m_pRS3Layer.FilePath) < 0) rasterPaths.Add(m_pRS3Layer.FilePath);

				// The Bps and vegetation class layers are read without a null check, so both must
				// be loaded before this runs; a failure here surfaces through the wrapping
				// exception below.
				if (rasterPaths.IndexOf(m_pBpsLayer.FilePath) < 0) rasterPaths.Add(m_pBpsLayer.FilePath);
				if (rasterPaths.IndexOf(m_pVegClassLayer.FilePath) < 0) rasterPaths.Add(m_pVegClassLayer.FilePath);

				if (m_pCombineLayer != null)
				{
					if (checkCombine)
					{
						if (rasterPaths.IndexOf(m_pCombineLayer.FilePath) < 0) rasterPaths.Add(m_pCombineLayer.FilePath);
					}
				}
			}
			catch (Exception e)
			{
				// Any error is rethrown as a new exception carrying a fixed prefix plus the
				// original message text only.
				throw new Exception("Error getting Raster paths. " + e.Message);
			}
			return rasterPaths;
		}

		

		/// <summary>
		/// export from a GRID to an MDB
		/// </summary>
		/// <param name="sPath"></param>
		public void exportTablesToGeoDB(string sPath)
		{
			
			// Passing true includes the combine layer's path, so its table is exported along with
			// the input layers.
			System.Collections.ArrayList AL = getRasterPathsList(true);
			
			// The caller passes the database path without its extension, and ".mdb" is appended
			// here.
			sPath = sPath + ".mdb";
			
			string projectionName;
			foreach (string sPathName in AL)
			{
				// The name that GetPathName returns for each raster path serves as both the source
				// table name and the destination table name in the .mdb.
				projectionName = m_pUtil.GetPathName(sPathName, 1);
				m_pUtil.exportTableToAccess(projectionName, sPath, projectionName);
				// DoEvents after each table lets the form repaint and react to a cancel request
				// before the next export starts.
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();
			}

		}

		/// <summary>
		/// build the command to copy all of the reference_condition rows to the dynamic workspace
		/// </summary>
		/// <returns></returns>
		public string copyReferenceCondition(string sPath)
		{
			// Uses the Access IN clause to read m_sReferenceCondition from another .mdb file. All
			// of its rows and columns are copied into a new table named m_sRefCon in whatever
			// database the statement is run against.
			System.Text.StringBuilder pCommandText = new System.Text.StringBuilder();
			pCommandText.Append("SELECT * INTO ");
			pCommandText.Append(m_sRefCon);
			pCommandText.Append(" FROM ");
			pCommandText.Append(m_sReferenceCondition);
			pCommandText.Append(" IN '");
			// Single quotes in the path are doubled so they stay inside the quoted literal; for
			// example, C:\data\it's becomes 'C:\data\it''s.mdb'. A null path appends nothing,
			// which leaves just '.mdb'.
			pCommandText.Append(sPath == null ? sPath : sPath.Replace("'", "''"));
			pCommandText.Append(".mdb' ");

			return pCommandText.ToString();
		}
		

		/// <summary>
		/// add the outputs to the ArcMap Destination
		/// </summary>
		/// <param name="sPath"></param>
		public void addOutputsToMap(string sPath)
		{
			// sPath is a folder; the database file is GeodatabaseName plus .mdb inside that
			// folder.
			sPath = sPath + "\\"+ GeodatabaseName+".mdb"; 

			System.Windows.Forms.Application.DoEvents();
			CheckForCancel();
			// Adds the difference, vegetation departure, abundance, FRCC and join tables to the
			// map from that database, in this order. There is a cancel check before each step,
			// except that abundance and FRCC are added back to back with no check between them.
			m_pUtil.addMSAccessFile(m_sDifference, sPath);

			System.Windows.Forms.Application.DoEvents();
			CheckForCancel();
			m_pUtil.addMSAccessFile(m_sVegDeparture, sPath);

			System.Windows.Forms.Application.DoEvents();
			CheckForCancel();
			m_pUtil.addMSAccessFile(m_sAbundance, sPath);
			m_pUtil.addMSAccessFile(m_sFRCC, sPath);

			System.Windows.Forms.Application.DoEvents();
			CheckForCancel();
			m_pUtil.addMSAccessFile(m_sJoin, sPath);

			System.Windows.Forms.Application.DoEvents();
			CheckForCancel();
			
		}

		/// <summary>
		/// join the results to a layer
		/// </summary>
		public void JoinResultsToCombine()
		{
			try
			{
				// The table named by m_sJoin must already exist. It is fetched next, before the
				// combine layer is removed and released, while m_pCombineLayer still holds the
				// combine result.
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//Database the results are in
				ESRI.ArcGIS.Geodatabase.ITable pJoinTable = m_pUtil.getTable(m_sJoin);
				ESRI.ArcGIS.Geodatabase.IGeoDataset pCombine_geoDataset;
				ESRI.ArcGIS.Carto.IMap pMap = m_pMxDoc.FocusMap;
				
				//******************
				// SAVE Combine Output from raster dataset to rasterlayer
				//
				pMap.DeleteLayer((ILayer)m_pCombineLayer);
				// Refreshing after removing the layer updates the view before the layer's raster
				// is written out.
				m_pMxDoc.ActiveView.Refresh();
				
				// Writes the combine raster as a permanent grid named m_sGeodatabaseName under
				// m_sGeodatabasePath. The steps below add fields to that grid and open it from the
				// same path, so this write must come first.
				m_pUtil.makePermanentGrid(m_pCombineLayer.Raster, m_sGeodatabasePath, m_sGeodatabaseName);
				// The layer's COM reference is released and the field set to null before
				// GC.Collect, so any later use of m_pCombineLayer in this object sees null. The
				// map reference is dropped as well and fetched again further down.
				if (Marshal.IsComObject(m_pCombineLayer)) Marshal.ReleaseComObject(m_pCombineLayer);
				m_pCombineLayer = null;
				pMap = null;
				GC.Collect();
				
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//**************
				// ADD TO Combine the results
				//
				m_pUtil.addFieldsToGRID(m_sGeodatabaseName, m_sGeodatabasePath, pJoinTable, "Value");
				//
				//*******************
				// ADD results layer to map
				//

				IRasterLayer lo_pRasterLayer = new RasterLayerClass();
				// Opens a new raster layer from the grid that was just made permanent and given
				// the join fields, so the map shows the joined grid in place of the removed
				// combine layer.
				lo_pRasterLayer.CreateFromFilePath(m_sGeodatabasePath + "\\" + m_sGeodatabaseName);
				
				pMap = m_pMxDoc.FocusMap;
				// The new layer is added to the focus map before any reclassification and is moved
				// to the top only at the end.
				pMap.AddLayer(lo_pRasterLayer);
				
				//********
				// NOW RECLASSIFY ALL THE FIELDS THAT WERE CHOSEN
				//*********

				//Cast to get ready for reclass
				ESRI.ArcGIS.Geodatabase.IRaster pRSHFR_Raster;
				// Every reclassify call receives this raster; pCombine_geoDataset holds the same
				// object cast to IGeoDataset.
				pRSHFR_Raster = lo_pRasterLayer.Raster;
				pCombine_geoDataset = (ESRI.ArcGIS.Geodatabase.IGeoDataset)pRSHFR_Raster;
				
				// The progress bar is stepped after each stage and set back to 0 when it reaches
				// 100, so it cycles instead of stopping at full.
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//*********
				// RECLASSIFY(REPLACE) Standard condition class
				StringDictionary lo_SdLookupToReclass;
				// Each block below runs only when its flag is set. It builds a lookup of the
				// column's distinct values from the grid's VAT and passes it to
				// reclassifyGRIDByString with a colour ramp name. The progress step, wrap and
				// cancel check after each block run whether or not the block itself ran.
				if(m_bStdCC)
				{
					lo_SdLookupToReclass=buildLookupForReclassify(m_sGeodatabaseName,m_sGeodatabasePath, m_sStandConditionClassColumn);
					reclassifyGRIDByString(m_sGeodatabaseName, m_sGeodatabasePath, pRSHFR_Raster, m_sStandConditionClassColumn, "Red to Green", true, lo_SdLookupToReclass);
				}
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//*********
				// RECLASSIFY(REPLACE) Relative Abundance
				StringDictionary sdLookupReclass;
				if (m_bRelAmt)
				{
					sdLookupReclass = buildLookupForReclassify(m_sGeodatabaseName, m_sGeodatabasePath, m_sAbundanceColumn);
					reclassifyGRIDByString(m_sGeodatabaseName, m_sGeodatabasePath, pRSHFR_Raster, m_sAbundanceColumn, "Red to Green", true, sdLookupReclass);
				}
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//*********
				// RECLASSIFY(REPLACE) Percent Difference
				if (m_bPctDiff)
				{
					//negatives and positives
					sdLookupReclass = buildLookupForReclassify(m_sGeodatabaseName, m_sGeodatabasePath, m_sDifferenceColumn);
					// This call, and the condition class and vegetation departure calls below, use
					// the overload that takes an extra string argument ahead of the lookup;
					// "-9999.9" is passed here and "-99" for condition class.
					reclassifyGRIDByString(m_sGeodatabaseName, m_sGeodatabasePath, pRSHFR_Raster, m_sDifferenceColumn, "Red to Green Diverging, Bright", true, "-9999.9", sdLookupReclass);
				}
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//*********
				// RECLASSIFY(REPLACE) LandDep
				if (m_bLandDep)
				{
					sdLookupReclass = buildLookupForReclassify(m_sGeodatabaseName, m_sGeodatabasePath, m_sFRCCStrataColumn);
					reclassifyGRIDByString(m_sGeodatabaseName, m_sGeodatabasePath, pRSHFR_Raster, m_sFRCCStrataColumn, "Spectrum-Full Bright", true, sdLookupReclass);
				}
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//*********
				// RECLASSIFY(REPLACE) Cond Class
				if (m_bCondCls)
				{
					sdLookupReclass = buildLookupForReclassify(m_sGeodatabaseName, m_sGeodatabasePath, m_sFRCCColumn);
					reclassifyGRIDByString(m_sGeodatabaseName, m_sGeodatabasePath, pRSHFR_Raster, m_sFRCCColumn, "Red to Green", true, "-99", sdLookupReclass);
				}
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				//*********
				// RECLASSIFY(REPLACE) VegDep
				if (m_bDepart)
				{
					sdLookupReclass = buildLookupForReclassify(m_sGeodatabaseName, m_sGeodatabasePath, m_sVegDepColumn);
					reclassifyGRIDByString(m_sGeodatabaseName, m_sGeodatabasePath, pRSHFR_Raster, m_sVegDepColumn, "Spectrum-Full Bright", true, "-9999.9", sdLookupReclass);
				}
				m_pUtil.ProgressBar.PerformStep();
				if (m_pUtil.ProgressBar.Value == 100) m_pUtil.ProgressBar.Value = 0;
				System.Windows.Forms.Application.DoEvents();
				CheckForCancel();

				// Index 0 puts the new layer at the top of the map's layer list once all
				// reclassification is done.
				pMap.MoveLayer((ILayer)lo_pRasterLayer, 0);

			}
			catch (Exception ex)
			{
				// Only the message is carried into the new exception; the original exception type
				// and stack trace are not kept.
				throw new Exception(ex.Message);
			}
		}

		private StringDictionary buildLookupForReclassify(string sGRID, string sPath, string sField)
		{
			// Reads the VAT table of grid sGRID in the ArcInfo workspace at sPath. It returns a
			// map from each distinct non-empty text value of sField to that value's 1-based
			// position in sorted order, stored as a string.
			ArrayList pUniqueVC = new ArrayList();
			StringDictionary sdLookupTable = new StringDictionary();
			// since the VAT table values are not limited, I have to keep track
			// they could be the same for different rows
			// get the unique values from the chosen column
			try
			{
				ESRI.ArcGIS.Geodatabase.IWorkspaceFactory pWorkspaceFactory = new ESRI.ArcGIS.DataSourcesFile.ArcInfoWorkspaceFactoryClass();
				ESRI.ArcGIS.Geodatabase.IFeatureWorkspace pFeatureWorkspace = (ESRI.ArcGIS.Geodatabase.IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
				ESRI.ArcGIS.Geodatabase.ITable pTable = pFeatureWorkspace.OpenTable(sGRID + ".VAT");
				int iFieldIndex;
				object oValue;

				iFieldIndex = pTable.FindField(sField);
				// A column missing from the VAT throws here, and the catch below rethrows it with
				// the same message.
				if (iFieldIndex == -1) throw new Exception("Invalid field");
				ESRI.ArcGIS.Geodatabase.IRow pRow;
				
				// A null filter makes the search walk every row. Passing false for recycling gives
				// each returned row its own object.
				ESRI.ArcGIS.Geodatabase.ICursor pCursor = pTable.Search(null,false);
				
				pRow = pCursor.NextRow();
				object shVCValue = null;
				int iProgCounter=0;
				while (!(pRow == null))
				{
					// Progress advances by one for every hundred rows read and wraps to 0 when it
					// reaches 100.
					if(iProgCounter % 100 ==0 )
						ProgressBar.Increment(1);
					if (ProgressBar.Value == 100) ProgressBar.Value = 0;
					iProgCounter++;
					oValue = pRow.get_Value(iFieldIndex);
					// Null and DBNull values are skipped. Other values become trimmed strings, so
					// " 5" and "5" count as one value, and a value that is all blanks is dropped.
					if (oValue != null && oValue != System.DBNull.Value)
					{
						shVCValue = oValue.ToString().Trim();
						if (pUniqueVC.IndexOf(shVCValue) < 0 && shVCValue.ToString() != "") pUniqueVC.Add(shVCValue);
					}
					pRow = pCursor.NextRow();
					
					// DoEvents and the cancel check run once per row, between reading one row and
					// the next.
					System.Windows.Forms.Application.DoEvents();
					CheckForCancel();
				}
				// sort the unique values
				pUniqueVC.Sort();

				for (int i = 0; i < pUniqueVC.Count; i++)
				{

					if (i % 100 == 0) ProgressBar.Increment(1);
					if (ProgressBar.Value == 100) ProgressBar.Value = 0;
					// Each key is the value text and each entry is its list index plus one. The
					// blank check repeats the filter from the reading loop, so every remaining
					// value gets a code.
					if (pUniqueVC[i] != null && pUniqueVC[i].ToString().Trim() != "")
						sdLookupTable.Add((string)pUniqueVC[i], (i + 1).ToString());
				}
			}
			catch (Exception ex)
			{
				// Any failure reaches the caller as a plain Exception carrying only the message
				// text.
				throw new Exception(ex.Message); 
			}
			return sdLookupTable;
		}
		#endregion
	}
}
