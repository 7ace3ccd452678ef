/*
 * Connects managed event handlers to COM connection points for two event interfaces, one for
 * toolbox changes and one for model process runs, and declares a COM-imported data type class. A
 * handler added to a provider event makes the provider find the connection point on its first use,
 * wrap the handler in a new sink helper, advise that sink and keep it in a list. The COM source
 * then calls the sink's methods, and the sink forwards each call to its delegate if one is set.
 * Removing a handler finds its sink, unadvises it by cookie and, once the list empties, releases
 * the connection point so the next add starts over. Each provider's connection point and helper
 * list are read and changed only under a lock on the provider.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using ESRI.ArcGIS.esriSystem;
    using ESRI.ArcGIS.Geodatabase;

    /// <summary>
    /// One instance of this sink exists per subscription, and only the delegate for the subscribed
    /// event is set. The source calls every method on every advised sink, so each method skips a
    /// null delegate. With ClassInterfaceType.None, COM sees the sink
    /// only through IGPToolboxEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IGPToolboxEvents_SinkHelper : IGPToolboxEvents
    {
        /// <summary>
        /// The provider's add accessors set exactly one of these six public delegate fields on each
        /// new helper, and only after Advise has returned. Any call that arrives before that finds
        /// the field null and is skipped.
        /// </summary>
        public IGPToolboxEvents_OnToolStateChangedEventHandler m_OnToolStateChangedDelegate;
        public IGPToolboxEvents_OnToolStoredEventHandler m_OnToolStoredDelegate;
        public IGPToolboxEvents_OnToolDeletedEventHandler m_OnToolDeletedDelegate;
        public IGPToolboxEvents_OnToolAddedEventHandler m_OnToolAddedDelegate;
        public IGPToolboxEvents_OnToolboxRenamedEventHandler m_OnToolboxRenamedDelegate;
        public IGPToolboxEvents_OnToolboxDeletedEventHandler m_OnToolboxDeletedDelegate;
        /// <summary>
        /// Cookie that Advise returns for this sink. The remove accessors pass it to Unadvise so
        /// that only this connection is detached. It stays zero until the add accessor copies the
        /// cookie in.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The tool object from the source goes to the handler unchanged, and the same holds for
        /// the three other single-tool callbacks below.
        /// </summary>
        public void OnToolStateChanged(IGPTool a)
        {
            if (this.m_OnToolStateChangedDelegate != null)
            {
                this.m_OnToolStateChangedDelegate(a);
            }
        }

        public void OnToolStored(IGPTool a)
        {
            if (this.m_OnToolStoredDelegate != null)
            {
                this.m_OnToolStoredDelegate(a);
            }
        }

        public void OnToolDeleted(IGPTool a)
        {
            if (this.m_OnToolDeletedDelegate != null)
            {
                this.m_OnToolDeletedDelegate(a);
            }
        }

        public void OnToolAdded(IGPTool a)
        {
            if (this.m_OnToolAddedDelegate != null)
            {
                this.m_OnToolAddedDelegate(a);
            }
        }

        /// <summary>
        /// Both strings reach the handler in the order the source passes them.
        /// </summary>
        public void OnToolboxRenamed(string a, string b)
        {
            if (this.m_OnToolboxRenamedDelegate != null)
            {
                this.m_OnToolboxRenamedDelegate(a, b);
            }
        }

        /// <summary>
        /// Carries no arguments, so the handler learns only that the event fired.
        /// </summary>
        public void OnToolboxDeleted()
        {
            if (this.m_OnToolboxDeletedDelegate != null)
            {
                this.m_OnToolboxDeletedDelegate();
            }
        }

        /// <summary>
        /// Because the constructor is internal, only this assembly can create helpers; in the code
        /// shown they come from the provider's add accessors. The assignments repeat the fields'
        /// default values.
        /// </summary>
        internal IGPToolboxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnToolStateChangedDelegate = null;
            this.m_OnToolStoredDelegate = null;
            this.m_OnToolDeletedDelegate = null;
            this.m_OnToolAddedDelegate = null;
            this.m_OnToolboxRenamedDelegate = null;
            this.m_OnToolboxDeletedDelegate = null;
        }
    }

    internal sealed partial class IGPToolboxEvents_EventProvider : IGPToolboxEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used only by Init to look up the connection point.
        /// Removing the last handler does not clear it, so Init can run again later.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add call, for all six events together. It is null before the
        /// first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means the provider is not connected. Each add accessor tests this field to
        /// decide whether it must call Init first.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init looks up the connection point, then creates a new, empty helper list. If
        /// FindConnectionPoint throws, neither field is assigned, so m_ConnectionPoint stays null
        /// and the next add tries again.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint point;
            // The Guid(byte[]) constructor needs exactly 16 bytes, and these give the event
            // interface's IID. FindConnectionPoint takes the IID by ref, as its interop signature
            // requires.
            Guid iIDEventsGuid = new Guid(new byte[] { 
                0xd8, 0xe8, 0xc7, 0x8e, 0x9a, 0x74, 0x24, 0x4e, 0xb5, 0x39, 3, 0x71, 0xd8, 0x26, 110, 0xe0
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iIDEventsGuid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add makes a separate sink and a separate COM connection. Adding the same handler
        /// twice therefore calls it twice per event, and each remove takes away only one of those
        /// connections.
        /// </summary>
        public event IGPToolboxEvents_OnToolStateChangedEventHandler OnToolStateChanged
        {
            add
            {
                // This lock on the provider is shared by every add and remove of all six events,
                // so Init, Advise and the list update cannot interleave with a concurrent remove.
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGPToolboxEvents_SinkHelper helper = new IGPToolboxEvents_SinkHelper();
                    int pCookie = 0;
                    // Advise registers the sink with the COM source and returns the cookie. If it
                    // throws, the helper is never added to the list.
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    // The delegate is stored after Advise, so an event fired between the two calls
                    // meets a null field and the sink ignores it.
                    helper.m_OnToolStateChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // If nothing was ever added, or the last handler was already removed, there is
                    // nothing to detach.
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    // Helpers are searched in the order they were added. The loop stops at the
                    // first match because it returns right after removing it. Example: for the
                    // list [A with cookie 5, B with cookie 7], removing B's handler gives count 2;
                    // i 1 matches, so RemoveAt(1) and Unadvise(7) run, and the connection point is
                    // kept because count is above 1.
                    for (int i = 0; i < count; i++)
                    {
                        IGPToolboxEvents_SinkHelper helper = (IGPToolboxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // All events share one list, so the null check skips helpers that were
                        // created for other events. Delegate.Equals matches delegates with the
                        // same target and method, so a newly built delegate to the same method
                        // removes the earlier subscription.
                        if (helper.m_OnToolStateChangedDelegate != null && helper.m_OnToolStateChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // The local helper variable still holds the removed sink, so its
                            // cookie is available after RemoveAt.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is taken before RemoveAt, so count <= 1 means the list
                            // has just become empty. The connection point is then released and
                            // both fields are set to null, so the next add runs Init again and
                            // finds the connection point anew.
                            if (count <= 1)
                            {
                                // Because count covers helpers of every event, this release
                                // happens only when no subscription of any kind is left.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern as OnToolStateChanged, but stores the handler in
        /// m_OnToolStoredDelegate.
        /// </summary>
        public event IGPToolboxEvents_OnToolStoredEventHandler OnToolStored
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGPToolboxEvents_SinkHelper helper = new IGPToolboxEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnToolStoredDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IGPToolboxEvents_SinkHelper helper = (IGPToolboxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnToolStoredDelegate != null && helper.m_OnToolStoredDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern, using m_OnToolDeletedDelegate.
        /// </summary>
        public event IGPToolboxEvents_OnToolDeletedEventHandler OnToolDeleted
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGPToolboxEvents_SinkHelper helper = new IGPToolboxEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnToolDeletedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IGPToolboxEvents_SinkHelper helper = (IGPToolboxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnToolDeletedDelegate != null && helper.m_OnToolDeletedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern, using m_OnToolAddedDelegate.
        /// </summary>
        public event IGPToolboxEvents_OnToolAddedEventHandler OnToolAdded
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGPToolboxEvents_SinkHelper helper = new IGPToolboxEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnToolAddedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IGPToolboxEvents_SinkHelper helper = (IGPToolboxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnToolAddedDelegate != null && helper.m_OnToolAddedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern, using m_OnToolboxRenamedDelegate for the
        /// two-string callback.
        /// </summary>
        public event IGPToolboxEvents_OnToolboxRenamedEventHandler OnToolboxRenamed
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGPToolboxEvents_SinkHelper helper = new IGPToolboxEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnToolboxRenamedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IGPToolboxEvents_SinkHelper helper = (IGPToolboxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnToolboxRenamedDelegate != null && helper.m_OnToolboxRenamedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern, using m_OnToolboxDeletedDelegate for the
        /// callback that takes no arguments.
        /// </summary>
        public event IGPToolboxEvents_OnToolboxDeletedEventHandler OnToolboxDeleted
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGPToolboxEvents_SinkHelper helper = new IGPToolboxEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnToolboxDeletedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IGPToolboxEvents_SinkHelper helper = (IGPToolboxEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnToolboxDeletedDelegate != null && helper.m_OnToolboxDeletedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container; nothing is connected until the first add. The cast throws
        /// InvalidCastException if the object does not implement the connection point container
        /// interface.
        /// </summary>
        public IGPToolboxEvents_EventProvider(object pConnectionPointContainerObj)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) pConnectionPointContainerObj;
        }

        /// <summary>
        /// SuppressFinalize keeps the garbage collector from finalizing the provider; no finalizer
        /// logic is defined for it.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Forwards model process callbacks in the same way as the toolbox sink. Each instance serves
    /// one subscription, and COM sees it only through IMdModelEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMdModelEvents_SinkHelper : IMdModelEvents
    {
        /// <summary>
        /// The provider's add accessors set exactly one of these three delegates per helper, after
        /// Advise, and store the cookie in m_dwCookie for the later Unadvise.
        /// </summary>
        public IMdModelEvents_OnProcessChangedEventHandler m_OnProcessChangedDelegate;
        public IMdModelEvents_OnEndProcessExecutionEventHandler m_OnEndProcessExecutionDelegate;
        public IMdModelEvents_OnBeginProcessExecutionEventHandler m_OnBeginProcessExecutionDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Passes the process object from the source straight to the handler.
        /// </summary>
        public void OnProcessChanged(IMdProcess a)
        {
            if (this.m_OnProcessChangedDelegate != null)
            {
                this.m_OnProcessChangedDelegate(a);
            }
        }

        /// <summary>
        /// Passes the process and its messages object to the handler together, in the order
        /// received.
        /// </summary>
        public void OnEndProcessExecution(IMdProcess a, IGPMessages b)
        {
            if (this.m_OnEndProcessExecutionDelegate != null)
            {
                this.m_OnEndProcessExecutionDelegate(a, b);
            }
        }

        /// <summary>
        /// Passes the process object straight to the handler, as OnProcessChanged does.
        /// </summary>
        public void OnBeginProcessExecution(IMdProcess a)
        {
            if (this.m_OnBeginProcessExecutionDelegate != null)
            {
                this.m_OnBeginProcessExecutionDelegate(a);
            }
        }

        /// <summary>
        /// Internal, so in the code shown helpers are created only by the model provider's add
        /// accessors. The assignments match the fields' defaults.
        /// </summary>
        internal IMdModelEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnProcessChangedDelegate = null;
            this.m_OnEndProcessExecutionDelegate = null;
            this.m_OnBeginProcessExecutionDelegate = null;
        }
    }

    internal sealed partial class IMdModelEvents_EventProvider : IMdModelEvents_Event, IDisposable
    {
        /// <summary>
        /// These three fields play the same roles as in the toolbox provider: the container is kept
        /// for later lookups, the list is shared by the three events, and a null connection point
        /// means no connection exists.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Builds the IID from 16 bytes, as the toolbox provider does but with its own value. It
        /// then looks up the connection point and starts an empty helper list; if the lookup
        /// throws, both fields stay null.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint point;
            Guid iIDEventsGuid = new Guid(new byte[] { 
                14, 90, 0x9a, 0xa1, 0x7e, 0xce, 0xa2, 0x4f, 0x9f, 10, 160, 0x27, 0x92, 0x2e, 0xa2, 11
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iIDEventsGuid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add locks the provider and calls Init if no connection exists. It then advises a
        /// new sink, records the cookie and sets the delegate afterwards. Repeated adds of one
        /// handler create separate connections.
        /// </summary>
        public event IMdModelEvents_OnProcessChangedEventHandler OnProcessChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IMdModelEvents_SinkHelper helper = new IMdModelEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnProcessChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means no handler is attached, so the remove does nothing.
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IMdModelEvents_SinkHelper helper = (IMdModelEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // The null test skips helpers that belong to the other two events in the
                        // shared list. Equals matches delegates by target and method, and only the
                        // first match is removed.
                        if (helper.m_OnProcessChangedDelegate != null && helper.m_OnProcessChangedDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Detaches this sink with the cookie kept since its add; the local
                            // helper variable still holds that cookie after RemoveAt.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count counts the helpers before RemoveAt, so this branch runs once the
                            // list is empty. The connection point is released, and the next add
                            // starts again from Init.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as OnProcessChanged, storing the handler in
        /// m_OnEndProcessExecutionDelegate.
        /// </summary>
        public event IMdModelEvents_OnEndProcessExecutionEventHandler OnEndProcessExecution
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IMdModelEvents_SinkHelper helper = new IMdModelEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnEndProcessExecutionDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IMdModelEvents_SinkHelper helper = (IMdModelEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnEndProcessExecutionDelegate != null && helper.m_OnEndProcessExecutionDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as OnProcessChanged, storing the handler in
        /// m_OnBeginProcessExecutionDelegate.
        /// </summary>
        public event IMdModelEvents_OnBeginProcessExecutionEventHandler OnBeginProcessExecution
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IMdModelEvents_SinkHelper helper = new IMdModelEvents_SinkHelper();
                    int pCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pCookie);
                    helper.m_dwCookie = pCookie;
                    helper.m_OnBeginProcessExecutionDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers == null) return;
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IMdModelEvents_SinkHelper helper = (IMdModelEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if (helper.m_OnBeginProcessExecutionDelegate != null && helper.m_OnBeginProcessExecutionDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Casts and stores the container only, and defers the connection point lookup to the first
        /// add. An object that lacks the container interface causes an InvalidCastException here.
        /// </summary>
        public IMdModelEvents_EventProvider(object pConnectionPointContainerObj)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) pConnectionPointContainerObj;
        }

        /// <summary>
        /// Only suppresses finalization and leaves the connection point and helper list as they
        /// are. Sinks are detached only through the remove accessors.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComImport with runtime-implemented extern members means no managed body exists, and every
    /// call goes through to the COM object of this CLSID. FCanCreate marks the class as
    /// creatable.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("F01AFA4E-875B-4E31-AEBF-184F924724BF")]
    public class DEDatasetTypeClass : DEDatasetType, IDEDatasetType, IDataElementType, IGPDataType, IGxFilterInfo, IClone
    {
        /// <summary>
        /// Both strings are marshaled as BSTRs. The result comes back as a COM interface, which the
        /// runtime wraps in a managed object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IDataElement CreateOutputDataElement([MarshalAs(UnmanagedType.BStr), In] string CatalogPath, [MarshalAs(UnmanagedType.BStr), In] string optionalWorkspace);
        /// <summary>
        /// The text goes to the COM object as a BSTR, and the returned value is whatever IGPValue
        /// that object builds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IGPValue CreateValue([MarshalAs(UnmanagedType.BStr), In] string text);
        /// <summary>
        /// Clone, Assign, IsEqual and IsIdentical come from IClone. Each passes or returns other
        /// objects as COM interfaces, with no managed logic of its own.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IClone Clone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Assign([MarshalAs(UnmanagedType.Interface), In] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsEqual([MarshalAs(UnmanagedType.Interface), In] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsIdentical([MarshalAs(UnmanagedType.Interface), In] IClone other);
        /// <summary>
        /// Returns the COM object's validation message for the given data type as an IGPMessage
        /// interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IGPMessage ValidateDataType([MarshalAs(UnmanagedType.Interface), In] IGPDataType Type);
        /// <summary>
        /// Passes both the value and the domain as COM interfaces and returns the resulting
        /// IGPMessage.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IGPMessage ValidateValue([MarshalAs(UnmanagedType.Interface), In] IGPValue Value, [MarshalAs(UnmanagedType.Interface), In] IGPDomain Domain);
        /// <summary>
        /// These properties are read-only; each has only an extern getter that calls into the COM
        /// object. String results are marshaled as BSTRs.
        /// </summary>
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern string DisplayName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern UID ControlCLSID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern IName FullName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern string HelpFile { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern int HelpContext { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        public virtual extern string MetadataFile { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The filter arrays are returned as IArray interfaces from the COM object, one for opening
        /// and one for saving.
        /// </summary>
        public virtual extern IArray OpenGxObjectFilters { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern IArray SaveGxObjectFilters { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
