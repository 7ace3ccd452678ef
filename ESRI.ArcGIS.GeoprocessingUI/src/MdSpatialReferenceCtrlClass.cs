/*
 * Wraps a creatable COM element control. Initialize, Uninitialize and Refresh forward to the COM
 * object, with strings marshalled as BSTRs and a failure raised as a COMException.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using ESRI.ArcGIS;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Guid identifies the COM class that new instantiates.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("FE028F5B-0E2B-4892-91A3-DCAEB9FAA5B0")]
    public class MdSpatialReferenceCtrlClass : IMdSpatialReferenceCtrl, MdSpatialReferenceCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
