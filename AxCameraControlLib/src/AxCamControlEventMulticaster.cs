/*
 * Receives camera control callbacks through the _ICamControlEvents interface and forwards each one
 * to the owning AxCamControl. Every callback follows the same path: its arguments are packed
 * unchanged into a matching event object, then the parent's corresponding RaiseOn method is called
 * with the parent itself as sender. The only state is the parent reference fixed at construction,
 * so handlers see the control, not this sink, as the source of each event.
 */
namespace AxCameraControlLib {
    using System;
    using System.Configuration.Assemblies;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using CameraControlLib;

    // Sink helper for Camera Control Event Firing
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCamControlEventMulticaster : _ICamControlEvents {

        /// <summary>
        /// Set once in the constructor and read by every dispatch method; it must be non-null
        /// before any callback arrives, because each method dereferences it without a check.
        /// </summary>
        AxCamControl parent; // Reference to main AxCamControl

        // Constructor for Camera Control Events
        public AxCamControlEventMulticaster(AxCamControl parent) {
            this.parent = parent;
        }

        // Dispatch OnCameraEvent event
        public virtual void OnCameraEvent(System.Int32 param1, System.Int32 param2) {
            // The two integers go into the event object in the order received, so param1 and
            // param2 reach handlers in the same positions.
            _ICamControlEvents_OnCameraEventEvent e = 
                new _ICamControlEvents_OnCameraEventEvent(param1, param2);
            
            parent.RaiseOnOnCameraEvent(parent, e); // Fire Event
        }

        // Dispatch OnNewVideoFrame event
        public virtual void OnNewVideoFrame(int pNewFrameBuffer, int newFrameSize, int pBitmapInfo) 
        {
            // The frame buffer and bitmap info arrive as plain int values and are passed through
            // without being read here, so any interpretation of them happens in the handlers.
            _ICamControlEvents_OnNewVideoFrameEvent e = 
                new _ICamControlEvents_OnNewVideoFrameEvent(pNewFrameBuffer, newFrameSize, pBitmapInfo);
            
            parent.RaiseOnOnNewVideoFrame(parent, e);
        }

        // Dispatch OnNewAudioSample event
        public virtual void OnNewAudioSample(int pNewAudioSampleBuffer, int newAudioSampleSize, int pNewAudioInfoBuffer, int newAudioInfoSize) 
        {
            // Sample and info buffers each travel with their own size, four values in total, kept
            // in the same order as the callback signature.
            _ICamControlEvents_OnNewAudioSampleEvent e = 
                new _ICamControlEvents_OnNewAudioSampleEvent(pNewAudioSampleBuffer, newAudioSampleSize, pNewAudioInfoBuffer, newAudioInfoSize);
            
            parent.RaiseOnOnNewAudioSample(parent, e);
        }

        // Dispatch OnLButtonDblClk event
        public virtual void OnLButtonDblClk(int wParam, int lParam) 
        {
            // The mouse callbacks from here down differ only in which event type and RaiseOn
            // method they use; wParam and lParam are forwarded unchanged.
            _ICamControlEvents_OnLButtonDblClkEvent e = 
                new _ICamControlEvents_OnLButtonDblClkEvent(wParam, lParam);
            
            parent.RaiseOnOnLButtonDblClk(parent, e);
        }

        // Dispatch OnRButtonDblClk event
        public virtual void OnRButtonDblClk(int wParam, int lParam) 
        {
            _ICamControlEvents_OnRButtonDblClkEvent e = 
                new _ICamControlEvents_OnRButtonDblClkEvent(wParam, lParam);
            
            parent.RaiseOnOnRButtonDblClk(parent, e);
        }

        // Dispatch OnLButtonDown event
        public virtual void OnLButtonDown(int wParam, int lParam) 
        {
            _ICamControlEvents_OnLButtonDownEvent e = 
                new _ICamControlEvents_OnLButtonDownEvent(wParam, lParam);
            
            parent.RaiseOnOnLButtonDown(parent, e);
        }

        // Dispatch OnRButtonDown event
        public virtual void OnRButtonDown(int wParam, int lParam) 
        {
            _ICamControlEvents_OnRButtonDownEvent e = 
                new _ICamControlEvents_OnRButtonDownEvent(wParam, lParam);
            
            parent.RaiseOnOnRButtonDown(parent, e);
        }

        // Dispatch OnLButtonUp event
        public virtual void OnLButtonUp(int wParam, int lParam) 
        {
            _ICamControlEvents_OnLButtonUpEvent e = 
                new _ICamControlEvents_OnLButtonUpEvent(wParam, lParam);
            
            parent.RaiseOnOnLButtonUp(parent, e);
        }

        // Dispatch OnRButtonUp event
        public virtual void OnRButtonUp(int wParam, int lParam) 
        {
            _ICamControlEvents_OnRButtonUpEvent e = 
                new _ICamControlEvents_OnRButtonUpEvent(wParam, lParam);
            
            parent.RaiseOnOnRButtonUp(parent, e);
        }

        // Dispatch OnSearchDevice event
        public virtual void OnSearchDevice(int  eventType, int param) 
        {
            // eventType and param are forwarded as raw integers; this class attaches no meaning to
            // either value.
            _ICamControlEvents_OnSearchDeviceEvent e = 
                new _ICamControlEvents_OnSearchDeviceEvent(eventType, param);
            
            parent.RaiseOnOnSearchDevice(parent, e);
        }
    }
}
