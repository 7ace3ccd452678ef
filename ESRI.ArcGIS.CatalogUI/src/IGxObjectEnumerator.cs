/*
 * Declares a COM interface for positioning over catalog objects. Current returns an object,
 * CurrentPos is a readable and writable int position, and Count is read-only.
 */
using ESRI.ArcGIS.Catalog;
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("9C204F5E-59B2-475A-A52B-37B0F750F0F6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxObjectEnumerator
	{
		[DispId(1610678272)]
		IGxObject Current
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(1610678273)]
		int CurrentPos
		{
			get;
			[param: In]
			set;
		}

		[DispId(1610678275)]
		int Count
		{
			get;
		}
	}
}
