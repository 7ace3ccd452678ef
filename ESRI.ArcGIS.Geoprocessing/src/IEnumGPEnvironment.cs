/*
 * Imported COM interface over GP environments, read one per Next call through its IUnknown-based
 * vtable, with Reset to go back.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumGPEnvironment Interface
    /// </summary>
    [Guid("11AB998A-B838-434A-AE5F-BB865236C76D")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGPEnvironment {
        /// <summary>
        /// Each non-null pointer comes back wrapped as an IGPEnvironment, and a null pointer stays
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGPEnvironment Next();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
}
