/*
 * Maps a creatable COM class onto a managed type. `new` instantiates the class registered under
 * the GUID, and Initialize, Uninitialize and Refresh pass straight through to it.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("330553DC-A5FD-11D5-A682-0008C711C8C1"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdBooleanCtrlClass : IMdBooleanCtrl, MdBooleanCtrl, IMdElementCtrl
    {
        /// <summary>
        /// Callers pass ordinary .NET strings; the interop layer converts them to BSTRs for the
        /// duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
