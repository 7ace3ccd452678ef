/*
 * Declares a COM-imported interface with the same shape as IGPFieldDomain, except that types are
 * keyed by string rather than esriFieldType: AddType and DeleteType change the set, and MakeList
 * builds an IArray from an IGPValue.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;


namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("137CBD70-2B0B-4549-AA65-B0490D774EA0"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFileDomain 
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddType(string Type);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteType(string Type);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IArray MakeList(IGPValue pValue);
	}
}
