/*
 * Declares a COM interface on a tree view that expands a given selection, begins a rename and
 * makes a catalog object visible.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("2EF87699-EC64-11D1-AA96-00C04FA375E3")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxTreeView
	{
		void ExpandSelection([In][MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxSelection Selection);

		void BeginRename();

		/// <summary>
		/// The @ prefix lets the C# keyword object serve as the parameter name.
		/// </summary>
		void EnsureVisible([MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxObject @object);
	}
}
