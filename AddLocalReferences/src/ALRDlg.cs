/*
 * An ArcMap toolbar command. OnCreate keeps the application only when the hook is an ArcMap
 * application. OnClick shows the UiALRDlg dialog modally with that application, then closes the
 * Access database and quits Access through the static UiALRDlg.AccessUtilitiesPtr before disposing
 * the dialog.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Utility.BaseClasses;

namespace AddLocalReferences
{
    /// <summary>
    /// The toolbar command that opens the Import Local Reference Data dialog.
    /// </summary>
    [Guid("6E0A5C44-3B7E-4C19-9E21-4F3C0B8A7D15")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ALRDlg : BaseCommand
    {
        private IApplication m_app;

        [ComVisible(false)]
        [ComRegisterFunction]
        public static void RegisterFunction(Type t)
        {
        }

        [ComVisible(false)]
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {
        }

        public ALRDlg()
        {
            base.m_category = "";
            base.m_caption = "Import Local Reference Data";
            base.m_message = "Import Local Reference Data";
            base.m_toolTip = "Import Local Reference Data";
            base.m_name = "FRCC_AddLocalReferences";
            // The bitmap comes from an embedded resource looked up by its manifest name; if that
            // name matches no resource, the stream is null and the Bitmap constructor throws.
            base.m_bitmap = new Bitmap(GetType().Assembly.GetManifestResourceStream("AddLocalReferences.ALRDlg.bmp"));
        }

        public override void OnCreate(object hook)
        {
            // Any other host leaves m_app null.
            if (hook == null || !(hook is IMxApplication))
                return;
            m_app = hook as IApplication;
        }

        public override void OnClick()
        {
            UiALRDlg dlg = new UiALRDlg(m_app);
            dlg.ShowDialog();
            // Closing the dialog with its title bar skips Cancel, so Access is ended here too.
            AccessUtilities pUtilities = UiALRDlg.AccessUtilitiesPtr;
            if (pUtilities != null)
            {
                pUtilities.CloseAccessDb();
                pUtilities.ExitAccess();
            }
            dlg.Dispose();
        }
    }
}
