/*
 * Converts polygon shapefiles to ArcGIS GRID rasters and manages the results: it deletes grids and
 * coverages from disk, adds or removes layers in the ArcMap focus map, and copies polygon
 * attributes into a grid's .VAT table. The map document in m_pMxDoc is set through MxDoc and read
 * by DeleteFromTOC, AddRasterLayer and AddPolyLayer; both ConvRasterDataset overloads pass it to
 * ArcGISUtil. Each ConvRasterDataset overload opens the shapefile workspace, runs a raster
 * conversion into a GRID in the output workspace, then hands the shapefile's .dbf table to
 * ArcGISUtil.addFieldsToGRID2. Most public methods rewrap any failure as a plain Exception whose
 * message starts with a fixed prefix.
 */
using System;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.IO;
using ADODB;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.ArcMapUI;



namespace FRCCTool
{
	public class ArcGISPolygon2RasterConverter
	{
        /// <summary>
        /// Not created here, so it has to be assigned through MxDoc before any method that reads
        /// FocusMap; otherwise those methods fail with a wrapped exception.
        /// </summary>
        ESRI.ArcGIS.ArcMapUI.IMxDocument m_pMxDoc;
                        
		//===========================================================
		public ArcGISPolygon2RasterConverter()
		{
		}

        public ESRI.ArcGIS.ArcMapUI.IMxDocument MxDoc
        {
            get { return m_pMxDoc; }
            set { m_pMxDoc = value; }
        }
		/// <summary>
		/// Returns null without converting when sinPath is not a shapefile workspace or soutPath is
		/// a single character. Otherwise it returns the GRID named soutName created in soutPath,
		/// whose cell size comes from sCell. soutPath is expected to end in a separator.
		/// </summary>
		public IRasterDataset ConvRasterDataset(string sinPath, string sinName,
			string soutPath, string soutName, object sCell)
		{
			try
			{
				//Open Shapefile and Define Input and Output Workspace
                IWorkspaceFactory shpWorkspaceFactory = new ESRI.ArcGIS.DataSourcesFile.ShapefileWorkspaceFactoryClass();
				IWorkspaceFactory rasterWorkspaceFactory = new ESRI.ArcGIS.DataSourcesRaster.RasterWorkspaceFactoryClass();
				
				IFeatureWorkspace inFWorkspace;
				if (shpWorkspaceFactory.IsWorkspace(sinPath))
				{
					inFWorkspace = (IFeatureWorkspace)shpWorkspaceFactory.OpenFromFile(sinPath, 0);
				}
				else
				{
					return null;
				}

				IGeoDataset pInGeo;
				IFeatureClass pInFeatClass = inFWorkspace.OpenFeatureClass(sinName);
				pInGeo = (IGeoDataset)pInFeatClass;
	
				IRasterWorkspace outWorkspace;

				//delete trailing backslash from outpath - for checking purposes if directory is empty
				string sNoBSpath = soutPath;
				// Dropping the last character makes a one-character path such as a lone backslash
				// count as empty, so the method returns null. An empty soutPath makes Substring
				// throw ArgumentOutOfRangeException, which the ArgumentException handler rewraps.
				sNoBSpath = sNoBSpath.Substring(0, sNoBSpath.Length - 1);

                if (sNoBSpath != "") outWorkspace = (IRasterWorkspace)rasterWorkspaceFactory.OpenFromFile(soutPath, 0);
				else return null;

				//Define Output Raster Dataset - grid of name
				IRasterDataset pRasterDS = new RasterDatasetClass();

				//Convert Feature Class to Grid
				IRasterAnalysisEnvironment pRasEnv;
                IConversionOp pConversionOp = (IConversionOp)new ESRI.ArcGIS.GeoAnalyst.RasterConversionOpClass();
				pRasEnv = (IRasterAnalysisEnvironment)pConversionOp;
				// Only the cell size is set on the environment in this overload; extent and
				// spatial reference are not set here.
				pRasEnv.SetCellSize(ESRI.ArcGIS.GeoAnalyst.esriRasterEnvSettingEnum.esriRasterEnvValue, ref sCell);
				
				//Converting Polygon to Raster
				pRasterDS = pConversionOp.ToRasterDataset(pInGeo, "GRID" , (IWorkspace)outWorkspace, soutName);
							
				//Add assocaited information into output raster
				ITable pInITable = inFWorkspace.OpenTable(sinName + ".dbf");
                ArcGISUtil u = new ArcGISUtil(m_pMxDoc);
                // The attributes are read from sinName + ".dbf" in the same shapefile workspace
                // and passed with the field names Id and Value.
                u.addFieldsToGRID2(soutName, soutPath, pInITable, "Id", "Value");

				return pRasterDS;
			}
			catch(ArgumentException e)
			{
				// Each handler keeps only the inner message and not the exception itself, so the
				// original type and stack trace do not reach the caller.
				throw(new Exception("Error converting polygon to raster. " + e.Message));
			}
			catch(COMException e1)
			{
				throw (new Exception("Error converting polygon to raster. " + e1.Message));
			}
            catch (Exception e6)
            {
                throw (new Exception("Error converting polygon to raster. " + e6.Message));
            }
        }
        /// <summary>
        /// Same flow as the overload above, but pRaster supplies the extent and spatial reference
        /// for the conversion environment, and pLookup is forwarded to addFieldsToGRID2. pRaster
        /// must implement IRasterProps and sCell must box a double; otherwise the casts throw
        /// InvalidCastException, which reaches the caller as the wrapped Exception.
        /// </summary>
        public IRasterDataset ConvRasterDataset(string sinPath, string sinName,
			string soutPath, string soutName, object sCell, StringDictionary pLookup, IRaster pRaster)
		{
			try
			{
                ArcGISUtil u = new ArcGISUtil(m_pMxDoc);
                //Open Shapefile and Define Input and Output Workspace
                IWorkspaceFactory shpWorkspaceFactory = new ESRI.ArcGIS.DataSourcesFile.ShapefileWorkspaceFactoryClass();
				IWorkspaceFactory rasterWorkspaceFactory = new ESRI.ArcGIS.DataSourcesRaster.RasterWorkspaceFactoryClass();
				
				IFeatureWorkspace inFWorkspace;
				if (shpWorkspaceFactory.IsWorkspace(sinPath))
				{
					inFWorkspace = (IFeatureWorkspace)shpWorkspaceFactory.OpenFromFile(sinPath, 0);
				}
				else
				{
					return null;
				}

				IGeoDataset pInGeo;
				IFeatureClass pInFeatClass = inFWorkspace.OpenFeatureClass(sinName);
				pInGeo = (IGeoDataset)pInFeatClass;
	
				IRasterWorkspace outWorkspace;

				//delete trailing backslash from outpath - for checking purposes if directory is empty
				string sNoBSpath = soutPath;
				sNoBSpath = sNoBSpath.Substring(0,sNoBSpath.Length -1);

                if (sNoBSpath != "") outWorkspace = (IRasterWorkspace)rasterWorkspaceFactory.OpenFromFile(soutPath,0);
				else return null;

                //Define Output Raster Dataset - grid of name
				IRasterDataset pRasterDS = new RasterDatasetClass();

                //Convert Feature Class to Grid
				IRasterAnalysisEnvironment pRasEnv;
                ESRI.ArcGIS.DataSourcesRaster.IRasterProps pProp = (ESRI.ArcGIS.DataSourcesRaster.IRasterProps)pRaster;
                IConversionOp pConversionOp = (IConversionOp)new ESRI.ArcGIS.GeoAnalyst.RasterConversionOpClass();

                pRasEnv = (IRasterAnalysisEnvironment)pConversionOp;
                double dCell = (double)sCell;
                // setEnvironment gets the template raster's extent and spatial reference plus
                // soutPath; the cell size is then set again directly through SetCellSize.
                u.setEnvironment(pConversionOp, pProp.Extent, dCell, null, soutPath, pProp.SpatialReference);
                
				pRasEnv.SetCellSize(ESRI.ArcGIS.GeoAnalyst.esriRasterEnvSettingEnum.esriRasterEnvValue, ref sCell);
				
				//Converting Polygon to Raster
				pRasterDS = pConversionOp.ToRasterDataset(pInGeo, "GRID", (IWorkspace)outWorkspace, soutName);
							
				//Add assocaited information into output raster
				ITable pInITable = inFWorkspace.OpenTable(sinName + ".dbf");
                
                u.addFieldsToGRID2(soutName, soutPath, pInITable, "Id", "Value", pLookup);
				
				return pRasterDS;
			}
			catch(ArgumentException e)
			{
				throw(new Exception("Error converting polygon to raster. " + e.Message));
			}
			catch(COMException e1)
			{
				throw (new Exception("Error converting polygon to raster. " + e1.Message));
			}
            catch (Exception e6)
            {
                throw (new Exception("Error converting polygon to raster. " + e6.Message));
            }
        }
		//===========================================================
		public void DeleteFromTOC(String slayerName)
		{
			try
			{
				ESRI.ArcGIS.ArcMapUI.IMxDocument pMxDoc;
				IMap pMap;
				IRasterLayer pLayer = null;
				int count, liLayerCount;
				bool isLayerFound = false;
                pMxDoc = m_pMxDoc;
				pMap = pMxDoc.FocusMap;
				// liLayerCount tracks the index of the last remaining layer and drops by one with
				// each deletion, so the break test stays in step with the shrinking map. With an
				// empty map the loop never runs.
				liLayerCount = pMap.LayerCount-1;

				for(count = 0; count <= pMap.LayerCount-1; count++)
				{
					// Every matching layer is removed. A matching layer that is not a raster layer
					// makes the IRasterLayer cast throw.
					if (pMap.get_Layer(count).Name == slayerName)
					{
						pLayer = (IRasterLayer)pMap.get_Layer(count);
						pMap.DeleteLayer(pLayer);
						isLayerFound = true;
						// Stepping back re-examines the index that the next layer has shifted
						// into; -1 becomes 0 after the loop increment. Example: with layers A, X,
						// B and name X, X is deleted at count 1, count becomes 0 and liLayerCount
						// 1, then count 1 is B, and 2 > 1 ends the loop.
						if (count == 0) count = -1; else count--;
						liLayerCount--;
					}
					if (count +1 > liLayerCount)
					{
						break;
					}
				}

				if (isLayerFound)
				{
					pMxDoc.ActiveView.Refresh();
					// Only the last deleted layer is still referenced here, so only that one is
					// released before GC.Collect.
					if (Marshal.IsComObject(pLayer)) Marshal.ReleaseComObject(pLayer);  
					pLayer = null;
					pMap = null;
					pMxDoc = null;   
					slayerName = null;
					GC.Collect(); 
				}
			}		
			catch (ArgumentNullException er1)
			{
				throw (new Exception("General failure deleting Grid from ArcMap TOC. " + er1.Message));
			}
			catch (Exception er2)
			{
				throw (new Exception("General failure deleting Grid from ArcMap TOC. " + er2.Message));
			}
		}

		/// <summary>
		/// Tries three ways to delete soutName under soutPath and stops at the first that succeeds:
		/// as a raster dataset, as a coverage feature dataset, and finally by deleting the files in
		/// the folder soutPath + soutName and then the folder itself. soutPath needs a trailing
		/// separator because it is joined to soutName without one.
		/// </summary>
		public void DeleteGridorFilefromOutPath(String soutPath, String soutName)
		{
            IWorkspaceFactory pCovWSF;
			IWorkspace pWS;
			IArcInfoWorkspace pIAWS;
			IEnumDatasetName pEnumName;
			IDatasetName pDSName;
			bool isdeleted = false;
			
		
			try
			{
				string sPath = soutPath + soutName;

				// This early return happens only when soutPath and soutName are both empty.
				if (sPath == "") return;
				else
				{
					IWorkspaceFactory pRWF = new ESRI.ArcGIS.DataSourcesRaster.RasterWorkspaceFactoryClass();		
					IRasterWorkspace pRsWS = (IRasterWorkspace)pRWF.OpenFromFile(soutPath,0);					

					pWS = pRWF.OpenFromFile(soutPath,0);
					pEnumName = pWS.get_DatasetNames(ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTAny);
					
					pEnumName.Reset();
					pDSName = pEnumName.Next();
					while (pDSName!= null)
					{
						// pDSName is set to null after a match, which ends the scan whether or not
						// the delete ran. A dataset that cannot be deleted falls through to the
						// coverage attempt.
						if (pDSName.Name == soutName)
						{
							IDataset pDS = (IDataset)pRsWS.OpenRasterDataset(pDSName.Name);
							if (pDS.CanDelete())
							{
								pDS.Delete();
								pDS = null;
								isdeleted = true;
								
							}
							pDSName = null;
						}
						else
						{
							pDSName = pEnumName.Next();
						}
					
					}
					if (isdeleted) return;
					
				}
				
				
				// Coverages are opened through the ArcInfo workspace factory, and there soutName
				// is opened as a feature dataset.
				pCovWSF = new ESRI.ArcGIS.DataSourcesFile.ArcInfoWorkspaceFactoryClass();
				pIAWS = (IArcInfoWorkspace)pCovWSF.OpenFromFile(soutPath, 0);					
				pWS = pCovWSF.OpenFromFile(soutPath, 0);					
				
				
				pEnumName = pWS.get_DatasetNames(ESRI.ArcGIS.Geodatabase.esriDatasetType.esriDTAny);
					
				pEnumName.Reset();
				pDSName = pEnumName.Next();
				while (pDSName!= null)
				{
					if (pDSName.Name == soutName)
					{
						IDataset pDS;
						IFeatureWorkspace pFWs = (IFeatureWorkspace)pCovWSF.OpenFromFile(soutPath, 0);					
						pDS = pFWs.OpenFeatureDataset(soutName);
						
							
						if (pDS.CanDelete())
						{
							pDS.Delete();
							pDS = null;
							isdeleted = true;
						}
						pDSName = null;
					}
					else
					{
						pDSName = pEnumName.Next();
					}
					
				}
				if (isdeleted) return;
				
				//METHOD at last ... if directory did not return shape file, may be raster from other workspace factory	
				
				string strFile= soutPath + soutName + "\\*.*";
				if (strFile != "")
				{
					// Directory.GetFiles throws if the folder does not exist. Directory.Delete is
					// not recursive, so it fails if any subfolder remains. Both cases reach the
					// caller as the wrapped Exception.
					foreach (string sFile in Directory.GetFiles(soutPath + soutName))
						File.Delete(sFile);
				}
				Directory.Delete(soutPath + soutName);
								
			}	
			catch (Exception er2)
			{
				throw (new Exception("Error in deleting Arc files from System. " + er2.Message));
			}
		
		}

		/// <summary>
		/// Adds the raster at srasPath\srasName to the focus map unless a layer named srasName is
		/// already there, and then refreshes the active view.
		/// </summary>
		public void AddRasterLayer(String srasPath, String srasName)
		{
			try
			{			
				IWorkspaceFactory pRWF = new ESRI.ArcGIS.DataSourcesRaster.RasterWorkspaceFactoryClass();
				IRasterWorkspace pRWS = (IRasterWorkspace)pRWF.OpenFromFile(srasPath,0);					
			
				ESRI.ArcGIS.Carto.IRasterLayer pRLayer = new ESRI.ArcGIS.Carto.RasterLayerClass();

				pRLayer.CreateFromFilePath(srasPath +  @"\" + srasName);

				ESRI.ArcGIS.ArcMapUI.IMxDocument pMxDoc;
				ESRI.ArcGIS.Carto.IMap pMap;
				pMxDoc = m_pMxDoc;
				pMap = pMxDoc.FocusMap;

				for(int count =0;count<=pMap.LayerCount-1; count++)
				{
					// Returning here leaves the map unchanged and skips the refresh.
					if (pMap.get_Layer(count).Name == srasName) return;
				}

				pMap.AddLayer(pRLayer);
				pMxDoc.ActiveView.Refresh(); 
			}
			catch (Exception er1)
			{
				throw (new Exception("Error in adding Raster layer to ArcMap. " + er1.Message));
			}			
		
		}

        
		/// <summary>
		/// Adds the polygon feature class of coverage sinName in workspace sinPath, named after its
		/// dataset's browse name plus " polygon". It skips the add when a layer with that name is
		/// already in the focus map.
		/// </summary>
		public void AddPolyLayer(String sinPath, String sinName)
		{
			try
			{
				IWorkspaceFactory2 pIAWSG = (IWorkspaceFactory2)new ESRI.ArcGIS.DataSourcesFile.ArcInfoWorkspaceFactoryClass();
				ESRI.ArcGIS.ArcMapUI.IMxDocument pMxDoc;
				ESRI.ArcGIS.Carto.IMap pMap;
				IFeatureLayer pFLay = new ESRI.ArcGIS.Carto.FeatureLayerClass();
				IFeatureWorkspace pFWS = (IFeatureWorkspace)pIAWSG.OpenFromFile(sinPath, 0);

				pFLay.FeatureClass = pFWS.OpenFeatureClass(sinName + ":Polygon");			
				pFLay.Name = pFLay.FeatureClass.FeatureDataset.BrowseName + " polygon";
				ILayer pIlay = (ILayer)pFLay;


				pMxDoc = m_pMxDoc;
				pMap = pMxDoc.FocusMap;

				for(int count =0;count<=pMap.LayerCount-1; count++)
					if (pMap.get_Layer(count).Name == pIlay.Name) return;


				pMap.AddLayer(pIlay);
				pMxDoc.ActiveView.Refresh(); 
			}
			catch (Exception er1)
			{
				throw (new Exception("Error in adding Polygon layer to ArcMap. " + er1.Message));
			}			
		}
		/// <summary>
		/// Copies pTable attributes into the .VAT of grid sGRID in sPath in two passes. The first
		/// pass appends one ArcInfo item for each pTable field from index 3 on; the second walks
		/// the pTable rows and writes each one into the VAT row whose value matches. Values are
		/// copied between the same field index in both tables, so the VAT needs exactly three
		/// fields ahead of the appended items.
		/// </summary>
		public void AddFieldsToGRID(String sGRID, String sPath, ESRI.ArcGIS.Geodatabase.ITable pTable)
		{
			IWorkspaceFactory pIAWSG;
			IFeatureWorkspace pFWS;
			ITable pTab;
			ESRI.ArcGIS.DataSourcesFile.IArcInfoTable pIAT;
			int icount, opcount;
			// GridIFrom is the VAT value expected for the first copied pTable row. It grows by one
			// each time a VAT row's value is ahead of the expected one.
			int GridIFrom = 2;

			try
			{

				pIAWSG = new ESRI.ArcGIS.DataSourcesFile.ArcInfoWorkspaceFactoryClass();
				pFWS = (IFeatureWorkspace)pIAWSG.OpenFromFile(sPath, 0);
				
				pTab = pFWS.OpenTable(sGRID + ".VAT");
				opcount = pTab.Fields.FieldCount;
				
				// pTable fields 0 to 2 are not copied. Small integer maps to number, integer and
				// OID to integer, single and double to float, and string to character; any other
				// type gets no type assigned here.
				for(icount = 3; icount <= pTable.Fields.FieldCount-1; icount++)
				{
					ESRI.ArcGIS.DataSourcesFile.IArcInfoItem pAII = new ESRI.ArcGIS.DataSourcesFile.ArcInfoItemClass();
					ESRI.ArcGIS.DataSourcesFile.IArcInfoItemEdit pAII2 = (ESRI.ArcGIS.DataSourcesFile.IArcInfoItemEdit)pAII;

					pAII2.Name = pTable.Fields.get_Field(icount).Name;
					
					if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeSmallInteger)
									pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAINumber;
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeInteger)
									pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAIInteger;
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeSingle)
									pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAIFloat;
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeDouble)
									pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAIFloat;
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeString)
									pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAICharacter;
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeOID)
									pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAIInteger;
					
					// ACRES is renamed POLY-ACRES with two decimals. Other single and double
					// fields use their field length as the decimal count, and all remaining fields
					// get none.
					if (pTable.Fields.get_Field(icount).Name == "ACRES")
					{
						pAII2.Name = "POLY-ACRES";
						pAII2.NumberDecimals = 2;
					}
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeDouble)
									pAII2.NumberDecimals = pTable.Fields.get_Field(icount).Length;
					else if (pTable.Fields.get_Field(icount).Type == ESRI.ArcGIS.Geodatabase.esriFieldType.esriFieldTypeSingle)
									pAII2.NumberDecimals = pTable.Fields.get_Field(icount).Length;
					else pAII2.NumberDecimals = 0;

					// Fields 3 and 4 become 4-byte binary items with output width 5, which
					// overrides the type chosen above.
					if (icount < 5)
					{
						
						pAII2.Type = ESRI.ArcGIS.DataSourcesFile.esriArcInfoItemType.esriAIBinary;
						pAII2.Width = 4;
						pAII2.OutputWidth = 5;

					}
					else 
					{
						pAII2.Width = pTable.Fields.get_Field(icount).Length;
						pAII2.OutputWidth = pTable.Fields.get_Field(icount).Length + 2;
					}
					pIAT = (ESRI.ArcGIS.DataSourcesFile.IArcInfoTable)pTab;					
					pIAT.AddItem(pAII, "");
				}


				IRow pGridRow = null, pPolyRow;
                ICursor pUCursor = null;
				IQueryFilter pQuery;
				ICursor pCur;
				bool isSame = false;

				pCur = pTable.Search(null, false);
				pPolyRow = pCur.NextRow();
		
				pPolyRow = pCur.NextRow();		//should correspond to VALUE = 2, because polygon will always be VALUE 1, covetype always 2

				icount = 0;
				while (pPolyRow != null)
				{
					pQuery = new QueryFilterClass();
					// Rowid starts at 1, so the pairing number icount looks up VAT Rowid icount +
					// 1.
					pQuery.WhereClause = "Rowid = " + (icount + 1);
					
					for(opcount = 3; opcount <= pTable.Fields.FieldCount-1; opcount++)
					{
				
						// While isSame is true, the VAT row from the last mismatch is reused
						// instead of being queried again.
						if (!isSame)
						{
							pUCursor = pTab.Update(pQuery, false);
							pGridRow = pUCursor.NextRow();
						}

						// A missing VAT row ends the whole method, so later pTable rows are not
						// copied.
						if (pGridRow == null) return;
						
						// Field 1 of the VAT row holds the value compared with icount + GridIFrom.
						// It is cast to int, so a value that is not a boxed int throws.
						if ((int)pGridRow.get_Value(1) == icount + GridIFrom)
						{
						
							// Each field is written and stored on its own, through both the update
							// cursor and Store.
							pGridRow.set_Value(opcount, pPolyRow.get_Value(opcount));
							pUCursor.UpdateRow(pGridRow);						
							pGridRow.Store();

							// Clearing isSame after the last field makes the next pTable row open
							// a fresh cursor.
							if (opcount == pTable.Fields.FieldCount -1) isSame = false;
						}
						else 
						{
							// A mismatch skips the current pTable row and retries the same VAT row
							// with a larger expected value. Example: with icount 0, GridIFrom 2
							// and VAT Rowid 1 holding 3, GridIFrom becomes 3 and icount returns to
							// 0 after the increment. The next pTable row is then compared with 0 +
							// 3 and matches.
							isSame = true;
							GridIFrom = GridIFrom + 1;
							icount = icount - 1;
							break;
						}	
					}
					icount++;
					pPolyRow = pCur.NextRow();
				}
								
				
			}
			catch (Exception er1)
			{
				throw (new Exception("Error in adding Polygon fields to Grid .vat. " + er1.Message));
			}			
		
		}
		//=========================================================
		public string GetNewRasterName(string sDirectory, string sNameHeader)
		{
			// Names start at 1. With header "g", the first unused one of g1, g2 and so on is
			// returned. sDirectory needs a trailing separator; files and grid folders are both
			// checked.
			int count = 1;
			
			// A missing directory throws instead of returning a name.
			if (Directory.Exists(sDirectory))
			{
				while (File.Exists(sDirectory + sNameHeader + count) || Directory.Exists(sDirectory + sNameHeader + count))
				{
					count ++;
				}
			}
			else throw (new Exception("Requested directory does not exist"));

			return (sNameHeader + count);			
		}
	}
}
