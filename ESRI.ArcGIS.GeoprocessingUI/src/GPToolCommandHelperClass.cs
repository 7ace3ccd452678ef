/*
 * Binds a creatable COM helper that runs one geoprocessing tool. The tool is chosen either as an
 * IGPTool through SetTool or by toolbox and tool name strings through SetToolByName. Invoke takes
 * only the parameter array, so it relies on the tool chosen earlier and held by the COM object.
 * All three members are extern InternalCall and contain no .NET logic.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ESRI.ArcGIS;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace ESRI.ArcGIS.GeoprocessingUI
{
    /// <summary>
    /// Coclass GPToolCommandHelperClass
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D32EDD9E-A421-422E-8AF8-6C324CB01642")]
    public class GPToolCommandHelperClass : IGPToolCommandHelper, GPToolCommandHelper
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetTool([In][MarshalAs(UnmanagedType.Interface)] IGPTool Tool); 
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetToolByName(
            [In][MarshalAs(UnmanagedType.BStr)] string toolbox, 
            [In][MarshalAs(UnmanagedType.BStr)] string Tool); 
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Invoke([In][MarshalAs(UnmanagedType.Interface)] IArray parameters); 
    }
}
