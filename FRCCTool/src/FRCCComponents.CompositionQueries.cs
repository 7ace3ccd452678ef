/*
 * Builds Access-style SQL text (SELECT ... INTO, IIF, bracketed aliases) that turns the rows of
 * the m_sFRCCName table into composition percentages. Each query writes a new table that the next
 * one reads. For levels 1 to 3 the chain is getRSPNVGVegClassQuery, then
 * getCFRCompositionJoinQuery, then getCFRCompositionQuery, then getHFRCompositionJoinQuery, each
 * reading the table named by the previous query's INTO target; getHFRCompositionQuery then reads
 * the table named by m_sRSBpsJoin. Every table and column name comes from shared m_s fields of the
 * partial class, and the level picks the RS, RS2 or RS3 family of names. The methods only return
 * text; nothing here executes it.
 */
using System;
using System.Data.OleDb;

namespace FRCCTool
{
    public partial class FRCCComponents
    {
        /// <summary>
        /// Builds a grouping query over m_sFRCCName with one output row per distinct (RS of the
        /// level, Bps, VegClass). Each row holds the number of source rows in the group as [Count]
        /// and the sum of the source Count column under a level-specific alias, written into the
        /// level's VClassCount table. Example: three source rows sharing RS r, Bps b and class c
        /// with Count 4, 5 and 6 give one row with [Count] 3 and a sum of 15.
        /// </summary>
        public string getRSPNVGVegClassQuery(int iLevel)
        {
            // Levels outside m_iMinLevel..m_iMaxLevel are rejected before any text is built. Every
            // later if chain appends something only for 1, 2 or 3, so a level outside those three
            // leaves its clauses without a name.
            if (iLevel < m_iMinLevel  || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            System.Text.StringBuilder sb = new System.Text.StringBuilder(); 

            sb.Append("SELECT ");

            // Every column is qualified with the table name, and all names are inserted without
            // brackets, so they must be valid bare identifiers for the SQL to parse.
            sb.Append(m_sFRCCName);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            
            sb.Append(", ");
            sb.Append(m_sFRCCName);      
            sb.Append(".");
            sb.Append(m_sBps);

            sb.Append(", ");
            sb.Append(m_sFRCCName);
            sb.Append(".");
            sb.Append(m_sVegClass);


            sb.Append(", ");
            // This counts the rows in each group. The Sum below instead adds up the source table's
            // own Count column, so the two outputs differ whenever a source row's Count is not 1.
            sb.Append("Count(");
            sb.Append(m_sFRCCName);
            sb.Append(".");
            sb.Append(m_sVegClass);
            // The alias is bracketed because Count is also the aggregate function's name.
            sb.Append(") AS [Count]");
        
            
            sb.Append(", ");
            sb.Append("Sum(");
            sb.Append(m_sFRCCName);
            sb.Append(".Count");
            // The alias differs per level so that the level's join query can read
            // RSBpsVClassCount, RS2BpsVClassCount or RS3BpsVClassCount by exactly that name.
            if (iLevel == 1)
                sb.Append(") AS RSBpsVClassCount");
            else if (iLevel == 2)
                sb.Append(") AS RS2BpsVClassCount");
            else if (iLevel == 3)
                sb.Append(") AS RS3BpsVClassCount");
            
            
            // SELECT ... INTO creates its target table, so that table must not already exist when
            // the text runs. getCFRCompositionJoinQuery(iLevel) joins against this table.
            sb.Append(" INTO ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassCount);

            sb.Append(" FROM ");
            sb.Append(m_sFRCCName);
                
            // The GROUP BY lists the same three non-aggregated columns as the SELECT, because
            // every output column that is not an aggregate must appear in the grouping.
            sb.Append(" GROUP BY ");
            sb.Append(m_sFRCCName);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            
            sb.Append(", ");

            sb.Append(m_sFRCCName);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");     

            sb.Append(m_sFRCCName);
            sb.Append(".");
            sb.Append(m_sVegClass);

            return sb.ToString();
        }


        //
        //getCFRCompositionJoinQuery
        //
        public string getCFRCompositionJoinQuery()
        {
            // Level-1 form of the join: pairs each row of m_sRSBpsCount with the
            // m_sRSBpsVClassCount rows that share both RS and Bps. Each output row then carries
            // one class's count next to the total for its (RS, Bps). Unlike the level overload, it
            // reads both counts from columns named Count.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(", ");

            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            sb.Append(m_sRSBpsVClassCount);
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(", ");
            
            sb.Append(m_sRSBpsCount);
            // Both source counts are called Count, so each is renamed here to keep them apart in
            // the output table.
            sb.Append(".Count AS RSBpsCount");
            sb.Append(", ");

            sb.Append(m_sRSBpsVClassCount);
            sb.Append(".Count As RSBpsVClassCount");

            sb.Append(" INTO ");
            sb.Append(m_sRSBpsVClassJoin);
            
            sb.Append(" FROM ");
            sb.Append(m_sRSBpsCount);
            // An inner join drops (RS, Bps) pairs found in only one of the two tables. Both ON
            // conditions are needed because one Bps value can occur under several RS values.
            sb.Append(" INNER JOIN ");
            sb.Append(m_sRSBpsVClassCount);
            sb.Append(" ON (");
            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(" = ");
            sb.Append(m_sRSBpsVClassCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(") AND (");
            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(" = ");
            sb.Append(m_sRSBpsVClassCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(")");

            return sb.ToString();
        }


        //
        //getCFRCompositionJoinQuery
        //
        public string getCFRCompositionJoinQuery(int iLevel)
        {
            // Same join for a chosen level. It reads totals from the level's RSBpsCount,
            // RS2BpsCount or RS3BpsCount column and class counts from the alias
            // getRSPNVGVegClassQuery gave that level's Sum. The result goes into the level's
            // VClassJoin table.
            if (iLevel < m_iMinLevel  || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassCount);
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            // The column name is a literal with its leading dot, so the level's count table must
            // have a column with exactly that name.
            if (iLevel == 1)
                sb.Append(".RSBpsCount AS RSBpsCount");
            else if (iLevel == 2)
                sb.Append(".RS2BpsCount AS RS2BpsCount");
            else if (iLevel == 3)
                sb.Append(".RS3BpsCount AS RS3BpsCount");
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassCount);
            // The same alias is kept so that getCFRCompositionQuery(iLevel) can find the class
            // count under the level's name.
            if (iLevel == 1)
                sb.Append(".RSBpsVClassCount As RSBpsVClassCount");
            else if (iLevel == 2)
                sb.Append(".RS2BpsVClassCount As RS2BpsVClassCount");
            else if (iLevel == 3)
                sb.Append(".RS3BpsVClassCount As RS3BpsVClassCount");

            // Target is the level's VClassJoin table, which getCFRCompositionQuery(iLevel) reads
            // as its only source.
            sb.Append(" INTO ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);

            sb.Append(" FROM ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(" INNER JOIN ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassCount);
            // Each ON condition is wrapped in its own parentheses and joined with AND, so a row
            // survives only when both RS and Bps match.
            sb.Append(" ON (");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(" = ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(") AND (");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(" = ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassCount);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(")");

            return sb.ToString();
        }


        //
        //getCFRCompositionQuery
        //
        public string getCFRCompositionQuery()
        {
            // Turns each joined row into a share of its (RS, Bps) total. For example, 30 class
            // rows out of a total of 120 give (30/120)*100 = 25. In Access SQL "/" is
            // floating-point division, so the ratio 0.25 is not truncated to 0.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            sb.Append(m_sRSBpsVClassJoin);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(", ");

            sb.Append(m_sRSBpsVClassJoin);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            sb.Append(m_sRSBpsVClassJoin);
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(", ");

            sb.Append("(");
            sb.Append(m_sRSBpsVClassJoin);
            sb.Append(".RSBpsVClassCount");
            sb.Append("/");
            sb.Append(m_sRSBpsVClassJoin);
            sb.Append(".RSBpsCount");
            // Percent is bracketed because PERCENT is a reserved word in Access SQL, as in TOP n
            // PERCENT.
            sb.Append(")*100 As [Percent]");

            sb.Append(" INTO ");
            sb.Append(m_sRSBpsVClass);

            // The only source is the join table, so every column is qualified with that one name.
            sb.Append(" FROM ");
            sb.Append(m_sRSBpsVClassJoin);

            return sb.ToString();
        }


        //
        //getCFRCompositionQuery
        //
        public string getCFRCompositionQuery(int iLevel)
        {
            // Level form of the percentage query. Besides the Percent column, it also carries the
            // level's VClassCount column into the output, and getHFRCompositionJoinQuery(iLevel)
            // later selects that column.
            if (iLevel < m_iMinLevel  || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);
            if (iLevel == 1)
                sb.Append(".RSBpsVClassCount");
            else if (iLevel == 2)
                sb.Append(".RS2BpsVClassCount");
            else if (iLevel == 3)
                sb.Append(".RS3BpsVClassCount");
            sb.Append(", ");

            // The ratio divides the class count by the (RS, Bps) total, both read under the
            // level's aliases set by getCFRCompositionJoinQuery(iLevel).
            sb.Append("(");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);
            if (iLevel == 1)
                sb.Append(".RSBpsVClassCount");
            else if (iLevel == 2)
                sb.Append(".RS2BpsVClassCount");
            else if (iLevel == 3)
                sb.Append(".RS3BpsVClassCount");
            sb.Append("/");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);
            if (iLevel == 1)
                sb.Append(".RSBpsCount");
            else if (iLevel == 2)
                sb.Append(".RS2BpsCount");
            else if (iLevel == 3)
                sb.Append(".RS3BpsCount");
            sb.Append(")*100 As [Percent]");

            // Target is the level's VClass table; getHFRCompositionJoinQuery(iLevel) reads
            // VegClass, Percent and the level's class count from it.
            sb.Append(" INTO ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);

            sb.Append(" FROM ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClassJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClassJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClassJoin);

            return sb.ToString();
        }


        //
        //getHFRCompositionJoinQuery
        //
        public string getHFRCompositionJoinQuery()
        {
            // Builds one row per class entry of m_sRSBpsVClass. Each row is combined with its RS
            // total from m_sRSCount, its (RS, Bps) total from m_sRSBpsCount and the m_sRefCon row
            // whose key matches Bps. The query copies that row's m_sA to m_sE and m_sHierarchy
            // columns and renames the class's Percent to CFRPercent.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(", ");

            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            // The RS total and the (RS, Bps) total are both kept, under separate aliases, so that
            // getHFRCompositionQuery can divide one by the other.
            sb.Append(m_sRSCount);
            sb.Append(".Count AS RSCount");
            sb.Append(", ");
            
            sb.Append(m_sRSBpsCount);
            sb.Append(".Count As RSBpsCount");
            sb.Append(", ");

            // VegClass comes from the percentage table because neither count table is grouped by
            // class.
            sb.Append(m_sRSBpsVClass);
            sb.Append(".");
			sb.Append(m_sVegClass);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sA);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sB);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sC);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sD);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sE);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sHierarchy);
            sb.Append(", ");

            sb.Append(m_sRSBpsVClass);
            sb.Append(".Percent AS CFRPercent");

            // Target is m_sRSBpsJoin, the only source read by getHFRCompositionQuery.
            sb.Append(" INTO ");
            sb.Append(m_sRSBpsJoin);

            sb.Append(" FROM ");
            // Access needs each join after the first nested in parentheses. That is why there are
            // two opening brackets here, closed after the first and second ON clauses.
            sb.Append("((");
            sb.Append(m_sRSCount);
            sb.Append(" INNER JOIN ");
            sb.Append(m_sRSBpsCount);
            sb.Append(" ON ");
            sb.Append(m_sRSCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(" = ");            
            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(") INNER JOIN ");
            sb.Append(m_sRefCon);
            sb.Append(" ON ");            
            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(" = ");            
            sb.Append(m_sRefCon);
            // On the m_sRefCon side, the key column is the first entry of mRefconFieldNames, cast
            // to string, rather than m_sBps. That collection must therefore hold a string at index
            // 0.
            sb.Append("." + (string)mRefconFieldNames[0]);
            // All three joins are inner here, so a Bps with no matching m_sRefCon row or no class
            // row drops out of the result.
            sb.Append(") INNER JOIN ");
            sb.Append(m_sRSBpsVClass);
            sb.Append(" ON (");
            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(" = ");
            sb.Append(m_sRSBpsVClass);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(") AND (");
            sb.Append(m_sRSBpsCount);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(" = ");
            sb.Append(m_sRSBpsVClass);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(")");

            return sb.ToString();
        }


        //
        //getHFRCompositionJoinQuery
        //
        public string getHFRCompositionJoinQuery(int iLevel)
        {
            // Level form of the combining join. It differs from the overload above in three ways:
            // m_sRefCon is LEFT-joined, it also selects m_sU, and it selects the level's
            // VClassCount column. Every other table name is switched to the level's family.
            if (iLevel < m_iMinLevel  || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            // The RS total is read from a column named after the level, RSCount, RS2Count or
            // RS3Count, rather than from Count.
            if (iLevel == 1)
                sb.Append(m_sRSCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2Count);
            else if (iLevel == 3)
                sb.Append(m_sRS3Count);
            if (iLevel == 1)
                sb.Append(".RSCount AS RSCount");
            else if (iLevel == 2)
                sb.Append(".RS2Count AS RS2Count");
            else if (iLevel == 3)
                sb.Append(".RS3Count AS RS3Count");
            sb.Append(", ");
            
            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            if (iLevel == 1)
                sb.Append(".RSBpsCount As RSBpsCount");
            else if (iLevel == 2)
                sb.Append(".RS2BpsCount As RS2BpsCount");
            else if (iLevel == 3)
                sb.Append(".RS3BpsCount As RS3BpsCount");
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);
            sb.Append(".");
			sb.Append(m_sVegClass);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);
            sb.Append(".");
            // Here the column name has no leading dot, since the dot was appended just above.
            if (iLevel == 1)
                sb.Append("RSBpsVClassCount");
            else if (iLevel == 2)
                sb.Append("RS2BpsVClassCount");
            else if (iLevel == 3)
                sb.Append("RS3BpsVClassCount");
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sA);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sB);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sC);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sD);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sE);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sU);
            sb.Append(", ");

            sb.Append(m_sRefCon);
            sb.Append(".");
            sb.Append(m_sHierarchy);
            sb.Append(", ");

            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);
            // The class share computed by getCFRCompositionQuery is kept as CFRPercent, so the
            // final table holds it next to the value chosen by getHFRCompositionQuery.
            sb.Append(".Percent AS CFRPercent");

            sb.Append(" INTO ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsJoin);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsJoin);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsJoin);

            // The FROM clause is nested as ((counts JOIN counts) JOIN m_sRefCon) JOIN class table,
            // in the same order as the overload above.
            sb.Append(" FROM ");
            sb.Append("((");
            if (iLevel == 1)
                sb.Append(m_sRSCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2Count);
            else if (iLevel == 3)
                sb.Append(m_sRS3Count);
            sb.Append(" INNER JOIN ");
            
            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(" ON ");
            if (iLevel == 1)
                sb.Append(m_sRSCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2Count);
            else if (iLevel == 3)
                sb.Append(m_sRS3Count);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(" = ");            
            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            // The LEFT JOIN keeps (RS, Bps) rows whose Bps has no m_sRefCon match, with null
            // m_sRefCon columns. The following inner join to the class table still drops rows
            // without a class entry.
            sb.Append(") LEFT JOIN ");
            sb.Append(m_sRefCon);
            sb.Append(" ON ");            
            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(" = ");            
            sb.Append(m_sRefCon);
            sb.Append("." + (string)mRefconFieldNames[0]);
            sb.Append(") INNER JOIN ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);
            sb.Append(" ON (");
            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(" = ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(") AND (");
            if (iLevel == 1)
                sb.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsCount);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            sb.Append(" = ");
            if (iLevel == 1)
                sb.Append(m_sRSBpsVClass);
            else if (iLevel == 2)
                sb.Append(m_sRS2BpsVClass);
            else if (iLevel == 3)
                sb.Append(m_sRS3BpsVClass);
            sb.Append(".");
            if (iLevel == 1)
                sb.Append(m_sRS);
            else if (iLevel == 2)
                sb.Append(m_sRS2);
            else if (iLevel == 3)
                sb.Append(m_sRS3);
            // This closes the parenthesis around the second ON condition. The two nesting brackets
            // opened after FROM were already closed after each earlier ON clause.
            sb.Append(")");

            return sb.ToString();
        }


        //
        //getHFRCompositionQuery
        //
        public string getHFRCompositionQuery()
        {
            // Reads m_sRSBpsJoin and writes m_sHFR. Percent is the (RS, Bps) total over the RS
            // total, so 120 of 480 rows gives 25. HFRPercent is the value of the column whose name
            // equals the row's VegClass.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("SELECT ");

            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sRS);
            sb.Append(", ");

            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sBps);
            sb.Append(", ");

            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(", ");

            // As in getCFRCompositionQuery, "/" gives a fractional ratio before the multiplication
            // by 100.
            sb.Append("(");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".RSBpsCount");
            sb.Append("/");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".RSCount");
            sb.Append(")*100 As [Percent]");
            sb.Append(", ");

			// Each of m_sA to m_sU is used twice: quoted, as a class value to compare, and
			// bracketed, as the column to read. For example, a VegClass equal to m_sC's text fails
			// the m_sA and m_sB tests and returns that row's m_sC column. The values go unescaped
			// into a quoted literal, so they must not contain a single quote.
			sb.Append("IIF(");
            sb.Append(m_sRSBpsJoin); 
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(" = '");
            sb.Append(m_sA); 
            sb.Append("', [");
            sb.Append(m_sA);
            sb.Append("],");
			sb.Append("IIF(");
            sb.Append(m_sRSBpsJoin); 
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(" = '");
            sb.Append(m_sB); 
            sb.Append("', [");
            sb.Append(m_sB);
            sb.Append("],");
			sb.Append("IIF(");
            sb.Append(m_sRSBpsJoin); 
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(" = '");
            sb.Append(m_sC); 
            sb.Append("', [");
            sb.Append(m_sC);
            sb.Append("],");
			sb.Append("IIF(");
            sb.Append(m_sRSBpsJoin); 
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(" = '");
            sb.Append(m_sD); 
            sb.Append("', [");
            sb.Append(m_sD);
            sb.Append("],");
			sb.Append("IIF(");
            sb.Append(m_sRSBpsJoin); 
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(" = '");
            sb.Append(m_sE); 
            sb.Append("', [");
            sb.Append(m_sE);
            sb.Append("],");
			sb.Append("IIF(");
            sb.Append(m_sRSBpsJoin); 
            sb.Append(".");
            sb.Append(m_sVegClass);
            sb.Append(" = '");
            sb.Append(m_sU); 
            sb.Append("', [");
            sb.Append(m_sU);
            // A class matching none of the six values yields 0 instead of null.
            sb.Append("], 0");
            // Six IIF calls are opened above, so six closing parentheses end the nested expression
            // before its alias.
            sb.Append(")))))) AS HFRPercent");
            sb.Append(", ");

            // The six source columns are copied through, so m_sHFR keeps every value next to the
            // one chosen for HFRPercent. m_sRSBpsJoin must have all six columns and CFRPercent for
            // this query to run.
            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sA);
            sb.Append(", ");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sB);
            sb.Append(", ");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sC);
            sb.Append(", ");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sD);
            sb.Append(", ");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sE);
            sb.Append(", ");
            sb.Append(m_sRSBpsJoin);
            sb.Append(".");
            sb.Append(m_sU);
            sb.Append(", ");

            sb.Append(m_sRSBpsJoin);
            sb.Append(".CFRPercent");

            // Like every query here, this creates its target table, so m_sHFR must not already
            // exist when the text runs.
            sb.Append(" INTO ");
            sb.Append(m_sHFR);

            sb.Append(" FROM ");
            sb.Append(m_sRSBpsJoin);

            return sb.ToString();
        }
    }
}
