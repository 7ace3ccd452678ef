/*
 * Gives managed code a creatable handle on the COM class registered under the GUID below. Its
 * Initialize, Uninitialize and Refresh calls are forwarded unchanged through COM interop.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("EE08B436-6DAB-4EF6-AF17-FD192693C7FE"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdEnvelopeCtrlClass : IMdEnvelopeCtrl, MdEnvelopeCtrl, IMdElementCtrl
    {
        /// <summary>
        /// The editor is passed as an interface pointer and both strings as BSTRs, all inward only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
