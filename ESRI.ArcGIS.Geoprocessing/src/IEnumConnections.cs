/*
 * Declares the standard OLE enumerator over a connection point's current connections, each
 * reported as a tagCONNECTDATA record.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumConnections Interface
    /// </summary>
    [Guid("B196B287-BAB4-101A-B69C-00AA00341D07")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumConnections {
        /// <summary>
        /// Each record pairs a connected sink with the cookie Advise returned for it, and pcFetched
        /// tells how many records were filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteNext([In()] uint cConnections, out tagCONNECTDATA rgcd, out uint pcFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In()] uint cConnections);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnections ppEnum);
    }
}
