/*
 * Bridges a COM object's outgoing events to .NET delegates. The constructor keeps the object's
 * connection-point container, and the first add_ call for any event looks up the connection point
 * for the _IPelvetraPlayerEvents interface. Each add_ call advises a fresh
 * _IPelvetraPlayerEvents_SinkHelper that holds just that one handler, and stores it with its
 * cookie in a shared list. Each remove_ call unadvises the first helper whose field for its event
 * equals the handler. When that helper was the last one, it releases the connection point and
 * clears the list so the next add_ starts over. All add_ and remove_ methods serialize on a
 * monitor held on the instance itself.
 */
#pragma warning disable 1591
#pragma warning disable 0108

namespace MPSLib
{
    internal sealed partial class _IPelvetraPlayerEvents_EventProvider : MPSLib._IPelvetraPlayerEvents_Event, global::System.IDisposable
    {

        /// <summary>
        /// Set once, by the constructor, from the wrapped object. Only Init reads it, to look up
        /// the connection point on each (re)initialization.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per successful add_ call, in subscription order. The remove_
        /// methods scan it from the front, so with duplicate handlers the earliest one goes first.
        /// It is null before the first add_ and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until Init succeeds, and null again after the last handler is removed. The add_
        /// methods test this field, not the list, to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point keyed by the interface GUID of
        /// _IPelvetraPlayerEvents, then starts an empty helper list. Callers hold the instance
        /// monitor. If the lookup throws, neither field is assigned, so m_ConnectionPoint stays
        /// null and the next add_ tries again.
        /// </summary>
        private void Init()
        {
            // The out value lands in a local first, so the field is written only after
            // FindConnectionPoint has returned.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // GUID reads the identifier attributed to the managed interface type. It must be the
            // source interface the COM object exposes, or the container has no matching connection
            // point to hand back.
            System.Guid g = typeof(MPSLib._IPelvetraPlayerEvents).GUID;
            // The container is keyed by interface GUID, and g is passed by reference only because
            // the COM signature declares it that way.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            // A new list is made on every Init. Init runs only on first use or after the last
            // removal has nulled the old list, so no live helpers are lost here.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes h by advising a new sink helper that carries h as its OnPlayStatusChange
        /// delegate. Every other add_ method follows these same steps and differs only in which
        /// helper field it fills.
        /// </summary>
        public void add_OnPlayStatusChange(MPSLib._IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler h)
        {
            // Locking on the instance makes the null test, Init, Advise and the list update one
            // step against every other add_ and remove_. Any outside code that locks the same
            // instance waits as well.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Setup is lazy: the connection point is looked up only when a handler is first
                // added, or first added again after every handler has been removed.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each subscription gets its own helper and its own Advise. Three handlers
                // therefore mean three connections and three cookies, even when all are for the
                // same event.
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink on the COM object. If it throws, the
                // helper is never stored, so the list holds only helpers that were advised.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because Unadvise needs exactly this value to
                // drop this one connection and no other.
                helper.m_dwCookie = cookie;
                // Only this event's field is set here, which is what lets the remove_ methods tell
                // helpers for different events apart.
                helper.m_OnPlayStatusChangeDelegate = h;
                // Adding to the list is the last step, so a helper appears in it only after Advise
                // returned and its cookie was recorded.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Exiting in finally frees the monitor even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops one subscription of h. Nothing happens when the list is null (no add_ yet, or
        /// everything removed) or when no helper matches. Adding the same handler twice makes two
        /// helpers, so two calls are needed to remove both.
        /// </summary>
        public void remove_OnPlayStatusChange(MPSLib._IPelvetraPlayerEvents_OnPlayStatusChangeEventHandler h)
        {
            // Removal takes the same instance monitor as every add_, so the list is never scanned
            // while another thread changes it through these methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no connection point is live, so there is nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // i is the count before removal. It serves as the loop bound and, after a
                    // match, shows whether this was the last helper. The loop stops right after a
                    // match, so the shrunken list is never indexed past its new end.
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        // Every list element was put there by an add_ method as an
                        // _IPelvetraPlayerEvents_SinkHelper, so this cast matches what the list
                        // holds.
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Delegate Equals compares target and method, so a handler built again
                        // from the same method on the same object still matches. The null test
                        // skips helpers whose OnPlayStatusChange field was never set by
                        // add_OnPlayStatusChange.
                        if (((helper.m_OnPlayStatusChangeDelegate != null) 
                                    && helper.m_OnPlayStatusChangeDelegate.Equals(h)))
                        {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the helper is already gone from the list and its connection stays
                            // advised.
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            // The stored cookie identifies exactly this helper's connection, so
                            // other subscriptions to any event stay advised.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Worked case: with 3 helpers, i is 3, so after this removal the 2
                            // others keep using the connection point and the loop ends. With 1
                            // helper, i is 1, so this was the last one and cleanup follows.
                            if ((i > 1))
                            {
                                break;
                            }
                            // Releasing the runtime wrapper's reference to the connection point
                            // and nulling both fields returns the provider to its starting state,
                            // so the next add_ runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            // The break is needed here too, since i no longer matches a list that
                            // has been set to null.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // The monitor is released on every path, including a throwing Unadvise or
                // ReleaseComObject.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h through its own newly advised helper, storing it as
        /// m_OnVideoChangedDelegate after the same lazy Init check used by every add_.
        /// </summary>
        public void add_OnVideoChanged(MPSLib._IPelvetraPlayerEvents_OnVideoChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The connection is advised before the delegate is attached, and the helper is
                // stored only once both are done.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnVideoChangedDelegate = h;
                // Helpers for OnVideoChanged share one list with those for all other events, so
                // the count used by removal covers every event together.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose OnVideoChanged delegate equals h. A helper made by
        /// another event's add_ method was not given an OnVideoChanged delegate and is passed over.
        /// </summary>
        public void remove_OnVideoChanged(MPSLib._IPelvetraPlayerEvents_OnVideoChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // With 2 helpers, one for OnVideoChanged and one for another event, i is 2, so
                    // removing this one leaves the connection point open for the other.
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        if (((helper.m_OnVideoChangedDelegate != null) 
                                    && helper.m_OnVideoChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Cleanup happens only when this helper was the sole entry in the
                            // shared list, not merely the last OnVideoChanged one.
                            if ((i > 1))
                            {
                                break;
                            }
                            // After the release, both fields are null, and add_ calls Init again
                            // on its next use.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnErrorInfo. The helper it creates carries only this delegate and the
        /// cookie returned by Advise.
        /// </summary>
        public void add_OnErrorInfo(MPSLib._IPelvetraPlayerEvents_OnErrorInfoEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // A throwing Advise leaves the list and fields as they were, apart from any
                // connection point Init just obtained.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnErrorInfoDelegate = h;
                // Since each add_ appends, subscribing the same error handler twice stores two
                // helpers, and the COM object holds two connections.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one copy of h from OnErrorInfo. If h was never added, the scan finds no
        /// match and changes nothing.
        /// </summary>
        public void remove_OnErrorInfo(MPSLib._IPelvetraPlayerEvents_OnErrorInfoEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // The null check comes first, so Equals is called only on helpers actually
                        // subscribed to OnErrorInfo.
                        if (((helper.m_OnErrorInfoDelegate != null) 
                                    && helper.m_OnErrorInfoDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // i was read before RemoveAt, so i > 1 means at least one other helper
                            // remains after this removal.
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnBuffering in the same locked sequence: lazy Init, new helper, Advise,
        /// record cookie, set delegate, append.
        /// </summary>
        public void add_OnBuffering(MPSLib._IPelvetraPlayerEvents_OnBufferingEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // Advise is called with the monitor held, so no other add_ or remove_ on this
                // instance runs during the COM call.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBufferingDelegate = h;
                // The list entry is what remove_OnBuffering later searches, so a helper that never
                // reached the list cannot be unadvised through this class.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest OnBuffering helper whose delegate equals h. Later duplicates stay
        /// subscribed until further calls.
        /// </summary>
        public void remove_OnBuffering(MPSLib._IPelvetraPlayerEvents_OnBufferingEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        // The list holds helpers for every event, so each element is cast and then
                        // tested on its OnBuffering field alone.
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        if (((helper.m_OnBufferingDelegate != null) 
                                    && helper.m_OnBufferingDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // This release runs only when the scan found h and the list had
                            // exactly one entry at the start.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnDShowOpened. The first subscription after construction or after a
        /// full removal triggers Init under the lock.
        /// </summary>
        public void add_OnDShowOpened(MPSLib._IPelvetraPlayerEvents_OnDShowOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The cookie comes from the connection point that is live at this moment, which is
                // the same one remove_ later unadvises on.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDShowOpenedDelegate = h;
                // Once appended, the helper stays advised until a matching remove_OnDShowOpened
                // call unadvises it.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one instance of h from OnDShowOpened. With the list already null, the
        /// method returns without touching the connection point.
        /// </summary>
        public void remove_OnDShowOpened(MPSLib._IPelvetraPlayerEvents_OnDShowOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // A new delegate instance for the same method and target still compares
                        // equal, so callers need not keep the original object to unsubscribe.
                        if (((helper.m_OnDShowOpenedDelegate != null) 
                                    && helper.m_OnDShowOpenedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            // Unadvise runs on the current connection point with the cookie
                            // recorded when this helper was advised.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnRealOpened with a dedicated helper and connection, like every other
        /// add_ method.
        /// </summary>
        public void add_OnRealOpened(MPSLib._IPelvetraPlayerEvents_OnRealOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The out parameter is initialized to 0 beforehand, and the value Advise returns
                // replaces it before being stored.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnRealOpenedDelegate = h;
                // The list keeps the helper reachable for later removal, alongside helpers for all
                // other events.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnRealOpened subscription matching h. The loop ends at the first match, so
        /// at most one helper is removed per call.
        /// </summary>
        public void remove_OnRealOpened(MPSLib._IPelvetraPlayerEvents_OnRealOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Helpers filled by other add_ methods were not given an OnRealOpened
                        // delegate, so they fail the null test here.
                        if (((helper.m_OnRealOpenedDelegate != null) 
                                    && helper.m_OnRealOpenedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: OnRealOpened and OnProgress each have one helper, so i is
                            // 2. Removing the OnRealOpened helper breaks here and leaves
                            // OnProgress connected.
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnDVDOpened. The lock covers the lazy Init, so two threads adding at
        /// once cannot both look up a connection point.
        /// </summary>
        public void add_OnDVDOpened(MPSLib._IPelvetraPlayerEvents_OnDVDOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // Each Advise returns a separate cookie, and the helper is the sink object
                // registered with the COM side.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDVDOpenedDelegate = h;
                // After this, m_aEventSinkHelpers.Count is one higher, which is what the removal
                // count check relies on.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops the first OnDVDOpened helper equal to h, then tears down the connection point only
        /// if it was the last helper overall.
        /// </summary>
        public void remove_OnDVDOpened(MPSLib._IPelvetraPlayerEvents_OnDVDOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Matching uses the delegate's value equality, not a reference comparison,
                        // so an equal delegate rebuilt from the same method and target matches.
                        if (((helper.m_OnDVDOpenedDelegate != null) 
                                    && helper.m_OnDVDOpenedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // The connection point wrapper is released while the monitor is still
                            // held, so no concurrent add_ can use it mid-release.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnQTOpened with its own helper and connection, following the same
        /// locked steps as the other add_ methods.
        /// </summary>
        public void add_OnQTOpened(MPSLib._IPelvetraPlayerEvents_OnQTOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // Advise may throw before any state here changes except a fresh Init, and the
                // finally still releases the monitor.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnQTOpenedDelegate = h;
                // The helper is stored only after both its cookie and its OnQTOpened delegate are
                // set.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one copy of h from OnQTOpened. Removing a handler that was never added is a
        /// no-op.
        /// </summary>
        public void remove_OnQTOpened(MPSLib._IPelvetraPlayerEvents_OnQTOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // This test only looks at the OnQTOpened field, so a handler object
                        // subscribed to several events is removed from this one alone.
                        if (((helper.m_OnQTOpenedDelegate != null) 
                                    && helper.m_OnQTOpenedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Reached only when i is 1, meaning this OnQTOpened helper was the
                            // only subscription of any kind.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnFlashOpened. If the connection point had been released by an earlier
        /// last removal, Init fetches it again here.
        /// </summary>
        public void add_OnFlashOpened(MPSLib._IPelvetraPlayerEvents_OnFlashOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The helper is registered as a sink before it is given its delegate, and the list
                // entry is added last.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnFlashOpenedDelegate = h;
                // The list order matches subscription order, which decides which duplicate a later
                // remove_ finds first.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest OnFlashOpened helper equal to h and unadvises its connection.
        /// </summary>
        public void remove_OnFlashOpened(MPSLib._IPelvetraPlayerEvents_OnFlashOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // A helper subscribed to another event is skipped here because its
                        // OnFlashOpened field was never set by add_OnFlashOpened.
                        if (((helper.m_OnFlashOpenedDelegate != null) 
                                    && helper.m_OnFlashOpenedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // When other helpers remain, the connection point and list are kept as
                            // they are for them.
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnEnterFullScreen through a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnEnterFullScreen(MPSLib._IPelvetraPlayerEvents_OnEnterFullScreenEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The connection point used here is the one Init stored, shared by all
                // subscriptions until the last one is removed.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnEnterFullScreenDelegate = h;
                // The helper count grows by one per call, with no check for an existing equal
                // handler.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one copy of h from OnEnterFullScreen, leaving any duplicates and other
        /// events untouched.
        /// </summary>
        public void remove_OnEnterFullScreen(MPSLib._IPelvetraPlayerEvents_OnEnterFullScreenEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // The null test guards Equals, and only helpers subscribed through
                        // add_OnEnterFullScreen can pass it.
                        if (((helper.m_OnEnterFullScreenDelegate != null) 
                                    && helper.m_OnEnterFullScreenDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Here the list had exactly one helper at entry, so after RemoveAt it
                            // is empty and is dropped along with the connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnLeaveFullScreen in the same locked add sequence used by every other
        /// event.
        /// </summary>
        public void add_OnLeaveFullScreen(MPSLib._IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The cookie identifies this helper's connection and is needed later by
                // remove_OnLeaveFullScreen.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLeaveFullScreenDelegate = h;
                // Stored helpers remain advised for as long as they stay in this list.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnLeaveFullScreen helper matching h. A null list or no match leaves
        /// everything unchanged.
        /// </summary>
        public void remove_OnLeaveFullScreen(MPSLib._IPelvetraPlayerEvents_OnLeaveFullScreenEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Only the OnLeaveFullScreen field is compared, so subscriptions of h to
                        // other events survive this call.
                        if (((helper.m_OnLeaveFullScreenDelegate != null) 
                                    && helper.m_OnLeaveFullScreenDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // With i above 1, other helpers still rely on the connection point, so
                            // the method stops after the single removal.
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnVolumeChanged via a freshly advised helper that carries only this
        /// delegate.
        /// </summary>
        public void add_OnVolumeChanged(MPSLib._IPelvetraPlayerEvents_OnVolumeChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // Advise is called on the connection point Init found, and its cookie is kept per
                // helper, not per event.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnVolumeChangedDelegate = h;
                // Two equal volume handlers added in turn give two list entries and two separate
                // COM connections.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose OnVolumeChanged delegate equals h, unadvising that
        /// one connection.
        /// </summary>
        public void remove_OnVolumeChanged(MPSLib._IPelvetraPlayerEvents_OnVolumeChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Helpers for other events fail the null test, so only OnVolumeChanged
                        // subscriptions are compared with h.
                        if (((helper.m_OnVolumeChangedDelegate != null) 
                                    && helper.m_OnVolumeChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // The connection point is released only when this was the sole helper;
                            // afterwards both fields are null until the next add_.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnBalanceChanged with a dedicated helper and cookie, under the instance
        /// monitor.
        /// </summary>
        public void add_OnBalanceChanged(MPSLib._IPelvetraPlayerEvents_OnBalanceChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The helper object is what the COM side calls back into, so it is kept in the
                // list to stay referenced.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnBalanceChangedDelegate = h;
                // Appending completes the subscription; before this point a remove_ call could not
                // find it.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnBalanceChanged subscription matching h, and tears down the connection
        /// point if the list is left empty.
        /// </summary>
        public void remove_OnBalanceChanged(MPSLib._IPelvetraPlayerEvents_OnBalanceChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Equals on the stored delegate decides the match, so any delegate equal
                        // to h works, not only the same reference.
                        if (((helper.m_OnBalanceChangedDelegate != null) 
                                    && helper.m_OnBalanceChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with 4 helpers, i is 4, so removal leaves 3 and the
                            // connection point stays advised for them.
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnMuteChanged following the same locked add sequence, including the
        /// lazy Init.
        /// </summary>
        public void add_OnMuteChanged(MPSLib._IPelvetraPlayerEvents_OnMuteChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // A new helper and cookie are made even when h is already subscribed to
                // OnMuteChanged.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMuteChangedDelegate = h;
                // The helper enters the shared list, where the count across all events governs
                // when teardown happens.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops the earliest OnMuteChanged helper equal to h. If no helper matches, the connection
        /// point and list are left alone.
        /// </summary>
        public void remove_OnMuteChanged(MPSLib._IPelvetraPlayerEvents_OnMuteChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Helpers from other add_ methods are skipped because this code never sets
                        // their OnMuteChanged field.
                        if (((helper.m_OnMuteChangedDelegate != null) 
                                    && helper.m_OnMuteChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Teardown happens only when this helper was the only one, so the next
                            // subscription to any event calls Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnDisplayModeChanged through a newly advised helper recorded in the
        /// shared list.
        /// </summary>
        public void add_OnDisplayModeChanged(MPSLib._IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is stored before the delegate, and both are in place
                // before the helper is appended.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDisplayModeChangedDelegate = h;
                // The list is non-null here, because either it already existed or Init just
                // created it.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one copy of h from OnDisplayModeChanged and unadvises only that helper's
        /// connection.
        /// </summary>
        public void remove_OnDisplayModeChanged(MPSLib._IPelvetraPlayerEvents_OnDisplayModeChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Both conditions must hold: this event's field is set, and it equals h by
                        // delegate equality.
                        if (((helper.m_OnDisplayModeChangedDelegate != null) 
                                    && helper.m_OnDisplayModeChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Reached only when the list held one helper at entry, so nothing else
                            // still needs the connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnProgress with its own helper and connection, like each other add_
        /// method.
        /// </summary>
        public void add_OnProgress(MPSLib._IPelvetraPlayerEvents_OnProgressEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // Each OnProgress subscription is a separate COM connection with its own cookie.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnProgressDelegate = h;
                // Storing the helper keeps it reachable and lets remove_OnProgress find its cookie
                // later.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnProgress subscription equal to h. The scan ends at the first match.
        /// </summary>
        public void remove_OnProgress(MPSLib._IPelvetraPlayerEvents_OnProgressEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // A helper added for another event never had its OnProgress field set
                        // here, so it cannot match.
                        if (((helper.m_OnProgressDelegate != null) 
                                    && helper.m_OnProgressDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Nulling both fields after the release is what makes the add_ methods
                            // run Init on their next call.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnMediaAttributeChanged, creating a helper, advising it and recording
        /// its cookie under the lock.
        /// </summary>
        public void add_OnMediaAttributeChanged(MPSLib._IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The connection point here is either the one already live or the one Init has
                // just fetched.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMediaAttributeChangedDelegate = h;
                // Each call appends a new entry, so subscriptions accumulate in the order they
                // were made.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops the first OnMediaAttributeChanged helper equal to h, leaving later duplicates
        /// subscribed.
        /// </summary>
        public void remove_OnMediaAttributeChanged(MPSLib._IPelvetraPlayerEvents_OnMediaAttributeChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Equality is checked only on this event's field, so other subscriptions
                        // of h are unaffected.
                        if (((helper.m_OnMediaAttributeChangedDelegate != null) 
                                    && helper.m_OnMediaAttributeChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // As in every remove_ method, i counts all helpers for all events as
                            // they were before this removal.
                            if ((i > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnPlayRateChanged with a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnPlayRateChanged(MPSLib._IPelvetraPlayerEvents_OnPlayRateChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The helper becomes a COM sink here and is tied to this provider by its stored
                // cookie.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPlayRateChangedDelegate = h;
                // The appended helper is the only record this class keeps of the subscription.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one copy of h from OnPlayRateChanged. A null list returns immediately.
        /// </summary>
        public void remove_OnPlayRateChanged(MPSLib._IPelvetraPlayerEvents_OnPlayRateChangedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Only helpers created by add_OnPlayRateChanged carry a delegate in this
                        // field, so others fail the test.
                        if (((helper.m_OnPlayRateChangedDelegate != null) 
                                    && helper.m_OnPlayRateChangedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // After the last helper is removed, the wrapper reference is released
                            // and the provider starts from scratch on the next add_.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnAudioPluginSetup through its own helper, advised under the instance
        /// monitor.
        /// </summary>
        public void add_OnAudioPluginSetup(MPSLib._IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The cookie ties this helper's connection to the later Unadvise in
                // remove_OnAudioPluginSetup.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnAudioPluginSetupDelegate = h;
                // Appending increases the shared count, which keeps the connection point alive for
                // this helper.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest OnAudioPluginSetup helper equal to h and unadvises its connection.
        /// </summary>
        public void remove_OnAudioPluginSetup(MPSLib._IPelvetraPlayerEvents_OnAudioPluginSetupEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // The null check limits Equals to helpers subscribed for
                        // OnAudioPluginSetup.
                        if (((helper.m_OnAudioPluginSetupDelegate != null) 
                                    && helper.m_OnAudioPluginSetupDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Only when this was the last helper of any event are the connection
                            // point and list discarded.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnVideoPluginSetup by the same locked sequence: lazy Init, new helper,
        /// Advise, cookie, delegate, append.
        /// </summary>
        public void add_OnVideoPluginSetup(MPSLib._IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails, the exception leaves this method after the finally releases the
                // monitor, and no list entry is added.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnVideoPluginSetupDelegate = h;
                // A duplicate handler here produces another entry and another connection, not a
                // shared one.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one copy of h from OnVideoPluginSetup, leaving any other helpers and their
        /// connections in place.
        /// </summary>
        public void remove_OnVideoPluginSetup(MPSLib._IPelvetraPlayerEvents_OnVideoPluginSetupEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // The match needs a set OnVideoPluginSetup field equal to h; all other
                        // helpers are passed over.
                        if (((helper.m_OnVideoPluginSetupDelegate != null) 
                                    && helper.m_OnVideoPluginSetupDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // With i equal to 1, the list had only this helper, so the connection
                            // point is released and both fields reset.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes h for OnWMPlayerOpened through a new helper advised on the shared connection
        /// point.
        /// </summary>
        public void add_OnWMPlayerOpened(MPSLib._IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                MPSLib._IPelvetraPlayerEvents_SinkHelper helper = new MPSLib._IPelvetraPlayerEvents_SinkHelper();
                int cookie = 0;
                // The connection point is non-null here, because either it was already set or Init
                // just assigned it.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWMPlayerOpenedDelegate = h;
                // The helper is kept with its cookie so remove_OnWMPlayerOpened can undo exactly
                // this connection.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnWMPlayerOpened subscription equal to h, with the same last-helper teardown
        /// as every remove_ method.
        /// </summary>
        public void remove_OnWMPlayerOpened(MPSLib._IPelvetraPlayerEvents_OnWMPlayerOpenedEventHandler h)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int i = this.m_aEventSinkHelpers.Count;
                    for (
                    int j = 0; (j < i); j = (j + 1))
                    {
                        MPSLib._IPelvetraPlayerEvents_SinkHelper helper = ((MPSLib._IPelvetraPlayerEvents_SinkHelper)(this.m_aEventSinkHelpers[j]));
                        // Helpers not created by add_OnWMPlayerOpened have no delegate set in this
                        // field and are skipped.
                        if (((helper.m_OnWMPlayerOpenedDelegate != null) 
                                    && helper.m_OnWMPlayerOpenedDelegate.Equals(h)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(j);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((i > 1))
                            {
                                break;
                            }
                            // Reached only when this helper was the whole list, so no other
                            // subscription still needs the connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the container and does not look up a connection point; that waits until the
        /// first add_. The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IPelvetraPlayerEvents_EventProvider(object containerObject)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(containerObject));
        }

        /// <summary>
        /// Runs the instance's finalization logic now, then tells the garbage collector not to run
        /// it again.
        /// </summary>
        public void Dispose()
        {
            // GetMethod finds object's protected Finalize. Because Invoke on a virtual method
            // dispatches to the runtime type's override, any finalizer the class declares runs
            // here, not object's empty one.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Without this call, the collector would run that finalizer a second time when the
            // object is collected.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
