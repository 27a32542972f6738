/*
 * Wraps a COM camera control for .NET code. CamControlClass and ICamControl forward method calls
 * to the native object by their DispIds. Event subscription goes through
 * _ICamControlEvents_EventProvider, which looks up the control's connection point for
 * _ICamControlEvents the first time a handler is added. Each added handler gets its own
 * _ICamControlEvents_SinkHelper, registered with Advise. When the control raises an event, COM
 * calls a method on each advised helper, and each helper passes the arguments on only to the
 * delegate it holds. Remove and Dispose unadvise by the stored cookie, and the connection point is
 * released once no helper is left.
 */
namespace CameraControlLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    // _ICamControlEvents_SinkHelper 
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICamControlEvents_SinkHelper : _ICamControlEvents {
        
        /// <summary>
        /// Each delegate field has the same role. A helper made by the event provider sets exactly
        /// one of them, so only the matching callback reaches managed code. The other callbacks
        /// find null and return.
        /// </summary>
        public _ICamControlEvents_OnCameraEventEventHandler m_OnCameraEventDelegate;
        
        public _ICamControlEvents_OnNewVideoFrameEventHandler m_OnNewVideoFrameDelegate;
        
        public _ICamControlEvents_OnNewAudioSampleEventHandler m_OnNewAudioSampleDelegate;
        
        public _ICamControlEvents_OnLButtonDblClkEventHandler m_OnLButtonDblClkDelegate;
        
        public _ICamControlEvents_OnRButtonDblClkEventHandler m_OnRButtonDblClkDelegate;
        
        public _ICamControlEvents_OnLButtonDownEventHandler m_OnLButtonDownDelegate;
        
        public _ICamControlEvents_OnRButtonDownEventHandler m_OnRButtonDownDelegate;
        
        public _ICamControlEvents_OnLButtonUpEventHandler m_OnLButtonUpDelegate;
        
        public _ICamControlEvents_OnRButtonUpEventHandler m_OnRButtonUpDelegate;
        
        /// <summary>
        /// Cookie that IConnectionPoint.Advise returned for this helper. Unadvise needs the same
        /// value to end this helper's subscription.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The native control calls this through the _ICamControlEvents interface. The null check
        /// makes an unassigned event a no-op rather than a NullReferenceException thrown back into
        /// the COM caller.
        /// </summary>
        public void OnCameraEvent(int param1, int param2) {
            if ((this.m_OnCameraEventDelegate != null)) {
                this.m_OnCameraEventDelegate(param1, param2);
            }
        }

        /// <summary>
        /// Passes the three integers on unchanged. The helper reads no buffer and checks no size;
        /// that is left to the handler.
        /// </summary>
        public void OnNewVideoFrame(int pNewFrameBuffer, int NewFrameSize, int pBitmapInfo) {
            if ((this.m_OnNewVideoFrameDelegate != null)) {
                this.m_OnNewVideoFrameDelegate(pNewFrameBuffer, NewFrameSize, pBitmapInfo);
            }
        }

        /// <summary>
        /// Passes the four integers on unchanged to the audio handler, if this helper holds one.
        /// </summary>
        public void OnNewAudioSample(int pNewAudioSampleBuffer, int NewAudioSampleSize, int pNewAudioInfoBuffer, int NewAudioInfoSize) {
            if ((this.m_OnNewAudioSampleDelegate != null)) {
                this.m_OnNewAudioSampleDelegate(pNewAudioSampleBuffer, NewAudioSampleSize, pNewAudioInfoBuffer, NewAudioInfoSize);
            }
        }

        /// <summary>
        /// All eight mouse callbacks below follow this same pattern. They pass the flags and point
        /// integers through exactly as the control sent them.
        /// </summary>
        public void OnLButtonDblClk(int nFlags, int point) {
            if ((this.m_OnLButtonDblClkDelegate != null)) {
                this.m_OnLButtonDblClkDelegate(nFlags, point);
            }
        }

        public void OnRButtonDblClk(int nFlags, int point) {
            if ((this.m_OnRButtonDblClkDelegate != null)) {
                this.m_OnRButtonDblClkDelegate(nFlags, point);
            }
        }

        public void OnLButtonDown(int nFlags, int point) {
            if ((this.m_OnLButtonDownDelegate != null)) {
                this.m_OnLButtonDownDelegate(nFlags, point);
            }
        }

        public void OnRButtonDown(int nFlags, int point) {
            if ((this.m_OnRButtonDownDelegate != null)) {
                this.m_OnRButtonDownDelegate(nFlags, point);
            }
        }

        public void OnLButtonUp(int nFlags, int point) {
            if ((this.m_OnLButtonUpDelegate != null)) {
                this.m_OnLButtonUpDelegate(nFlags, point);
            }
        }

        public void OnRButtonUp(int nFlags, int point) {
            if ((this.m_OnRButtonUpDelegate != null)) {
                this.m_OnRButtonUpDelegate(nFlags, point);
            }
        }
        
        /// <summary>
        /// Internal, so only the event provider in this assembly creates helpers. Clearing each
        /// field here leaves every callback as a no-op until the provider assigns one delegate.
        /// </summary>
        internal _ICamControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnCameraEventDelegate = null;
            this.m_OnNewVideoFrameDelegate = null;
            this.m_OnNewAudioSampleDelegate = null;
            this.m_OnLButtonDblClkDelegate = null;
            this.m_OnRButtonDblClkDelegate = null;
            this.m_OnLButtonDownDelegate = null;
            this.m_OnRButtonDownDelegate = null;
            this.m_OnLButtonUpDelegate = null;
            this.m_OnRButtonUpDelegate = null;
        }
    }
    
    // _ICamControlEvents_EventProvider
    internal sealed class _ICamControlEvents_EventProvider : _ICamControlEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The COM control object, as passed to the constructor. It is used only to find the event
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One helper for each add that has not yet been removed, in the order they were added. It
        /// is null before the first add, after the last remove and after Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for _ICamControlEvents. Add methods test it for null to decide whether
        /// Init must run again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Always called with the provider's lock held, and only when m_ConnectionPoint is null. It
        /// replaces the helper list with a new empty one.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // Interface ID of the event interface, the one its Guid attribute gives it.
            System.Guid tmpGuid = typeof(_ICamControlEvents).GUID;
            // If the control has no such connection point, this call fails and the exception
            // leaves the calling add method. The lock is still released in its finally block.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adding a handler subscribes it at the COM level straight away. Adding the same delegate
        /// twice gives two helpers with two cookies, so the handler then runs twice for each event.
        /// </summary>
        public void add_OnCameraEvent(_ICamControlEvents_OnCameraEventEventHandler handler) {
            // Every add, remove and Dispose locks on this same instance, so the helper list and
            // connection point change under one lock at a time.
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy setup. It covers the first subscription, and also a new subscription after
                // the last remove or Dispose has cleared the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                // Advise happens before the helper is added to the list. If Advise throws, nothing
                // is recorded, so the list holds only helpers that have a valid cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is assigned after Advise. An event raised in between would find the
                // field still null and be ignored.
                sinkHelper.m_OnCameraEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first helper whose delegate equals the handler, unadvises it and removes it
        /// from the list. Delegate equality compares the target and the method. If nothing matches,
        /// or no list exists, nothing changes.
        /// </summary>
        public void remove_OnCameraEvent(_ICamControlEvents_OnCameraEventEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    // Count is read once, before any removal. The loop leaves right after a
                    // removal, so the index shift caused by RemoveAt never matters.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnCameraEventDelegate != null) 
                                    && ( sinkHelper.m_OnCameraEventDelegate.Equals(handler)))) {
                            // Only one match is removed per call. A handler added twice needs two
                            // removes.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with 3 helpers and a match at index 1, count is 3, so the
                            // loop breaks and 2 helpers stay subscribed. With a single helper,
                            // count is 1, so the code goes on to release the connection point.
                            if ((count > 1)) {
                                break;
                            }
                            // The last helper is gone, so the COM reference is dropped. Nulling
                            // both fields makes the next add run Init and look up the connection
                            // point again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // With count 1, i becomes 1 after this step and the loop condition
                            // ends the loop. The nulled list is never indexed again.
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, but stores the handler in the helper's
        /// video-frame field.
        /// </summary>
        public void add_OnNewVideoFrame(_ICamControlEvents_OnNewVideoFrameEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNewVideoFrameDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, but matches the video-frame field. Helpers
        /// holding other events never match because that field is null.
        /// </summary>
        public void remove_OnNewVideoFrame(_ICamControlEvents_OnNewVideoFrameEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnNewVideoFrameDelegate != null) 
                                    && ( sinkHelper.m_OnNewVideoFrameDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the audio-sample callback.
        /// </summary>
        public void add_OnNewAudioSample(_ICamControlEvents_OnNewAudioSampleEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNewAudioSampleDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, matching the audio-sample delegate.
        /// </summary>
        public void remove_OnNewAudioSample(_ICamControlEvents_OnNewAudioSampleEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnNewAudioSampleDelegate != null) 
                                    && ( sinkHelper.m_OnNewAudioSampleDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the left-button double-click callback.
        /// </summary>
        public void add_OnLButtonDblClk(_ICamControlEvents_OnLButtonDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLButtonDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, for the left-button double-click delegate.
        /// </summary>
        public void remove_OnLButtonDblClk(_ICamControlEvents_OnLButtonDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnLButtonDblClkDelegate != null) 
                                    && ( sinkHelper.m_OnLButtonDblClkDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the right-button double-click callback.
        /// </summary>
        public void add_OnRButtonDblClk(_ICamControlEvents_OnRButtonDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRButtonDblClkDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, for the right-button double-click delegate.
        /// </summary>
        public void remove_OnRButtonDblClk(_ICamControlEvents_OnRButtonDblClkEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnRButtonDblClkDelegate != null) 
                                    && ( sinkHelper.m_OnRButtonDblClkDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the left-button-down callback.
        /// </summary>
        public void add_OnLButtonDown(_ICamControlEvents_OnLButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, for the left-button-down delegate.
        /// </summary>
        public void remove_OnLButtonDown(_ICamControlEvents_OnLButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnLButtonDownDelegate != null) 
                                    && ( sinkHelper.m_OnLButtonDownDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the right-button-down callback.
        /// </summary>
        public void add_OnRButtonDown(_ICamControlEvents_OnRButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, for the right-button-down delegate.
        /// </summary>
        public void remove_OnRButtonDown(_ICamControlEvents_OnRButtonDownEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnRButtonDownDelegate != null) 
                                    && ( sinkHelper.m_OnRButtonDownDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the left-button-up callback.
        /// </summary>
        public void add_OnLButtonUp(_ICamControlEvents_OnLButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnLButtonUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, for the left-button-up delegate.
        /// </summary>
        public void remove_OnLButtonUp(_ICamControlEvents_OnLButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnLButtonUpDelegate != null) 
                                    && ( sinkHelper.m_OnLButtonUpDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as add_OnCameraEvent, for the right-button-up callback.
        /// </summary>
        public void add_OnRButtonUp(_ICamControlEvents_OnRButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ICamControlEvents_SinkHelper sinkHelper = new _ICamControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRButtonUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works the same way as remove_OnCameraEvent, for the right-button-up delegate. Like the
        /// others, it releases the shared connection point when it removes the only remaining
        /// helper, whatever event that helper served.
        /// </summary>
        public void remove_OnRButtonUp(_ICamControlEvents_OnRButtonUpEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1)) {
                        _ICamControlEvents_SinkHelper sinkHelper = ((_ICamControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sinkHelper.m_OnRButtonUpDelegate != null) 
                                    && ( sinkHelper.m_OnRButtonUpDelegate.Equals(handler)))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container. No COM call is made until the first add. The cast throws
        /// InvalidCastException if the object does not provide IConnectionPointContainer.
        /// </summary>
        public _ICamControlEvents_EventProvider(object connectionPointContainer) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
        }

        /// <summary>
        /// Unadvises every helper still in the list and releases the connection point. Like
        /// finalization cleanup it lets no exception out.
        /// </summary>
        public void Dispose() {
            // Takes the same lock as add and remove, so no subscription can change while the
            // helpers are being unadvised.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    // The loop runs only when a connection point exists, and then the list was
                    // also created by Init. If one Unadvise throws, the helpers after it are
                    // skipped and the connection point is not released.
                    foreach (_ICamControlEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                // Cleared whatever happened above. A later add would therefore run Init and
                // subscribe again.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Explicit implementation of _ICamControlEvents_Event. Each event's add and remove
        /// accessors call the matching public method, so all nine events share the list, the lock
        /// and the connection point described above.
        /// </summary>
        event _ICamControlEvents_OnCameraEventEventHandler _ICamControlEvents_Event.OnCameraEvent {
            add { this.add_OnCameraEvent(value); }
            remove { this.remove_OnCameraEvent(value); }
        }

        event _ICamControlEvents_OnNewVideoFrameEventHandler _ICamControlEvents_Event.OnNewVideoFrame {
            add { this.add_OnNewVideoFrame(value); }
            remove { this.remove_OnNewVideoFrame(value); }
        }

        event _ICamControlEvents_OnNewAudioSampleEventHandler _ICamControlEvents_Event.OnNewAudioSample {
            add { this.add_OnNewAudioSample(value); }
            remove { this.remove_OnNewAudioSample(value); }
        }

        event _ICamControlEvents_OnLButtonDblClkEventHandler _ICamControlEvents_Event.OnLButtonDblClk {
            add { this.add_OnLButtonDblClk(value); }
            remove { this.remove_OnLButtonDblClk(value); }
        }

        event _ICamControlEvents_OnRButtonDblClkEventHandler _ICamControlEvents_Event.OnRButtonDblClk {
            add { this.add_OnRButtonDblClk(value); }
            remove { this.remove_OnRButtonDblClk(value); }
        }

        event _ICamControlEvents_OnLButtonDownEventHandler _ICamControlEvents_Event.OnLButtonDown {
            add { this.add_OnLButtonDown(value); }
            remove { this.remove_OnLButtonDown(value); }
        }

        event _ICamControlEvents_OnRButtonDownEventHandler _ICamControlEvents_Event.OnRButtonDown {
            add { this.add_OnRButtonDown(value); }
            remove { this.remove_OnRButtonDown(value); }
        }

        event _ICamControlEvents_OnLButtonUpEventHandler _ICamControlEvents_Event.OnLButtonUp {
            add { this.add_OnLButtonUp(value); }
            remove { this.remove_OnLButtonUp(value); }
        }

        event _ICamControlEvents_OnRButtonUpEventHandler _ICamControlEvents_Event.OnRButtonUp {
            add { this.add_OnRButtonUp(value); }
            remove { this.remove_OnRButtonUp(value); }
        }
    }
    
    // CamControl 
    [Guid("C265A2FD-23F2-41EF-800F-ABEAFF287671")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CameraControlLib._ICamControlEvents\0\0")]
    [ComImport()]
    public class CamControlClass : ICamControl, CamControl, CameraControlLib._ICamControlEvents_Event {
        /// <summary>
        /// An extern InternalCall method on a ComImport class has no managed body. The runtime
        /// forwards the call to the COM object, and DispId 5 must match the same member in
        /// ICamControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int StartReceiveVideo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void StopReceiveVideo();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int StartReceiveAudio();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void StopReceiveAudio();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int StartTransmitAudio();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void StopTransmitAudio();
        /// <summary>
        /// The file name is passed to the control as a BSTR. Its meaning and format are left to the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Snapshot([MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void StartRecord();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void StopRecord();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern int FactoryDefault();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int Restart();
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(19)]
        public virtual extern string GetConfig();
        /// <summary>
        /// All three arguments are input-only BSTRs. The integer result is passed back unchanged
        /// and is not checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int SetCameraParameter([In] [MarshalAs(UnmanagedType.BStr)] string GroupName, [In] [MarshalAs(UnmanagedType.BStr)] string ParameterName, [In] [MarshalAs(UnmanagedType.BStr)] string ParameterValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(27)]
        public virtual extern string GetCameraParameter([In] [MarshalAs(UnmanagedType.BStr)] string GroupName, [In] [MarshalAs(UnmanagedType.BStr)] string ParameterName);
        /// <summary>
        /// The runtime sends each add and remove of these events to the event provider.
        /// </summary>
        public virtual extern event _ICamControlEvents_OnCameraEventEventHandler OnCameraEvent;
        /// <summary>
        /// The eight events below, like OnCameraEvent above, are bound to the _ICamControlEvents
        /// source interface named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _ICamControlEvents_OnNewVideoFrameEventHandler OnNewVideoFrame;
        public virtual extern event _ICamControlEvents_OnNewAudioSampleEventHandler OnNewAudioSample;
        public virtual extern event _ICamControlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk;
        public virtual extern event _ICamControlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk;
        public virtual extern event _ICamControlEvents_OnLButtonDownEventHandler OnLButtonDown;
        public virtual extern event _ICamControlEvents_OnRButtonDownEventHandler OnRButtonDown;
        public virtual extern event _ICamControlEvents_OnLButtonUpEventHandler OnLButtonUp;
        public virtual extern event _ICamControlEvents_OnRButtonUpEventHandler OnRButtonUp;
    }
    
    /// <summary>
    /// Dual interface: it can be called through its vtable or through IDispatch with the DispIds
    /// below. For a ComImport interface, the declaration order sets the vtable slots, so members
    /// must not be reordered.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    [Guid("6A02BE52-1E2D-425D-9DBA-2B2E386FF504")]
    public interface ICamControl {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        int StartReceiveVideo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void StopReceiveVideo();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int StartReceiveAudio();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void StopReceiveAudio();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int StartTransmitAudio();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void StopTransmitAudio();
 
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void Snapshot([MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void StartRecord();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void StopRecord();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        int FactoryDefault();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        int Restart();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(19)]
        string GetConfig();
        
        /// <summary>
        /// Same signature and DispId as SetCameraParameter on CamControlClass. The two declarations
        /// must be kept in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int SetCameraParameter([In] [MarshalAs(UnmanagedType.BStr)] string GroupName, [In] [MarshalAs(UnmanagedType.BStr)] string ParameterName, [In] [MarshalAs(UnmanagedType.BStr)] string ParameterValue);

        /// <summary>
        /// Group and parameter names are sent as BSTRs. The value comes back as a managed string
        /// made from the control's BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(27)]
        string GetCameraParameter([In] [MarshalAs(UnmanagedType.BStr)] string GroupName, [In] [MarshalAs(UnmanagedType.BStr)] string ParameterName);
    }
}
