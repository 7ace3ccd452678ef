/*
 * Declares a COM interface for a metadata editor with a read-only Name and an Edit method. Edit
 * takes a property set and a window handle and returns a bool.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("7AD0DA09-0D4A-11D3-A626-0008C7D3AE50")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IMetadataEditor
	{
		[DispId(1610678272)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		bool Edit([In][MarshalAs(UnmanagedType.Interface)] IPropertySet props, [In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hWnd);
	}
}
