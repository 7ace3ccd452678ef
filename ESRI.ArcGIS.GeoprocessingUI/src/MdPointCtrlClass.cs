/*
 * Wraps a creatable COM class implementing the element control interface. The runtime forwards its
 * three extern members to the COM object, passing the editor as an interface pointer and both
 * strings as BSTRs.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using ESRI.ArcGIS;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6F61DB8B-0006-4565-9E09-116505745E50"), ClassInterface(ClassInterfaceType.None)]
    public class MdPointCtrlClass : IMdPointCtrl, MdPointCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
