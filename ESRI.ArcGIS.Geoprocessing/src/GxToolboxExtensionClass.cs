/*
 * Exposes another creatable COM coclass whose extern members all run in the COM object. It
 * provides a catalog setter, child queries that take an IWorkspace, a comparison of two IGxObject
 * values, and paste checks and actions on one IName and a target.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using ESRI.ArcGIS.esriSystem;
  using ESRI.ArcGIS.Catalog;
  using ESRI.ArcGIS.Geodatabase;
  /// <summary>
  /// As with the other coclasses, ClassInterfaceType.None leaves the listed interfaces as the only
  /// way to reach these members.
  /// </summary>
  [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
  [ComImport()]
  [ClassInterfaceAttribute(ClassInterfaceType.None)]
  [GuidAttribute("F13B82DC-C395-43E3-8AC0-E13F3FA22F53")]
  public class GxToolboxExtensionClass : GxToolboxExtension, IGxDatabaseExtension, IGxPasteTargetHelper
  {
    /// <summary>
    /// Only a setter is declared for Catalog here, with no get_ counterpart.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void set_Catalog([MarshalAs(UnmanagedType.Interface)] IGxCatalog value);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Name();

    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool HasChildren([In, MarshalAs(UnmanagedType.Interface)] IWorkspace Workspace);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IEnumGxObject GetChildren([In, MarshalAs(UnmanagedType.Interface)] IWorkspace Workspace);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern int Compare([In, MarshalAs(UnmanagedType.Interface)] IGxObject gxObject1, [In, MarshalAs(UnmanagedType.Interface)] IGxObject gxObject2, [In] bool ascending);
    /// <summary>
    /// Unlike Paste below, moveOperation is out here, so the caller's value is never sent in. The
    /// COM object supplies the value, and the runtime copies it back to the caller.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool CanPaste([In, MarshalAs(UnmanagedType.Interface)] IName /*ESRI.ArcGIS.esriSystem.IName*/ Name, [In, MarshalAs(UnmanagedType.Interface)] IGxObject Target, out bool moveOperation);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool Paste([In, MarshalAs(UnmanagedType.Interface)] IName /*ESRI.ArcGIS.esriSystem.IName*/ Name, [In, MarshalAs(UnmanagedType.Interface)] IGxObject Target, [In, Out] ref bool moveOperation);
  }
}
