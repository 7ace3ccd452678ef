/*
 * Wraps a creatable COM dialog together with its event source. Showing, hiding and modal calls
 * forward to the COM object. ComSourceInterfaces lets handlers be attached as .NET events on
 * IMdElementDialogEvents_Event, which the runtime wires through this class's connection point
 * members.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using ESRI.ArcGIS.Geoprocessing;

    /// <summary>
    /// The source-interface list is separated by null characters and ends with a double null, the
    /// format ComSourceInterfaces expects.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("06E90260-39CE-482B-AF24-65C2E1B8EF62"), ComSourceInterfaces("ESRI.ArcGIS.GeoprocessingUI.IMdElementDialogEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdDefaultElementDialogClass : MdDefaultElementDialog, IMdElementDialog, IMdElementDialogEvents_Event, IConnectionPointContainer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetButtons([In] esriElementDialogButtonType buttons);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DoModal([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hWndParent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Show([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hWndParent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Hide();
        /// <summary>
        /// Element is marshaled as a bare IUnknown, so any COM object can be passed. The result is
        /// an IMdElementEditor, the interface the composite and spatial-reference controls
        /// implement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IMdElementEditor GetDefaultElementEditor([MarshalAs(UnmanagedType.IUnknown), In] object Element);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EnumConnectionPoints([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
        /// <summary>
        /// riid is passed by reference but marshaled inward only; ppCP is out, so the caller
        /// receives the connection point without supplying one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FindConnectionPoint([In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);
    }
}
