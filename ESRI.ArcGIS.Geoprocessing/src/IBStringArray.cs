/*
 * Declares an IUnknown-based COM interface whose members pass strings and int positions to a
 * native object. Each string is copied into a BSTR on the way in, and a managed null goes over as
 * a null BSTR.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IBStringArray Interface
    /// </summary>
    [Guid("0C39CB39-FD27-49DA-89D2-FC3F017064F9")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBStringArray {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddString([In(), MarshalAs(UnmanagedType.BStr)] string str);

        /// <summary>
        /// Index is a plain 32-bit int passed unchanged, and the range it accepts is set by the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InsertString([In()] int Index, [In(), MarshalAs(UnmanagedType.BStr)] string str);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveString([In()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ReplaceString([In()] int Index, [In(), MarshalAs(UnmanagedType.BStr)] string str);
    }
}
