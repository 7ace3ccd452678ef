/*
 * Wraps a creatable COM element control. Each extern member calls through the element control
 * interface, and a failed result is raised as a COMException.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using ESRI.ArcGIS;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid names the COM class that new instantiates.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("CE4954E4-A51A-4AF0-8D18-E4CD9F9BD529"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdXYDomainCtrlClass : IMdXYDomainCtrl, MdXYDomainCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
