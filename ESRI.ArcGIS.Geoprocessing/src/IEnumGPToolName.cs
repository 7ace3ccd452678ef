/*
 * Imported IUnknown-based COM interface that hands out IGPToolName interfaces from Next, with
 * Reset to restart.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumGPToolName Interface
    /// </summary>
    [Guid("25F73C0A-10CD-4EBF-A922-07215E81C864")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGPToolName {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGPToolName Next();
        /// <summary>
        /// Reset follows Next in the vtable, so the two declarations must keep this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
}
