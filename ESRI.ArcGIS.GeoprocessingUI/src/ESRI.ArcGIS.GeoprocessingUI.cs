/*
 * Declares COM interop classes that let managed code create and drive a set of native
 * geoprocessing dialog controls. Each class is marked ComImport with a CLSID, so constructing one
 * activates the native object. Every method is an extern stub whose call the runtime forwards to
 * that object, passing strings as BSTRs and objects as interface pointers. All thirteen classes
 * share the Initialize, Uninitialize and Refresh trio, which takes an IMdElementEditor, a property
 * name and a dependencies string. MdLineSimplifyCtrlClass also implements IMdElementEditor, so one
 * instance can be the editor handed to the others' Initialize, and its RegisterControl takes the
 * same control, property name and dependencies triple.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;

namespace ESRI.ArcGIS.GeoprocessingUI
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
    /// through IMdExtentCtrl or IMdElementCtrl. FCanCreate together with the Guid lets `new`
    /// activate the COM class that the Guid identifies.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AD1931E6-1861-43F6-BA1E-49F7A168AA02")]
    public class MdExtentCtrlClass : IMdExtentCtrl, MdExtentCtrl, IMdElementCtrl
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means there is no managed body; the runtime
        /// dispatches the call to the COM object. The In attributes marshal every argument one way
        /// only, so the native side cannot hand back a replaced editor or string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        /// <summary>
        /// Takes no arguments, and the wrapper holds no fields, so whatever Initialize set up lives
        /// entirely in the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        /// <summary>
        /// Like Uninitialize, this works only on state held by the native object and returns
        /// nothing to check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Same wrapper shape as MdExtentCtrlClass; only the CLSID and the specific IMdFeatureClassCtrl
    /// interface differ.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("330553DA-A5FD-11D5-A682-0008C711C8C1")]
    public class MdFeatureClassCtrlClass : IMdFeatureClassCtrl, MdFeatureClassCtrl, IMdElementCtrl
    {
        /// <summary>
        /// The editor parameter is typed IMdElementEditor, so an MdLineSimplifyCtrlClass instance
        /// is one value the compiler accepts here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// A ComImport class with a CLSID for the IMdFieldCtrl control; its shared members dispatch
    /// through IMdElementCtrl.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("DA8EA070-AD53-11D5-A685-0008C711C8C1")]
    public class MdFieldCtrlClass : IMdFieldCtrl, MdFieldCtrl, IMdElementCtrl
    {
        /// <summary>
        /// propname and dependencies are converted to BSTRs on the way in, so a null string reaches
        /// the native side as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Wraps the IMdFieldListCtrl control with the same three IMdElementCtrl members and no managed
    /// state.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C15EC6FA-35EF-4204-90FB-01E7B4DD6862")]
    public class MdFieldListCtrlClass : IMdFieldListCtrl, MdFieldListCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Wraps the IMdFieldMapCtrl control; construction goes through the Guid below, not through any
    /// managed constructor logic.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C7E0586B-A181-4084-9ACF-E524D75E5E63")]
    public class MdFieldMapCtrlClass : IMdFieldMapCtrl, MdFieldMapCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Also lists IMdControlSupport but declares no extra members for it, so any members of that
    /// interface are reached by casting an instance to IMdControlSupport, which queries the COM
    /// object.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F618CB52-29AE-49C8-BF32-9845F642276B")]
    public class MdFileCtrlClass : IMdFileCtrl, MdFileCtrl, IMdElementCtrl, IMdControlSupport
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Wraps the IMdInfoQueryCtrl control with the shared Initialize, Uninitialize and Refresh
    /// stubs.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C99DBEED-9502-4020-8AB7-58C37EF539E1")]
    public class MdInfoQueryCtrlClass : IMdInfoQueryCtrl, MdInfoQueryCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Implements both IMdElementCtrl and IMdElementEditor, so an instance can be initialized as a
    /// control and can also serve as the editor other controls receive.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("FBA8F061-971B-42DF-A918-AB8087C21013")]
    public class MdLineSimplifyCtrlClass : IMdLineSimplifyCtrl, MdLineSimplifyCtrl, IMdElementCtrl, IMdElementEditor
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        /// <summary>
        /// Takes the same control, property name and dependencies triple that
        /// IMdElementCtrl.Initialize receives, which pairs a control with the property it binds to
        /// from the editor's side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RegisterControl([MarshalAs(UnmanagedType.Interface), In] IMdElementCtrl ctrl, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        /// <summary>
        /// Unlike RegisterControl it takes no argument to pick out a single control.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnregisterControls();
        /// <summary>
        /// Takes and returns nothing; any failure surfaces only as a COM error that the runtime
        /// turns into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ApplyChanges();
        /// <summary>
        /// Has no parameters, so it carries no property name to say which element changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void OnElementChanged();
        /// <summary>
        /// The enum is returned by value, so no MarshalAs is needed, unlike the interface returns
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern esriMdDirection GetDirection([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// The returned interface is wrapped in a runtime-callable wrapper; GetChoiceList accepts
        /// this same type as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPDataType GetDataType([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Returns the domain for one property; together with GetDataType it supplies the pair that
        /// GetChoiceList takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPDomain GetDomain([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Reads the value keyed by the same propname string that SetValue writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPValue GetValue([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Both arguments are In only, so the native side cannot replace the caller's IGPValue
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetValue([MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.Interface), In] IGPValue value);
        /// <summary>
        /// Lets the editor report per property whether its control should accept input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GetEnabled([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// Takes a data type and a domain rather than a property name, so a caller can pass the
        /// results of GetDataType and GetDomain for one property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumGPValue GetChoiceList([MarshalAs(UnmanagedType.Interface), In] IGPDataType pDataType, [MarshalAs(UnmanagedType.Interface), In] IGPDomain pDomain);
        /// <summary>
        /// Returns the message tied to one property name as an interface wrapped by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage GetMessage([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// The result comes back as a BSTR and is converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDisplayName([MarshalAs(UnmanagedType.BStr), In] string propname);
        /// <summary>
        /// The parent is passed as a 32-bit integer that the ComAliasName attribute maps to the
        /// OLE_HANDLE type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowHelp([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);
        /// <summary>
        /// Takes the same OLE_HANDLE-typed parent as ShowHelp.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EditEnvironments([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parent);
        /// <summary>
        /// Counterpart to RegisterControl, returned as an IEnumMDControls interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IEnumMDControls GetRegisteredControls();
    }

    /// <summary>
    /// Wraps the IMdLinearUnitCtrl control; as with the other classes, `new` activates the CLSID
    /// below.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0625243D-AA23-4CD5-97ED-C1D6C2C18008")]
    public class MdLinearUnitCtrlClass : IMdLinearUnitCtrl, MdLinearUnitCtrl, IMdElementCtrl
    {
        /// <summary>
        /// Same marshaling as the other Initialize stubs: one interface pointer and two BSTRs, all
        /// passed in only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Wraps the IMdListCtrl control and carries no managed fields between calls.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("38C34610-C7F7-11D5-A693-0008C711C8C1")]
    public class MdListCtrlClass : IMdListCtrl, MdListCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Wraps the IMdLocatorStyleCtrl control through the shared IMdElementCtrl members.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AC40E9BB-399B-4BAA-B364-81C77681ABED")]
    public class MdLocatorStyleCtrlClass : IMdLocatorStyleCtrl, MdLocatorStyleCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// Wraps the IMdLongCtrl control; calls made through either implemented interface reach the
    /// same COM object.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("330553E2-A5FD-11D5-A682-0008C711C8C1")]
    public class MdLongCtrlClass : IMdLongCtrl, MdLongCtrl, IMdElementCtrl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// The last wrapper, for IMdMDomainCtrl, is built the same way as the others.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("A340595F-C4C7-4E88-ACF0-076091691A9F")]
    public class MdMDomainCtrlClass : IMdMDomainCtrl, MdMDomainCtrl, IMdElementCtrl
    {
        /// <summary>
        /// As in every class here, the editor passed to Initialize can be an
        /// MdLineSimplifyCtrlClass instance, since that class implements IMdElementEditor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize([MarshalAs(UnmanagedType.Interface), In] IMdElementEditor editor, [MarshalAs(UnmanagedType.BStr), In] string propname, [MarshalAs(UnmanagedType.BStr), In] string dependencies);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Uninitialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
    }
}
