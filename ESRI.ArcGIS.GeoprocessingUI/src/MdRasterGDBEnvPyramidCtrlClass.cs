/*
 * Wraps a creatable COM element control. Each of its three extern members is forwarded through the
 * element control interface, so their signatures must match that interface exactly.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The type is exposed without a class interface, so callers use only the listed interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("3DBB19A8-237F-49C8-81A4-EA977E783891")]
    public class MdRasterGDBEnvPyramidCtrlClass : IMdRasterGDBEnvPyramidCtrl, MdRasterGDBEnvPyramidCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
