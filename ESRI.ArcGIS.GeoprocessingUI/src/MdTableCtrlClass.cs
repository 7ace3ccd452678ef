/*
 * Wraps a creatable COM class that is an element control and also an element editor. It can be
 * initialized by an outer editor, and it can be passed as the editor argument to other controls'
 * Initialize. Every member is a runtime-supplied extern stub that forwards through the matching
 * COM interface and raises a failed result as a COMException. The editor queries from GetDirection
 * to GetDisplayName each take a property name as a BSTR. They return a COM interface, an enum, a
 * bool or a string.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using ESRI.ArcGIS;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.Geoprocessing;

    /// <summary>
    /// The Guid is the class identifier used when new creates the object. No class interface is
    /// generated, so the members are reachable only through the listed interfaces.
    /// </summary>
    [ComImport, Guid("ECC50417-8F28-4829-89E2-E7026BEBFBB7"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdTableCtrlClass : IMdTableCtrl, MdTableCtrl, IMdElementCtrl, IMdElementEditor
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();

        /// <summary>
        /// Takes a control, a property name and a dependencies string, the same triple Initialize
        /// takes with an editor in the control's place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterControl([In, MarshalAs(UnmanagedType.Interface)] IMdElementCtrl ctrl, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterControls();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyChanges();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnElementChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern esriMdDirection GetDirection([In, MarshalAs(UnmanagedType.BStr)] string propname);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPDataType GetDataType([In, MarshalAs(UnmanagedType.BStr)] string propname);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPDomain GetDomain([In, MarshalAs(UnmanagedType.BStr)] string propname);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPValue GetValue([In, MarshalAs(UnmanagedType.BStr)] string propname);

        /// <summary>
        /// value crosses as a COM interface pointer, so the COM object receives a reference to the
        /// caller's IGPValue rather than a managed copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.Interface)] IGPValue value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetEnabled([In, MarshalAs(UnmanagedType.BStr)] string propname);

        /// <summary>
        /// Unlike the other queries it takes no property name. A caller can feed it the results of
        /// GetDataType and GetDomain for one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumGPValue GetChoiceList([In, MarshalAs(UnmanagedType.Interface)] IGPDataType pDataType, [In, MarshalAs(UnmanagedType.Interface)] IGPDomain pDomain);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage GetMessage([In, MarshalAs(UnmanagedType.BStr)] string propname);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDisplayName([In, MarshalAs(UnmanagedType.BStr)] string propname);

        /// <summary>
        /// parent is a window handle passed as an int, per its OLE_HANDLE alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelp([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EditEnvironments([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumMDControls GetRegisteredControls();
    }
}
