namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IDataElementDomain Interface
    /// </summary>
    [Guid("5082C43E-0803-44AB-B978-68B79F6CE509")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataElementDomain {
        /// <summary>
        /// Types are given as strings, so AddType and DeleteType match on those names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddType([In(), MarshalAs(UnmanagedType.BStr)] string Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteType([In(), MarshalAs(UnmanagedType.BStr)] string Type);

        /// <summary>
        /// MakeList builds an array of values from pValue according to the types this domain holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.esriSystem.IArray MakeList([In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue pValue);
    }
}
