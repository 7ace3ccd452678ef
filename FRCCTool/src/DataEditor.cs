using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace FRCCTool
{
    /// <summary>
    /// Shows a table of the reference condition database in a grid. The national standard tables
    /// are shown read-only.
    /// </summary>
    public class DataEditor : Form
    {
        private readonly string m_sDatabase;
        private readonly DataGridView m_pGrid = new DataGridView();
        private DataTable m_pTable;

        /// <summary>
        /// sFolder is the folder of the add-in's assembly; the database lies in the folder above it.
        /// </summary>
        public DataEditor(string sFolder)
        {
            m_sDatabase = Path.Combine(sFolder, @"..\Reference Conditions Database\refcon.mdb");
            this.Text = "Reference Condition Table";
            this.Size = new System.Drawing.Size(640, 400);
            m_pGrid.Dock = DockStyle.Fill;
            this.Controls.Add(m_pGrid);
        }

        public void LoadTable(string sTableName, bool bReadOnly)
        {
            this.Text = sTableName;
            m_pTable = new DataTable(sTableName);
            using (OleDbConnection pCon = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_sDatabase))
            {
                pCon.Open();
                OleDbDataReader pReader = new OleDbCommand("SELECT * FROM [" + sTableName + "]", pCon).ExecuteReader();
                for (int i = 0; i < pReader.FieldCount; i++)
                    m_pTable.Columns.Add(pReader.GetName(i));
                object[] pValues = new object[pReader.FieldCount];
                while (pReader.Read())
                {
                    pReader.GetValues(pValues);
                    m_pTable.Rows.Add(pValues);
                }
                pReader.Close();
            }
            m_pGrid.DataSource = m_pTable;
            m_pGrid.ReadOnly = bReadOnly;
        }
    }
}
