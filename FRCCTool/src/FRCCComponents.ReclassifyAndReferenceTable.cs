namespace FRCCTool {
    #region using
    using System;
    using System.IO;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Collections.Specialized;
    using System.Windows.Forms;
    using System.Resources;
    using ADODB;
    using ADOX;
    using Microsoft.Win32;
    using ESRI.ArcGIS.Carto;
    using ESRI.ArcGIS.DataSourcesFile;
    using ESRI.ArcGIS.DataSourcesGDB;
    using ESRI.ArcGIS.DataSourcesOleDB;
    using ESRI.ArcGIS.DataSourcesRaster;
    using ESRI.ArcGIS.Display;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.GeoDatabaseUI;
    using ESRI.ArcGIS.Geometry;
    using ESRI.ArcGIS.GeoAnalyst;
    using ESRI.ArcGIS.Framework;
    using ESRI.ArcGIS.ArcMapUI;
    using ESRI.ArcGIS.SystemUI;
    using ESRI.ArcGIS.Utility.CATIDs;
    using ESRI.ArcGIS.Utility.COMSupport;
    #endregion
    public partial class FRCCComponents {
        #region private
        /// <summary>
        /// Builds a value-to-class remap from the source grid's VAT, reclassifies the grid, saves
        /// the result as a permanent grid named sField, copies the label item into the new grid's
        /// VAT, then adds it to the map with a unique-value renderer. Any failure is rethrown as a
        /// plain Exception carrying only the message.
        /// </summary>
        private void reclassifyGRIDByString(string sGRID, string sPath, IRaster pRaster, string sField
        , string sColorRampName, bool bInvert, string sNullValue, StringDictionary pReclassifyStrings) {
            //general function that stores raster grid data in an ArcInfo coverage, attaches the ReclassifyStrings value to the ArcInfo table
            //     reclassifies the raster using the ReclassifyStrings values, adds the new raster grid to Arc and symbolizes using sColorRamp
            //     sField is the field that you want to display in the Arc data frame
            try {
                //setup ArcWorkspaceFactory and features workspace
                IWorkspaceFactory pWorkspaceFactory;
                IFeatureWorkspace pFeatureWorkspace;
                ITable pTable;
                IArcInfoTable pArcInfoTable;
                IGeoDataset pGeodataset = (IGeoDataset)pRaster;

                //create a raster descriptor for the input data: needed to set the raster analysis environment
                IRasterDescriptor pDescriptor = new RasterDescriptorClass();
                IQueryFilter pQueryFilter = new QueryFilterClass();
                pDescriptor.Create(pRaster, pQueryFilter, "Value");
                pGeodataset = (IGeoDataset)pDescriptor;

                //get the workspace
                IWorkspace pWorkspace;
                IWorkspaceFactory pFact = new RasterWorkspaceFactoryClass();
                pWorkspace = pFact.OpenFromFile(m_sGeodatabasePath, 0);

                //open pNewGeoDataset as a raster, new raster = reclassified input grid
                IReclassOp pReclassOp = new RasterReclassOpClass();
                IRasterAnalysisEnvironment pEnv = (IRasterAnalysisEnvironment)pReclassOp;
                IRasterProps pRasterProps = (IRasterProps)pRaster;
                // The cell size is the mean of the X and Y cell sizes, for example (30 + 30) / 2 =
                // 30. The environment is then set with that mean, so 30.7 stays 30.7.
                double dCellSize = (pRasterProps.MeanCellSize().X + pRasterProps.MeanCellSize().Y)/2.0;
                object cellsize = dCellSize;
                m_pUtil.setEnvironment(pReclassOp ,pRasterProps.Extent, dCellSize, null, m_sGeodatabasePath, pRasterProps.SpatialReference);
                // This runs after setEnvironment and replaces the cell size it set with the mean
                // value.
                pEnv.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue,ref cellsize);
                IRemap pRemap;
                INumberRemap pNumRemap = new NumberRemapClass();
                //load the ReclassifyStrings values into the new target grids value and attribute fields
                //open grid workspace
                pWorkspaceFactory = new ArcInfoWorkspaceFactoryClass();
                //open coverage
                pFeatureWorkspace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
                //open value attribute table
                pTable = pFeatureWorkspace.OpenTable(sGRID + ".VAT");
                int iTargetFieldId;
                int iSourceFieldId;
                iTargetFieldId = pTable.FindField(sField);
                if (iTargetFieldId == -1)
                    throw new Exception("Invalid field");
                iSourceFieldId = pTable.FindField("Value");
                if (iSourceFieldId == -1)
                    throw new Exception("Invalid field");
                IRow pRow;
                ICursor pCursor;
                object oFieldValue = null;
                object oSourceValue = null;
                double dNewValue;
                string sOldFieldValue = null;
                string sReclassifyString;
                pCursor = pTable.Search(null, true);
                pRow = pCursor.NextRow();
                int i = 0;
                int iNewValue;
                string newStr = null;
                string targetString =null;
                while (pRow != null) {
                    // The progress bar advances once per 100 rows and wraps to zero at 100, so it
                    // shows activity rather than a true percentage.
                    if (i % 100 == 0)
                        m_pUtil.ProgressBar.Increment(1);
                    if (m_pUtil.ProgressBar.Value == 100)
                        m_pUtil.ProgressBar.Value = 0;
                    i++;
                    oFieldValue = pRow.get_Value(iTargetFieldId);
                    oSourceValue = pRow.get_Value(iSourceFieldId);
                    if (oFieldValue != null) {
                        if (oFieldValue != System.DBNull.Value) {
                            sReclassifyString = oFieldValue.ToString();
                            // The grid's Value column is parsed as a double, so it must be
                            // numeric. Null or DBNull labels are skipped before this line, so
                            // their cells are never remapped.
                            dNewValue = Double.Parse(oSourceValue.ToString());
                            // Rows whose label matches the previous row's label reuse the last
                            // lookup result, so runs of the same label skip the dictionary lookup.
                            // The cache holds only one label, so a label that comes back after a
                            // different one is looked up again.
                            if (sReclassifyString == sOldFieldValue)
                                targetString = newStr;
                            else
                                targetString = pReclassifyStrings[sReclassifyString];
                            // A label missing from pReclassifyStrings leaves -1, and a negative
                            // mapped code is also skipped. Either way that cell value gets no
                            // remap entry and is handled by ReclassByRemap's unmapped-value rule
                            // with the false flag.
                            iNewValue = -1;
                            if(targetString != null)
                                iNewValue = int.Parse(targetString);
                            if (iNewValue >= 0)
                                pNumRemap.MapValue( dNewValue, iNewValue);
                            sOldFieldValue = sReclassifyString;
                            newStr = targetString;  
                        }
                    }
                    pRow = pCursor.NextRow();
                }
                pRemap = (IRemap)pNumRemap;
                IGeoDataset pNewGeoDataset;
                pNewGeoDataset = pReclassOp.ReclassByRemap(pGeodataset, pRemap, false);
                //make new grid a permanent inside the geodatabase
                IRaster pReclassRaster;
                pReclassRaster = (IRaster)pNewGeoDataset;
                m_pUtil.makePermanentGrid(pReclassRaster, m_sGeodatabasePath, sField);
                //create new field (sField) in original attribute table
                //set field props
                IArcInfoItem pArcInfoItem = new ArcInfoItemClass();
                IArcInfoItemEdit pArcInfoItemEdit;
                pArcInfoItemEdit = (IArcInfoItemEdit)pArcInfoItem;
                pArcInfoItemEdit.Name = sField;
                // The new item's type follows the source label field: small integer maps to
                // Number, integer and OID to Integer, single and double to Float, and string to
                // Character. Any other field type leaves the item type at its default.
                if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeSmallInteger)
                    pArcInfoItemEdit.Type = esriArcInfoItemType.esriArcInfoItemTypeNumber;
                else if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeInteger)
                    pArcInfoItemEdit.Type = esriArcInfoItemType.esriArcInfoItemTypeInteger;
                else if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeSingle)
                    pArcInfoItemEdit.Type = esriArcInfoItemType.esriArcInfoItemTypeFloat;
                else if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeDouble)
                    pArcInfoItemEdit.Type = esriArcInfoItemType.esriArcInfoItemTypeFloat;
                else if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeString)
                    pArcInfoItemEdit.Type = esriArcInfoItemType.esriArcInfoItemTypeCharacter;
                else if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeOID)
                    pArcInfoItemEdit.Type = esriArcInfoItemType.esriArcInfoItemTypeInteger;
                // Float items get the decimal places that the values are rounded to below, and
                // every other type gets zero decimals.
                if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeSingle)
                    pArcInfoItemEdit.NumberDecimals = m_iNumDecimalPlaces;
                else if (pTable.Fields.get_Field(iTargetFieldId).Type == esriFieldType.esriFieldTypeDouble)
                    pArcInfoItemEdit.NumberDecimals = m_iNumDecimalPlaces;
                else
                    pArcInfoItemEdit.NumberDecimals = 0;
                pArcInfoItemEdit.Width = pTable.Fields.get_Field(iTargetFieldId).Length;
                // The output width is the storage width plus two, so a width of 8 displays in 10
                // characters.
                pArcInfoItemEdit.OutputWidth = pTable.Fields.get_Field(iTargetFieldId).Length + 2;
                //add the field to the table
                pWorkspaceFactory = new ArcInfoWorkspaceFactoryClass();
                pFeatureWorkspace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
                //open value attribute table
                pTable = pFeatureWorkspace.OpenTable(sField + ".VAT");
                pArcInfoTable = (IArcInfoTable)pTable;
                pArcInfoTable.AddItem(pArcInfoItem, "");
                //update map, and populate the value attribute table (sField) fields by this reclassified attribute field value (sField)
                i = 0;
                ICursor pTargetCursor;
                foreach (string key in pReclassifyStrings.Keys) {
                    if (i % 100 == 0)
                        m_pUtil.ProgressBar.Increment(1);
                    if (m_pUtil.ProgressBar.Value == 100)
                        m_pUtil.ProgressBar.Value = 0;
                    i++;
                    pQueryFilter = new QueryFilterClass();
                    // Each lookup key selects the new-grid row whose Value equals that key's class
                    // code. Several keys that share one code overwrite the same row, so the last
                    // key written wins.
                    pQueryFilter.WhereClause = "Value = " + pReclassifyStrings[key];
                    pTargetCursor = pTable.Update(pQueryFilter, false);
                    // If no cell received this class code the cursor returns null, and the key is
                    // skipped.
                    pRow = pTargetCursor.NextRow();
                    if (pRow == null) continue;
                    //set new value to value stored in string by type
                    try {
                        // A key that fails to parse for the item type leaves the row as it is.
                        if (pArcInfoItemEdit.Type == esriArcInfoItemType.esriArcInfoItemTypeNumber)
                            oFieldValue = int.Parse(key);
                        else if (pArcInfoItemEdit.Type == esriArcInfoItemType.esriArcInfoItemTypeInteger)
                            oFieldValue = int.Parse(key);
                        else if (pArcInfoItemEdit.Type == esriArcInfoItemType.esriArcInfoItemTypeFloat)
                            oFieldValue = System.Math.Round(float.Parse(key), m_iNumDecimalPlaces);
                        else if (pArcInfoItemEdit.Type == esriArcInfoItemType.esriArcInfoItemTypeCharacter)
                            oFieldValue = key;
                    } catch {
                        continue;
                    }
                    pRow.set_Value(pRow.Fields.FindField(sField), oFieldValue);
                    pTargetCursor.UpdateRow(pRow);
                    pRow.Store();
                }
                IRasterLayer pRasterLayer = new RasterLayerClass();
                // The layer path assumes makePermanentGrid wrote the grid as sField directly under
                // m_sGeodatabasePath.
                pRasterLayer.CreateFromFilePath(m_sGeodatabasePath + "\\" + sField);
                IMap pMap = m_pMxDoc.FocusMap;
                pMap.AddLayer((ILayer)pRasterLayer); 
                m_pUtil.setupUVRendererForLayerByField((ILayer)pRasterLayer, sField, sColorRampName, bInvert, sNullValue);
            } catch (Exception exc) {
                throw new Exception(exc.Message);
            }
        }
        /// <summary>
        /// Reads only the column schema of the reference-condition table in refcon.mdb and stores
        /// the column names in mRefconFieldNames. The result is always true, and any problem with
        /// the database or table surfaces as an exception instead.
        /// </summary>
        private bool checkReferenceConditionTable()
        {
            //check names of reference condition
            bool bCheck = true;
            OleDbConnection pOLeConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Path + @"\refcon.mdb");
            pOLeConnection.Open();
            try
            {
                OleDbCommand pOleCommand = pOLeConnection.CreateCommand();
                string sTestString;
                // Any ] in the table name is doubled so it cannot close the bracketed identifier
                // early. A null reference condition becomes an empty name, which the query then
                // rejects.
                sTestString = "SELECT * FROM [" + (this.m_sReferenceCondition ?? "").Replace("]", "]]") + "]";
                pOleCommand.CommandText = sTestString;
                pOleCommand.CommandType = CommandType.Text;
                OleDbDataReader pReader;
                pReader = pOleCommand.ExecuteReader();
                // GetSchemaTable gives one row per result column, so rows are not needed, only the
                // schema.
                DataTable pDataTable = pReader.GetSchemaTable();
                DataRowCollection pDataRowCol = pDataTable.Rows;
                mRefconFieldNames = new ArrayList();
                string sFieldName;
                foreach (DataRow pRow in pDataRowCol)
                {
                    sFieldName = (String)pRow["ColumnName"];
                    mRefconFieldNames.Add(sFieldName);
                }
                pReader.Close();
            }
            // The connection is closed whether the read succeeds or throws.
            finally { pOLeConnection.Close(); }
            return bCheck;
        }
        #endregion private
    }
}
