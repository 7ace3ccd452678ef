/*
 * Wraps a creatable COM class that acts as both an element editor and an element control. It can
 * be passed as the editor argument to another control's Initialize, and it can itself be
 * initialized by an outer editor. Every method is an extern stub whose body the runtime supplies.
 * A call is forwarded through the matching COM interface, and a failed result is raised as a
 * COMException. The editor side answers queries for one property, named by propname. The control
 * side gets its editor, its property name and its dependencies in Initialize.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    using System.Runtime.InteropServices;
    using System;
    using System.Runtime.CompilerServices;
    using ESRI.ArcGIS.Geodatabase;
    using ESRI.ArcGIS.Geoprocessing;

    /// <summary>
    /// The Guid is the class identifier the runtime asks COM for when new creates this object.
    /// ClassInterfaceType.None means callers reach the members only through the listed interfaces,
    /// so each signature must stay identical to its interface member.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("1BD455F0-CB33-11D5-A698-0008C711C8C1"), ClassInterface(ClassInterfaceType.None)]
    public class MdMultiCtrlClass : IMdElementEditor, MdMultiCtrl, IMdElementCtrl, IMdMultiCtrl
    {
        /// <summary>
        /// Its parameters mirror those of Initialize below, with the control in place of the
        /// editor. Both strings cross as BSTRs and the control as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterControl([In, MarshalAs(UnmanagedType.Interface)] IMdElementCtrl ctrl, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnregisterControls();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplyChanges();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void OnElementChanged();

        /// <summary>
        /// The enum result comes back from the COM call as an integer value of esriMdDirection.
        /// </summary>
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.Interface)] IGPValue value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetEnabled([In, MarshalAs(UnmanagedType.BStr)] string propname);

        /// <summary>
        /// Takes a data type and a domain instead of a property name. A caller can therefore pass
        /// in what GetDataType and GetDomain returned for the same property.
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
        /// parent is a window handle carried as an int, as its OLE_HANDLE alias shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowHelp([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EditEnvironments([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumMDControls GetRegisteredControls();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.Interface)] IMdElementEditor editor, [In, MarshalAs(UnmanagedType.BStr)] string propname, [In, MarshalAs(UnmanagedType.BStr)] string dependencies);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
    }
}
