/*
 * Declares a COM-imported interface over an M range and an M false origin with units. Each pair of
 * values is set by passing two doubles and read back through two out parameters.
 * SetMDomainFromSpatialReference and GetSpatialReference exchange an ISpatialReference.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;


namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("3BD599E0-7AA7-411D-BA16-270709460F93"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPMDomain 
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetMFalseOriginAndUnits(double falseM, double mUnits);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetMFalseOriginAndUnits(out double falseM, out double mUnits);
		/// <summary>
		/// Min and max come back as out parameters in the same min-then-max order that SetMDomain
		/// takes, so swapping the arguments in either call would swap the bounds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetMDomain(out double outMMin, out double outMMax);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetMDomain(double inMMin, double inMMax);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetMDomainFromSpatialReference(ISpatialReference pSpRef);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		ISpatialReference GetSpatialReference();
	}
}
