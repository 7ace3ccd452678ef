/*
 * Declares a COM interface with one parameterless Print method on a view.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("A6164232-9140-41AD-B3F3-1DA263C80D56")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxViewPrint
	{
		void Print();
	}
}
