/*
 * Declares a COM event interface with one notification, OnStylesheetChanged, which receives the
 * stylesheet as a BSTR string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("43390CCD-5906-4C57-81FD-7A2F95A7A84E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IMetadataEvents
	{
		void OnStylesheetChanged([MarshalAs(UnmanagedType.BStr)] string Stylesheet);
	}
}
