/*
 * Imported IUnknown-based COM interface that yields IGPTool interfaces from Next, with Reset
 * declared after it so it occupies the following vtable slot.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IEnumGPTool Interface
    /// </summary>
    [Guid("A1E6E476-4820-4D92-8DEA-7AF3EAD9A559")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumGPTool {
        /// <summary>
        /// The tool is marshaled as an interface pointer, so a null from native code arrives as
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGPTool Next();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
    }
}
