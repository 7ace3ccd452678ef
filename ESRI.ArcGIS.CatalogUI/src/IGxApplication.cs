/*
 * Declares the COM interface for a catalog application. It gives read-only access to the catalog,
 * current view, tree view, selection and selected object, and settable view class ID, location and
 * area of interest. It also has operations on the current selection. Members map to vtable slots
 * in declaration order, and each getter and setter of a property takes its own slot, so the order
 * must not change.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Catalog;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("D1BF6A01-7A1C-11D0-B77D-00805F7CED21")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxApplication
	{
		[DispId(1610678272)]
		IGxCatalog Catalog
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		IGxView View
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678274)]
		UID ViewClassID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678276)]
		IGxTreeView TreeView
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678277)]
		IGxSelection Selection
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678278)]
		IGxObject SelectedObject
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// Location has only a setter, so a path written here cannot be read back through this
		/// interface.
		/// </summary>
		[DispId(1610678279)]
		string Location
		{
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		void Refresh([In][MarshalAs(UnmanagedType.BStr)] string startingPath);

		/// <summary>
		/// The x and y screen coordinates are passed as plain ints.
		/// </summary>
		void ShowContextMenu([In] int x, [In] int y);

		void ExpandSelection();

		[DispId(1610678283)]
		bool CanDeleteSelection
		{
			get;
		}

		void DeleteSelection();

		[DispId(1610678285)]
		bool CanRenameSelection
		{
			get;
		}

		void RenameSelection();

		[DispId(1610678287)]
		IEnvelope AreaOfInterest
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}
	}
}
