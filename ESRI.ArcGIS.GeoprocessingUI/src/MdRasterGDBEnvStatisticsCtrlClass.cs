/*
 * Wraps a creatable COM element control. Its Initialize passes the editor as a COM interface
 * pointer and the property name and dependencies as BSTRs.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// new creates the COM object registered under this Guid and wraps it for managed callers.
    /// </summary>
    [ComImport, Guid("29DB575F-767E-4B03-B301-47ECF09909CA"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdRasterGDBEnvStatisticsCtrlClass : IMdRasterGDBEnvStatisticsCtrl, MdRasterGDBEnvStatisticsCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
