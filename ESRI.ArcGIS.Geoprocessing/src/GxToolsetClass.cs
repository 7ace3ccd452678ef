/*
 * Lets managed code create and drive a native toolset object through COM. ComImport, the class
 * Guid and the creatable flag make `new GxToolsetClass()` ask COM for an instance of that
 * registered coclass. ClassInterfaceType.None means the object is used only through the interfaces
 * it lists. The class has no fields, and every member is an extern InternalCall that the runtime
 * forwards to the native object, so each read or call crosses into native code and sees that
 * object's state at that moment. Strings travel as BSTR, object values as VARIANT, and window and
 * image handles as 32-bit OLE_HANDLE ints.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// GxToolsetClass Class
    /// </summary>
    [Guid("4A7874DE-0020-4F35-8955-CB414813FE78")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GxToolsetClass : GxToolset, ESRI.ArcGIS.Catalog.IGxObject, ESRI.ArcGIS.Catalog.IGxObjectUI, ESRI.ArcGIS.Catalog.IGxObjectEdit, ESRI.ArcGIS.Catalog.IGxObjectProperties, ESRI.ArcGIS.Catalog.IGxObjectContainer, ESRI.ArcGIS.Catalog.IGxCachedObjects, IGxGPToolbox {
        /// <summary>
        /// The returned BSTR is copied into a managed string, so later changes on the native side
        /// do not alter a string already read.
        /// </summary>
        public extern virtual string Name {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        public extern virtual string FullName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        public extern virtual string BaseName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        public extern virtual string Category {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A native null pointer arrives as null, and any other pointer is wrapped as an IGxObject,
        /// so the parent is reached through the same COM marshaling as this object.
        /// </summary>
        public extern virtual ESRI.ArcGIS.Catalog.IGxObject Parent {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The UID is itself a COM object, so comparing two returned UIDs with reference equality
        /// compares wrappers, not the identifiers they hold.
        /// </summary>
        public extern virtual ESRI.ArcGIS.esriSystem.UID ClassID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        public extern virtual ESRI.ArcGIS.esriSystem.IName InternalObjectName {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        public extern virtual bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Attach([In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxObject Parent, [In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxCatalog pCatalog);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Detach();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Refresh();

        /// <summary>
        /// ComAliasName only records that the COM type is OLE_HANDLE; on the managed side the
        /// handle is a plain 32-bit int.
        /// </summary>
        public extern virtual int SmallImage {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
            get;
        }

        public extern virtual int SmallSelectedImage {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
            get;
        }

        public extern virtual int LargeImage {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
            get;
        }

        public extern virtual int LargeSelectedImage {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
            get;
        }

        public extern virtual ESRI.ArcGIS.esriSystem.UID ContextMenu {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        public extern virtual ESRI.ArcGIS.esriSystem.UID NewMenu {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool CanRename();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Rename([In(), MarshalAs(UnmanagedType.BStr)] string newShortName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool CanDelete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Delete();

        /// <summary>
        /// hParent is a window handle passed through as an int, in the same OLE_HANDLE form the
        /// image properties use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void EditProperties([In(), ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool CanCopy();

        public extern virtual int PropertyCount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both pName and pValue are In/Out: whatever the caller stores in them is sent to native
        /// code, and on return they are replaced by the marshaled BSTR and VARIANT, so pass
        /// assigned locals by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetPropByIndex([In()] int index, [In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string pName, [In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object pValue);

        /// <summary>
        /// The VARIANT result becomes a managed object according to its variant type, for example
        /// VT_BSTR as string and VT_I4 as int, so callers must test or cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetProperty([In(), MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// value is turned into a VARIANT from its managed type, and a null reference goes over as
        /// VT_EMPTY.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void SetProperty([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.Struct)] object value);

        public extern virtual bool HasChildren {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        public extern virtual ESRI.ArcGIS.Catalog.IEnumGxObject Children {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        public extern virtual bool AreChildrenViewable {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual ESRI.ArcGIS.Catalog.IGxObject AddChild([In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxObject child);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void DeleteChild([In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxObject child);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void LoadCachedObjects();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ReleaseCachedObjects();
    }
}
