/*
 * Exposes a COM coclass by GUID. The three IMdElementCtrl methods are forwarded to the COM object.
 * Because the class is also declared with IMdControlSupport, a cast to that interface is resolved
 * by QueryInterface on the COM object.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("330553E6-A5FD-11D5-A682-0008C711C8C1"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdDatasetCtrlClass : IMdDatasetCtrl, MdDatasetCtrl, IMdElementCtrl, IMdControlSupport
    {
        /// <summary>
        /// All three arguments are marshaled inward only: the editor as an interface pointer and
        /// both strings as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
