/*
 * Bridges COM connection-point events from a camera control object to .NET delegates. The
 * constructor keeps the source object as a connection-point container. The first handler added for
 * any of the ten events looks up the connection point for the _ICamControlEvents interface. Each
 * add then creates a _ICamControlEvents_SinkHelper, advises it on that point and records it with
 * its cookie. Each remove finds the first helper holding an equal delegate for its event and
 * unadvises it; when that was the last helper of any kind, it releases the connection point, so
 * the next add starts the lookup over. Every add and remove locks on the provider instance because
 * they all share the helper list and the connection point.
 */
namespace CameraControlLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class _ICamControlEvents_EventProvider : _ICamControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init asks it for the connection point each time the
        /// connection is rebuilt after the last handler has been removed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers for all ten events together, one per added handler, each carrying the
        /// cookie from its Advise call. Null before the first add and again after the last remove;
        /// the remove methods treat that null as "nothing to do".
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every event. Set by Init and cleared, together with the helper list, by the
        /// remove that takes out the last helper.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point by the GUID of the _ICamControlEvents interface and starts
        /// an empty helper list. Only the add methods call it, under the lock and only when no
        /// connection point is held, so after a full teardown a fresh list replaces the null one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            Guid tmpGuid = typeof(_ICamControlEvents).GUID;
            // FindConnectionPoint takes the GUID by reference, hence the local copy. If it throws,
            // neither field changes.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Registers an OnCameraEvent handler by giving it its own sink object and COM advisory.
        /// Adding the same handler twice makes two helpers and two connections, and each one needs
        /// its own remove.
        /// </summary>
        public void add_OnCameraEvent(_ICamControlEvents_OnCameraEventEventHandler handler)
        {
            lock (this)
            {
                // Null both before the first add and after the last remove, so the lookup is done
                // lazily and redone after a teardown.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source as its sink and returns the cookie
                // that Unadvise needs later. If Advise throws, the helper is never added to the
                // list.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this event's delegate is assigned on the helper; the other add methods
                // assign other fields, and each remove method checks only its own field.
                sinkHelper.m_OnCameraEventDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Detaches the first helper whose OnCameraEvent delegate equals the handler. Delegate
        /// equality compares target and method, so an equivalent delegate instance matches as well.
        /// A handler that was never added leaves everything unchanged.
        /// </summary>
        public void remove_OnCameraEvent(_ICamControlEvents_OnCameraEventEventHandler handler)
        {
            lock (this)
            {
                // Null when nothing has been added or after the connection was torn down, so a
                // remove at that point does nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                // cnt is the size before removal, so cnt == 1 below means the list has just become
                // empty. The list holds helpers for all events, so teardown happens only when no
                // handler of any event is left. Example: with one camera-event helper and one
                // video-frame helper, cnt is 2 and the connection point is kept.
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnCameraEventDelegate != null) && 
                        (sinkHelper.m_OnCameraEventDelegate.Equals(handler)))
                    {
                        // The helper leaves the list before Unadvise runs. The break right after
                        // it stops the loop from indexing into the shortened list.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            // Releases the runtime wrapper of the connection point and nulls both
                            // fields, so the next add goes through Init again.
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Same scheme as the camera-event add, storing the handler in the video-frame delegate
        /// field of a new helper on the shared connection point.
        /// </summary>
        public void add_OnNewVideoFrame(_ICamControlEvents_OnNewVideoFrameEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNewVideoFrameDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Walks the helpers in insertion order and removes only the first match, so a handler
        /// added twice stays attached once after a single remove.
        /// </summary>
        public void remove_OnNewVideoFrame(_ICamControlEvents_OnNewVideoFrameEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnNewVideoFrameDelegate != null) && 
                        (sinkHelper.m_OnNewVideoFrameDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Adds an audio-sample handler on the shared connection point. After a full teardown, the
        /// first such add rebuilds the connection through Init.
        /// </summary>
        public void add_OnNewAudioSample(_ICamControlEvents_OnNewAudioSampleEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNewAudioSampleDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Removing an audio-sample handler releases the connection point for every event, but only
        /// when its helper is the sole one left in the list.
        /// </summary>
        public void remove_OnNewAudioSample(_ICamControlEvents_OnNewAudioSampleEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnNewAudioSampleDelegate != null) && 
                        (sinkHelper.m_OnNewAudioSampleDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Left double-click handlers get their own helper and cookie like every other event.
        /// </summary>
        public void add_OnLButtonDblClk(_ICamControlEvents_OnLButtonDblClkEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLButtonDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Example: after handler A is added twice for left double-click, the list is [h1, h2] and
        /// cnt is 2. One remove takes h1, unadvises its cookie and keeps the connection. A second
        /// remove sees cnt 1, takes h2 and releases the connection point.
        /// </summary>
        public void remove_OnLButtonDblClk(_ICamControlEvents_OnLButtonDblClkEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnLButtonDblClkDelegate != null) && 
                        (sinkHelper.m_OnLButtonDblClkDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Right double-click add. The work runs under the same lock as every other add and remove,
        /// so list changes and Advise calls from different threads do not interleave.
        /// </summary>
        public void add_OnRButtonDblClk(_ICamControlEvents_OnRButtonDblClkEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRButtonDblClkDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Right double-click remove. A null handler matches nothing, since Equals on a stored
        /// delegate returns false for null.
        /// </summary>
        public void remove_OnRButtonDblClk(_ICamControlEvents_OnRButtonDblClkEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnRButtonDblClkDelegate != null) && 
                        (sinkHelper.m_OnRButtonDblClkDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Left button down add. The cookie is stored on the helper before the helper joins the
        /// list, so any helper a remove finds carries the cookie that Unadvise needs.
        /// </summary>
        public void add_OnLButtonDown(_ICamControlEvents_OnLButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Left button down remove. When no helper matches, the loop runs to its end and both the
        /// list and the connection point stay as they were.
        /// </summary>
        public void remove_OnLButtonDown(_ICamControlEvents_OnLButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnLButtonDownDelegate != null) && 
                        (sinkHelper.m_OnLButtonDownDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Right button down add, sharing one connection point with the other nine events.
        /// </summary>
        public void add_OnRButtonDown(_ICamControlEvents_OnRButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Right button down remove, following the same first-match and last-helper teardown rules
        /// as the other removes.
        /// </summary>
        public void remove_OnRButtonDown(_ICamControlEvents_OnRButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnRButtonDownDelegate != null) && 
                        (sinkHelper.m_OnRButtonDownDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Left button up add. If Init's lookup throws, no helper is created and the connection
        /// point stays null, so a later add retries the lookup.
        /// </summary>
        public void add_OnLButtonUp(_ICamControlEvents_OnLButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Left button up remove. Unadvise receives the cookie recorded when this particular helper
        /// was advised, so only that one connection is cut.
        /// </summary>
        public void remove_OnLButtonUp(_ICamControlEvents_OnLButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnLButtonUpDelegate != null) && 
                        (sinkHelper.m_OnLButtonUpDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Right button up add. Each call advises a new sink object on the COM source, so the
        /// source sees one connection per attached handler rather than one per event.
        /// </summary>
        public void add_OnRButtonUp(_ICamControlEvents_OnRButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Right button up remove. Once it empties the list, m_aEventSinkHelpers is null, and later
        /// removes for any event return at once until something is added again.
        /// </summary>
        public void remove_OnRButtonUp(_ICamControlEvents_OnRButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnRButtonUpDelegate != null) && 
                        (sinkHelper.m_OnRButtonUpDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Search-device add. Like the others, it holds the lock while calling Advise on the COM
        /// connection point.
        /// </summary>
        public void add_OnSearchDevice(_ICamControlEvents_OnSearchDeviceEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnSearchDeviceDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        /// <summary>
        /// Search-device remove. It clears the shared state only when the matched helper was the
        /// last one of any event.
        /// </summary>
        public void remove_OnSearchDevice(_ICamControlEvents_OnSearchDeviceEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                int cnt = m_aEventSinkHelpers.Count;
                for (int i = 0; i < cnt; i++)
                {
                    _ICamControlEvents_SinkHelper sinkHelper = (_ICamControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sinkHelper.m_OnSearchDeviceDelegate != null) && 
                        (sinkHelper.m_OnSearchDeviceDelegate.Equals(handler)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the event source as a connection-point container without looking up any connection
        /// point yet. The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _ICamControlEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the class's Finalize cleanup directly, then calls GC.SuppressFinalize so the
        /// garbage collector does not run it a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
