/*
 * Gives each of the ten events of _ICamControlEvents_Event an explicit implementation whose add
 * and remove hand the delegate on, and tears down the COM connection: under a lock on the
 * provider, it unadvises every sink helper and releases the connection point, then clears both
 * fields. Because the events are explicit implementations, a caller reaches them only through an
 * _ICamControlEvents_Event reference, such as the one ConnectionPoint.Events returns.
 */
namespace CameraControlLib
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class _ICamControlEvents_EventProvider
    {
        /// <summary>
        /// The _ICamControlEvents_Event events: each accessor runs the matching add_/remove_
        /// method.
        /// </summary>
        event _ICamControlEvents_OnCameraEventEventHandler _ICamControlEvents_Event.OnCameraEvent
        {
            // No delegate field here: the accessor keeps nothing itself, so any bookkeeping of
            // handlers happens in the method it calls.
            add { add_OnCameraEvent(value); }
            remove { remove_OnCameraEvent(value); }
        }

        event _ICamControlEvents_OnNewVideoFrameEventHandler _ICamControlEvents_Event.OnNewVideoFrame
        {
            add { add_OnNewVideoFrame(value); }
            remove { remove_OnNewVideoFrame(value); }
        }

        event _ICamControlEvents_OnNewAudioSampleEventHandler _ICamControlEvents_Event.OnNewAudioSample
        {
            add { add_OnNewAudioSample(value); }
            remove { remove_OnNewAudioSample(value); }
        }

        event _ICamControlEvents_OnLButtonDblClkEventHandler _ICamControlEvents_Event.OnLButtonDblClk
        {
            add { add_OnLButtonDblClk(value); }
            remove { remove_OnLButtonDblClk(value); }
        }

        event _ICamControlEvents_OnRButtonDblClkEventHandler _ICamControlEvents_Event.OnRButtonDblClk
        {
            add { add_OnRButtonDblClk(value); }
            remove { remove_OnRButtonDblClk(value); }
        }

        event _ICamControlEvents_OnLButtonDownEventHandler _ICamControlEvents_Event.OnLButtonDown
        {
            add { add_OnLButtonDown(value); }
            remove { remove_OnLButtonDown(value); }
        }

        event _ICamControlEvents_OnRButtonDownEventHandler _ICamControlEvents_Event.OnRButtonDown
        {
            add { add_OnRButtonDown(value); }
            remove { remove_OnRButtonDown(value); }
        }

        event _ICamControlEvents_OnLButtonUpEventHandler _ICamControlEvents_Event.OnLButtonUp
        {
            add { add_OnLButtonUp(value); }
            remove { remove_OnLButtonUp(value); }
        }

        event _ICamControlEvents_OnRButtonUpEventHandler _ICamControlEvents_Event.OnRButtonUp
        {
            add { add_OnRButtonUp(value); }
            remove { remove_OnRButtonUp(value); }
        }

        event _ICamControlEvents_OnSearchDeviceEventHandler _ICamControlEvents_Event.OnSearchDevice
        {
            add { add_OnSearchDevice(value); }
            remove { remove_OnSearchDevice(value); }
        }

        /// <summary>
        /// The finalization cleanup that Dispose runs: unadvises every helper still in the list and
        /// releases the connection point. C# lets nobody call a destructor, so this is a plain
        /// method. Like any finalization work it lets no exception out.
        /// </summary>
        public void Finalize()
        {
            // Locks on the provider itself, so the teardown cannot interleave with other code that
            // takes the same lock.
            lock (this)
            {
                try
                {
                    // After a first run sets m_ConnectionPoint to null, a repeat call skips the
                    // unadvising and only clears the fields again, so calling this twice is
                    // harmless.
                    if (m_ConnectionPoint != null)
                    {
                        // If any Unadvise throws, control leaves the loop and skips the release
                        // below, so later helpers stay advised; the catch swallows the exception.
                        foreach (_ICamControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        // Drops the runtime wrapper's reference to the connection point.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
                // Cleared outside the try, so both fields end up null even when the unadvising
                // fails.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
