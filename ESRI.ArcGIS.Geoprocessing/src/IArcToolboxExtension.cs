/*
 * Imported IUnknown-based COM interface with one read-only member that hands back an IArcToolbox
 * interface from the native object.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IArcToolboxExtension Interface
    /// </summary>
    [Guid("D9B61818-0999-4B8C-A4F3-0415CC66D004")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IArcToolboxExtension {
        /// <summary>
        /// Each property read calls the native getter again.
        /// </summary>
        [DispId(1610678272)]
        IArcToolbox ArcToolbox {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
