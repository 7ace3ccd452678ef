/*
 * Imported IUnknown-based COM interface that steps through geodatabase field types with Next, with
 * Reset to start over.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumFieldType Interface
    /// </summary>
    [Guid("6BE153C4-4451-4180-80AB-8D79DB63AC04")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumFieldType {
        /// <summary>
        /// The result is an enum value, not an interface, so it can never be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        ESRI.ArcGIS.Geodatabase.esriFieldType Next();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
}
