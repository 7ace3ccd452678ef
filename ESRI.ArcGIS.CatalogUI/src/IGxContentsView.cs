/*
 * Declares a COM interface exposing a single parameterless BeginRename method on a contents view.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("DA1862EA-95F8-11D2-AF67-080009EC734B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxContentsView
	{
		void BeginRename();
	}
}
