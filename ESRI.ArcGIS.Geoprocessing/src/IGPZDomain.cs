/*
 * Declares the COM Z counterpart of the XY domain: a Z range and a Z false origin with units, each
 * with a setter and an out-parameter getter, plus import from and export to a spatial reference.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[Guid("61F57F76-AB2E-4EFC-9D2D-BEB6D13E1C54")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPZDomain
	{
        void SetZFalseOriginAndUnits([In] double falseZ, [In] double zUnits);
        void GetZFalseOriginAndUnits(out double falseZ, out double zUnits);
        /// <summary>
        /// Here the getter is declared before the setter, and vtable slots follow declaration
        /// order, so this order must be kept.
        /// </summary>
        void GetZDomain(out double outZMin, out double outZMax);
        void SetZDomain([In] double inZMin, [In] double inZMax);
        void SetZDomainFromSpatialReference([In,  MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geometry.ISpatialReference pSpRef);
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.Geometry.ISpatialReference GetSpatialReference();

		
	}
}
