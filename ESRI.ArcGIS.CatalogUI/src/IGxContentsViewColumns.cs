/*
 * Declares a COM interface for the column set of a contents view. It can insert a column at an
 * index, remove one column or all of them, update the columns, and look up a column by property
 * name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("26212055-EF93-11D3-A685-0008C7D3AE8D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxContentsViewColumns
	{
		void InsertColumn([In] int index, [In][MarshalAs(UnmanagedType.Interface)] IGxContentsViewColumn pColumn);

		void RemoveColumn([In][MarshalAs(UnmanagedType.Interface)] IGxContentsViewColumn pColumn);

		void RemoveAllColumns();

		void UpdateColumns();

		/// <summary>
		/// SpecialName marks this as the getter of an indexed COM property, exposed here as a plain
		/// method.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[SpecialName]
		IGxContentsViewColumn get_ColumnByProperty([In][MarshalAs(UnmanagedType.BStr)] string property);
	}
}
