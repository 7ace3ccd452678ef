/*
 * Declares a read-only COM interface on a geographic view that returns the displayed layer, a
 * screen display and a map. Each is marshaled as an interface pointer.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("20F44EEB-F618-11D3-A68B-0008C7D3AE8D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxGeographicView2
	{
		[DispId(1610678272)]
		ILayer DisplayedLayer
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		IScreenDisplay MapDisplay
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678274)]
		IMap Map
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
