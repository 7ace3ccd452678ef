/*
 * Builds Access/Jet-style SQL make-table statements as plain strings for the FRCC calculation;
 * nothing here runs them. Each method's SELECT ... INTO reads a table made by an earlier step and
 * creates a new one. One chain goes from the similarity sum to vegetation departure, then FRCC
 * class, then weighted per-Bps values, then per-stratum totals. A second chain goes from the HFR
 * table to a difference table, and from there to risk and abundance. All names come from member
 * fields of the partial class, and each step has a level-free form fixed to m_sRS plus an iLevel
 * overload that selects m_sRS, m_sRS2 or m_sRS3.
 */
using System;
using System.Text;

namespace FRCCTool
{
    //Class created to store all components in a FRCC calculation, including tables and resulting column names.
    //
    //Unless querying the different tables would be problematic, since all FRCC tool components are just queries
    //with the exception of Input tables, there is no calculations in this class, only setting table names, column names,
    //and calling the next query to be performed for the FRCC results.
    public partial class FRCCComponents
    {
     //**SQL Queries for all three reporting levels***************************************************
        //Get vegetation departure
        public string getVegetationDepartureQuery()
        {
            // Outputs one row per row of m_sSimilaritySum with the stratum column, the Bps column
            // and the departure, Round(100 - similarity sum, 2). For example, a similarity sum of
            // 62.4 gives a departure of 37.6. With no WHERE or GROUP BY, m_sVegDeparture has as
            // many rows as the source table. SELECT ... INTO creates the target table, so in
            // Access the statement errors if that table already exists when it runs.
            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sSimilaritySum);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sSimilaritySum);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            // A similarity sum above 100 makes the departure negative, and getFRCCQuery puts such
            // rows, together with a departure of exactly 0, in class 0.
            sbBuilder.Append("Round((100 - ");
            sbBuilder.Append(m_sSimilaritySum);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sSimilaritySumColumn);
            sbBuilder.Append("), 2) As ");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sSimilaritySum);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Same text as the level-free form except for the first selected column, which iLevel
        /// chooses. The Bps, similarity and departure columns are the same at every level. The
        /// range check throws a plain Exception before any text is built, so a bad level never
        /// yields partial SQL.
        /// </summary>
        public string getVegetationDepartureQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sSimilaritySum);
            sbBuilder.Append(".");
            // Level 1 picks m_sRS, so a level-1 call produces exactly the level-free statement.
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sSimilaritySum);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append("Round((100 - ");
            sbBuilder.Append(m_sSimilaritySum);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sSimilaritySumColumn);
            sbBuilder.Append("), 2) As ");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sSimilaritySum);

            return sbBuilder.ToString();
        }

        //Get FRCC
        public string getFRCCQuery()
        {
            // Turns each departure into a class through nested IIFs: 0 or less gives 0, up to 33
            // gives 1, above 33 through 66 gives 2, and above 66 gives 3. A departure of 37.6
            // fails the first two tests and becomes 2. Exactly 33 becomes 1 and exactly 66 becomes
            // 2. The query reads m_sVegDeparture, so getVegetationDepartureQuery must have run
            // first.
            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            // The four IIFs opened here are closed by the "))))" below, so adding or removing a
            // band means changing that count as well.
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" <= 0, 0, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" <= 33, 1, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            // The "> 33" test repeats what the failed "<= 33" test already implies, so the order
            // of the IIFs alone decides the band.
            sbBuilder.Append(" > 33 AND ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" <= 66, 2, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" > 66, 3");
            sbBuilder.Append(")))) As ");
            sbBuilder.Append(m_sFRCCColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sVegDeparture);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Level overload of the FRCC class. Only the first selected column changes. The source is
        /// still m_sVegDeparture, so that table must have been built at the same level for the
        /// chosen stratum column to exist in it.
        /// </summary>
        public string getFRCCQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" <= 0, 0, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" <= 33, 1, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" > 33 AND ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" <= 66, 2, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append(" > 66, 3");
            sbBuilder.Append(")))) As ");
            sbBuilder.Append(m_sFRCCColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sVegDeparture);

            return sbBuilder.ToString();
        }

        //Get FRCC by Strata
        public string getFRCCStrataQuery()
        {
            // Sums the AWA column of m_sFRCCStrataPre per stratum value and rounds the total to 2
            // places in m_sFRCCStrata. For example, a stratum with two rows carrying AWA 0.5 and
            // 0.75 gets 1.25. AWA only exists after getFRCCStrataPreQuery has run.
            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append("Round(");
            sbBuilder.Append("Sum(");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(".AWA), 2) AS ");
            sbBuilder.Append(m_sFRCCStrataColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sFRCCStrata);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sFRCCStrataPre);
            // Jet requires every non-aggregated selected column to appear in GROUP BY, so this
            // column must match the one selected above.
            sbBuilder.Append(" GROUP BY ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Level overload of the strata total. The same iLevel choice is made twice, once for the
        /// SELECT and once for the GROUP BY, and the two must pick the same field.
        /// </summary>
        public string getFRCCStrataQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append("Round(");
            sbBuilder.Append("Sum(");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(".AWA), 2) AS ");
            sbBuilder.Append(m_sFRCCStrataColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sFRCCStrata);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(" GROUP BY ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(".");
            // Repeats the selection above so the grouped column equals the selected one.
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);

            return sbBuilder.ToString();
        }

        //Get FRCC by Strata Precalc
        public string getFRCCStrataPreQuery()
        {
            // Joins FRCC rows to a per-stratum-and-Bps count table and a per-stratum count table,
            // then computes AWA = FRCC class × RSBpsCount / RSCount. For example, class 2 with
            // RSBpsCount 30 and RSCount 120 gives 2 × 30 / 120 = 0.5. Inner joins leave out any
            // FRCC row that lacks a match in either count table. The count column names are fixed
            // text, not fields.
            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sFRCCColumn);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sFRCCColumn);
            sbBuilder.Append("*");
            sbBuilder.Append(m_sRSBpsCount);
            sbBuilder.Append(".RSBpsCount");
            // Jet's "/" operator divides in floating point (integer division is "\"), so the 0.5
            // in the example is kept rather than truncated.
            sbBuilder.Append("/");
            sbBuilder.Append(m_sRSCount);
            sbBuilder.Append(".RSCount");
            sbBuilder.Append(" As AWA");
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(" FROM ");
            // Jet needs the first join in parentheses before a second INNER JOIN can follow, so
            // this "(" pairs with the "))" written before the next INNER JOIN.
            sbBuilder.Append("(");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(" INNER JOIN ");
            sbBuilder.Append(m_sRSBpsCount);
            // Joining on both Bps and stratum restricts each FRCC row to count rows for the same
            // Bps-and-stratum pair.
            sbBuilder.Append(" ON (");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(" = ");
            sbBuilder.Append(m_sRSBpsCount);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(") AND (");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(" = ");
            sbBuilder.Append(m_sRSBpsCount);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(")) INNER JOIN ");
            sbBuilder.Append(m_sRSCount);
            // The per-stratum count is joined on the stratum column only, so every Bps row in a
            // stratum gets that stratum's one count.
            sbBuilder.Append(" ON ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(" = ");
            sbBuilder.Append(m_sRSCount);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Level overload of the per-Bps step. Unlike the level-free form, it multiplies the
        /// departure value from m_sVegDeparture, not the FRCC class, by the level's BpsCount /
        /// Count ratio. It also adds a third join, to m_sVegDeparture on Bps and stratum, to bring
        /// in that departure. For example, departure 37.6 with RS2BpsCount 30 and RS2Count 120
        /// gives 9.4.
        /// </summary>
        public string getFRCCStrataPreQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sFRCCColumn);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegDepColumn);
            sbBuilder.Append("*");
            if (iLevel == 1)
                sbBuilder.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3BpsCount);
            // The count column name is fixed for each level and must match the column in that
            // level's count table chosen just above.
            if (iLevel == 1)
                sbBuilder.Append(".RSBpsCount");
            else if (iLevel == 2)
                sbBuilder.Append(".RS2BpsCount");
            else if (iLevel == 3)
                sbBuilder.Append(".RS3BpsCount");
            sbBuilder.Append("/");
            if (iLevel == 1)
                sbBuilder.Append(m_sRSCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2Count);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3Count);
            if (iLevel == 1)
                sbBuilder.Append(".RSCount");
            else if (iLevel == 2)
                sbBuilder.Append(".RS2Count");
            else if (iLevel == 3)
                sbBuilder.Append(".RS3Count");
            sbBuilder.Append(" As AWA");
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sFRCCStrataPre);
            sbBuilder.Append(" FROM ");
            // Three joins need two levels of nesting in Jet, so "((" opens here and closes through
            // the ")) INNER JOIN" pieces that follow.
            sbBuilder.Append("((");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(" INNER JOIN ");
            if (iLevel == 1)
                sbBuilder.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3BpsCount);
            sbBuilder.Append(" ON (");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(" = ");
            if (iLevel == 1)
                sbBuilder.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3BpsCount);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(") AND (");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(" = ");
            if (iLevel == 1)
                sbBuilder.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3BpsCount);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            // m_sVegDeparture is matched on both Bps and the level's stratum column. That table
            // must have been built at the same level, or the stratum column is absent.
            sbBuilder.Append(")) INNER JOIN ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(" ON (");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(" = ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(") AND (");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(" = ");
            sbBuilder.Append(m_sVegDeparture);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(")) INNER JOIN ");
            // The level's per-stratum count table is joined on the stratum column alone, so each
            // row in a stratum divides by that stratum's one count.
            if (iLevel == 1)
                sbBuilder.Append(m_sRSCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2Count);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3Count);
            sbBuilder.Append(" ON ");
            sbBuilder.Append(m_sFRCC);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(" = ");
            if (iLevel == 1)
                sbBuilder.Append(m_sRSCount);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2Count);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3Count);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);

            return sbBuilder.ToString();
        }

        //Get Departure difference between current vegetation and historical reference
        public string getDifferenceQuery()
        {
            // For each row of m_sHFR, compares the current percent (CFRPercent) with the reference
            // percent (HFRPercent) and keeps the stratum, Bps and vegetation class alongside. When
            // current is below reference, the gap is scaled by the reference, which gives values
            // from -100 up to 0. Otherwise it is scaled by the current percent, which gives values
            // from 0 up to just below 100. The two percent column names are fixed text.
            StringBuilder sbBuilder = new StringBuilder();
            
            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(", ");
            // The outer test requires both percents to be positive, so neither divisor in the
            // branches can be zero. For the below-reference branch, HFR 40 and CFR 10 give (10 -
            // 40) / 40 × 100 = -75. That branch is not rounded here.
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(" > 0 And ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" > 0, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" < ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(", ");
            sbBuilder.Append("((");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" - ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(") / ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(")*100, ");
            // At or above the reference, the difference is scaled by the current percent. For
            // example, HFR 20 and CFR 30 give (30 - 20) / 30 * 100 = 33.33.
            sbBuilder.Append("Round(((");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" - ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(") / ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(")*100, 2");
            // The three closers end, in order, the Round, the inner IIF and the outer IIF.
            sbBuilder.Append("))) AS ");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sHFR);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Level overload of the difference. It uses the same formula, but both branches are
        /// rounded to 2 places. Only the first selected column depends on iLevel, and the percents,
        /// Bps and class come from m_sHFR at every level.
        /// </summary>
        public string getDifferenceQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(" > 0 And ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" > 0, ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" < ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(", ");
            // Below-reference branch, rounded here; for example, HFR 40 and CFR 10 give -75.00.
            sbBuilder.Append("Round(((");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" - ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(") / ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(")*100, 2), ");
            sbBuilder.Append("Round(((");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(" - ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".HFRPercent");
            sbBuilder.Append(") / ");
            sbBuilder.Append(m_sHFR);
            sbBuilder.Append(".CFRPercent");
            sbBuilder.Append(")*100, 2");
            sbBuilder.Append("))) AS ");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sHFR);

            return sbBuilder.ToString();
        }

        //Get Risk
        public string getRiskQuery()
        {
            // Gives each row of m_sDifference a text risk. The class test runs first, so any
            // VegClass that compares at or after "F" as text is "high" whatever its difference.
            // Otherwise, a difference strictly between -25 and 25 is "low", strictly between -75
            // and 75 is "mod", and anything else, including exactly ±75, is "high". For example,
            // -40 fails the low band, falls inside the mod band, and gives "mod".
            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            // The literal column name VegClass is used here, while the selected column above comes
            // from m_sVegClass. Both refer to the same column only while m_sVegClass holds that
            // name.
            sbBuilder.Append(".VegClass");
            sbBuilder.Append(" >= \"F\", \"high\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > -25 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 25, \"low\", ");
            // Because the low test ran first, this band only catches -75 < d <= -25 and 25 <= d <
            // 75.
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > -75 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 75, \"mod\", ");
            sbBuilder.Append("\"high\"");
            sbBuilder.Append(")))");
            sbBuilder.Append(" AS Risk");
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sRisk);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sDifference);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Level overload of risk. The class test uses m_sVegClass instead of the literal name, and
        /// iLevel changes only the first selected column.
        /// </summary>
        public string getRiskQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(" >= \"F\", \"high\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > -25 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 25, \"low\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > -75 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 75, \"mod\", ");
            sbBuilder.Append("\"high\"");
            sbBuilder.Append(")))");
            sbBuilder.Append(" AS Risk");
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sRisk);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sDifference);

            return sbBuilder.ToString();
        }

        //Get Abundance
        public string getAbundanceQuery()
        {
            // Labels each difference with one of five bands. Below -66 is "trace", -66 to -33
            // inclusive is "under rep", strictly between -33 and 33 is "similar", 33 to 66
            // inclusive is "over rep", and above 66 is "abundant". Given the scaling in
            // getDifferenceQuery, "trace" means current is under about a third of reference (HFR
            // 30 and CFR 9 give -70). "abundant" means reference is under about a third of current
            // (HFR 5 and CFR 20 give 75).
            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sRS);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < -66 ");
            sbBuilder.Append(", \"trace\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" >= -66 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" <= -33, \"under rep\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > -33 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 33, \"similar\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" >= 33 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" <= 66, \"over rep\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > 66, \"abundant\"");
            // This closes the five nested IIFs, and the count must stay matched if bands change.
            sbBuilder.Append("))))) AS ");
            sbBuilder.Append(m_sAbundanceColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sAbundance);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sDifference);

            return sbBuilder.ToString();
        }
        /// <summary>
        /// Level overload that adds a second text column, m_sStandConditionClassColumn, to the same
        /// abundance label. Below 33 gives "1", 33 through 66 gives "2", and above 66 gives "3".
        /// Every negative difference therefore lands in "1", so trace and under-rep rows share
        /// class 1 with similar rows. For example, 50 gives "over rep" and "2".
        /// </summary>
        public string getAbundanceQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            StringBuilder sbBuilder = new StringBuilder();

            sbBuilder.Append("SELECT ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            if (iLevel == 1)
                sbBuilder.Append(m_sRS);
            else if (iLevel == 2)
                sbBuilder.Append(m_sRS2);
            else if (iLevel == 3)
                sbBuilder.Append(m_sRS3);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sBps);
            sbBuilder.Append(", ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sVegClass);
            sbBuilder.Append(", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < -66 ");
            sbBuilder.Append(", \"trace\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" >= -66 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" <= -33, \"under rep\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > -33 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 33, \"similar\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" >= 33 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" <= 66, \"over rep\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > 66, \"abundant\"");
            sbBuilder.Append("))))) AS ");
            sbBuilder.Append(m_sAbundanceColumn);
            // The second computed column reuses the 33 and 66 cut points of the abundance label.
            // Its values are quoted, so the column holds text, not numbers.
            sbBuilder.Append(",");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" < 33, \"1\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" >= 33 AND ");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" <= 66, \"2\", ");
            sbBuilder.Append("IIF(");
            sbBuilder.Append(m_sDifference);
            sbBuilder.Append(".");
            sbBuilder.Append(m_sDifferenceColumn);
            sbBuilder.Append(" > 66, \"3\"");
            sbBuilder.Append("))) AS ");
            sbBuilder.Append(m_sStandConditionClassColumn);
            sbBuilder.Append(" INTO ");
            sbBuilder.Append(m_sAbundance);
            sbBuilder.Append(" FROM ");
            sbBuilder.Append(m_sDifference);

            return sbBuilder.ToString();
        }
 
    }
}
