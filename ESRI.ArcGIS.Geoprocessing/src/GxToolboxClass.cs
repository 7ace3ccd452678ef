/*
 * Exposes a COM coclass to .NET as a class that can be created, with no managed code behind any
 * member: each extern method forwards to the COM object. Each method stands for a property
 * accessor (a get_/set_ pair) or a method of one of the interfaces listed on the class. A caller
 * can therefore hold one instance and use it through any of those interfaces. The managed class
 * keeps no state of its own, so any state lives in the COM object. On each call the runtime
 * marshals strings, interface pointers and variants across the boundary as the attributes direct.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using ESRI.ArcGIS.esriSystem;
  using ESRI.ArcGIS.Catalog;
  using ESRI.ArcGIS.Geodatabase;
  /// <summary>
  /// The GUID is the CLSID the runtime uses to create the COM object when this class is constructed
  /// with new. ComImport tells the runtime not to look for managed method bodies.
  /// ClassInterfaceType.None stops a class interface from being generated, so callers reach members
  /// only through the listed interfaces. FCanCreate marks the coclass as creatable.
  /// </summary>
  [GuidAttribute("6D540878-0233-47E4-A044-030A712B8CE7")]
  [ClassInterfaceAttribute(ClassInterfaceType.None)]
  [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  public class GxToolboxClass : GxToolbox, IGxObject, IGxObjectUI, IGxObjectContainer, IGxObjectProperties, IGxPasteTarget, IGxCachedObjects, IGxObjectEdit, IGxMetadataSupport, IGxDataset, IGxGPToolbox, IGxFile, IMetadata, IMetadataEdit, INativeTypeInfo, IGPToolboxEvents
  {
    /// <summary>
    /// InternalCall on a ComImport class routes the call to the matching interface slot of the COM
    /// object. The returned BSTR is copied into a managed string, and the native BSTR is then freed
    /// by the marshaler.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Name();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_FullName();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_BaseName();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Category();
    /// <summary>
    /// A returned interface pointer arrives as a runtime callable wrapper, and a null pointer comes
    /// back as null.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IGxObject get_Parent();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern UID get_ClassID();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IName get_InternalObjectName();
    /// <summary>
    /// Without MarshalAs, a bool in a COM interface method crosses as VARIANT_BOOL.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool get_IsValid();
    /// <summary>
    /// Both arguments are input-only interface pointers. The method returns nothing, so a failing
    /// HRESULT from the COM object can only show up as an exception, such as COMException, raised
    /// by the runtime.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IGxObject Parent, [In, MarshalAs(UnmanagedType.Interface)] IGxCatalog pCatalog);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Detach();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Refresh();
    /// <summary>
    /// OLE_HANDLE is carried as a 32-bit int. Managed code cannot interpret the value; it only has
    /// meaning to native APIs that accept that handle.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
    public virtual extern int get_SmallImage();
    [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern int get_SmallSelectedImage();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
    public virtual extern int get_LargeImage();
    [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern int get_LargeSelectedImage();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern UID get_ContextMenu();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern UID get_NewMenu();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool get_HasChildren();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IEnumGxObject get_Children();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool get_AreChildrenViewable();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IGxObject AddChild([In, MarshalAs(UnmanagedType.Interface)] IGxObject child);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void DeleteChild([In, MarshalAs(UnmanagedType.Interface)] IGxObject child);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern int get_PropertyCount();
    /// <summary>
    /// Both name and value are in/out: the caller's current values are marshaled in and then
    /// replaced by whatever the COM object writes back. The value crosses as a VARIANT
    /// (UnmanagedType.Struct), so it can hold any type that fits in a variant. The index is a plain
    /// input.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void GetPropByIndex([In] int index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pName, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object pValue);
    /// <summary>
    /// The property value comes back as a VARIANT and is converted to a matching managed type boxed
    /// as object.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void SetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object value);
    /// <summary>
    /// moveOperation is in/out: the COM object receives the caller's flag, and any change it makes
    /// is copied back. This is separate from the bool return value.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool CanPaste([In, MarshalAs(UnmanagedType.Interface)] IEnumName names, [In, Out] ref bool moveOperation);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool Paste([In, MarshalAs(UnmanagedType.Interface)] IEnumName names, [In, Out] ref bool moveOperation);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void LoadCachedObjects();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void ReleaseCachedObjects();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool CanRename();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Rename([In, MarshalAs(UnmanagedType.BStr)] string newShortName);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool CanDelete();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Delete();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void EditProperties([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool CanCopy();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern UID get_Editor();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_StylesheetPath();
    /// <summary>
    /// The set_ and get_ halves of one COM property appear as two separate methods, so assigning or
    /// reading DatasetName means calling them explicitly.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void set_DatasetName([In, MarshalAs(UnmanagedType.Interface)] IDatasetName DatasetName);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDatasetName get_DatasetName();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDataset get_Dataset();
    /// <summary>
    /// The enum crosses as its underlying integer, so the call can return a value the managed enum
    /// does not name.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern esriDatasetType get_Type();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void set_Path([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Path();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void New();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Open();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Close([In] bool saveChanges);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Edit();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Save();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IPropertySet get_Metadata();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void set_Metadata([In, MarshalAs(UnmanagedType.Interface)] IPropertySet ppPropertySet);
    /// <summary>
    /// action is marshaled as the enum's integer and interval as a 32-bit int. Neither value is
    /// written back to the caller.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void Synchronize([In] esriMetadataSyncAction action, [In] int interval);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool get_CanEditMetadata();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern INativeType get_NativeType();
    /// <summary>
    /// The IGPToolboxEvents members are ordinary public methods here, so managed code can call them
    /// directly. Each forwards to the COM object like the other members and returns nothing.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnToolboxDeleted();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnToolboxRenamed([In, MarshalAs(UnmanagedType.BStr)] string oldName, [In, MarshalAs(UnmanagedType.BStr)] string newName);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnToolAdded([In, MarshalAs(UnmanagedType.Interface)] IGPTool Tool);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnToolDeleted([In, MarshalAs(UnmanagedType.Interface)] IGPTool Tool);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnToolStored([In, MarshalAs(UnmanagedType.Interface)] IGPTool Tool);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void OnToolStateChanged([In, MarshalAs(UnmanagedType.Interface)] IGPTool Tool);
  }
}
