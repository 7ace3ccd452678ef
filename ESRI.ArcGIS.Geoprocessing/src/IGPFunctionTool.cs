/*
 * Declares a COM-imported interface with a single read-write property that holds an IGPFunction.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("A2596611-BD07-49A3-8E62-1DB89C8A30AF"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFunctionTool 
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		IGPFunction Function{
			// MarshalAs Interface is set on both the getter's return and the setter's parameter.
			// The function therefore crosses as a COM interface pointer in each direction, rather
			// than in any other form the marshaler might choose.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get ;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set ;
		}
	}
}
