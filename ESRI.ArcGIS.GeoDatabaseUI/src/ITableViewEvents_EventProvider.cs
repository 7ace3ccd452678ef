/*
 * Connects COM connection-point events from one source object to .NET delegates for two table-view
 * events, OnSelectToggle and OnCellMove. The constructor only stores the source as a
 * connection-point container. The first add_ call looks up the connection point and creates the
 * helper list. Each add_ advises a new sink helper and keeps its cookie, and each remove_
 * unadvises the first helper holding an equal delegate, releasing the connection point when the
 * last helper goes. Every add_ and remove_ locks on the instance, so they run one at a time.
 */
namespace ESRI.ArcGIS.GeoDatabaseUI
{

using System;

using System.Collections;

using System.Runtime.InteropServices;

using System.Threading;

internal sealed partial class ITableViewEvents_EventProvider : ITableViewEvents_Event, System.IDisposable
{

  private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
  /// <summary>
  /// Holds one sink helper per successful add_, in add order. It is null before the first add_ and
  /// after the last remove_.
  /// </summary>
  private ArrayList m_aEventSinkHelpers;
  private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

  private void Init()
  {
    System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
    System.Guid eventsGuid = new System.Guid(new Byte[] {
223,
224,
253,
234,
29,
37,
54,
73,
170,
167,
10,
246,
212,
219,
214,
133
});
    // Init runs lazily under the lock whenever m_ConnectionPoint is null, so an add_ after a full
    // release looks the connection point up again and starts a fresh list.
    m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
    m_ConnectionPoint = connectionPoint;
    m_aEventSinkHelpers = new ArrayList();
  }

  public void add_OnSelectToggle(ITableViewEvents_OnSelectToggleEventHandler OnSelectToggleEvent)
  {
    Monitor.Enter(this);
    try {
        if (m_ConnectionPoint == null)
          Init();
        ITableViewEvents_SinkHelper sinkHelper = new ITableViewEvents_SinkHelper();
        Int32 cookie = 0;
        // Advise runs before the delegate is stored and the helper is listed, so the cookie it
        // returns is the one remove_ later passes to Unadvise for exactly this helper.
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnSelectToggleDelegate = OnSelectToggleEvent;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      } finally { Monitor.Exit(this); }
  }

  public void remove_OnSelectToggle(ITableViewEvents_OnSelectToggleEventHandler OnSelectToggleEvent)
  {
    Monitor.Enter(this);
    try {
        if (this.m_aEventSinkHelpers == null) return;
        Int32 count = this.m_aEventSinkHelpers.Count;
        Int32 index = 0;
        if (index < count)
        {
          do
          {
            ITableViewEvents_SinkHelper sinkHelper = (ITableViewEvents_SinkHelper)this.m_aEventSinkHelpers[index];
            // Helpers added for OnCellMove leave this field null and are skipped. Only the first
            // helper whose delegate Equals the argument is removed, so a handler subscribed twice
            // needs two removals.
            if (sinkHelper.m_OnSelectToggleDelegate != null && sinkHelper.m_OnSelectToggleDelegate.Equals(OnSelectToggleEvent))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // count was read before RemoveAt, so it is the size before removal. With one
              // OnSelectToggle and one OnCellMove helper, count is 2 and the connection point
              // stays; removing the remaining helper then sees count 1 and releases it.
              if (count > 1) break;
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
              break;
            }
            index = index + 1;
          } while (index < count);
        }
      } finally { Monitor.Exit(this); }
  }

  public void add_OnCellMove(ITableViewEvents_OnCellMoveEventHandler OnCellMoveEvent)
  {
    Monitor.Enter(this);
    try {
        if (m_ConnectionPoint == null)
          Init();
        ITableViewEvents_SinkHelper sinkHelper = new ITableViewEvents_SinkHelper();
        Int32 cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnCellMoveDelegate = OnCellMoveEvent;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      } finally { Monitor.Exit(this); }
  }

  public void remove_OnCellMove(ITableViewEvents_OnCellMoveEventHandler OnCellMoveEvent)
  {
    Monitor.Enter(this);
    try {
        if (this.m_aEventSinkHelpers == null) return;
        Int32 count = this.m_aEventSinkHelpers.Count;
        Int32 index = 0;
        if (index < count)
        {
          do
          {
            ITableViewEvents_SinkHelper sinkHelper = (ITableViewEvents_SinkHelper)this.m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnCellMoveDelegate != null && sinkHelper.m_OnCellMoveDelegate.Equals(OnCellMoveEvent))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count > 1) break;
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
              break;
            }
            index = index + 1;
          } while (index < count);
        }
      } finally { Monitor.Exit(this); }
  }

  public ITableViewEvents_EventProvider(System.Object container) : base()
  {
    m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
  }

  public void Dispose()
  {
    System.GC.SuppressFinalize(this);
  }
}
}
