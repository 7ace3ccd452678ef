/*
 * Declares the COM-imported contract of a geoprocessing function. It has read-only properties for
 * its names, a parameter description array, a dialog class id, a full name, and help and metadata
 * references. Validate and Execute both take the parameter values as an IArray and an
 * IGPEnvironmentManager. Validate returns IGPMessages and takes an updateValues flag, while
 * Execute fills an IGPMessages that the caller passes in and also takes an ITrackCancel.
 * IsLicensed returns a bool, and GetRenderer maps one IGPParameter to an object.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;


namespace ESRI.ArcGIS.Geoprocessing
{ 
	/// <summary>
	/// The DispId values rise by one per property in declaration order. A dual interface is called
	/// both by these ids and by vtable position, so keep the ids and the member order unchanged.
	/// </summary>
	[ComImport, Guid("371DD95A-3B31-4BCB-8429-51C0B7D404EE"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFunction 
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		string Name{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678273)]
		string DisplayName{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678274)]
		IArray ParameterInfo{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678275)]
		UID DialogCLSID{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678276)]
		IName FullName{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678277)]
		string HelpFile{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678278)]
		int HelpContext{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.InteropServices.DispId(1610678279)]
		string MetadataFile{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsLicensed();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		object GetRenderer(IGPParameter pParam);
		/// <summary>
		/// Messages come back as the return value here, unlike Execute, where the caller supplies
		/// the IGPMessages to be filled; updateValues is a flag that only Validate takes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IGPMessages Validate(IArray paramvalues, bool updateValues, IGPEnvironmentManager envMgr);
		/// <summary>
		/// Execute returns void, so its results can only come back through the message object the
		/// caller passes in, plus any changes made through the arguments. trackcancel is the one
		/// parameter that Validate does not take.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Execute(IArray paramvalues, ITrackCancel trackcancel, IGPEnvironmentManager envMgr, IGPMessages message);
	}
}
