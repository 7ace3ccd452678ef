/*
 * Declares three COM-creatable classes whose methods are all extern with no managed body. The
 * runtime creates the native object named by each class Guid and routes every call to it through
 * the COM interfaces the class lists. MdVariableClass combines cloning, dependency queries,
 * validation, value and data-type access, stream persistence and XML serialization on one object.
 * ToolboxWorkspaceFactoryClass opens, creates, copies and moves workspaces and reads connection
 * properties from files, while ToolboxWorkspaceExtensionClass reports names and takes Init and
 * Shutdown calls. No class declares fields, so any state lives in the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
#pragma warning disable 1591

    /// <summary>
    /// ComImport with ClassInterfaceType.None means no class interface is generated, so callers
    /// work through the listed interfaces. FCanCreate marks the class as creatable, so constructing
    /// it asks COM for the native object.
    /// </summary>
    [ComImport]
    [Guid("3A65F387-1E32-452E-9201-A3D104868D06")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MdVariableClass : MdVariable, ESRI.ArcGIS.esriSystem.IClone, IMdElement, IMdVariable, ESRI.ArcGIS.Geodatabase.IGPVariable, ESRI.ArcGIS.Geodatabase.IGPValue, ESRI.ArcGIS.esriSystem.IPersistStream, ESRI.ArcGIS.esriSystem.IXMLSerialize
    {
        /// <summary>
        /// Clone returns a new object as IClone, and Assign copies src into this one. IsEqual and
        /// IsIdentical are separate native checks, and nothing here links their results.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.esriSystem.IClone Clone();
        public extern virtual void Assign([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IClone src);
        public extern virtual bool IsEqual([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IClone other);
        public extern virtual bool IsIdentical([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IClone other);
        /// <summary>
        /// Both dependency members filter by an esriMdDirection and an esriMdConnectionType, and
        /// GetDependents hands back an enumerator interface for the caller to walk.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IEnumMdElement GetDependents([In] esriMdDirection Direction, [In] esriMdConnectionType connectionType);
        public extern virtual bool IsDependentOn([MarshalAs(UnmanagedType.Interface), In] IMdElement pMdElement, [In] esriMdDirection Direction, [In] esriMdConnectionType connectionType);
        /// <summary>
        /// Validate takes an environment manager and a flag saying whether values may be updated
        /// during validation, and reports its findings as an IGPMessages collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IGPMessages Validate([In] bool updateValues, [MarshalAs(UnmanagedType.Interface), In] IGPEnvironmentManager pEnvMgr);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IGPMessages GetMessages();
        /// <summary>
        /// Name is an explicit IGPVariable implementation, so it is reachable only through an
        /// IGPVariable reference; the string crosses as a BSTR in both directions.
        /// </summary>
        extern string ESRI.ArcGIS.Geodatabase.IGPVariable.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Value and DataType use get_ and set_ method pairs rather than properties, so code
        /// holding the class calls these methods directly. set_Value takes any IGPValue, passed as
        /// an interface pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IGPValue get_Value();
        public extern virtual void set_Value([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IGPValue Value);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IGPDataType get_DataType();
        public extern virtual void set_DataType([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IGPDataType DataType);
        public extern virtual bool get_Derived();
        public extern virtual void set_Derived([In] bool Derived);
        /// <summary>
        /// IGPValue declares its own read-only DataType, and this explicit implementation keeps it
        /// apart from get_DataType and set_DataType above. It is reached only through an IGPValue
        /// reference.
        /// </summary>
        extern ESRI.ArcGIS.Geodatabase.IGPDataType ESRI.ArcGIS.Geodatabase.IGPValue.DataType
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// IsEmpty, Empty, GetAsText and SetAsText are the IGPValue text round trip; SetAsText
        /// hands its outcome back as an IGPMessage.
        /// </summary>
        public extern virtual bool IsEmpty();
        public extern virtual void Empty();
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetAsText();
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IGPMessage SetAsText([In, MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// These are the IPersistStream members. GetClassID fills an out Guid, and Load and Save
        /// read and write through an IStream. Save's fClearDirty is a COM BOOL carried as an int,
        /// where a nonzero value asks for the dirty state to be cleared.
        /// </summary>
        public extern virtual void GetClassID(out System.Guid pClassID);
        public extern virtual void IsDirty();
        public extern virtual void Load([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IStream pstm);
        public extern virtual void Save([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IStream pstm, [In] int fClearDirty);
        public extern virtual void GetSizeMax(out ESRI.ArcGIS.esriSystem._ULARGE_INTEGER pcbSize);
        /// <summary>
        /// Serialize and Deserialize are the XML counterpart of Load and Save, each working through
        /// a single IXMLSerializeData object.
        /// </summary>
        public extern virtual void Serialize([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);
        public extern virtual void Deserialize([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);
    }

    /// <summary>
    /// This uses the same interop pattern as MdVariableClass, so the factory is reached through its
    /// public extern members or the listed interfaces.
    /// </summary>
    [ComImport]
    [Guid("E9231B31-2A34-4729-8DE2-12CF39674B1B")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ToolboxWorkspaceFactoryClass : ToolboxWorkspaceFactory, ESRI.ArcGIS.Geodatabase.IWorkspaceFactory, ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2, IToolboxWorkspaceFactory, ESRI.ArcGIS.esriSystem.ISupportErrorInfo
    {
        /// <summary>
        /// hWnd carries the OLE_HANDLE alias and is marshalled as a 32-bit int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IWorkspace Open([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IPropertySet ConnectionProperties, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IWorkspace OpenFromFile([MarshalAs(UnmanagedType.BStr), In] string fileName, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IWorkspaceName Create([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IPropertySet ConnectionProperties, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        /// <summary>
        /// ContainsWorkspace and GetWorkspaceName examine the same input, a parent directory plus
        /// an IFileNames list. GetWorkspaceName returns a name object, not an opened workspace.
        /// </summary>
        public extern virtual bool ContainsWorkspace([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IFileNames fileNames);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IWorkspaceName GetWorkspaceName([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IFileNames fileNames);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.esriSystem.UID GetClassID();
        public extern virtual bool IsWorkspace([MarshalAs(UnmanagedType.BStr), In] string fileName);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.esriSystem.IPropertySet ReadConnectionPropertiesFromFile([MarshalAs(UnmanagedType.BStr), In] string fileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_WorkspaceDescription([In] bool plural);
        public extern virtual ESRI.ArcGIS.Geodatabase.esriWorkspaceType get_WorkspaceType();
        /// <summary>
        /// Copy reports success as a bool and returns the name of the new copy through its out
        /// parameter.
        /// </summary>
        public extern virtual bool Copy([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IWorkspaceName WorkspaceName, [MarshalAs(UnmanagedType.BStr), In] string destinationFolder, [MarshalAs(UnmanagedType.Interface)] out ESRI.ArcGIS.Geodatabase.IWorkspaceName workspaceNameCopy);
        public extern virtual bool Move([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IWorkspaceName WorkspaceName, [MarshalAs(UnmanagedType.BStr), In] string destinationFolder);
        /// <summary>
        /// IWorkspaceFactory2 redeclares the IWorkspaceFactory members, so each one needs its own
        /// explicit implementation here. Calls made through an IWorkspaceFactory2 reference land on
        /// these members, which use the same marshalling as the public ones above.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ESRI.ArcGIS.Geodatabase.IWorkspace ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.Open([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IPropertySet ConnectionProperties, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ESRI.ArcGIS.Geodatabase.IWorkspace ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.OpenFromFile([MarshalAs(UnmanagedType.BStr), In] string fileName, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ESRI.ArcGIS.Geodatabase.IWorkspaceName ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.Create([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.BStr), In] string Name, [MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IPropertySet ConnectionProperties, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        extern bool ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.ContainsWorkspace([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IFileNames fileNames);
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ESRI.ArcGIS.Geodatabase.IWorkspaceName ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.GetWorkspaceName([MarshalAs(UnmanagedType.BStr), In] string parentDirectory, [MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.esriSystem.IFileNames fileNames);
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ESRI.ArcGIS.esriSystem.UID ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.GetClassID();
        extern bool ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.IsWorkspace([MarshalAs(UnmanagedType.BStr), In] string fileName);
        [return: MarshalAs(UnmanagedType.Interface)]
        extern ESRI.ArcGIS.esriSystem.IPropertySet ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.ReadConnectionPropertiesFromFile([MarshalAs(UnmanagedType.BStr), In] string fileName);
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.get_WorkspaceDescription([In] bool plural);
        /// <summary>
        /// IWorkspaceFactory2 exposes WorkspaceType as a read-only property, while the class's
        /// public surface offers get_WorkspaceType as a method.
        /// </summary>
        extern ESRI.ArcGIS.Geodatabase.esriWorkspaceType ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.WorkspaceType
        {
            get;
        }

        extern bool ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.Copy([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IWorkspaceName WorkspaceName, [MarshalAs(UnmanagedType.BStr), In] string destinationFolder, [MarshalAs(UnmanagedType.Interface)] out ESRI.ArcGIS.Geodatabase.IWorkspaceName workspaceNameCopy);
        extern bool ESRI.ArcGIS.Geodatabase.IWorkspaceFactory2.Move([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IWorkspaceName WorkspaceName, [MarshalAs(UnmanagedType.BStr), In] string destinationFolder);

        /// <summary>
        /// OpenFromString takes a single connection string instead of a property set or a file
        /// name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Geodatabase.IWorkspace OpenFromString([MarshalAs(UnmanagedType.BStr), In] string connectStr, [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hWnd);
        /// <summary>
        /// This returns void, so a failing HRESULT surfaces as an exception, and a success code
        /// such as S_FALSE does not reach the caller. riid is passed by reference, as COM expects
        /// for a GUID.
        /// </summary>
        public extern virtual void InterfaceSupportsErrorInfo([In] ref System.Guid riid);
    }

    /// <summary>
    /// The extension uses the same interop attributes as the other classes and likewise declares no
    /// fields.
    /// </summary>
    [ComImport]
    [Guid("4F3ACFF5-E59F-404E-99DB-5DB5D24115F4")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ToolboxWorkspaceExtensionClass : ToolboxWorkspaceExtension, ESRI.ArcGIS.Geodatabase.IWorkspaceExtension, ESRI.ArcGIS.Geodatabase.IWorkspaceExtensionControl, IToolboxWorkspaceExtension
    {
        /// <summary>
        /// get_Name and get_GUID identify the extension. get_PrivateDatasetNames takes a dataset
        /// type and, like get_DataDictionaryTableNames, returns names as an IEnumBSTR enumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_Name();
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.esriSystem.UID get_GUID();
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.esriSystem.IEnumBSTR get_PrivateDatasetNames([In] ESRI.ArcGIS.Geodatabase.esriDatasetType dtype);
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.esriSystem.IEnumBSTR get_DataDictionaryTableNames();
        /// <summary>
        /// Init receives an IWorkspaceHelper interface pointer. Shutdown takes no arguments and
        /// returns nothing, so a failure shows up only as an exception.
        /// </summary>
        public extern virtual void Init([MarshalAs(UnmanagedType.Interface), In] ESRI.ArcGIS.Geodatabase.IWorkspaceHelper pWorkspaceHelper);
        public extern virtual void Shutdown();
    }

#pragma warning restore 1591
}
