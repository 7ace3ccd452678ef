// Stand-in for ArcObjects' ESRI.ArcGIS.Geodatabase library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geodatabase
{
    public interface ICursor { }
    public interface IDEGeoDataset { }
    public interface IDETable { }
    public interface IDEWorkspace { }
    public interface IDataElement { }
    public interface IDataset { }
    public interface IDatasetName { }
    public interface IEnumDatasetName { }
    public interface IEnumGPName { }
    public interface IEnumGPValue { }
    public interface IFeatureClass { }
    public interface IFeatureClassName { }
    public interface IFeatureDataset { }
    public interface IFeatureProgress { }
    public interface IFeatureWorkspace { }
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
    public interface IGeometryDef { }
    public interface IMetadata { }
    public interface IMetadataEdit { }
    public interface INativeType { }
    public interface INativeTypeInfo { }
    public interface IQueryFilter { }
    public interface IRasterDef { }
    public interface IRasterStorageDef { }
    public interface IRelationshipClass { }
    public interface IRow { }
    public interface ISQLPrivilege { }
    public interface ISelectionSet { }
    public interface ITable { }
    public interface IVersion { }
    public interface IWorkspace { }
    public interface IWorkspaceExtension { }
    public interface IWorkspaceExtensionControl { }
    public interface IWorkspaceFactory { }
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
    public interface IWorkspaceName { }
    public enum esriDatasetType { }
    public enum esriFieldType { }
    public enum esriMetadataSyncAction { }
    public enum esriWorkspaceType { }
    public enum rstPixelType { }
}
