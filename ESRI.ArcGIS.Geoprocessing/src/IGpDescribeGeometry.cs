/*
 * Declares a dispatchable COM description of a geometry. Type, extent and points are returned as
 * strings, area and length as doubles, and parts are counted and then fetched one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Summary description for IGpDescribeGeometry.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
	[Guid("27DFFB2E-7B69-4DDE-8ACA-42B14E37C5F0")]
	public interface IGpDescribeGeometry
	{
		[DispId(1)]
		string Type { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(2)]
		string Extent { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Centroid takes an argument, so it is written as a SpecialName get_ method; pInside is
		/// passed by reference as a VARIANT and is marked Optional.
		/// </summary>
		[DispId(3)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string get_Centroid([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object pInside);
		[DispId(4)]
		string FirstPoint { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(5)]
		string LastPoint { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(6)]
		double Area { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(7)]
		double Length { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// IsMultipart is returned as a string, like the flags on field descriptions, and not as a
		/// bool.
		/// </summary>
		[DispId(8)]
		string IsMultipart { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall)] get; }
		[DispId(9)]
		int PartCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// GetPart returns an IDispatch object chosen by an optional VARIANT argument, and
		/// PartCount gives the number of parts.
		/// </summary>
		[return: MarshalAs(UnmanagedType.IDispatch)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object GetPart([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object part);
	}
}
