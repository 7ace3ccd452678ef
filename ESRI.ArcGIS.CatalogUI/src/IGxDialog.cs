/*
 * Declares a COM interface for open and save dialogs shown modally over a parent window handle.
 * Both return a bool, and DoModalOpen also hands back the chosen objects through an out
 * enumerator.
 */
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.esriSystem;
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("EAB9CE29-E777-11D1-AEE7-080009EC734B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComConversionLoss]
	public interface IGxDialog
	{
		bool DoModalOpen([In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow, [MarshalAs(UnmanagedType.Interface)] out IEnumGxObject Selection);

		bool DoModalSave([In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
	}
}
