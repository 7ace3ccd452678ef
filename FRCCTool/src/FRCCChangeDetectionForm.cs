/*
 * Gathers the inputs for a treatment accomplishment analysis and runs FRCCChangeDetection on them.
 * Constructing the form with the application builds an FRCC helper over the map document and a
 * first FRCCChangeDetection, which together fill the two layer lists; choosing a treatment layer
 * then fills the field list. OK checks the entries one at a time, creates a fresh
 * FRCCChangeDetection, copies the inputs into its properties and calls Run with the buttons
 * disabled, closing the form on success. Errors from setup or the run are shown in numbered
 * message boxes, and the shared progress bar is reset.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace FRCCTool
{
    /// <summary>
    /// Treatment Accomplishment Analysis: the pre-treatment FRCC grid, the treatment polygons and
    /// their post-treatment class field, and the outputs, handed to FRCCChangeDetection.Run.
    /// </summary>
    public class FRCCChangeDetectionForm : System.Windows.Forms.Form
    {
        private IApplication m_pApp;
        private IMxDocument m_pMxDoc;
        private FRCC m_pFrcc;
        private FRCCChangeDetection m_pChangeDetection;
        private ComboBox cboPreTreatment;
        private ComboBox cboTreatmentLayer;
        private ComboBox cboTreatmentField;
        private TextBox txtPostName;
        private TextBox txtPath;
        private TextBox txtFileName;
        private Button btnSaveAs;
        private Button btnOK;
        private Button btnCancel;
        private ProgressBar progressBar1;
        private Label lblInputs;
        private Label lblOutputs;
        private Label lblPreTreatment;
        private Label lblTreatment;
        private Label lblTreatmentField;
        private Label lblPostName;
        private Label lblPath;
        private Label lblFileName;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Leaves the lists empty, so OK stops at the first check (Error 201).
        /// </summary>
        public FRCCChangeDetectionForm()
        {
            InitializeComponent();
        }

        public FRCCChangeDetectionForm(IApplication pApp)
        {
            InitializeComponent();
            m_pApp = pApp;
            // The cast and the FRCC creation sit outside the try, so a failure here leaves the
            // constructor as an exception rather than a message box.
            m_pMxDoc = (IMxDocument)pApp.Document;
            m_pFrcc = new FRCC(m_pMxDoc);
            try
            {
                m_pChangeDetection = new FRCCChangeDetection(m_pApp);
                // Run reports its progress on this form's bar.
                m_pChangeDetection.ProgressBar = progressBar1;
                refreshLayers();
            }
            catch (Exception ex)
            {
                progressBar1.Value = 0;
                MessageBox.Show(ex.Message, "Error 101!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInputs = new Label();
            this.lblOutputs = new Label();
            this.lblPreTreatment = new Label();
            this.lblTreatment = new Label();
            this.lblTreatmentField = new Label();
            this.lblPostName = new Label();
            this.lblPath = new Label();
            this.lblFileName = new Label();
            this.cboPreTreatment = new ComboBox();
            this.cboTreatmentLayer = new ComboBox();
            this.cboTreatmentField = new ComboBox();
            this.txtPostName = new TextBox();
            this.txtPath = new TextBox();
            this.txtFileName = new TextBox();
            this.btnSaveAs = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            Font pHeading = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline);
            this.lblInputs.Font = pHeading;
            this.lblInputs.Location = new Point(16, 7);
            this.lblInputs.Size = new Size(100, 20);
            this.lblInputs.Text = "Inputs";
            this.lblPreTreatment.Location = new Point(24, 35);
            this.lblPreTreatment.Size = new Size(170, 20);
            this.lblPreTreatment.Text = "Pre-treatment FRCC layer";
            this.cboPreTreatment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPreTreatment.Location = new Point(200, 35);
            this.cboPreTreatment.Size = new Size(200, 21);
            this.lblTreatment.Location = new Point(24, 61);
            this.lblTreatment.Size = new Size(170, 20);
            this.lblTreatment.Text = "Treatment polygons";
            this.cboTreatmentLayer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTreatmentLayer.Location = new Point(200, 61);
            this.cboTreatmentLayer.Size = new Size(200, 21);
            this.cboTreatmentLayer.SelectedIndexChanged += new EventHandler(this.cboTreatmentLayer_SelectedIndexChanged);
            this.lblTreatmentField.Location = new Point(24, 87);
            this.lblTreatmentField.Size = new Size(170, 20);
            this.lblTreatmentField.Text = "Post-treatment class field";
            this.cboTreatmentField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTreatmentField.Location = new Point(200, 87);
            this.cboTreatmentField.Size = new Size(200, 21);
            this.lblOutputs.Font = pHeading;
            this.lblOutputs.Location = new Point(16, 120);
            this.lblOutputs.Size = new Size(100, 20);
            this.lblOutputs.Text = "Outputs";
            this.lblPostName.Location = new Point(24, 146);
            this.lblPostName.Size = new Size(170, 20);
            this.lblPostName.Text = "Post-treatment FRCC name";
            this.txtPostName.Location = new Point(200, 146);
            this.txtPostName.Size = new Size(200, 20);
            this.lblPath.Location = new Point(16, 172);
            this.lblPath.Size = new Size(60, 20);
            this.lblPath.Text = "Path";
            this.txtPath.Location = new Point(80, 172);
            this.txtPath.Size = new Size(248, 20);
            this.lblFileName.Location = new Point(16, 197);
            this.lblFileName.Size = new Size(60, 20);
            this.lblFileName.Text = "File Name";
            this.txtFileName.Location = new Point(80, 197);
            this.txtFileName.Size = new Size(248, 20);
            this.btnSaveAs.Location = new Point(336, 184);
            this.btnSaveAs.Size = new Size(24, 24);
            this.btnSaveAs.Text = "...";
            this.btnSaveAs.Click += new EventHandler(this.btnSaveAs_Click);
            this.btnOK.Location = new Point(283, 232);
            this.btnOK.Size = new Size(64, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(352, 232);
            this.btnCancel.Size = new Size(64, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.progressBar1.Location = new Point(12, 262);
            this.progressBar1.Size = new Size(400, 20);
            this.progressBar1.Step = 1;
            this.ClientSize = new Size(424, 294);
            this.Controls.AddRange(new Control[] {
                this.lblInputs, this.lblPreTreatment, this.cboPreTreatment, this.lblTreatment, this.cboTreatmentLayer,
                this.lblTreatmentField, this.cboTreatmentField, this.lblOutputs, this.lblPostName, this.txtPostName,
                this.lblPath, this.txtPath, this.lblFileName, this.txtFileName, this.btnSaveAs, this.btnOK,
                this.btnCancel, this.progressBar1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Treatment Accomplishment Analysis";
            this.ResumeLayout(false);
        }

        private void refreshLayers()
        {
            try
            {
                // The pre-treatment list comes from the change-detection object's FRCC layers and
                // the treatment list from the polygon layer names; AddRange appends without
                // clearing.
                cboPreTreatment.Items.AddRange(m_pChangeDetection.getFRCCLayers().ToArray());
                cboTreatmentLayer.Items.AddRange(m_pFrcc.PolygonLayerNames.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 102!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                progressBar1.Value = 0;
            }
        }

        private void cboTreatmentLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboTreatmentField.Items.Clear();
            // Clearing first means only the new layer's fields are listed and the old field choice
            // is dropped, so checkInputs then stops at Error 203 until a field is picked again.
            cboTreatmentField.Items.AddRange(m_pFrcc.PointLayerFieldNames(cboTreatmentLayer.SelectedItem.ToString()).ToArray());
        }

        /// <summary>
        /// One check at a time; the first failure is shown and stops the run.
        /// </summary>
        private bool checkInputs()
        {
            // Convert.ToString turns an unselected (null) item into "", so an empty selection
            // fails here; with no pre-treatment layer chosen this gives Error 201.
            if (Convert.ToString(cboPreTreatment.SelectedItem) == "") { showError("A pre-treatment FRCC layer must be selected.", "Error 201!"); return false; }
            if (Convert.ToString(cboTreatmentLayer.SelectedItem) == "") { showError("A treatment polygon layer must be selected.", "Error 202!"); return false; }
            if (Convert.ToString(cboTreatmentField.SelectedItem) == "") { showError("A post-treatment class field must be selected.", "Error 203!"); return false; }
            // The output name must have 1 to 13 characters; a 14-character name gives Error 204.
            if (txtPostName.Text == "" || txtPostName.Text.Length > 13) { showError("The post-treatment name must have 1 to 13 characters.", "Error 204!"); return false; }
            if (!System.IO.Directory.Exists(txtPath.Text)) { showError("Directory does not exist.", "Error 205!"); return false; }
            if (txtFileName.Text == "" || txtFileName.Text.Length > 12) { showError("Maximum file name length is 12 characters!", "Error 206!"); return false; }
            // The output is refused if the path joined with the name already exists as a folder or
            // a file, e.g. C:\out and frcc1 are checked as C:\out\frcc1 (Error 207).
            if (System.IO.Directory.Exists(txtPath.Text + "\\" + txtFileName.Text) || System.IO.File.Exists(txtPath.Text + "\\" + txtFileName.Text))
            { showError("Specified file name already exists.", "Error 207!"); return false; }
            return true;
        }

        /// <summary>
        /// Sets the properties in the order Run reads them; the layers resolve as they are set.
        /// </summary>
        private void setInputs()
        {
            m_pChangeDetection.PreTreatmentName = cboPreTreatment.SelectedItem.ToString();
            // Read right after the name is set: null means the chosen name did not resolve to a
            // raster layer, and the throw reaches btnOK_Click's catch as Error 301.
            if (m_pChangeDetection.PreTreatmentLayer == null) throw new Exception("Pre-treatment layer is not a raster layer.");
            m_pChangeDetection.PostTreatmentName = cboTreatmentLayer.SelectedItem.ToString();
            m_pChangeDetection.VegFuelClass = cboTreatmentField.SelectedItem.ToString();
            m_pChangeDetection.PostTreatmentOutputName = txtPostName.Text;
            m_pChangeDetection.GeodatabasePath = txtPath.Text;
            m_pChangeDetection.GeodatabaseName = txtFileName.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!checkInputs()) return;
            try
            {
                // Run keeps state, so each run gets a new object.
                m_pChangeDetection = new FRCCChangeDetection(m_pApp);
                // The new object replaces the one from the constructor, so the progress bar must
                // be attached again.
                m_pChangeDetection.ProgressBar = progressBar1;
                setInputs();
                // Both the success path and the catch enable the buttons again.
                btnOK.Enabled = false;
                btnCancel.Enabled = false;
                this.Cursor = Cursors.AppStarting;
                m_pChangeDetection.Run();
                this.Cursor = Cursors.Default;
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
                // Reached only when Run returns without throwing.
                this.Close();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                progressBar1.Value = 0;
                MessageBox.Show(ex.Message, "Error 301!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnOK.Enabled = true;
                btnCancel.Enabled = true;
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "All files (*.*)|*.*";
            dlg.RestoreDirectory = true;
            dlg.Title = "Save Treatment Accomplishment As... (No Extension please!)";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is split into folder and base name, so a typed extension is
                // dropped: C:\out\frcc1.gdb gives C:\out and frcc1.
                txtPath.Text = System.IO.Path.GetDirectoryName(dlg.FileName);
                txtFileName.Text = System.IO.Path.GetFileNameWithoutExtension(dlg.FileName);
                if (txtFileName.Text.Length > 12)
                {
                    MessageBox.Show("Maximum file name length is 12 characters!\nPlease, rename the file.", "Error 401!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // After the warning the name is cut to its first 12 characters, e.g.
                    // treatment_2010 (14) becomes treatment_20.
                    txtFileName.Text = txtFileName.Text.Substring(0, 12);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A caller using ShowDialog sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void showError(string sMessage, string sTitle)
        {
            MessageBox.Show(sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Each failed check also clears any progress shown.
            progressBar1.Value = 0;
        }
    }
}
