/*
 * Binds to the COM class registered under the GUID below. Creating it with `new` and calling its
 * IMdElementCtrl methods runs entirely in that COM object.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("330553E0-A5FD-11D5-A682-0008C711C8C1"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdDoubleCtrlClass : IMdDoubleCtrl, MdDoubleCtrl, IMdElementCtrl
    {
        /// <summary>
        /// With [In] on every parameter, changes the COM side makes to the strings or the editor
        /// reference are never copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
