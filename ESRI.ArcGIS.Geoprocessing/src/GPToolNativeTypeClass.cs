/*
 * Binds the COM object that describes the tool native type. It exposes only a type identifier and
 * a description, both read-only extern properties forwarded to native code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// COMObject GPToolNativeTypeClass
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4F4AE537-051A-4A54-B82C-A38F3278DDB2")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPToolNativeTypeClass : GPToolNativeType, ESRI.ArcGIS.Geodatabase.INativeType
	{
		/// <summary>
		/// This comes back as a UID interface pointer, and no setter exists.
		/// </summary>
		public virtual extern ESRI.ArcGIS.esriSystem.UID TypeID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		public virtual extern string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
}
