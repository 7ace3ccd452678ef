/*
 * Builds Access-style SQL text for a chain of make-table queries that compare two percentage
 * figures, CFRPercent and HFRPercent, per code, Bps and VegClass, and then total the result. The
 * per-level composition tables come first. getHFRCompositionQuery joins them with the combined
 * table into m_sHFR, the similarity queries keep the smaller of the two percentages for each row,
 * and the sum queries add those minima per code and Bps. Every query is a SELECT ... INTO that
 * reads tables named by shared fields, and earlier queries in the chain create those tables, so
 * the queries must be executed in that order. Which levels appear depends on whether m_pRSLayer,
 * m_pRS2Layer and m_pRS3Layer are null, and the level number is appended to table and column names
 * to keep each level's results apart.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.OleDb;
using Microsoft.Win32;

using ADODB;
using ADOX;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Utility.CheckoutLicenses;
using ESRI.ArcGIS.Utility;
using ESRI.ArcGIS.esriSystem;
using Microsoft.Office.Interop.Excel;

namespace FRCCTool
{
    public partial class FRCCComponents
    {
        /// <summary>
        /// This function returns:
        ///     RS     BpsModelCode      veg1    *veg2    *veg3     *veg4    *veg5    *veg6	*veg7
        ///   Percent AOverlap BOverlap COverlap DOverlap EOverlap
        ///   CFRPercent
        /// </summary>
        /// <param name="iLevel">Positive integer representing level of pCode or sCode or tCode requested</param>
        /// <returns>Table name</returns>
        public string getHFRRSCompositionQuery(int iLevel)
        {
            // valid iLevel is from 1 to 3
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            // Every field below is qualified with the level's join table (m_sRSBpsJoin,
            // m_sRS2BpsJoin or m_sRS3BpsJoin), chosen by the same three-way test repeated before
            // each column. A level outside 1 to 3 would match none of the branches, and the table
            // prefix would be left out of the text.
            StringBuilder aQuery = new StringBuilder();
            aQuery.Append("SELECT ");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");

            // level
            if (iLevel == 1) aQuery.Append(m_sRS);
            else if (iLevel == 2) aQuery.Append(m_sRS2);
            else if (iLevel == 3) aQuery.Append(m_sRS3);
            aQuery.Append(", ");

            // bps
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");

            // vegclass
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(", ");

            // percent
            aQuery.Append("(");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            
            // The count column names carry the level inside them (RSBpsCount, RS2BpsCount,
            // RS3BpsCount), so they are written as literals rather than taken from fields.
            if (iLevel == 1) aQuery.Append(".RSBpsCount");
            else if (iLevel == 2) aQuery.Append(".RS2BpsCount");
            else if (iLevel == 3) aQuery.Append(".RS3BpsCount");

            // Percent is this row's Bps count divided by the code's total count at this level,
            // scaled to 100. Access's "/" gives a fractional result, so RSBpsCount 25 and RSCount
            // 200 give (25/200)*100 = 12.5.
            aQuery.Append("/");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            if (iLevel == 1) aQuery.Append(".RSCount");
            else if (iLevel == 2) aQuery.Append(".RS2Count");
            else if (iLevel == 3) aQuery.Append(".RS3Count");

            // The alias is bracketed because PERCENT is a reserved word in Access SQL and would
            // not be accepted bare.
            aQuery.Append(")*100 As [Percent]");
            aQuery.Append(", ");

            // overall bps percent
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            // These two columns are copied as raw counts, with no division applied, despite the
            // section comments above them.
            if (iLevel == 1) aQuery.Append(".RSBpsVClassCount");
            else if (iLevel == 2) aQuery.Append(".RS2BpsVClassCount");
            else if (iLevel == 3) aQuery.Append(".RS3BpsVClassCount");
            aQuery.Append(", ");

            // overall level percent
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            if (iLevel == 1) aQuery.Append(".RSBpsCount");
            else if (iLevel == 2) aQuery.Append(".RS2BpsCount");
            else if (iLevel == 3) aQuery.Append(".RS3BpsCount");
            aQuery.Append(", ");

            // HFRPercent
            aQuery.Append("IIF(");
            // HFRPercent reads the row's VegClass value and returns the column of the same name.
            // The six IIFs test m_sA, m_sB, m_sC, m_sD, m_sE and m_sU in turn, so each of those
            // fields serves both as a quoted value and as a bracketed column name. For a row whose
            // VegClass equals m_sC, the first two tests fail and the result is that row's [m_sC]
            // column.
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            // The class value is wrapped in single quotes and appended as is, so the class fields
            // are expected to hold text with no quote character of its own.
            aQuery.Append(" = '");
            aQuery.Append(m_sA);
            aQuery.Append("', [");
            aQuery.Append(m_sA);
            aQuery.Append("],");

            aQuery.Append("IIF(");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" = '");
            aQuery.Append(m_sB);
            aQuery.Append("', [");
            aQuery.Append(m_sB);
            aQuery.Append("],");

            aQuery.Append("IIF(");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" = '");
            aQuery.Append(m_sC);
            aQuery.Append("', [");
            aQuery.Append(m_sC);
            aQuery.Append("],");

            aQuery.Append("IIF(");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" = '");
            aQuery.Append(m_sD);
            aQuery.Append("', [");
            aQuery.Append(m_sD);
            aQuery.Append("],");

            aQuery.Append("IIF(");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" = '");
            aQuery.Append(m_sE);
            aQuery.Append("', [");
            aQuery.Append(m_sE);
            aQuery.Append("],");

            aQuery.Append("IIF(");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" = '");
            aQuery.Append(m_sU);
            aQuery.Append("', [");
            aQuery.Append(m_sU);
            aQuery.Append("]");
            // There are six closing parentheses, one for each IIF opened above. Adding or removing
            // a vegetation class means changing this count as well as adding or removing an IIF
            // block.
            aQuery.Append(")))))) AS HFRPercent");
            aQuery.Append(", ");

            // aoverlap
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            // The six class columns are copied unchanged from the join table.
            // getHFRCompositionQuery later reads A to E back from the level-1 table.
            aQuery.Append(".");
            aQuery.Append(m_sA);
            aQuery.Append(", ");

            // boverlap
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sB);
            aQuery.Append(", ");

            // coverlap
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sC);
            aQuery.Append(", ");

            // doverlap
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sD);
            aQuery.Append(", ");

            // eoverlap
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sE);
            aQuery.Append(", ");

            // uoverlap
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            aQuery.Append(m_sU);
            aQuery.Append(", ");

            // hierarchy
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            aQuery.Append(".");
            // Hierarchy is carried through unchanged. getHFRCompositionQuery uses it to decide
            // which level's figures apply to each combined row.
            aQuery.Append(m_sHierarchy);
            aQuery.Append(", ");

            // cfr percent
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            // CFRPercent is taken as stored in the join table and is not computed here.
            aQuery.Append(".CFRPercent");

            // SELECT ... INTO creates a new table named for the level (m_sRSHFR, m_sRS2HFR or
            // m_sRS3HFR). These are the tables getHFRCompositionQuery joins, so this query has to
            // be executed for each present level before that one.
            aQuery.Append(" INTO ");
            if (iLevel == 1) aQuery.Append(m_sRSHFR);
            else if (iLevel == 2) aQuery.Append(m_sRS2HFR);
            else if (iLevel == 3) aQuery.Append(m_sRS3HFR);
            
            // The source is a single table, so no join syntax is needed here.
            aQuery.Append(" FROM ");
            if (iLevel == 1) aQuery.Append(m_sRSBpsJoin);
            else if (iLevel == 2) aQuery.Append(m_sRS2BpsJoin);
            else if (iLevel == 3) aQuery.Append(m_sRS3BpsJoin);

            return aQuery.ToString();
        }

        /// <summary>
        /// Joins the combined table with the level-1 HFR table and, for each upper level whose
        /// layer is set, with that level's HFR table, writing one wide row per matched combined
        /// record into m_sHFR. iLevel is checked against the level bounds but does not otherwise
        /// shape the query; the layer fields decide which levels appear.
        /// </summary>
        public string getHFRCompositionQuery(int iLevel)
        {
            // valid iLevel is from 1 to m_iMaxLevel
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder aQuery = new StringBuilder();
            aQuery.Append("SELECT ");

            // pCode
            aQuery.Append(m_sRSCombine);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(", ");

            // sCode if present
            if (m_pRS2Layer != null)
            {
                // A code column is added for each level whose layer is set, so the output's column
                // list grows with the number of levels present.
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(", ");
            }

            // tCode if present
            if (m_pRS3Layer != null)
            {
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(", ");
            }

            // BPS
            aQuery.Append(m_sRSCombine);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");

            // VegClass
            aQuery.Append(m_sRSCombine);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(", ");

            // A
            aQuery.Append(m_sRSHFR);
            // The class columns come only from the level-1 table, and only A to E are carried
            // over; the U column is not selected.
            aQuery.Append(".");
            aQuery.Append(m_sA);
            aQuery.Append(", ");

            // B
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sB);
            aQuery.Append(", ");

            // C
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sC);
            aQuery.Append(", ");

            // D
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sD);
            aQuery.Append(", ");

            // E
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sE);
            aQuery.Append(", ");

            // hierarchy
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sHierarchy);
            aQuery.Append(", ");

            // percent
            aQuery.Append("IIf([");
            // Percent chooses a level by the Hierarchy value on the level-1 row: 1 takes the
            // level-1 Percent, 2 the level-2 Percent and 3 the level-3 Percent. With all three
            // layers set, the finished text reads IIf(h=1,p1,IIf(h=2,p2,IIf(h=3,p3))).
            aQuery.Append(m_sRSHFR);
            // The Hierarchy column is named literally in these tests, whereas the select list uses
            // the m_sHierarchy field.
            aQuery.Append("].[Hierarchy]=1,[");
            aQuery.Append(m_sRSHFR);
            aQuery.Append("].[Percent]");

            if (m_pRS2Layer != null)
            {
                // level2 present
                aQuery.Append(",IIf([");
                aQuery.Append(m_sRSHFR);
                aQuery.Append("].[Hierarchy]=2,[");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append("].[Percent],");
            }

            if (m_pRS3Layer != null)
            {
                // level3 present
                aQuery.Append("IIf([");
                aQuery.Append(m_sRSHFR);
                aQuery.Append("].[Hierarchy]=3,[");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append("].[Percent]");
            }

            // close any parens
            if (m_pRS2Layer != null) aQuery.Append(")");
            if (m_pRS3Layer != null) aQuery.Append(")");

            // The conditional closes just above end the nested IIfs opened for levels 2 and 3;
            // this parenthesis closes the level-1 IIf.
            aQuery.Append(") AS [Percent]");
            aQuery.Append(",");

            // pCode Percent
            aQuery.Append("[");
            aQuery.Append(m_sRSHFR);
            // The per-level percentages are also kept side by side as Percent1, Percent2 and
            // Percent3, so each level's value stays available whatever Hierarchy selects.
            aQuery.Append("].[Percent] AS [Percent1]");

            // This assumes no empty Level 2 or Level 3 references in the raster layers
            aQuery.Append(",");

            // sCode Percent
            if (m_pRS2Layer != null)
            {
                aQuery.Append("[");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append("].[Percent] AS [Percent2]");
                aQuery.Append(",");
            }

            // tCode Percent
            if (m_pRS3Layer != null)
            {
                aQuery.Append("[");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append("].[Percent] AS [Percent3]");
                aQuery.Append(",");
            }

            // CFRPercent
            aQuery.Append("IIf([");
            // CFRPercent uses the same Hierarchy-driven choice as Percent. The parameterless
            // getSimilarityQuery compares this unsuffixed CFRPercent column with the unsuffixed
            // HFRPercent column.
            aQuery.Append(m_sRSHFR);
            aQuery.Append("].[Hierarchy]=1,[");
            aQuery.Append(m_sRSHFR);
            aQuery.Append("].[CFRPercent],");

            if (m_pRS2Layer != null)
            {
                // level2 present
                aQuery.Append("IIf([");
                aQuery.Append(m_sRSHFR);
                aQuery.Append("].[Hierarchy]=2,[");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append("].[CFRPercent],");
            }

            if (m_pRS3Layer != null)
            {
                // level3 present
                aQuery.Append("IIf([");
                aQuery.Append(m_sRSHFR);
                aQuery.Append("].[Hierarchy]=3,[");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append("].[CFRPercent]");
            }

            // close any parens
            if (m_pRS2Layer != null) aQuery.Append(")");
            if (m_pRS3Layer != null) aQuery.Append(")");
            aQuery.Append(") AS [CFRPercent]");
            aQuery.Append(",");

            // CFRPercent pCode
            aQuery.Append("[");
            aQuery.Append(m_sRSHFR);
            // The parameterless getSimilarityQuery compares the unsuffixed columns, while
            // getSimilarityQuery(iLevel) reads CFRPercent1 to 3 and HFRPercent1 to 3 by appending
            // the level number. These aliases must therefore keep the name-plus-digit pattern.
            aQuery.Append("].[CFRPercent] AS [CFRPercent1]");
            aQuery.Append(",");

            // CFRPercent sCode
            if (m_pRS2Layer != null)
            {
                aQuery.Append("[");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append("].[CFRPercent] AS [CFRPercent2]");
                aQuery.Append(",");
            }

            // CFRPercent tCode
            if (m_pRS3Layer != null)
            {
                aQuery.Append("[");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append("].[CFRPercent] AS [CFRPercent3]");
                aQuery.Append(",");
            }

            // HFRPercent
            aQuery.Append("IIf([");
            // HFRPercent is picked by Hierarchy in the same way, from the level table whose number
            // matches.
            aQuery.Append(m_sRSHFR);
            aQuery.Append("].[Hierarchy]=1,[");
            aQuery.Append(m_sRSHFR);
            aQuery.Append("].[HFRPercent],");

            if (m_pRS2Layer != null)
            {
                // level2 present
                aQuery.Append("IIf([");
                aQuery.Append(m_sRSHFR);
                aQuery.Append("].[Hierarchy]=2,[");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append("].[HFRPercent],");
            }

            if (m_pRS3Layer != null)
            {
                // level3 present
                aQuery.Append("IIf([");
                aQuery.Append(m_sRSHFR);
                aQuery.Append("].[Hierarchy]=3,[");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append("].[HFRPercent]");
            }

            // close any parens
            if (m_pRS2Layer != null) aQuery.Append(")");
            if (m_pRS3Layer != null) aQuery.Append(")");
            aQuery.Append(") AS [HFRPercent]");
            aQuery.Append(",");

            // HFRPercent pCode
            aQuery.Append("[");
            aQuery.Append(m_sRSHFR);
            aQuery.Append("].[HFRPercent] AS [HFRPercent1]");

            // HFRPercent sCode
            if (m_pRS2Layer != null)
            {
                // Here the comma is written before each optional column. HFRPercent1 is the last
                // column written unconditionally, and no trailing comma may come before INTO.
                aQuery.Append(",");
                aQuery.Append("[");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append("].[HFRPercent] AS [HFRPercent2]");
            }

            // HFRPercent tCode
            if (m_pRS3Layer != null)
            {
                aQuery.Append(",");
                aQuery.Append("[");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append("].[HFRPercent] AS [HFRPercent3]");
            }


            aQuery.Append(" INTO ");
            // The result goes to m_sHFR, the table that every similarity query and the level-aware
            // sum query read.
            aQuery.Append(m_sHFR);
            aQuery.Append(" FROM ");

            // always join the BPS with pCode
            // add parens if there are subsequent levels
            if (m_pRS2Layer != null) aQuery.Append("(");
            if (m_pRS3Layer != null) aQuery.Append("(");

            // join BPS with pCode result
            aQuery.Append(m_sRSCombine);
            aQuery.Append(" INNER JOIN ");
            aQuery.Append(m_sRSHFR);
            // Each combined record is paired with the level-1 rows that have the same VegClass,
            // Bps and level-1 code. As this is an inner join, combined records with no such row
            // are dropped from m_sHFR.
            aQuery.Append(" ON (");
            aQuery.Append(m_sRSCombine);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" = ");
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(" AND ");
            aQuery.Append(m_sRSCombine);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(" = ");
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(" AND ");
            aQuery.Append(m_sRSCombine);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(" = ");
            aQuery.Append(m_sRSHFR);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(")");

            if (m_pRS2Layer != null)
            {

                // there is sCode raster to join

                // add to join
                aQuery.Append(") INNER JOIN ");
                // The ")" just appended closes one of the parentheses opened before the first
                // table. The level-2 row is found through the combined table's level-2 code
                // column, not the level-1 code.
                aQuery.Append(m_sRS2HFR);
                aQuery.Append(" ON (");
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sVegClass);
                aQuery.Append(" = ");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append(".");
                aQuery.Append(m_sVegClass);
                aQuery.Append(" AND ");
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sBps);
                aQuery.Append(" = ");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append(".");
                aQuery.Append(m_sBps);
                aQuery.Append(" AND ");
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(" = ");
                aQuery.Append(m_sRS2HFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(")");
            }

            if (m_pRS3Layer != null)
            {
                // there is tCode raster to join

                // add to join
                aQuery.Append(") INNER JOIN ");
                // The level-3 table is joined the same way, keyed on VegClass, Bps and the
                // combined table's level-3 code.
                aQuery.Append(m_sRS3HFR);
                aQuery.Append(" ON (");
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sVegClass);
                aQuery.Append(" = ");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append(".");
                aQuery.Append(m_sVegClass);
                aQuery.Append(" AND ");
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sBps);
                aQuery.Append(" = ");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append(".");
                aQuery.Append(m_sBps);
                aQuery.Append(" AND ");
                aQuery.Append(m_sRSCombine);
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(" = ");
                aQuery.Append(m_sRS3HFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(")");
            }

            return aQuery.ToString();
        }

        /// <summary>
        /// Builds the whole-table similarity: for each m_sHFR row it keeps the smaller of
        /// CFRPercent and HFRPercent. For example, CFRPercent 30 and HFRPercent 45 give 30, and
        /// equal values give that same value. Level codes above level 1 are not carried into this
        /// table.
        /// </summary>
        public string getSimilarityQuery()
        {
            // this is different because it doesn't accomodate User Levels
            
            StringBuilder aQuery = new StringBuilder();
            aQuery.Append("SELECT ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(", ");
            // IIF(a < b, a, b) acts as a minimum. The unsuffixed percentages it compares are the
            // Hierarchy-selected ones from getHFRCompositionQuery.
            aQuery.Append("IIF(");
            aQuery.Append(m_sHFR);
            aQuery.Append(".CFRPercent");
            aQuery.Append(" < ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".HFRPercent");
            aQuery.Append(",");
            aQuery.Append(m_sHFR);
            aQuery.Append(".CFRPercent");
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".HFRPercent");
            aQuery.Append(")");
            aQuery.Append(" AS ");
            aQuery.Append(m_sSimilarityColumn);
            aQuery.Append(" INTO ");
            // The result table m_sSimilarity is what the parameterless getSimilaritySumQuery
            // groups and sums.
            aQuery.Append(m_sSimilarity);
            aQuery.Append(" FROM ");
            aQuery.Append(m_sHFR);

            return aQuery.ToString();
        }

        /// <summary>
        /// Builds one level's similarity table from the fixed-level percentage columns of m_sHFR.
        /// For iLevel 2 it reads CFRPercent2 and HFRPercent2, names the minimum m_sSimilarityColumn
        /// plus "2", and writes the table m_sSimilarity plus "2".
        /// </summary>
        public string getSimilarityQuery(int iLevel)
        {
            // valid iLevel is from 1 to m_iMaxLevel
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder aQuery = new StringBuilder();
            // DISTINCT is needed because m_sHFR holds one row per matched combined record. The
            // same level code, Bps, VegClass and percentages can therefore recur for every record
            // that shares them, and without it getSimilaritySumPreQuery would add such a value
            // once per repeat.
            aQuery.Append("SELECT DISTINCT ");
            // Only the code column for the requested level is selected, so later grouping of this
            // table is on that level's code alone.
            if (iLevel == 1)
            {
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS);
                aQuery.Append(", ");
            }
            if (iLevel == 2)
            {
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(", ");
            }
            if (iLevel == 3)
            {
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(", ");
            }
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sVegClass);
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sHierarchy);
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".CFRPercent");
            // The level number is appended straight onto the column names. This relies on the
            // suffixed aliases CFRPercent1 to 3 and HFRPercent1 to 3 written by
            // getHFRCompositionQuery.
            aQuery.Append(iLevel.ToString());
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".HFRPercent");
            aQuery.Append(iLevel.ToString());
            aQuery.Append(", ");
            aQuery.Append("IIF(");
            aQuery.Append(m_sHFR);
            aQuery.Append(".CFRPercent");
            aQuery.Append(iLevel.ToString());
            aQuery.Append(" < ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".HFRPercent");
            aQuery.Append(iLevel.ToString());
            aQuery.Append(",");
            aQuery.Append(m_sHFR);
            aQuery.Append(".CFRPercent");
            aQuery.Append(iLevel.ToString());
            aQuery.Append(", ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".HFRPercent");
            aQuery.Append(iLevel.ToString());
            aQuery.Append(")");
            aQuery.Append(" AS ");
            aQuery.Append(m_sSimilarityColumn);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(" INTO ");
            // The table name gets the same level suffix, which is the name
            // getSimilaritySumPreQuery reads for that level.
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(" FROM ");
            aQuery.Append(m_sHFR);

            return aQuery.ToString();
        }

        /// <summary>
        /// Totals the minima in m_sSimilarity per code and Bps, adding across every VegClass row.
        /// For example, three rows of 10, 20 and 5 for one pCode and Bps give SimilaritySum 35. It
        /// reads the table made by the parameterless getSimilarityQuery, so that query must be
        /// executed first.
        /// </summary>
        public string getSimilaritySumQuery()
        {
            // this is different because it doesn't accomodate user levels 
            // for user levels a different query will have to be built

            StringBuilder aQuery = new StringBuilder();
            aQuery.Append("SELECT ");
            aQuery.Append(m_sSimilarity);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(", ");
            aQuery.Append(m_sSimilarity);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");
            aQuery.Append("Sum(");
            aQuery.Append(m_sSimilarity);
            aQuery.Append(".");
            aQuery.Append(m_sSimilarityColumn);
            aQuery.Append(") As SimilaritySum");
            aQuery.Append(" INTO ");
            aQuery.Append(m_sSimilaritySum);
            aQuery.Append(" FROM ");
            aQuery.Append(m_sSimilarity);
            // GROUP BY lists exactly the two columns in the select list that are not aggregated,
            // as SQL requires when Sum is used.
            aQuery.Append(" GROUP BY ");
            aQuery.Append(m_sSimilarity);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(", ");
            aQuery.Append(m_sSimilarity);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            return aQuery.ToString();
        }


        /// <summary>
        /// Prepares sum of the similarity by level
        /// </summary>
        /// <param name="iLevel">Integer that represents level of patch to summmarize</param>
        /// <returns></returns>
        public string getSimilaritySumPreQuery(int iLevel)
        {
            // valid iLevel is from 1 to m_iMaxLevel
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            // Groups one level's similarity table by that level's code, Bps and Hierarchy and sums
            // the similarity column. The result is written to m_sSimilaritySumPre with the level
            // number appended.
            StringBuilder aQuery = new StringBuilder();
            aQuery.Append("SELECT ");

            // pCode/sCode/tCode field
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            if (iLevel == 1) aQuery.Append(m_sRS);
            else if (iLevel == 2) aQuery.Append(m_sRS2);
            else if (iLevel == 3) aQuery.Append(m_sRS3);
            aQuery.Append(", ");

            // Bps Column
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");

            // Hierarchy Column
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            aQuery.Append(m_sHierarchy);
            aQuery.Append(", ");

            // sum sql
            aQuery.Append("Sum(");
            // The column summed carries the level suffix that getSimilarityQuery(iLevel) gave it,
            // such as m_sSimilarityColumn plus "3" for level 3.
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            aQuery.Append(m_sSimilarityColumn);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(") As ");
            aQuery.Append(m_sSimilaritySumColumn);

            // add original also
            if (iLevel == 1)
            {
                // Each branch appends the same literal digit as iLevel, so the sum appears twice:
                // once under m_sSimilaritySumColumn and once with the level suffix, such as
                // m_sSimilaritySumColumn plus "2" for level 2. getSimilaritySumQuery(int) reads
                // the suffixed column from each pre-sum table.
                aQuery.Append(", ");
                aQuery.Append("Sum(");
                aQuery.Append(m_sSimilarity);
                aQuery.Append(iLevel.ToString());
                aQuery.Append(".");
                aQuery.Append(m_sSimilarityColumn);
                aQuery.Append("1) As ");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("1");
            }
            if (iLevel == 2)
            {
                aQuery.Append(", ");
                aQuery.Append("Sum(");
                aQuery.Append(m_sSimilarity);
                aQuery.Append(iLevel.ToString());
                aQuery.Append(".");
                aQuery.Append(m_sSimilarityColumn);
                aQuery.Append("2) As ");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("2");
            }
            if (iLevel == 3)
            {
                aQuery.Append(", ");
                aQuery.Append("Sum(");
                aQuery.Append(m_sSimilarity);
                aQuery.Append(iLevel.ToString());
                aQuery.Append(".");
                aQuery.Append(m_sSimilarityColumn);
                aQuery.Append("3) As ");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("3");
            }

            // from
            aQuery.Append(" INTO ");
            // The table name is the prefix plus the level, the same names
            // getSimilaritySumQuery(int) joins. This query must therefore be executed for each
            // present level before that one.
            aQuery.Append(m_sSimilaritySumPre + iLevel.ToString());
            aQuery.Append(" FROM ");
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());

            // group by
            aQuery.Append(" GROUP BY ");
            // Grouping includes Hierarchy as well as code and Bps, so rows with different
            // Hierarchy values for the same code and Bps produce separate sums.
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            if (iLevel == 1) aQuery.Append(m_sRS);
            else if (iLevel == 2) aQuery.Append(m_sRS2);
            else if (iLevel == 3) aQuery.Append(m_sRS3);
            aQuery.Append(", ");

            // Bps Column
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");

            // Hierarchy Column
            aQuery.Append(m_sSimilarity);
            aQuery.Append(iLevel.ToString());
            aQuery.Append(".");
            aQuery.Append(m_sHierarchy);

            return aQuery.ToString();
        }

        /// <summary>
        /// Final query containing all the similarity values by level
        /// </summary>
        /// <param name="iLevel">Level of summarized similarity to produce</param>
        /// <returns></returns>
        public string getSimilaritySumQuery(int iLevel)
        {
            // valid iLevel is from 1 to m_iMaxLevel
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            // Joins m_sHFR with each present level's pre-sum table and, for each row, takes the
            // sum of the level named by Hierarchy, rounded to two decimals, into m_sSimilaritySum.
            // iLevel is only checked against the bounds. The target table name is the same one the
            // parameterless getSimilaritySumQuery writes.
            StringBuilder aQuery = new StringBuilder();
            aQuery.Append("SELECT ");

            // pCode column
            if (m_pRSLayer != null)
            {
                // The level-1 code column depends on m_pRSLayer, but the Bps and Hierarchy columns
                // and the first join always use the level-1 pre-sum table.
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("1");
                aQuery.Append(".");
                aQuery.Append(m_sRS);
                aQuery.Append(", ");
            }

            // sCode column
            if (m_pRS2Layer != null)
            {
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(", ");
            }

            // tCode column
            if (m_pRS3Layer != null)
            {
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(", ");
            }

            // BPS column
            aQuery.Append(m_sSimilaritySumPre);
            // Bps and Hierarchy always come from the level-1 pre-sum table, whichever level's sum
            // is chosen.
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");

            // Hierarchy Column
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sHierarchy);
            aQuery.Append(", ");

            //SimilaritySum
            aQuery.Append("Round(IIF([");
            // Round(..., 2) trims the chosen sum to two decimals, so 12.3456 becomes 12.35. The
            // nested IIF picks by Hierarchy: 1 takes the level-1 sum, 2 the level-2 sum and 3 the
            // level-3 sum, each tested against the Hierarchy column of the table it reads from.
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append("].[");
            aQuery.Append(m_sHierarchy);
            aQuery.Append("]=1, ");
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sSimilaritySumColumn);
            aQuery.Append("1");
            if (m_pRS2Layer != null)
            {
                aQuery.Append(", IIF([");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append("].[");
                aQuery.Append(m_sHierarchy);
                aQuery.Append("]=2, ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(".");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("2");
            }
            if (m_pRS3Layer != null)
            {
                aQuery.Append(", IIF([");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append("].[");
                aQuery.Append(m_sHierarchy);
                aQuery.Append("]=3, ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(".");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("3");
            }
            if (m_pRS2Layer != null) aQuery.Append(")");
            if (m_pRS3Layer != null) aQuery.Append(")");
            // The conditional closes above end the nested IIFs for levels 2 and 3. This part
            // closes the level-1 IIF, passes two decimal places and closes Round.
            aQuery.Append("), 2) As ");
            aQuery.Append(m_sSimilaritySumColumn);


            aQuery.Append(" INTO ");
            aQuery.Append(m_sSimilaritySum);
            aQuery.Append(" FROM ");
            // This uses the same nested join shape as getHFRCompositionQuery: one "(" per extra
            // level here, closed by the ")" that begins each later INNER JOIN.
            if (m_pRS2Layer != null) aQuery.Append("(");
            if (m_pRS3Layer != null) aQuery.Append("(");
            aQuery.Append(m_sHFR);
            aQuery.Append(" INNER JOIN ");
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            // m_sHFR rows link to the level-1 sums by code and Bps only. VegClass is not part of
            // the key, so every VegClass row for that code and Bps matches the same pre-sum rows,
            // and the result is grouped below.
            aQuery.Append(" ON ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(" = ");
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sRS);
            aQuery.Append(" AND ");
            aQuery.Append(m_sHFR);
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(" = ");
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            if (m_pRS2Layer != null)
            {
                // The level-2 sums are matched through m_sHFR's level-2 code together with Bps.
                aQuery.Append(") INNER JOIN ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(" ON ");
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(" = ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(" AND ");
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sBps);
                aQuery.Append(" = ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(".");
                aQuery.Append(m_sBps);
            }
            if (m_pRS3Layer != null)
            {
                aQuery.Append(") INNER JOIN ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(" ON ");
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(" = ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(" AND ");
                aQuery.Append(m_sHFR);
                aQuery.Append(".");
                aQuery.Append(m_sBps);
                aQuery.Append(" = ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(".");
                aQuery.Append(m_sBps);
            }
            // GROUP BY repeats every output column, including the unrounded IIF expression, and no
            // aggregate is applied. It therefore collapses the repeats produced by the VegClass
            // rows of m_sHFR into one row per distinct combination.
            aQuery.Append(" GROUP BY ");
            if (m_pRSLayer != null)
            {
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("1");
                aQuery.Append(".");
                aQuery.Append(m_sRS);
                aQuery.Append(", ");
            }
            if (m_pRS2Layer != null)
            {
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(".");
                aQuery.Append(m_sRS2);
                aQuery.Append(", ");
            }
            if (m_pRS3Layer != null)
            {
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(".");
                aQuery.Append(m_sRS3);
                aQuery.Append(", ");
            }
            // Bps and Hierarchy are grouped from the level-1 table, matching the select list
            // exactly.
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sBps);
            aQuery.Append(", ");

            // Hierarchy Column
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sHierarchy);
            aQuery.Append(", ");

            //SimilaritySum
            aQuery.Append("IIF([");
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append("].[");
            aQuery.Append(m_sHierarchy);
            aQuery.Append("]=1, ");
            aQuery.Append(m_sSimilaritySumPre);
            aQuery.Append("1");
            aQuery.Append(".");
            aQuery.Append(m_sSimilaritySumColumn);
            aQuery.Append("1");
            if (m_pRS2Layer != null)
            {
                aQuery.Append(", IIF([");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append("].[");
                aQuery.Append(m_sHierarchy);
                aQuery.Append("]=2, ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("2");
                aQuery.Append(".");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("2");
            }
            if (m_pRS3Layer != null)
            {
                aQuery.Append(", IIF([");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append("].[");
                aQuery.Append(m_sHierarchy);
                aQuery.Append("]=3, ");
                aQuery.Append(m_sSimilaritySumPre);
                aQuery.Append("3");
                aQuery.Append(".");
                aQuery.Append(m_sSimilaritySumColumn);
                aQuery.Append("3");
            }
            if (m_pRS2Layer != null) aQuery.Append(")");
            if (m_pRS3Layer != null) aQuery.Append(")");
            // This closes the level-1 IIF. Unlike the select list, this copy of the expression has
            // no Round around it.
            aQuery.Append(")");            

            return aQuery.ToString();
        }
    }
}
