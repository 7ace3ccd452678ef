/*
 * Declares a COM view interface. Applies takes a catalog object and returns a bool, and Activate
 * receives the application and the catalog. Deactivate and Refresh take no arguments.
 */
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.esriSystem;
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("B1DE27AB-D892-11D1-AA81-064342000000")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxView
	{
		bool Applies([In][MarshalAs(UnmanagedType.Interface)] IGxObject Selection);

		void Activate([In][MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.CatalogUI.IGxApplication application, [In][MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxCatalog Catalog);

		void Deactivate();

		void Refresh();

		/// <summary>
		/// The setting change arrives as an int flag and a section name marshaled as a BSTR.
		/// </summary>
		void SystemSettingChanged([In] int flag, [In][MarshalAs(UnmanagedType.BStr)] string section);
	}
}
