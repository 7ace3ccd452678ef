/*
 * Declares a COM interface over a table of geoprocessing values addressed by row and column. Each
 * column is given a type by an IGPDataType, and whole rows are passed in and out as IArray
 * records. The interface is IUnknown-based, so calls go through the native vtable in declaration
 * order, and reordering members would send calls to the wrong slots.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[Guid("270E32AD-B10D-4DE0-8664-688062BA1846")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPValueTable
	{
		void AddDataType([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDataType pDataType);
		void RemoveDataType([In] int Index);
		[return: MarshalAs(UnmanagedType.Interface)]
		ESRI.ArcGIS.Geodatabase .IGPValue GetValue([In] int row, [In] int col);
		/// <summary>
		/// SetValue takes the row before the column, in the same order as GetValue.
		/// </summary>
		void SetValue([In]int row, [In] int col, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue ppValue);
		void AddRecord([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray pValues);
		void InsertRecord([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray pValues);
		void ReplaceRecord([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray pValues);
		void RemoveRecord([In] int Index);
		[return: MarshalAs(UnmanagedType.Interface)]
		ESRI.ArcGIS.esriSystem.IArray GetRecord([In]  int Index);
		void RemoveValue([In,  MarshalAs(UnmanagedType.Interface)]ESRI.ArcGIS.Geodatabase.IGPValue pValue);

		
	}
}
