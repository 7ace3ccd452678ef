/*
 * Lets managed code create, by GUID, a COM object that implements IMdElementCtrl. Its three extern
 * methods are passed unchanged to that object, because their InternalCall bodies hold no managed
 * code.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("989ED709-5E54-47E8-B534-2DDEBE1CCCBF"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdAssignFieldAliasCtrlClass : IMdAssignFieldAliasCtrl, MdAssignFieldAliasCtrl, IMdElementCtrl
    {
        /// <summary>
        /// Any failing HRESULT from the COM object reaches the caller as a managed exception, since
        /// the declaration does not use PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
