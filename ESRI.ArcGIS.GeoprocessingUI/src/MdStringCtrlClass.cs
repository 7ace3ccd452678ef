/*
 * Wraps a creatable COM element control. Its extern members are dispatched through the element
 * control interface, so each signature must stay identical to that interface's member.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// new activates the COM class named by this Guid.
    /// </summary>
    [ComImport, Guid("DA8EA072-AD53-11D5-A685-0008C711C8C1"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdStringCtrlClass : IMdStringCtrl, MdStringCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
