/*
 * Holds the settings and intermediate table names for an FRCC run inside ArcMap, and builds the
 * Access-style SQL that turns combined rasters into count tables. Callers set layer names, field
 * names, the reference condition and output flags through properties; each name setter also looks
 * up the raster layer of that name in the map. checkLayers validates the inputs and checkMap
 * clears outputs left by an earlier run. combineLayers then merges the input grids into one raster
 * and records its name, which getCombineQuery and getRSCombineQuery use as the base table of their
 * joins. The getRS* builders group the frcc_com table that the combine query writes into per-level
 * count tables, so that table must exist before their SQL is run.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesFile;
using ADOX;

namespace FRCCTool
{
    public partial class FRCCComponents
    {
        /// <summary>
        /// Application handle passed to the helper; the constructor also reads its Document as the
        /// map document.
        /// </summary>
        private IApplication              m_pApp;
        private IMxDocument               m_pMxDoc       = null;
        /// <summary>
        /// Helper that carries out every map, table and raster operation in this class. It is
        /// handed the progress bar as well, so the ProgressBar setter has to forward each new bar
        /// to it.
        /// </summary>
        private ArcGISUtil                m_pUtil        = null;
        protected ProgressBar             m_pProgressBar = null;
        private bool                      m_bCancel;
        /// <summary>
        /// Raster layer created by combineLayers and added to the focus map; m_sCombineName holds
        /// its layer name.
        /// </summary>
        private IRasterLayer              m_pCombineLayer = null;
        private IRasterLayer              m_pRSLayer = null;
        private IRasterLayer              m_pRS2Layer = null;
        private IRasterLayer              m_pRS3Layer = null;
        private IRasterLayer              m_pBpsLayer = null;
        private IRasterLayer              m_pVegClassLayer = null;
        private IRasterLayer              m_pALayer = null;
        private IRasterLayer              m_pBLayer = null;
        private IRasterLayer              m_pCLayer = null;
        private IRasterLayer              m_pDLayer = null;
        private IRasterLayer              m_pELayer = null;
        private IRasterLayer              m_pULayer = null;
        /// <summary>
        /// Set by combineLayers and used as the base table name in both combine queries. Until
        /// combineLayers runs it is null, and StringBuilder.Append of a null string adds nothing,
        /// so those queries would start with "SELECT .Value_".
        /// </summary>
        private string                    m_sCombineName;
        /// <summary>
        /// Layer names. They are used both to find raster layers in the map and as table qualifiers
        /// in the SELECT lists of the combine queries.
        /// </summary>
        private string                    m_sRSName;
        private string                    m_sRS2Name;
        private string                    m_sRS3Name;
        private string                    m_sBpsName;
        private string                    m_sVegClassName;
        private string                    m_sAName;
        private string                    m_sBName;
        private string                    m_sCName;
        private string                    m_sDName;
        private string                    m_sEName;
        private string                    m_sUName;
        /// <summary>
        /// Attribute column chosen in each layer's table; the combine queries read it as the value
        /// of the matching output column.
        /// </summary>
        private string                    m_sRSField;
        private string                    m_sRS2Field;
        private string                    m_sRS3Field;
        private string                    m_sBpsField;
        private string                    m_sVegClassField;
        private string                    m_sAField;
        private string                    m_sBField;
        private string                    m_sCField;
        private string                    m_sDField;
        private string                    m_sEField;
        private string                    m_sUField;
        private ArrayList                 mRefconFieldNames = null;   //for replacing in join clause when column names are using reserved words for SQL query with join clause
        private ArrayList                 mBpSNotInRefcon   = null;
        /// <summary>
        /// Folder and geodatabase name are joined with a backslash to form the output location
        /// handed to combineNGRIDs.
        /// </summary>
        private string                    m_sGeodatabasePath = "";
        private string                    m_sGeodatabaseName = "";
        /// <summary>
        /// The ReferenceCondition setter loads the table with this name from refcon.mdb into
        /// m_pReferenceCondition.
        /// </summary>
        private string                    m_sReferenceCondition = "";
        private ITable                    m_pReferenceCondition = null;
        /// <summary>
        /// Folder holding refcon.mdb. The constructor sets it only when the database file is found;
        /// otherwise it stays empty.
        /// </summary>
        private string                    m_sPath = "";
        private string                    m_sRefCon = "refcon";
        /// <summary>
        /// Table written by getCombineQuery, with one row per combined raster value, and read by
        /// every getRS* grouping query.
        /// </summary>
        private string                    m_sFRCCName = "frcc_com";
        private string                    m_sRSCombine = "frcc_rscom";
        /// <summary>
        /// Output tables of the grouping queries. The level variants choose the rs, rs2 or rs3 form
        /// of each name from the reporting level.
        /// </summary>
        private string                    m_sRSCount = "frcc_rs";
        private string                    m_sRS2Count = "frcc_rs2";
        private string                    m_sRS3Count = "frcc_rs3";
        private string                    m_sRSBpsCount = "frcc_rsbps";
        private string                    m_sRS2BpsCount = "frcc_rs2bps";
        private string                    m_sRS3BpsCount = "frcc_rs3bps";
        private string                    m_sRSBpsVClassCount = "frcc_rsbpsvclasscount";
        private string                    m_sRS2BpsVClassCount = "frcc_rs2bpsvclasscount";
        private string                    m_sRS3BpsVClassCount = "frcc_rs3bpsvclasscount";
        private string                    m_sRSBpsVClassJoin = "frcc_rsbpsvclassjoin";
        private string                    m_sRS2BpsVClassJoin = "frcc_rs2bpsvclassjoin";
        private string                    m_sRS3BpsVClassJoin = "frcc_rs3bpsvclassjoin";
        private string                    m_sRSBpsVClass = "frcc_rsbpsvclass";
        private string                    m_sRS2BpsVClass = "frcc_rs2bpsvclass";
        private string                    m_sRS3BpsVClass = "frcc_rs3bpsvclass";
        private string                    m_sRSBpsJoin = "frcc_rsbpsjoin";
        private string                    m_sRS2BpsJoin = "frcc_rs2bpsjoin";
        private string                    m_sRS3BpsJoin = "frcc_rs3bpsjoin";
        private string                    m_sRSHFR = "frcc_rshfr";
        private string                    m_sRS2HFR = "frcc_rs2hfr";
        private string                    m_sRS3HFR = "frcc_rs3hfr";
        private string                    m_sHFR = "frcc_hfr";
        private string                    m_sSimilarity = "frcc_sim";
        private string                    m_sSimilaritySum = "frcc_simsum";
        private string                    m_sSimilaritySumPre = "frcc_simsum_pre";
        private string                    m_sVegDeparture = "frcc_vegdep";
        private string                    m_sDifference = "frcc_diff";
        private string                    m_sRisk = "frcc_risk";
        private string                    m_sAbundance = "frcc_abundance";
        private string                    m_sJoin = "frcc_join";
        private string                    m_sFRCC = "frcc";
        private string                    m_sFRCCStrata = "frcc_strata";
        private string                    m_sFRCCStrataPre = "frcc_strata_pre";
        /// <summary>
        /// Column aliases given to the RS, RS2, RS3, Bps and VegClass attributes in frcc_com. The
        /// grouping queries refer to these same names, so the two sides must stay in step.
        /// </summary>
        private string                    m_sRS = "RS";
        private string                    m_sRS2 = "RS2";
        private string                    m_sRS3 = "RS3";
        private string                    m_sBps = "Bps";
        private string                    m_sVegClass = "VegClass";
        private string                    m_sA = "A";
        private string                    m_sB = "B";
        private string                    m_sC = "C";
        private string                    m_sD = "D";
        private string                    m_sE = "E";
        private string                    m_sU = "U";
        private string                    m_sHierarchy = "Hierarchy";
        private string                    m_sSimilarityColumn = "Similar";
        private string                    m_sSimilaritySumColumn = "SimSum";
        /// <summary>
        /// These column names double as layer names: checkMap looks for raster layers with these
        /// names from an earlier run and removes them.
        /// </summary>
        private string                    m_sDifferenceColumn = "SClassPctDiff";
        private string                    m_sAbundanceColumn = "SClassRelAmt";
        private string                    m_sFRCCColumn = "StratFRCC";
        private string                    m_sFRCCStrataColumn = "LandFRCCDep";
        private string                    m_sVegDepColumn = "StratFRCCDep";
        private string                    m_sStandConditionClassColumn = "StandFRCC";
        private string                    m_sRS1Report = "RS1Report";
        private string                    m_sRS2Report = "RS2Report";
        private string                    m_sRS3Report = "RS3Report";
        /// <summary>
        /// Output switches. checkMap only looks for leftovers of the outputs whose flag is true.
        /// </summary>
        private bool                      m_bStdCC = true;
        private bool                      m_bRelAmt = true;
        private bool                      m_bPctDiff = true;
        private bool                      m_bLandDep = true;
        private bool                      m_bCondCls = true;
        private bool                      m_bDepart = true;
        /// <summary>
        /// Inclusive range of reporting levels accepted by the level-taking query builders. Levels
        /// 1, 2 and 3 map to RS, RS2 and RS3.
        /// </summary>
        private int                       m_iMaxLevel = 3;
        private int                       m_iMinLevel = 1;
        private int                       m_iNumDecimalPlaces = 2;

        /// <summary>
        /// Connects the map document and the helper, then looks for the reference database beside
        /// the assembly. A missing database only shows an error box: construction still completes
        /// and Path stays empty.
        /// </summary>
        public FRCCComponents(IApplication pApp)
        {
            m_pApp = pApp;
            m_pMxDoc = (IMxDocument)pApp.Document;
            m_pUtil = new ArcGISUtil(m_pApp);
            // m_pProgressBar is still null at this point, so the helper only receives a real bar
            // once the ProgressBar property is set.
            m_pUtil.ProgressBar = m_pProgressBar;
            m_bCancel = false;

            //set the path to the reference condition database if it exists
            String pFilePath = Assembly.GetExecutingAssembly().Location;
            // Cuts the assembly location at its first "\bin" segment to get the install folder, so
            // ...\FRCCTool\bin\Debug\FRCCTool.dll becomes ...\FRCCTool. The index is found on the
            // copy with forward slashes turned into backslashes but applied to the original
            // string. That works because Replace swaps one character for one. If there is no
            // "\bin", IndexOf gives -1 and Remove throws.
            int iPos = pFilePath.Replace('/', '\\').IndexOf("\\bin");
            pFilePath = pFilePath.Remove(iPos, pFilePath.Length - iPos);

            // GetFullPath normalizes the folder, and the ReferenceCondition setter later appends
            // "\refcon.mdb" to it.
            if (File.Exists(pFilePath + "\\Reference Conditions Database\\refcon.mdb") == true)
                this.Path = System.IO.Path.GetFullPath(pFilePath + "\\Reference Conditions Database");
            else
                MessageBox.Show(pFilePath + "\\Reference Conditions Database" + " does not exist!", "Error 178!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        //read and write variable to determine if process should be canceled
        public bool Cancel
        {
            get { return m_bCancel; }
            set { m_bCancel = value; }
        }
        //read and write the name of the path variable
        public string Path
        {
            get { return m_sPath; }
            set { m_sPath = value; }
        }
        //read and write the name of the geodatabase path name variable
        public string GeodatabasePath
        {
            get { return m_sGeodatabasePath; }
            set { 
              m_sGeodatabasePath = value;
            }
        }
        //read and write the name of the geodatabase variable
        public string GeodatabaseName
        {
            get { return m_sGeodatabaseName; }
            set { m_sGeodatabaseName = value; }
        }
        //read and write the name of the reference condition variable
        public string ReferenceCondition
        {
            get { return m_sReferenceCondition; }
            // The name is stored before checkReferenceConditionTable runs. A rejected name
            // therefore remains in m_sReferenceCondition, while m_pReferenceCondition keeps
            // whatever table was loaded earlier.
            set { 
              m_sReferenceCondition = value;
              if (checkReferenceConditionTable() == false)
                throw new Exception("Invalid reference condition selected.");
              // On success, any map table with this name is removed and the table is then re-added
              // from refcon.mdb under Path. Path must therefore already point at the database
              // folder.
              m_pUtil.removeTable(m_sReferenceCondition);
              m_pUtil.addMSAccessFile(m_sReferenceCondition, this.Path + "\\refcon.mdb");
              m_pReferenceCondition = (ITable)m_pUtil.getStandaloneTable(m_sReferenceCondition);
            }
        }

        /// <summary>
        /// Layers can be set directly or through the matching name setters. The combine queries and
        /// checkLayers test RS2Layer and RS3Layer for null and treat those levels as optional.
        /// </summary>
        public IRasterLayer RSLayer
        {
            set { m_pRSLayer = value; }
            get { return m_pRSLayer; }
        }
        public IRasterLayer RS2Layer
        {
            set { m_pRS2Layer = value; }
            get { return m_pRS2Layer; }
        }
        public IRasterLayer RS3Layer
        {
            set { m_pRS3Layer = value; }
            get { return m_pRS3Layer; }
        }
        public IRasterLayer BpsLayer
        {
            set { m_pBpsLayer = value; }
            get { return m_pBpsLayer; }
        }
        public IRasterLayer VegClassLayer
        {
            set { m_pVegClassLayer = value; }
            get { return m_pVegClassLayer; }
        }
        public IRasterLayer ALayer
        {
            set { m_pALayer = value; }
            get { return m_pALayer; }
        }
        public IRasterLayer BLayer
        {
            set { m_pBLayer = value; }
            get { return m_pBLayer; }
        }
        public IRasterLayer CLayer
        {
            set { m_pCLayer = value; }
            get { return m_pCLayer; }
        }
        public IRasterLayer DLayer
        {
            set { m_pDLayer = value; }
            get { return m_pDLayer; }
        }
        public IRasterLayer ELayer
        {
            set { m_pELayer = value; }
            get { return m_pELayer; }
        }
        public IRasterLayer ULayer
        {
            set { m_pULayer = value; }
            get { return m_pULayer; }
        }


        public string RSName
        {
            // If no raster layer of that name is in the map, the name still changes but the
            // previous layer object stays. Name and layer can then refer to different data.
            set { 
              m_sRSName = value;
              if (m_pUtil.isRasterLayer(m_sRSName) == true)
                    RSLayer = m_pUtil.getRasterLayer(m_sRSName);
            }
            get { return m_sRSName; }
        }
        public string RS2Name
        {
            set { 
              m_sRS2Name = value; 
              if (m_pUtil.isRasterLayer(m_sRS2Name) == true)
                    RS2Layer = m_pUtil.getRasterLayer(m_sRS2Name);
            }
            get { return m_sRS2Name; }
        }
        public string RS3Name
        {
            set { 
              m_sRS3Name = value; 
              if (m_pUtil.isRasterLayer(m_sRS3Name) == true)
                    RS3Layer = m_pUtil.getRasterLayer(m_sRS3Name);
            }
            get { return m_sRS3Name; }
        }
        public string BpsName
        {
            // As with RSName, an unmatched name leaves m_pBpsLayer as it was. checkLayers and
            // combineLayers dereference the Bps layer without a null test, so an unset layer fails
            // there.
            set {
              m_sBpsName = value;
              if (m_pUtil.isRasterLayer(m_sBpsName) == true)
                    m_pBpsLayer = m_pUtil.getRasterLayer(m_sBpsName);
            }
            get { return m_sBpsName; }
        }
        public string VegClassName
        {
            set {
              m_sVegClassName = value;
              if (m_pUtil.isRasterLayer(m_sVegClassName) == true)
                    m_pVegClassLayer = m_pUtil.getRasterLayer(m_sVegClassName);
            }
            get { return m_sVegClassName; }
        }
        public string AName
        {
            set {
              m_sAName = value;
              if (m_pUtil.isRasterLayer(m_sAName) == true)
                    ALayer = m_pUtil.getRasterLayer(m_sAName);
            }
            get { return m_sAName; }
        }
        public string BName
        {
            set {
              m_sBName = value;
              if (m_pUtil.isRasterLayer(m_sBName) == true)
                    BLayer = m_pUtil.getRasterLayer(m_sBName);
            }
            get { return m_sBName; }
        }
        public string CName
        {
            set {
              m_sCName = value;
              if (m_pUtil.isRasterLayer(m_sCName) == true)
                    CLayer = m_pUtil.getRasterLayer(m_sCName);
            }
            get { return m_sCName; }
        }
        public string DName
        {
            set {
              m_sDName = value;
              if (m_pUtil.isRasterLayer(m_sDName) == true)
                    DLayer = m_pUtil.getRasterLayer(m_sDName);
            }
            get { return m_sDName; }
        }
        public string EName
        {
            set {
              m_sEName = value;
              if (m_pUtil.isRasterLayer(m_sEName) == true)
                    ELayer = m_pUtil.getRasterLayer(m_sEName);
            }
            get { return m_sEName; }
        }
        public string UName
        {
            set {
              m_sUName = value;
              if (m_pUtil.isRasterLayer(m_sUName) == true)
                    ULayer = m_pUtil.getRasterLayer(m_sUName);
            }
            get { return m_sUName; }
        }

        //read and write the name of the field (layers can contain multiple fields)
        public string RSField
        {
            get { return m_sRSField; }
            set { m_sRSField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string RS2Field
        {
            get { return m_sRS2Field; }
            set { m_sRS2Field = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string RS3Field
        {
            get { return m_sRS3Field; }
            set { m_sRS3Field = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string BpsField
        {
            // The Bps and VegClass fields are always placed in the combine queries. RS2 and RS3
            // fields only appear when their layers are set.
            get { return m_sBpsField; }
            set { m_sBpsField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string VegClassField
        {
            get { return m_sVegClassField; }
            set { m_sVegClassField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string AField
        {
            get { return m_sAField; }
            set { m_sAField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string BField
        {
            get { return m_sBField; }
            set { m_sBField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string CField
        {
            get { return m_sCField; }
            set { m_sCField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string DField
        {
            get { return m_sDField; }
            set { m_sDField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string EField
        {
            get { return m_sEField; }
            set { m_sEField = value; }
        }
        //read and write the name of the field (layers can contain multiple fields)
        public string UField
        {
            get { return m_sUField; }
            set { m_sUField = value; }
        }
        //read and write the name of the indicator progress bar variable
        public ProgressBar ProgressBar
        {
            get { return m_pProgressBar; }
            set
            {
                // Forwarded to the helper, because the helper received null at construction.
                m_pProgressBar = value;
                m_pUtil.ProgressBar = m_pProgressBar;
            }
        }
        
        /// <summary>
        /// Read by checkMap to decide which outputs of an earlier run to look for.
        /// </summary>
        public bool StdCC
        {
            get { return m_bStdCC; }
            set { m_bStdCC = value; }
        }
        public bool RelAmt
        {
            get { return m_bRelAmt; }
            set { m_bRelAmt = value; }
        }
        public bool PctDiff
        {
            get { return m_bPctDiff; }
            set { m_bPctDiff = value; }
        }
        public bool LandDep
        {
            get { return m_bLandDep; }
            set { m_bLandDep = value; }
        }
        public bool CondCls
        {
            get { return m_bCondCls; }
            set { m_bCondCls = value; }
        }
        public bool Depart
        {
            get { return m_bDepart; }
            set { m_bDepart = value; }
        }

        /// <summary>
        /// Throws on the first failure and otherwise returns true, so callers learn of problems
        /// through the exception message rather than the return value. Every spatial reference is
        /// compared against the Bps raster, so all grids must share the Bps projection. RSLayer,
        /// BpsLayer and VegClassLayer are dereferenced without a null test; RS2 and RS3 are checked
        /// only when set.
        /// </summary>
        public bool checkLayers()
        {
            if (m_pUtil.SpatialReferenceEquals(((IRasterProps)this.BpsLayer.Raster).SpatialReference,((IRasterProps)this.RSLayer.Raster).SpatialReference) == false)
                throw new Exception("The input grids are not in the same projection.");
            if(RS2Layer != null)
            if (m_pUtil.SpatialReferenceEquals(((IRasterProps)this.BpsLayer.Raster).SpatialReference, ((IRasterProps)this.RS2Layer.Raster).SpatialReference) == false)
                throw new Exception("The input grids are not in the same projection.");
            if (RS3Layer != null)
            if (m_pUtil.SpatialReferenceEquals(((IRasterProps)this.BpsLayer.Raster).SpatialReference, ((IRasterProps)this.RS3Layer.Raster).SpatialReference) == false)
                throw new Exception("The input grids are not in the same projection.");
            if (m_pUtil.SpatialReferenceEquals(((IRasterProps)this.BpsLayer.Raster).SpatialReference, ((IRasterProps)this.VegClassLayer.Raster).SpatialReference) == false)
                throw new Exception("The input grids are not in the same projection.");

            // Each present layer must pass RasterHasTable; a failure is reported with the "not
            // grids" message.
            if (m_pUtil.RasterHasTable(this.RSLayer) == false)
                throw new Exception("The input layers are not grids.");
            if (RS2Layer != null)
            if (m_pUtil.RasterHasTable(this.RS2Layer) == false)
                throw new Exception("The input layers are not grids.");
            if (RS3Layer != null)
            if (m_pUtil.RasterHasTable(this.RS3Layer) == false)
                throw new Exception("The input layers are not grids.");
            if (m_pUtil.RasterHasTable(this.BpsLayer) == false)
                throw new Exception("The input layers are not grids.");
            if (m_pUtil.RasterHasTable(this.VegClassLayer) == false)
                throw new Exception("The input layers are not grids.");

            // The attribute-level checks against the reference condition run after the geometry
            // and table checks. A projection mismatch is therefore reported before a hierarchy or
            // VegFuel mismatch.
            if (checkHierarchyLevel() == false)
                throw new Exception("The reporting levels do not match your reference condition table.");
            if (checkBps() == false)
            {
            }
            if (checkVegFuel() == false)
                throw new Exception("The attribute selected from the VegFuel class layer do not match the reference condition table.");
            
            return true;
        }


        /// <summary>
        /// Asks the user once, and only when leftovers from an earlier run are found. It returns
        /// false only when leftovers exist and the user answers No. With no leftovers it returns
        /// true without prompting.
        /// </summary>
        public bool checkMap()
        {
            bool bLayers = false;
            // StdCC and LandDep outputs are checked only as raster layers. The other outputs are
            // checked both as layers and as tables under their frcc_ names.
            if ((m_bStdCC == true) && (m_pUtil.isRasterLayer(m_sStandConditionClassColumn) == true))
                bLayers = true;
            if (m_bRelAmt == true)
            {
                if (m_pUtil.isRasterLayer(m_sAbundanceColumn) == true)
                    bLayers = true;
                if (m_pUtil.getTable(m_sAbundance) != null)
                    bLayers = true;
            }
            if (m_bPctDiff == true)
            {
                if (m_pUtil.isRasterLayer(m_sDifferenceColumn) == true)
                    bLayers = true;
                if (m_pUtil.getTable(m_sDifference) != null)
                    bLayers = true;
            }
            if ((m_bLandDep == true) && (m_pUtil.isRasterLayer(m_sFRCCStrataColumn) == true))
                bLayers = true;
            if (m_bCondCls == true)
            {
                if (m_pUtil.isRasterLayer(m_sFRCCColumn) == true)
                    bLayers = true;
                if (m_pUtil.getTable(m_sFRCC) != null)
                    bLayers = true;
            }
            if (m_bDepart == true)
            {
                if (m_pUtil.isRasterLayer(m_sVegDepColumn) == true)
                    bLayers = true;
                if (m_pUtil.getTable(m_sVegDeparture) != null)
                    bLayers = true;
            }
            // The frcc_join table is looked for whatever the flags are.
            if (m_pUtil.getTable(m_sJoin) != null)
                bLayers = true;
            
            // The first else pairs with the Yes test and the second with bLayers. Leftovers plus
            // No returns false; no leftovers returns true.
            if (bLayers == true)
                if (MessageBox.Show("Current Map contains layers from a previous\nFRCC run.  Do you want to close them?", "Previous run exists", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Removal covers all six layer names and all five tables regardless of the
                    // flags, so outputs the current run will not produce are cleared as well.
                    m_pUtil.removeLayer(m_sStandConditionClassColumn);
                    m_pUtil.removeLayer(m_sAbundanceColumn);
                    m_pUtil.removeLayer(m_sDifferenceColumn);
                    m_pUtil.removeLayer(m_sFRCCStrataColumn);
                    m_pUtil.removeLayer(m_sFRCCColumn);
                    m_pUtil.removeLayer(m_sVegDepColumn);

                    m_pUtil.removeTable(m_sAbundance);
                    m_pUtil.removeTable(m_sDifference);
                    m_pUtil.removeTable(m_sFRCC);
                    m_pUtil.removeTable(m_sVegDeparture);
                    m_pUtil.removeTable(m_sJoin);
                    return true;
                }
                else
                    return false;
            else
                return true;
        }

        /// <summary>
        /// Merges the input grids into one raster stored at the geodatabase location, adds it to
        /// the focus map, and remembers its layer and name. It must run before getCombineQuery and
        /// getRSCombineQuery, which use the remembered name as their base table. The Bps raster is
        /// passed to combineNGRIDs as a further argument. Each call adds another layer and replaces
        /// the remembered one.
        /// </summary>
        public void combineLayers()
        {
            //create an ArrayList that contains all of the rasters to be combined
            ArrayList rasters = getRasterPathsList(false);

            //combine the grids - get back an IRaster not an IRasterLayer
            ESRI.ArcGIS.Geodatabase.IRaster pNewRaster = m_pUtil.combineNGRIDs(rasters,
              m_sGeodatabasePath + "\\" + m_sGeodatabaseName, this.BpsLayer.Raster);

            //create an IRasterLayer that has an IRaster as its underlying raster
            IRasterLayer pNewRLayer = new RasterLayerClass();
            // combineNGRIDs returns a raster, so a new layer is wrapped around it before it can be
            // added to the map.
            pNewRLayer.CreateFromRaster(pNewRaster);

            //add the new layer to the map 
            IMap pMap = m_pMxDoc.FocusMap as IMap;
            pMap.AddLayer(pNewRLayer as ILayer);

            //save the name of the layer for future use
            //can be either full path name or just layer name            
            m_sCombineName = pNewRLayer.Name;
            m_pCombineLayer = pNewRLayer;
        }

        /// <summary>
        /// Builds a SELECT ... INTO frcc_com. It joins the combined raster's table to each input
        /// layer's table, so every combined value gets the chosen attribute of each input. Output
        /// columns are Value and Count, then RS with RSCount, RS2 with RS2Count and RS3 with
        /// RS3Count when those layers are set, then Bps and VegClass. Only the string is returned;
        /// running it is up to the caller.
        /// </summary>
        public string getCombineQuery()
        {
            /*  generated string should look something like:
             *  SELECT grd_all.Value_ AS [Value], grd_all.Count_ AS [Count], rs.c3pap1sw_ AS RS, bps.majcov_tim AS Bps, refveg.ExistingVegetationType AS VegType 
             *  INTO frcc_all
             *  FROM (((grd_all 
             *  INNER JOIN rs ON grd_all.rs = rs.Value_) 
             *  INNER JOIN bps ON grd_all.bps = bps.Value_) 
             *  INNER JOIN refveg ON grd_all.refveg = refveg.Value_);
             */
            StringBuilder query = new StringBuilder();

            //set Value and count as the first columns to be selected in our new table
            query.Append("SELECT ");
            query.Append(m_sCombineName);
            // [Value] and [Count] are bracketed so these aliases are read as names rather than as
            // SQL words.
            query.Append(".Value_ AS [Value], ");
            query.Append(m_sCombineName);
            query.Append(".Count_ AS [Count], ");

            // RS is optional here just like RS2 and RS3, even though checkLayers requires RSLayer.
            if (this.RSLayer != null)
            { 
            //set the next column name and any other attributes (attributes later need to be removed)
            //query into m_sRSName table name from Value column
            query.Append(m_sRSName);
            query.Append(".");
            query.Append(m_sRSField);   //from this column in that table
            // When checkField returns true for the chosen field, an underscore is appended to its
            // name before aliasing. The same test is repeated for every attribute in both combine
            // queries.
            if (checkField(m_sRSField))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sRS);        //call that column this name in new table
            // Each optional block ends with ", " because Bps is always appended next. This keeps
            // the column list well formed whichever of RS, RS2 and RS3 are present.
            query.Append(", ");
            query.Append(m_sRSName);
            // RSCount carries the Count_ column of the RS layer's own table, next to the combined
            // value's Count.
            query.Append(".Count_ AS RSCount");    //get the Count from this column in that table
            query.Append(", ");
            }
            if (this.RS2Layer != null)
            {
            query.Append(m_sRS2Name);
            query.Append(".");
            query.Append(m_sRS2Field);
            if (checkField(m_sRS2Field))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sRS2);
            query.Append(", ");
            query.Append(m_sRS2Name);
            query.Append(".Count_ AS RS2Count"); 
            query.Append(", ");
            }
            if (this.RS3Layer != null)
            {
            query.Append(m_sRS3Name);
            query.Append(".");
            query.Append(m_sRS3Field);
            if (checkField(m_sRS3Field))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sRS3);
            query.Append(", ");
            query.Append(m_sRS3Name);
            query.Append(".Count_ AS RS3Count");   
            query.Append(", ");
            }

            // No null check is made here. With no Bps name set, the qualifier is empty and the
            // text starts with a bare ".".
            query.Append(m_sBpsName);
            query.Append(".");
            query.Append(m_sBpsField);
            if (checkField(m_sBpsField))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sBps);
            query.Append(", ");
            query.Append(m_sVegClassName);
            query.Append(".");
            query.Append(m_sVegClassField);
            if (checkField(m_sVegClassField))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sVegClass);

            query.Append(" INTO ");
            query.Append(m_sFRCCName);
            query.Append(" FROM ");

            //paths of the rasters that need to be combined - not the layer names, but the full path names
            ArrayList rasters = getRasterPathsList(false);

            //build a bunch of open parens based on the number of rasters to do inner joins on
            for (int i = 0; i < rasters.Count - 1; i++)
                query.Append("(");
            //add the name of the combined table
            query.Append(m_sCombineName);
            // The base table is followed by one INNER JOIN per raster path. Access-style SQL needs
            // multiple joins nested, so n - 1 opening parentheses go before the base table. For
            // paths a, b, c and base table combo this yields ((combo  INNER JOIN a ON combo.a =
            // a.Value_) INNER JOIN b ON combo.b = b.Value_) INNER JOIN c ON combo.c = c.Value_.
            query.Append(" ");

            //for each raster, join on its file name and close the paren
            for (int i = 0; i < rasters.Count; i++)
            {
                // GetPathName with argument 1 gives the join name. It is used both as the joined
                // table and as the combined table's column holding that input's value. It must
                // equal the layer name used in the SELECT list for those columns to resolve.
                string grdName = m_pUtil.GetPathName((string)rasters[i], 1);
                query.Append(" INNER JOIN ");
                query.Append(grdName);
                query.Append(" ON ");
                query.Append(m_sCombineName);
                query.Append(".");
                query.Append(grdName);
                query.Append(" = ");
                query.Append(grdName);
                query.Append(".Value_");
                // Each of the first n - 1 joins closes one of the n - 1 opening parentheses; the
                // last join has none left to close.
                if (i < rasters.Count - 1)
                  query.Append(")");
            }

            return query.ToString();
        }
        /// <summary>
        /// Uses the same joins as getCombineQuery but selects distinct attribute tuples without
        /// Value or counts. It writes one row per unique combination of RS, RS2, RS3, Bps and
        /// VegClass into frcc_rscom. Like getCombineQuery, it relies on combineLayers having set
        /// the base table name.
        /// </summary>
        public string getRSCombineQuery()
        {
            /*  generated string should look something like:
             *  SELECT DISTINCT rs.c3pap1sw_ AS RS, bps.majcov_tim AS Bps, refveg.ExistingVegetationType AS VegType 
             *  INTO frcc_rscom
             *  FROM (((grd_all 
             *  INNER JOIN rs ON grd_all.rs = rs.Value_) 
             *  INNER JOIN bps ON grd_all.bps = bps.Value_) 
             *  INNER JOIN refveg ON grd_all.refveg = refveg.Value_);
             */
            StringBuilder query = new StringBuilder();

            // DISTINCT collapses combined values that share the same attribute tuple. For example,
            // two combined values whose inputs map to the same RS, Bps and VegClass codes give one
            // row.
            query.Append("SELECT DISTINCT ");
            if (this.RSLayer != null)
            {
            //query into m_sRSName table name from Value column
            query.Append(m_sRSName);
            query.Append(".");
            query.Append(m_sRSField);   //from this column in that table
            if (checkField(m_sRSField))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sRS);        //call that column this name in new table
            query.Append(", ");
            }
            if (this.RS2Layer != null)
            {
            query.Append(m_sRS2Name);
            query.Append(".");
            query.Append(m_sRS2Field);
            if (checkField(m_sRS2Field))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sRS2);
            query.Append(", ");
            }
            if (this.RS3Layer != null)
            {
            query.Append(m_sRS3Name);
            query.Append(".");
            query.Append(m_sRS3Field);
            if (checkField(m_sRS3Field))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sRS3);
            query.Append(", ");
            }

            query.Append(m_sBpsName);
            query.Append(".");
            query.Append(m_sBpsField);
            if (checkField(m_sBpsField))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sBps);
            query.Append(", ");
            query.Append(m_sVegClassName);
            query.Append(".");
            query.Append(m_sVegClassField);
            if (checkField(m_sVegClassField))
                query.Append("_");
            query.Append(" AS ");
            query.Append(m_sVegClass);

            query.Append(" INTO ");
            query.Append(m_sRSCombine);
            query.Append(" FROM ");

            //paths of the rasters that need to be combined - not the layer names, but the full path names
            ArrayList rasters = getRasterPathsList(false);

            //build a bunch of open parens based on the number of rasters to do inner joins on
            for (int i = 0; i < rasters.Count - 1; i++)
                query.Append("(");
            //add the name of the combined table
            query.Append(m_sCombineName);
            query.Append(" ");

            //for each raster, join on its file name and close the paren
            for (int i = 0; i < rasters.Count; i++)
            {
                string grdName = m_pUtil.GetPathName((string)rasters[i], 1);
                query.Append(" INNER JOIN ");
                query.Append(grdName);
                query.Append(" ON ");
                query.Append(m_sCombineName);
                query.Append(".");
                query.Append(grdName);
                query.Append(" = ");
                query.Append(grdName);
                query.Append(".Value_");
                if (i < rasters.Count - 1)
                  query.Append(")");
            }
            return query.ToString();
        }
        
        /// <summary>
        /// Groups frcc_com by RS. [Count] is the number of combined-value rows and RSCount is the
        /// summed Count, written to frcc_rs. For example, rows RS 5 with Count 10 and RS 5 with
        /// Count 30 give RS 5, Count 2, RSCount 40. It reads frcc_com, so the combine query must
        /// have been run first.
        /// </summary>
        public string getRSQuery()
        {
            StringBuilder query = new StringBuilder();

            query.Append("SELECT ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            query.Append(", ");
            query.Append("Count(");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            query.Append(") AS [Count]");
            query.Append(", ");
            query.Append("Sum(");
            query.Append(m_sFRCCName);
            query.Append(".Count");
            query.Append(") AS RSCount"); 
            
            query.Append(" INTO ");
            query.Append(m_sRSCount);
            query.Append(" FROM ");
            query.Append(m_sFRCCName);
            query.Append(" GROUP BY ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            return query.ToString();
        }
        /// <summary>
        /// Level-taking form of getRSQuery. Level 1, 2 or 3 selects the RS, RS2 or RS3 column, the
        /// RSCount, RS2Count or RS3Count alias, and the frcc_rs, frcc_rs2 or frcc_rs3 table. Levels
        /// 2 and 3 need frcc_com to have RS2 or RS3 columns, which exist only if those layers were
        /// set when getCombineQuery built it.
        /// </summary>
        public string getRSQuery(int iLevel)
        {
            StringBuilder query = new StringBuilder();
            // The bounds come from m_iMinLevel and m_iMaxLevel, which are 1 and 3, so every
            // if-else chain below meets exactly one branch. If the range were widened, a level
            // outside 1 to 3 would pass this check but match no branch, leaving gaps in the SQL.
            if(iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");

            query.Append("SELECT ");
            query.Append(m_sFRCCName);
            query.Append(".");
            if(iLevel == 1)
                query.Append(m_sRS);
            else if(iLevel == 2)
                query.Append(m_sRS2);
            else if(iLevel == 3)
                query.Append(m_sRS3);
            query.Append(", ");
            query.Append("Count(");
            query.Append(m_sFRCCName);
            query.Append(".");
            if (iLevel == 1)
                query.Append(m_sRS);
            else if (iLevel == 2)
                query.Append(m_sRS2);
            else if (iLevel == 3)
                query.Append(m_sRS3);
            query.Append(") AS [Count]");
            query.Append(", ");
            query.Append("Sum(");
            query.Append(m_sFRCCName);
            query.Append(".Count");
            if (iLevel == 1)
                query.Append(") AS RSCount"); 
            else if (iLevel == 2)
                query.Append(") AS RS2Count");
            else if (iLevel == 3)
                query.Append(") AS RS3Count");

            query.Append(" INTO ");
            if (iLevel == 1)
                query.Append(m_sRSCount);
            else if (iLevel == 2)
                query.Append(m_sRS2Count);
            else if (iLevel == 3)
                query.Append(m_sRS3Count);

            query.Append(" FROM ");
            query.Append(m_sFRCCName);
            query.Append(" GROUP BY ");
            query.Append(m_sFRCCName);
            query.Append(".");
            if (iLevel == 1)
                query.Append(m_sRS);
            else if (iLevel == 2)
                query.Append(m_sRS2);
            else if (iLevel == 3)
                query.Append(m_sRS3);
            return query.ToString();
        }

        /// <summary>
        /// Groups frcc_com by RS and Bps into frcc_rsbps. Each pair gets its row count and its
        /// summed cells as RSBpsCount. Count(Bps) skips nulls, so a group whose Bps is null reports
        /// Count 0 while RSBpsCount still sums its cells.
        /// </summary>
        public string getRSPNVGQuery()
        {
            StringBuilder query = new StringBuilder();

            query.Append("SELECT ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            query.Append(", ");
            query.Append("Count(");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            query.Append(") AS [Count]");
            query.Append(", ");
            query.Append("Sum(");
            query.Append(m_sFRCCName);
            query.Append(".Count");
            query.Append(") AS RSBpsCount"); 
            
            query.Append(" INTO ");
            query.Append(m_sRSBpsCount);
            query.Append(" FROM ");
            query.Append(m_sFRCCName);
            query.Append(" GROUP BY ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            return query.ToString();
        }
        /// <summary>
        /// As in getRSQuery(int), the level picks RS, RS2 or RS3 as the first grouping key, the
        /// RSBpsCount, RS2BpsCount or RS3BpsCount alias, and the frcc_rsbps, frcc_rs2bps or
        /// frcc_rs3bps table. Bps is the second key at every level.
        /// </summary>
        public string getRSPNVGQuery(int iLevel)
        {
            if (iLevel < m_iMinLevel || iLevel > m_iMaxLevel)
                throw new Exception("Reporting selection level requested not valid.");
            
            StringBuilder query = new StringBuilder();

            query.Append("SELECT ");
            query.Append(m_sFRCCName);
            query.Append(".");
            if (iLevel == 1)
                query.Append(m_sRS);
            else if (iLevel == 2)
                query.Append(m_sRS2);
            else if (iLevel == 3)
                query.Append(m_sRS3);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            query.Append(", ");
            query.Append("Count(");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            query.Append(") AS [Count]");
            query.Append(", ");
            query.Append("Sum(");
            query.Append(m_sFRCCName);
            query.Append(".Count");
            if (iLevel == 1)
                query.Append(") AS RSBpsCount"); 
            else if (iLevel == 2)
                query.Append(") AS RS2BpsCount");
            else if (iLevel == 3)
                query.Append(") AS RS3BpsCount");
            
            query.Append(" INTO ");
            if (iLevel == 1)
                query.Append(m_sRSBpsCount);
            else if (iLevel == 2)
                query.Append(m_sRS2BpsCount);
            else if (iLevel == 3)
                query.Append(m_sRS3BpsCount);
            query.Append(" FROM ");
            query.Append(m_sFRCCName);
            query.Append(" GROUP BY ");
            query.Append(m_sFRCCName);
            query.Append(".");
            if (iLevel == 1)
                query.Append(m_sRS);
            else if (iLevel == 2)
                query.Append(m_sRS2);
            else if (iLevel == 3)
                query.Append(m_sRS3);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            return query.ToString();
        }

        /// <summary>
        /// Groups frcc_com by RS, Bps and VegClass into frcc_rsbpsvclasscount, with each triple's
        /// row count and summed cells as RSBpsVClassCount. For example, rows (RS 1, Bps 7, VegClass
        /// 3, Count 12) and (1, 7, 3, Count 8) give one row with Count 2 and RSBpsVClassCount 20.
        /// Only the RS level is built here.
        /// </summary>
        public string getRSPNVGVegClassQuery()
        {
            StringBuilder query = new StringBuilder();

            query.Append("SELECT ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sVegClass);
            query.Append(", ");
            query.Append("Count(");
            query.Append(m_sFRCCName);
            query.Append(".");
            // As with Bps in getRSPNVGQuery, Count(VegClass) skips nulls, so a group with a null
            // VegClass reports Count 0.
            query.Append(m_sVegClass);
            query.Append(") AS [Count]");
            query.Append(", ");
            query.Append("Sum(");
            query.Append(m_sFRCCName);
            query.Append(".Count");
            query.Append(") AS RSBpsVClassCount");
            
            query.Append(" INTO ");
            query.Append(m_sRSBpsVClassCount);
            query.Append(" FROM ");
            query.Append(m_sFRCCName);
            query.Append(" GROUP BY ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sRS);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sBps);
            query.Append(", ");
            query.Append(m_sFRCCName);
            query.Append(".");
            query.Append(m_sVegClass);
            return query.ToString();
        }
    }
}
