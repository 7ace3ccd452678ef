/*
 * Declares a COM interface that looks up an IGxView by UID. Because bRecursive defaults to false
 * in C#, callers may omit it.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("E7E3DA73-F904-11D3-A68C-0008C7D3AE8D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxViewContainer
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		IGxView FindView([In][MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.UID pUID, [In] bool bRecursive = false);
	}
}
