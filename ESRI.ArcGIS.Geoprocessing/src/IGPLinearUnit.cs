/*
 * Declares a COM-imported interface with one method, ConvertValue, that takes an esriUnits value
 * and returns a double.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;


namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("0EE02101-1597-473C-B77D-1EDFD547ACE5"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPLinearUnit 
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		System.Double ConvertValue(esriUnits Units);
	}
}
