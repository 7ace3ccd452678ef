/*
 * Binds a creatable COM class that manages geoprocessing toolboxes and tools. It takes the
 * application in OnCreate, adds and removes toolboxes, looks up a tool from a name string, creates
 * tools into a destination, runs tools or model processes, edits tool source and shows tool help.
 * Every member is an extern InternalCall, so each call goes through the implemented COM interface
 * to the object registered under the class Guid, and no logic runs in .NET. IPersist and
 * IPersistStream let a host save and restore the object's state through a stream.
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
    /// <summary>
    /// Coclass ArcToolbox
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0B1A757C-1E28-4CF2-9804-F1825A2A30B6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ArcToolboxClass : ArcToolbox, IArcToolbox, IPersist, IPersistStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void OnCreate([In][MarshalAs(UnmanagedType.Interface)] AppRef app);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void OnDestroy();
        public extern virtual int hWnd { [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
        get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Refresh();
        /// <summary>
        /// destination is marshaled as a bare IUnknown, so any COM object can be passed, and the
        /// result comes back as an IArray rather than a single tool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IArray CreateTool(
            [In] esriGPToolType Type, 
            [In][MarshalAs(UnmanagedType.IUnknown)] object destination, 
            [In][MarshalAs(UnmanagedType.Interface)] IGPToolExtensionFactory ToolExtensionFactory);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void EditToolSource([In][MarshalAs(UnmanagedType.Interface)] IGPTool Tool);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void AddToolbox([In][MarshalAs(UnmanagedType.Interface)] IGPToolbox Toolbox);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void RemoveToolbox([In][MarshalAs(UnmanagedType.Interface)] IGPToolbox Toolbox);
        /// <summary>
        /// Parent is a window handle carried as an int through the OLE_HANDLE alias. Parameters
        /// holds the tool's arguments as an IArray, and SubstituteEnvironments is passed on to the
        /// COM side unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void InvokeTool(
            [In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int Parent, 
            [In][MarshalAs(UnmanagedType.Interface)] IGPTool Tool, 
            [In][MarshalAs(UnmanagedType.Interface)] IArray Parameters, 
            [In] bool SubstituteEnvironments);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void InvokeProcess(
            [In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int Parent, 
            [In][MarshalAs(UnmanagedType.Interface)] IMdProcess process, 
            [In][MarshalAs(UnmanagedType.Interface)] IArray Parameters, 
            [In] bool SubstituteEnvironments);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ShowToolHelp(
            [In][ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int Parent, 
            [In][MarshalAs(UnmanagedType.Interface)] IGPTool Tool);
        /// <summary>
        /// The returned IGPTool can be handed to InvokeTool, ShowToolHelp or EditToolSource, and
        /// the name crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IGPTool GetToolbyNameString([In][MarshalAs(UnmanagedType.BStr)] string NameString);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetClassID(out Guid pClassID);
        /// <summary>
        /// IPersist and IPersistStream both declare GetClassID, so this explicit implementation
        /// gives IPersistStream its own entry while the public method above serves IPersist.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IPersistStream.GetClassID(out Guid pClassID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Load([In][MarshalAs(UnmanagedType.Interface)] IStream pstm);
        /// <summary>
        /// Under IPersistStream, a nonzero fClearDirty asks the object to clear its dirty state
        /// after writing. Load reads back what Save wrote, and GetSizeMax reports an upper bound on
        /// the bytes Save needs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Save(
            [In][MarshalAs(UnmanagedType.Interface)] IStream pstm, 
            [In] int fClearDirty);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }
}
