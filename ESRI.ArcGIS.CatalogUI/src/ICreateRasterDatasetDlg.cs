/*
 * Declares a COM interface, called through its IUnknown-based vtable, for a dialog that has a
 * DoModal method and readable and writable raster definition, storage definition, name, band count
 * and pixel type. Members map to vtable slots in declaration order, so reordering or inserting
 * members breaks calls.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("40F59116-40C0-4CF1-830B-DCA136CC1C8F")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICreateRasterDatasetDlg
	{
		/// <summary>
		/// hParent is a window handle typed as OLE_HANDLE and passed as a 32-bit int.
		/// </summary>
		void DoModal([In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);

		[DispId(1610678273)]
		ESRI.ArcGIS.Geodatabase.IRasterDef RasterDef
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678275)]
		ESRI.ArcGIS.Geodatabase.IRasterStorageDef RasterStorageDef
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.Interface)]
			set;
		}

		[DispId(1610678277)]
		string Name
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1610678279)]
		int Bands
		{
			get;
			[param: In]
			set;
		}

		[DispId(1610678281)]
		ESRI.ArcGIS.Geodatabase.rstPixelType PixelType
		{
			get;
			[param: In]
			set;
		}

		[DispId(1610678283)]
		bool SupportEnterprise
		{
			// SupportEnterprise has only a setter, so it cannot be read back through this
			// interface.
			[param: In]
			set;
		}
	}
}
