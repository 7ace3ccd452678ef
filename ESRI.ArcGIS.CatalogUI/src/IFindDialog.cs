/*
 * Declares a COM interface for a find dialog that can be shown or hidden, initialized and searched
 * with an IQuery, and stopped, and that exposes its search engines by count and by index.
 * Declaration order fixes each member's vtable slot.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Catalog;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("70E62545-D396-11D3-A6F3-0008C7D3AE50")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IFindDialog
	{
		void Show([In] bool bShow);

		void DoSearch([In][MarshalAs(UnmanagedType.Interface)] IQuery pQuery);

		void StopSearch();

		void Initialize([In][MarshalAs(UnmanagedType.Interface)] IQuery pQuery);

		int GetNumSearchEngines();

		[return: MarshalAs(UnmanagedType.Interface)]
		ISearchEngine GetSearchEngine([In] int index);
	}
}
