/*
 * Binds this class to the COM class registered under the GUID below, so `new` creates that object
 * and managed code can call it through IMdElementCtrl. Each method is an InternalCall extern whose
 * call the runtime forwards to the COM object.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("FB9679EE-25CE-4C88-A260-237CC40C8043"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdArcInfoItemListCtrlClass : IMdArcInfoItemListCtrl, MdArcInfoItemListCtrl, IMdElementCtrl
    {
        /// <summary>
        /// Both strings are converted to BSTRs and the editor is passed as a COM interface pointer.
        /// Being [In], nothing is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
