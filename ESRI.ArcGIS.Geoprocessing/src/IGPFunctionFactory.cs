/*
 * Declares a COM-imported interface through which functions are looked up by string name.
 * GetFunction returns an IGPFunction, GetFunctionName returns an IGPName, GetFunctionNames
 * enumerates IGPName values, and GetFunctionEnvironments enumerates environments. CLSID, Name and
 * Alias are read-only properties of the factory itself.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;


namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("669E0215-B827-4130-9014-DF1A53C68805"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFunctionFactory 
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		UID CLSID{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678273)]
		string Name{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678274)]
		string Alias{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		/// <summary>
		/// GetFunction and GetFunctionName take the same Name string but return different types, an
		/// IGPFunction object in one case and an IGPName in the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IGPFunction GetFunction(string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IGPName GetFunctionName(string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IEnumGPName GetFunctionNames();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IEnumGPEnvironment GetFunctionEnvironments();
	}
}
