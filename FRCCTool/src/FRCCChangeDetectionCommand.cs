/*
 * Adds an ArcMap command that opens the treatment accomplishment analysis dialog. The constructor
 * sets the caption, name and icon that the framework shows for the button. OnCreate keeps the
 * application hook only when the host is ArcMap. OnClick passes that stored reference to the form,
 * shows it modally and disposes of it once it closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Utility.BaseClasses;

namespace FRCCTool
{
    [Guid("0A6A8577-587D-4fc4-94AF-514EDB3849CF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FRCCChangeDetectionCommand : BaseCommand
    {
        private IApplication m_app;

        #region COM Registration Function(s)
        [ComRegisterFunction, ComVisible(false)]
        public static void RegisterFunction(Type t)
        {
            
        }

        [ComVisible(false), ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {

        }
        #endregion

        #region Constructor

        public FRCCChangeDetectionCommand()
        {
            base.m_category = ""; //localizable text 
            base.m_caption = "Treatment Accomplishment Analysis";  //localizable text 
            base.m_message = "Treatment Accomplishment Analysis";  //localizable text 
            base.m_toolTip = "Treatment Accomplishment Analysis";  //localizable text 
            base.m_name = "FRCC_FRCCChangeDetection";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
            base.m_enabled = true;
            // The icon is read from an embedded resource by its manifest name, so renaming or
            // removing that resource makes the stream null and the Bitmap constructor throw.
            base.m_bitmap = new Bitmap(GetType().Assembly.GetManifestResourceStream("FRCC.layers_with_arrow_2.bmp"));
        }

        #endregion
        /// <summary>
        /// Occurs when this command is created
        /// </summary>
        /// <param name="hook">Instance of the application</param>
        public override void OnCreate(object hook)
        {
            // Any other host is ignored and leaves m_app unset.
            if (hook == null || !(hook is IMxApplication))
                return;

            m_app = hook as IApplication;
        }

        /// <summary>
        /// Occurs when this command is clicked
        /// </summary>
        public override void OnClick()
        {
            FRCCChangeDetectionForm form = new FRCCChangeDetectionForm(m_app);
            // ShowDialog blocks until the user closes the form, so Dispose runs only after the
            // dialog is finished.
            form.ShowDialog();
            form.Dispose();
        }
    }
}
