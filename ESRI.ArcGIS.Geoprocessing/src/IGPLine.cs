/*
 * Declares a COM-imported interface for a line built from points. Points go in and out either as
 * IGPPoint objects through AddPoint and GetPoint or as raw X and Y doubles through AddCoords and
 * GetCoords.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("16880BE0-EC1E-46BD-9F87-82D1FCBD6009"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPLine 
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IGPPoint GetPoint(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddPoint(IGPPoint point);
		/// <summary>
		/// Both coordinates come back through out parameters, so the caller gets plain doubles for
		/// the point at Index rather than an IGPPoint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetCoords(int Index, out double X, out double Y);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddCoords(double X, double Y);
	}
}
