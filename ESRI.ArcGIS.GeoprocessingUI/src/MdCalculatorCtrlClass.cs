/*
 * A managed proxy for a creatable COM class. Creating it with `new` instantiates the class
 * registered under its GUID, and the three IMdElementCtrl calls reach that object through COM
 * interop.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ComImport, Guid("CD56692A-4968-45D0-9D88-45E4946AB3DD"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdCalculatorCtrlClass : IMdCalculatorCtrl, MdCalculatorCtrl, IMdElementCtrl
    {
        /// <summary>
        /// The editor parameter is typed as IMdElementEditor, which MdCompositeCtrlClass and
        /// MdEnvSpatRefCtrlClass both implement, so either can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
