using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using Microsoft.Win32;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.SystemUI;
namespace FRCCTool
{
	public partial class FRCCComponents
	{
		private void reclassifyGRIDByString(string sGRID, string sPath, IRaster pRaster, string sField, StringDictionary pReclassifyStrings)        
		{
			try
			{        
				IWorkspaceFactory pWSFact;       
				IFeatureWorkspace pFeatWksInput; 
				ITable pInTable;
				IArcInfoTable iat;
				IGeoDataset pGDInput = (IGeoDataset)pRaster;
            
				//check for attribute table of the GRID. Could be called VAT or AAT
				IRasterDescriptor pRasterDescrp = new RasterDescriptorClass();
				// Extract the Table View of the Attribute Table and create an IGeoDataset of it
				//
				IQueryFilter  pQF = new QueryFilterClass();
				//Create an instance of RasterDescriptor and use it to resolve 
				//within the raster if there is an attribute within it like a VAT 
				//which will have the "Value" and "Count" field
				//
				pRasterDescrp.Create(pRaster, pQF, "Value");
				// From here on the reclassification reads through the descriptor built on the
				// "Value" field. It no longer reads the raw raster, so the remap keys below must
				// be Value numbers.
				pGDInput = (IGeoDataset)pRasterDescrp;
            
				//Open the raster workspace
				IWorkspace pRWS;
				IWorkspaceFactory pRasWSFact = new RasterWorkspaceFactoryClass();
				pRWS = pRasWSFact.OpenFromFile(m_sGeodatabasePath, 0);
            
				//make the object that will do the reclassification
				IReclassOp pReOp = new RasterReclassOpClass();
				IRasterAnalysisEnvironment pEnv = (IRasterAnalysisEnvironment)pReOp;
				IRasterProps pRasterProps = (IRasterProps)pRaster;
				object objCellSize = null;
				
				// Cell size of output raster
				double cellSize = (pRasterProps.MeanCellSize().X + pRasterProps.MeanCellSize().Y)/2;
				// The environment cell size is the mean itself, so a mean of 30.0 and 29.6 gives
				// 29.8 and a grid with cells under 1 unit keeps them.
				objCellSize = cellSize;

				m_pUtil.setEnvironment(pReOp, pRasterProps.Extent, cellSize, null, m_sGeodatabasePath, pRasterProps.SpatialReference);

				// This runs after setEnvironment, so the cell size set here overrides whatever cell
				// size setEnvironment applied.
				pEnv.SetCellSize((esriRasterEnvSettingEnum.esriRasterEnvValue),ref objCellSize);            
				IRemap pRemap;
				INumberRemap pNumRemap = (INumberRemap)new NumberRemapClass();
			            
				//open the vat for the grid to get the values
				pWSFact = new ArcInfoWorkspaceFactoryClass();
				pFeatWksInput = (IFeatureWorkspace)pWSFact.OpenFromFile(sPath, 0);
				// The source grid's VAT must have both sField and "Value". Either missing throws
				// before any output is made.
				pInTable = pFeatWksInput.OpenTable(sGRID + ".VAT");
				int iNewFieldIndex = pInTable.FindField(sField);
				if (iNewFieldIndex == -1)
					throw new Exception("Invalid field");                
				int iIIDIndex = pInTable.FindField("Value");
				if (iIIDIndex == -1)
					throw new Exception("Invalid field");                


				//This bit takes care of the reclassify - loop through to get the values in the grid
				IRow pInRow, pOutRow;
				ICursor pInCursor;
				object oValue = null;
				object oValField = null;
				double dIValue;
				string sValue = null;
				string sPrevValue = null;
				string sMatch = null;
				string sPrevMatch = null;
				// This is a recycling cursor, so pInRow is reused on each NextRow. Only values
				// copied out of it (sValue, dIValue) may be kept across iterations.
				pInCursor = pInTable.Search(null, true);
				pInRow = pInCursor.NextRow();
				int i2 = 0;
				while (pInRow != null)
				{

					// The bar steps once every 100 rows and wraps to 0 at 100. It shows activity,
					// not the fraction done.
					if (i2%100 == 0)
						m_pUtil.ProgressBar.Increment(1);
					if (m_pUtil.ProgressBar.Value == 100)
						m_pUtil.ProgressBar.Value = 0;
					i2++;

					oValue = pInRow.get_Value(iNewFieldIndex);
					oValField = pInRow.get_Value(iIIDIndex);
					// Rows whose attribute is null or DBNull get no remap entry. ReclassByRemap is
					// called with false, so their cells are not kept in the output.
					if (oValue != null && oValue != System.DBNull.Value)
					{
						sValue = oValue.ToString();
						dIValue = double.Parse(oValField.ToString());
					
						// When consecutive rows share the same string, the last lookup is reused
						// instead of querying the dictionary again.
						if (sValue == sPrevValue)
							sMatch = sPrevMatch;
						else
							sMatch = pReclassifyStrings[sValue];
						int iMatch = -1;
						if (sMatch != null)
							iMatch = int.Parse(sMatch);
						// Negative class numbers are treated the same as no match, and those cells
						// are dropped.
						if (iMatch >= 0)
							pNumRemap.MapValue(dIValue, iMatch);
						sPrevValue = sValue;
						sPrevMatch = sMatch;
					}
					pInRow = pInCursor.NextRow();
					Application.DoEvents();
					// CheckForCancel runs once per row, after DoEvents has let the UI process a
					// cancel click.
					CheckForCancel();
				}
				pRemap = (IRemap)pNumRemap;
			
				IGeoDataset pOutGeoDs = (IGeoDataset)pReOp.ReclassByRemap(pGDInput, pRemap, false);
				IRaster pOutRaster = (IRaster)pOutGeoDs;

				// The output grid is named after sField. Later steps reopen it as sField + ".VAT"
				// and as m_sGeodatabasePath\sField, so these names must stay in step.
				m_pUtil.makePermanentGrid(pOutRaster, m_sGeodatabasePath, sField);

				// add the attributes to the new grid Info (VAT) table
				//0 = esriFieldTypeSmallInteger,The field type is smallinteger.
				//1 = esriFieldTypeInteger,The field type is integer.
				//2 = esriFieldTypeSingle,The field type is float.
				//3 = esriFieldTypeDouble,The field type is double.
				//4 = esriFieldTypeString,The field type is string.
				//6 = esriFieldTypeOID,The field type is an object id.
				
				IArcInfoItem pField = new ArcInfoItemClass();
				IArcInfoItemEdit pFieldEdit = (IArcInfoItemEdit)pField;
				pFieldEdit.Name = sField;
				// The new VAT item copies the source field's type. A field type not listed here
				// leaves the item type at its default.
				if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeString)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeInteger)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSingle)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeDouble)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSmallInteger)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeOID)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
				// For float and double fields, the decimal count is the number of decimal places
				// the values are rounded to below. For all other types the decimal count is 0.
				if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSingle)
					pFieldEdit.NumberDecimals = m_iNumDecimalPlaces;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeDouble)
					pFieldEdit.NumberDecimals = m_iNumDecimalPlaces;
				else 
					pFieldEdit.NumberDecimals = 0; 
				pFieldEdit.Width = pInTable.Fields.get_Field(iNewFieldIndex).Length; 
				// The output width is the field length plus 2, leaving room beyond the stored
				// width for display.
				pFieldEdit.OutputWidth = pInTable.Fields.get_Field(iNewFieldIndex).Length + 2;
            
				//open the grids attribute table
				pWSFact = new ArcInfoWorkspaceFactoryClass();
				pFeatWksInput = (IFeatureWorkspace)pWSFact.OpenFromFile(sPath, 0);
				pInTable = pFeatWksInput.OpenTable(sField + ".VAT");
            
				//add the field using the interface for adding an item to a table in the workspace
				iat = (IArcInfoTable)pInTable;
				// The item name equals sField, which is also the grid's name, so FindField(sField)
				// below finds this new item.
				iat.AddItem(pField, "");
            

				//update the new attribute table with the original and the new value
				i2 = 0;
				ICursor pUCursor;
				// Runs once per dictionary entry, not once per VAT row. If several strings map to
				// the same class, each overwrites the previous one, and only the last key
				// enumerated stays on that row.
				foreach (string sKey in pReclassifyStrings.Keys)
				{
					if (i2%100 == 0)
						m_pUtil.ProgressBar.Increment(1);
					if (m_pUtil.ProgressBar.Value == 100)
						m_pUtil.ProgressBar.Value = 0;
					i2++;

					pQF = new QueryFilterClass();
					// The class value must parse as an integer here. A negative or unmatched class
					// returns no row, so pOutRow is null and the key is skipped.
					pQF.WhereClause = "Value = " + int.Parse(pReclassifyStrings[sKey]);
					pUCursor = pInTable.Update(pQF, false);
					pOutRow = pUCursor.NextRow();
					if (pOutRow == null) continue;

					// If the key does not parse for a numeric item type, the row is left as it is.
					try
					{
						if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeNumber)
							oValue = int.Parse(sKey);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeInteger)
							oValue = int.Parse(sKey);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeFloat)
							oValue = System.Math.Round(float.Parse(sKey),m_iNumDecimalPlaces);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeCharacter)
							oValue = sKey;
					}
					catch
					{
						continue;
					}
					pOutRow.set_Value(pOutRow.Fields.FindField(sField), oValue);
					pUCursor.UpdateRow(pOutRow);
					// Both UpdateRow and Store are called on the same row, so the edit is
					// committed through the cursor and the row alike.
					pOutRow.Store();
					Application.DoEvents();
					CheckForCancel();
				}
				//load it into arcmap
				IRasterLayer pRasterLayer = new RasterLayerClass();
				pRasterLayer.CreateFromFilePath(m_sGeodatabasePath + @"\" + sField);
				// The focus map takes the layer whether the map or the layout is the active view.
				IMap pFocusMap= m_pMxDoc.FocusMap;
				pFocusMap.AddLayer(pRasterLayer as ILayer);
				
				// The layer is rendered with unique values on the copied text item, so the legend
				// shows the original strings rather than the class numbers.
				m_pUtil.setupUVRendererForLayerByField((ILayer)pRasterLayer, sField);
				Application.DoEvents();
				CheckForCancel();
			}
			catch(Exception ex)
			{
				// The error is rethrown with its message only. The original exception type and
				// stack trace are lost.
				throw new Exception(ex.Message);                
			}
		}
		/// <summary>
		/// Same as the overload above, except that sColorRampName is passed to the renderer. This
		/// version also skips DoEvents and cancel checks, so the UI stays unresponsive until it
		/// finishes.
		/// </summary>
		private void reclassifyGRIDByString(string sGRID, string sPath, IRaster pRaster, string sField,
			string sColorRampName, StringDictionary pReclassifyStrings)        
		{
			try
			{        
				IWorkspaceFactory pWSFact;       
				IFeatureWorkspace pFeatWksInput; 
				ITable pInTable;
				IArcInfoTable iat;
				IGeoDataset pGDInput = (IGeoDataset)pRaster;
            
				//check for attribute table of the GRID. Could be called VAT or AAT
				IRasterDescriptor pRasterDescrp = new RasterDescriptorClass();
				// Extract the Table View of the Attribute Table and create an IGeoDataset of it
				//
				IQueryFilter  pQF = new QueryFilterClass();
				//Create an instance of RasterDescriptor and use it to resolve 
				//within the raster if there is an attribute within it like a VAT 
				//which will have the "Value" and "Count" field
				//
				pRasterDescrp.Create(pRaster, pQF, "Value");
				pGDInput = (IGeoDataset)pRasterDescrp;
            
				//Open the raster workspace
				IWorkspace pRWS;
				IWorkspaceFactory pRasWSFact = new RasterWorkspaceFactoryClass();
				pRWS = pRasWSFact.OpenFromFile(m_sGeodatabasePath, 0);
            
				//make the object that will do the reclassification
				IReclassOp pReOp = new RasterReclassOpClass();
				IRasterAnalysisEnvironment pEnv = (IRasterAnalysisEnvironment)pReOp;
				IRasterProps pRasterProps = (IRasterProps)pRaster;
				object objCellSize = null;
				
				// Cell size of output raster
				double cellSize = (pRasterProps.MeanCellSize().X + pRasterProps.MeanCellSize().Y)/2;
				objCellSize = cellSize;

				m_pUtil.setEnvironment(pReOp, pRasterProps.Extent, cellSize, null, m_sGeodatabasePath, pRasterProps.SpatialReference);

				pEnv.SetCellSize((esriRasterEnvSettingEnum.esriRasterEnvValue),ref objCellSize);            
				IRemap pRemap;
				INumberRemap pNumRemap = (INumberRemap)new NumberRemapClass();
			            
				//open the vat for the grid to get the values
				pWSFact = new ArcInfoWorkspaceFactoryClass();
				pFeatWksInput = (IFeatureWorkspace)pWSFact.OpenFromFile(sPath, 0);
				pInTable = pFeatWksInput.OpenTable(sGRID + ".VAT");
				int iNewFieldIndex = pInTable.FindField(sField);
				if (iNewFieldIndex == -1)
					throw new Exception("Invalid field");                
				int iIIDIndex = pInTable.FindField("Value");
				if (iIIDIndex == -1)
					throw new Exception("Invalid field");                


				//This bit takes care of the reclassify - loop through to get the values in the grid
				IRow pInRow, pOutRow;
				ICursor pInCursor;
				object oValue = null;
				object oValField = null;
				double dIValue;
				string sValue = null;
				string sPrevValue = null;
				string sMatch = null;
				string sPrevMatch = null;
				pInCursor = pInTable.Search(null, true);
				pInRow = pInCursor.NextRow();
				int i2 = 0;
				while (pInRow != null)
				{

					if (i2%100 == 0)
						m_pUtil.ProgressBar.Increment(1);
					if (m_pUtil.ProgressBar.Value == 100)
						m_pUtil.ProgressBar.Value = 0;
					i2++;

					oValue = pInRow.get_Value(iNewFieldIndex);
					oValField = pInRow.get_Value(iIIDIndex);
					if (oValue != null && oValue != System.DBNull.Value)
					{
						sValue = oValue.ToString();
						dIValue = double.Parse(oValField.ToString());
					
						if (sValue == sPrevValue)
							sMatch = sPrevMatch;
						else
							sMatch = pReclassifyStrings[sValue];
						int iMatch = -1;
						if (sMatch != null)
							iMatch = int.Parse(sMatch);
						if (iMatch >= 0)
							pNumRemap.MapValue(dIValue, iMatch);
						sPrevValue = sValue;
						sPrevMatch = sMatch;
					}
					// The loop has no DoEvents or CheckForCancel, so it cannot be cancelled while
					// it runs.
					pInRow = pInCursor.NextRow();
				}
				pRemap = (IRemap)pNumRemap;
			
				IGeoDataset pOutGeoDs = (IGeoDataset)pReOp.ReclassByRemap(pGDInput, pRemap, false);
				IRaster pOutRaster = (IRaster)pOutGeoDs;

				m_pUtil.makePermanentGrid(pOutRaster, m_sGeodatabasePath, sField);

				// add the attributes to the new grid Info (VAT) table
				//0 = esriFieldTypeSmallInteger,The field type is smallinteger.
				//1 = esriFieldTypeInteger,The field type is integer.
				//2 = esriFieldTypeSingle,The field type is float.
				//3 = esriFieldTypeDouble,The field type is double.
				//4 = esriFieldTypeString,The field type is string.
				//6 = esriFieldTypeOID,The field type is an object id.
				
				IArcInfoItem pField = new ArcInfoItemClass();
				IArcInfoItemEdit pFieldEdit = (IArcInfoItemEdit)pField;
				pFieldEdit.Name = sField;
				if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeString)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeInteger)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSingle)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeDouble)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSmallInteger)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeOID)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
				if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSingle)
					pFieldEdit.NumberDecimals = m_iNumDecimalPlaces;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeDouble)
					pFieldEdit.NumberDecimals = m_iNumDecimalPlaces;
				else 
					pFieldEdit.NumberDecimals = 0; 
				pFieldEdit.Width = pInTable.Fields.get_Field(iNewFieldIndex).Length; 
				pFieldEdit.OutputWidth = pInTable.Fields.get_Field(iNewFieldIndex).Length + 2;
            
				//open the grids attribute table
				pWSFact = new ArcInfoWorkspaceFactoryClass();
				pFeatWksInput = (IFeatureWorkspace)pWSFact.OpenFromFile(sPath, 0);
				pInTable = pFeatWksInput.OpenTable(sField + ".VAT");
            
				//add the field using the interface for adding an item to a table in the workspace
				iat = (IArcInfoTable)pInTable;
				iat.AddItem(pField, "");
            

				//update the new attribute table with the original and the new value
				i2 = 0;
				foreach (string sKey in pReclassifyStrings.Keys)
				{
					if (i2%100 == 0)
						m_pUtil.ProgressBar.Increment(1);
					if (m_pUtil.ProgressBar.Value == 100)
						m_pUtil.ProgressBar.Value = 0;
					i2++;

					pQF = new QueryFilterClass();
					pQF.WhereClause = "Value = " + int.Parse(pReclassifyStrings[sKey]);
					// A Value with no VAT row gives a null pOutRow, and the key is skipped.
					ICursor pUCursor = pInTable.Update(pQF, false);
					pOutRow = pUCursor.NextRow();
					if (pOutRow == null) continue;

					try
					{
						if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeNumber)
							oValue = int.Parse(sKey);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeInteger)
							oValue = int.Parse(sKey);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeFloat)
							oValue = System.Math.Round(float.Parse(sKey),m_iNumDecimalPlaces);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeCharacter)
							oValue = sKey;
					}
					catch
					{
						continue;
					}
					pOutRow.set_Value(pOutRow.Fields.FindField(sField), oValue);
					pUCursor.UpdateRow(pOutRow);
					pOutRow.Store();
				}
				//load it into arcmap
				IRasterLayer pRasterLayer = new RasterLayerClass();
				pRasterLayer.CreateFromFilePath(m_sGeodatabasePath + @"\" + sField);
				IMap pFocusMap= m_pMxDoc.FocusMap;
				pFocusMap.AddLayer(pRasterLayer as ILayer);
				
				// Only the renderer call differs from the first overload: the named color ramp is
				// applied.
				m_pUtil.setupUVRendererForLayerByField((ILayer)pRasterLayer, sField, sColorRampName);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);                
			}
		}
		/// <summary>
		/// Same as the color-ramp overload, plus bInvert, which is passed through to the renderer.
		/// It also has no cancel checks.
		/// </summary>
		private void reclassifyGRIDByString(string sGRID, string sPath, IRaster pRaster, string sField,
			string sColorRampName, bool bInvert, StringDictionary pReclassifyStrings)        
		{
			try
			{        
				IWorkspaceFactory pWSFact;       
				IFeatureWorkspace pFeatWksInput; 
				ITable pInTable;
				IArcInfoTable iat;
				IGeoDataset pGDInput = (IGeoDataset)pRaster;
            
				//check for attribute table of the GRID. Could be called VAT or AAT
				IRasterDescriptor pRasterDescrp = new RasterDescriptorClass();
				// Extract the Table View of the Attribute Table and create an IGeoDataset of it
				//
				IQueryFilter  pQF = new QueryFilterClass();
				//Create an instance of RasterDescriptor and use it to resolve 
				//within the raster if there is an attribute within it like a VAT 
				//which will have the "Value" and "Count" field
				//
				pRasterDescrp.Create(pRaster, pQF, "Value");
				pGDInput = (IGeoDataset)pRasterDescrp;
            
				//Open the raster workspace
				IWorkspace pRWS;
				IWorkspaceFactory pRasWSFact = new RasterWorkspaceFactoryClass();
				pRWS = pRasWSFact.OpenFromFile(m_sGeodatabasePath, 0);
            
				//make the object that will do the reclassification
				IReclassOp pReOp = new RasterReclassOpClass();
				IRasterAnalysisEnvironment pEnv = (IRasterAnalysisEnvironment)pReOp;
				IRasterProps pRasterProps = (IRasterProps)pRaster;
				object objCellSize = null;
				
				// Cell size of output raster
				double cellSize = (pRasterProps.MeanCellSize().X + pRasterProps.MeanCellSize().Y)/2;
				objCellSize = cellSize;

				m_pUtil.setEnvironment(pReOp, pRasterProps.Extent, cellSize, null, m_sGeodatabasePath, pRasterProps.SpatialReference);

				pEnv.SetCellSize((esriRasterEnvSettingEnum.esriRasterEnvValue),ref objCellSize);            
				IRemap pRemap;
				INumberRemap pNumRemap = (INumberRemap)new NumberRemapClass();
			            
				//open the vat for the grid to get the values
				pWSFact = new ArcInfoWorkspaceFactoryClass();
				pFeatWksInput = (IFeatureWorkspace)pWSFact.OpenFromFile(sPath, 0);
				pInTable = pFeatWksInput.OpenTable(sGRID + ".VAT");
				int iNewFieldIndex = pInTable.FindField(sField);
				if (iNewFieldIndex == -1)
					throw new Exception("Invalid field");                
				int iIIDIndex = pInTable.FindField("Value");
				if (iIIDIndex == -1)
					throw new Exception("Invalid field");                


				//This bit takes care of the reclassify - loop through to get the values in the grid
				IRow pInRow, pOutRow;
				ICursor pInCursor;
				object oValue = null;
				object oValField = null;
				double dIValue;
				string sValue = null;
				string sPrevValue = null;
				string sMatch = null;
				string sPrevMatch = null;
				pInCursor = pInTable.Search(null, true);
				pInRow = pInCursor.NextRow();
				int i2 = 0;
				while (pInRow != null)
				{

					if (i2%100 == 0)
						m_pUtil.ProgressBar.Increment(1);
					if (m_pUtil.ProgressBar.Value == 100)
						m_pUtil.ProgressBar.Value = 0;
					i2++;

					oValue = pInRow.get_Value(iNewFieldIndex);
					oValField = pInRow.get_Value(iIIDIndex);
					if (oValue != null && oValue != System.DBNull.Value)
					{
						sValue = oValue.ToString();
						dIValue = double.Parse(oValField.ToString());
					
						if (sValue == sPrevValue)
							sMatch = sPrevMatch;
						else
							sMatch = pReclassifyStrings[sValue];
						int iMatch = -1;
						if (sMatch != null)
							iMatch = int.Parse(sMatch);
						if (iMatch >= 0)
							pNumRemap.MapValue(dIValue, iMatch);
						sPrevValue = sValue;
						sPrevMatch = sMatch;
					}
					pInRow = pInCursor.NextRow();
				}
				pRemap = (IRemap)pNumRemap;
			
				IGeoDataset pOutGeoDs = (IGeoDataset)pReOp.ReclassByRemap(pGDInput, pRemap, false);
				IRaster pOutRaster = (IRaster)pOutGeoDs;

				m_pUtil.makePermanentGrid(pOutRaster, m_sGeodatabasePath, sField);

				// add the attributes to the new grid Info (VAT) table
				//0 = esriFieldTypeSmallInteger,The field type is smallinteger.
				//1 = esriFieldTypeInteger,The field type is integer.
				//2 = esriFieldTypeSingle,The field type is float.
				//3 = esriFieldTypeDouble,The field type is double.
				//4 = esriFieldTypeString,The field type is string.
				//6 = esriFieldTypeOID,The field type is an object id.
				
				IArcInfoItem pField = new ArcInfoItemClass();
				IArcInfoItemEdit pFieldEdit = (IArcInfoItemEdit)pField;
				pFieldEdit.Name = sField;
				if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeString)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeInteger)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSingle)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeDouble)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSmallInteger)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeOID)
					pFieldEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
				if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeSingle)
					pFieldEdit.NumberDecimals = m_iNumDecimalPlaces;
				else if (pInTable.Fields.get_Field(iNewFieldIndex).Type == esriFieldType.esriFieldTypeDouble)
					pFieldEdit.NumberDecimals = m_iNumDecimalPlaces;
				else 
					pFieldEdit.NumberDecimals = 0; 
				pFieldEdit.Width = pInTable.Fields.get_Field(iNewFieldIndex).Length; 
				pFieldEdit.OutputWidth = pInTable.Fields.get_Field(iNewFieldIndex).Length + 2;
            
				//open the grids attribute table
				pWSFact = new ArcInfoWorkspaceFactoryClass();
				pFeatWksInput = (IFeatureWorkspace)pWSFact.OpenFromFile(sPath, 0);
				pInTable = pFeatWksInput.OpenTable(sField + ".VAT");
            
				//add the field using the interface for adding an item to a table in the workspace
				iat = (IArcInfoTable)pInTable;
				iat.AddItem(pField, "");
            

				//update the new attribute table with the original and the new value
				i2 = 0;
				foreach (string sKey in pReclassifyStrings.Keys)
				{
					if (i2%100 == 0)
						m_pUtil.ProgressBar.Increment(1);
					if (m_pUtil.ProgressBar.Value == 100)
						m_pUtil.ProgressBar.Value = 0;
					i2++;

					pQF = new QueryFilterClass();
					pQF.WhereClause = "Value = " + int.Parse(pReclassifyStrings[sKey]);
					// The class value taken from the dictionary must be an integer that exists as
					// a Value in the new VAT. Otherwise no row is returned and the key is skipped.
					ICursor pUCursor = pInTable.Update(pQF, false);
					pOutRow = pUCursor.NextRow();
					if (pOutRow == null) continue;

					try
					{
						if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeNumber)
							oValue = int.Parse(sKey);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeInteger)
							oValue = int.Parse(sKey);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeFloat)
							oValue = System.Math.Round(float.Parse(sKey),m_iNumDecimalPlaces);
						else if (pFieldEdit.Type == esriArcInfoItemType.esriItemTypeCharacter)
							oValue = sKey;
					}
					catch
					{
						continue;
					}
					pOutRow.set_Value(pOutRow.Fields.FindField(sField), oValue);
					pUCursor.UpdateRow(pOutRow);
					pOutRow.Store();
				}
				//load it into arcmap
				IRasterLayer pRasterLayer = new RasterLayerClass();
				pRasterLayer.CreateFromFilePath(m_sGeodatabasePath + @"\" + sField);
				IMap pFocusMap= m_pMxDoc.FocusMap;
				pFocusMap.AddLayer(pRasterLayer as ILayer);
				
				// bInvert only affects how setupUVRendererForLayerByField applies the ramp. The
				// grid and VAT contents are the same as in the other overloads.
				m_pUtil.setupUVRendererForLayerByField((ILayer)pRasterLayer, sField, sColorRampName, bInvert);
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);                
			}
		}
	}
}
