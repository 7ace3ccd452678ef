// Stand-in for ArcObjects' ESRI.ArcGIS.Geodatabase library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geodatabase
{
    public interface IDEGeoDataset { }
    public interface IDETable { }
    public interface IDEWorkspace { }
    public interface IDataElement { }
    public interface IEnumGPName { }
    public interface IEnumGPValue { }
    public interface IFeatureProgress { }
    public interface IGPDataType { }
    public interface IGPDescribe { }
    public interface IGPDomain { }
    public interface IGPMessage { }
    public interface IGPMessages { }
    public interface IGPName { }
    public interface IGPValue
    {
        IGPDataType DataType { get;
        }
    }
    public interface IGPVariable
    {
        string Name { get;
        set;
        }
    }
    public interface IMetadata { }
    public interface IMetadataEdit { }
    public interface INativeType { }
    public interface INativeTypeInfo { }
    public interface IRasterDef { }
    public interface IRasterStorageDef { }
    public interface ISQLPrivilege { }
    public interface IVersion { }
    public interface IWorkspaceExtension { }
    public interface IWorkspaceExtensionControl { }
    public interface IWorkspaceFactory2
    {
        IWorkspace Open(ESRI.ArcGIS.esriSystem.IPropertySet connectionProperties, int hWnd);
        IWorkspace OpenFromFile(string fileName, int hWnd);
        IWorkspaceName Create(string parentDirectory, string Name, ESRI.ArcGIS.esriSystem.IPropertySet connectionProperties, int hWnd);
        bool ContainsWorkspace(string parentDirectory, ESRI.ArcGIS.esriSystem.IFileNames fileNames);
        IWorkspaceName GetWorkspaceName(string parentDirectory, ESRI.ArcGIS.esriSystem.IFileNames fileNames);
        ESRI.ArcGIS.esriSystem.UID GetClassID();
        bool IsWorkspace(string fileName);
        ESRI.ArcGIS.esriSystem.IPropertySet ReadConnectionPropertiesFromFile(string fileName);
        string get_WorkspaceDescription(bool plural);
        esriWorkspaceType WorkspaceType { get;
        }
        bool Copy(IWorkspaceName workspaceName, string destinationFolder, out IWorkspaceName workspaceNameCopy);
        bool Move(IWorkspaceName workspaceName, string destinationFolder);
    }
    public interface IWorkspaceHelper { }
    public enum esriMetadataSyncAction { }
    /// <summary>
    /// Empty here, so WorkspaceType has no named value; in ArcObjects this enum names file-system,
    /// local-database and remote-database workspaces.
    /// </summary>
    public enum esriWorkspaceType { }
    /// <summary>
    /// Only two pixel types are declared, with ArcObjects' values; the real enum names more.
    /// </summary>
    public enum rstPixelType { PT_LONG = 8, PT_FLOAT = 9 }
}
