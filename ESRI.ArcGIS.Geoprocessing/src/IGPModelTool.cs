/*
 * Declares a COM-imported interface for a model tool. It has read-write Model and
 * DiagramProperties properties holding an IMdModel and an IMdDiagramProperties. Other methods add,
 * remove and find parameters by string name, rename an element given old and new names, and delete
 * intermediate data. GenerateDefaultParameters and ClearParameters take no arguments, and
 * GetIntermediateVariables returns an enumerator of model variables.
 */
using System;
using System.Runtime.InteropServices;


namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Members bind to the COM vtable by declared position, so the order of the two properties and
	/// eight methods must not change.
	/// </summary>
	[ComImport, Guid("EDD3B6B7-BA3C-473A-891C-D4F793EA4756"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPModelTool 
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		IMdModel Model{
			// MarshalAs Interface on the getter's return and the setter's parameter makes the
			// model cross as a COM interface pointer in both directions.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get ;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set ;
		}
		/// <summary>
		/// This DispId is two above Model's rather than one. Leave both values as they are, since
		/// callers using IDispatch bind by these ids.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610678274)]
		IMdDiagramProperties DiagramProperties{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get ;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set ;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddParameter(string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveParameter(string Name);
		/// <summary>
		/// FindParameter returns the IGPParameter for Name, which is the same string key that
		/// AddParameter and RemoveParameter take.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IGPParameter FindParameter(string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GenerateDefaultParameters();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RenameElement(string oldName, string newName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearParameters();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteIntermediateData();
		/// <summary>
		/// The variables come back as an IEnumMdVariable enumerator rather than an array, so
		/// callers step through them one at a time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IEnumMdVariable GetIntermediateVariables();
	}
}
