using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Data.OleDb;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.DataSourcesGDB;


namespace FRCCTool

{
	// FRCC_CalcFRCC sets up and calls the appropriate methods in the FRCC class to compute the FRCC and create the outputs
	// FRCC is the "child" class of ArcGISUtil and aggregates and processes the inheritted methods to create the analysis and output maps


	/// <summary>
	/// Summary description for FRCC.
	/// </summary>
	/// 

	[Serializable]
	public class FRCC : ArcGISUtil
	{
		private FRCCComponents m_pComponents;
		private OleDbConnection m_pConnection;

		/// <summary>
		/// Overwritten in Run with the user's folder and database name before any connection is
		/// made; this value is only used if Run never reaches that step.
		/// </summary>
		private string m_sGeodatabasePath = @"C:\fstmp\frcctest";

		private string m_sWestUSNationalStandardReferenceTable = "WestUS";
		private string m_sEastUSNationalStandardReferenceTable = "EastUS";
		private string m_sAlaskaNationalStandardReferenceTable = "Alaska";
		private string m_sCustomReferenceTable = "custom";

		public FRCC(IMxDocument mxd)
		{
			m_pMxDoc = mxd;
		}

		public string WestUSNationalStandardReferenceTable
		{
			get {return m_sWestUSNationalStandardReferenceTable;}
		}
		public string EastUSNationalStandardReferenceTable
		{
			get {return m_sEastUSNationalStandardReferenceTable;}
		}
		public string AlaskaNationalStandardReferenceTable
		{
			get {return m_sAlaskaNationalStandardReferenceTable;}
		}
		public string CustomReferenceTable
		{
			get {return m_sCustomReferenceTable;}
		}

		// Computes the FRCC using the method for locally derived metrics.  User specifies input data layers
		// All the ordinary inputs, except for Reference Data and Target Alternatives
        public void Run(FRCCComponents comp)
		{

			try
			{
				IMxDocument pMxDoc = m_pMxDoc;
				IMap pMap = pMxDoc.FocusMap;

				m_pComponents = comp;

				if(! m_pComponents.checkMap()) throw new Exception("User cancelled FRCC run.");

				m_pComponents.checkLayers();

                // create new directory to create files, if needed
                if (Directory.Exists(m_pComponents.GeodatabasePath))
                {
                    if (!Directory.Exists(m_pComponents.GeodatabasePath)) Directory.CreateDirectory(m_pComponents.GeodatabasePath);
                }
                else
                {
                    throw new Exception("Directory does not exist.  Specify a directory that exists.");
                }

				// Path without extension; InitializeConnection appends ".mdb", so the personal
				// geodatabase must be written with that extension for the queries to find it.
				m_sGeodatabasePath = m_pComponents.GeodatabasePath + @"\" + m_pComponents.GeodatabaseName;
                CreatePersonalGDB(m_sGeodatabasePath);
				m_pComponents.combineLayers();

				m_pComponents.exportTablesToGeoDB( m_sGeodatabasePath );

				// The connection must be built after the tables are exported, because every
				// RunQuery below opens this same database and expects those tables to be present.
				InitializeConnection();

				// temporary -- copies plots to process table for Reference Conditions
				RunQuery(m_pComponents.copyReferenceCondition(m_pComponents.Path + @"\refcon"));

				// joins plot data to local/initial vegetation attribute tables and computes FRCC
				RunQuery(m_pComponents.getCombineQuery());  
				// joins plot data to RS vegetation attribute tables and computes FRCC
				RunQuery(m_pComponents.getRSCombineQuery());

				// Level 1 always runs; levels 2 and 3 inside are only added when RS2Layer or
				// RS3Layer is set.
				computeVariables(1);

				// Building report
				try
				{
					// Building core, stratified, custom, historic outputs
					m_pComponents.buildExcelReport();
				}
				catch (Exception ex)
				{
					// Rethrowing with only the message drops the original exception type and stack
					// trace, so callers see a plain Exception.
					throw new Exception (ex.Message);
				}

				// Outputs are added to the map before the join, so the layers exist when
				// JoinResultsToCombine runs.
				m_pComponents.addOutputsToMap( m_pComponents.GeodatabasePath );

				//join report fields to point layer
				m_pComponents.JoinResultsToCombine();

			}
			catch (Exception eframecc1)
			{
				throw new Exception (eframecc1.Message);
			}
		}

		// Routine to compute metrics from plot data, databases and raster layers for the FRCC
		private void computeVariables(int iLevel)
		{
			try
			{
				// Lets the form repaint and handle input between long queries, since all queries
				// run on the UI thread.
				Application.DoEvents();
				// Summarize all rs vegetation layers
				RunQuery(m_pComponents.getRSPNVGQuery(iLevel));  // points routed to the the PNVGroupX.dbf file of unique groups per plot

				RunQuery(m_pComponents.getRSPNVGVegClassQuery(iLevel)); // points and routed to the PNVGVegClassX.dbf
				// Each optional layer gets the same query pair as the base level, so a query for
				// level N runs only when that layer's data exists.
				if(m_pComponents.RS2Layer != null)
				{
					RunQuery(m_pComponents.getRSPNVGQuery(2));  // points routed to the the PNVGroup1.dbf file of unique groups per plot
					RunQuery(m_pComponents.getRSPNVGVegClassQuery(2)); // points and routed to the PNVGVegClass1.dbf
				}
				if(m_pComponents.RS3Layer != null)
				{
					RunQuery(m_pComponents.getRSPNVGQuery(3));  // points routed to the the PNVGroup1.dbf file of unique groups per plot
					RunQuery(m_pComponents.getRSPNVGVegClassQuery(3)); // points and routed to the PNVGVegClass1.dbf
				}

				Application.DoEvents();
				//Summarize all initial-veg vegetation layers
				RunQuery(m_pComponents.getCFRCompositionJoinQuery(iLevel)); // points and routed to the CFRComposition1.dbf
				RunQuery(m_pComponents.getCFRCompositionQuery(iLevel)); // points and routed to the CFRComposition1.dbf
				if(m_pComponents.RS2Layer != null)		
				{		
					RunQuery(m_pComponents.getCFRCompositionJoinQuery(2)); // points and routed to the CFRComposition1.dbf
					RunQuery(m_pComponents.getCFRCompositionQuery(2)); // points and routed to the CFRComposition2.dbf
				}
				if(m_pComponents.RS3Layer != null)		
				{		
					RunQuery(m_pComponents.getCFRCompositionJoinQuery(3)); // points and routed to the CFRComposition1.dbf
					RunQuery(m_pComponents.getCFRCompositionQuery(3)); // points and routed to the CFRComposition3.dbf
				}

				Application.DoEvents();
				// Summarize all rs vegetation layers
				RunQuery(m_pComponents.getRSQuery(iLevel));  // points routed to the the PNVGroupX.dbf file of unique groups per plot
				
				if(m_pComponents.RS2Layer != null)
					RunQuery(m_pComponents.getRSQuery(2));
				if(m_pComponents.RS3Layer != null)
					RunQuery(m_pComponents.getRSQuery(3));

				Application.DoEvents();

				//Summarize all rs-veg vegetation layers
				RunQuery(m_pComponents.getHFRCompositionJoinQuery(iLevel)); // points and routed to the CFRComposition1.dbf
				if(m_pComponents.RS2Layer != null)		
					RunQuery(m_pComponents.getHFRCompositionJoinQuery(2)); // points and routed to the CFRComposition1.dbf
				if(m_pComponents.RS3Layer != null)		
					RunQuery(m_pComponents.getHFRCompositionJoinQuery(3)); // points and routed to the CFRComposition1.dbf

				Application.DoEvents();
				RunQuery(m_pComponents.getHFRRSCompositionQuery(iLevel)); // points and routed to the CFRComposition1.dbf
				if(m_pComponents.RS2Layer != null)		
					RunQuery(m_pComponents.getHFRRSCompositionQuery(2)); // points and routed to the CFRComposition1.dbf
				if(m_pComponents.RS3Layer != null)		
					RunQuery(m_pComponents.getHFRRSCompositionQuery(3)); // points and routed to the CFRComposition1.dbf

				Application.DoEvents();
				RunQuery(m_pComponents.getHFRCompositionQuery(iLevel)); // points and routed to the CFRComposition1.dbf

				// Compute vegetation similarity for each way of locating similar plots if data layers are available
				if(m_pComponents.RSLayer != null)
					RunQuery(m_pComponents.getSimilarityQuery(iLevel));
				if(m_pComponents.RS2Layer != null)
					RunQuery(m_pComponents.getSimilarityQuery(2));
				if(m_pComponents.RS3Layer != null)
					RunQuery(m_pComponents.getSimilarityQuery(3));

				Application.DoEvents();
				if(m_pComponents.RSLayer != null)
					RunQuery(m_pComponents.getSimilaritySumPreQuery(iLevel));
				if(m_pComponents.RS2Layer != null)
					RunQuery(m_pComponents.getSimilaritySumPreQuery(2));
				if(m_pComponents.RS3Layer != null)
					RunQuery(m_pComponents.getSimilaritySumPreQuery(3));

				Application.DoEvents();
				// The sum query and every step after it run only for iLevel; the extra levels stop
				// being processed after the pre-sum step.
				RunQuery(m_pComponents.getSimilaritySumQuery(iLevel));

				// Compute visual departure from similar plots (initial/rs veg)
				Application.DoEvents();
				RunQuery(m_pComponents.getVegetationDepartureQuery(iLevel));

				// Compute (initial/rs veg) composition difference from similar plots
				Application.DoEvents();
				RunQuery(m_pComponents.getDifferenceQuery(iLevel));
		
				// Compute FRCC core metric for each way of locating similar plots 
				Application.DoEvents();
				// Order matters from here on: each query reads tables written by the one before,
				// so reordering these calls changes the results.
				RunQuery(m_pComponents.getFRCCQuery(iLevel));

				// Compute FRCC cover & density classes for non-stratified LCCs
				Application.DoEvents();
				RunQuery(m_pComponents.getFRCCStrataPreQuery(iLevel));
				RunQuery(m_pComponents.getFRCCStrataQuery(iLevel));

				// Compute abundance section sheet
				Application.DoEvents();
				RunQuery(m_pComponents.getAbundanceQuery(iLevel));

				// Join report variables to plots
				Application.DoEvents();
				RunQuery(m_pComponents.getJoinQuery(iLevel));		

				// Report query (Summary of data for report)
				Application.DoEvents();
				// Report rows are written per level that has a layer, and buildExcelReport in Run
				// reads them afterwards.
				if(m_pComponents.RSLayer != null)
					RunQuery(m_pComponents.getReportQuery(iLevel));
				if(m_pComponents.RS2Layer != null)
					RunQuery(m_pComponents.getReportQuery(2));
				if(m_pComponents.RS3Layer != null)
					RunQuery(m_pComponents.getReportQuery(3));

				Application.DoEvents();
			}
			catch (Exception eframecc2)
			{
				throw new Exception (eframecc2.Message);
			}

		}

		// Allocates all inputs into a BIG BASIC LATTICE ARRAY:  (Goes against everything we stand for, but it only happens once.)
		// All the rows, all the columns, all the inputs, all the outputs
		private Array buildArray(ref IRaster pOutRaster, ref IRawPixels pRawPixel, ref IPixelBlock pBlock)
		{
			try
			{
				IMxDocument pMxDoc = m_pMxDoc;
				IMap pMap = pMxDoc.FocusMap;

				// get relevant rasters and features from TOC
				int i, j;
				IRasterLayer[] pRLayer = getInputRasters(ref pMap);
				IFeatureLayer pFeature = getFeatureLayer(ref pMap, m_sPointFileName);
				IFeatureLayer pMask = null;
				if(! isRasterLayer(m_sMaskFileName)) pMask = getFeatureLayer(ref pMap, m_sMaskFileName);

				ISelectionSet pSelectionSet = null;
				if(isPointLayer(m_sPointFileName)) pSelectionSet = getSelectionSet(pFeature);

				// build a new array based upon wich feature layers are present
				IRaster[] pRaster = new IRaster[m_pInputLayers.Count];
				IIdentify[] pRIdentify = new IIdentify[m_pInputLayers.Count];
				ValueType[] pValueType = new ValueType[m_pInputLayers.Count];
				// Two slots beyond the input layers hold the X and Y coordinates, so weights,
				// minima and maxima have Count + 2 entries; with 3 layers, indices 3 and 4 are X
				// and Y.
				double[] dcWeight = new double[m_pInputLayers.Count + 2];
				double[] dMinima = new double[m_pInputLayers.Count + 2];
				double[] dMaxima = new double[m_pInputLayers.Count + 2];

				for (i = 0; i < m_pInputLayers.Count; i++)
				{
					pRaster[i] = pRLayer[i].Raster;  
					
					// Hack to make sure stats are computed where created in ARC
					bool bHasStatistics;
					// Statistics come from the first band only; when they are missing they are
					// computed here, which can take a while on large rasters.
					IRasterBand pCurrentBand = ((IRasterBandCollection)pRaster[i]).Item(0);
					pCurrentBand.HasStatistics(out bHasStatistics);
					IRasterStatistics pStats;

					if (bHasStatistics)
						pStats = pCurrentBand.Statistics;
					else
					{
						pCurrentBand.ComputeStatsAndHist();
						pStats=pCurrentBand.Statistics;
					}

					pRIdentify[i] = (IIdentify) pRLayer[i];
					if(m_pInputLayerTypes[i].ToString() == "Discrete") pValueType[i] = ValueType.Discrete;
					else if(m_pInputLayerTypes[i].ToString() == "Real") pValueType[i] = ValueType.Real;
					else if(m_pInputLayerTypes[i].ToString() == "Categorical") pValueType[i] = ValueType.Categorical;
					// Weights are parsed with the current culture, so a value stored as "0.5"
					// fails to parse on a system that uses a comma decimal separator.
					dcWeight[i] = Double.Parse(m_pInputLayerWeights[i].ToString());
					dMinima[i] = pStats.Minimum;
					dMaxima[i] = pStats.Maximum;
				}

				// build the X and Y weights and proceed with lattice array build
				dcWeight[m_pInputLayers.Count] = m_dXYWeight;
				dcWeight[m_pInputLayers.Count + 1] = m_dXYWeight;
			
				int iLayerCount;
				IEnvelope pEnv;
				IRasterProps pRasterProps;
				double maxXcell = 0;
				double maxYcell = 0;
	
				iLayerCount = pRaster.Length;
				pRasterProps = (IRasterProps)pRaster[0];
				pEnv = pRasterProps.Extent;

				// build the extent intersection and retrieve max grid cell size
				for (i=0;i<iLayerCount;i++)
				{
					pRasterProps = (IRasterProps)pRaster[i];
					// Intersect narrows pEnv in place to the area shared by all inputs, and the
					// largest cell size is kept so the mask is rasterised no finer than the
					// coarsest input.
					pEnv.Intersect(pRasterProps.Extent);
					if(pRasterProps.MeanCellSize().X > maxXcell) maxXcell = pRasterProps.MeanCellSize().X;
					if(pRasterProps.MeanCellSize().Y > maxYcell) maxYcell = pRasterProps.MeanCellSize().Y;
				}
				// add the X and Y extents to minima and maxima based upon the intersection
				dMinima[m_pInputLayers.Count] = pEnv.XMin;
				dMinima[m_pInputLayers.Count + 1] = pEnv.YMin;
				dMaxima[m_pInputLayers.Count] = pEnv.XMax;
				dMaxima[m_pInputLayers.Count + 1] = pEnv.YMax;

				// create new raw pixels out of the output raster
				pRasterProps = (IRasterProps)pOutRaster;
				IRasterBand pRBand;
				IRasterBandCollection pRRBandCol = (IRasterBandCollection) pOutRaster;
				pRBand = pRRBandCol.Item(0);
				pRawPixel = (IRawPixels) pRBand;

				// create a pixel block for computation with the given number of columns and rows
				IPnt pPnt = new DblPntClass();
				pPnt.SetCoords(pRasterProps.Width, pRasterProps.Height);
				pBlock = pRawPixel.CreatePixelBlock(pPnt);

				// create a point for the block in the pixel raster and fill with data by block
				IPnt pPnt1 = new DblPntClass();
				pPnt1.SetCoords(0,0);

				// create the raster cursor to move through the blocks
				IRasterCursor pRasterCursor = pOutRaster.CreateCursor();

				IGeoDataset pGeoDataset = (IGeoDataset) pOutRaster;
				IEnvelope pEnvelope = pGeoDataset.Extent;
				double dblx, y;
				// Cell size is taken from the X direction and reused for Y, which assumes square
				// cells.
				double pix_size_x = pEnvelope.Width / pBlock.Width;
				dblx = pEnvelope.XMin;
				y = pEnvelope.YMax;

				IRaster pRasterMask;
				if(isRasterLayer(m_sMaskFileName)) pRasterMask = getRasterLayer(m_sMaskFileName).Raster;
				else pRasterMask = convertFeatureToRaster(m_sPath, m_sName + "msk", pMask, pEnv, maxXcell);

				
				// build output array
				System.Array pSafeLattice = (System.Array) pBlock.get_SafeArray(0);

				// build a second array for distanceMaps of inputs if they are desired
				System.Array pDistanceLattice = null;
				if(m_bDistanceMap) pDistanceLattice = (System.Array) pBlock.get_SafeArray(0);

				IPixelBlock[] pBlocks = new IPixelBlock[iLayerCount];

				// Starts at the top edge and moves down rows, because raster row 0 is at YMax.
				y = pEnvelope.YMax - pix_size_x * pRasterCursor.TopLeft.Y;
				double halfCell = pix_size_x / 2;
				for (j=0;j<pBlock.Height;j++)
				{
					for(i=0;i<pBlock.Width;i++)
					{
						double LocalOffset = 0;
						if (LocalOffset > 0)
						{
							IPoint pPointMask = new PointClass();
							pPointMask.X = dblx + (pix_size_x*i + halfCell);
							pPointMask.Y = y - System.Math.Abs(pix_size_x*j+halfCell);
						}
						// Progress is the cells done over the cell count, so it reaches 100 at the
						// last cell.
						m_iProgress = (int)((j*(double)pBlock.Width+i+1)/((double)pBlock.Width*(double)pBlock.Height)*100);
						if (m_iProgress > m_pProgressBar.Value) m_pProgressBar.PerformStep();
					}
				}

				// outputs DistanceMaps (as ascii_grid) of model inputs
				if(m_bDistanceMap)
				{
					IRaster pOutputDistances = buildASCIIGRID(m_sPath, m_sName + "dist", pOutRaster, ref pDistanceLattice);
					
					IRasterLayer pFilterRasterLayer = new RasterLayerClass();
					pFilterRasterLayer.CreateFromRaster(pOutputDistances);
					m_pMxDoc.FocusMap.AddLayer((ILayer) pFilterRasterLayer);
				}

				return pSafeLattice;
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// Private Subroutines - initializes geodatabase connection
		private void InitializeConnection()
		{
			// Jet 4.0 is a 32-bit provider, so this works only when the process runs as 32-bit.
			m_pConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + m_sGeodatabasePath + ".mdb"); 
		}


		// Private Subroutines - An older method for adding queries to a personal geodatabase
		private void AddQuery (string sQueryName, string sQuery)
		{
			// The query name is not used: the query runs as RunQuery runs it.
			RunQuery(sQuery);
		}

		// Private Subroutines - A current method for executing queries to a personal geodatabase
		private void RunQuery (string sQuery)
		{
			// Each call opens and closes the shared connection; a call while it is already open
			// throws. It is closed also when the query fails.
			m_pConnection.Open();
			try
			{
				OleDbCommand pCommand = m_pConnection.CreateCommand();
				pCommand.CommandText = sQuery;
				pCommand.CommandType = System.Data.CommandType.Text;
				pCommand.ExecuteNonQuery();
			}
			finally { m_pConnection.Close(); }
		}

		// Returns the connection string to the reference conditions database
		private string GetConnectionString() 
		{
			string sFileName = "";
			string sConnection = "";

			string sExecutableName = Assembly.GetExecutingAssembly().Location;

			// locate the installation root above the bin folder
			int iDotIndex = sExecutableName.Replace('/', '\\').IndexOf(@"\bin");
			string sRootLocation = sExecutableName.Remove(iDotIndex, (sExecutableName.Length - iDotIndex));

			bool fileExists = File.Exists(sRootLocation + @"\Reference Conditions Database\refcon.mdb");

			try
			{
				sFileName = System.IO.Path.GetFullPath(sRootLocation + @"\Reference Conditions Database\refcon.mdb");
				// Uses the ODBC Access driver string, not the Jet OLE DB one, because it is passed
				// to ADODB.Connection.Open.
				sConnection = @"Driver={Microsoft Access Driver (*.mdb)};Dbq=" + sFileName;
			}
			catch(Exception e1)
			{
				throw new Exception(e1.Message);
			}
			return sConnection;
		}

		// Returns the reference condition table names for the combo box in the Alt dialog
		public System.Collections.ArrayList ReferenceConditionTables
		{
			get
			{
				ADOX.Catalog pCatalog = new ADOX.CatalogClass();

				ADODB.Connection pCon = new ADODB.ConnectionClass();
				ADOXUtil pUtil = new ADOXUtil();

				System.Collections.ArrayList pAL = new System.Collections.ArrayList();

				pCon.Open( GetConnectionString(), "", "", 0);
				pCatalog.ActiveConnection = pCon;
				pAL = pUtil.TableCollection(ref pCatalog);
				pCon.Close();


				System.Collections.ArrayList pAL2 = new System.Collections.ArrayList(1);

				String sTableName, sWord;

				foreach (String sTableName2 in pAL)
				{
					sTableName = sTableName2;
					// The four-character prefix catches the Access system tables such as
					// MSysObjects; a name shorter than four characters is compared whole, and the
					// test ignores case.
					sWord = sTableName.Length >= 4 ? sTableName.Substring(0,4) : sTableName;
					if(! string.Equals(sWord.ToUpper(),"MSYS"))
					{
						pAL2.Add(sTableName);
					}
				}

				return pAL2;
			}
		}


	}
}
