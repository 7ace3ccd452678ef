/*
 * Declares a COM interface whose one method takes a feature workspace and a parent window handle
 * and returns an IFeatureDataset marshaled as an interface pointer.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("6EDC31DD-E3AD-11D2-99C1-0000F80372B4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IFeatureDatasetDialog
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IFeatureDataset DoModalCreate([In][MarshalAs(UnmanagedType.Interface)] IFeatureWorkspace pFeatWS, [In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
	}
}
