/*
 * Wraps the ArcMap and ArcObjects calls the tool relies on. It looks up layers and standalone
 * tables by name in the focus map of the held document, and reads raster attribute tables into
 * lists and dictionaries. It also sizes and creates output GRIDs, writes arrays as ASCII grids and
 * imports them, runs map algebra scripts, converts and exports tables, appends fields to GRID
 * value attribute tables and sets unique-value renderers. Nearly every map method reads m_pMxDoc,
 * so a constructor taking a document or application, or the MxDoc setter, has to run first.
 * Failures mostly surface as plain Exception objects carrying the inner message or a fixed text.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.GeoAnalyst;
using ADOX;

namespace FRCCTool
{
  /// <summary>
  /// Carries caller-set configuration (file and field names, input layer lists, modelling settings)
  /// alongside the ArcMap document and application it talks to. Most methods re-read the focus map
  /// on each call instead of caching layers, so they see layers added or removed in between.
  /// </summary>
  [Serializable()]
  public class ArcGISUtil
  {
    /// <summary>
    /// Kinds of input layer values. LayerTypes hands out the same three words as strings but in the
    /// order Discrete, Categorical, Real. A list position there is therefore not the matching enum
    /// value here: Real is 1 in this enum and sits at position 2 in that list.
    /// </summary>
    public enum ValueType
    {
      Discrete,
      Real,
      Categorical
    }

    /// <summary>
    /// The four members carry explicit values 0 to 3, so each can be cast to int and used directly
    /// as an array index.
    /// </summary>
    public enum CM
    {
      TruePositive = 0,
      TrueNegative = 1,
      FalsePositive = 2,
      FalseNegative = 3
    }

    #region Variables

    protected int m_iProgress = 0;
    protected ProgressBar m_pProgressBar = null;
    /// <summary>
    /// Document whose FocusMap the layer and table lookups read. It stays null after the
    /// parameterless constructor until MxDoc is set. Most lookups made before that fail inside
    /// their try blocks and surface as their fixed error messages.
    /// </summary>
    protected IMxDocument m_pMxDoc = null;
    /// <summary>
    /// Set only by the IApplication constructor. The layer-name overload of exportTableToAccess
    /// takes its parent window handle from here, so that overload needs this constructor. The
    /// ITable overload reaches the application through the document's Parent instead.
    /// </summary>
    private IApplication m_pApp;

    /// <summary>
    /// Folder used as a raster workspace: getOutputRaster creates its temporary GRID here, and
    /// ASCII2Raster reads the .dat text file from it and writes the imported GRID into it.
    /// </summary>
    protected string m_sPath;
    /// <summary>
    /// Base name for generated grids; getOutputRaster appends "tmp" to it.
    /// </summary>
    protected string m_sName;
    protected string m_sFieldName;
    protected string m_sPointFileName;
    protected string m_sPointFileFieldName;
    protected string m_sMaskFileName;
    /// <summary>
    /// Defaults kept when callers leave the matching properties unset: no distance map, precision
    /// 10000, XY included, 10 folds, seed 1 and 10 thresholds. The remaining numeric settings start
    /// at 0 and Convergence at false.
    /// </summary>
    protected bool m_bDistanceMap = false;
    protected int m_iDistancePrecision = 10000;
    protected int m_iK;
    protected double m_dXYWeight;
    protected bool m_bIncludeXY = true;
    protected int m_iFolds = 10;
    protected int m_iRandomSeed = 1;
    protected int m_iGenerations;
    protected int m_iPopulation;
    protected double m_dStep;
    protected bool m_bConvergence;
    protected int m_iNumThresholds = 10;
    /// <summary>
    /// Rebuilt from scratch on each read of RasterLayerNames.
    /// </summary>
    protected ArrayList m_pRasterLayerNames;
    /// <summary>
    /// Shared by PolygonLayerNames and PointLayerNames: each read replaces the list, so it holds
    /// whichever of the two ran last.
    /// </summary>
    protected ArrayList m_pPointLayerNames;
    protected ArrayList m_pLayerTypes;
    /// <summary>
    /// Layer names (strings) chosen as model inputs. getInputRasters resolves them against the
    /// focus map and getOutputRaster sizes its arrays by their count, so this must be set before
    /// either runs.
    /// </summary>
    protected ArrayList m_pInputLayers;
    protected ArrayList m_pInputLayerTypes;
    protected ArrayList m_pInputLayerWeights;
    protected double[,,] m_dROCCurve;
    protected double[,,] m_dTypeConfusionMatrix;
    #endregion

    /// <summary>
    /// Leaves the document and application null; set MxDoc before calling anything that reads the
    /// map.
    /// </summary>
    public ArcGISUtil()
    {
    }

    /// <summary>
    /// Uses the given document for all map lookups; the application field stays null.
    /// </summary>
    public ArcGISUtil(IMxDocument mxd)
    {
      m_pMxDoc = mxd;
    }

    /// <summary>
    /// Takes the document from the running application. The cast throws InvalidCastException when
    /// the open document is not a map document.
    /// </summary>
    public ArcGISUtil(IApplication app)
    {
      m_pApp = app;
      m_pMxDoc = (IMxDocument)m_pApp.Document;
    }

    #region Properties

    public int Progress
    {
      get { return m_iProgress; }
      set { m_iProgress = value; }
    }

    public ProgressBar ProgressBar
    {
      get { return m_pProgressBar; }
      set { m_pProgressBar = value; }
    }

    public IMxDocument MxDoc
    {
      get { return m_pMxDoc; }
      set { m_pMxDoc = value; }
    }

    /// <summary>
    /// Must name a folder the raster workspace factory can open; ASCII2Raster and getOutputRaster
    /// open it without creating it.
    /// </summary>
    public string Path
    {
      get { return m_sPath; }
      set { m_sPath = value; }
    }

    public string Name
    {
      get { return m_sName; }
      set { m_sName = value; }
    }

    public string FieldName
    {
      get { return m_sFieldName; }
      set { m_sFieldName = value; }
    }

    public string PointFileName
    {
      get { return m_sPointFileName; }
      set { m_sPointFileName = value; }
    }

    public string PointFileFieldName
    {
      get { return m_sPointFileFieldName; }
      set { m_sPointFileFieldName = value; }
    }

    public string MaskFileName
    {
      get { return m_sMaskFileName; }
      set { m_sMaskFileName = value; }
    }

    public bool DistanceMap
    {
      get { return m_bDistanceMap; }
      set { m_bDistanceMap = value; }
    }

    public int K
    {
      get { return m_iK; }
      set { m_iK = value; }
    }

    public double XYWeight
    {
      get { return m_dXYWeight; }
      set { m_dXYWeight = value; }
    }

    public bool IncludeXY
    {
      get { return m_bIncludeXY; }
      set { m_bIncludeXY = value; }
    }

    public int Folds
    {
      get { return m_iFolds; }
      set { m_iFolds = value; }
    }

    public int RandomSeed
    {
      get { return m_iRandomSeed; }
      set { m_iRandomSeed = value; }
    }

    public int Generations
    {
      get { return m_iGenerations; }
      set { m_iGenerations = value; }
    }

    public int Population
    {
      get { return m_iPopulation; }
      set { m_iPopulation = value; }
    }

    public double Step
    {
      get { return m_dStep; }
      set { m_dStep = value; }
    }

    public bool Convergence
    {
      get { return m_bConvergence; }
      set { m_bConvergence = value; }
    }

    /// <summary>
    /// Lists the names of raster layers in the focus map in map order, taking only layers that
    /// implement IRasterLayer. Names are not de-duplicated, and a fresh list is built on every
    /// read.
    /// </summary>
    public ArrayList RasterLayerNames
    {
      get
      {
        try
        {
          IMap pMap = m_pMxDoc.FocusMap;
          m_pRasterLayerNames = new ArrayList();
          IRasterLayer pRasterLayer;
          for (int i = 0; i < pMap.LayerCount; i++)
          {
            if (pMap.get_Layer(i) is IRasterLayer)
            {
              pRasterLayer = (IRasterLayer)pMap.get_Layer(i);
              m_pRasterLayerNames.Add(pRasterLayer.Name);
            }
          }
          // This throw lands in the catch below, so an empty map and a real ArcObjects failure
          // both reach the caller as the same message.
          if (m_pRasterLayerNames.Count < 1)
            throw new Exception("No raster layer found.");
        }
        catch
        {
          throw new Exception("Unable to get raster layer(s) from current project. Check to see if raster layers are loaded into the project.");
        }
        return m_pRasterLayerNames;
      }
    }

    /// <summary>
    /// Lists polygon feature layers in map order. It fills the same field as PointLayerNames, and
    /// like RasterLayerNames it turns an empty result into an exception carrying the generic
    /// message below.
    /// </summary>
    public ArrayList PolygonLayerNames
    {
      get
      {
        try
        {
          IMap pMap = m_pMxDoc.FocusMap;
          m_pPointLayerNames = new ArrayList();
          IFeatureLayer pFeatureLayer;
          IFeatureClass pFeatureClass;
          for (int i = 0; i < pMap.LayerCount; i++)
          {
            if (pMap.get_Layer(i) is IFeatureLayer)
            {
              pFeatureLayer = (IFeatureLayer)pMap.get_Layer(i);
              pFeatureClass = pFeatureLayer.FeatureClass;
              // A feature layer whose FeatureClass is null throws a NullReferenceException here,
              // which the catch turns into the generic message.
              if (pFeatureClass.ShapeType == esriGeometryType.esriGeometryPolygon)
                m_pPointLayerNames.Add(pFeatureLayer.Name);
            }
          }
          if (m_pPointLayerNames.Count < 1)
            throw new Exception("No point file found.");
        }
        catch
        {
          throw new Exception("Unable to get point layer(s) from current project. Check to see if a point layer is loaded into the project.");
        }
        return m_pPointLayerNames;
      }
    }

    /// <summary>
    /// Lists point and multipoint feature layers in map order. Unlike the raster and polygon lists,
    /// an empty result is returned as an empty list rather than raised.
    /// </summary>
    public ArrayList PointLayerNames
    {
      get
      {
        try
        {
          IMap pMap = m_pMxDoc.FocusMap;
          m_pPointLayerNames = new ArrayList();
          IFeatureLayer pFeatureLayer;
          IFeatureClass pFeatureClass;
          for (int i = 0; i < pMap.LayerCount; i++)
          {
            if (pMap.get_Layer(i) is IFeatureLayer)
            {
              pFeatureLayer = (IFeatureLayer)pMap.get_Layer(i);
              pFeatureClass = pFeatureLayer.FeatureClass;
              // The non-short-circuit | evaluates both comparisons; the outcome is the same as
              // with ||.
              if ((pFeatureClass.ShapeType == esriGeometryType.esriGeometryPoint) | (pFeatureClass.ShapeType == esriGeometryType.esriGeometryMultipoint))
                m_pPointLayerNames.Add(pFeatureLayer.Name);
            }
          }
        }
        catch
        {
          throw new Exception("Unable to get point layer(s) from current project. Check to see if a point layer is loaded into the project.");
        }
        return m_pPointLayerNames;
      }
    }

    /// <summary>
    /// Returns the field names of the first feature layer whose name matches, in field order, read
    /// through the layer's ITableFields view. Layers of other kinds with that name are skipped.
    /// When no feature layer matches, the inner exception is replaced by the catch's own message.
    /// </summary>
    public ArrayList PointLayerFieldNames(string sFeatureLayerName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        ArrayList fNames = new ArrayList();

        fNames = new ArrayList();

        int i;
        IFeatureLayer pFeatureLayer;
        ITableFields pTableFields = null;
        for (i = 0; i < pMap.LayerCount; i++)
        {
          if (pMap.get_Layer(i) is IFeatureLayer && (pMap.get_Layer(i).Name == sFeatureLayerName))
          {
            pFeatureLayer = (IFeatureLayer)pMap.get_Layer(i);
            pTableFields = (ITableFields)pFeatureLayer;
            break;
          }
        }
        if (pTableFields != null)
        {
          for (i = 0; i < pTableFields.FieldCount; i++)
            fNames.Add(pTableFields.get_Field(i).Name);
        }
        else
          throw new Exception("Error getting fields from selected layer");

        return fNames;
      }
      catch
      {
        throw new Exception("Unable to get the list of feature layer field names.");
      }
    }

    /// <summary>
    /// Same lookup for raster layers: the first raster layer with the given name supplies the field
    /// list through its ITableFields view. Any failure, including no match, surfaces as the catch's
    /// message.
    /// </summary>
    public ArrayList RasterLayerFieldNames(string sLayerName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        ArrayList fNames = new ArrayList();

        fNames = new ArrayList();

        int i;
        IRasterLayer pRasterLayer;
        ITableFields pTableFields = null;
        for (i = 0; i < pMap.LayerCount; i++)
        {
          if (pMap.get_Layer(i) is IRasterLayer && (pMap.get_Layer(i).Name == sLayerName))
          {
            pRasterLayer = (IRasterLayer)pMap.get_Layer(i);
            pTableFields = (ITableFields)pRasterLayer;
            break;
          }
        }
        if (pTableFields != null)
        {
          for (i = 0; i < pTableFields.FieldCount; i++)
            fNames.Add(pTableFields.get_Field(i).Name);
        }
        else
          throw new Exception("Error getting fields from selected layer");

        return fNames;
      }
      catch
      {
        throw new Exception("Unable to get the list of feature layer field names.");
      }
    }

    /// <summary>
    /// Builds a new list on each read, so a caller changing the returned list does not affect later
    /// reads.
    /// </summary>
    public ArrayList LayerTypes
    {
      get
      {
        m_pLayerTypes = new ArrayList();
        m_pLayerTypes.Add("Discrete");
        m_pLayerTypes.Add("Categorical");
        m_pLayerTypes.Add("Real");
        return m_pLayerTypes;
      }
    }

    /// <summary>
    /// Write-only. getInputRasters casts each entry to string, so the list must hold layer names,
    /// not layer objects.
    /// </summary>
    public ArrayList InputLayers
    {
      set
      {
        try
        {
          m_pInputLayers = value;
        }
        catch
        {
          throw new Exception("Error assigning input layers");
        }
      }
    }

    /// <summary>
    /// Write-only; the list is stored as given, without copying or validation.
    /// </summary>
    public ArrayList InputLayerTypes
    {
      set
      {
        try
        {
          m_pInputLayerTypes = value;
        }
        catch
        {
          throw new Exception("Error assigning input layer types");
        }
      }
    }

    /// <summary>
    /// Stores the caller's list reference itself, so later changes to that list show through the
    /// getter.
    /// </summary>
    public ArrayList InputLayerWeights
    {
      get { return m_pInputLayerWeights; }
      set
      {
        try
        {
          m_pInputLayerWeights = value;
        }
        catch
        {
          throw new Exception("Error assigning input layer weights");
        }
      }
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Resolves each name in m_pInputLayers to the first map layer with that name, keeping the
    /// input order so index j here matches index j of the name list. A name with no match leaves a
    /// freshly created RasterLayer with no data source in its slot instead of null. A match that is
    /// not a raster layer throws InvalidCastException, rethrown with the same message.
    /// </summary>
    protected IRasterLayer[] getInputRasters(ref IMap pMap)
    {
      try
      {
        int i, j;
        IRasterLayer[] pInputRasterLayers = new IRasterLayer[m_pInputLayers.Count];
        for (j = 0; j < (m_pInputLayers.Count); j++)
        {
          pInputRasterLayers[j] = new RasterLayer();
          for (i = 0; i < pMap.LayerCount; i++)
          {
            if (pMap.get_Layer(i).Name == (string)m_pInputLayers[j])
            {
              pInputRasterLayers[j] = (IRasterLayer)pMap.get_Layer(i);
              break;
            }
          }
        }
        return pInputRasterLayers;

      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Returns the first layer named sName cast to IFeatureLayer. With no match the result is a
    /// new, empty FeatureLayer rather than null, unlike the public getFeatureLayer(string)
    /// overload, which returns null.
    /// </summary>
    protected IFeatureLayer getFeatureLayer(ref IMap pMap, string sName)
    {
      try
      {
        int i;
        IFeatureLayer pFLayer = new FeatureLayer();
        for (i = 0; i < pMap.LayerCount; i++)
        {
          if (pMap.get_Layer(i).Name == sName)
          {
            pFLayer = (IFeatureLayer)pMap.get_Layer(i);
            break;
          }
        }
        return pFLayer;
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Returns the layer's current selection. When nothing is selected it selects every feature of
    /// the layer, which changes the selection shown in the map as a side effect. It raises "No
    /// features selected." only when even that selection is empty.
    /// </summary>
    protected ISelectionSet getSelectionSet(IFeatureLayer pInFeatureLayer)
    {
      try
      {
        ISelectionSet pInSelectionSet;
        IFeatureSelection pFSelection = (IFeatureSelection)pInFeatureLayer;
        pInSelectionSet = pFSelection.SelectionSet;
        if (pInSelectionSet.Count == 0)
        {
          pFSelection.SelectFeatures(null, esriSelectionResultEnum.esriSelectionResultAdd, false);
          pInSelectionSet = pFSelection.SelectionSet;
          if (pInSelectionSet.Count == 0)
            throw new Exception("No features selected.");
        }
        return pInSelectionSet;
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);//Problem getting the input selection set
      }
    }

    /// <summary>
    /// Creates an empty output GRID that every input can fill: the extent is the intersection of
    /// all input extents and the cell size is the coarsest input cell in each direction. Example:
    /// inputs spanning x 0 to 1000 with 30-unit cells and x 500 to 1500 with 90-unit cells give x
    /// 500 to 1000 at 90 units. buildOutputRaster then truncates 500 / 90 to 5 columns.
    /// </summary>
    protected IRaster getOutputRaster(ref IMap pMap)
    {
      try
      {
        IRaster pOutRaster;
        // Get the selected layers into a IRasterLayer array, get raster objects into a IRaster array
        IRasterLayer[] pInputRasterLayers = getInputRasters(ref pMap);

        IRaster[] pInputRaster = new IRaster[m_pInputLayers.Count];
        IRasterStatistics pRStat;

        // Only band 0 of each input is checked; when it lacks statistics they are computed here
        // together with its histogram.
        for (int i = 0; i < m_pInputLayers.Count; i++)
        {
          pInputRaster[i] = pInputRasterLayers[i].Raster;

          bool bHasStats;
          ((IRasterBandCollection)pInputRaster[i]).Item(0).HasStatistics(out bHasStats);

          if (bHasStats)
          {
            pRStat = ((IRasterBandCollection)pInputRaster[i]).Item(0).Statistics;
          }
          else
          {
            ((IRasterBandCollection)pInputRaster[i]).Item(0).ComputeStatsAndHist();
            pRStat = ((IRasterBandCollection)pInputRaster[i]).Item(0).Statistics;
          }

        }

        int iRasters;
        IEnvelope pOutEnv;
        IRasterProps pRProps;
        // Both start at 0 so the loop below keeps the largest mean cell size seen; width and
        // height are tracked separately, so X may come from one input and Y from another.
        double dX = 0;         // n x n cell size
        double dY = 0;         // cell size may vary dep. on projection

        iRasters = pInputRaster.Length;
        pRProps = (IRasterProps)pInputRaster[0];
        pOutEnv = pRProps.Extent; // Returns a clone...
        // The loop intersects input 0 with itself as well, which leaves the starting envelope
        // unchanged. After it, the envelope covers only the area all inputs share.
        for (int i = 0; i < iRasters; i++)
        {
          pRProps = (IRasterProps)pInputRaster[i];
          pOutEnv.Intersect(pRProps.Extent); // intersect env with each input raster

          if (pRProps.MeanCellSize().X > dX)
            dX = pRProps.MeanCellSize().X;  // Assume that cells are NON-rectangular
          if (pRProps.MeanCellSize().Y > dY)
            dY = pRProps.MeanCellSize().Y;
        }

        // Create a temporary output GRID in the path specified
        pOutRaster = buildOutputRaster(pOutEnv, dX, dY, m_sPath, m_sName + "tmp");
        return pOutRaster;

      }
      catch (Exception ee)
      {
        throw new Exception(ee.Message);
      }
    }

    /// <summary>
    /// Returns the first standalone table in the map with the given name, cast directly to ITable,
    /// or null when none matches. getTable, by contrast, returns the wrapped table from the Table
    /// property.
    /// </summary>
    protected ITable getStandAloneTable(ref IMap pMap, string sName)
    {
      try
      {
        IStandaloneTableCollection pScoreCollection = (IStandaloneTableCollection)pMap;
        IStandaloneTable pStndTab;
        for (int i = 0; i < pScoreCollection.StandaloneTableCount; i++)
        {
          pStndTab = pScoreCollection.get_StandaloneTable(i);
          if (pStndTab.Name == sName) //does the table exist?
            return (ITable)pStndTab; //return ITable of StandAlone
        }
        return null;
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);//Problem obtaining table by name
      }
    }

    /// <summary>
    /// Maps each row's sFieldKey text to its sFieldValue text from band 0's attribute table. Both
    /// values go through getStringValue and Trim, and StringDictionary stores keys in lowercase.
    /// Keys differing only in case or surrounding spaces therefore collide and Add throws, as does
    /// a null or unsupported value; either ends as "Error building dictionary." plus the inner
    /// message.
    /// </summary>
    protected StringDictionary getValueFieldDictionary(IRaster pRaster, string sFieldKey, string sFieldValue)
    {
      StringDictionary pDictionary = new StringDictionary();
      try
      {
        IRasterBandCollection pRasterBands = (IRasterBandCollection)pRaster;
        IRasterBand pBand = pRasterBands.Item(0);

        ITable pITable;
        bool bHasTable;
        pBand.HasTable(out bHasTable);
        if (!bHasTable) throw new Exception("Error finding table in GRID");
        pITable = pBand.AttributeTable;

        // FindField returns -1 for a missing field name, and get_Value(-1) then throws inside the
        // loop, so a misspelt field name also ends as the dictionary error.
        int iKeyIndex = pITable.FindField(sFieldKey);
        int iValueIndex = pITable.FindField(sFieldValue);

        object oKey, oData;
        IRow pRow;
        // GetRow takes an object ID, so this reads IDs 0 through RowCount-1. An ID missing from
        // that range makes GetRow throw, and rows with IDs beyond it are not read.
        for (int i = 0; i < pITable.RowCount(null); i++)
        {
          pRow = pITable.GetRow(i);
          oKey = pRow.get_Value(iKeyIndex);
          oData = pRow.get_Value(iValueIndex);
          pDictionary.Add(this.getStringValue(oKey).Trim(), this.getStringValue(oData).Trim());
        }

      }
      catch (Exception e)
      {
        throw new Exception("Error building dictionary. " + e.Message);
      }
      return pDictionary;
    }

    /// <summary>
    /// Same mapping as the raster overload, read from any table; the same ID range and
    /// duplicate-key rules apply.
    /// </summary>
    protected StringDictionary getValueFieldDictionary(ITable pTable, string sFieldKey, string sFieldValue)
    {
      StringDictionary pDictionary = new StringDictionary();
      try
      {
        int iKeyIndex = pTable.FindField(sFieldKey);
        int iValueIndex = pTable.FindField(sFieldValue);

        object oKey, oData;
        IRow pRow;
        for (int i = 0; i < pTable.RowCount(null); i++)
        {
          pRow = pTable.GetRow(i);
          oKey = pRow.get_Value(iKeyIndex);
          oData = pRow.get_Value(iValueIndex);
          pDictionary.Add(this.getStringValue(oKey).Trim(), this.getStringValue(oData).Trim());
        }

      }
      catch (Exception e)
      {
        throw new Exception("Error building dictionary. " + e.Message);
      }
      return pDictionary;
    }

    /// <summary>
    /// Collects the distinct, non-empty values of one attribute-table field, trimmed and
    /// lowercased, in first-seen order. Example: rows "Oak", " oak", "" and "Pine" give ["oak",
    /// "pine"]. IndexOf scans the list for every row, so the work grows with rows times distinct
    /// values.
    /// </summary>
    public ArrayList getValueFieldList(IRaster pRaster, string sFieldValue)
    {
      ArrayList pArray = new ArrayList();
      try
      {
        IRasterBandCollection pRasterBands = (IRasterBandCollection)pRaster;
        IRasterBand pBand = pRasterBands.Item(0);

        ITable pITable;
        bool bHasTable;
        pBand.HasTable(out bHasTable);
        if (!bHasTable) throw new Exception("Error finding table in GRID");
        pITable = pBand.AttributeTable;

        int iValueIndex = pITable.FindField(sFieldValue);

        object oData;
        string sData;
        IRow pRow;
        for (int i = 0; i < pITable.RowCount(null); i++)
        {
          pRow = pITable.GetRow(i);
          oData = pRow.get_Value(iValueIndex);
          sData = this.getStringValue(oData).Trim().ToLower();
          if ((pArray.IndexOf(sData) < 0) && (sData != ""))
            pArray.Add(sData);
        }
      }
      catch (Exception e)
      {
        throw new Exception("Error building dictionary. " + e.Message);
      }
      return pArray;
    }

    /// <summary>
    /// Rasterizes a feature layer into a GRID named sName inside the sPath folder, using the given
    /// extent and cell size and the feature class's own spatial reference. Returns the new
    /// dataset's default raster. The folder must already exist, since it is opened rather than
    /// created.
    /// </summary>
    protected IRaster convertFeatureToRaster(string sPath, string sName, IFeatureLayer pFeatureLayer, IEnvelope pExtents, double dCellSize)
    {
      try
      {
        //Raster Output
        IConversionOp pConvertRasterOp = new RasterConversionOp();
        IRasterAnalysisEnvironment pRaterEnv = (IRasterAnalysisEnvironment)pConvertRasterOp;
        IGeoDataset pFeatureLayerGDS = (IGeoDataset)pFeatureLayer.FeatureClass;
        object envType = dCellSize;
        object ext = pExtents;
        object snap = new object();
        pRaterEnv.SetExtent(esriRasterEnvSettingEnum.esriRasterEnvValue, ref ext, ref snap);
        pRaterEnv.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue, ref envType);
        pRaterEnv.OutSpatialReference = pFeatureLayerGDS.SpatialReference;

        IRasterDataset pRasterDataset = new RasterDataset();

        IWorkspaceFactory pWorkspaceFactory = new RasterWorkspaceFactory();
        IRasterWorkspace pRasterWorkspace = (IRasterWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
        pRasterDataset = pConvertRasterOp.ToRasterDataset(pFeatureLayerGDS, "GRID", (IWorkspace)pRasterWorkspace, sName); //converting
        return pRasterDataset.CreateDefaultRaster();
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Same conversion, but the values written come from sField: a FeatureClassDescriptor with no
    /// query filter wraps every feature of the layer's DisplayFeatureClass. The output spatial
    /// reference still comes from the layer's FeatureClass.
    /// </summary>
    protected IRaster convertFeatureToRaster(string sPath, string sName, string sField, IFeatureLayer pFeatureLayer, IEnvelope pExtents, double dCellSize)
    {
      try
      {
        // Limiting the features for this to a specified field
        IFeatureClass pFeatClassToRasterize;
        IGeoFeatureLayer pGeoFeatureLayer = (IGeoFeatureLayer)pFeatureLayer;
        IDataset pDS = (IDataset)pGeoFeatureLayer.DisplayFeatureClass;
        pFeatClassToRasterize = (IFeatureClass)pDS;
        ITable pTable = (ITable)(IGeoFeatureLayer)pFeatureLayer;
        IFeatureClassDescriptor pFeatDescriptor = new FeatureClassDescriptor();
        IQueryFilter pQuery = null;
        pFeatDescriptor.Create(pFeatClassToRasterize, pQuery, sField);

        //Raster Output
        IConversionOp pConvertRasterOp = new RasterConversionOp();
        IRasterAnalysisEnvironment pRaterEnv = (IRasterAnalysisEnvironment)pConvertRasterOp;
        IGeoDataset pFeatureLayerGDS = (IGeoDataset)pFeatureLayer.FeatureClass;
        object envType = dCellSize;
        object ext = pExtents;
        object snap = new object();
        pRaterEnv.SetExtent(esriRasterEnvSettingEnum.esriRasterEnvValue, ref ext, ref snap);
        pRaterEnv.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue, ref envType);
        pRaterEnv.OutSpatialReference = pFeatureLayerGDS.SpatialReference;

        IRasterDataset pRasterDataset = new RasterDataset();

        IWorkspaceFactory pWorkspaceFactory = new RasterWorkspaceFactory();
        IRasterWorkspace pRasterWorkspace = (IRasterWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
        pRasterDataset = pConvertRasterOp.ToRasterDataset((IGeoDataset)pFeatDescriptor, "GRID", (IWorkspace)pRasterWorkspace, sName); //converting
        return pRasterDataset.CreateDefaultRaster();
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Converts a boxed integral or Double value to double. Single, Decimal, strings and DBNull are
    /// not handled and raise "Unknown object type". Example: a boxed Int16 7 gives 7.0, while Int64
    /// and UInt64 values above 2^53 may lose their low digits.
    /// </summary>
    protected double getDoubleValue(object pObject)
    {
      try
      {
        double dData = -1;
        if (pObject is Byte)
          dData = (Byte)pObject;
        else if (pObject is SByte)
          dData = (SByte)pObject;
        else if (pObject is Int16)
          dData = (Int16)pObject;
        else if (pObject is Int32)
          dData = (Int32)pObject;
        else if (pObject is Int64)
          dData = (Int64)pObject;
        else if (pObject is UInt16)
          dData = (UInt16)pObject;
        else if (pObject is UInt32)
          dData = (UInt32)pObject;
        else if (pObject is UInt64)
          dData = (UInt64)pObject;
        else if (pObject is Double)
          dData = (Double)pObject;
        else
          throw new Exception("Unknown object type");

        return dData;
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Converts a boxed string, char, integral or Double value to text. Double uses the current
    /// culture, so 1.5 can come out as "1,5" on some systems. Single and DBNull raise "Unknown
    /// object type", which makes the dictionary and list builders above fail on null cells.
    /// </summary>
    protected string getStringValue(object pObject)
    {
      try
      {
        string sData = "";
        if (pObject is string)
          sData = (string)pObject;
        else if (pObject is char)
          sData = ((char)pObject).ToString();
        else if (pObject is Byte)
          sData = ((Byte)pObject).ToString();
        else if (pObject is SByte)
          sData = ((SByte)pObject).ToString();
        else if (pObject is Int16)
          sData = ((Int16)pObject).ToString();
        else if (pObject is Int32)
          sData = ((Int32)pObject).ToString();
        else if (pObject is Int64)
          sData = ((Int64)pObject).ToString();
        else if (pObject is UInt16)
          sData = ((UInt16)pObject).ToString();
        else if (pObject is UInt32)
          sData = ((UInt32)pObject).ToString();
        else if (pObject is UInt64)
          sData = ((UInt64)pObject).ToString();
        else if (pObject is Double)
          sData = ((Double)pObject).ToString();
        else
          throw new Exception("Unknown object type");

        return sData;
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Creates a blank single-band GRID of 32-bit integer cells anchored at the envelope's
    /// lower-left corner, with no spatial reference passed. Columns and rows are the extent divided
    /// by the cell size and truncated. A 1000-unit width with 30-unit cells gives 33 columns
    /// covering 990 units, so the right and top edges may be trimmed.
    /// </summary>
    protected IRaster buildOutputRaster(IEnvelope pExtent, double dCellX, double dCellY, string sPath, string sName)
    {
      try
      {
        // The SA version of convert is having problems where the SR has a false easting that is negative
        // problems then are created for all points (in geog) less than the negative FE.
        IWorkspaceFactory pWKSFact = new RasterWorkspaceFactory();
        IRasterWorkspace2 pRWorkspace = (IRasterWorkspace2)pWKSFact.OpenFromFile(sPath, 0);
        IPoint pPt = pExtent.LowerLeft;
        IRasterDataset pRasterDataset;
        int iWidth = (int)(pExtent.Width / dCellX);
        int iHeight = (int)(pExtent.Height / dCellY);
        pRasterDataset = pRWorkspace.CreateRasterDataset(sName, "GRID", pPt, iWidth, iHeight,
          dCellX, dCellY, 1, rstPixelType.PT_LONG, null, false);
        return pRasterDataset.CreateDefaultRaster();
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Writes pArray as an ASCII grid file sPath\sName.dat and imports it, replacing pRaster with
    /// the new grid. The array is indexed [column, row]: dimension 0 is ncols, dimension 1 is
    /// nrows, and row 0 is written first, which the ASCII grid format treats as the top row. Since
    /// ASCII2Raster reads from m_sPath, sPath must be that same folder for the import to find the
    /// file.
    /// </summary>
    protected void buildASCIIGRID(string sPath, string sName, ref IRaster pRaster, ref Array pArray)
    {
      try
      {
        System.IO.TextWriter tw = new System.IO.StreamWriter(sPath + "\\" + sName + ".dat", false, System.Text.Encoding.ASCII);
        IEnvelope pPrjWindow;
        IRasterProps pRProp = pRaster as IRasterProps;
        pPrjWindow = pRProp.Extent; //get our Env about the pRaster extent

        int iGridSizeX = pArray.GetLength(0);
        int iGridSizeY = pArray.GetLength(1);

        // Header position and cell size come from pRaster, while ncols and nrows come from the
        // array, so both must describe the same grid. Numbers use the invariant culture so the
        // decimal separator is a point whatever the system locale.
        tw.WriteLine("ncols " + iGridSizeX.ToString());
        tw.WriteLine("nrows " + iGridSizeY.ToString());
        tw.WriteLine("xllcorner " + pPrjWindow.Envelope.LowerLeft.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
        tw.WriteLine("YLLCORNER " + pPrjWindow.Envelope.LowerLeft.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
        tw.WriteLine("cellsize " + pRProp.MeanCellSize().X.ToString(System.Globalization.CultureInfo.InvariantCulture));
        // With nodata_value 0, every cell whose value is 0 becomes NoData in the imported grid.
        tw.WriteLine("nodata_value 0");

        int i;
        StringBuilder sbLine;
        int j;
        for (i = 0; i < iGridSizeY; i++)
        {
          sbLine = new StringBuilder();
          for (j = 0; j < iGridSizeX; j++)
          {
            sbLine.Append(Convert.ToString(pArray.GetValue(j, i), System.Globalization.CultureInfo.InvariantCulture));
            if (j < iGridSizeX - 1)
              sbLine.Append(" ");
          }
          tw.WriteLine(sbLine.ToString());
        }
        // Closing before the import flushes the writer, so ASCII2Raster sees the whole file.
        tw.Close();

        pRaster = ASCII2Raster(sName + ".dat", sName);


      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }

    }

    /// <summary>
    /// Same file output as the ref overload, but the imported grid is returned and the pRaster
    /// argument is left as it was.
    /// </summary>
    protected IRaster buildASCIIGRID(string sPath, string sName, IRaster pRaster, ref Array pArray)
    {
      try
      {

        System.IO.TextWriter tw = new System.IO.StreamWriter(sPath + "\\" + sName + ".dat", false, System.Text.Encoding.ASCII);
        IEnvelope pPrjWindow;
        IRasterProps pRProp = pRaster as IRasterProps;
        pPrjWindow = pRProp.Extent; //get our Env about the pRaster extent

        int iGridSizeX = pArray.GetLength(0);
        int iGridSizeY = pArray.GetLength(1);

        tw.WriteLine("ncols " + iGridSizeX.ToString());
        tw.WriteLine("nrows " + iGridSizeY.ToString());
        tw.WriteLine("xllcorner " + pPrjWindow.Envelope.LowerLeft.X.ToString(System.Globalization.CultureInfo.InvariantCulture));
        tw.WriteLine("YLLCORNER " + pPrjWindow.Envelope.LowerLeft.Y.ToString(System.Globalization.CultureInfo.InvariantCulture));
        tw.WriteLine("cellsize " + pRProp.MeanCellSize().X.ToString(System.Globalization.CultureInfo.InvariantCulture));
        tw.WriteLine("nodata_value 0");

        int i;
        StringBuilder sbLine;
        int j;
        for (i = 0; i < iGridSizeY; i++)
        {
          sbLine = new StringBuilder();
          for (j = 0; j < iGridSizeX; j++)
          {
            sbLine.Append(Convert.ToString(pArray.GetValue(j, i), System.Globalization.CultureInfo.InvariantCulture));
            if (j < iGridSizeX - 1)
              sbLine.Append(" ");
          }
          tw.WriteLine(sbLine.ToString());
        }
        tw.Close();

        IRaster pTempRaster = ASCII2Raster(sName + ".dat", sName);
        return pTempRaster;

      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }

    }

    /// <summary>
    /// Imports m_sPath\sTextFile into a GRID named sOutputGrid in the same folder and returns its
    /// default raster. The final true asks for an integer grid, so fractional values in the text
    /// are not kept as floating-point cells.
    /// </summary>
    protected IRaster ASCII2Raster(string sTextFile, string sOutputGrid)
    {
      try
      {
        IRasterImportOp pRasterImport;
        RasterConversionOp pConvertRaster = new RasterConversionOp();
        pRasterImport = (IRasterImportOp)pConvertRaster;

        //Use the output path...
        IWorkspace pWs;
        IWorkspaceFactory pWsFactory = new RasterWorkspaceFactory();
        pWs = pWsFactory.OpenFromFile(m_sPath, 0);

        IRasterDataset pRasterDs = pRasterImport.ImportFromASCII(m_sPath + "\\" + sTextFile, pWs, sOutputGrid, "GRID", true);

        return pRasterDs.CreateDefaultRaster();

      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }

    }
    #endregion

    #region Public Methods
    /// <summary>
    /// True when any point or multipoint feature layer in the map carries this name; other layers
    /// with the same name are skipped rather than ending the search.
    /// </summary>
    public bool isPointLayer(string sLayerName)
    {
      try
      {
        IMap pMap = m_pMxDoc.FocusMap;
        IFeatureLayer pFeatureLayer;
        IFeatureClass pFeatureClass;
        for (int i = 0; i < pMap.LayerCount; i++)
        {
          if (pMap.get_Layer(i) is IFeatureLayer)
          {
            pFeatureLayer = (IFeatureLayer)pMap.get_Layer(i);
            pFeatureClass = pFeatureLayer.FeatureClass;
            if (((pFeatureClass.ShapeType == esriGeometryType.esriGeometryPoint) | (pFeatureClass.ShapeType == esriGeometryType.esriGeometryMultipoint)) && (sLayerName == pFeatureLayer.Name))
              return true;
          }
        }
      }
      catch
      {
        throw new Exception("Unable to get point layer(s) from current project. Check to see if a point layer is loaded into the project.");
      }
      return false;
    }

    /// <summary>
    /// Decides on the first layer with the given name only: if that one is not a raster layer, the
    /// answer is false even when a later layer of the same name is one.
    /// </summary>
    public bool isRasterLayer(string sLayerName)
    {
      try
      {
        IMap pMap = m_pMxDoc.FocusMap;
        ILayer pLayer;
        for (int i = 0; i < pMap.LayerCount; i++)
        {
          pLayer = pMap.get_Layer(i);
          if (sLayerName == pLayer.Name)
          {
            if (pLayer is IRasterLayer)
              return true;
            else
              return false;
          }
        }
      }
      catch
      {
        throw new Exception("Unable to determine if it is a raster layer.");
      }
      return false;
    }

    /// <summary>
    /// Same first-match rule as isRasterLayer, testing for a feature layer.
    /// </summary>
    public bool isFeatureLayer(string sLayerName)
    {
      try
      {
        IMap pMap = m_pMxDoc.FocusMap;
        ILayer pLayer;
        for (int i = 0; i < pMap.LayerCount; i++)
        {
          pLayer = pMap.get_Layer(i);
          if (sLayerName == pLayer.Name)
          {
            if (pLayer is IFeatureLayer)
              return true;
            else
              return false;
          }
        }
      }
      catch
      {
        throw new Exception("Unable to determine if it is a raster layer.");
      }
      return false;
    }

    /// <summary>
    /// Returns the first layer with the given name when it is a raster layer, and null when it is
    /// not or when no layer has that name.
    /// </summary>
    public IRasterLayer getRasterLayer(string sLayerName)
    {
      try
      {
        IMap pMap = m_pMxDoc.FocusMap;
        ILayer pLayer;
        IRasterLayer pRasterLayer;
        for (int i = 0; i < pMap.LayerCount; i++)
        {
          pLayer = pMap.get_Layer(i);
          if (sLayerName == pLayer.Name)
          {
            if (pLayer is IRasterLayer)
            {
              pRasterLayer = (IRasterLayer)pLayer;
              return pRasterLayer;
            }
            else
              return null;
          }
        }
      }
      catch
      {
        throw new Exception("Unable to get raster layer(s) from current project. Check to see if a point layer is loaded into the project.");
      }
      return null;
    }

    /// <summary>
    /// Public counterpart of the protected getFeatureLayer: same first-match rule, but a miss or a
    /// non-feature match gives null.
    /// </summary>
    public IFeatureLayer getFeatureLayer(string sLayerName)
    {
      try
      {
        IMap pMap = m_pMxDoc.FocusMap;
        ILayer pLayer;
        IFeatureLayer pFeatureLayer;
        for (int i = 0; i < pMap.LayerCount; i++)
        {
          pLayer = pMap.get_Layer(i);
          if (sLayerName == pLayer.Name)
          {
            if (pLayer is IFeatureLayer)
            {
              pFeatureLayer = (IFeatureLayer)pLayer;
              return pFeatureLayer;
            }
            else
              return null;
          }
        }
      }
      catch
      {
        throw new Exception("Unable to get feature layer(s) from current project. Check to see if a point layer is loaded into the project.");
      }
      return null;
    }

    /// <summary>
    /// Lowercased field names of the named raster layer's band 0 attribute table, in table order. A
    /// missing layer or a raster without a table raises the catch's message.
    /// </summary>
    public ArrayList getRasterColumnNames(string sLayerName)
    {
      ArrayList pArray = new ArrayList();
      try
      {
        IRasterLayer pRasterLayer = this.getRasterLayer(sLayerName);
        IRasterBandCollection pRasterBands = (IRasterBandCollection)pRasterLayer.Raster;
        IRasterBand pBand = pRasterBands.Item(0);

        ITable pITable;
        bool bHasTable;
        pBand.HasTable(out bHasTable);
        if (!bHasTable) throw new Exception("Error finding table in Raster");
        pITable = pBand.AttributeTable;
        IFields pFields = pITable.Fields;
        for (int i = 0; i < pFields.FieldCount; i++)
          pArray.Add(pFields.get_Field(i).Name.ToLower());
      }
      catch
      {
        throw new Exception("Unable to get raster column names from current project.");
      }
      return pArray;
    }

    /// <summary>
    /// Copies only the settings that are given onto a raster analysis operation: an envelope
    /// extent, a non-zero cell size, a mask, a spatial reference and an output folder. A null
    /// sOutputPath is not equal to "", so it reaches setRasterWorkspace and fails there, while ""
    /// leaves the output workspace unchanged. An object that does not implement
    /// IRasterAnalysisEnvironment raises "Invalid operation".
    /// </summary>
    public void setEnvironment(object pOp, IEnvelope pExtent, double dCell, IGeoDataset pMask, string sOutputPath, ISpatialReference pPrj)
    {
      try
      {
        if (!(pOp is IRasterAnalysisEnvironment))
          throw new Exception("Invalid operation");

        IRasterAnalysisEnvironment pRasterAnalysisEnv = (IRasterAnalysisEnvironment)pOp;
        if (pExtent != null)
        {
          object envExtent = pExtent;
          object snapExtent = null;
          pRasterAnalysisEnv.SetExtent(esriRasterEnvSettingEnum.esriRasterEnvValue, ref envExtent, ref snapExtent);
        }

        if (dCell != 0)
        {
          object envType = dCell;
          pRasterAnalysisEnv.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue, ref envType);
        }
        if (pMask != null)
          pRasterAnalysisEnv.Mask = pMask;
        if (pPrj != null)
          pRasterAnalysisEnv.OutSpatialReference = pPrj;
        if (sOutputPath != "")
          pRasterAnalysisEnv.OutWorkspace = this.setRasterWorkspace(sOutputPath);
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Opens an existing folder as a raster workspace; the folder is not created.
    /// </summary>
    public IWorkspace setRasterWorkspace(string sPath)
    {
      try
      {
        IWorkspaceFactory pWorkspaceFactory = new RasterWorkspaceFactory();
        return pWorkspaceFactory.OpenFromFile(sPath, 0);
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Treats two references as equal when their factory codes and names match, ignoring every
    /// parameter. Example: two custom projections with factory code 0 and the same name compare
    /// equal even if their false eastings differ.
    /// </summary>
    public bool SpatialReferenceEquals(ISpatialReference pSRef1, ISpatialReference pSRef2)
    {
      ISpatialReferenceInfo pSR1 = (ISpatialReferenceInfo)pSRef1;
      ISpatialReferenceInfo pSR2 = (ISpatialReferenceInfo)pSRef2;
      if (pSR1.FactoryCode != pSR2.FactoryCode)
        return false;
      else if (pSR1.Name != pSR2.Name)
        return false;
      else
        return true;
    }

    /// <summary>
    /// Exact floating-point comparison of every bound, Z and M included, so extents that differ by
    /// rounding count as different. Unset Z and M bounds (NaN) on both sides count as equal.
    /// </summary>
    public bool ExtentEquals(IEnvelope pEnv1, IEnvelope pEnv2)
    {
      // Because != with NaN is always true, envelopes whose X or Y bounds are NaN on both sides
      // still compare unequal.
      if ((pEnv1.XMax != pEnv2.XMax) ||
        (pEnv1.XMin != pEnv2.XMin) ||
        (pEnv1.YMax != pEnv2.YMax) ||
        (pEnv1.YMin != pEnv2.YMin) ||
        !pEnv1.ZMax.Equals(pEnv2.ZMax) ||
        !pEnv1.ZMin.Equals(pEnv2.ZMin) ||
        !pEnv1.MMax.Equals(pEnv2.MMax) ||
        !pEnv1.MMin.Equals(pEnv2.MMin)
        )
        return false;
      else
        return true;
    }

    /// <summary>
    /// Checks band 0 only. A raster layer whose Raster is null throws here, since nothing is
    /// caught.
    /// </summary>
    public bool RasterHasTable(IRasterLayer pRasterLayer)
    {
      IRasterBandCollection pRasterBands = (IRasterBandCollection)pRasterLayer.Raster;
      IRasterBand pBand = pRasterBands.Item(0);

      bool bHasTable;
      pBand.HasTable(out bHasTable);
      if (bHasTable)
        return true;
      else
        return false;
    }

    /// <summary>
    /// Compares row and column counts, exact mean cell sizes, extents through ExtentEquals and
    /// spatial references through SpatialReferenceEquals, stopping at the first difference. Grids
    /// one cell-size rounding apart therefore count as different.
    /// </summary>
    public bool RasterPropsEquals(IRaster pRas1, IRaster pRas2)
    {
      IRasterProps rProp1 = (IRasterProps)pRas1;
      IRasterProps rProp2 = (IRasterProps)pRas2;
      if ((rProp1.Height != rProp2.Height) ||
        (rProp1.Width != rProp2.Width) ||
        (rProp1.MeanCellSize().X != rProp2.MeanCellSize().X) ||
        (rProp1.MeanCellSize().Y != rProp2.MeanCellSize().Y) ||
        !ExtentEquals(rProp1.Extent, rProp2.Extent) ||
        !SpatialReferenceEquals(rProp1.SpatialReference, rProp2.SpatialReference))
        return false;
      else
        return true;
    }

    /// <summary>
    /// Runs the map algebra script "[out] = combine(a,b)" with the two names inserted as given, so
    /// they must be terms the raster model can resolve. pInRaster is bound under the symbol input1
    /// and takes part only if the script refers to it.
    /// </summary>
    public IRaster combine2GRIDs(string sFileName1, string sFileName2, string sOutFileName, IRaster pInRaster)
    {
      try
      {
        IRasterModel pRasterModel = (IRasterModel)new RasterModel();

        RasterAnalysis pRasterAnalysis = (RasterAnalysis)pRasterModel;

        IRasterAnalysisEnvironment pRasterEnv;

        // GetSpatialAnalystSettings ignores the application it receives and returns a new
        // RasterAnalysis environment; its mask and output spatial reference are copied onto the
        // model.
        IApplication pApp = ((IDocument)m_pMxDoc).Parent;

        pRasterEnv = this.GetSpatialAnalystSettings(ref pApp);
        pRasterAnalysis.Mask = pRasterEnv.Mask;
        pRasterAnalysis.OutSpatialReference = pRasterEnv.OutSpatialReference;

        IWorkspace pWSpace;
        IWorkspaceFactory pWSpaceFact = new RasterWorkspaceFactory();
        // The output workspace is reopened from its path as a raster workspace and stored back on
        // that environment object, which is a separate object from the model.
        pWSpace = pWSpaceFact.OpenFromFile(pRasterEnv.OutWorkspace.PathName, 0);
        pRasterEnv.OutWorkspace = pWSpace;

        IRaster pRaster;
        pRasterModel.Script = "[" + sOutFileName + "] = combine(" + sFileName1 + "," + sFileName2 + ")";

        pRasterModel.BindRaster(pInRaster, "input1");
        pRasterModel.Execute();
        pRaster = pRasterModel.get_BoundRaster(sOutFileName);

        pRasterModel.UnbindSymbol("input1");
        return pRaster;
      }
      catch
      {
        throw new Exception("Unable to combine GRIDs. Check to make sure selected layers are in the same projection and that the layers overlap in some areas.");
      }
    }

    /// <summary>
    /// Three-input form of combine2GRIDs; the script becomes "[out] = combine(a,b,c)" and the
    /// environment handling is the same.
    /// </summary>
    public IRaster combine3GRIDs(string sFileName1, string sFileName2, string sFileName3, string sOutFileName, IRaster pInRaster)
    {
      try
      {
        IRasterModel pRasterModel = (IRasterModel)new RasterModel();

        RasterAnalysis pRasterAnalysis = (RasterAnalysis)pRasterModel;

        IRasterAnalysisEnvironment pRasterEnv;

        IApplication pApp = ((IDocument)m_pMxDoc).Parent;

        pRasterEnv = this.GetSpatialAnalystSettings(ref pApp);
        pRasterAnalysis.Mask = pRasterEnv.Mask;
        pRasterAnalysis.OutSpatialReference = pRasterEnv.OutSpatialReference;

        IWorkspace pWSpace;
        IWorkspaceFactory pWSpaceFact = new RasterWorkspaceFactory();
        pWSpace = pWSpaceFact.OpenFromFile(pRasterEnv.OutWorkspace.PathName, 0);
        pRasterEnv.OutWorkspace = pWSpace;

        IRaster pRaster;
        pRasterModel.Script = "[" + sOutFileName + "] = combine(" + sFileName1 + "," + sFileName2 + "," + sFileName3 + ")";

        pRasterModel.BindRaster(pInRaster, "input1");
        pRasterModel.Execute();
        pRaster = pRasterModel.get_BoundRaster(sOutFileName);

        pRasterModel.UnbindSymbol("input1");
        return pRaster;
      }
      catch
      {
        throw new Exception("Unable to combine GRIDs. Check to make sure selected layers are in the same projection and that the layers overlap in some areas.");
      }
    }

    /// <summary>
    /// Builds the combine script from any number of names, separated by ", ". Example: ["a", "b",
    /// "c"] gives "[out] = combine(a, b, c)", and a single name gives "combine(a)". An empty list
    /// makes pFileNames[-1] throw, which surfaces through the catch with its message appended.
    /// </summary>
    public IRaster combineNGRIDs(ArrayList pFileNames, string sOutFileName, IRaster pInRaster)
    {
      try
      {
        IRasterModel pRasterModel = (IRasterModel)new RasterModel();

        RasterAnalysis pRasterAnalysis = (RasterAnalysis)pRasterModel;

        IRasterAnalysisEnvironment pRasterEnv;

        IApplication pApp = ((IDocument)m_pMxDoc).Parent;

        pRasterEnv = this.GetSpatialAnalystSettings(ref pApp);
        pRasterAnalysis.Mask = pRasterEnv.Mask;
        pRasterAnalysis.OutSpatialReference = pRasterEnv.OutSpatialReference;

        IWorkspace pWSpace;
        IWorkspaceFactory pWSpaceFact = new RasterWorkspaceFactory();
        pWSpace = pWSpaceFact.OpenFromFile(pRasterEnv.OutWorkspace.PathName, 0);
        pRasterEnv.OutWorkspace = pWSpace;

        IRaster pRaster;

        string sScript;
        int i;
        sScript = "[" + sOutFileName + "] = combine(";
        for (i = 0; i <= pFileNames.Count - 2; i++)
          sScript = sScript + pFileNames[i] + ", ";
        sScript = sScript + pFileNames[pFileNames.Count - 1];
        sScript = sScript + ")";
        pRasterModel.Script = sScript;

        pRasterModel.BindRaster(pInRaster, "input1");
        pRasterModel.Execute();
        pRaster = pRasterModel.get_BoundRaster(sOutFileName);

        pRasterModel.UnbindSymbol("input1");
        return pRaster;
      }
      catch (Exception e)
      {
        throw new Exception("Unable to combine GRIDs.  Check to make sure selected layers are in the same projection and that the layers overlap in some areas. " + e.Message);
      }

    }

    #region NED
    /// <summary>
    /// Splits the path at its last backslash into folder and database name, creates a personal
    /// geodatabase there and opens it. Example: "work\out" gives folder "work" and name "out". The
    /// asserts run only in debug builds; in a release build a path with no backslash makes
    /// Substring(0, -1) throw ArgumentOutOfRangeException.
    /// </summary>
    public IWorkspace CreatePersonalGDB(string fullPathFileNameNoExt)
    {
      int iPos = fullPathFileNameNoExt.LastIndexOf("\\");
      System.Diagnostics.Debug.Assert(iPos > 0);
      string strFolder = fullPathFileNameNoExt.Substring(0, iPos);
      System.Diagnostics.Debug.Assert(iPos != fullPathFileNameNoExt.Length - 1);
      string strName = fullPathFileNameNoExt.Substring(iPos + 1);
      // Create a work space factory 
      ESRI.ArcGIS.esriSystem.IPropertySet propertySet = new ESRI.ArcGIS.esriSystem.PropertySetClass();
      propertySet.SetProperty("Database", strFolder + "\\" + strName);
      AccessWorkspaceFactory workspaceFactory = new AccessWorkspaceFactoryClass();
      ESRI.ArcGIS.esriSystem.IName name;
      try
      {
        // Create the Personal GDB
        name = (ESRI.ArcGIS.esriSystem.IName)((IWorkspaceFactory)workspaceFactory).Create(strFolder, strName, propertySet, 0);
      }
      catch (Exception ex)
      {
        // Only the create step is wrapped; a failure opening the new workspace propagates as
        // thrown.
        throw new ApplicationException(ex.Message + "\nCannot create the specified personal geodatabase");
      }
      // Open a Workspace  
      IWorkspace pWS;
      pWS = (IWorkspace)name.Open();
      return pWS;
    }

    /// <summary>
    /// Creates the .mdb through ADOX only when no file of that name exists; an existing file is
    /// left as it is and no error is raised.
    /// </summary>
    public void CreateAccessMDB(string fullPathFileNameNoExt)
    {
      if (System.IO.File.Exists(fullPathFileNameNoExt+".mdb")==false)
      {
        try
        {
          ADOXUtil oADOX = new ADOXUtil();
          Catalog pCatalog = new CatalogClass();
          oADOX.MakeDatabase(ref pCatalog, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fullPathFileNameNoExt + ".mdb;");
        }
        catch (Exception e)
        {
          throw new Exception("Unable to generate new database file.  " + e.Message);
        }
      }
    }

    /// <summary>
    /// Returns a newly created RasterAnalysis environment on each call; pApp is not read.
    /// </summary>
    public IRasterAnalysisEnvironment GetSpatialAnalystSettings(ref ESRI.ArcGIS.Framework.IApplication pApp)
    {
      try
      {
        IGeoAnalysisEnvironment pGaEnv = new RasterAnalysis();
        IRasterAnalysisEnvironment pRaEnv = (IRasterAnalysisEnvironment)pGaEnv;
        return pRaEnv;
      }
      catch (Exception e)
      {
        throw new Exception("Failed in getting SpatialAnalyst Setting: " + e.Message);
      }
    }

    /// <summary>
    /// Copies a table or feature class from one workspace to another. Workspace names come from the
    /// property sets and GetProgID, bOutFC picks feature class names over table names for both
    /// ends, and a non-empty sOutFDName places the output in that feature dataset. Fields are
    /// validated first and the user may cancel over renamed fields, while feature classes get a
    /// one-level spatial index grid from DefaultIndexGrid. There is no try block, so ArcObjects
    /// exceptions reach the caller unchanged.
    /// </summary>
    public string ConvertData(IPropertySet pInPropertySet,
      string sInName,
      convDataType eInDataType,
      IPropertySet pOutPropertySet,
      string sOutName,
      string sOutFDName,
      convDataType eOutDataType,
      bool bOutFC)
    {

      IWorkspaceName pInWSName = new WorkspaceName() as IWorkspaceName;
      pInWSName.ConnectionProperties = pInPropertySet;
      pInWSName.WorkspaceFactoryProgID = this.GetProgID(eInDataType);

      IWorkspaceName pOutWSName = new WorkspaceName() as IWorkspaceName;
      pOutWSName.ConnectionProperties = pOutPropertySet;
      pOutWSName.WorkspaceFactoryProgID = this.GetProgID(eOutDataType);

      // Set up source dataset name
      IDatasetName pInDSName;
      if (bOutFC)
        pInDSName = new FeatureClassName() as IDatasetName;
      else
        pInDSName = new TableName() as IDatasetName;
      pInDSName.Name = sInName;
      pInDSName.WorkspaceName = pInWSName;

      // Set up target feature dataset name
      IDatasetName pOutDatasetName;
      if (sOutFDName == "")
        pOutDatasetName = null;
      else
      {
        pOutDatasetName = new FeatureDatasetName() as IDatasetName;
        pOutDatasetName.WorkspaceName = pOutWSName;
        pOutDatasetName.Name = sOutFDName;
      }

      // Set up target dataset name
      IDatasetName pOutDSName;
      if (bOutFC)
      {
        pOutDSName = new FeatureClassName() as IDatasetName;
        if (pOutDatasetName != null)
        {
          IFeatureClassName pFClassOutName = (IFeatureClassName)pOutDSName;
          pFClassOutName.FeatureDatasetName = pOutDatasetName;
        }
      }
      else
        pOutDSName = new TableName() as IDatasetName;
      pOutDSName.WorkspaceName = pOutWSName;
      pOutDSName.Name = sOutName;

      IName pInName = pInDSName as IName;
      ITable pFromTable;

      // For raster input, sInName is looked up as a raster layer in the map and its attribute
      // table is read instead of opening the dataset name; that table supplies the fields
      // validated below.
      if (eInDataType == convDataType.convDataTypeRaster)
        pFromTable = ((IAttributeTable)getRasterLayer(sInName)).AttributeTable;
      else
      {
        pFromTable = pInName.Open() as ITable;
      }

      IFields pOrgFields = pFromTable.Fields;
      IFieldChecker pFChecker = new FieldChecker();
      IEnumFieldError pEnumErrors;
      IFields pTargetFields;
      // pTargetFields receives the corrected field set, and that set, not pOrgFields, defines the
      // output.
      pFChecker.Validate(pOrgFields, out pEnumErrors, out pTargetFields); //can't get this to work with SDE Oracle tables

      if (pEnumErrors != null)
      {
        string str = "Some columns will be given new names as follows:";

        IFieldError pErr;
        IField pField;
        IField pFieldErr;
        pErr = pEnumErrors.Next(); //Need not loop because processing in order...
        while (pErr != null)
        {
          pField = pOrgFields.get_Field(pErr.FieldIndex);
          pFieldErr = pTargetFields.get_Field(pErr.FieldIndex);
          str += ("\n" + pFieldErr.Name + "\treason: " + pField.Name + "  " + GetFieldError(pErr.FieldError));
          pErr = pEnumErrors.Next();
        }
        str += "\n\nContinue?";
        // Answering No stops before any data is written and returns "Load Cancelled"; Yes
        // continues with the corrected fields.
        DialogResult iRes = MessageBox.Show(str, "Field Errors", MessageBoxButtons.YesNo);
        if (iRes == DialogResult.No)
          return "Load Cancelled";
      }

      IGeometryDef pGeoDef;
      pGeoDef = null;
      if (bOutFC)
      {
        IField pGeoField = null;
        // Takes the first geometry field of the corrected fields; when there is none, pGeoField
        // stays null and reading GeometryDef throws.
        for (int i = 0; i < pTargetFields.FieldCount; ++i)
          if (pTargetFields.get_Field(i).Type == esriFieldType.esriFieldTypeGeometry)
          {
            pGeoField = pTargetFields.get_Field(i);
            break;
          }
        pGeoDef = pGeoField.GeometryDef;
        IGeometryDefEdit pGeoDefEdit = (IGeometryDefEdit)pGeoDef;
        pGeoDefEdit.GridCount_2 = 1;
        // The single grid size comes from DefaultIndexGrid on the source, and the cast requires
        // the source table to be a feature class.
        pGeoDefEdit.set_GridSize(0, DefaultIndexGrid((IFeatureClass)pFromTable));
        pGeoDefEdit.SpatialReference_2 = pGeoField.GeometryDef.SpatialReference;
      }

      IFeatureDataConverter pFdatacon = new FeatureDataConverter();

      IEnumInvalidObject pErrorObjects;
      if (bOutFC)
      {
        // The null query filter converts every row; "" is the configuration keyword, 1000 the
        // flush interval and 0 the parent window.
        pErrorObjects = pFdatacon.ConvertFeatureClass(
          (IFeatureClassName)pInDSName,
          null,
          (IFeatureDatasetName)pOutDatasetName,          //Used to generate a FC
          (IFeatureClassName)pOutDSName,
          pGeoDef,
          pTargetFields,
          "",
          1000,
          0);
      }
      else
      {
        pErrorObjects = pFdatacon.ConvertTable(
          pInDSName,
          null,
          pOutDSName,
          pTargetFields,
          "",
          1000,
          0);
      }
      // An empty invalid-object enumeration means every row converted.
      IInvalidObjectInfo pInvalidInfo = pErrorObjects.Next();
      if (pInvalidInfo == null)
        return "Load completed";
      else //Let us know which ones are a problem..
      {
        string InvalidObjects = "";
        while (pInvalidInfo != null)
        {
          // Each entry is an object ID, a tab and the description, appended with no separator
          // between entries.
          InvalidObjects = InvalidObjects + pInvalidInfo.InvalidObjectID + "\t" +
            pInvalidInfo.ErrorDescription;
          pInvalidInfo = pErrorObjects.Next();
        }
        return "Load completed with errors. " + InvalidObjects;
      }
    }

    /// <summary>
    /// Maps a conversion data type to a workspace factory ProgID. dBase shares the shapefile
    /// factory and INFO shares the coverage factory; any value not listed returns "".
    /// </summary>
    public string GetProgID(convDataType eDataType)
    {
      string sProgID = "";
      switch (eDataType)
      {
        case convDataType.convDataTypeGDB:
          sProgID = "esriCore.SDEWorkspaceFactory.1";
          break;
        case convDataType.convDataTypeShapefile:
          sProgID = "esriCore.ShapefileWorkspaceFactory.1";
          break;
        case convDataType.convDataTypePersonalGDB:
          sProgID = "esriCore.AccessWorkspaceFactory.1";
          break;
        case convDataType.convDataTypeOLEDB:
          sProgID = "esriCore.OLEDBWorkspaceFactory.1"; // Only used with OLEDB conversions (from)
          break;
        case convDataType.convDataTypeCoverage:
          sProgID = "esriCore.ArcInfoWorkspaceFactory.1";
          break;
        case convDataType.convDataTypeDbase:
          sProgID = "esriCore.ShapefileWorkspaceFactory.1"; // Used for Xbase also (.DBF)
          break;
        case convDataType.convDataTypeInfo:
          sProgID = "esriCore.ArcInfoWorkspaceFactory.1";
          break;
        case convDataType.convDataTypeRaster:
          sProgID = "esriCore.RasterWorkspaceFactory.1";
          break;
      }
      return sProgID;
    }

    /// <summary>
    /// Estimates a spatial index grid size from a sample of features. iTotal is the feature count
    /// minus 1: a class of 0 or 1 features gives 1000, and point classes go to
    /// DefaultIndexGridPoint. Otherwise up to 1000 IDs are sampled from field 0 and the matching
    /// features' envelopes are measured. mAvg tracks the largest envelope side, mMin the smallest
    /// side, and mean sums the short-to-long side ratios, starting from 1.
    /// </summary>
    private double DefaultIndexGrid(IFeatureClass InFC)
    {
      int iTotal, iMax;
      IFields pFields;
      IField pField;
      string fString;

      IFeature pFeature;
      IFeatureCursor pFCur;
      IEnvelope pEnv;
      IQueryFilter pQFil;
      ArrayList RandFeats = new ArrayList();
      int B;

      int k;
      double mAvg, mMin, mean;
      mAvg = 0;
      mMin = 1E12;
      mean = 1;

      int maxTries;

      int iMultiplier = 1;
      int iKludge = 1;

      iTotal = InFC.FeatureCount(null) - 1;

      if (iTotal <= 0)
        return 1000;

      if (InFC.ShapeType == esriGeometryType.esriGeometryPoint || InFC.ShapeType == esriGeometryType.esriGeometryMultipoint)
        return DefaultIndexGridPoint(InFC);

      // With the multiplier at 1, iMax is the smaller of iTotal and 1000.
      iMax = iTotal * iMultiplier;
      if (iMax > 1000)
        iMax = 1000;

      pFields = InFC.Fields;
      pField = pFields.get_Field(0);
      fString = pField.Name;

      // The step iTotal / iMax uses integer division. 500 features give IDs 1 to 499 in steps of
      // 1. 2501 features give iTotal 2500, iMax 1000 and a step of 2, so the IDs are 1, 3, ...
      // 2499, that is 1250 IDs.
      for (k = 1; k <= iTotal; k += iTotal / iMax)
        RandFeats.Add(k);
      // IDs are queried in batches of at most 250 per IN list, using field 0's name as the ID
      // field; IDs with no matching feature simply add nothing.
      for (B = 0; B < RandFeats.Count; B = B + 250)
      {
        maxTries = Math.Min(RandFeats.Count - B, 250);
        string sWhere = fString + " IN(";
        for (int i = 0; i < maxTries; i++)
          sWhere = sWhere + RandFeats[B + i].ToString() + ",";
        sWhere = sWhere.Substring(0, sWhere.Length - 1) + ")";
        pQFil = new QueryFilter();
        pQFil.WhereClause = sWhere;
        pFCur = InFC.Search(pQFil, true);
        pFeature = pFCur.NextFeature();
        while (pFeature != null)
        {
          pEnv = pFeature.Extent;
          mAvg = Math.Max(mAvg, Math.Max(pEnv.Width, pEnv.Height));
          mMin = Math.Min(mMin, Math.Min(pEnv.Width, pEnv.Height));

          // Once any sampled side has been 0, mMin stays 0 and each later feature adds 0.0001
          // instead of its side ratio.
          if (mMin != 0)
            mean += Math.Min(pEnv.Width, pEnv.Height) / Math.Max(pEnv.Width, pEnv.Height);
          else
            mean += 1.0 / 10000;

          pFeature = pFCur.NextFeature();
        }
      }

      // Example: two sampled features of 10 by 20 and 30 by 30 give mAvg 30, mMin 10 and mean 1 +
      // 0.5 + 1 = 2.5. With iMax 2 the ratio 1.25 exceeds 0.5, so the result is 10 + (30 - 10) / 2
      // = 20. Mostly elongated features push the ratio down and switch the result to half the
      // largest side.
      if ((mean / iMax) > .5)
        return (mMin + (mAvg - mMin) / 2) * iKludge;
      else
        return (mAvg / 2) * iKludge;
    }

    /// <summary>
    /// Point layers: the square root of (extent area / point count), a length. Example: a 1000 by
    /// 1000 extent with 100 points gives the square root of 10000, 100. An empty class or extent
    /// gives 1000.
    /// </summary>
    private double DefaultIndexGridPoint(IFeatureClass pInFC)
    {
      IGeoDataset pInGDS = (IGeoDataset)pInFC;
      IEnvelope pExtent = pInGDS.Extent;

      int iCount = pInFC.FeatureCount(null);
      if ((iCount == 0) || (pExtent.IsEmpty))
        return 1000.0d; //Should really never happen
      // Simple average density estimate
      double dArea = pExtent.Height * pExtent.Width;
      return Math.Pow(dArea / iCount, 0.5d);
    }

    /// <summary>
    /// Short reason text for the field-check message; error types not listed give "".
    /// </summary>
    private string GetFieldError(esriFieldNameErrorType eError)
    {
      string s = "";
      switch (eError)
      {
        case esriFieldNameErrorType.esriSQLReservedWord:
          s = "is SQL reserved word";
          break;
        case esriFieldNameErrorType.esriDuplicatedWord:
          s = "is duplicated field name";
          break;
        case esriFieldNameErrorType.esriInvalidCharacter:
          s = "contains invalid character";
          break;
        case esriFieldNameErrorType.esriInvalidFieldNameLength:
          s = "too long";
          break;
      }
      return s;
    }

    /// <summary>
    /// Splits a path at its last backslash: option 0 returns the folder part and any other option
    /// the last component. Example: "a\b\c.shp" gives "a\b" or "c.shp". Both parts are computed
    /// before the option is checked, so a path with no backslash throws from Substring(0, -1)
    /// whichever option is asked for.
    /// </summary>
    public string GetPathName(string sPath, int iOption)
    {
      int n = sPath.LastIndexOf(@"\");

      string name = sPath.Substring(n + 1, sPath.Length - 1 - n);
      string pPath = sPath.Substring(0, n);

      if (iOption == 0)
        return pPath;
      else
        return name;
    }
    #endregion NED

    /// <summary>
    /// Exports the attribute table behind a named map layer to a table in an existing Access file
    /// through ExportOperation. Feature layers supply their feature class and raster layers their
    /// attribute table. The parent window comes from m_pApp, so this overload needs the
    /// IApplication constructor. Failures are rewrapped with the inner exception's full ToString
    /// text, stack trace included.
    /// </summary>
    public void exportTableToAccess(string sLayerName, string sAccessFileName, string sTableName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;


        // get the table
        ITable pITable;
        IFeatureLayer pFLayer;
        IRasterLayer pRLayer;
        IAttributeTable pITbl;
        IStandaloneTable pStandaloneTable;
        object obj = (pMap.get_Layer(this.getLayerByIndex(sLayerName)));

        if (obj == null)
        {
          MessageBox.Show("No Feature feature layer or table selected");
          return;
        }
        if (obj is IFeatureLayer)
        {
          pFLayer = (IFeatureLayer)obj;
          pITable = (ITable)pFLayer.FeatureClass;
        }
        else if (obj is IStandaloneTable)
        {
          pStandaloneTable = (IStandaloneTable)obj;
          pITable = pStandaloneTable.Table;
        }
        else if (obj is IRasterLayer)
        {
          pRLayer = (IRasterLayer)obj;
          pITbl = (IAttributeTable)pRLayer;
          pITable = pITbl.AttributeTable;
        }
        else
        {
          MessageBox.Show("Selected item is not a table or feature layer");
          return;
        }
        IDataset pDataset = (IDataset)pITable;
        // Get the IDataset for the table you want to export to
        IDatasetName pSourceDatasetName = (IDatasetName)pDataset.FullName;

        IWorkspaceFactory pWFact;
        IWorkspace pOutWSpace;
        IDataset pOutDataset;
        IWorkspaceName pOutWorkspaceName;
        // The file named by sAccessFileName is opened as a personal geodatabase workspace, and the
        // target table name is placed in that workspace.
        pWFact = new AccessWorkspaceFactory();
        // Need to open with writing exclusive...
        pOutWSpace = pWFact.OpenFromFile(sAccessFileName, 0);
        pOutDataset = (IDataset)pOutWSpace;
        pOutWorkspaceName = (IWorkspaceName)pOutDataset.FullName;

        // Create the targetname
        IDatasetName pTargetDatasetName;
        pTargetDatasetName = new TableName() as IDatasetName;
        pTargetDatasetName.Name = sTableName;
        pTargetDatasetName.WorkspaceName = pOutWorkspaceName;
        // Create the new exportoperation, cast for it's ExportTable interface,
        // and then export the table...
        IExportOperation pExportOperation = new ExportOperation();
        IDocument pDoc = (IDocument)pMxDoc;
        pExportOperation.ExportTable(pSourceDatasetName, null, null, pTargetDatasetName, m_pApp.hWnd);
      }
      catch (Exception e)
      {
        throw new Exception("Unable to export table to Access database. " + e.ToString());
      }
    }

    /// <summary>
    /// Exports a given table into an Access file opened through an OLE DB workspace built from a
    /// Jet connection string. The parent window is taken from the document's parent application, so
    /// this overload works with either constructor as long as MxDoc is set.
    /// </summary>
    public void exportTableToAccess(ITable pTable, string sAccessFileName, string sTableName)
    {
      try
      {
        ITable pITable = pTable;

        IDataset pDataset = (IDataset)pITable;
        // Get the IDataset for the table you want to export to
        IDatasetName pSourceDatasetName = (IDatasetName)pDataset.FullName;

        IWorkspaceFactory pWFact;
        IWorkspace pOutWSpace;
        IDataset pOutDataset;
        IWorkspaceName pOutWorkspaceName;

        IPropertySet pPropertySet = new PropertySet();
        pPropertySet.SetProperty("CONNECTSTRING", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sAccessFileName + ";");

        pWFact = new OLEDBWorkspaceFactory();

        pOutWSpace = pWFact.Open(pPropertySet, 0);
        pOutDataset = (IDataset)pOutWSpace;
        pOutWorkspaceName = (IWorkspaceName)pOutDataset.FullName;

        // Create the targetname
        IDatasetName pTargetDatasetName;
        pTargetDatasetName = new TableName() as IDatasetName;
        pTargetDatasetName.Name = sTableName;
        pTargetDatasetName.WorkspaceName = pOutWorkspaceName;
        // Create the new exportoperation, cast for it's ExportTable interface,
        // and then export the table...
        IExportOperation pExportOperation = new ExportOperation();
        IDocument pDoc = (IDocument)m_pMxDoc;
        pExportOperation.ExportTable(pSourceDatasetName, null, null, pTargetDatasetName, ((IApplication)pDoc.Parent).hWnd);
      }
      catch (Exception e)
      {
        throw new Exception("Unable to export table to Access database. " + e.ToString());
      }
    }

    /// <summary>
    /// Position of the first layer with this name in the focus map, or -1 when none matches.
    /// </summary>
    public int getLayerByIndex(string sLayerName)
    {
      IMap pMap;
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        pMap = pMxDoc.FocusMap;
        int i;
        int iWhere = -1;
        for (i = 0; i <= pMap.LayerCount - 1; i++)
        {
          if (pMap.get_Layer(i).Name == sLayerName)
          {
            iWhere = i;
            break;
          }
        }
        return iWhere;
      }
      catch
      {
        throw new Exception("Unable to get the requested layer using the index");
      }
    }

    /// <summary>
    /// Opens table sName from the Access workspace at sDir, retrying while the open fails, then
    /// adds it to the map's standalone tables. The counter starts at 1, and the 201st consecutive
    /// failure ends the loop. The exception raised there is caught by the outer catch, so the
    /// caller sees the locked-or-missing message instead of the retry count.
    /// </summary>
    public void addMSAccessFile(string sName, string sDir)
    {
      bool bGoodConnection = false;

      int i = 1;
      int j;
      int iDelay = 1;
      IWorkspaceFactory pWorkspaceFactory;
      IWorkspace pWorkspace;
      IFeatureWorkspace pFWorkspace;
      ITable pITable = null;
      try
      {
        while (!bGoodConnection)
        {
          try
          {
            // This loop only spends time before each attempt; unchecked int arithmetic lets iDelay
            // wrap around without throwing.
            for (j = 0; j <= 2000000; j++)
              iDelay = iDelay * 6 * iDelay;
            pWorkspaceFactory = new AccessWorkspaceFactory();
            pWorkspace = pWorkspaceFactory.OpenFromFile(sDir, 0);
            pFWorkspace = (IFeatureWorkspace)pWorkspace;
            pITable = pFWorkspace.OpenTable(sName);
            bGoodConnection = true;
          }
          catch
          {
            if (i <= 200)
              i++;
            else
            {
              bGoodConnection = false;
              throw new Exception("Unable to connect to the database after 200 tries.");
            }
          }
        }
        this.addTableToTOC(pITable);
      }
      catch
      {
        throw new Exception("The database does not contain the table or is locked.");
      }
    }

    /// <summary>
    /// Wraps the table in a new StandaloneTable and adds it to the focus map, so it appears among
    /// the map's tables.
    /// </summary>
    private void addTableToTOC(ITable pTable)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        // create a new table instance
        IStandaloneTable pStandaloneTable = new StandaloneTable();
        pStandaloneTable.Table = pTable;

        // add the table to the document
        IStandaloneTableCollection pStandaloneTableCollection = (IStandaloneTableCollection)pMap;
        pStandaloneTableCollection.AddStandaloneTable(pStandaloneTable);

        // refresh the whole TOC so the new table shows up
        pMxDoc.UpdateContents();
      }
      catch
      {
        throw new Exception("Error adding table to ArcMap document.");
      }
    }

    /// <summary>
    /// First standalone table whose name matches, or null.
    /// </summary>
    public IStandaloneTable getStandaloneTable(string sTableName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        int i;
        IStandaloneTableCollection pSTblCol;
        IStandaloneTable pSTbl = null;
        pSTblCol = (IStandaloneTableCollection)pMap;
        for (i = 0; i <= pSTblCol.StandaloneTableCount - 1; i++)
          if (pSTblCol.get_StandaloneTable(i).Name == sTableName)
          {
            pSTbl = pSTblCol.get_StandaloneTable(i);
            break;
          }
        return pSTbl;
      }
      catch
      {
        throw new Exception("Unable to get the standalone table.");
      }
    }

    /// <summary>
    /// Index of the first standalone table whose name matches, or -1.
    /// </summary>
    public int getStandaloneTableByIndex(string sTableName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        int i;
        IStandaloneTableCollection pSTblCol;
        int iLayer = -1;
        pSTblCol = (IStandaloneTableCollection)pMap;
        for (i = 0; i <= pSTblCol.StandaloneTableCount - 1; i++)
          if (pSTblCol.get_StandaloneTable(i).Name == sTableName)
          {
            iLayer = i;
            break;
          }
        return iLayer;
      }
      catch
      {
        throw new Exception("Unable to get the standalone table using the index.");
      }
    }

    /// <summary>
    /// Returns the underlying ITable of the first standalone table with this name, or null; layers
    /// are not searched.
    /// </summary>
    public ITable getTable(string sTableName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        int i;
        IStandaloneTableCollection pSTblCol;
        IStandaloneTable pSTbl;
        ITable pTable = null;
        pSTblCol = (IStandaloneTableCollection)pMap;
        for (i = 0; i < pSTblCol.StandaloneTableCount; i++)
        {
          pSTbl = pSTblCol.get_StandaloneTable(i);
          if (pSTbl.Name == sTableName)
          {
            pTable = pSTbl.Table;
            break;
          }
        }
        return pTable;
      }
      catch
      {
        throw new Exception("Unable to get the table.");
      }
    }

    /// <summary>
    /// Names of all standalone tables in collection order; duplicates are kept.
    /// </summary>
    public ArrayList getTableNamesArray()
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        ArrayList pTableNames = new ArrayList();
        int i;

        IStandaloneTableCollection pSTblCol = (IStandaloneTableCollection)pMap;
        for (i = 0; i <= pSTblCol.StandaloneTableCount - 1; i++)
          pTableNames.Add(pSTblCol.get_StandaloneTable(i).Name);
        return pTableNames;
      }
      catch
      {
        throw new Exception("Unable to get the list of table names.");
      }
    }

    /// <summary>
    /// Joins pTable to a raster layer's attribute table as a left outer join displayed on the
    /// layer, so every raster row stays even without a match. sTableJoin names the key field in the
    /// raster's table and sLayerJoin the key in pTable. The cast runs before the try block, so a
    /// non-raster layer throws InvalidCastException unwrapped. A raster with no attribute table
    /// makes the method return without joining.
    /// </summary>
    public void createJoinTableToLayer(string sName, ITable pTable, ILayer pLayer, string sTableJoin, string sLayerJoin)
    {
      IMxDocument pMxDoc;
      IMap pMap;
      IRasterLayer pRasterLayer = (IRasterLayer)pLayer;

      IRaster pRaster = pRasterLayer.Raster;
      IRasterBandCollection pIRasterBandCollection = (IRasterBandCollection)pRaster;
      IRasterBand pRasterBand = pIRasterBandCollection.Item(0);

      ITable pITable;
      bool bHasTable;
      pRasterBand.HasTable(out bHasTable);
      if (!bHasTable)
        return;
      pITable = pRasterBand.AttributeTable;

      ArrayList pJoins = null;
      IDisplayRelationshipClass pRelDisplay = null;

      try
      {
        pMxDoc = m_pMxDoc;
        pMap = pMxDoc.FocusMap;

        //get the layer joins
        pJoins = getLayerJoins(pRasterLayer);

        //establish the join
        IMemoryRelationshipClassFactory pRelationFact = new MemoryRelationshipClassFactory();
        // An in-memory relationship class named sName, one-to-many from the raster table to
        // pTable. The layer's existing joins were read just before it so the catch below can
        // rebuild them.
        IRelationshipClass pRelClass = pRelationFact.Open(sName, (IObjectClass)pITable, sTableJoin,
                                                            (IObjectClass)pTable, sLayerJoin, "forward", "backward",
                                                            esriRelCardinality.esriRelCardinalityOneToMany);

        pRelDisplay = (IDisplayRelationshipClass)pRasterLayer;
        pRelDisplay.DisplayRelationshipClass(pRelClass, esriJoinType.esriLeftOuterJoin);
        IRelQueryTableFactory pReleQueryTableFact = new RelQueryTableFactory();
        pITable = (ITable)pReleQueryTableFact.Open(pRelClass, true, null, null, "", true, true);
      }
      catch (Exception e)
      {
        // There is an upper limit on joins in local data sources
        // in which case we should break the join and join table to the new (last) join
        if (pRelDisplay != null && pRelDisplay.RelationshipClass == null)
        {
          // pRelDisplay is assigned only after pJoins is filled, so pJoins is not null here. Each
          // earlier join is rebuilt by recursion, which needs every join table to be a standalone
          // table in the map under its dataset name. The original error is raised afterwards in
          // any case.
          foreach (JoinInfo p in pJoins)
            this.createJoinTableToLayer(p.Name, getTable(p.FromTable), getLayer(p.ToTable), p.FromItem, p.ToItem);
        }
        throw new Exception("Error creating join for table to layer. " + e.Message);
      }
    }

    /// <summary>
    /// Walks the chain of RelQueryTables behind the layer's display table, from the display table
    /// toward the base table, and records one JoinInfo per level. Each holds "j" plus the joined
    /// dataset's name, that dataset's name, the layer's name, and the relationship's origin primary
    /// and foreign keys. A layer with no joins gives an empty list.
    /// </summary>
    public ArrayList getLayerJoins(IRasterLayer pFLayer)
    {
      // Returns an array containing joins that originate in pFLayer!!
      try
      {
        ArrayList pJoins = new ArrayList();
        ITable pTable;

        IDisplayTable pDTable = (IDisplayTable)pFLayer;
        pTable = pDTable.DisplayTable;
        if (pTable == null)
          return pJoins; //There are no joins here!

        IRelQueryTable pRelTable;
        IDataset pDSet;
        ITable pNewTable;
        IRelationshipClass pRClass;
        JoinInfo pJoinInfo;

        while (pTable is IRelQueryTable)
        {
          pRelTable = (IRelQueryTable)pTable;
          pNewTable = pRelTable.DestinationTable;
          pDSet = (IDataset)pNewTable;
          pRClass = pRelTable.RelationshipClass;
          pJoinInfo = new JoinInfo("j" + pDSet.Name, pDSet.Name, pFLayer.Name, pRClass.OriginPrimaryKey, pRClass.OriginForeignKey);
          pJoins.Add(pJoinInfo);
          pTable = pRelTable.SourceTable;
        }
        return pJoins;

      }
      catch (Exception e)
      {
        throw new Exception("Error getting joins from layer. " + e.Message);
      }

    }

    /// <summary>
    /// First layer of the focus map with this name, of any type, or null.
    /// </summary>
    public ILayer getLayer(string sLayerName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        int i;
        ILayer pLayer = null;
        for (i = 0; i <= pMap.LayerCount - 1; i++)
          if (pMap.get_Layer(i).Name == sLayerName)
          {
            pLayer = pMap.get_Layer(i);
            break;
          }
        return pLayer;
      }
      catch
      {
        throw new Exception("Unable to get the requested layer");
      }
    }

    /// <summary>
    /// Appends pTable's fields, from index 1 on, as new items of the INFO table sGRID.VAT in the
    /// sPath workspace, then copies values by position. The k-th row read from pTable updates the
    /// VAT row whose Rowid is k+1, so pTable's cursor order has to match the VAT's Rowid order.
    /// Null values are skipped, leaving the item's default, and pTable rows with no matching Rowid
    /// are left out.
    /// </summary>
    public void addFieldsToGRID(string sGRID, string sPath, ITable pTable)
    {
      IWorkspaceFactory pWorkspaceFactory;
      IFeatureWorkspace pFWkSpace;
      ITable pETable;
      IArcInfoTable aTable;
      int iTableSize;
      int i;
      int iStart = 1;

      try
      {

        pWorkspaceFactory = new ArcInfoWorkspaceFactory();
        pFWkSpace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
        pETable = pFWkSpace.OpenTable(sGRID + ".VAT");
        iTableSize = pETable.Fields.FieldCount;

        for (i = iStart; i < pTable.Fields.FieldCount; i++)
        {
          IArcInfoItem pInfoItem = new ArcInfoItem();
          IArcInfoItemEdit pInfoEdit = (IArcInfoItemEdit)pInfoItem;

          //Check to ensure no duplicate names are used...
          if (pETable.FindField(pTable.Fields.get_Field(i).Name) < 0)
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name;
          else
          {
            // Name clashes get a numeric suffix starting at 2: if AREA and AREA2 already exist,
            // the new item becomes AREA3.
            int iTest = 2;
            while (pETable.FindField(pTable.Fields.get_Field(i).Name + iTest.ToString()) >= 0)
            {
              iTest++;
            }
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name + iTest.ToString();
          }
          // Types outside this list, such as dates, keep the ArcInfoItem's default type.
          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeString)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          // For double and single fields the field length also becomes the number of decimals.
          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else
            pInfoEdit.NumberDecimals = 0;
          pInfoEdit.Width = pTable.Fields.get_Field(i).Length;
          // A zero or negative length falls back to a width of 8; the output width is the raw
          // length plus 2.
          if (pInfoEdit.Width <= 0)
            pInfoEdit.Width = 8;
          pInfoEdit.OutputWidth = pTable.Fields.get_Field(i).Length + 2;

          aTable = pETable as IArcInfoTable;
          aTable.AddItem(pInfoItem, "");
        }
        IRow pOldRow;
        IRow pNewRow;
        ICursor pNewCs;
        IQueryFilter pQFil;

        ICursor pCs = pTable.Search(null, false);
        pOldRow = pCs.NextRow();
        object oData = null;
        int iRowID = 0;
        // The new items were appended after the VAT's own fields in pTable's order, so field i
        // lands at i + offset. Example: a 3-field VAT gains pTable fields 1 to 3 and ends with 6
        // fields; with pTable at 4 fields the offset is 2, and field 1 goes to VAT index 3. An
        // empty pTable makes pOldRow null here and throws.
        int iNewOffset = pETable.Fields.FieldCount - pOldRow.Fields.FieldCount;
        while (pOldRow != null)
        {
          pQFil = new QueryFilter();
          pQFil.WhereClause = "Rowid = " + (iRowID + 1).ToString();
          pNewCs = pETable.Update(pQFil, false);
          pNewRow = pNewCs.NextRow();
          if (pNewRow != null)
          {
            for (i = iStart; i < pTable.Fields.FieldCount; i++)
            {
              oData = pOldRow.get_Value(i);
              // DBNull is compared by reference, which works because DBNull.Value is a single
              // shared instance.
              if (oData != null && oData != System.DBNull.Value)
                pNewRow.set_Value(i + iNewOffset, oData);
            }
            pNewCs.UpdateRow(pNewRow);
            pNewRow.Store();
          }
          iRowID = iRowID + 1;
          pOldRow = pCs.NextRow();
        }
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Same item creation, but rows are paired by key: each pTable row's sField value selects the
    /// VAT rows where a field of the same name equals it. Missing values are written as -9999.9 for
    /// double and single items, -9999 for integers and -99 for small integers; other types are left
    /// unset.
    /// </summary>
    public void addFieldsToGRID(string sGRID, string sPath, ITable pTable, string sField)
    {
      IWorkspaceFactory pWorkspaceFactory;
      IFeatureWorkspace pFWkSpace;
      ITable pETable;
      IArcInfoTable aTable;
      int iTableSize;
      int i;
      int iStart = 1;
      try
      {
        pWorkspaceFactory = new ArcInfoWorkspaceFactory();
        pFWkSpace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
        pETable = pFWkSpace.OpenTable(sGRID + ".VAT");
        iTableSize = pETable.Fields.FieldCount;

        for (i = iStart; i < pTable.Fields.FieldCount; i++)
        {
          IArcInfoItem pInfoItem = new ArcInfoItem();
          IArcInfoItemEdit pInfoEdit = (IArcInfoItemEdit)pInfoItem;

          //Check to ensure no duplicate names are used...
          if (pETable.FindField(pTable.Fields.get_Field(i).Name) < 0)
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name;
          else
          {
            int iTest = 2;
            while (pETable.FindField(pTable.Fields.get_Field(i).Name + iTest.ToString()) >= 0)
            {
              iTest++;
            }
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name + iTest.ToString();
          }
          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeString)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else
            pInfoEdit.NumberDecimals = 0;
          pInfoEdit.Width = pTable.Fields.get_Field(i).Length;
          if (pInfoEdit.Width <= 0)
            pInfoEdit.Width = 8;
          pInfoEdit.OutputWidth = pTable.Fields.get_Field(i).Length + 2;

          aTable = pETable as IArcInfoTable;
          aTable.AddItem(pInfoItem, "");
        }
        IRow pOldRow;
        IRow pNewRow;
        ICursor pNewCs;
        IQueryFilter pQFil;

        ICursor pCs = pTable.Search(null, false);
        pOldRow = pCs.NextRow();
        int iValueIndex = pOldRow.Fields.FindField(sField);
        object oData = null;
        int iRowID = 0;
        int iNewOffset = pETable.Fields.FieldCount - pOldRow.Fields.FieldCount;
        while (pOldRow != null)
        {
          // The unboxing cast accepts only an Int32 value; a small-integer or double key field
          // throws InvalidCastException.
          iRowID = (int)pOldRow.get_Value(iValueIndex);
          pQFil = new QueryFilter();
          pQFil.WhereClause = sField + " = " + iRowID.ToString();
          pNewCs = pETable.Update(pQFil, false);
          pNewRow = pNewCs.NextRow();
          if (pNewRow != null)
          {
            for (i = iStart; i < pTable.Fields.FieldCount; i++)
            {
              oData = pOldRow.get_Value(i);
              if (oData != null && oData != System.DBNull.Value)
                pNewRow.set_Value(i + iNewOffset, oData);
              else
              {
                esriFieldType eFType = pNewRow.Fields.get_Field(i + iNewOffset).Type;
                if (eFType == esriFieldType.esriFieldTypeDouble)
                  pNewRow.set_Value(i + iNewOffset, -9999.9);
                else if (eFType == esriFieldType.esriFieldTypeSingle)
                  pNewRow.set_Value(i + iNewOffset, -9999.9);
                else if (eFType == esriFieldType.esriFieldTypeInteger)
                  pNewRow.set_Value(i + iNewOffset, -9999);
                else if (eFType == esriFieldType.esriFieldTypeSmallInteger)
                  pNewRow.set_Value(i + iNewOffset, -99);
              }
            }
            pNewCs.UpdateRow(pNewRow);
            pNewRow.Store();
          }
          pOldRow = pCs.NextRow();
        }
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Like the keyed addFieldsToGRID, but copying starts at pTable field 2 and the VAT key field
    /// is named separately by sVATField.
    /// </summary>
    public void addFieldsToGRID2(string sGRID, string sPath, ITable pTable, string sField, string sVATField)
    {
      IWorkspaceFactory pWorkspaceFactory;
      IFeatureWorkspace pFWkSpace;
      ITable pETable;
      IArcInfoTable aTable;
      int iTableSize;
      int i;
      int iStart = 2;

      try
      {
        pWorkspaceFactory = new ArcInfoWorkspaceFactory();
        pFWkSpace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
        pETable = pFWkSpace.OpenTable(sGRID + ".VAT");
        iTableSize = pETable.Fields.FieldCount;

        for (i = iStart; i < pTable.Fields.FieldCount; i++)
        {
          IArcInfoItem pInfoItem = new ArcInfoItem();
          IArcInfoItemEdit pInfoEdit = (IArcInfoItemEdit)pInfoItem;
          //Check to ensure no duplicate names are used...
          if (pETable.FindField(pTable.Fields.get_Field(i).Name) < 0)
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name;
          else
          {
            int iTest = 2;
            while (pETable.FindField(pTable.Fields.get_Field(i).Name + iTest.ToString()) >= 0)
            {
              iTest++;
            }
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name + iTest.ToString();
          }

          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeString)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else
            pInfoEdit.NumberDecimals = 0;
          pInfoEdit.Width = pTable.Fields.get_Field(i).Length;
          pInfoEdit.OutputWidth = pTable.Fields.get_Field(i).Length + 2;

          aTable = pETable as IArcInfoTable;
          aTable.AddItem(pInfoItem, "");
        }
        IRow pOldRow;
        IRow pNewRow;
        ICursor pNewCs;
        IQueryFilter pQFil;

        ICursor pCs = pTable.Search(null, false);
        pOldRow = pCs.NextRow();
        int iValueIndex = pOldRow.Fields.FindField(sField);
        object oData = null;
        int iRowID = 0;
        // Offset example: a 3-field VAT and a 5-field pTable add fields 2 to 4, giving 6 VAT
        // fields and offset 1, so pTable field 2 lands at VAT index 3.
        int iNewOffset = pETable.Fields.FieldCount - pOldRow.Fields.FieldCount;
        while (pOldRow != null)
        {
          iRowID = (int)pOldRow.get_Value(iValueIndex);
          pQFil = new QueryFilter();
          // The pTable key value is compared with sVATField in the where clause, so that VAT field
          // must be numeric.
          pQFil.WhereClause = sVATField + " = " + iRowID.ToString();
          pNewCs = pETable.Update(pQFil, false);
          pNewRow = pNewCs.NextRow();
          if (pNewRow != null)
          {
            for (i = iStart; i < pTable.Fields.FieldCount; i++)
            {
              oData = pOldRow.get_Value(i);
              if (oData != null && oData != System.DBNull.Value)
                pNewRow.set_Value(i + iNewOffset, oData);
              else
              {
                esriFieldType eFType = pNewRow.Fields.get_Field(i + iNewOffset).Type;
                if (eFType == esriFieldType.esriFieldTypeDouble)
                  pNewRow.set_Value(i + iNewOffset, -9999.9);
                else if (eFType == esriFieldType.esriFieldTypeSingle)
                  pNewRow.set_Value(i + iNewOffset, -9999.9);
                else if (eFType == esriFieldType.esriFieldTypeInteger)
                  pNewRow.set_Value(i + iNewOffset, -9999);
                else if (eFType == esriFieldType.esriFieldTypeSmallInteger)
                  pNewRow.set_Value(i + iNewOffset, -99);
              }
            }
            pNewCs.UpdateRow(pNewRow);
            pNewRow.Store();
          }
          pOldRow = pCs.NextRow();
        }
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Keyed copy as in the previous overload, plus an integer item Valuelu filled from pLookup
    /// using the lowercased text of pTable's last field. If Valuelu already exists, the method
    /// throws after the copied items have been added. A key missing from the dictionary yields
    /// null, and null is what gets written.
    /// </summary>
    public void addFieldsToGRID2(string sGRID, string sPath, ITable pTable, string sField, string sVATField, StringDictionary pLookup)
    {
      IWorkspaceFactory pWorkspaceFactory;
      IFeatureWorkspace pFWkSpace;
      ITable pETable;
      IArcInfoTable aTable;
      int iTableSize;
      int i;
      int iStart = 2;

      try
      {
        pWorkspaceFactory = new ArcInfoWorkspaceFactory();
        pFWkSpace = (IFeatureWorkspace)pWorkspaceFactory.OpenFromFile(sPath, 0);
        pETable = pFWkSpace.OpenTable(sGRID + ".VAT");
        iTableSize = pETable.Fields.FieldCount;

        for (i = iStart; i < pTable.Fields.FieldCount; i++)
        {
          IArcInfoItem pInfoItem = new ArcInfoItem();
          IArcInfoItemEdit pInfoEdit = (IArcInfoItemEdit)pInfoItem;
          //Check to ensure no duplicate names are used...
          if (pETable.FindField(pTable.Fields.get_Field(i).Name) < 0)
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name;
          else
          {
            int iTest = 2;
            while (pETable.FindField(pTable.Fields.get_Field(i).Name + iTest.ToString()) >= 0)
            {
              iTest++;
            }
            pInfoEdit.Name = pTable.Fields.get_Field(i).Name + iTest.ToString();
          }

          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeString)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeCharacter;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSmallInteger)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeNumber;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeFloat;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeOID)
            pInfoEdit.Type = esriArcInfoItemType.esriItemTypeInteger;
          if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeDouble)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else if (pTable.Fields.get_Field(i).Type == esriFieldType.esriFieldTypeSingle)
            pInfoEdit.NumberDecimals = pTable.Fields.get_Field(i).Length;
          else
            pInfoEdit.NumberDecimals = 0;
          pInfoEdit.Width = pTable.Fields.get_Field(i).Length;
          pInfoEdit.OutputWidth = pTable.Fields.get_Field(i).Length + 2;

          aTable = pETable as IArcInfoTable;
          aTable.AddItem(pInfoItem, "");
        }

        // Add a field for the looked-up value
        IArcInfoItem pInfoItem2 = new ArcInfoItem();
        IArcInfoItemEdit pInfoEdit2 = (IArcInfoItemEdit)pInfoItem2;
        //Check to ensure no duplicate names are used...
        if (pETable.FindField("Valuelu") < 0)
          pInfoEdit2.Name = "Valuelu";
        else
          throw new Exception("Reserved column Valuelu used.");

        pInfoEdit2.Type = esriArcInfoItemType.esriItemTypeInteger;
        pInfoEdit2.NumberDecimals = 0;
        pInfoEdit2.Width = 2;
        pInfoEdit2.OutputWidth = 4;

        aTable = pETable as IArcInfoTable;
        aTable.AddItem(pInfoItem2, "");

        IRow pOldRow;
        IRow pNewRow;
        ICursor pNewCs;
        IQueryFilter pQFil;

        ICursor pCs = pTable.Search(null, false);
        pOldRow = pCs.NextRow();
        int iValueIndex = pOldRow.Fields.FindField(sField);
        object oData = null;
        int iRowID = 0;
        // The extra - 1 accounts for Valuelu, appended after the copied items. Example: a 3-field
        // VAT and a 5-field pTable end with 7 fields; offset 7 - 5 - 1 = 1 puts fields 2 to 4 at
        // indexes 3 to 5, and Valuelu sits at 5 + 1 = 6.
        int iNewOffset = pETable.Fields.FieldCount - pOldRow.Fields.FieldCount - 1;
        while (pOldRow != null)
        {
          iRowID = (int)pOldRow.get_Value(iValueIndex);
          pQFil = new QueryFilter();
          pQFil.WhereClause = sVATField + " = " + iRowID.ToString();
          pNewCs = pETable.Update(pQFil, false);
          pNewRow = pNewCs.NextRow();
          if (pNewRow != null)
          {
            for (i = iStart; i < pTable.Fields.FieldCount; i++)
            {
              oData = pOldRow.get_Value(i);
              if (oData != null && oData != System.DBNull.Value)
                pNewRow.set_Value(i + iNewOffset, oData);
              else
              {
                esriFieldType eFType = pNewRow.Fields.get_Field(i + iNewOffset).Type;
                if (eFType == esriFieldType.esriFieldTypeDouble)
                  pNewRow.set_Value(i + iNewOffset, -9999.9);
                else if (eFType == esriFieldType.esriFieldTypeSingle)
                  pNewRow.set_Value(i + iNewOffset, -9999.9);
                else if (eFType == esriFieldType.esriFieldTypeInteger)
                  pNewRow.set_Value(i + iNewOffset, -9999);
                else if (eFType == esriFieldType.esriFieldTypeSmallInteger)
                  pNewRow.set_Value(i + iNewOffset, -99);
              }
              oData = pOldRow.get_Value(pTable.Fields.FieldCount - 1);
              // StringDictionary keys are lowercase, so lowercasing the lookup text matches keys
              // added in any case.
              pNewRow.set_Value(pTable.Fields.FieldCount + iNewOffset, pLookup[oData.ToString().ToLower()]);
            }
            pNewCs.UpdateRow(pNewRow);
            pNewRow.Store();
          }
          pOldRow = pCs.NextRow();
        }
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Copies the dataset behind the raster's band 0 into sOutPath as sOutName. The whole stored
    /// dataset is copied, and when the dataset reports it cannot be copied, the method returns
    /// without any message.
    /// </summary>
    public void makePermanentGrid(IRaster pRaster, string sOutPath, string sOutName)
    {

      //evaluate the raster.CanCopy method to determine whether
      // it can perform the raster(CopyTo)
      try
      {
        IWorkspace pOutWSpace = this.setRasterWorkspace(sOutPath);
        //Create the raster...
        IRasterBandCollection pArray = (IRasterBandCollection)pRaster;
        IRasterBand pBand = pArray.Item(0);
        IRasterDataset pDataset = pBand.RasterDataset;
        if (!pDataset.CanCopy())
          return;
        pDataset.Copy(sOutName, pOutWSpace);
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Deletes a dataset called soutName under soutPath, trying three places in turn. First a
    /// raster dataset in the raster workspace, then a feature dataset in the coverage workspace,
    /// then a plain folder soutPath + soutName whose files are removed before the folder itself.
    /// Name matches are case-sensitive, and a match that refuses deletion falls through to the next
    /// stage.
    /// </summary>
    public void DeleteGridorFilefromOutPath(string soutPath, string soutName)
    {
      IWorkspaceFactory pWorkspaceFactory;
      IWorkspaceFactory pWorkspaceFactory2;
      IWorkspace pWorkspace;
      IArcInfoWorkspace pArcInfoWorkspace;
      IEnumDatasetName pEnumDatasetName;
      IDatasetName pDatasetName;
      string soutNamePath;
      string soutNameFile;

      bool bDel = false;
      try
      {
        //Just Check if it's Here...
        soutNamePath = soutPath + soutName;

        // Path and name are joined without a separator, so soutPath needs a trailing backslash for
        // the folder stage to reach the right directory; only both being empty returns early.
        if (soutNamePath == "")
          return;

        pWorkspaceFactory = new RasterWorkspaceFactory();
        IRasterWorkspace pRasterWorkspace = (IRasterWorkspace)pWorkspaceFactory.OpenFromFile(soutPath, 0);
        // Get the datasets in the Workspace, and delete the one with matching name
        pWorkspace = pWorkspaceFactory.OpenFromFile(soutPath, 0);
        pEnumDatasetName = pWorkspace.get_DatasetNames(esriDatasetType.esriDTAny);
        pEnumDatasetName.Reset();
        pDatasetName = pEnumDatasetName.Next();
        while (pDatasetName != null)
        {
          if (pDatasetName.Name == soutName)
          {
            IDataset pDataset = (IDataset)pRasterWorkspace.OpenRasterDataset(pDatasetName.Name);
            if (pDataset.CanDelete())
            {
              pDataset.Delete();
              pDataset = null;
              bDel = true;
            }
            pDatasetName = null;
          }
          else
          {
            pDatasetName = pEnumDatasetName.Next();
          }
        }

        if (bDel)
          return;

        // Get the datasets in the coverage workspace, and delete the one with matching name
        pWorkspaceFactory2 = new ArcInfoWorkspaceFactory();
        pArcInfoWorkspace = (IArcInfoWorkspace)pWorkspaceFactory2.OpenFromFile(soutPath, 0);
        pWorkspace = pWorkspaceFactory2.OpenFromFile(soutPath, 0);
        pEnumDatasetName = pWorkspace.get_DatasetNames(esriDatasetType.esriDTAny);
        pEnumDatasetName.Reset();
        pDatasetName = pEnumDatasetName.Next();

        while (pDatasetName != null)
        {
          if (pDatasetName.Name == soutName)
          {
            IDataset pDataset;
            IFeatureWorkspace pFeatureWorkspace = (IFeatureWorkspace)pWorkspaceFactory2.OpenFromFile(soutPath, 0);
            pDataset = pFeatureWorkspace.OpenFeatureDataset(soutName);
            if (pDataset.CanDelete())
            {
              pDataset.Delete();
              pDataset = null;
              bDel = true;
            }
            pDatasetName = null;
          }
          else
          {
            pDatasetName = pEnumDatasetName.Next();
          }
        }
        if (bDel)
          return;
        soutNameFile = soutPath + soutName;
        if (soutNameFile != "")
          foreach (string sFile in System.IO.Directory.GetFiles(soutNameFile))
            System.IO.File.Delete(sFile);
        // Directory.Delete without the recursive flag fails if subfolders remain. A name found
        // nowhere also reaches this point and throws because the folder does not exist; both cases
        // surface through the catch message.
        System.IO.Directory.Delete(soutPath + soutName);
      }
      catch (Exception e)
      {
        throw new Exception("Error in deleting Arc files from System. " + e.Message);
      }
    }

    /// <summary>
    /// Builds a unique-value renderer with one class per row of the raster's attribute table, in
    /// cursor order, each labelled with its value's text and coloured from a random ramp. The fixed
    /// seed 123 brings the same colours back on every run. Legend groups are hidden, the layer is
    /// switched off, and the contents and view are refreshed.
    /// </summary>
    public void setupUVRendererForLayerByField(ILayer pLyr, string sField)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;

        ITable pITable;

        IRasterLayer pRasterLayer = (IRasterLayer)pLyr;

        IRaster pRaster = pRasterLayer.Raster;
        IRasterBandCollection pIRasterBandCollection = (IRasterBandCollection)pRaster;
        IRasterBand pRasterBand = pIRasterBandCollection.Item(0);

        bool bHasTable;
        pRasterBand.HasTable(out bHasTable);
        if (!bHasTable)
          throw new Exception("No table exists.");

        pITable = pRasterBand.AttributeTable;
        int iField = pITable.FindField(sField);

        IRasterUniqueValueRenderer pRasterUVR = new RasterUniqueValueRenderer();
        IRasterRenderer pRasterRenderer = (IRasterRenderer)pRasterUVR;
        pRasterRenderer.Raster = pRasterLayer.Raster;
        pRasterRenderer.Update();
        IFillSymbol pFillSym = new SimpleFillSymbol();
        ((ISimpleFillSymbol)pFillSym).Style = esriSimpleFillStyle.esriSFSNull;
        pRasterUVR.HeadingCount = 1;
        pRasterUVR.set_Heading(0, sField);
        // Class count and ramp size both equal the row count, so the row read i-th uses class i
        // and colour i.
        pRasterUVR.set_ClassCount(0, pITable.RowCount(null));
        pRasterUVR.Field = sField;
        pRasterUVR.ColorScheme = "Custom";
        // A null-style fill as the default symbol draws nothing for values outside the classes.
        pRasterUVR.DefaultSymbol = (ISymbol)pFillSym;
        pRasterUVR.UseDefaultSymbol = true;
        //
        IRandomColorRamp pRanColRamp = new RandomColorRamp();
        pRanColRamp.Size = pITable.RowCount(null);
        pRanColRamp.Seed = 123;
        bool pOK = true;
        pRanColRamp.CreateRamp(out pOK);

        IQueryFilter pQueryFilter = new QueryFilter();
        pQueryFilter.AddField(sField);

        ICursor pCursor = pITable.Search(pQueryFilter, true);
        IRow pRow = pCursor.NextRow();
        IRowBuffer pRowBuffer;
        object oValue;

        int i = 0;
        while (pRow != null)
        {
          pRowBuffer = (IRowBuffer)pRow;
          oValue = pRowBuffer.get_Value(iField);
          pFillSym = new SimpleFillSymbol();
          pFillSym.Color = pRanColRamp.get_Color(i);
          pRasterUVR.AddValue(0, i, oValue);
          pRasterUVR.set_Label(0, i, oValue.ToString());
          pRasterUVR.set_Symbol(0, i, (ISymbol)pFillSym);
          pRow = pCursor.NextRow();
          i++;
        }
        //end of random color ramp

        pRasterLayer.Renderer = (IRasterRenderer)pRasterUVR;
        ILegendGroup aLGrp;

        aLGrp = new LegendGroup();
        ILegendInfo aLI;
        aLI = (ILegendInfo)pRasterLayer.Renderer;
        for (i = 0; i < aLI.LegendGroupCount; i++)
        {
          aLGrp = aLI.get_LegendGroup(i);
          aLGrp.Visible = false;
        }

        // The layer ends up invisible; callers have to turn it on to see the result.
        pRasterLayer.Visible = false;

        pMxDoc.UpdateContents();
        pMxDoc.ActiveView.Refresh();
      }
      catch (Exception e)
      {
        throw new Exception("Error setting up renderer. " + e.Message);
      }
    }

    /// <summary>
    /// Same renderer, coloured from the ESRI.style colour ramp whose name matches sColorRampName
    /// case-insensitively. An unknown name leaves the ramp null, so setting its Size throws and
    /// surfaces as "Error setting up renderer." plus the inner message.
    /// </summary>
    public void setupUVRendererForLayerByField(ILayer pLyr, string sField, string sColorRampName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;

        ITable pITable;
        IRasterLayer pRasterLayer = (IRasterLayer)pLyr;

        IRaster pRaster = pRasterLayer.Raster;
        IRasterBandCollection pIRasterBandCollection = (IRasterBandCollection)pRaster;
        IRasterBand pRasterBand = pIRasterBandCollection.Item(0);

        bool bHasTable;
        pRasterBand.HasTable(out bHasTable);
        if (!bHasTable)
          throw new Exception("No table exists.");

        pITable = pRasterBand.AttributeTable;
        int iField = pITable.FindField(sField);

        IRasterUniqueValueRenderer pRasterUVR = new RasterUniqueValueRenderer();
        IRasterRenderer pRasterRenderer = (IRasterRenderer)pRasterUVR;
        pRasterRenderer.Raster = pRasterLayer.Raster;
        pRasterRenderer.Update();
        IFillSymbol pFillSym = new SimpleFillSymbol();
        ((ISimpleFillSymbol)pFillSym).Style = esriSimpleFillStyle.esriSFSNull;
        pRasterUVR.HeadingCount = 1;
        pRasterUVR.set_Heading(0, sField);
        pRasterUVR.set_ClassCount(0, pITable.RowCount(null));
        pRasterUVR.Field = sField;
        pRasterUVR.ColorScheme = sColorRampName;
        pRasterUVR.DefaultSymbol = (ISymbol)pFillSym;
        pRasterUVR.UseDefaultSymbol = true;

        IColorRamp pColRamp = (IColorRamp)this.getStyleGuideInterface("Color Ramps", "ESRI.style", "", sColorRampName);
        pColRamp.Size = pITable.RowCount(null);
        bool pOK = true;
        pColRamp.CreateRamp(out pOK);

        IQueryFilter pQueryFilter = new QueryFilter();
        pQueryFilter.AddField(sField);

        ICursor pCursor = pITable.Search(pQueryFilter, true);
        IRow pRow = pCursor.NextRow();
        IRowBuffer pRowBuffer;
        object oValue;

        int i = 0;
        while (pRow != null)
        {
          pRowBuffer = (IRowBuffer)pRow;
          oValue = pRowBuffer.get_Value(iField);
          pFillSym = new SimpleFillSymbol();
          pFillSym.Color = pColRamp.get_Color(i);
          pRasterUVR.AddValue(0, i, oValue);
          pRasterUVR.set_Label(0, i, oValue.ToString());
          pRasterUVR.set_Symbol(0, i, (ISymbol)pFillSym);
          pRow = pCursor.NextRow();
          i++;
        }

        pRasterLayer.Renderer = (IRasterRenderer)pRasterUVR;
        ILegendGroup aLGrp;

        aLGrp = new LegendGroup();
        ILegendInfo aLI;
        aLI = (ILegendInfo)pRasterLayer.Renderer;
        for (i = 0; i < aLI.LegendGroupCount; i++)
        {
          aLGrp = aLI.get_LegendGroup(i);
          aLGrp.Visible = false;
        }

        pRasterLayer.Visible = false;

        pMxDoc.UpdateContents();
        pMxDoc.ActiveView.Refresh();
      }
      catch (Exception e)
      {
        throw new Exception("Error setting up renderer. " + e.Message);
      }
    }

    /// <summary>
    /// Adds an option to run the ramp backwards. With bInvert, both the class index and the colour
    /// index start at Size - 1 and count down. For 4 rows, the first row read becomes class 3 with
    /// colour 3 and the last becomes class 0 with colour 0.
    /// </summary>
    public void setupUVRendererForLayerByField(ILayer pLyr, string sField, string sColorRampName, bool bInvert)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;

        ITable pITable;

        IRasterLayer pRasterLayer = (IRasterLayer)pLyr;

        IRaster pRaster = pRasterLayer.Raster;
        IRasterBandCollection pIRasterBandCollection = (IRasterBandCollection)pRaster;
        IRasterBand pRasterBand = pIRasterBandCollection.Item(0);

        bool bHasTable;
        pRasterBand.HasTable(out bHasTable);
        if (!bHasTable)
          throw new Exception("No table exists.");

        pITable = pRasterBand.AttributeTable;
        int iField = pITable.FindField(sField);

        IRasterUniqueValueRenderer pRasterUVR = new RasterUniqueValueRenderer();
        IRasterRenderer pRasterRenderer = (IRasterRenderer)pRasterUVR;
        pRasterRenderer.Raster = pRasterLayer.Raster;
        pRasterRenderer.Update();
        IFillSymbol pFillSym = new SimpleFillSymbol();
        ((ISimpleFillSymbol)pFillSym).Style = esriSimpleFillStyle.esriSFSNull;
        pRasterUVR.HeadingCount = 1;
        pRasterUVR.set_Heading(0, sField);
        pRasterUVR.set_ClassCount(0, pITable.RowCount(null));
        pRasterUVR.Field = sField;
        pRasterUVR.ColorScheme = sColorRampName;
        pRasterUVR.DefaultSymbol = (ISymbol)pFillSym;
        pRasterUVR.UseDefaultSymbol = true;

        IColorRamp pColRamp = (IColorRamp)this.getStyleGuideInterface("Color Ramps", "ESRI.style", "", sColorRampName);
        pColRamp.Size = pITable.RowCount(null);
        bool pOK = true;
        pColRamp.CreateRamp(out pOK);

        IQueryFilter pQueryFilter = new QueryFilter();
        pQueryFilter.AddField(sField);

        ICursor pCursor = pITable.Search(pQueryFilter, true);
        IRow pRow = pCursor.NextRow();
        IRowBuffer pRowBuffer;
        object oValue;

        int i = 0;
        if (bInvert)
          i = pColRamp.Size - 1;
        while (pRow != null)
        {
          pRowBuffer = (IRowBuffer)pRow;
          oValue = pRowBuffer.get_Value(iField);
          pFillSym = new SimpleFillSymbol();
          pFillSym.Color = pColRamp.get_Color(i);
          pRasterUVR.AddValue(0, i, oValue);
          pRasterUVR.set_Label(0, i, oValue.ToString());
          pRasterUVR.set_Symbol(0, i, (ISymbol)pFillSym);
          pRow = pCursor.NextRow();
          if (bInvert)
            i--;
          else
            i++;
        }

        pRasterLayer.Renderer = (IRasterRenderer)pRasterUVR;
        ILegendGroup aLGrp;

        aLGrp = new LegendGroup();
        ILegendInfo aLI;
        aLI = (ILegendInfo)pRasterLayer.Renderer;
        for (i = 0; i < aLI.LegendGroupCount; i++)
        {
          aLGrp = aLI.get_LegendGroup(i);
          aLGrp.Visible = false;
        }

        pRasterLayer.Visible = false;

        pMxDoc.UpdateContents();
        pMxDoc.ActiveView.Refresh();
      }
      catch (Exception e)
      {
        throw new Exception("Error setting up renderer. " + e.Message);
      }
    }

    /// <summary>
    /// Sorts the rows ascending by sField before assigning classes, and gives any value whose text
    /// starts with sNullValue a fill whose colour has NullColor set; that value still takes its
    /// place in the ramp. The match is a prefix test: "-9999" also matches -9999.9 and -99990, and
    /// an empty sNullValue matches every value.
    /// </summary>
    public void setupUVRendererForLayerByField(ILayer pLyr, string sField, string sColorRampName, bool bInvert, string sNullValue)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;

        ITable pITable;

        IRasterLayer pRasterLayer = (IRasterLayer)pLyr;

        IRaster pRaster = pRasterLayer.Raster;
        IRasterBandCollection pIRasterBandCollection = (IRasterBandCollection)pRaster;
        IRasterBand pRasterBand = pIRasterBandCollection.Item(0);

        bool bHasTable;
        pRasterBand.HasTable(out bHasTable);
        if (!bHasTable)
          throw new Exception("No table exists.");

        pITable = pRasterBand.AttributeTable;
        int iField = pITable.FindField(sField);

        IRasterUniqueValueRenderer pRasterUVR = new RasterUniqueValueRenderer();
        IRasterRenderer pRasterRenderer = (IRasterRenderer)pRasterUVR;
        pRasterRenderer.Raster = pRasterLayer.Raster;
        pRasterRenderer.Update();
        IFillSymbol pFillSym = new SimpleFillSymbol();
        ((ISimpleFillSymbol)pFillSym).Style = esriSimpleFillStyle.esriSFSNull;
        pRasterUVR.HeadingCount = 1;
        pRasterUVR.set_Heading(0, sField);
        pRasterUVR.set_ClassCount(0, pITable.RowCount(null));
        pRasterUVR.Field = sField;
        pRasterUVR.ColorScheme = sColorRampName;
        pRasterUVR.DefaultSymbol = (ISymbol)pFillSym;
        pRasterUVR.UseDefaultSymbol = true;

        IColorRamp pColRamp = (IColorRamp)this.getStyleGuideInterface("Color Ramps", "ESRI.style", "", sColorRampName);
        pColRamp.Size = pITable.RowCount(null);
        bool pOK = true;
        pColRamp.CreateRamp(out pOK);

        // Add the no data value color
        IColor pColor = new RgbColorClass();
        pColor.NullColor = true;
        // Sorting with a null selection set covers the whole table, and the Rows cursor then
        // returns rows in ascending value order.
        ITableSort aTableSort = new TableSort();
        aTableSort.Fields = sField;
        aTableSort.set_Ascending(sField, true);
        aTableSort.Table = pITable;
        aTableSort.Sort(null);
        ICursor pCursor = aTableSort.Rows;
        IRow pRow = pCursor.NextRow();
        IRowBuffer pRowBuffer;
        object oValue;

        int i = 0;
        if (bInvert)
          i = pColRamp.Size - 1;
        while (pRow != null)
        {
          pRowBuffer = (IRowBuffer)pRow;
          oValue = pRowBuffer.get_Value(iField);
          if (oValue.ToString().StartsWith(sNullValue))
          {
            pFillSym = new SimpleFillSymbol();
            pFillSym.Color = pColor;
            pRasterUVR.AddValue(0, i, oValue);
            pRasterUVR.set_Label(0, i, oValue.ToString());
            pRasterUVR.set_Symbol(0, i, (ISymbol)pFillSym);
          }
          else
          {
            pFillSym = new SimpleFillSymbol();
            pFillSym.Color = pColRamp.get_Color(i);
            pRasterUVR.AddValue(0, i, oValue);
            pRasterUVR.set_Label(0, i, oValue.ToString());
            pRasterUVR.set_Symbol(0, i, (ISymbol)pFillSym);
          }
          pRow = pCursor.NextRow();
          if (bInvert)
            i--;
          else
            i++;
        }

        pRasterLayer.Renderer = (IRasterRenderer)pRasterUVR;
        ILegendGroup aLGrp;

        aLGrp = new LegendGroup();
        ILegendInfo aLI;
        aLI = (ILegendInfo)pRasterLayer.Renderer;
        for (i = 0; i < aLI.LegendGroupCount; i++)
        {
          aLGrp = aLI.get_LegendGroup(i);
          aLGrp.Visible = false;
        }

        pRasterLayer.Visible = false;

        pMxDoc.UpdateContents();
        pMxDoc.ActiveView.Refresh();
      }
      catch (Exception e)
      {
        throw new Exception("Error setting up renderer. " + e.Message);
      }
    }

    /// <summary>
    /// Removes a table from the map by name. getTable returns the table inside the matching
    /// standalone table, and the type test below decides which collection removes it. Any exception
    /// is swallowed, so failures are not reported.
    /// </summary>
    public void removeTable(string sTableName)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;

        // get the table
        ITable pITable = this.getTable(sTableName);

        if (pITable is IStandaloneTable)
        {
          IStandaloneTable pStandTab = new StandaloneTable();
          pStandTab.Table = pITable;
          IStandaloneTableCollection pStandTableColl = (IStandaloneTableCollection)pMap;
          pStandTableColl.RemoveStandaloneTable(pStandTab);
        }
        else
        {
          ITableCollection pTableCollection = (ITableCollection)pMap;
          pTableCollection.RemoveTable(pITable);
        }
        pMxDoc.UpdateContents();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Deletes the first layer with this name and refreshes the contents; an unknown name does
    /// nothing and any exception is swallowed.
    /// </summary>
    public void removeLayer(string sLayerName)
    {
      IMxDocument pMxDoc = m_pMxDoc;
      IMap pMap = pMxDoc.FocusMap;
      ILayer pLayer = null;
      try
      {

        // get the layer
        pLayer = this.getLayer(sLayerName);
        if (pLayer != null)
        {
          pMap.DeleteLayer(pLayer);
          pMxDoc.UpdateContents();
        }
      }
      catch
      {

      }
    }

    /// <summary>
    /// Searches the style gallery for items of class sClass in style sStyle and category sCategory.
    /// Returns the first item whose name matches sName ignoring case, or null when none does.
    /// </summary>
    private object getStyleGuideInterface(string sClass, string sStyle, string sCategory, string sName)
    {
      //Connect to the style gallery
      IStyleGallery pStyleGallery = new StyleGallery();
      IEnumStyleGalleryItem pEnumStyleGalleryItem = pStyleGallery.get_Items(sClass, sStyle, sCategory);
      pEnumStyleGalleryItem.Reset();

      //Go through and choose the right one
      IStyleGalleryItem pStyleGalleryItem = pEnumStyleGalleryItem.Next();
      object pStyle = null;
      while (pStyleGalleryItem != null)
      {
        if (pStyleGalleryItem.Name.ToUpper() == sName.ToUpper())
        {
          pStyle = pStyleGalleryItem.Item;
          break;
        }
        pStyleGalleryItem = pEnumStyleGalleryItem.Next();
      }
      return pStyle;
    }

    /// <summary>
    /// Runs a map algebra expression whose raster inputs are written as [LayerName]. Each token
    /// must name a raster layer in the map, and its text is replaced by that layer's file path. The
    /// rasters are bound as input1, input2 and so on in token order, and the result, written to
    /// sTempDirectory, is added to the map as a new layer. Example: "[elev] * 2" becomes the file
    /// path of layer elev followed by " * 2".
    /// </summary>
    public void runSpatialAnalystModel(string sModel, string sOutputRasterName, string sTempDirectory)
    {
      try
      {
        IMxDocument pMxDoc = m_pMxDoc;
        IMap pMap = pMxDoc.FocusMap;
        ArrayList pRasterLayers = new ArrayList();
        IRasterLayer pRasterLayer;
        ArrayList pRaster = new ArrayList();
        IRaster pGRID;
        ArrayList pPath = new ArrayList();
        // \w+ matches letters, digits and underscores only, so a layer name with a space or hyphen
        // is not picked up and stays in the script unchanged.
        Regex r = new Regex(@"(\[(?<layer>\w+)\])", RegexOptions.Compiled);
        MatchCollection m = r.Matches(sModel);

        foreach (Match s in m)
        {
          // An unknown name gives index -1 and a non-raster layer fails the cast; both end in the
          // generic message below.
          pRasterLayer = (IRasterLayer)pMap.get_Layer(this.getLayerByIndex(s.Result("${layer}")));
          pRasterLayers.Add(pRasterLayer);
          pPath.Add(pRasterLayer.FilePath);
          pGRID = pRasterLayer.Raster;
          pRaster.Add(pGRID);
        }

        // Replace swaps every occurrence of a token, so for a layer named twice the first match
        // replaces both and the second Replace finds nothing left to change.
        for (int i = 0; i <= m.Count - 1; i++)
          sModel = sModel.Replace(((Capture)m[i]).ToString(), pPath[i].ToString());

        IRasterModel pRasterModel = (IRasterModel)new RasterModel();
        IRasterAnalysisEnvironment pRasterEnv = (IRasterAnalysisEnvironment)pRasterModel;
        IWorkspace pWSpace;
        IWorkspaceFactory pWSpaceFact = new RasterWorkspaceFactory();
        pWSpace = pWSpaceFact.OpenFromFile(sTempDirectory, 0);
        pRasterEnv.OutWorkspace = pWSpace;
        pRasterModel.Script = "[" + sOutputRasterName + "] = " + sModel;

        for (int i = 0; i <= pRaster.Count - 1; i++)
        {
          pGRID = (IRaster)pRaster[i];
          pRasterModel.BindRaster(pGRID, "input" + (i + 1));
        }
        pRasterModel.Execute();
        IRaster pOutputRaster = (IRaster)pRasterModel.get_BoundRaster(sOutputRasterName);

        for (int i = 0; i <= pRaster.Count - 1; i++)
          pRasterModel.UnbindSymbol("input" + (i + 1));

        IRasterLayer pRasterLayerOut = new RasterLayer();
        pRasterLayerOut.CreateFromRaster(pOutputRaster);
        pMap.AddLayer((ILayer)pRasterLayerOut);
      }
      catch
      {
        throw new Exception("Unable to run the Spatial Analyst model.");
      }
    }

    /// <summary>
    /// Stacks the bands of both rasters into one in-memory raster and merges them into a GRID named
    /// sRasterName + "b" in sOutPath. It uses pRas1's spatial reference and the mean of its X and Y
    /// cell sizes: 30 and 32 give 31. The merged grid is reopened, its band 0 statistics
    /// recalculated, and it is saved again as sRasterName, while the "b" grid stays in the folder.
    /// Exceptions propagate raw, as nothing is caught.
    /// </summary>
    public void MergeRaster2(IRaster pRas1, IRaster pRas2, string sRasterName, string sOutPath)
    {
      IMxDocument pMxDoc = m_pMxDoc;
      IMap pMap = pMxDoc.FocusMap;

      // Combine the bands into one raster...
      IRasterBandCollection pRasBndColl1 = (IRasterBandCollection)pRas1;
      IRasterBandCollection pRasBndColl2 = (IRasterBandCollection)pRas2;

      IRasterBandCollection pNewBndColl1 = (IRasterBandCollection)new Raster();
      pNewBndColl1.AppendBands(pRasBndColl1);
      pNewBndColl1.AppendBands(pRasBndColl2);

      IRasterLayer pRasLyr1 = new RasterLayer();
      IRasterAnalysisEnvironment pRasEnv = new RasterAnalysis();
      IWorkspace pOutWS;
      IWorkspaceFactory pWSFact = new RasterWorkspaceFactory();
      pOutWS = pWSFact.OpenFromFile(sOutPath, 0);
      pRasEnv.OutWorkspace = pOutWS;

      IRasterProps pRaPp = (IRasterProps)pRas1;
      ISpatialReference pSRef = pRaPp.SpatialReference;
      double dCell = (pRaPp.MeanCellSize().X + pRaPp.MeanCellSize().Y) / 2;
      string sName = sRasterName;

      //Raster output using the merge function...
      IRasterGeometryProc pRGeoP = new RasterGeometryProc();

      pRGeoP.Merge(sName + "b", pOutWS, "GRID", dCell, pSRef, (IRaster)pNewBndColl1);

      IRasterWorkspace pRWS = (IRasterWorkspace)pOutWS;
      IRasterDataset pRDS = pRWS.OpenRasterDataset(sName + "b");
      IRaster pResRas = pRDS.CreateDefaultRaster();

      IRasterBandCollection pArray = (IRasterBandCollection)pResRas;
      IRasterBand pBand = pArray.Item(0);

      IRasterStatistics pRStat = pBand.Statistics;
      pRStat.Recalculate();
      IRasterDataset pRSaveDS = (IRasterDataset)pArray.SaveAs(sName, pOutWS, "GRID");
    }

    /// <summary>
    /// Opens GRID sRaster from folder sPath and adds it to the focus map as a new layer; loading
    /// the same grid twice adds two layers.
    /// </summary>
    public void loadRaster(string sRaster, string sPath)
    {
      IMxDocument pMxDoc = m_pMxDoc;
      IMap pMap = pMxDoc.FocusMap;

      IWorkspaceFactory pWSFact = new RasterWorkspaceFactory();
      IRasterWorkspace pRWS = (IRasterWorkspace)pWSFact.OpenFromFile(sPath, 0);
      IRasterDataset pRDS = pRWS.OpenRasterDataset(sRaster);
      IRasterLayer pRLyr = new RasterLayer();
      pRLyr.CreateFromRaster(pRDS.CreateDefaultRaster());
      pMap.AddLayer((ILayer)pRLyr);
    }
    #endregion
  }
}
