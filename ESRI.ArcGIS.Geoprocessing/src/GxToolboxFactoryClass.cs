/*
 * Exposes a creatable COM coclass with a catalog setter, child queries that take a parent
 * directory string and an IFileNames list, and two string properties of file extensions. Every
 * member is extern and runs in the COM object.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using ESRI.ArcGIS.esriSystem;
  using ESRI.ArcGIS.Catalog;
  [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
  [ClassInterfaceAttribute(ClassInterfaceType.None)]
  [GuidAttribute("0308EB86-6E11-4AF8-B819-7B0A11B85E9A")]
  [ComImport()]
  public class GxToolboxFactoryClass : GxToolboxFactory, IGxObjectFactory, IGxObjectFactoryFileExtensions
  {
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern void set_Catalog([MarshalAs(UnmanagedType.Interface)] IGxCatalog value);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Name();
    /// <summary>
    /// parentDir is passed in as a BSTR and fileNames as an interface pointer; both are input-only.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    public virtual extern bool HasChildren([In, MarshalAs(UnmanagedType.BStr)] string parentDir, [In, MarshalAs(UnmanagedType.Interface)] IFileNames fileNames);
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IEnumGxObject GetChildren([In, MarshalAs(UnmanagedType.BStr)] string parentDir, [In, MarshalAs(UnmanagedType.Interface)] IFileNames fileNames);
    /// <summary>
    /// Each extension list comes back as a single BSTR copied into a managed string. This class
    /// does not parse or split it.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_RelevantExtensions();
    [MethodImplAttribute(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_ActivationExtensions();
  }
}
