/*
 * Declares an IUnknown-based COM interface imported by its Guid, so callers bind by vtable slot.
 * The order of members here must match the native vtable, and moving or removing one shifts every
 * later call to the wrong method. Failing HRESULTs surface as exceptions because no member uses
 * PreserveSig.
 */
namespace ESRI.ArcGIS.Geoprocessing {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IArcToolbox Interface
    /// </summary>
    [Guid("5DD832A8-C831-4AD2-9C7C-4AD7A731BA0D")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IArcToolbox {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnCreate([In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Framework.AppRef app);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnDestroy();

        /// <summary>
        /// On an IUnknown-only interface the call goes through the vtable, so this DispId is not
        /// used for managed calls; the window handle comes back as an OLE_HANDLE int.
        /// </summary>
        [DispId(1610678274)]
        [ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
        int hWnd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Refresh();

        /// <summary>
        /// destination is marshaled as a bare IUnknown, so any COM-visible object is accepted at
        /// this boundary; the result is an IArray interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.esriSystem.IArray CreateTool([In()] esriGPToolType Type, [In(), MarshalAs(UnmanagedType.IUnknown)] object destination, [In(), MarshalAs(UnmanagedType.Interface)] IGPToolExtensionFactory ToolExtensionFactory);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void EditToolSource([In(), MarshalAs(UnmanagedType.Interface)] IGPTool Tool);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddToolbox([In(), MarshalAs(UnmanagedType.Interface)] IGPToolbox Toolbox);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveToolbox([In(), MarshalAs(UnmanagedType.Interface)] IGPToolbox Toolbox);

        /// <summary>
        /// SubstituteEnvironments has no MarshalAs, so as a COM interop bool it crosses as
        /// VARIANT_BOOL: true is sent as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InvokeTool([In(), ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int Parent, [In(), MarshalAs(UnmanagedType.Interface)] IGPTool Tool, [In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray Parameters, [In()] bool SubstituteEnvironments);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void InvokeProcess([In(), ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int Parent, [In(), MarshalAs(UnmanagedType.Interface)] IMdProcess process, [In(), MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray Parameters, [In()] bool SubstituteEnvironments);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowToolHelp([In(), ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int Parent, [In(), MarshalAs(UnmanagedType.Interface)] IGPTool Tool);

        /// <summary>
        /// A null native pointer is returned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGPTool GetToolbyNameString([In(), MarshalAs(UnmanagedType.BStr)] string NameString);
    }
}
