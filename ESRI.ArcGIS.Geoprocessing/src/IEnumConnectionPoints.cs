/*
 * Declares the standard OLE enumerator over connection points, with Next exposed under its
 * remote-call form; Skip, Reset and Clone move, restart or copy the enumeration position.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumConnectionPoints Interface
    /// </summary>
    [Guid("B196B285-BAB4-101A-B69C-00AA00341D07")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumConnectionPoints {
        /// <summary>
        /// pcFetched reports how many connection points were actually returned, and the caller
        /// should check it before using ppCP.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteNext([In()] uint cConnections, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP, out uint pcFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In()] uint cConnections);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
    }
}
