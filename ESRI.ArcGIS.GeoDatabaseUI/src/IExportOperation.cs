/*
 * Declares a COM interface for export work. GetOptions returns an output dataset name along with
 * choices made through out parameters, and the two export methods copy a table or feature class to
 * a named output.
 */
using ESRI.ArcGIS.Geodatabase;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region interface IExportOperation
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("4147A361-EFC4-11D3-A0A4-00C04F6BC626")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IExportOperation
    {
        /// <summary>
        /// Inputs are the feature class, layer name, whether a selection exists, whether map
        /// projection is supported and a parent window handle. The result is an IDatasetName, with
        /// saveProjection and the export option returned as out values.
        /// </summary>
        IDatasetName GetOptions(
            [In, MarshalAs(UnmanagedType.Interface)] IFeatureClass featureClass,
        	[In, MarshalAs(UnmanagedType.BStr)] string layerName,
        	[In] bool hasSelection, 
        	[In] bool supportMapProjection, 
		    [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd,
            out bool saveProjection, 
            out esriExportTableOptions option);
        void ExportTable(
                [In, MarshalAs(UnmanagedType.Interface)] IDatasetName inputDatasetName,
		        [In, MarshalAs(UnmanagedType.Interface)] IQueryFilter inputQueryFilter,
		        [In, MarshalAs(UnmanagedType.Interface)] ISelectionSet inputSelectionSet,
		        [In, MarshalAs(UnmanagedType.Interface)] IDatasetName outputDatasetName,
		        [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd
            );
        /// <summary>
        /// Unlike ExportTable, this method also takes an IGeometryDef and writes to an
        /// IFeatureClassName instead of a plain IDatasetName.
        /// </summary>
        void ExportFeatureClass(
            [In, MarshalAs(UnmanagedType.Interface)] IDatasetName inputDatasetName,
            [In, MarshalAs(UnmanagedType.Interface)] IQueryFilter inputQueryFilter,
            [In, MarshalAs(UnmanagedType.Interface)] ISelectionSet inputSelectionSet,
            [In, MarshalAs(UnmanagedType.Interface)] IGeometryDef inputGeometryDef,
            [In, MarshalAs(UnmanagedType.Interface)] IFeatureClassName outputFClassName,
            [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd
            );
    }
    #endregion
}
