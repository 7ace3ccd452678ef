/*
 * Binds a creatable COM class that defines a dockable window. The host passes a hook object as
 * IDispatch to OnCreate, reads the child window handle, name, caption and user data, and calls
 * OnDestroy. All members are extern InternalCall and forward to the COM object registered under
 * the class Guid.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ESRI.ArcGIS;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

namespace ESRI.ArcGIS.GeoprocessingUI
{
    [ComImport]
    [Guid("353C1CE0-B453-4033-B86C-5933188C163F")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ArcToolboxDockWndClass : IDockableWindowDef, ArcToolboxDockWnd
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void OnCreate([In][MarshalAs(UnmanagedType.IDispatch)] object hook);
        /// <summary>
        /// These get_ methods are marked SpecialName so they act as accessors for the read-only
        /// properties of IDockableWindowDef. The handle arrives as an int through OLE_HANDLE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
        [SpecialName]
        public extern virtual int get_ChildHWND();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public extern virtual string get_Name();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public extern virtual string get_Caption();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void OnDestroy();
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so any COM-compatible value can
        /// come back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName]
        public extern virtual object get_UserData();
}
}
