/*
 * Managed declaration of the standard OLE connection-point interface. A sink is registered with
 * Advise, which returns a cookie, and that cookie is later passed to Unadvise to end the same
 * connection.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IConnectionPoint Interface
    /// </summary>
    [Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IConnectionPoint {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionInterface(out System.Guid pIID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionPointContainer([MarshalAs(UnmanagedType.Interface)] out IConnectionPointContainer ppCPC);
        /// <summary>
        /// pUnkSink crosses as IUnknown, so the sink must be COM-visible; the uint cookie is the
        /// only handle Unadvise takes, so it must be kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Advise([In(), MarshalAs(UnmanagedType.IUnknown)] object pUnkSink, out uint pdwCookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Unadvise([In()] uint dwCookie);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EnumConnections([MarshalAs(UnmanagedType.Interface)] out IEnumConnections ppEnum);
    }
}
