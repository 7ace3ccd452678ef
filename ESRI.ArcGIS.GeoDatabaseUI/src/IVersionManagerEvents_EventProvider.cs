/*
 * Turns COM connection-point notifications about versions being created, deleted and renamed into
 * calls on .NET delegates. A constructor argument supplies the container, and the connection point
 * is fetched only when the first handler is added. Every handler gets its own sink helper and
 * Advise cookie, and all helpers share one list and one connection point. Removing the last helper
 * releases the connection point and clears the list, and the next add_ starts over through Init.
 * Locking on the instance keeps list and connection point changes from interleaving.
 */
namespace ESRI.ArcGIS.GeoDatabaseUI
{

using System;

using System.Collections;

using System.Runtime.InteropServices;

using System.Threading;

internal sealed partial class IVersionManagerEvents_EventProvider : IVersionManagerEvents_Event, System.IDisposable
{

  private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
  private ArrayList m_aEventSinkHelpers;
  /// <summary>
  /// This field is non-null exactly while the list is in use. The add_ methods test it to decide
  /// whether Init must run first.
  /// </summary>
  private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

  private void Init()
  {
    System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
    System.Guid eventsGuid = new System.Guid(new Byte[] {
181,
82,
98,
47,
1,
148,
46,
73,
129,
248,
71,
183,
149,
163,
245,
207
});
    // All three event kinds share this one connection point, so a single list holds helpers for
    // created, deleted and renamed handlers alike.
    m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
    m_ConnectionPoint = connectionPoint;
    m_aEventSinkHelpers = new ArrayList();
  }

  public void add_OnVersionCreated(IVersionManagerEvents_OnVersionCreatedEventHandler OnVersionCreatedEvent)
  {
    Monitor.Enter(this);
    try {
        if (m_ConnectionPoint == null)
          Init();
        IVersionManagerEvents_SinkHelper sinkHelper = new IVersionManagerEvents_SinkHelper();
        Int32 cookie = 0;
        // Each subscription makes its own Advise call, so three handlers mean three separate sinks
        // on the same connection point, each carrying only the one delegate field assigned here.
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnVersionCreatedDelegate = OnVersionCreatedEvent;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      } finally { Monitor.Exit(this); }
  }

  public void remove_OnVersionCreated(IVersionManagerEvents_OnVersionCreatedEventHandler OnVersionCreatedEvent)
  {
    Monitor.Enter(this);
    try {
        // Returns without action when nothing was ever added or everything was already removed,
        // since both leave the list null.
        if (this.m_aEventSinkHelpers == null) return;
        Int32 count = this.m_aEventSinkHelpers.Count;
        Int32 index = 0;
        if (index < count)
        {
          do
          {
            IVersionManagerEvents_SinkHelper sinkHelper = (IVersionManagerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
            // Only this event's delegate field is compared. A handler subscribed to
            // OnVersionDeleted sits in a different field and is not touched, even if it equals the
            // argument.
            if (sinkHelper.m_OnVersionCreatedDelegate != null && sinkHelper.m_OnVersionCreatedDelegate.Equals(OnVersionCreatedEvent))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // Example: with one created, one deleted and one renamed subscription, count is 3,
              // so removing one keeps the connection point. Only when count was 1 before RemoveAt
              // is the connection point released and both fields reset.
              if (count > 1) break;
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              // A null list makes later removals return early and makes the next add_ rebuild
              // state through Init.
              m_aEventSinkHelpers = null;
              break;
            }
            index = index + 1;
          } while (index < count);
        }
      } finally { Monitor.Exit(this); }
  }

  public void add_OnVersionDeleted(IVersionManagerEvents_OnVersionDeletedEventHandler OnVersionDeletedEvent)
  {
    Monitor.Enter(this);
    try {
        if (m_ConnectionPoint == null)
          Init();
        IVersionManagerEvents_SinkHelper sinkHelper = new IVersionManagerEvents_SinkHelper();
        Int32 cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnVersionDeletedDelegate = OnVersionDeletedEvent;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      } finally { Monitor.Exit(this); }
  }

  public void remove_OnVersionDeleted(IVersionManagerEvents_OnVersionDeletedEventHandler OnVersionDeletedEvent)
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
            IVersionManagerEvents_SinkHelper sinkHelper = (IVersionManagerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnVersionDeletedDelegate != null && sinkHelper.m_OnVersionDeletedDelegate.Equals(OnVersionDeletedEvent))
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

  public void add_OnVersionRenamed(IVersionManagerEvents_OnVersionRenamedEventHandler OnVersionRenamedEvent)
  {
    Monitor.Enter(this);
    try {
        if (m_ConnectionPoint == null)
          Init();
        IVersionManagerEvents_SinkHelper sinkHelper = new IVersionManagerEvents_SinkHelper();
        Int32 cookie = 0;
        this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
        sinkHelper.m_dwCookie = cookie;
        sinkHelper.m_OnVersionRenamedDelegate = OnVersionRenamedEvent;
        this.m_aEventSinkHelpers.Add(sinkHelper);
      } finally { Monitor.Exit(this); }
  }

  public void remove_OnVersionRenamed(IVersionManagerEvents_OnVersionRenamedEventHandler OnVersionRenamedEvent)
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
            IVersionManagerEvents_SinkHelper sinkHelper = (IVersionManagerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
            if (sinkHelper.m_OnVersionRenamedDelegate != null && sinkHelper.m_OnVersionRenamedDelegate.Equals(OnVersionRenamedEvent))
            {
              m_aEventSinkHelpers.RemoveAt(index);
              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count > 1) break;
              Marshal.ReleaseComObject(m_ConnectionPoint);
              m_ConnectionPoint = null;
              m_aEventSinkHelpers = null;
              break;
            }
            // The loop leaves through break at the first match, so indices shifted by RemoveAt are
            // never read.
            index = index + 1;
          } while (index < count);
        }
      } finally { Monitor.Exit(this); }
  }

  public IVersionManagerEvents_EventProvider(System.Object container) : base()
  {
    // The cast throws if the object passed in does not implement the container interface. No
    // connection point is looked up until the first add_.
    m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
  }

  /// <summary>
  /// Suppresses finalization; no finalizer logic is defined for this provider.
  /// </summary>
  public void Dispose()
  {
    System.GC.SuppressFinalize(this);
  }
}
}
