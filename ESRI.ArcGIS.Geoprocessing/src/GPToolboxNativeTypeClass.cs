/*
 * Binds the COM object that describes the toolbox native type. It exposes only a type identifier
 * and a description, both read-only extern properties forwarded to native code.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// COMObject GPToolboxNativeTypeClass
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("B2B01BAC-9FB7-4F5A-971A-7CA3A58279E0")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GPToolboxNativeTypeClass : GPToolboxNativeType, ESRI.ArcGIS.Geodatabase.INativeType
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
