/*
 * Two sealed classes receive document notifications through the event interfaces they implement
 * and pass each one to a public delegate field of the matching type. Each method calls its field
 * only when it is set, so an unset handler turns a notification into a no-op. The first class also
 * carries VBAReset and returns the context-menu flag as its result. The second hands that flag
 * back through an out parameter instead.
 */
using System; using System.Runtime.InteropServices; namespace ESRI.ArcGIS.ArcCatalog {
/// <summary>
/// With ClassInterfaceType.None no class interface is generated for COM, so callers reach this
/// object only through the interface it implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class IGxDocumentEventsDisp_SinkHelper : IGxDocumentEventsDisp {
    /// <summary>
    /// Starts at zero, and nothing in this class reads or changes it afterwards.
    /// </summary>
    public int m_dwCookie = 0;
    /// <summary>
    /// Being internal, only code in the same assembly can create a sink, and with every delegate
    /// null each notification is ignored until a handler is assigned.
    /// </summary>
    internal IGxDocumentEventsDisp_SinkHelper() {
        m_VBAResetDelegate = null;
        m_CloseDocumentDelegate = null;
        m_OpenDocumentDelegate = null;
        m_NewDocumentDelegate = null;
        m_OnContextMenuDelegate = null;
        m_ActiveViewChangedDelegate = null;
    }
    public IGxDocumentEventsDisp_VBAResetEventHandler m_VBAResetDelegate;
    public void VBAReset() {
        if (m_VBAResetDelegate != null) {
            m_VBAResetDelegate();
        }
    }
    public IGxDocumentEventsDisp_CloseDocumentEventHandler m_CloseDocumentDelegate;
    public void CloseDocument() {
        if (m_CloseDocumentDelegate != null) {
            m_CloseDocumentDelegate();
        }
    }
    public IGxDocumentEventsDisp_OpenDocumentEventHandler m_OpenDocumentDelegate;
    public void OpenDocument() {
        if (m_OpenDocumentDelegate != null) {
            m_OpenDocumentDelegate();
        }
    }
    public IGxDocumentEventsDisp_NewDocumentEventHandler m_NewDocumentDelegate;
    public void NewDocument() {
        if (m_NewDocumentDelegate != null) {
            m_NewDocumentDelegate();
        }
    }
    /// <summary>
    /// If a combined multicast delegate is stored here, all its targets run in order, and only the
    /// last one's return value becomes the handled result.
    /// </summary>
    public IGxDocumentEventsDisp_OnContextMenuEventHandler m_OnContextMenuDelegate;
    /// <summary>
    /// The point goes to the delegate unchanged. With no delegate this returns false, so the
    /// handled result reads as false.
    /// </summary>
    public bool OnContextMenu(int x,int y) {
        if (m_OnContextMenuDelegate != null) {
            return m_OnContextMenuDelegate(x, y);
        }
        return false;
    }
    public IGxDocumentEventsDisp_ActiveViewChangedEventHandler m_ActiveViewChangedDelegate;
    public void ActiveViewChanged() {
        if (m_ActiveViewChangedDelegate != null) {
            m_ActiveViewChangedDelegate();
        }
    }
}
[ClassInterface(ClassInterfaceType.None)]
public sealed class IGxDocumentEvents_SinkHelper : IGxDocumentEvents {
    public int m_dwCookie = 0;
    internal IGxDocumentEvents_SinkHelper() {
        m_CloseDocumentDelegate = null;
        m_OpenDocumentDelegate = null;
        m_NewDocumentDelegate = null;
        m_OnContextMenuDelegate = null;
        m_ActiveViewChangedDelegate = null;
    }
    public IGxDocumentEvents_CloseDocumentEventHandler m_CloseDocumentDelegate;
    public void CloseDocument() {
        if (m_CloseDocumentDelegate != null) {
            m_CloseDocumentDelegate();
        }
    }
    public IGxDocumentEvents_OpenDocumentEventHandler m_OpenDocumentDelegate;
    public void OpenDocument() {
        if (m_OpenDocumentDelegate != null) {
            m_OpenDocumentDelegate();
        }
    }
    public IGxDocumentEvents_NewDocumentEventHandler m_NewDocumentDelegate;
    public void NewDocument() {
        if (m_NewDocumentDelegate != null) {
            m_NewDocumentDelegate();
        }
    }
    public IGxDocumentEvents_OnContextMenuEventHandler m_OnContextMenuDelegate;
    /// <summary>
    /// The delegate takes the flag as out, so a handler always overwrites it. With no delegate, the
    /// flag comes back false.
    /// </summary>
    public void OnContextMenu(int x,int y,out bool handled) {
            if (m_OnContextMenuDelegate != null) {
                m_OnContextMenuDelegate(x, y, out handled);
            }
            else { handled = false; }
        }
    /// <summary>
    /// Assigning this field replaces any earlier handler rather than adding to it, as with every
    /// other delegate field here.
    /// </summary>
    public IGxDocumentEvents_ActiveViewChangedEventHandler m_ActiveViewChangedDelegate;
    public void ActiveViewChanged() {
        if (m_ActiveViewChangedDelegate != null) {
            m_ActiveViewChangedDelegate();
        }
    }
}
}
