/*
 * Exposes a natively implemented catalog tool object to managed code. Every member is an extern
 * InternalCall, so the runtime forwards each call through COM interop to the native object and no
 * method body runs in C#. The members are grouped by the interface they satisfy: catalog identity
 * and tree attachment, icons and menus, named properties, cached objects, editing, metadata, and
 * tool invocation. Strings cross as BSTRs, object references as COM interface pointers and loosely
 * typed values as VARIANTs, as each member's marshalling attributes specify.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ESRI.ArcGIS; 
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Catalog; 
using ESRI.ArcGIS.Geodatabase; 
using ESRI.ArcGIS.DataSourcesRaster; 
using ESRI.ArcGIS.Carto; 
using ESRI.ArcGIS.Framework; 
using ESRI.ArcGIS.GeoAnalyst;


namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// ClassInterfaceType.None stops the runtime from generating a class interface, so callers
	/// reach the object only through the interfaces GxTool lists. On a ComImport class the Guid is
	/// the class identifier used to create the native instance.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("4796F40C-DE5D-4397-A5F7-91E8E755A552")]
	[ClassInterface(ClassInterfaceType.None)]
	public class GxToolClass : GxTool
	{
		#region _IGxObject Members
		/// <summary>
		/// The native BSTR is converted into a managed string on return; the other string getters
		/// below work the same way.
		/// </summary>
		public virtual extern string Name
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string FullName
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string BaseName
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern string Category
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		public virtual extern IGxObject Parent
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		public virtual extern UID ClassID
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This is the only IGxObject property with a setter, and the new IName is passed in one
		/// direction only.
		/// </summary>
		public virtual extern IName InternalObjectName
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}

		public virtual extern bool IsValid
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Both the parent node and the owning catalog are passed as in-only interface references.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Attach([MarshalAs(UnmanagedType.Interface), In] IGxObject Parent, [MarshalAs(UnmanagedType.Interface), In] IGxCatalog pCatalog);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Detach();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Refresh();
		#endregion

		#region _IGxObjectUI Members
		/// <summary>
		/// ComAliasName marks the int as an OLE_HANDLE, so it is an image handle value rather than
		/// a number to compute with; the three image getters that follow return handles in the same
		/// way.
		/// </summary>
		public virtual extern int SmallImage
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
			get;
		}

		public virtual extern int SmallSelectedImage
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
			get;
		}

		public virtual extern int LargeImage
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
			get;
		}

		public virtual extern int LargeSelectedImage
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
			get;
		}

		/// <summary>
		/// Menus are identified by a UID object rather than by a string or handle.
		/// </summary>
		public virtual extern UID ContextMenu
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		public virtual extern UID NewMenu
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		#endregion

		#region _IGxObjectProperties Members
		public virtual extern int PropertyCount
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Name and value are both ref parameters marshalled in and out, so the caller passes
		/// variables that the native call fills. The value travels as a VARIANT because
		/// UnmanagedType.Struct applied to object means VARIANT.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void GetPropByIndex([In] int index, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pName, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object pValue);
		/// <summary>
		/// The property is looked up by its BSTR name, and the VARIANT result is unboxed into a
		/// managed object.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);
		/// <summary>
		/// The value is sent as a VARIANT, so any type that COM interop can convert to a VARIANT
		/// can be passed.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void SetProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object value);
		#endregion

		#region _IGxCachedObjects Members
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void LoadCachedObjects();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void ReleaseCachedObjects();
		#endregion

		#region _IGxObjectEdit Members
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern bool CanRename();
		/// <summary>
		/// Takes only the new short name as a BSTR; the member returns nothing to report a result.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Rename([In, MarshalAs(UnmanagedType.BStr)] string newShortName);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern bool CanDelete();
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();
		/// <summary>
		/// hParent is a window handle carried as an int through the OLE_HANDLE alias.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void EditProperties([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern bool CanCopy();
		#endregion

		#region _IGxMetadataSupport Members
		public virtual extern UID Editor
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		public virtual extern string StylesheetPath
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		#endregion

		#region _IGxGPTool Members
		/// <summary>
		/// Takes no arguments and returns nothing, so any state it changes lives only on the native
		/// side.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateToolState();
		/// <summary>
		/// hParentWnd is an int window handle, aliased as OLE_HANDLE like the image handles above.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Invoke([ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE"), In] int hParentWnd);
		#endregion

		#region _INativeTypeInfo Members
		public virtual extern INativeType NativeType
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		#endregion

		#region _IMetadata Members
		/// <summary>
		/// The property set can be both read and replaced; the setter marshals the interface in
		/// only.
		/// </summary>
		public virtual extern IPropertySet Metadata
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[param: In, MarshalAs(UnmanagedType.Interface)]
			set;
		}
		#endregion

		#region _IMetadataEdit Members
		/// <summary>
		/// The sync action enum and the interval are both passed by value as in-only arguments.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		public virtual extern void Synchronize([In] esriMetadataSyncAction action, [In] int interval);

		public virtual extern bool CanEditMetadata
		{
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			get;
		}
		#endregion
	}
}
