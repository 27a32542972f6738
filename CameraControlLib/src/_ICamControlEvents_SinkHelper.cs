/*
 * Receives the control's event callbacks through _ICamControlEvents and hands each one to a stored
 * delegate. There is one public delegate field per callback, all null after construction and
 * assigned by code outside the class. A callback whose field is still null does nothing, and
 * arguments pass through unchanged and in order.
 */
namespace CameraControlLib
{
    /// <summary>
    /// ClassInterface None exposes the object to COM only through _ICamControlEvents, and FHidden
    /// marks the type as hidden in type library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICamControlEvents_SinkHelper : _ICamControlEvents
    {
        /// <summary>
        /// The fields are public so other code can set or clear each handler directly, and each can
        /// hold a single delegate or a multicast chain.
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
        public _ICamControlEvents_OnSearchDeviceEventHandler m_OnSearchDeviceDelegate;
        /// <summary>
        /// Public, so other code can store and read a value here, and the constructor starts it at
        /// 0.
        /// </summary>
        public int m_dwCookie;

        #region _ICamControlEvents_SinkHelper Class Methods

        /// <summary>
        /// Internal, so only code in the same assembly can create a sink helper.
        /// </summary>
        internal _ICamControlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCameraEventDelegate = null;
            m_OnNewVideoFrameDelegate = null;
            m_OnNewAudioSampleDelegate = null;
            m_OnLButtonDblClkDelegate = null;
            m_OnRButtonDblClkDelegate = null;
            m_OnLButtonDownDelegate = null;
            m_OnRButtonDownDelegate = null;
            m_OnLButtonUpDelegate = null;
            m_OnRButtonUpDelegate = null;
            m_OnSearchDeviceDelegate = null;
        }

        /// <summary>
        /// An exception thrown by the delegate propagates out of this method to whoever invoked the
        /// callback.
        /// </summary>
        public void OnCameraEvent(int param1, int param2)
        {
            if (m_OnCameraEventDelegate != null)
            {
                m_OnCameraEventDelegate(param1, param2);
                return;
            }
        }

        /// <summary>
        /// The three ints go to the delegate unchanged, and this method reads no memory they may
        /// refer to.
        /// </summary>
        public void OnNewVideoFrame(int pNewFrameBuffer, int NewFrameSize, int pBitmapInfo)
        {
            if (m_OnNewVideoFrameDelegate != null)
            {
                m_OnNewVideoFrameDelegate(pNewFrameBuffer, NewFrameSize, pBitmapInfo);
                return;
            }
        }

        /// <summary>
        /// Forwards the four ints in the same order, and while the field is null the callback is
        /// dropped here.
        /// </summary>
        public void OnNewAudioSample(int pNewAudioSampleBuffer, int NewAudioSampleSize, int pNewAudioInfoBuffer, int NewAudioInfoSize)
        {
            if (m_OnNewAudioSampleDelegate != null)
            {
                m_OnNewAudioSampleDelegate(pNewAudioSampleBuffer, NewAudioSampleSize, pNewAudioInfoBuffer, NewAudioInfoSize);
                return;
            }
        }

        /// <summary>
        /// This and the other button callbacks forward wParam and lParam without decoding them.
        /// </summary>
        public void OnLButtonDblClk(int wParam, int lParam)
        {
            if (m_OnLButtonDblClkDelegate != null)
            {
                m_OnLButtonDblClkDelegate(wParam, lParam);
                return;
            }
        }

        public void OnRButtonDblClk(int wParam, int lParam)
        {
            if (m_OnRButtonDblClkDelegate != null)
            {
                m_OnRButtonDblClkDelegate(wParam, lParam);
                return;
            }
        }

        public void OnLButtonDown(int wParam, int lParam)
        {
            if (m_OnLButtonDownDelegate != null)
            {
                m_OnLButtonDownDelegate(wParam, lParam);
                return;
            }
        }

        public void OnRButtonDown(int wParam, int lParam)
        {
            if (m_OnRButtonDownDelegate != null)
            {
                m_OnRButtonDownDelegate(wParam, lParam);
                return;
            }
        }

        public void OnLButtonUp(int wParam, int lParam)
        {
            if (m_OnLButtonUpDelegate != null)
            {
                m_OnLButtonUpDelegate(wParam, lParam);
                return;
            }
        }

        public void OnRButtonUp(int wParam, int lParam)
        {
            if (m_OnRButtonUpDelegate != null)
            {
                m_OnRButtonUpDelegate(wParam, lParam);
                return;
            }
        }

        /// <summary>
        /// EventType and Param reach the handler exactly as received, and their meanings come from
        /// the control.
        /// </summary>
        public void OnSearchDevice(int EventType, int Param)
        {
            if (m_OnSearchDeviceDelegate != null)
            {
                m_OnSearchDeviceDelegate(EventType, Param);
                return;
            }
        }
        #endregion
    }
}
