/*
 * Declares a COM interface whose single method takes a parent window handle, passed as an int
 * OLE_HANDLE, and returns an IProjectedCoordinateSystem interface pointer.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("A38CB581-95CE-11D2-AD2A-00C04FA33A15")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IProjectedCoordinateSystemDialog
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IProjectedCoordinateSystem DoModalCreate([In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
	}
}
