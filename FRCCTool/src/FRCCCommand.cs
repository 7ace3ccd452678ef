/*
 * Adds the ArcMap command that opens the standard landscape mapping dialog, following the same
 * pattern as the change detection command. The constructor supplies the button's caption, name and
 * icon. OnCreate stores the application only when it is ArcMap. OnClick hands that reference to a
 * new modal form, which is disposed of after it closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Utility.BaseClasses;

namespace FRCCTool
{
    [Guid("1C7A9867-B281-4a73-A500-1EFFB5B9CF9F")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class FRCCCommand : BaseCommand
    {
        private IApplication m_app;
        #region COM Registration Function(s)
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
        #endregion

        #region Constructor

        public FRCCCommand()
        {
            base.m_category = ""; //localizable text 
            base.m_caption = "FRCC Standard Landscape Mapping Tool";  //localizable text 
            base.m_message = "FRCC Standard Landscape Mapping Tool";  //localizable text 
            base.m_toolTip = "FRCC Standard Landscape Mapping Tool";  //localizable text 
            base.m_name = "FRCC_FRCC";   //unique id, non-localizable (e.g. "MyCategory_MyCommand")
            // The bitmap comes from an embedded resource by its manifest name. If that name is
            // missing from the assembly, construction of the command throws.
            base.m_bitmap = new Bitmap(GetType().Assembly.GetManifestResourceStream("FRCC.map_rolled_up.bmp"));
        }

        #endregion

        /// <summary>
        /// Occurs when this command is created
        /// </summary>
        /// <param name="hook">Instance of the application</param>
        public override void OnCreate(object hook)
        {
            // A null or non-ArcMap hook returns early, so m_app stays unset.
            if (hook == null || !(hook is IMxApplication))
                return;

            m_app = hook as IApplication;
        }

        /// <summary>
        /// Occurs when this command is clicked
        /// </summary>
        public override void OnClick()
        {
            FRCCForm form = new FRCCForm(m_app);
            // The modal call blocks here until the user closes the form, and only then is it
            // disposed of.
            form.ShowDialog();
            form.Dispose();
        }
    }
}
