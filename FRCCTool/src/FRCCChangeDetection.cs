/*
 * Measures change between a pre-treatment raster and a treatment polygon layer by producing a
 * post-treatment result and tabulating both side by side in a personal geodatabase. Run drives the
 * whole path. It creates the output folder and reads the pre-treatment settings from the XML
 * beside that raster. It then turns the polygons into a grid whose values are reclassified through
 * a class-string lookup, merges that grid with the original class grid and hands the result to
 * m_pFrcc.Run. Afterwards it combines the pre- and post-treatment rasters, exports their tables
 * into the .mdb, runs three SELECT ... INTO queries through an OLE DB connection and joins the
 * main result table back onto the combined grid. The steps share state through instance fields, so
 * the caller's properties must be set before Run, and each step relies on fields, layers and
 * tables the earlier ones create.
 */
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Utility;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using ADODB;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;
using ESRI.ArcGIS.esriSystem;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace FRCCTool
{
  /// <summary>
  /// One instance carries a single change-detection run: callers set the path, names, layers and
  /// progress bar through the properties, then call Run, which fills the remaining fields from the
  /// saved XML and from the layers it creates.
  /// </summary>
  public class FRCCChangeDetection
  {
    private IApplication m_pApp;
    private IMxDocument m_pMxDoc;
    private ArcGISUtil m_pUtil;
    protected System.Windows.Forms.ProgressBar m_pProgressBar;
    private FRCC m_pFrcc;
    private FRCCComponents m_pFRCCComponents;
    /// <summary>
    /// Folder of the reference conditions database, derived from the assembly location in the
    /// constructor and replaceable through Path.
    /// </summary>
    private string m_sPath;
    /// <summary>
    /// Name of the combined raster layer; set by combineLayers and used as the driving table name
    /// in getCombineQuery.
    /// </summary>
    private string m_sCombineName;
    private IRasterLayer m_pCombineLayer;
    /// <summary>
    /// Starts as the parent folder given by the caller; Run replaces it with the new output folder,
    /// so afterwards both this field and the GeodatabasePath property name that folder itself.
    /// </summary>
    private string m_sGeodatabasePath = "";
    private string m_sGeodatabaseName = "";
    private string m_sPreTreatmentName = "";
    private string m_sPostTreatmentName = "";
    /// <summary>
    /// Pre-treatment raster, set directly or through PreTreatmentName; the post-treatment raster is
    /// replaced by Run with the FRCC output.
    /// </summary>
    private IRasterLayer m_pPreTreatmentLayer;
    private IRasterLayer m_pPostTreatmentLayer;
    /// <summary>
    /// Set only by the PostTreatmentName setter, and only when a feature layer of that name exists;
    /// Run casts it to IDataset and converts its polygons to a grid.
    /// </summary>
    private IFeatureLayer m_pPostTreatmentFeatureLayer;
    /// <summary>
    /// Names of the three tables created by the SELECT ... INTO queries and later added to the map
    /// by addOutputsToMap.
    /// </summary>
    private string m_sFRCCName = "frccd_com";
    private string m_sBpsLevelName = "bpslevel";
    private string m_sLandscapeLevelName = "landscapelevel";
    /// <summary>
    /// Created by InitializeConnection on the output .mdb; RunQuery opens and closes it around each
    /// statement.
    /// </summary>
    private OleDbConnection m_pConnection;
    private OutputLevel m_iOutputLevel;

    /// <summary>
    /// Settings read by loadXML from the pre-treatment run's XML; an absent element leaves the
    /// field at its previous value, which starts empty or false.
    /// </summary>
    private string m_sReferenceConditionTable = "";
    private string m_sLandscapeLevel1 = "";
    private string m_sLandscapeLevel1Field = "";
    private string m_sLandscapeLevel2 = "";
    private string m_sLandscapeLevel2Field = "";
    private string m_sLandscapeLevel3 = "";
    private string m_sLandscapeLevel3Field = "";
    private string m_sBiophysicalSetting = "";
    private string m_sBiophysicalSettingField = "";
    /// <summary>
    /// Class grid and field named by the XML's SuccessionClass elements; Run builds the string
    /// lookup from this grid's table.
    /// </summary>
    private string m_sVegFuelClass = "";
    private string m_sVegFuelClassField = "";
    /// <summary>
    /// Set through the VegFuelClass property; names both the class field expected in the converted
    /// treatment grid and the merged grid Run writes.
    /// </summary>
    private string m_sPostVegFuelClass = "";
    private string m_sPostVegFuelClassField = "";
    private string m_sPreGeodatabasePath = "";
    private string m_sPreGeodatabaseName = "";
    /// <summary>
    /// Set through PostTreatmentOutputName; the FRCC run writes its result under this name, and
    /// getCombineQuery uses it as the post-treatment table name.
    /// </summary>
    private string m_sPostGeodatabaseName = "";
    private bool m_bStdCC = false;
    private bool m_bRelAmt = false;
    private bool m_bPctDiff = false;
    private bool m_bLandDep = false;
    private bool m_bCondCls = false;
    private bool m_bDepart = false;
    /// <summary>
    /// Decimal places given to float items added to reclassified grid tables and used when rounding
    /// float keys written into them.
    /// </summary>
    private int m_iNumDecimalPlaces = 2;

    /// <summary>
    /// Fixes the map document, utility object and FRCC instance for the whole run, and points
    /// m_sPath at the reference conditions folder beside the install folder.
    /// </summary>
    public FRCCChangeDetection(IApplication pApp)
    {
      m_pApp = pApp;
      m_pMxDoc = (IMxDocument)pApp.Document;
      m_pUtil = new ArcGISUtil(m_pApp);
      m_pFrcc = new FRCC(m_pMxDoc);

      // The install folder is found by cutting the assembly path at the first \bin:
      // C:\Tools\FRCC\bin\Debug\FRCCTool.dll gives C:\Tools\FRCC. The index is searched on a copy
      // with / turned into \, which keeps the same length, so it applies to the original string;
      // with no \bin in the path IndexOf gives -1 and Remove throws.
      string location = Assembly.GetExecutingAssembly().Location;
      int iIndex = location.Replace('/', '\\').IndexOf("\\bin");
      location = location.Remove(iIndex, location.Length - iIndex);
      bool bExist = System.IO.File.Exists(location + "\\Reference Conditions Database\\refcon.mdb");
      m_sPath = System.IO.Path.GetFullPath(location + "\\Reference Conditions Database");
    }

    public string Path
    {
      get { return m_sPath; }
      set { m_sPath = value; }
    }

    public string GeodatabasePath
    {
      get { return m_sGeodatabasePath; }
      set { m_sGeodatabasePath = value; }
    }

    public string GeodatabaseName
    {
      get { return m_sGeodatabaseName; }
      set { m_sGeodatabaseName = value; }
    }

    /// <summary>
    /// Reads and writes m_sPostVegFuelClass, not m_sVegFuelClass, which loadXML fills instead.
    /// </summary>
    public string VegFuelClass
    {
      get { return m_sPostVegFuelClass; }
      set { m_sPostVegFuelClass = value; }
    }

    public string PostTreatmentOutputName
    {
      get { return m_sPostGeodatabaseName; }
      set { m_sPostGeodatabaseName = value; }
    }

    public IRasterLayer PreTreatmentLayer
    {
      get { return m_pPreTreatmentLayer; }
      set { m_pPreTreatmentLayer = value; }
    }

    public IRasterLayer PostTreatmentLayer
    {
      get { return m_pPostTreatmentLayer; }
      set { m_pPostTreatmentLayer = value; }
    }

    /// <summary>
    /// Setting the name also picks up the raster layer of that name when one is on the map;
    /// otherwise PreTreatmentLayer keeps whatever it held. The name also forms the XML file name in
    /// Run and the pre-treatment table name in getCombineQuery.
    /// </summary>
    public string PreTreatmentName
    {
      get { return m_sPreTreatmentName; }
      set {
        m_sPreTreatmentName = value;

        if (m_pUtil.isRasterLayer(m_sPreTreatmentName))
          this.PreTreatmentLayer = m_pUtil.getRasterLayer(m_sPreTreatmentName);
      }
    }
    
    /// <summary>
    /// Only resolves the polygon layer; PostTreatmentLayer is a separate raster that Run takes from
    /// the FRCC output.
    /// </summary>
    public string PostTreatmentName
    {
      get { return m_sPostTreatmentName; }
      set {
         m_sPostTreatmentName = value;

        if (m_pUtil.isFeatureLayer(m_sPostTreatmentName))
          m_pPostTreatmentFeatureLayer = m_pUtil.getFeatureLayer(m_sPostTreatmentName);
      }
    }

    public OutputLevel Level
    {
      get { return m_iOutputLevel; }
      set { m_iOutputLevel = value; }
    }

    /// <summary>
    /// Handed on to the FRCCComponents built in setFRCCInputs.
    /// </summary>
    public System.Windows.Forms.ProgressBar ProgressBar
    {
      get { return m_pProgressBar; }
      set { m_pProgressBar = value; }
    }

    
    /// <summary>
    /// Collects file paths in the order pre-treatment, post-treatment, combined, skipping null
    /// layers and any path already listed; if pre and post share a path the list holds one entry.
    /// The combined path is added only when checkCombine is true, so combineLayers and
    /// getCombineQuery see just the inputs while exportTablesToGeoDB also gets the combined grid.
    /// </summary>
    private ArrayList getRasterPathsList(bool checkCombine)
    {
      ArrayList sPath = new ArrayList();
      try
      {
        if ((m_pPreTreatmentLayer != null) && (sPath.IndexOf(m_pPreTreatmentLayer.FilePath) < 0))
          sPath.Add(m_pPreTreatmentLayer.FilePath);
        if ((m_pPostTreatmentLayer != null) && (sPath.IndexOf(m_pPostTreatmentLayer.FilePath) < 0))
          sPath.Add(m_pPostTreatmentLayer.FilePath);
        if (m_pCombineLayer != null)
        {
          if (checkCombine && (sPath.IndexOf(m_pCombineLayer.FilePath) < 0))
            sPath.Add(m_pCombineLayer.FilePath);
        }
        
        return sPath;
      }
      catch (Exception e)
      {
        throw new Exception("Error getting Raster paths. " + e.Message);
      }
    }

    /// <summary>
    /// Needs PreTreatmentLayer set, since its raster goes to combineNGRIDs with the input paths;
    /// the result is written under m_sGeodatabasePath\m_sGeodatabaseName, added to the focus map
    /// and remembered in m_pCombineLayer and m_sCombineName for the export, the queries and
    /// JoinResultsToCombine.
    /// </summary>
    public void combineLayers()
    {
      ArrayList sPath = getRasterPathsList(false);

      IRaster pRaster = m_pUtil.combineNGRIDs(sPath, m_sGeodatabasePath + "\\" + m_sGeodatabaseName, m_pPreTreatmentLayer.Raster);

      IRasterLayer pLayer = new RasterLayerClass();
      pLayer.CreateFromRaster(pRaster);
      IMap pMap = m_pMxDoc.FocusMap;
      pMap.AddLayer((ILayer)pLayer);
      m_sCombineName = pLayer.Name;
      m_pCombineLayer = pLayer;
    }

    /// <summary>
    /// The steps must keep this order, because later ones read fields, layers and tables the
    /// earlier ones create. Run has no catch, so an exception from any step leaves the new folder
    /// and any layers already added in place.
    /// </summary>
    public void Run()
    {
      IMxDocument pDoc = m_pMxDoc;
      IMap pMap = pDoc.FocusMap;

      // The new output folder is GeodatabasePath\GeodatabaseName; an existing folder or file of
      // that name counts as taken, and either error is thrown before anything is created.
      if (Directory.Exists(GeodatabasePath))
      {
        //current GDB name might be a file name so we want to test for that as a file too!
        if (Directory.Exists(GeodatabasePath + @"\" + GeodatabaseName)
            || File.Exists(GeodatabasePath + @"\" + GeodatabaseName))
          throw new Exception("Specified file name already exists.  Specify a file name that does not exist.");
        else
          Directory.CreateDirectory(GeodatabasePath + @"\" + GeodatabaseName);
      }
      else
        throw new Exception("Directory does not exist.  Specify a directory that exists.");

      // From here m_sGeodatabasePath and the GeodatabasePath property name the new folder; D:\out
      // with name chg1 becomes D:\out\chg1.
      m_sGeodatabasePath = GeodatabasePath + @"\" + GeodatabaseName;

      // The settings XML is looked for beside the pre-treatment raster and named after
      // PreTreatmentName: a raster at D:\pre\frcc1 with name frcc1 gives D:\pre\frcc1.xml.
      string sFile = m_pPreTreatmentLayer.FilePath;
      sFile = sFile.Substring(0, sFile.LastIndexOf(@"\"));
      sFile = sFile + @"\" + m_sPreTreatmentName + ".xml";

      // Must run before the lookup below, which depends on m_sVegFuelClass and
      // m_sVegFuelClassField from the XML.
      loadXML(sFile);

      // The class grid's parent folder is the workspace where buildLookup opens its table; the
      // lookup maps each trimmed, lower-cased class string to that grid's Value.
      IRasterLayer pRasterLayer = m_pUtil.getRasterLayer(m_sVegFuelClass);
      string sPath = pRasterLayer.FilePath;
      sPath = sPath.Substring(0, sPath.LastIndexOf(@"\"));

      StringDictionary pStringLookup = buildLookup(m_sVegFuelClass, sPath, m_sVegFuelClassField, "Value");

      // The treatment polygons are rasterised into GeodatabaseName plus a inside the output folder
      // at the pre-treatment raster's pixel height, with the lookup and the pre-treatment raster
      // also passed to the converter.
      IDataset pDataset = (IDataset)m_pPostTreatmentFeatureLayer;
      ArcGISPolygon2RasterConverter pConvert = new ArcGISPolygon2RasterConverter();
      pConvert.MxDoc = m_pMxDoc;
      string sFC = pDataset.Name;
      IRasterDataset pRasterDataset;
      double dCellSize = ((IRasterAnalysisProps)m_pPreTreatmentLayer.Raster).PixelHeight;

      object oCellSize = dCellSize;

      pRasterDataset = pConvert.ConvRasterDataset(pDataset.Workspace.PathName, sFC, m_sGeodatabasePath, (GeodatabaseName + "a"), dCellSize, pStringLookup, m_pPreTreatmentLayer.Raster);

      // The converted grid is put on the map here and removed again after the FRCC run.
      IRasterLayer pTestLayer = new RasterLayerClass();
      pTestLayer.CreateFromRaster(pRasterDataset.CreateDefaultRaster());
      pMap.AddLayer((ILayer)pTestLayer);

      // Maps the converted grid's Values to the pre-treatment class Values through its class
      // string field, which must be named as VegFuelClass, and writes m_sPostVegFuelClass plus a;
      // the output folder is both where the input table is read and where the result goes.
      reclassifyGRIDByString((GeodatabaseName + "a"), m_sGeodatabasePath, pTestLayer.Raster, m_sPostVegFuelClass, pStringLookup, m_sPostVegFuelClass + "a");

      // MergeRaster2 gets the reclassified treatment grid first and the original class grid
      // second, with its output named after the post class name in the output folder.
      IRaster pRaster = m_pUtil.getRasterLayer(m_sVegFuelClass).Raster;
      IRaster pRaster2 = m_pUtil.getRasterLayer(m_sPostVegFuelClass + "a").Raster;
      string sField = m_sPostVegFuelClass;
      // The post field takes the pre field's name because the merged grid receives the pre grid's
      // table fields next, and setFRCCInputs reads this field.
      m_sPostVegFuelClassField = m_sVegFuelClassField;

      m_pUtil.MergeRaster2(pRaster2, pRaster, sField, m_sGeodatabasePath);

      m_pMxDoc.ActiveView.Refresh();

      System.GC.Collect();

      // The original class grid must carry an attribute table; its first band's table supplies the
      // fields copied onto the merged grid.
      IRasterBandCollection pBandCollection = (IRasterBandCollection)pRaster;
      IRasterBand pRasterBand = pBandCollection.Item(0);
        
      ITable pSrcTable;
      bool hasTable = false;
      pRasterBand.HasTable(out hasTable);

      if (!hasTable)
        throw new Exception("Table does not exist");

     pSrcTable = pRasterBand.AttributeTable;
      
      m_pUtil.addFieldsToGRID(sField, m_sGeodatabasePath, pSrcTable);
      
      m_pUtil.loadRaster(sField, m_sGeodatabasePath);

      // Builds m_pFRCCComponents from the XML settings and the merged grid; m_pFrcc.Run needs it
      // set first.
      setFRCCInputs();

      m_pFrcc.Run(m_pFRCCComponents);

      // The FRCC output, found by PostTreatmentOutputName, becomes the post-treatment raster that
      // checkLayers, combineLayers and the export use.
      m_pPostTreatmentLayer = m_pUtil.getRasterLayer(m_sPostGeodatabaseName);
     
      // Hides every legend group of the merged grid's renderer and then the layer itself.
      IRasterLayer pRasterLayer2 = m_pUtil.getRasterLayer(m_sPostVegFuelClass);
      ILegendGroup pLegendGroup = new LegendGroupClass();
      ILegendInfo pLegendInfo = (ILegendInfo)pRasterLayer2.Renderer;

      for (int i = 0; i < pLegendInfo.LegendGroupCount; i++)
      {
        pLegendGroup = pLegendInfo.get_LegendGroup(i);
        pLegendGroup.Visible = false;
      }

      pRasterLayer2.Visible = false;

      // Removes the two intermediate layers; the converted grid's layer is looked up by its
      // upper-cased name.
      pMap.DeleteLayer((ILayer)m_pUtil.getRasterLayer((GeodatabaseName + "a").ToUpper()));
      pMap.DeleteLayer((ILayer)m_pUtil.getRasterLayer(m_sPostVegFuelClass + "a"));

      checkLayers();

      // Creates the personal geodatabase that later steps address with .mdb appended, e.g.
      // D:\out\chg1\chg1.mdb.
      m_pUtil.CreatePersonalGDB(m_sGeodatabasePath + @"\" + GeodatabaseName);

      // Combining comes before the export so the combined grid's table is among those copied into
      // the database.
      combineLayers();

      exportTablesToGeoDB(m_sGeodatabasePath + @"\" + GeodatabaseName);

      // The three queries run in this order because the BpS and landscape queries read the table
      // the combine query creates.
      InitializeConnection();

      RunQuery(getCombineQuery());

      RunQuery(getBpSLevelQuery());

      RunQuery(getLandscapeLevelQuery());

      // Adds the three result tables to the document, after which JoinResultsToCombine can find
      // the combine result table by name.
      addOutputsToMap(m_sGeodatabasePath + @"\" + GeodatabaseName);

      JoinResultsToCombine();
    }

    /// <summary>
    /// sPath comes without extension; .mdb is appended and each of the three result tables is added
    /// from that database.
    /// </summary>
    public void addOutputsToMap(string sPath)
    {
      sPath += ".mdb";
      m_pUtil.addMSAccessFile(m_sFRCCName, sPath);
      m_pUtil.addMSAccessFile(m_sBpsLevelName, sPath);
      m_pUtil.addMSAccessFile(m_sLandscapeLevelName, sPath);
    }

    /// <summary>
    /// m_pConnection must already exist from InitializeConnection; each call opens it for one
    /// statement only, and an error from ExecuteNonQuery propagates to Run.
    /// </summary>
    private void RunQuery(string sQuery)
    {
      m_pConnection.Open();
      try
      {
        OleDbCommand cmdBdSelect = m_pConnection.CreateCommand();
        cmdBdSelect.CommandText = sQuery;
        cmdBdSelect.CommandType = CommandType.Text;
        // SELECT ... INTO creates a new table, so running a query a second time against the same
        // database fails because the table already exists; the connection is closed all the same.
        cmdBdSelect.ExecuteNonQuery();
      }
      finally { m_pConnection.Close(); }
    }

    /// <summary>
    /// Uses the same \bin trimming as the constructor to point an ODBC Access driver string at
    /// refcon.mdb, with the Admin user and an empty password.
    /// </summary>
    private string GetConnectionString()
    {
      string sConn = "";
      string location = Assembly.GetExecutingAssembly().Location;
      int iIndex = location.Replace('/', '\\').IndexOf("\\bin");
      location = location.Remove(iIndex, location.Length - iIndex);
      bool bExist = System.IO.File.Exists(location + "\\Reference Conditions Database\\refcon.mdb");
      sConn = System.IO.Path.GetFullPath(location + "\\Reference Conditions Database\\refcon.mdb");
      string oConnectionString = "Driver={Microsoft Access Driver (*.mdb)};Dbq=" + sConn + ";Uid=Admin;Pwd=";

      return oConnectionString;
    }

    /// <summary>
    /// Opens nothing yet; it targets the Jet 4.0 provider at GeodatabaseName.mdb inside the output
    /// folder, which CreatePersonalGDB created and exportTablesToGeoDB filled.
    /// </summary>
    private void InitializeConnection()
    {
      m_pConnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + m_sGeodatabasePath + @"\" + GeodatabaseName + ".mdb");
    }

    /// <summary>
    /// Copies the table of each input raster and of the combined raster into the .mdb, using the
    /// name from GetPathName(path, 1) as both source and target; getCombineQuery later refers to
    /// the tables by these names.
    /// </summary>
    public void exportTablesToGeoDB(string sPath)
    {
      ArrayList sPathList = getRasterPathsList(true);

      sPath = sPath + ".mdb";
      string sTableName;
      foreach (string path in sPathList)
      {
        sTableName = m_pUtil.GetPathName(path,1);

        m_pUtil.exportTableToAccess(sTableName, sPath, sTableName); 
      }
    }

    /// <summary>
    /// Needs both PreTreatmentLayer and PostTreatmentLayer set; compares spatial reference, extent
    /// and raster properties of the two rasters.
    /// </summary>
    public bool checkLayers()
    {
      if (!m_pUtil.SpatialReferenceEquals(((IRasterProps)PreTreatmentLayer.Raster).SpatialReference, ((IRasterProps)PostTreatmentLayer.Raster).SpatialReference))
      {
      }
      if (!m_pUtil.ExtentEquals(((IRasterProps)PreTreatmentLayer.Raster).Extent, ((IRasterProps)PostTreatmentLayer.Raster).Extent))
      {
      }
      if (!m_pUtil.RasterPropsEquals(PreTreatmentLayer.Raster, PostTreatmentLayer.Raster))
      {
      }

      return true;
    }

    /// <summary>
    /// Builds an Access SELECT DISTINCT ... INTO that joins the combined table to each input table
    /// and creates the frccd_com table with Pre and Post columns side by side. The select list
    /// qualifies columns with m_sPreTreatmentName and m_sPostGeodatabaseName, so those must equal
    /// the table names exportTablesToGeoDB gives the two inputs.
    /// </summary>
    private string getCombineQuery()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("SELECT DISTINCT ");
      sb.Append(m_sCombineName);
      sb.Append(".Value_ AS [Value], ");
      sb.Append(m_sCombineName);
      sb.Append(".Count_ AS [Count], ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".RS AS ReportingUnit, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".BpS AS BpS, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".VegClass AS PreVegClass, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".SimSum AS PreSimSum, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".SClassPctDiff AS PrePctDiff, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".SClassRelAmt AS PreRelAmt, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".StratFRCC AS PreCondCls, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".LandFRCCDep AS PreLanddep, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".StratFRCCDep AS PreDepart, ");
      sb.Append(m_sPreTreatmentName);
      sb.Append(".StandFRCC AS PreStdcc, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".VegClass AS PostVegClass, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".SimSum AS PostSimSum, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".SClassPctDiff AS PostPctDiff, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".SClassRelAmt AS PostRelAmt, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".StratFRCC AS PostCondCls, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".LandFRCCDep AS PostLanddep, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".StratFRCCDep AS PostDepart, ");
      sb.Append(m_sPostGeodatabaseName);
      sb.Append(".StandFRCC AS PostStdcc");
      sb.Append(" INTO ");
      sb.Append(m_sFRCCName);
      sb.Append(" FROM ");

      ArrayList sPathList = getRasterPathsList(false);

      // Access needs each join but the last wrapped in parentheses, so one ( is opened per extra
      // input; with pre and post this yields (combo INNER JOIN pre ON combo.pre = pre.Value_)
      // INNER JOIN post ON combo.post = post.Value_.
      for (int i = 0; i < sPathList.Count - 1; i++)
      {
        sb.Append("(");
      }

      sb.Append(m_sCombineName);
      sb.Append(" ");
      // Each input is joined where the combined table's column named after that input equals the
      // input's Value_; the list excludes the combined path because checkCombine is false.
      for (int i = 0; i < sPathList.Count; i++)
      {
        string path = m_pUtil.GetPathName((string)sPathList[i],1);
        sb.Append(" INNER JOIN ");
        sb.Append(path);
        sb.Append(" ON ");
        sb.Append(m_sCombineName);
        sb.Append(".");
        sb.Append(path);
        sb.Append(" = ");
        sb.Append(path);
        sb.Append(".Value_");

        // Closes the parenthesis opened for this join; the last join needs none.
        if (i < sPathList.Count - 1)
          sb.Append(")");
      }

      return sb.ToString();
    }

    /// <summary>
    /// Creates the bpslevel table from frccd_com; PctChange is pre minus post departure, so 60
    /// before and 35 after gives 25, and DISTINCT keeps one row per distinct combination.
    /// </summary>
    private string getBpSLevelQuery()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("SELECT DISTINCT ");
      sb.Append("ReportingUnit, BpS, PreDepart As PreTreatment, PostDepart As PostTreatment, (PreDepart-PostDepart) As PctChange");
      sb.Append(" INTO ");
      sb.Append(m_sBpsLevelName);
      sb.Append(" FROM ");
      sb.Append(m_sFRCCName);

      return sb.ToString();
    }

    /// <summary>
    /// Same pattern at landscape level with the landscape departure columns; 48 before and 50 after
    /// gives -2.
    /// </summary>
    private string getLandscapeLevelQuery()
    {
      StringBuilder sb = new StringBuilder();

      sb.Append("SELECT DISTINCT ");
      sb.Append("ReportingUnit, PreLanddep As PreTreatment, PostLanddep As PostTreatment, (PreLanddep-PostLanddep) As PctChange");
      sb.Append(" INTO ");
      sb.Append(m_sLandscapeLevelName);
      sb.Append(" FROM ");
      sb.Append(m_sFRCCName);

      return sb.ToString();
    }

    /// <summary>
    /// Must follow addOutputsToMap, since getTable finds frccd_com by name. The combined layer is
    /// taken off the map, saved as a permanent grid at m_sGeodatabasePath\m_sGeodatabaseName, and
    /// its COM object released and collected before addFieldsToGRID joins frccd_com's fields onto
    /// that grid by Value.
    /// </summary>
    public void JoinResultsToCombine()
    { 
      try
      {
        ITable pTable = m_pUtil.getTable(m_sFRCCName);
        IGeoDataset pGeoDataset;

        IMap pMap = m_pMxDoc.FocusMap;
        pMap.DeleteLayer((ILayer)m_pCombineLayer);
        m_pMxDoc.ActiveView.Refresh();

        m_pUtil.makePermanentGrid(m_pCombineLayer.Raster, m_sGeodatabasePath, m_sGeodatabaseName);
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_pCombineLayer)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_pCombineLayer);
        // From here m_pCombineLayer is null, so getRasterPathsList no longer lists the combined
        // grid.
        m_pCombineLayer = null;
        pMap = null;
        System.GC.Collect();
        m_pUtil.addFieldsToGRID(m_sGeodatabaseName, m_sGeodatabasePath, pTable, "Value");

        // The grid is reloaded from its saved path and added to the focus map.
        IRasterLayer pLayer = new RasterLayerClass();
        pLayer.CreateFromFilePath(m_sGeodatabasePath + @"\" + m_sGeodatabaseName);
        pMap = m_pMxDoc.FocusMap;
        pMap.AddLayer((ILayer)pLayer);
        IRaster pRaster = pLayer.Raster;
        pGeoDataset = (IGeoDataset)pRaster;
      }
      catch (Exception exc)
      {
        throw new Exception(exc.Message);
      }      
    }

    /// <summary>
    /// Returns names of raster layers whose column list contains all ten lower-case names below;
    /// matching is exact, so a layer is kept only if getRasterColumnNames reports each name in that
    /// case. bAdd is reset after each layer so one failing layer does not drop the next.
    /// </summary>
    public ArrayList getFRCCLayers()
    {
      ArrayList list = new ArrayList();

      bool bAdd = true;

      ArrayList pArrayStr = m_pUtil.RasterLayerNames;

      foreach (string sStr in pArrayStr)
      {
        ArrayList pStrList = m_pUtil.getRasterColumnNames(sStr);

        if (pStrList.IndexOf("rs") < 0)
          bAdd = false;
        if (pStrList.IndexOf("bps") < 0)
          bAdd = false;
        if (pStrList.IndexOf("vegclass") < 0)
          bAdd = false;
        if (pStrList.IndexOf("simsum") < 0)
          bAdd = false;
        if (pStrList.IndexOf("sclasspctdiff") < 0)
          bAdd = false;
        if (pStrList.IndexOf("sclassrelamt") < 0)
          bAdd = false;
        if (pStrList.IndexOf("stratfrcc") < 0)
          bAdd = false;
        if (pStrList.IndexOf("landfrccdep") < 0)
          bAdd = false;
        if (pStrList.IndexOf("stratfrccdep") < 0)
          bAdd = false;
        if (pStrList.IndexOf("standfrcc") < 0)
          bAdd = false;

        if (bAdd)
          list.Add(sStr);

        bAdd = true;
      }

      return list;
    }

    /// <summary>
    /// Opens the ArcInfo workspace at sPath and the sGRID.VAT table, mapping each non-null sField
    /// value, trimmed and lower-cased, to the sValueField text; a row with class Open and Value 3
    /// yields open to 3. StringDictionary.Add throws on a repeated key, so two rows with the same
    /// class string end the build with an exception, as does either missing field.
    /// </summary>
    private StringDictionary buildLookup(string sGRID, string sPath, string sField, string sValueField)
    {
      StringDictionary pLookup = new StringDictionary();

      try
      {
        IWorkspaceFactory pWSF = new ArcInfoWorkspaceFactoryClass();
        IFeatureWorkspace pWS = (IFeatureWorkspace)pWSF.OpenFromFile(sPath,0);
       
        ITable pTable = pWS.OpenTable(sGRID + ".VAT");

        //find field1 in the table
        int lField = pTable.FindField(sField);
        if (lField == -1)
          throw new Exception("Invalid field");

        int lValueField = pTable.FindField(sValueField);
        if (lValueField == -1)
          throw new Exception("Invalid field");

        IRow pRow;
        ICursor pCursor = pTable.Search(null, false);
        pRow = pCursor.NextRow();

        object o1 = null;
        object oValue = null;

        while (pRow != null)
        {
          o1 = pRow.get_Value(lField);
          oValue = pRow.get_Value(lValueField);

          if ((o1 != null) && (o1 != System.DBNull.Value))
          {
            string sVal1 = o1.ToString().Trim().ToLower();
            string sValue = oValue.ToString().Trim().ToLower();
            pLookup.Add(sVal1, sValue);
          }

          pRow = pCursor.NextRow();
        }
        return pLookup;
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
    }

    /// <summary>
    /// Reads child elements of the root by name; DTDs are refused and external resources are not
    /// resolved, so a file with a DOCTYPE fails to load. Open or parse failures are rethrown with
    /// only the message, and the reader is closed in every case.
    /// </summary>
    private void loadXML(string sFile)
    {
      XmlTextReader pXmlTR = null;

      try
      {
        pXmlTR = new XmlTextReader(sFile);
        pXmlTR.DtdProcessing = DtdProcessing.Prohibit;
        pXmlTR.XmlResolver = null;
        XmlDocument xDoc = new XmlDocument();
        xDoc.XmlResolver = null;
        xDoc.Load(pXmlTR);

        // Each element is read in its own try: a missing element makes SelectSingleNode return
        // null, the InnerText access throws, and the field keeps its previous value.
        XmlNode xFrccComponents = xDoc.DocumentElement;

        try
        {
          m_sReferenceConditionTable = xFrccComponents.SelectSingleNode("ReferenceConditionTable").InnerText;
        }
        catch { }

        try
        {
          m_sLandscapeLevel1 = xFrccComponents.SelectSingleNode("LandscapeLevel1").InnerText;
        }
        catch { }
        
        try
        {
          m_sLandscapeLevel1Field = xFrccComponents.SelectSingleNode("LandscapeLevel1Field").InnerText;
        }
        catch { }

        try
        {
          m_sLandscapeLevel2 = xFrccComponents.SelectSingleNode("LandscapeLevel2").InnerText;
        }
        catch { }
        try
        {
          m_sLandscapeLevel2Field = xFrccComponents.SelectSingleNode("LandscapeLevel2Field").InnerText;
        }
        catch { }

        try
        {
          m_sLandscapeLevel3 = xFrccComponents.SelectSingleNode("LandscapeLevel3").InnerText;
        }
        catch { }

        try
        {
          m_sLandscapeLevel3Field = xFrccComponents.SelectSingleNode("LandscapeLevel3Field").InnerText;
        }
        catch { }

        try
        {
          m_sBiophysicalSetting = xFrccComponents.SelectSingleNode("BiophysicalSetting").InnerText;
        }
        catch { }

        try
        {
          m_sBiophysicalSettingField = xFrccComponents.SelectSingleNode("BiophysicalSettingField").InnerText;
        }
        catch { }

        try
        {
          // The SuccessionClass elements feed m_sVegFuelClass and its field, not the post class
          // name set through VegFuelClass.
          m_sVegFuelClass = xFrccComponents.SelectSingleNode("SuccessionClass").InnerText;
        }
        catch { }

        try
        {
          m_sVegFuelClassField = xFrccComponents.SelectSingleNode("SuccessionClassField").InnerText;
        }
        catch { }

        try
        {
          // The pre-treatment run's geodatabase location goes to separate fields, leaving
          // m_sGeodatabasePath as Run set it.
          m_sPreGeodatabasePath = xFrccComponents.SelectSingleNode("GeodatabasePath").InnerText;
        }
        catch { }

        try
        {
          m_sPreGeodatabaseName = xFrccComponents.SelectSingleNode("GeodatabaseName").InnerText;
        }
        catch { }

        try
        {
          // Flags become true only for the exact text True; true or TRUE set them false.
          if (xFrccComponents.SelectSingleNode("StdCC").InnerText == "True")
            m_bStdCC = true;
          else
            m_bStdCC = false;
        }
        catch { }

        try
        {
          if (xFrccComponents.SelectSingleNode("RelAmt").InnerText == "True")
            m_bRelAmt = true;
          else
            m_bRelAmt = false;
        }
        catch { }

        try
        {
          if (xFrccComponents.SelectSingleNode("PctDiff").InnerText == "True")
            m_bPctDiff = true;
          else
            m_bPctDiff = false;
        }
        catch { }

        try
        {
          if (xFrccComponents.SelectSingleNode("LandDep").InnerText == "True")
            m_bLandDep = true;
          else
            m_bLandDep = false;
        }
        catch { }

        try
        {
          if (xFrccComponents.SelectSingleNode("CondCls").InnerText == "True")
            m_bCondCls = true;
          else
            m_bCondCls = false;
        }
        catch { }

        try
        {
          if (xFrccComponents.SelectSingleNode("Depart").InnerText == "True")
            m_bDepart = true;
          else
            m_bDepart = false;
        }
        catch { }
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }
      finally
      {
        if (pXmlTR != null) pXmlTR.Close();
      }
    }

    /// <summary>
    /// Reclassifies a grid by string: each Value in sGRID's table is mapped to the number
    /// pReclassifyStrings gives for its sField text. The result is saved as sField in
    /// m_sGeodatabasePath, an sField item is added to its table and filled with the class text, and
    /// the grid is added with a unique-value renderer.
    /// </summary>
    private void reclassifyGRIDByString(string sGRID, string sPath, IRaster pRaster, string sField, StringDictionary pReclassifyStrings)
    {
      try
      {
        IGeoDataset pGeoData1_Orig = (IGeoDataset)pRaster;
        IRasterDescriptor pRasterDescriptor = new RasterDescriptorClass();
        IQueryFilter pFilter = new QueryFilterClass();
        // The descriptor selects the Value field with an empty filter, so the reclass works on
        // cell values.
        pRasterDescriptor.Create(pRaster, pFilter, "Value");
        pGeoData1_Orig = (IGeoDataset)pRasterDescriptor;  
        IWorkspace pW;
        IWorkspaceFactory pWSF = new RasterWorkspaceFactoryClass();

        pW = pWSF.OpenFromFile(m_sGeodatabasePath, 0);

        IReclassOp pReclassOp = new RasterReclassOpClass();
     
        IRasterAnalysisEnvironment pTargetEnvironment = (IRasterAnalysisEnvironment)pReclassOp;          
        IRasterProps pProps = (IRasterProps)pRaster;
        object o = null;
        // The analysis cell size is the mean of the X and Y cell sizes; 30 and 30 give 30.
        double dblCellSize = (pProps.MeanCellSize().X + pProps.MeanCellSize().Y) / 2;
        o = dblCellSize;
     
        m_pUtil.setEnvironment(pReclassOp, pProps.Extent, dblCellSize, null, m_sGeodatabasePath, pProps.SpatialReference);

        pTargetEnvironment.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue, ref o);

        IRemap pRemap;
        INumberRemap pNumRemap = (INumberRemap)new NumberRemapClass();

        IWorkspaceFactory pWSF2 = new ArcInfoWorkspaceFactoryClass();
        IFeatureWorkspace pFWS = (IFeatureWorkspace)pWSF2.OpenFromFile(sPath, 0);
        // sPath must hold sGRID and is also where the new grid's table is reopened, so it has to
        // equal the folder makePermanentGrid writes to.
        ITable pTable = pFWS.OpenTable(sGRID + ".VAT");

        //find field1 in the table
        int lField = pTable.FindField(sField);
        if (lField == -1)
          throw new Exception("Invalid field");

        //find field2 in the table
        int lValueField = pTable.FindField("Value");
        if (lValueField == -1)
          throw new Exception("Invalid field");

        IRow pRow;
        IRow pRow2;
        ICursor pCursor = pTable.Search(null, true);
        pRow = pCursor.NextRow();

        object o1 = null;
        object oValue = null;

        double fValue;
        string sString=null;
        string sString2=null;
        string sVal = null;
        string sValue = null;

        while (pRow != null)
        {
          o1 = pRow.get_Value(lField);
          oValue = pRow.get_Value(lValueField);

          // Rows with a null class are skipped; when a row's class text equals the previous row's,
          // the earlier lookup result is reused.
          if ((o1 != null) && (o1 != System.DBNull.Value))
          {
            sString = o1.ToString();
            fValue = double.Parse(oValue.ToString());

            if (sString == sString2)
              sVal = sValue;
            else
              sVal = pReclassifyStrings[sString];

            // A class with no lookup entry leaves iValue at -1 and its Value unmapped. Value 7
            // with class Open and lookup open to 3 adds 7 to 3, since StringDictionary ignores
            // case, but the text is not trimmed here, so a padded class does not match.
            int iValue = -1;

            if (sVal != null)
              iValue = int.Parse(sVal);

            if (iValue >= 0)
              pNumRemap.MapValue(fValue, iValue);

            sString2 = sString;
            sValue = sVal;
          }
          pRow = pCursor.NextRow();
        }

        pRemap = (IRemap)pNumRemap;
        
        IRaster output;
        IGeoDataset pGDS = pReclassOp.ReclassByRemap(pGeoData1_Orig, pRemap, false);
        output = (IRaster)pGDS;
        m_pUtil.makePermanentGrid(output, m_sGeodatabasePath, sField);
        //ADD FIELD TO STORE VEG-FUEL CLASS IN FINAL OUTPUT
        IArcInfoItem pVegClassItem = new ArcInfoItemClass();
        IArcInfoItemEdit pVegClassItemEdit = (IArcInfoItemEdit)pVegClassItem;
        pVegClassItemEdit.Name = sField;

        // The new item's type mirrors the source field: small integer to Number, integer and OID
        // to Integer, single and double to Float, string to Character; any other type leaves the
        // item's default.
        if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeSmallInteger)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIINumber;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeInteger)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIInteger;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeSingle)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIFloat;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeDouble)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIFloat;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeString)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIICharacter;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeOID)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIInteger;

        if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeSingle)
          pVegClassItemEdit.NumberDecimals = m_iNumDecimalPlaces;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeDouble)
          pVegClassItemEdit.NumberDecimals = m_iNumDecimalPlaces;
        else
          pVegClassItemEdit.NumberDecimals = 0;

        // Width copies the source field's length and output width adds 2, so a 20-character field
        // gives 20 and 22.
        pVegClassItemEdit.Width = pTable.Fields.get_Field(lField).Length;
        pVegClassItemEdit.OutputWidth = pTable.Fields.get_Field(lField).Length + 2;

        pWSF2 = new ArcInfoWorkspaceFactoryClass();
        pFWS = (IFeatureWorkspace)pWSF2.OpenFromFile((sPath), 0);
        // The new table is the saved grid's sField.VAT, opened from sPath.
        pTable = pFWS.OpenTable((sField + ".VAT"));
        IArcInfoTable pAItable = (IArcInfoTable)pTable;
        pAItable.AddItem(pVegClassItem, "");

        ICursor pCursorc;
        // For each lookup key, the row whose Value equals the key's number gets the key written
        // into sField, converted to the item's type; keys come back lower-cased from
        // StringDictionary, so character labels are stored in lower case. Only the first row the
        // cursor returns is updated, and when none matches pRow2 is null and the exception is
        // caught, skipping that key.
        foreach (string key in pReclassifyStrings.Keys)
        {
          pFilter = new QueryFilterClass();
          pFilter.WhereClause = "Value = " + pReclassifyStrings[key];
        
          pCursorc = pTable.Update(pFilter, false);
          pRow2 = pCursorc.NextRow();

          // A float key is rounded to m_iNumDecimalPlaces, so 1.236 becomes 1.24 with two places;
          // a key that fails to parse skips to the next key.
          try
          {
            if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIINumber)
              o1 = int.Parse(key);
            else if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIIInteger)
              o1 = int.Parse(key);
            else if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIIFloat)
              o1 = Math.Round(float.Parse(key), m_iNumDecimalPlaces);
            else if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIICharacter)
              o1 = key;
          }
          catch { continue; }

          //o1 should be value if read from clipped grid attribute table
          try
          {
            pRow2.set_Value(pRow2.Fields.FindField(sField), o1);
            pCursorc.UpdateRow(pRow2);
            pRow2.Store();
          }
          catch { }
          // Lets the application process pending window messages between updates.
          System.Windows.Forms.Application.DoEvents();
        }


        // The saved grid is added to the focus map and drawn with unique values of the new sField
        // item.
        IRasterLayer pLayer = new RasterLayerClass();
        pLayer.CreateFromFilePath(m_sGeodatabasePath + @"\" + sField);
        IMap pMap = m_pMxDoc.FocusMap;
        pMap.AddLayer((ILayer)pLayer);
        m_pUtil.setupUVRendererForLayerByField((ILayer)pLayer, sField);
        System.Windows.Forms.Application.DoEvents();
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }

    }

    /// <summary>
    /// The version Run uses: the reclassified grid and the table it updates are named sOutputName,
    /// while the added item still takes sField's name; Run passes m_sGeodatabasePath as sPath, so
    /// the new table is found where makePermanentGrid wrote it.
    /// </summary>
    private void reclassifyGRIDByString(string sGRID, string sPath, IRaster pRaster, string sField, StringDictionary pReclassifyStrings, string sOutputName)
    {
      try
      {
        IGeoDataset pGeoData1_Orig = (IGeoDataset)pRaster;
        IRasterDescriptor pRasterDescriptor = new RasterDescriptorClass();
        IQueryFilter pFilter = new QueryFilterClass();
        pRasterDescriptor.Create(pRaster, pFilter, "Value");
        pGeoData1_Orig = (IGeoDataset)pRasterDescriptor;

        IWorkspace pW;
        IWorkspaceFactory pWSF = new RasterWorkspaceFactoryClass();

        pW = pWSF.OpenFromFile(m_sGeodatabasePath, 0);

        IReclassOp pReclassOp = new RasterReclassOpClass();

        IRasterAnalysisEnvironment pTargetEnvironment = (IRasterAnalysisEnvironment)pReclassOp;
        IRasterProps pProps = (IRasterProps)pRaster;
        object o = null;
        double dblCellSize = (pProps.MeanCellSize().X + pProps.MeanCellSize().Y) / 2;
        // The analysis cell size is that mean, so 30.5 stays 30.5.
        o = dblCellSize;

        m_pUtil.setEnvironment(pReclassOp, pProps.Extent, dblCellSize, null, m_sGeodatabasePath, pProps.SpatialReference);
        pTargetEnvironment.SetCellSize(esriRasterEnvSettingEnum.esriRasterEnvValue, ref o);

        IRemap pRemap;
        INumberRemap pNumRemap = (INumberRemap)new NumberRemapClass();

        IWorkspaceFactory pWSF2 = new ArcInfoWorkspaceFactoryClass();
        IFeatureWorkspace pFWS = (IFeatureWorkspace)pWSF2.OpenFromFile(sPath, 0);
        ITable pTable = pFWS.OpenTable(sGRID + ".VAT");

        //find field1 in the table
        int lField = pTable.FindField(sField);
        if (lField == -1)
          throw new Exception("Invalid field. Check to make sure Veg-Fuel Class name matches Treatment Layer's Veg-Fuel Class field name.");

        //find field2 in the table
        int lValueField = pTable.FindField("Value");
        if (lValueField == -1)
          throw new Exception("Invalid field");

        IRow pRow;
        IRow pRow2;
        ICursor pCursor = pTable.Search(null, true);
        pRow = pCursor.NextRow();

        object o1 = null;
        object oValue = null;

        double fValue;
        string sString = null;
        string sString2 = null;
        string sVal = null;
        string sValue = null;

        while (pRow != null)
        {
          o1 = pRow.get_Value(lField);
          oValue = pRow.get_Value(lValueField);

          if ((o1 != null) && (o1 != System.DBNull.Value))
          {
            sString = o1.ToString();
            fValue = double.Parse(oValue.ToString());

            // Only consecutive repeats use the cached result; a class seen earlier but not just
            // before is looked up again.
            if (sString == sString2)
              sVal = sValue;
            else
              sVal = pReclassifyStrings[sString];

            int iValue = -1;

            if (sVal != null)
              iValue = int.Parse(sVal);

            if (iValue >= 0)
              pNumRemap.MapValue(fValue, iValue);

            sString2 = sString;
            sValue = sVal;
          }
          pRow = pCursor.NextRow();
        }

        pRemap = (IRemap)pNumRemap;

        IRaster output;
        IGeoDataset pGDS = pReclassOp.ReclassByRemap(pGeoData1_Orig, pRemap, false);
        output = (IRaster)pGDS;
        // In Run this writes the post class name plus a, which the merge step then loads by that
        // name.
        m_pUtil.makePermanentGrid(output, m_sGeodatabasePath, sOutputName);

        //ADD FIELD TO STORE VEG-FUEL CLASS IN FINAL OUTPUT
        IArcInfoItem pVegClassItem = new ArcInfoItemClass();
        IArcInfoItemEdit pVegClassItemEdit = (IArcInfoItemEdit)pVegClassItem;
        pVegClassItemEdit.Name = sField;

        if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeSmallInteger)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIINumber;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeInteger)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIInteger;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeSingle)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIFloat;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeDouble)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIFloat;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeString)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIICharacter;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeOID)
          pVegClassItemEdit.Type = esriArcInfoItemType.esriAIIInteger;

        // Float items get the decimal places that the values are rounded to below.
        if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeSingle)
          pVegClassItemEdit.NumberDecimals = m_iNumDecimalPlaces;
        else if (pTable.Fields.get_Field(lField).Type == esriFieldType.esriFieldTypeDouble)
          pVegClassItemEdit.NumberDecimals = m_iNumDecimalPlaces;
        else
          pVegClassItemEdit.NumberDecimals = 0;

        pVegClassItemEdit.Width = pTable.Fields.get_Field(lField).Length;
        pVegClassItemEdit.OutputWidth = pTable.Fields.get_Field(lField).Length + 2;

        pWSF2 = new ArcInfoWorkspaceFactoryClass();
        pFWS = (IFeatureWorkspace)pWSF2.OpenFromFile((sPath), 0);
        // The item goes into sOutputName's table, matching the grid just saved, and is filled with
        // class text by Value.
        pTable = pFWS.OpenTable((sOutputName + ".VAT"));
        IArcInfoTable pAItable = (IArcInfoTable)pTable;
        pAItable.AddItem(pVegClassItem, "");

        ICursor pCursorc;
        foreach (string key in pReclassifyStrings.Keys)
        {
          pFilter = new QueryFilterClass();
          // The lookup number goes into the where clause unquoted, e.g. Value = 3, so lookup
          // values must be numeric text.
          pFilter.WhereClause = "Value = " + pReclassifyStrings[key];

          pCursorc = pTable.Update(pFilter, false);
          pRow2 = pCursorc.NextRow();

          try
          {
            // If parsing the key fails, the row is left unlabelled.
            if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIINumber)
              o1 = int.Parse(key);
            else if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIIInteger)
              o1 = int.Parse(key);
            else if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIIFloat)
              o1 = Math.Round(float.Parse(key), m_iNumDecimalPlaces);
            else if (pVegClassItemEdit.Type == esriArcInfoItemType.esriAIICharacter)
              o1 = key;
          }
          catch { continue; }

          //o1 should be value if read from clipped grid attribute table
          try
          {
            pRow2.set_Value(pRow2.Fields.FindField(sField), o1);
            pCursorc.UpdateRow(pRow2);
            pRow2.Store();
          }
          catch { }
          System.Windows.Forms.Application.DoEvents();
        }


        // This layer is what Run finds by m_sPostVegFuelClass plus a for the merge and later
        // deletes.
        IRasterLayer pLayer = new RasterLayerClass();
        pLayer.CreateFromFilePath(m_sGeodatabasePath + @"\" + sOutputName);

        IMap pMap = m_pMxDoc.FocusMap;
        pMap.AddLayer((ILayer)pLayer);
        m_pUtil.setupUVRendererForLayerByField((ILayer)pLayer, sField);
        System.Windows.Forms.Application.DoEvents();
      }
      catch (Exception e)
      {
        throw new Exception(e.Message);
      }

    }
    
    /// <summary>
    /// Copies the XML settings and post-treatment names into a new FRCCComponents for m_pFrcc.Run
    /// and shares the progress bar with it.
    /// </summary>
    private void setFRCCInputs()
    {
      try
      {
        FRCCComponents oFRCCComponents = new FRCCComponents(m_pApp);
        oFRCCComponents.ProgressBar = m_pProgressBar;

        // The keywords WestUS, EastUS, Alaska and Custom pick the matching table from m_pFrcc and
        // are compared case-sensitively; any other text is passed through unchanged as the
        // reference condition.
        if (m_sReferenceConditionTable == "WestUS")
          oFRCCComponents.ReferenceCondition = m_pFrcc.WestUSNationalStandardReferenceTable;
        else if (m_sReferenceConditionTable == "EastUS")
          oFRCCComponents.ReferenceCondition = m_pFrcc.EastUSNationalStandardReferenceTable;
        else if (m_sReferenceConditionTable == "Alaska")
          oFRCCComponents.ReferenceCondition = m_pFrcc.AlaskaNationalStandardReferenceTable;
        else if (m_sReferenceConditionTable == "Custom")
          oFRCCComponents.ReferenceCondition = m_pFrcc.CustomReferenceTable;
        else
          oFRCCComponents.ReferenceCondition = m_sReferenceConditionTable;

        // Landscape level names and fields are set only when non-empty; otherwise the component
        // keeps its own values.
        if (m_sLandscapeLevel1 != "")
          oFRCCComponents.RSName = m_sLandscapeLevel1;

        if (m_sLandscapeLevel2 != "")
          oFRCCComponents.RS2Name = m_sLandscapeLevel2;

        if (m_sLandscapeLevel3 != "")
          oFRCCComponents.RS3Name = m_sLandscapeLevel3;

        oFRCCComponents.BpsName = m_sBiophysicalSetting;
        // Class name and field point at the merged grid and at the pre field name that Run copied.
        oFRCCComponents.VegClassName = m_sPostVegFuelClass;

        if (m_sLandscapeLevel1Field != "")
          oFRCCComponents.RSField = m_sLandscapeLevel1Field;

        if (m_sLandscapeLevel2Field != "")
          oFRCCComponents.RS2Field = m_sLandscapeLevel2Field;

        if (m_sLandscapeLevel3Field != "")
          oFRCCComponents.RS3Field = m_sLandscapeLevel3Field;

        oFRCCComponents.BpsField = m_sBiophysicalSettingField;
        oFRCCComponents.VegClassField = m_sPostVegFuelClassField;
        oFRCCComponents.GeodatabasePath = m_sGeodatabasePath;
        // The output name is PostTreatmentOutputName, which Run then looks up as the new
        // post-treatment raster.
        oFRCCComponents.GeodatabaseName = m_sPostGeodatabaseName;
        oFRCCComponents.StdCC = m_bStdCC;
        oFRCCComponents.RelAmt = m_bRelAmt;
        oFRCCComponents.PctDiff = m_bPctDiff;
        oFRCCComponents.LandDep = m_bLandDep;
        oFRCCComponents.CondCls = m_bCondCls;
        oFRCCComponents.Depart = m_bDepart;
        m_pFRCCComponents = oFRCCComponents;
      }
      catch (Exception e)
      {
        throw new Exception("Error setting inputs. " + e.Message);
      }
    }
  }
}
