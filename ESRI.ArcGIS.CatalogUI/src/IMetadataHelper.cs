/*
 * Declares a COM interface whose single Refresh method takes a catalog object passed as an
 * interface pointer.
 */
using ESRI.ArcGIS.Catalog;
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("055B2B9A-F2C9-11D2-9FC1-00C04F8ED211")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IMetadataHelper
	{
		void Refresh([In][MarshalAs(UnmanagedType.Interface)] IGxObject ipObject);
	}
}
