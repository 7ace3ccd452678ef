/*
 * Declares a COM callback interface with two parameterless notifications, OnClipboardChanged and
 * OnViewChanged, and neither returns a value.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("979FEA13-D5AE-11D2-9F28-00C04F6BC69E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxApplicationEvents
	{
		void OnClipboardChanged();

		void OnViewChanged();
	}
}
