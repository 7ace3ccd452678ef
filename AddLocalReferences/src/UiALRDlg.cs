/*
 * Lets the user pick an Access .mdb file, lists its tables in a drop-down, and copies the chosen
 * table into the reference condition database found next to the running assembly. Load creates the
 * shared AccessUtilities instance that the browse, OK and Cancel handlers all use, so the form
 * must be loaded before they run. Browsing opens the database and fills the list, the selection
 * sets ExportTableName, and OK exports that table and then closes the database and leaves Access,
 * as Cancel also does.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace AddLocalReferences
{
public partial class UiALRDlg : Form
{
private Button btnCancel;
private Button btnOK;
private Button btnImportFromDb;
private TextBox txtImportFromDb;
private ComboBox cmbImportTable;
private Label lblImportTable;
private Label lblImportFromDb;
private OpenFileDialog odOpenFileDialog;

private System.ComponentModel.Container components = null;

public DefaultTraceListener tlDefault;

private ESRI.ArcGIS.Framework.IApplication m_pApp = null;

public UiALRDlg()
{
  InitializeComponent();
}

/// <summary>
/// Chains to the parameterless constructor first, so btnImportFromDb exists before its image is
/// set.
/// </summary>
public UiALRDlg(ESRI.ArcGIS.Framework.IApplication app) : this()
{
  m_pApp = app;
  _assembly = Assembly.GetExecutingAssembly();
  // A missing resource gives null, and the browse button then simply has no image.
  mOpenFolder = _assembly.GetManifestResourceStream("AddLocalReferences.OpenFolder.bmp");
  if (mOpenFolder != null)
  {
    mOpenFolderIcon = Image.FromStream(mOpenFolder);
    btnImportFromDb.Image = mOpenFolderIcon;
  }
}

protected override void Dispose(bool disposing) 
{
  if( disposing )
  {
    if (components != null) 
    {
      components.Dispose();
    }
  }
  base.Dispose( disposing );
}

/// <summary>
/// Required method for DesignerSupport
/// </summary>
private void InitializeComponent() 
{
  this.btnImportFromDb = new Button();
  this.txtImportFromDb = new TextBox();
  this.cmbImportTable = new ComboBox();
  this.btnCancel = new Button();
  this.btnOK = new Button();
  this.lblImportTable = new Label();
  this.lblImportFromDb = new Label();
  this.odOpenFileDialog = new OpenFileDialog();
  this.SuspendLayout();
  //
  // btnImportFromDb
  //
  this.btnImportFromDb.Location =  new Point( 278, 9 );
  this.btnImportFromDb.Name = "btnImportFromDb";
  this.btnImportFromDb.Size =  new Size( 26, 26 );
  this.btnImportFromDb.TabIndex = 0;
  this.btnImportFromDb.Click += new EventHandler(this.btnImportFromDb_Click);
 // 
 // txtImportFromDb
 //
  this.txtImportFromDb.BackColor = Color.White;
  this.txtImportFromDb.ForeColor = Color.Black;
  this.txtImportFromDb.Location = new System.Drawing.Point( 108, 12 );
  this.txtImportFromDb.Name = "txtImportFromDb";
  this.txtImportFromDb.ReadOnly = true;
  this.txtImportFromDb.Size = new System.Drawing.Size( 160, 20 );
  this.txtImportFromDb.TabIndex = 0;
  this.txtImportFromDb.TabStop = false;
  this.txtImportFromDb.Text = "";
  this.txtImportFromDb.TextChanged += new EventHandler( this.txtImportFromDb_TextChanged );
  //
  // cmbImportTable
  //
  this.cmbImportTable.DropDownStyle = ComboBoxStyle.DropDownList;
  this.cmbImportTable.Location = new System.Drawing.Point( 108, 43 );
  this.cmbImportTable.Name = "cmbImportTable";
  this.cmbImportTable.Size = new System.Drawing.Size(160, 21);
  this.cmbImportTable.TabIndex = 1;
  this.cmbImportTable.TextChanged += new EventHandler(this.cmbImportTable_TextChanged);
  this.cmbImportTable.SelectedIndexChanged += new EventHandler(this.cmbImportTable_SelectedIndexChanged);
  //
  // btnCancel
  //
  this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
  this.btnCancel.Location = new System.Drawing.Point(229, 78);
  this.btnCancel.Name = "btnCancel";
  this.btnCancel.Size = new System.Drawing.Size(76, 24);
  this.btnCancel.TabIndex = 3;
  this.btnCancel.Text = "Cancel";
  this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
  //
  // btnOK
  // 
  this.btnOK.Location = new System.Drawing.Point(143, 78);
  this.btnOK.Name = "btnOK";
  this.btnOK.Size = new System.Drawing.Size(76, 24);
  this.btnOK.TabIndex = 2;
  this.btnOK.Text = "OK";
  this.btnOK.Click += new EventHandler(this.btnOK_Click);
  //
  // lblImportTable
  //
  this.lblImportTable.Location = new System.Drawing.Point(10, 45);
  this.lblImportTable.Name = "lblImportTable";
  this.lblImportTable.Size = new System.Drawing.Size(70, 16);
  this.lblImportTable.TabIndex = 14;
  this.lblImportTable.Text = "Import table:";
  this.lblImportTable.TextAlign = ContentAlignment.MiddleLeft;
  //
  // lblImportFromDb
  //
  this.lblImportFromDb.Location = new System.Drawing.Point(10, 14);
  this.lblImportFromDb.Name = "lblImportFromDb";
  this.lblImportFromDb.Size = new System.Drawing.Size(94, 16);
  this.lblImportFromDb.TabIndex = 12;
  this.lblImportFromDb.Text = "Import table from:";
  this.lblImportFromDb.TextAlign = ContentAlignment.MiddleLeft;
  //
  // UiALRDlg
  //
  this.AcceptButton = this.btnOK;
  this.AutoScaleBaseSize = new Size(5, 13);
  this.CancelButton = this.btnCancel;
  this.ClientSize = new System.Drawing.Size( 317, 114 );
  this.Controls.Add(this.btnImportFromDb);
  this.Controls.Add(this.txtImportFromDb);
  this.Controls.Add(this.cmbImportTable);
  this.Controls.Add(this.btnCancel);
  this.Controls.Add(this.btnOK);
  this.Controls.Add(this.lblImportTable);
  this.Controls.Add(this.lblImportFromDb);
  this.FormBorderStyle = FormBorderStyle.FixedDialog;
  this.MaximizeBox = false;
  this.MinimizeBox = false;
  this.Name = "UiALRDlg";
  this.ShowInTaskbar = false;
  this.StartPosition = FormStartPosition.CenterScreen;
  this.Text = "Import Local Reference Data";
  this.Load += new EventHandler( this.UiALRDlg_Load );
  this.ResumeLayout(false);
} // InitializeComponent

private Assembly _assembly;
private Stream   mOpenFolder;
private Image    mOpenFolderIcon;

/// <summary>
/// Static, so a single instance is shared by every dialog and by outside code through
/// AccessUtilitiesPtr; each dialog's Load replaces it.
/// </summary>
private static AccessUtilities m_AccessUtilities = null;
public static AccessUtilities AccessUtilitiesPtr
{
  get
  {
    return m_AccessUtilities;
  }
  set
  {
    m_AccessUtilities = value;
  }
}

private string m_OpenMdbPath;
private string m_OpenMdbName;

private ArrayList m_AllTableNames;
public ArrayList AllTableNames
{
  get
  {
    return m_AllTableNames;
  }
  set
  {
    m_AllTableNames = value;
  }
}

private string m_ExportTableName;
public string ExportTableName
{
  get
  {
    return m_ExportTableName;
  }
  set
  {
    m_ExportTableName = value;
  }
}

private string m_ExportDbFullPath;
public string ExportDbFullPath
{
  get
  {
    return m_ExportDbFullPath;
  }
  set
  {
    m_ExportDbFullPath = value;
  }
}

private void UiALRDlg_Load( object sender, EventArgs e )
{
  m_AccessUtilities = new AccessUtilities(); 
    
  AllTableNames = new ArrayList(1);
}

private void txtImportFromDb_TextChanged(object sender, EventArgs e)
{

}

private void btnImportFromDb_Click(object sender, EventArgs e)
{
  int  i;
  string sFileTypeFromName;
  string sFileNameWithoutExtension;

  odOpenFileDialog.Title =
     "Import Table From Access Database...";
  odOpenFileDialog.Filter =
     "All Files (*.mdb)|*.mdb";
  odOpenFileDialog.RestoreDirectory = true;
  DialogResult result;
  result = odOpenFileDialog.ShowDialog();
  odOpenFileDialog.CheckFileExists = false;
  if ( result == System.Windows.Forms.DialogResult.Cancel )
  {
    return; // user canceled
  }
  else
  {
    this.Refresh();
    m_OpenMdbName = Path.GetFileName(odOpenFileDialog.FileName);
    // Check for proper extension
    sFileTypeFromName = Path.GetExtension(odOpenFileDialog.FileName);
    // When this check does not match, the name is rebuilt from its stem plus .mdb, e.g. picking
    // "survey.txt" gives "survey.mdb" in the same folder.
    if (    ( 0 != String.Compare( sFileTypeFromName, "mdb"))
         || ( 0 == String.Compare( sFileTypeFromName, ""))
       )
    {
    // try to append the extension
      sFileNameWithoutExtension =
        Path.GetFileNameWithoutExtension(odOpenFileDialog.FileName);
      m_OpenMdbName = sFileNameWithoutExtension + ".mdb";
    } // if no match for mdb
    m_OpenMdbPath = Path.GetDirectoryName(odOpenFileDialog.FileName);
    string fullPathName = Path.Combine(m_OpenMdbPath, m_OpenMdbName);
    // The path is shown and recorded before the open, so after a failed open the text box and
    // ExportDbFullPath still hold it.
    txtImportFromDb.Text = fullPathName;
    ExportDbFullPath = fullPathName;
    // Later browses accept a name with no file behind it, which cannot be opened.
    try
    {
      m_AccessUtilities.OpenAccessDb(fullPathName);
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message, "Import Local Reference Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return;
    }
    AllTableNames = m_AccessUtilities.AllTablesA;
    cmbImportTable.Items.Clear();
    
    for (i=0; i<AllTableNames.Count; i++)
    { 
    cmbImportTable.Items.Add(AllTableNames[i] as string);  
    } // for i
           // Setting Text on a DropDownList selects the matching item and raises
           // SelectedIndexChanged; with no tables nothing is selected here.
           if (cmbImportTable.Items.Count > 0)
             cmbImportTable.Text = cmbImportTable.Items[0].ToString();
           
           // Set initial value for table to export
           ExportTableName = cmbImportTable.Text;            

  } // else user OK'd   
} // end of btnImportFromDb OnClick

private void cmbImportTable_SelectedIndexChanged(object sender, EventArgs e)
{
    ExportTableName =
       cmbImportTable.Items[cmbImportTable.SelectedIndex].ToString();

}

private void cmbImportTable_TextChanged(object sender, EventArgs e)
{ 
}

/// <summary>
/// The reference condition database: <install root>\Reference Conditions Database\refcon.mdb,
/// the install root being the folder above bin.
/// </summary>
public static string ReferenceDatabasePath()
{
  string sLocation = Assembly.GetExecutingAssembly().Location;
  // Slashes are normalised only for the search; the length is unchanged, so the index also fits
  // the original. E.g. "...\App\bin\Debug\tool.dll" is cut to "...\App", giving "...\App\Reference
  // Conditions Database\refcon.mdb". With no \bin segment IndexOf returns -1 and Remove throws.
  int iIndex = sLocation.Replace('/', '\\').IndexOf(@"\bin");
  return Path.GetFullPath(sLocation.Remove(iIndex) + @"\Reference Conditions Database\refcon.mdb");
}

private void btnOK_Click(object sender, EventArgs e)
{
  // Copies the chosen table into the reference condition database, where the FRCC tools list it.
  if (m_AccessUtilities == null || ExportDbFullPath == null || ExportTableName == null || ExportTableName == "")
  {
    MessageBox.Show("Select an Access database and the table to import.", "Import Local Reference Data",
      MessageBoxButtons.OK, MessageBoxIcon.Error);
    return;
  }
  try
  {
    // On failure the dialog stays open with the source database still open, so the user can retry.
    m_AccessUtilities.ExportTable(ExportTableName, ReferenceDatabasePath());
  }
  catch (Exception ex)
  {
    MessageBox.Show(ex.Message, "Import Local Reference Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
    return;
  }
  // Access is released only after a successful export.
  m_AccessUtilities.CloseAccessDb();
  m_AccessUtilities.ExitAccess();
  this.DialogResult = DialogResult.OK;
  this.Close();
}

private void btnCancel_Click(object sender, EventArgs e)
{
  // The button's DialogResult of Cancel closes the form; this handler releases Access as it does.
  m_AccessUtilities.CloseAccessDb();
  m_AccessUtilities.ExitAccess(); 
} // end of btnCancel function

} // end of UiALRDlg Partial class def
} // namespace AddLocalReferences
