/*
 * Declares the COM interface for a catalog tool object. It bundles a set of catalog, metadata and
 * tool interfaces into one type, and the CoClass attribute makes `new GxTool()` create a
 * GxToolClass.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.GeoAnalyst;


namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport]
	[Guid("4796F40C-DE5D-4397-A5F7-91E8E755A552")]
	[CoClass(typeof(GxToolClass))]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public interface GxTool : IGxObject, IGxObjectUI, IGxObjectProperties, IGxCachedObjects, IGxObjectEdit, IGxObjectInternalName, IGxMetadataSupport, ESRI.ArcGIS.Geoprocessing.IGxGPTool, IGxObjectWizard, INativeTypeInfo, IMetadata, IMetadataEdit
	{
	}
}
