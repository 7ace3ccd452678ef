/*
 * Declares a dispatchable COM description of an index. It exposes the index name, its ascending
 * and unique flags as strings, and its fields as an IGpEnumObject.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ESRI.ArcGIS.Geoprocessing;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Summary description for IGpDescribeIndex.
	/// </summary>
	[ComImport]
	[Guid("B6DA9AD5-C907-403A-A1B6-7CF2CCBA0D54")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	public interface IGpDescribeIndex
	{
		[DispId(1)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		string IsAscending { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(3)]
		string IsUnique { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Fields is marshaled as a COM interface pointer, unlike the string properties above,
		/// which arrive as BSTRs.
		/// </summary>
		[DispId(4)]
		IGpEnumObject Fields { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		
	}
}
