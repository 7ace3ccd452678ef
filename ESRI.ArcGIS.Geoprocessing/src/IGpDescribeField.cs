/*
 * Declares a read-only dispatchable COM view of one field's description. It exposes the field's
 * names, domain, flags, sizes and type as properties with fixed DispIds.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Summary description for IGpDescribeField.
	/// </summary>
	[ComImport]
	[Guid("95C402E9-4FE5-4EB5-9ECB-BD009BC4B039")]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	public interface IGpDescribeField
	{
		/// <summary>
		/// Late-bound callers reach each property through its DispId, so changing these values
		/// would break those calls.
		/// </summary>
		[DispId(1)]
		string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		string AliasName { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(3)]
		string Domain { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Editable and IsNullable come back as BSTR strings rather than bool, so callers compare
		/// text instead of testing a flag.
		/// </summary>
		[DispId(4)]
		string Editable { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(6)]
		string IsNullable { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Length, Precision and Scale are plain int properties and need no string marshaling.
		/// </summary>
		[DispId(8)]
		int Length { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(9)]
		int Precision { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(10)]
		int Scale { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(11)]
		string Type { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

		
	}
}
