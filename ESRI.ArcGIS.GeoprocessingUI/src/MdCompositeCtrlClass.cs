/*
 * Wraps a COM class that is both an element control and an element editor. An outer editor can
 * initialize it like any control, while controls registered with it see it as their editor. Every
 * member is an InternalCall extern forwarded to the COM object named by the GUID below. Most
 * editor members take a property-name string of the same kind passed to RegisterControl. Nothing
 * on the managed side records registrations or enforces a call order.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.Geoprocessing;

    [ComImport, Guid("BEDF969C-20D2-4C41-96DA-32408CA72BF6"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdCompositeCtrlClass : IMdCompositeCtrl, MdCompositeCtrl, IMdElementCtrl, IMdElementEditor
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        /// <summary>
        /// Accepts any IMdElementCtrl, including another MdCompositeCtrlClass, because this class
        /// implements that interface too. Its propname and dependencies strings take the same form
        /// as those of Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterControl([MarshalAs(UnmanagedType.Interface), In] IMdElementCtrl ctrl, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterControls();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyChanges();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnElementChanged();
        /// <summary>
        /// esriMdDirection is an enum, so it crosses the COM boundary as its underlying integer
        /// without needing a MarshalAs attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern esriMdDirection GetDirection([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Interface results come back as COM pointers, which the runtime wraps in runtime callable
        /// wrappers before handing them to managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPDataType GetDataType([MarshalAs(UnmanagedType.BStr), In] string propname);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPDomain GetDomain([MarshalAs(UnmanagedType.BStr), In] string propname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPValue GetValue([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// SetValue returns nothing, so a failure reaches the caller only as an exception raised
        /// from the failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.Interface), In] IGPValue value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetEnabled([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Unlike its neighbours, GetChoiceList takes a data type and a domain rather than a
        /// property name. A caller can therefore feed it the results of GetDataType and GetDomain
        /// for one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumGPValue GetChoiceList([MarshalAs(UnmanagedType.Interface), In] IGPDataType pDataType, [MarshalAs(UnmanagedType.Interface), In] IGPDomain pDomain);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage GetMessage([MarshalAs(UnmanagedType.BStr), In] string propname);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDisplayName([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Per the OLE_HANDLE alias, the parent window handle travels as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelp([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EditEnvironments([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);
        /// <summary>
        /// Returns the registered controls as an IEnumMDControls enumerator rather than as a
        /// managed collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumMDControls GetRegisteredControls();
    }
}
