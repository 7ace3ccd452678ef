/*
 * Declares a COM interface for an XY domain. Its bounds can be set directly, from a spatial
 * reference or from an envelope extent, and read back as numbers, an envelope or a spatial
 * reference.
 */
using System;
using System.Runtime.InteropServices;


namespace ESRI.ArcGIS.Geoprocessing
{
	[Guid("DA17857C-B50A-47EF-BD28-0FD2B88BA7C8")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPXYDomain
	{
        void SetDomain([In] double XMin, [In] double XMax, [In] double YMin, [In] double YMax);
        /// <summary>
        /// Results come back through out parameters in the same XMin, XMax, YMin, YMax order that
        /// SetDomain takes.
        /// </summary>
        void GetDomain(out double XMin, out double XMax, out double YMin, out double YMax);
        /// <summary>
        /// The false origin and XY units are set and read as a separate triple, apart from the
        /// domain bounds.
        /// </summary>
        void SetFalseOriginAndUnits([In] double falseX, [In] double falseY, [In] double xyUnits);
        void GetFalseOriginAndUnits(out double falseX, out double falseY, out double xyUnits);
        void SetDomainFromSpatialReference([In,  MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geometry.ISpatialReference pSpRef);
        //Set the XY domain to the given extent (passed as an IEnvelope interface)
        void SetDomainFromExtent([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geometry.IEnvelope pExtent);
        //Get the envelope extent of the domain
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.Geometry.IEnvelope GetExtent();
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.Geometry.ISpatialReference GetSpatialReference();

		
	}
}
