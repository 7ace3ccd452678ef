/*
 * An ArcMap toolbar command that opens the report workbook of the last FRCC run. Its click creates
 * an OpenMasterExcel and calls Open; OnCreate keeps the application only when the hook is an
 * ArcMap application.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Utility.BaseClasses;

namespace OpenExcel
{
    /// <summary>
    /// The toolbar command that opens the report workbook of the last FRCC run.
    /// </summary>
    [Guid("A3D1F0B2-7C64-4E8B-9B53-2E6F1C7D9A40")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OpenExcelCom : BaseCommand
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

        public OpenExcelCom()
        {
            base.m_category = "";
            base.m_caption = "Open Master Excel Spreadsheet";
            base.m_message = "Open Master Excel Spreadsheet";
            base.m_toolTip = "Open Master Excel Spreadsheet";
            base.m_name = "FRCC_OpenExcel";
            // If the manifest name matches no embedded resource, the stream is null and the Bitmap
            // constructor throws.
            base.m_bitmap = new Bitmap(GetType().Assembly.GetManifestResourceStream("OpenExcel.OpenExcelCom.bmp"));
        }

        public override void OnCreate(object hook)
        {
            if (hook == null || !(hook is IMxApplication))
                return;
            m_app = hook as IApplication;
        }

        public override void OnClick()
        {
            // Each click creates a new OpenMasterExcel, and the command does not keep it.
            new OpenMasterExcelSpreadsheet.OpenMasterExcel().Open();
        }
    }
}
