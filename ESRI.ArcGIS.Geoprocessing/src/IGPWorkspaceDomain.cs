/*
 * Declares a COM domain over workspace types. Types are added or deleted one at a time, and
 * MakeList builds an IArray from a given IGPValue.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[Guid("7FEEBBDF-AF2E-4FE1-B28A-DB6BF5B9C869")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPWorkspaceDomain
	{
        void AddType([In] ESRI.ArcGIS.Geodatabase.esriWorkspaceType Type);
        void DeleteType([In] ESRI.ArcGIS.Geodatabase.esriWorkspaceType Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.esriSystem.IArray MakeList([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue pValue);      
	}
}
