/*
 * Declares the standard OLE container interface, which lists its connection points or finds one by
 * the interface ID of the sink it calls.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IConnectionPointContainer Interface
    /// </summary>
    [Guid("B196B284-BAB4-101A-B69C-00AA00341D07")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IConnectionPointContainer {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumConnectionPoints([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
        /// <summary>
        /// riid is passed by ref because the native side expects a pointer to an IID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindConnectionPoint([In()] ref System.Guid riid, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);
    }
}
