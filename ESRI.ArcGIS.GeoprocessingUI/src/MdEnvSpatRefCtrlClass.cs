/*
 * Wraps a COM class that acts as a control, via Initialize, and as an editor for other controls,
 * via RegisterControl and the property accessors. Every member is forwarded by the runtime to the
 * COM object with the GUID below. Editor queries take a property-name string; GetChoiceList
 * instead takes a data type and domain pair. The member set matches MdCompositeCtrlClass, so code
 * written against IMdElementEditor can use either. No state is kept on the managed side.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.Geoprocessing;

    [ComImport, Guid("C2F00CB7-B008-4D78-A56F-B636623F1B0B"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdEnvSpatRefCtrlClass : IMdEnvSpatRefCtrl, MdEnvSpatRefCtrl, IMdElementCtrl, IMdElementEditor
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        /// <summary>
        /// A registered control receives this object as its editor when it is initialized with the
        /// same interface type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterControl([MarshalAs(UnmanagedType.Interface), In] IMdElementCtrl ctrl, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        /// <summary>
        /// Takes no arguments, so the managed side cannot choose which registrations to drop; the
        /// COM object decides.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterControls();
        /// <summary>
        /// ApplyChanges and OnElementChanged take no arguments and return nothing. Their effect is
        /// visible only through later GetValue or GetMessage calls, or through an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyChanges();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnElementChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern esriMdDirection GetDirection([MarshalAs(UnmanagedType.BStr), In] string propname);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPDataType GetDataType([MarshalAs(UnmanagedType.BStr), In] string propname);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPDomain GetDomain([MarshalAs(UnmanagedType.BStr), In] string propname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPValue GetValue([MarshalAs(UnmanagedType.BStr), In] string propname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.Interface), In] IGPValue value);
        /// <summary>
        /// Returns a bool with no MarshalAs attribute, so the default interop conversion for bool
        /// applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetEnabled([MarshalAs(UnmanagedType.BStr), In] string propname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumGPValue GetChoiceList([MarshalAs(UnmanagedType.Interface), In] IGPDataType pDataType, [MarshalAs(UnmanagedType.Interface), In] IGPDomain pDomain);
        /// <summary>
        /// Returns an IGPMessage interface pointer, wrapped for managed use, for the named
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage GetMessage([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// The BStr return is converted to a managed string, and the runtime frees the native BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDisplayName([MarshalAs(UnmanagedType.BStr), In] string propname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelp([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);
        /// <summary>
        /// EditEnvironments, like ShowHelp, receives its parent window as an OLE_HANDLE carried in
        /// a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EditEnvironments([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumMDControls GetRegisteredControls();
    }
}
