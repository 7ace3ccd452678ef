/*
 * Imported IUnknown-based COM interface whose Next returns one IGPDataType interface per call and
 * whose Reset restarts the sequence.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumGPDataType Interface
    /// </summary>
    [Guid("026A8DF6-199C-41FB-A286-A67230D8371C")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGPDataType {
        /// <summary>
        /// A null native pointer is returned as null rather than as a wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.Geodatabase.IGPDataType Next();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
}
