/*
 * Binds a creatable COM class that runs as an application extension. Startup and Shutdown frame
 * its life, and the ArcToolbox property exposes an IArcToolbox, the interface ArcToolboxClass
 * implements. Callbacks from both IDocumentEvents and IGxDocumentEvents arrive here. Every member
 * is an extern InternalCall forwarded to the COM object registered under the class Guid, and
 * IPersistStream lets the host save and load its state.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using ESRI.ArcGIS;
using ESRI.ArcGIS.Geoprocessing;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;

using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.ArcCatalog;
using ESRI.ArcGIS.CatalogUI;

namespace ESRI.ArcGIS.GeoprocessingUI
{
    /// <summary>
    /// Coclass ArcToolboxExtension
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("BD6262BC-D9D4-4B93-87E0-E442702D93E6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ArcToolboxExtensionClass : ArcToolboxExtension, IExtension, IArcToolboxExtension, IDocumentEvents, IGxDocumentEvents, IPersist, IPersistStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public extern virtual string get_Name();
        /// <summary>
        /// initializationData is marshaled as a VARIANT passed by reference, so the COM side can
        /// both read and replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Startup([In][MarshalAs(UnmanagedType.Struct)] ref object initializationData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Shutdown();
        public extern virtual IArcToolbox ArcToolbox { [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ActiveViewChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void MapsChanged();
        /// <summary>
        /// x and y are the coordinates the event supplies. The COM object sets handled to report
        /// whether it dealt with the context menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void OnContextMenu(
            [In] int x, 
            [In] int y, 
            out bool handled);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void NewDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void OpenDocument();
        /// <summary>
        /// Returns a bool to the event source, unlike the other document callbacks, which return
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool BeforeCloseDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void CloseDocument();
        /// <summary>
        /// IGxDocumentEvents repeats several IDocumentEvents names, so these explicit
        /// implementations give that interface its own entries. Without them, the public methods
        /// above would serve both interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGxDocumentEvents.ActiveViewChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGxDocumentEvents.OnContextMenu(
            [In] int x, 
            [In] int y, 
            out bool handled);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGxDocumentEvents.NewDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGxDocumentEvents.OpenDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IGxDocumentEvents.CloseDocument();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetClassID(out Guid pClassID);
        /// <summary>
        /// Explicit so IPersistStream has its own GetClassID entry beside the public one that
        /// serves IPersist.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IPersistStream.GetClassID(out Guid pClassID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Load([In][MarshalAs(UnmanagedType.Interface)] IStream pstm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Save(
            [In][MarshalAs(UnmanagedType.Interface)] IStream pstm, 
            [In] int fClearDirty);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }
}
