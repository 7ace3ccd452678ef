/*
 * Declares a COM enumerator over IGxView objects, with Next returning a view as an interface
 * pointer, and with Reset.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("D342626C-F9DA-11D3-A68D-0008C7D3AE8D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IEnumGxView
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IGxView Next();

		void Reset();
	}
}
