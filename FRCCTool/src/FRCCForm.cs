/*
 * Collects the inputs for an FRCC run: raster layers and fields for up to three landscape levels,
 * a biophysical setting and a succession class, plus a reference condition table, an output folder
 * and name, and which reports to produce. The layer, field and table lists come from m_pFrcc, and
 * each layer combo refills its field combo when the choice changes. On OK, checkInputs validates
 * the choices, setInputs copies them into m_pFRCCComponents, and saveInputs writes them to disk
 * before m_pFrcc.Run is called. The progress bar is shared through m_pFRCCComponents.ProgressBar,
 * and every error path resets it to zero.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.GeoAnalyst;

namespace FRCCTool
{
    /// <summary>
    /// Summary description for FRCCForm.
    /// </summary>
    public class FRCCForm : System.Windows.Forms.Form
    {
        #region Private Members

        /// <summary>
        /// Created in SetupToolTips rather than by the designer, so Dispose releases it by hand.
        /// </summary>
        private System.Windows.Forms.ToolTip m_ToolTips;
        /// <summary>
        /// Host application passed to the constructor; its Document is cast to IMxDocument and it
        /// is handed to FRCCComponents.
        /// </summary>
        private ESRI.ArcGIS.Framework.IApplication m_pApp;
        private IMxDocument m_pMxDoc;
        /// <summary>
        /// Supplies the raster layer names, the field names of a layer and the reference table
        /// names, and runs the calculation with the collected settings.
        /// </summary>
        private FRCC m_pFrcc;
        /// <summary>
        /// Carries every setting from the form into m_pFrcc.Run, together with the shared progress
        /// bar and the cancel flag.
        /// </summary>
        private FRCCComponents m_pFRCCComponents;
        /// <summary>
        /// A new editor is created on each click of btnRuleset; the field holds the most recent
        /// one.
        /// </summary>
        private DataEditor m_pDataEditor;

        /// <summary>
        /// The Layer combos list raster layer names, and the Field combos list the fields of the
        /// layer chosen beside them; RS, RS2 and RS3 are landscape levels 1 to 3.
        /// </summary>
        private System.Windows.Forms.ComboBox cboBpsLayer;
        private System.Windows.Forms.ComboBox cboBpsField;
        private System.Windows.Forms.Label lblLayer;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.Label lblBps;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cboRuleset;
        private System.Windows.Forms.Label lblRuleset;
        private System.Windows.Forms.Button btnRuleset;
        private System.Windows.Forms.Label lblRS;
        private System.Windows.Forms.ComboBox cboRSField;
        private System.Windows.Forms.ComboBox cboRSLayer;
        private System.Windows.Forms.Label lblVegClass;
        private System.Windows.Forms.ComboBox cboVegClassField;
        private System.Windows.Forms.ComboBox cboVegClassLayer;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.ComboBox cboRS2Layer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboRS2Field;
        private System.Windows.Forms.ComboBox cboRS3Layer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboRS3Field;
        private System.Windows.Forms.Label lblInputs;
        private System.Windows.Forms.Label lblOutputs;
        private System.Windows.Forms.Label lblBrowse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox chkStdCC;
        private System.Windows.Forms.CheckBox chkPctDiff;
        private System.Windows.Forms.CheckBox chkLandDep;
        private System.Windows.Forms.CheckBox chkCondCls;
        private System.Windows.Forms.CheckBox chkRelAmt;
        private System.Windows.Forms.CheckBox chkDepart;
        private System.Windows.Forms.Label lblReports;
        private System.Windows.Forms.Label lblStandLevel;
        private System.Windows.Forms.Label lblLandscapeLevel;
        private System.Windows.Forms.Label lblStratum;
        private System.Windows.Forms.Label lblSuccessionClass;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor
		/// <summary>
		/// Designer constructor: only builds the controls, leaving m_pFrcc and m_pFRCCComponents
		/// null, so the data-driven handlers cannot run on a form made this way.
		/// </summary>
		public FRCCForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public FRCCForm(ESRI.ArcGIS.Framework.IApplication pApp)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The order matters: m_pFRCCComponents and its ProgressBar must exist before
            // refreshLayers runs, because its error handler resets that progress bar.
            m_pApp = pApp;
            m_pMxDoc = (IMxDocument)pApp.Document;
            m_pFrcc = new FRCC(m_pMxDoc);
            m_pFRCCComponents = new FRCCComponents(m_pApp);
            m_pFRCCComponents.ProgressBar = progressBar1;

            SetupToolTips();
            try
            {
                refreshLayers();
            }
            catch (Exception ex)
            {
                m_pFRCCComponents.ProgressBar.Value = 0;
                MessageBox.Show(ex.Message, "Error 115!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Form Initialization

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent never assigns components, so it stays null and the tooltip
                // is disposed separately below.
                if (components != null) 
                {
                    components.Dispose();
                }
                if (m_ToolTips != null) m_ToolTips.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FRCCForm));
            this.cboBpsLayer = new System.Windows.Forms.ComboBox();
            this.cboBpsField = new System.Windows.Forms.ComboBox();
            this.lblLayer = new System.Windows.Forms.Label();
            this.lblField = new System.Windows.Forms.Label();
            this.lblBps = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.cboRuleset = new System.Windows.Forms.ComboBox();
            this.lblRuleset = new System.Windows.Forms.Label();
            this.btnRuleset = new System.Windows.Forms.Button();
            this.lblRS = new System.Windows.Forms.Label();
            this.cboRSField = new System.Windows.Forms.ComboBox();
            this.cboRSLayer = new System.Windows.Forms.ComboBox();
            this.lblVegClass = new System.Windows.Forms.Label();
            this.cboVegClassField = new System.Windows.Forms.ComboBox();
            this.cboVegClassLayer = new System.Windows.Forms.ComboBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.cboRS2Layer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboRS2Field = new System.Windows.Forms.ComboBox();
            this.cboRS3Layer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboRS3Field = new System.Windows.Forms.ComboBox();
            this.lblInputs = new System.Windows.Forms.Label();
            this.lblOutputs = new System.Windows.Forms.Label();
            this.lblBrowse = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.chkRelAmt = new System.Windows.Forms.CheckBox();
            this.chkLandDep = new System.Windows.Forms.CheckBox();
            this.chkPctDiff = new System.Windows.Forms.CheckBox();
            this.chkStdCC = new System.Windows.Forms.CheckBox();
            this.chkCondCls = new System.Windows.Forms.CheckBox();
            this.chkDepart = new System.Windows.Forms.CheckBox();
            this.lblReports = new System.Windows.Forms.Label();
            this.lblStandLevel = new System.Windows.Forms.Label();
            this.lblLandscapeLevel = new System.Windows.Forms.Label();
            this.lblStratum = new System.Windows.Forms.Label();
            this.lblSuccessionClass = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboBpsLayer
            // 
            this.cboBpsLayer.Location = new System.Drawing.Point(128, 114);
            this.cboBpsLayer.Name = "cboBpsLayer";
            this.cboBpsLayer.Size = new System.Drawing.Size(121, 21);
            this.cboBpsLayer.TabIndex = 6;
            this.cboBpsLayer.SelectedIndexChanged += new System.EventHandler(this.cboBpsLayer_SelectedIndexChanged);
            // 
            // cboBpsField
            // 
            this.cboBpsField.Location = new System.Drawing.Point(280, 114);
            this.cboBpsField.Name = "cboBpsField";
            this.cboBpsField.Size = new System.Drawing.Size(121, 21);
            this.cboBpsField.TabIndex = 7;
            // 
            // lblLayer
            // 
            this.lblLayer.Location = new System.Drawing.Point(138, 11);
            this.lblLayer.Name = "lblLayer";
            this.lblLayer.Size = new System.Drawing.Size(100, 20);
            this.lblLayer.TabIndex = 12;
            this.lblLayer.Text = "Spatial Layer";
            this.lblLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(290, 11);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(100, 20);
            this.lblField.TabIndex = 13;
            this.lblField.Text = "Attribute (Field)";
            this.lblField.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBps
            // 
            this.lblBps.Location = new System.Drawing.Point(24, 114);
            this.lblBps.Name = "lblBps";
            this.lblBps.Size = new System.Drawing.Size(104, 21);
            this.lblBps.TabIndex = 14;
            this.lblBps.Text = "Biophysical Setting";
            this.lblBps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(283, 383);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 24);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboRuleset
            // 
            this.cboRuleset.Location = new System.Drawing.Point(144, 168);
            this.cboRuleset.Name = "cboRuleset";
            this.cboRuleset.Size = new System.Drawing.Size(136, 21);
            this.cboRuleset.TabIndex = 10;
            // 
            // lblRuleset
            // 
            this.lblRuleset.Location = new System.Drawing.Point(8, 168);
            this.lblRuleset.Name = "lblRuleset";
            this.lblRuleset.Size = new System.Drawing.Size(144, 21);
            this.lblRuleset.TabIndex = 25;
            this.lblRuleset.Text = "Reference Condition Table";
            this.lblRuleset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRuleset
            // 
            this.btnRuleset.Enabled = false;
            this.btnRuleset.Image = ((System.Drawing.Image)(resources.GetObject("btnRuleset.Image")));
            this.btnRuleset.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnRuleset.Location = new System.Drawing.Point(289, 166);
            this.btnRuleset.Name = "btnRuleset";
            this.btnRuleset.Size = new System.Drawing.Size(24, 24);
            this.btnRuleset.TabIndex = 11;
            this.btnRuleset.Click += new System.EventHandler(this.btnRuleset_Click);
            // 
            // lblRS
            // 
            this.lblRS.Location = new System.Drawing.Point(24, 29);
            this.lblRS.Name = "lblRS";
            this.lblRS.Size = new System.Drawing.Size(104, 32);
            this.lblRS.TabIndex = 30;
            this.lblRS.Text = "Landscape Level 1 (Smallest Unit)";
            this.lblRS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRSField
            // 
            this.cboRSField.Location = new System.Drawing.Point(280, 35);
            this.cboRSField.Name = "cboRSField";
            this.cboRSField.Size = new System.Drawing.Size(121, 21);
            this.cboRSField.TabIndex = 1;
            // 
            // cboRSLayer
            // 
            this.cboRSLayer.Location = new System.Drawing.Point(128, 35);
            this.cboRSLayer.Name = "cboRSLayer";
            this.cboRSLayer.Size = new System.Drawing.Size(121, 21);
            this.cboRSLayer.TabIndex = 0;
            this.cboRSLayer.SelectedIndexChanged += new System.EventHandler(this.cboRSLayer_SelectedIndexChanged);
            // 
            // lblVegClass
            // 
            this.lblVegClass.Location = new System.Drawing.Point(24, 140);
            this.lblVegClass.Name = "lblVegClass";
            this.lblVegClass.Size = new System.Drawing.Size(94, 21);
            this.lblVegClass.TabIndex = 33;
            this.lblVegClass.Text = "Succession Class";
            this.lblVegClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboVegClassField
            // 
            this.cboVegClassField.Location = new System.Drawing.Point(280, 140);
            this.cboVegClassField.Name = "cboVegClassField";
            this.cboVegClassField.Size = new System.Drawing.Size(121, 21);
            this.cboVegClassField.TabIndex = 9;
            // 
            // cboVegClassLayer
            // 
            this.cboVegClassLayer.Location = new System.Drawing.Point(128, 140);
            this.cboVegClassLayer.Name = "cboVegClassLayer";
            this.cboVegClassLayer.Size = new System.Drawing.Size(121, 21);
            this.cboVegClassLayer.TabIndex = 8;
            this.cboVegClassLayer.SelectedIndexChanged += new System.EventHandler(this.cboVegClassLayer_SelectedIndexChanged);
            // 
            // lblPath
            // 
            this.lblPath.Location = new System.Drawing.Point(16, 216);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(56, 21);
            this.lblPath.TabIndex = 34;
            this.lblPath.Text = "Path";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(80, 216);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(248, 20);
            this.txtPath.TabIndex = 12;
            this.txtPath.Text = "";
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(16, 241);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(56, 21);
            this.lblFileName.TabIndex = 36;
            this.lblFileName.Text = "File Name";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(80, 241);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(248, 20);
            this.txtFileName.TabIndex = 13;
            this.txtFileName.Text = "";
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnSaveAs.Location = new System.Drawing.Point(336, 229);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(24, 24);
            this.btnSaveAs.TabIndex = 14;
            this.btnSaveAs.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // cboRS2Layer
            // 
            this.cboRS2Layer.Location = new System.Drawing.Point(128, 61);
            this.cboRS2Layer.Name = "cboRS2Layer";
            this.cboRS2Layer.Size = new System.Drawing.Size(121, 21);
            this.cboRS2Layer.TabIndex = 2;
            this.cboRS2Layer.SelectedIndexChanged += new System.EventHandler(this.cboRS2Layer_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 32);
            this.label1.TabIndex = 41;
            this.label1.Text = "Landscape Level 2 (Medium Unit)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRS2Field
            // 
            this.cboRS2Field.Location = new System.Drawing.Point(280, 61);
            this.cboRS2Field.Name = "cboRS2Field";
            this.cboRS2Field.Size = new System.Drawing.Size(121, 21);
            this.cboRS2Field.TabIndex = 3;
            // 
            // cboRS3Layer
            // 
            this.cboRS3Layer.Location = new System.Drawing.Point(128, 87);
            this.cboRS3Layer.Name = "cboRS3Layer";
            this.cboRS3Layer.Size = new System.Drawing.Size(121, 21);
            this.cboRS3Layer.TabIndex = 4;
            this.cboRS3Layer.SelectedIndexChanged += new System.EventHandler(this.cboRS3Layer_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 32);
            this.label2.TabIndex = 44;
            this.label2.Text = "Landscape Level 3 (Largest Unit)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboRS3Field
            // 
            this.cboRS3Field.Location = new System.Drawing.Point(280, 87);
            this.cboRS3Field.Name = "cboRS3Field";
            this.cboRS3Field.Size = new System.Drawing.Size(121, 21);
            this.cboRS3Field.TabIndex = 5;
            // 
            // lblInputs
            // 
            this.lblInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblInputs.Location = new System.Drawing.Point(16, 7);
            this.lblInputs.Name = "lblInputs";
            this.lblInputs.Size = new System.Drawing.Size(88, 21);
            this.lblInputs.TabIndex = 45;
            this.lblInputs.Text = "Inputs";
            // 
            // lblOutputs
            // 
            this.lblOutputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblOutputs.Location = new System.Drawing.Point(16, 195);
            this.lblOutputs.Name = "lblOutputs";
            this.lblOutputs.Size = new System.Drawing.Size(96, 21);
            this.lblOutputs.TabIndex = 46;
            this.lblOutputs.Text = "Outputs";
            // 
            // lblBrowse
            // 
            this.lblBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblBrowse.Location = new System.Drawing.Point(366, 231);
            this.lblBrowse.Name = "lblBrowse";
            this.lblBrowse.Size = new System.Drawing.Size(49, 21);
            this.lblBrowse.TabIndex = 47;
            this.lblBrowse.Text = "Browse";
            this.lblBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(352, 383);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 414);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 20);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 49;
            // 
            // chkRelAmt
            // 
            this.chkRelAmt.Location = new System.Drawing.Point(225, 303);
            this.chkRelAmt.Name = "chkRelAmt";
            this.chkRelAmt.Size = new System.Drawing.Size(191, 16);
            this.chkRelAmt.TabIndex = 18;
            this.chkRelAmt.Text = "Relative Amount (SClassRelAmt)";
            // 
            // chkLandDep
            // 
            this.chkLandDep.Location = new System.Drawing.Point(23, 303);
            this.chkLandDep.Name = "chkLandDep";
            this.chkLandDep.Size = new System.Drawing.Size(197, 16);
            this.chkLandDep.TabIndex = 15;
            this.chkLandDep.Text = "FRCC Departure (LandFRCCDep)";
            // 
            // chkPctDiff
            // 
            this.chkPctDiff.Location = new System.Drawing.Point(225, 321);
            this.chkPctDiff.Name = "chkPctDiff";
            this.chkPctDiff.Size = new System.Drawing.Size(198, 16);
            this.chkPctDiff.TabIndex = 19;
            this.chkPctDiff.Text = "Percent Difference (SClassPctDiff)";
            // 
            // chkStdCC
            // 
            this.chkStdCC.Checked = true;
            this.chkStdCC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStdCC.Location = new System.Drawing.Point(225, 357);
            this.chkStdCC.Name = "chkStdCC";
            this.chkStdCC.Size = new System.Drawing.Size(167, 16);
            this.chkStdCC.TabIndex = 20;
            this.chkStdCC.Text = "FRCC (StandFRCC)";
            // 
            // chkCondCls
            // 
            this.chkCondCls.Checked = true;
            this.chkCondCls.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCondCls.Location = new System.Drawing.Point(23, 339);
            this.chkCondCls.Name = "chkCondCls";
            this.chkCondCls.Size = new System.Drawing.Size(168, 16);
            this.chkCondCls.TabIndex = 16;
            this.chkCondCls.Text = "FRCC (StratFRCC)";
            // 
            // chkDepart
            // 
            this.chkDepart.Location = new System.Drawing.Point(23, 357);
            this.chkDepart.Name = "chkDepart";
            this.chkDepart.Size = new System.Drawing.Size(196, 16);
            this.chkDepart.TabIndex = 17;
            this.chkDepart.Text = "FRCC Departure (StratFRCCDep)";
            // 
            // lblReports
            // 
            this.lblReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblReports.Location = new System.Drawing.Point(16, 267);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(96, 21);
            this.lblReports.TabIndex = 62;
            this.lblReports.Text = "Reports";
            // 
            // lblStandLevel
            // 
            this.lblStandLevel.Location = new System.Drawing.Point(217, 339);
            this.lblStandLevel.Name = "lblStandLevel";
            this.lblStandLevel.Size = new System.Drawing.Size(64, 16);
            this.lblStandLevel.TabIndex = 63;
            this.lblStandLevel.Text = "Stand Level";
            this.lblStandLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLandscapeLevel
            // 
            this.lblLandscapeLevel.Location = new System.Drawing.Point(16, 285);
            this.lblLandscapeLevel.Name = "lblLandscapeLevel";
            this.lblLandscapeLevel.Size = new System.Drawing.Size(96, 16);
            this.lblLandscapeLevel.TabIndex = 64;
            this.lblLandscapeLevel.Text = "Landscape Level";
            this.lblLandscapeLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStratum
            // 
            this.lblStratum.Location = new System.Drawing.Point(16, 321);
            this.lblStratum.Name = "lblStratum";
            this.lblStratum.Size = new System.Drawing.Size(74, 16);
            this.lblStratum.TabIndex = 65;
            this.lblStratum.Text = "Stratum Level";
            this.lblStratum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSuccessionClass
            // 
            this.lblSuccessionClass.Location = new System.Drawing.Point(217, 285);
            this.lblSuccessionClass.Name = "lblSuccessionClass";
            this.lblSuccessionClass.Size = new System.Drawing.Size(99, 16);
            this.lblSuccessionClass.TabIndex = 66;
            this.lblSuccessionClass.Text = "Succession Class";
            this.lblSuccessionClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FRCCForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(424, 448);
            this.Controls.Add(this.chkPctDiff);
            this.Controls.Add(this.lblSuccessionClass);
            this.Controls.Add(this.lblStratum);
            this.Controls.Add(this.lblLandscapeLevel);
            this.Controls.Add(this.lblStandLevel);
            this.Controls.Add(this.lblReports);
            this.Controls.Add(this.chkDepart);
            this.Controls.Add(this.chkCondCls);
            this.Controls.Add(this.chkStdCC);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.chkLandDep);
            this.Controls.Add(this.chkRelAmt);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnRuleset);
            this.Controls.Add(this.cboRuleset);
            this.Controls.Add(this.cboRS3Layer);
            this.Controls.Add(this.cboRS3Field);
            this.Controls.Add(this.cboRS2Layer);
            this.Controls.Add(this.cboRS2Field);
            this.Controls.Add(this.cboVegClassField);
            this.Controls.Add(this.cboVegClassLayer);
            this.Controls.Add(this.cboRSLayer);
            this.Controls.Add(this.cboRSField);
            this.Controls.Add(this.cboBpsField);
            this.Controls.Add(this.cboBpsLayer);
            this.Controls.Add(this.lblBrowse);
            this.Controls.Add(this.lblOutputs);
            this.Controls.Add(this.lblInputs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblVegClass);
            this.Controls.Add(this.lblRS);
            this.Controls.Add(this.lblBps);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.lblLayer);
            this.Controls.Add(this.lblRuleset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRCCForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FRCC Standard Landscape Mapping Tool";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

		#region Private Methods

        private void SetupToolTips()
        {
            // The tooltip object is created here rather than in InitializeComponent, so it is not
            // added to components; Dispose releases it.
            m_ToolTips = new System.Windows.Forms.ToolTip();
            // Delays are in milliseconds: a tip appears 10 ms after hovering and stays for 5
            // seconds. ShowAlways shows tips even when the form is not the active window.
            m_ToolTips.AutoPopDelay = 5000;
            m_ToolTips.InitialDelay = 10;
            m_ToolTips.ReshowDelay = 100;
            m_ToolTips.ShowAlways = true;

            m_ToolTips.SetToolTip(this.chkPctDiff, "Succession Class Percent Difference\n                (PctDiff)");
            m_ToolTips.SetToolTip(this.chkRelAmt, "Succession Class Relative Amount\n                (RelAmt)");
            m_ToolTips.SetToolTip(this.chkStdCC, "Stand Level Fire Regime Condition Class\n                 (StdCC)");
            m_ToolTips.SetToolTip(this.chkDepart, "Stratum FRCC Departure\n                (Depart)");
            m_ToolTips.SetToolTip(this.chkCondCls, "Stratum Fire Regime Condition Class\n                (CondCls)");
            m_ToolTips.SetToolTip(this.chkLandDep, "Landscape Level FRCC Departure\n                (LandDep)");
        }

        /// <summary>
        /// Fills every layer combo with the same raster layer names and the ruleset combo with the
        /// reference table names. Each combo gets its own array, built by a separate ToArray call.
        /// </summary>
        private void refreshLayers()
        {
            try
            {
                this.cboRSLayer.Items.AddRange(m_pFrcc.RasterLayerNames.ToArray());
                this.cboRS2Layer.Items.AddRange(m_pFrcc.RasterLayerNames.ToArray());
                this.cboRS3Layer.Items.AddRange(m_pFrcc.RasterLayerNames.ToArray());
                this.cboBpsLayer.Items.AddRange(m_pFrcc.RasterLayerNames.ToArray());
                this.cboVegClassLayer.Items.AddRange(m_pFrcc.RasterLayerNames.ToArray());

                ArrayList tmpTables = m_pFrcc.ReferenceConditionTables;
                this.cboRuleset.Items.AddRange(tmpTables.ToArray());
                // Shows the first table as the starting choice. If the list is empty, Items[0]
                // throws and the catch below reports the error.
                this.cboRuleset.Text = this.cboRuleset.Items[0].ToString();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 649!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Validates the selections in a fixed order and stops at the first failure, showing a
        /// message, resetting the progress bar and cursor, and returning false. Convert.ToString
        /// turns a null SelectedItem into "", so an empty choice fails the equality tests.
        /// </summary>
        private bool checkInputs()
        {
            this.Cursor = Cursors.AppStarting;

            // Step is 1, so each check moves the bar by one. A run that passes all checks adds 10.
            // The bar wraps to 0 when it reaches 100, the default Maximum.
            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (Convert.ToString(this.cboRSLayer.SelectedItem) == "")
            {
                MessageBox.Show("A Report Selection layer must be selected.", "Error 662!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (Convert.ToString(this.cboRSField.SelectedItem) == "")
            {
                MessageBox.Show("A Report Selection field must be selected.", "Error 672!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            // Levels 2 and 3 are optional. Their field is required only when their layer has been
            // chosen.
            if (this.cboRS2Layer.SelectedIndex >= 0 && Convert.ToString(this.cboRS2Field.SelectedItem) == "")
            {
                MessageBox.Show("A Report Selection 2 field must be selected when a Report Selection 2 layer is selected.", "Error 682!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (this.cboRS3Layer.SelectedIndex >= 0 && Convert.ToString(this.cboRS3Field.SelectedItem) == "")
            {
                MessageBox.Show("A Report Selection 3 field must be selected when a Report Selection 3 layer is selected.", "Error 699!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            // Level 3 cannot be used without level 2. With layers chosen for levels 1 and 3 only,
            // this check fails.
            if (this.cboRS3Layer.SelectedIndex >= 0 && this.cboRS2Layer.SelectedIndex < 0)
            {
                MessageBox.Show("A Report Selection 2 layer must be selected when a Report Selection 3 layer is selected.", "Error 709!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (Convert.ToString(this.cboBpsLayer.SelectedItem) == "")
            {
                MessageBox.Show("A PNVG layer must be selected.", "Error 719!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (Convert.ToString(this.cboBpsField.SelectedItem) == "")
            {
                MessageBox.Show("A PNVG field must be selected.", "Error 729!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (Convert.ToString(this.cboVegClassLayer.SelectedItem) == "")
            {
                MessageBox.Show("A VegClass layer must be selected.", "Error 739!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            if (Convert.ToString(this.cboVegClassField.SelectedItem) == "")
            {
                MessageBox.Show("A VegClass field must be selected.", "Error 749!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                this.Cursor = Cursors.Default;
                return false;
            }

            m_pFRCCComponents.ProgressBar.PerformStep();
            if (m_pFRCCComponents.ProgressBar.Value == 100) { m_pFRCCComponents.ProgressBar.Value = 0; }

            this.Cursor = Cursors.Default;
            return true;
        }
		
		/// <summary>
		/// Copies the form's choices into m_pFRCCComponents. Any failure is rethrown as a new
		/// Exception that keeps the original message, and btnOK_Click reports it.
		/// </summary>
		private void setInputs()
		{
			try
			{
				// The four built-in names are replaced by the matching table value from m_pFrcc.
				// Any other item, such as a user table, is passed on as its own text.
				if(this.cboRuleset.SelectedItem.ToString() == "WestUS"){m_pFRCCComponents.ReferenceCondition = m_pFrcc.WestUSNationalStandardReferenceTable;}
				else if(this.cboRuleset.SelectedItem.ToString() == "EastUS"){m_pFRCCComponents.ReferenceCondition = m_pFrcc.EastUSNationalStandardReferenceTable;}
				else if(this.cboRuleset.SelectedItem.ToString() == "Alaska"){m_pFRCCComponents.ReferenceCondition = m_pFrcc.AlaskaNationalStandardReferenceTable;}
				else if (this.cboRuleset.SelectedItem.ToString() == "Custom") { m_pFRCCComponents.ReferenceCondition = m_pFrcc.CustomReferenceTable; }
				else { m_pFRCCComponents.ReferenceCondition = this.cboRuleset.SelectedItem.ToString(); }
								
				// Optional levels are assigned only when selected. Otherwise m_pFRCCComponents
				// keeps whatever values these properties already had.
				if (this.cboRSLayer.SelectedIndex >= 0) { m_pFRCCComponents.RSName = this.cboRSLayer.SelectedItem.ToString(); }
				if (this.cboRS2Layer.SelectedIndex >= 0) { m_pFRCCComponents.RS2Name = this.cboRS2Layer.SelectedItem.ToString(); }
				if (this.cboRS3Layer.SelectedIndex >= 0) { m_pFRCCComponents.RS3Name = this.cboRS3Layer.SelectedItem.ToString(); }
				m_pFRCCComponents.BpsName = this.cboBpsLayer.SelectedItem.ToString();
                m_pFRCCComponents.VegClassName = this.cboVegClassLayer.SelectedItem.ToString();

                if (this.cboRSField.SelectedIndex >= 0) { m_pFRCCComponents.RSField = this.cboRSField.SelectedItem.ToString(); }
                if (this.cboRS2Field.SelectedIndex >= 0) { m_pFRCCComponents.RS2Field = this.cboRS2Field.SelectedItem.ToString(); }
                if (this.cboRS3Field.SelectedIndex >= 0) { m_pFRCCComponents.RS3Field = this.cboRS3Field.SelectedItem.ToString(); }
                m_pFRCCComponents.BpsField = this.cboBpsField.SelectedItem.ToString();
                m_pFRCCComponents.VegClassField = this.cboVegClassField.SelectedItem.ToString();

                // The run's folder is the chosen path plus the file name. For path C:\out and name
                // run1 this gives C:\out\run1, the same folder saveInputs creates.
                m_pFRCCComponents.GeodatabasePath = this.txtPath.Text + "\\" + this.txtFileName.Text;
                m_pFRCCComponents.GeodatabaseName = this.txtFileName.Text;
                m_pFRCCComponents.StdCC = this.chkStdCC.Checked;
                m_pFRCCComponents.RelAmt = this.chkRelAmt.Checked;
                m_pFRCCComponents.PctDiff = this.chkPctDiff.Checked;
                m_pFRCCComponents.LandDep = this.chkLandDep.Checked;
                m_pFRCCComponents.CondCls = this.chkCondCls.Checked;
                m_pFRCCComponents.Depart = this.chkDepart.Checked;
			}
			catch(Exception ex)
			{
                m_pFRCCComponents.ProgressBar.Value = 0;
				throw new Exception("Error setting inputs. FRCCForm 822. " + ex.Message);
			}
		}
		
		/// <summary>
		/// Writes this run's settings to disk: it creates the output folder, records the workbook
		/// path in a temp file, and writes an XML file of every choice. On failure it closes the
		/// writer and rethrows with the message kept.
		/// </summary>
		private void saveInputs()
		{
			XmlTextWriter xtw = null;
			try
			{
                StreamWriter sw;

                // The output folder is created when it does not exist yet. The text file with the
                // .xls path of this run is written in the user's temporary folder, which a user
                // without administrator rights may write to, for every run.
                if (!System.IO.Directory.Exists(this.txtPath.Text + "\\" + this.txtFileName.Text))
                {
                    System.IO.Directory.CreateDirectory(this.txtPath.Text + "\\" + this.txtFileName.Text);
                }
                // The file is deleted and rewritten, so it only ever holds the path from the
                // latest run. For path C:\out and name run1 the line reads C:\out\run1\run1.xls.
                string sThisPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "thispath.txt");
                if (System.IO.File.Exists(sThisPath)) { System.IO.File.Delete(sThisPath); }
                sw = System.IO.File.CreateText(sThisPath);
                sw.WriteLine(this.txtPath.Text + "\\" + this.txtFileName.Text + "\\" + this.txtFileName.Text + ".xls");
                sw.Close();

                // The settings file sits in the run folder and is named after it, for example
                // C:\out\run1\run1.xml. The null encoding argument makes XmlTextWriter use UTF-8.
                xtw = new XmlTextWriter(this.txtPath.Text + "\\" + this.txtFileName.Text + "\\" + this.txtFileName.Text + ".xml", null);
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument(false);
                xtw.WriteComment("This file stores the settings for a run of the FRCC Mapping Tool.");
                xtw.WriteStartElement("FRCCTool");
                // SelectedItem is null when no table is selected. The resulting
                // NullReferenceException is caught and rethrown below as "Error saving inputs".
                xtw.WriteElementString("ReferenceConditionTable", this.cboRuleset.SelectedItem.ToString());

                // Elements for unselected levels and fields are left out entirely rather than
                // written empty, so a reader must treat them as optional.
                if (this.cboRSLayer.SelectedIndex >= 0)
                {
                    xtw.WriteElementString("LandscapeLevel1", this.cboRSLayer.SelectedItem.ToString());
                }

                if (this.cboRSField.SelectedIndex >= 0)
                {
                    xtw.WriteElementString("LandscapeLevel1Field", this.cboRSField.SelectedItem.ToString());
                }

                if (this.cboRS2Layer.SelectedIndex >= 0)
                {
                    xtw.WriteElementString("LandscapeLevel2", this.cboRS2Layer.SelectedItem.ToString());
                }

                if (this.cboRS2Field.SelectedIndex >= 0)
                {
                    xtw.WriteElementString("LandscapeLevel2Field", this.cboRS2Field.SelectedItem.ToString());
                }

                if (this.cboRS3Layer.SelectedIndex >= 0)
                {
                    xtw.WriteElementString("LandscapeLevel3", this.cboRS3Layer.SelectedItem.ToString());
                }

                if (this.cboRS3Field.SelectedIndex >= 0)
                {
                    xtw.WriteElementString("LandscapeLevel3Field", this.cboRS3Field.SelectedItem.ToString());
                }

                xtw.WriteElementString("BiophysicalSetting", this.cboBpsLayer.SelectedItem.ToString());
                xtw.WriteElementString("BiophysicalSettingField", this.cboBpsField.SelectedItem.ToString());
                xtw.WriteElementString("SuccessionClass", this.cboVegClassLayer.SelectedItem.ToString());
                xtw.WriteElementString("SuccessionClassField", this.cboVegClassField.SelectedItem.ToString());
                xtw.WriteElementString("GeodatabasePath", this.txtPath.Text);
                xtw.WriteElementString("GeodatabaseName", this.txtFileName.Text);
                // Checkbox states are written as bool.ToString text, "True" or "False".
                xtw.WriteElementString("StdCC", this.chkStdCC.Checked.ToString());
                xtw.WriteElementString("RelAmt", this.chkRelAmt.Checked.ToString());
                xtw.WriteElementString("PctDiff", this.chkPctDiff.Checked.ToString());
                xtw.WriteElementString("LandDep", this.chkLandDep.Checked.ToString());
                xtw.WriteElementString("CondCls", this.chkCondCls.Checked.ToString());
                xtw.WriteElementString("Depart", this.chkDepart.Checked.ToString());
                xtw.WriteEndElement();
                xtw.Flush();
                xtw.Close();
			}
			catch(Exception ex)
			{
				if (xtw != null) xtw.Close();
				throw new Exception("Error saving inputs. " + ex.Message);
			}
		}

        /// <summary>
        /// Clearing the items also drops any earlier field choice, so the user must pick the field
        /// again after changing the layer. The other layer handlers below follow the same pattern.
        /// </summary>
        private void cboRSLayer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cboRSField.Items.Clear();
            // SelectedItem is read without a null check. The handler relies on a layer being
            // selected whenever the index changes.
            this.cboRSField.Items.AddRange(m_pFrcc.RasterLayerFieldNames(this.cboRSLayer.SelectedItem.ToString()).ToArray());
        }

        private void cboRS2Layer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cboRS2Field.Items.Clear();
            this.cboRS2Field.Items.AddRange(m_pFrcc.RasterLayerFieldNames(this.cboRS2Layer.SelectedItem.ToString()).ToArray());
        }

        private void cboRS3Layer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cboRS3Field.Items.Clear();
            this.cboRS3Field.Items.AddRange(m_pFrcc.RasterLayerFieldNames(this.cboRS3Layer.SelectedItem.ToString()).ToArray());
        }

        private void cboBpsLayer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cboBpsField.Items.Clear();
            this.cboBpsField.Items.AddRange(m_pFrcc.RasterLayerFieldNames(this.cboBpsLayer.SelectedItem.ToString()).ToArray());
        }

        private void cboVegClassLayer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.cboVegClassField.Items.Clear();
            this.cboVegClassField.Items.AddRange(m_pFrcc.RasterLayerFieldNames(this.cboVegClassLayer.SelectedItem.ToString()).ToArray());
        }
		
		#endregion

		#region Events

        /// <summary>
        /// The 13-character limit on the output name is checked first. When the name is too long,
        /// the save dialog opens again so the user can choose a new one.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (txtFileName.Text.Length > 13)
            {
                MessageBox.Show("Maximum file name length is 13 characters!\nPlease, rename the file.", "Error 936!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_pFRCCComponents.ProgressBar.Value = 0;
                btnSaveAs.PerformClick();
                return;
            }

            // Steps must run in this order. setInputs fills m_pFRCCComponents, saveInputs creates
            // the run folder and settings files, and only then does Run start.
            if (this.checkInputs())
            {
                try
                {
                    this.setInputs();
                    this.saveInputs();
                    // OK stays disabled while Run executes on the UI thread, and the form closes
                    // only if Run returns without throwing.
                    btnOK.Enabled = false;
                    this.Cursor = Cursors.AppStarting;
                    m_pFrcc.Run(m_pFRCCComponents);
                    this.Cursor = Cursors.Default;
                    btnOK.Enabled = true;
                    this.Close();
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    m_pFRCCComponents.ProgressBar.Value = 0;
                    MessageBox.Show(ex.Message, "Error 962!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnOK.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the table editor on the selected reference table, giving it the folder that holds
        /// this assembly. The button starts disabled in InitializeComponent.
        /// </summary>
        private void btnRuleset_Click(object sender, System.EventArgs e)
        {
            string tmpPath = "";
            try
            {
                // Splits a full file path into its directory, including the trailing separator,
                // and its file name. For C:\Tools\FRCCTool.dll, path is C:\Tools\ and filename is
                // FRCCTool.dll, because the greedy folder group gives back just enough for the
                // last segment.
                Regex re = new Regex(@"(?<path>([A-Za-z]:)?([^\\/]*[\\/])+)(?<filename>[\w.-]+)", RegexOptions.Compiled);
                tmpPath = re.Match(System.Reflection.Assembly.GetExecutingAssembly().Location).Result("${path}");
            }
            catch (Exception ex)
            {
                m_pFRCCComponents.ProgressBar.Value = 0;
                MessageBox.Show(ex.Message, "Error 995!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // If extracting the folder failed, tmpPath is still "" and the editor is opened
            // anyway.
            m_pDataEditor = new DataEditor(tmpPath);
            // The built-in tables are loaded with true as the second argument, and the Custom
            // table and user tables with false.
            if (this.cboRuleset.SelectedItem.ToString() == "WestUS") { m_pDataEditor.LoadTable(m_pFrcc.WestUSNationalStandardReferenceTable, true); }
            else if (this.cboRuleset.SelectedItem.ToString() == "EastUS") { m_pDataEditor.LoadTable(m_pFrcc.EastUSNationalStandardReferenceTable, true); }
            else if (this.cboRuleset.SelectedItem.ToString() == "Alaska") { m_pDataEditor.LoadTable(m_pFrcc.AlaskaNationalStandardReferenceTable, true); }
            else if (this.cboRuleset.SelectedItem.ToString() == "Custom") { m_pDataEditor.LoadTable(m_pFrcc.CustomReferenceTable, false); }
            else { m_pDataEditor.LoadTable(this.cboRuleset.SelectedItem.ToString(), false); }
            m_pDataEditor.ShowDialog();
        }

        /// <summary>
        /// Lets the user choose the output location and name, splitting the dialog's file name into
        /// txtPath and txtFileName.
        /// </summary>
        private void btnSaveAs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Save FRCC As... (No Extension please!)";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fpath = saveFileDialog1.FileName;
                string fname = System.IO.Path.GetFileName(fpath);
                int fpathlen = fpath.Length;
                int fnamelen = fname.Length;
                // The folder part is the full path minus the file name, so it keeps its trailing
                // separator. For C:\out\run1, fpathonly is C:\out\.
                int subStringLen = fpathlen - fnamelen;
                string fpathonly = fpath.Substring(0, subStringLen);

                // Here fname still includes any extension, so run1.gdb counts as 8 characters.
                if (fnamelen > 13)
                {
                    MessageBox.Show("Maximum file name length is 13 characters!\nPlease, rename the file.", "Error 1046!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_pFRCCComponents.ProgressBar.Value = 0;
                    // In this branch the name is cut to its first 13 characters and txtPath keeps
                    // its trailing separator. For abcdefghijklmnop the name becomes abcdefghijklm.
                    txtPath.Text = fpathonly;
                    txtFileName.Text = fname.Substring(0, 13);
                    return;
                }

                // Unlike the pattern in btnRuleset_Click, filename here excludes dots, so an
                // extension is dropped. For C:\out\run1.gdb, filename is run1 and path is C:\out\.
                Regex re = new Regex(@"(?<path>([A-Za-z]:)?([^\\/]*[\\/])+)(?<filename>[\w-]+)", RegexOptions.Compiled);
                txtFileName.Text = re.Match(saveFileDialog1.FileName).Result("${filename}");
                txtPath.Text = re.Match(saveFileDialog1.FileName).Result("${path}");
                // Removing the last character strips the trailing separator, leaving C:\out,
                // because saveInputs and setInputs add their own backslash.
                txtPath.Text = this.txtPath.Text.Substring(0, this.txtPath.Text.Length - 1);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Sets the Cancel flag on m_pFRCCComponents when it exists, which it does not on a
            // form built with the designer constructor, then closes the dialog with a Cancel
            // result.
            this.Refresh();
            if (m_pFRCCComponents!=null)
            {
              m_pFRCCComponents.Cancel = true;
            }
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
		
		#endregion
	}	
}
