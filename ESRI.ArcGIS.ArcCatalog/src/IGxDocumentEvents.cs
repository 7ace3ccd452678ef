/*
 * Declares COM interop contracts for catalog document events: a vtable interface, a dispatch
 * interface that also has VBAReset, and one delegate type for each event of each interface. The
 * delegates are marked ComVisible(false), so they are not exported to COM.
 */
namespace ESRI.ArcGIS.ArcCatalog
{


    using System;
    using System.Runtime.InteropServices;
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Catalog;
    using ESRI.ArcGIS.Framework;
    using ESRI.ArcGIS.Geometry;



    /// <summary>
    /// This interface is called through its vtable, so member order must match the COM definition
    /// because slots are assigned by position.
    /// </summary>
    [Guid("C7A4B69C-62E7-11d2-8D47-080009EE4E51")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGxDocumentEvents
    {
        void ActiveViewChanged();
        /// <summary>
        /// The implementer sets handled to report whether it dealt with the request.
        /// </summary>
        void OnContextMenu([In] int x, [In] int y, out bool handled);
        void NewDocument();
        void OpenDocument();
        void CloseDocument();
    }

    /// <summary>
    /// The disp interface for IGxDocumentEvents
    /// </summary>
    [Guid("9D0DD4E7-62E7-11d2-8D47-080009EE4E51")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    public interface IGxDocumentEventsDisp
    {
        void ActiveViewChanged();
        /// <summary>
        /// Returns the handled flag instead of using an out parameter.
        /// </summary>
        bool OnContextMenu([In] int x, [In] int y);
        void NewDocument();
        void OpenDocument();
        void CloseDocument();
        /// <summary>
        /// Has no counterpart in IGxDocumentEvents.
        /// </summary>
        void VBAReset();
    }

    [ComVisible(false)]
    public delegate void IGxDocumentEventsDisp_ActiveViewChangedEventHandler(); 

    [ComVisible(false)]
    public delegate void IGxDocumentEventsDisp_CloseDocumentEventHandler();

    [ComVisible(false)]
    public delegate void IGxDocumentEventsDisp_NewDocumentEventHandler();

    /// <summary>
    /// Returns bool to match the dispatch OnContextMenu.
    /// </summary>
    [ComVisible(false)]
    public delegate bool IGxDocumentEventsDisp_OnContextMenuEventHandler([In] int x, [In] int y);

    [ComVisible(false)]
    public delegate void IGxDocumentEventsDisp_OpenDocumentEventHandler();

    [ComVisible(false)]
    public delegate void IGxDocumentEventsDisp_VBAResetEventHandler();


    // Event Handler Interface 
    // --------------------------------------------------------------

    [ComVisible(false)]
    public delegate void IGxDocumentEvents_ActiveViewChangedEventHandler();

    [ComVisible(false)]
    public delegate void IGxDocumentEvents_CloseDocumentEventHandler();

    [ComVisible(false)]
    public delegate void IGxDocumentEvents_NewDocumentEventHandler();

    /// <summary>
    /// Keeps the out parameter of the vtable OnContextMenu.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGxDocumentEvents_OnContextMenuEventHandler(
        [In] int x,
        [In] int y,
        out bool handled);

    [ComVisible(false)]
    public delegate void IGxDocumentEvents_OpenDocumentEventHandler();
}
