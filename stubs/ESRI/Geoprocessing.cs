// Stand-in for ArcObjects' ESRI.ArcGIS.Geoprocessing library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// Every interface here is empty, and the delegates have no event to raise them; in ArcObjects
    /// most of these names are classes or interfaces with members, so code can name them through
    /// this stub but call nothing on them.
    /// </summary>
    public interface ArcToolbox { }
    public interface DEDatasetType { }
    public interface GPDate { }
    public interface GPDateType { }
    public interface GPDouble { }
    public interface GPDoubleType { }
    public interface GPEnvelope { }
    public interface GPLinearUnit { }
    public interface GPLinearUnitType { }
    public interface GPLong { }
    public interface GPLongType { }
    public interface GPMDomain { }
    public interface GPSpatialReference { }
    public interface GPSpatialReferenceType { }
    public interface GPString { }
    public interface GPStringType { }
    public interface GPTableView { }
    public interface GPZDomainType { }
    public interface GpDispatch { }
    public interface GpObjectArray { }
    public interface GpPointObject { }
    public interface GpSpRefObject { }
    public interface GpValueTableObject { }
    public interface GxFilterToolboxes { }
    public interface GxFilterTools { }
    public interface GxGeoprocessingFileFactory { }
    public interface GxToolbox { }
    public interface GxToolboxExtension { }
    public interface GxToolboxFactory { }
    public interface GxToolset { }
    public interface IDEDatasetType { }
    public interface IDataElementType { }
    public interface IEnumMdElement { }
    public interface IEnumMdVariable { }
    public interface IGPComHelper { }
    public interface IGPDate { }
    public interface IGPDateType { }
    public interface IGPDouble { }
    public interface IGPDoubleType { }
    public interface IGPEnvelope { }
    public interface IGPEnvironment { }
    public interface IGPEnvironmentManager { }
    public interface IGPLinearUnitType { }
    public interface IGPLong { }
    public interface IGPLongType { }
    public interface IGPParameter { }
    public interface IGPSpatialReference { }
    public interface IGPSpatialReferenceType { }
    public interface IGPString { }
    public interface IGPStringType { }
    public interface IGPToolExtensionFactory { }
    public interface IGPToolName { }
    public interface IGPToolbox { }
    public interface IGPToolboxEvents { }
    public interface IGPToolboxEvents_Event { }
    public delegate void IGPToolboxEvents_OnToolAddedEventHandler(IGPTool tool);
    public delegate void IGPToolboxEvents_OnToolDeletedEventHandler(IGPTool tool);
    public delegate void IGPToolboxEvents_OnToolStateChangedEventHandler(IGPTool tool);
    public delegate void IGPToolboxEvents_OnToolStoredEventHandler(IGPTool tool);
    public delegate void IGPToolboxEvents_OnToolboxDeletedEventHandler();
    public delegate void IGPToolboxEvents_OnToolboxRenamedEventHandler(string oldName, string newName);
    public interface IGPToolboxName { }
    public interface IGPTopologyLayer { }
    public interface IGPVariant { }
    public interface IGPZDomainType { }
    public interface IGpEnumObject { }
    public interface IGpObjectArray { }
    public interface IGpPointObject { }
    public interface IGpSpRefObject { }
    public interface IGpValueTableObject { }
    public interface IGxFilterInfo { }
    public interface IGxGPTool { }
    public interface IGxGPToolbox { }
    public interface IMdDiagramProperties { }
    public interface IMdElement { }
    public interface IMdModel { }
    public interface IMdModelEvents { }
    public interface IMdModelEvents_Event { }
    public delegate void IMdModelEvents_OnBeginProcessExecutionEventHandler(IMdProcess process);
    public delegate void IMdModelEvents_OnEndProcessExecutionEventHandler(IMdProcess process, ESRI.ArcGIS.Geodatabase.IGPMessages messages);
    public delegate void IMdModelEvents_OnProcessChangedEventHandler(IMdProcess process);
    public interface IMdProcess { }
    public interface IMdVariable { }
    public interface IToolboxWorkspaceExtension { }
    public interface IToolboxWorkspaceFactory { }
    public interface MdVariable { }
    public interface ToolboxWorkspaceExtension { }
    public interface ToolboxWorkspaceFactory { }
}
