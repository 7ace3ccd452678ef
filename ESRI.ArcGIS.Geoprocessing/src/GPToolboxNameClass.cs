/*
 * Holds the name of a geoprocessing toolbox as a COM object. It has the same naming, opening and
 * stream or XML persistence members as the tool name class, plus SQL privilege members that grant
 * and revoke rights for a user. The class is ComImport and each member is an extern InternalCall,
 * so every call is forwarded to the native object. Strings cross as BSTRs and objects as interface
 * pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Name holder for GP toolbox.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("FDF8DEB2-EB91-479D-A410-854BA8EF6349")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPToolboxNameClass : GPToolboxName, ESRI.ArcGIS.esriSystem.IName, ESRI.ArcGIS.Geodatabase.IDatasetName, IGPToolboxName, ESRI.ArcGIS.Geodatabase.ISQLPrivilege, ESRI.ArcGIS.esriSystem.IPersistStream, ESRI.ArcGIS.esriSystem.IXMLSerialize
	{
		public virtual extern string NameString
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This returns a bare IUnknown, which the caller must cast to the interface it needs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object Open();

		public virtual extern string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		public virtual extern ESRI.ArcGIS.Geodatabase.esriDatasetType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		public virtual extern string Category
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}

		public virtual extern ESRI.ArcGIS.Geodatabase.IWorkspaceName WorkspaceName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		public virtual extern ESRI.ArcGIS.Geodatabase.IEnumDatasetName SubsetNames
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// A read-only int holding the privileges as the native object reports them, in the same
		/// int form that Grant and Revoke take.
		/// </summary>
		public virtual extern int SQLPrivileges
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// UserName crosses as a BSTR and withGrant is a plain bool. privileges is the same int
		/// form used by Revoke and SQLPrivileges.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Grant([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In] int privileges, [In] bool withGrant);

		/// <summary>
		/// Unlike Grant, this takes no grant-option flag, only the user name and the privileges to
		/// remove.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Revoke([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In] int privileges);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassID(out System.Guid pClassID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void IsDirty();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm);

		/// <summary>
		/// A nonzero fClearDirty asks the object to clear its dirty state once it has written
		/// itself to pstm.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm, [In] int fClearDirty);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetSizeMax(out ESRI.ArcGIS.esriSystem._ULARGE_INTEGER pcbSize);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Serialize([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);
	}
}
