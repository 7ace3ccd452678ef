/*
 * Wraps a creatable COM element control. Initialize, Uninitialize and Refresh are runtime-supplied
 * stubs that call the COM object and turn a failed result into a COMException.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creating it with new asks COM for the class named by this Guid.
    /// </summary>
    [ComImport, Guid("99BA8ECB-46EF-414D-9D4F-2C596F0E7EF2"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdRasterGDBEnvCompressionCtrlClass : IMdRasterGDBEnvCompressionCtrl, MdRasterGDBEnvCompressionCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
