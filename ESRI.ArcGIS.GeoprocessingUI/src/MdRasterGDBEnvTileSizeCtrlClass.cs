/*
 * Wraps a creatable COM element control. Its three extern methods have no managed body, and the
 * runtime routes each call to the matching member on the COM object.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ClassInterfaceType.None leaves the listed interfaces as the only way to reach these members.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("B3720114-008A-4D20-8565-D05730812A56"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdRasterGDBEnvTileSizeCtrlClass : IMdRasterGDBEnvTileSizeCtrl, MdRasterGDBEnvTileSizeCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
