/*
 * Declares a dispatchable COM row used with geoprocessing cursors. The row is updated, inserted or
 * deleted through a given ICursor and an int cookie, and its fields are read, set or nulled by
 * name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Summary description for IGpCursorRow.
	/// </summary>
	[ComImport]
	[Guid("4CA0AC7E-0388-4BF9-AE30-AB5F876CBBEF")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	public interface IGpCursorRow
	{
		void UpdateRow( [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.ICursor pCursor,  [In] int cursorCookie);
		void InsertRow( [In, MarshalAs(UnmanagedType.Interface)]ESRI.ArcGIS.Geodatabase.ICursor pCursor, [In] int cursorCookie);
		void DeleteRow( [In, MarshalAs(UnmanagedType.Interface)]ESRI.ArcGIS.Geodatabase.ICursor pCursor, [In] int cursorCookie);
		/// <summary>
		/// Value crosses as a VARIANT, so any Automation-compatible type can be passed.
		/// </summary>
		void SetValue( [In, MarshalAs(UnmanagedType.BStr)] string Field, [In, MarshalAs(UnmanagedType.Struct)] object Value);
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetValue( [In, MarshalAs(UnmanagedType.BStr)] string Field);
		void SetNull( [In, MarshalAs(UnmanagedType.BStr)] string Field);
		/// <summary>
		/// IndexerName exposes this indexer as IsNull, so late-bound callers reach it as IsNull
		/// with DispId 7, taking a field name.
		/// </summary>
		[IndexerName("IsNull")]
		[DispId(7)]
		bool this[[In, MarshalAs(UnmanagedType.BStr)] string Field] { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		
	}
}
