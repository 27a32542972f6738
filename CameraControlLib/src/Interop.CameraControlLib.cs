/*
 * Declares managed views of a COM camera control, so .NET code can call it and receive its
 * callbacks. ICamControl holds the properties and methods that callers invoke on the control.
 * _ICamControlEvents is the dispatch-only outgoing interface the control calls back through. Each
 * of its methods has a matching delegate, and _ICamControlEvents_Event exposes them as .NET events
 * whose add and remove go to the provider named on that interface. CamControl joins both sides, so
 * a single reference gives calls and events, and every bodiless member is forwarded by the runtime
 * to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CameraControlLib
{
    /// <summary>
    /// With no InterfaceType attribute this interface is treated as dual, so early-bound calls use
    /// vtable slots in the order the members are declared here. Moving or inserting a member shifts
    /// every later slot away from the control's layout. DispIds matter only for late-bound
    /// IDispatch calls.
    /// </summary>
    [Guid("6A02BE52-1E2D-425D-9DBA-2B2E386FF504")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICamControl
    {
        [DispId(1)]
        string RemoteHost
        {
            // InternalCall with no body means the runtime marshals each call to the COM object.
            // BStr makes the string cross as a BSTR in both directions, so the getter returns a
            // managed string built from what the control returned.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(2)]
        int RemotePort
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(3)]
        string UserName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(4)]
        string Password
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Start methods hand back the control's int result unchanged. Nothing here interprets it,
        /// so any caller that cares about the outcome must check the value itself.
        /// </summary>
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
        [DispId(11)]
        int VideoConnectionType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void Snapshot([MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void StartRecord();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void StopRecord();
        /// <summary>
        /// RecordFileSize and RecordFileName are plain control properties that sit beside
        /// StartRecord and StopRecord. The shown code ties them to recording only by DispId order,
        /// not by any call sequence.
        /// </summary>
        [DispId(15)]
        int RecordFileSize
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(16)]
        string RecordFileName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        int FactoryDefault();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        int Restart();
        /// <summary>
        /// The whole configuration comes back as a single BSTR-marshalled string, with no parsing
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConfig();
        [DispId(21)]
        bool CopyNewFrame
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(22)]
        bool DisplayImage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(23)]
        int ScaleWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(24)]
        int ScaleHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(25)]
        bool CopyNewAudioSample
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Group, parameter name and value all cross as BSTRs, so numeric settings must be
        /// formatted as text by the caller. The int result is passed back unchanged, as with
        /// GetCameraParameter's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int SetCameraParameter([In][MarshalAs(UnmanagedType.BStr)] string GroupName, [In][MarshalAs(UnmanagedType.BStr)] string ParameterName, [In][MarshalAs(UnmanagedType.BStr)] string ParameterValue);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCameraParameter([In][MarshalAs(UnmanagedType.BStr)] string GroupName, [In][MarshalAs(UnmanagedType.BStr)] string ParameterName);
        [DispId(28)]
        int CtlBackColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [DispId(29)]
        int NewVideoFrameEventType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        int SearchDevice();
        /// <summary>
        /// iDevice is a plain int index and iInfo a FoundDeviceInfo value that selects what text
        /// comes back. No range check happens on this side, so out-of-range indexes reach the
        /// control as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceInfo([In] int iDevice, [In] FoundDeviceInfo iInfo);
        /// <summary>
        /// cmd is a bare int with no enum to limit it, so the accepted codes are whatever the
        /// control defines.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        int PTCommand([In] int cmd);
    }

    /// <summary>
    /// The control raises events through IDispatch::Invoke with these DispIds, so the DispIds, not
    /// member order, must match the control's. Calls reach the handlers subscribed through
    /// _ICamControlEvents_Event by way of the provider named there.
    /// </summary>
    [Guid("6DE7DA05-D95F-4A65-88D8-6742BE80E886")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICamControlEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnCameraEvent([In] int param1, [In] int param2);
        /// <summary>
        /// All three arguments arrive as 32-bit ints, as declared. NewFrameSize is the size paired
        /// with pNewFrameBuffer, and handlers receive only these values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnNewVideoFrame([In] int pNewFrameBuffer, [In] int NewFrameSize, [In] int pBitmapInfo);
        /// <summary>
        /// Sample data and its info come as two separate value and size pairs, in the order
        /// pNewAudioSampleBuffer, NewAudioSampleSize, pNewAudioInfoBuffer, NewAudioInfoSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnNewAudioSample([In] int pNewAudioSampleBuffer, [In] int NewAudioSampleSize, [In] int pNewAudioInfoBuffer, [In] int NewAudioInfoSize);
        /// <summary>
        /// Mouse events pass wParam and lParam as plain ints. This code does not unpack them into
        /// buttons or coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void OnLButtonDblClk([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void OnRButtonDblClk([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void OnLButtonDown([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void OnRButtonDown([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void OnLButtonUp([In] int wParam, [In] int lParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void OnRButtonUp([In] int wParam, [In] int lParam);
        /// <summary>
        /// EventType and Param come straight from the control during a device search started
        /// through SearchDevice's side of the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void OnSearchDevice([In] int EventType, [In] int Param);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of anything exported to COM. Each delegate
    /// mirrors the parameter list of the _ICamControlEvents method with the same suffix.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnCameraEventEventHandler([In] int param1, [In] int param2);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnLButtonDblClkEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnLButtonDownEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnLButtonUpEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnNewAudioSampleEventHandler([In] int pNewAudioSampleBuffer, [In] int NewAudioSampleSize, [In] int pNewAudioInfoBuffer, [In] int NewAudioInfoSize);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnNewVideoFrameEventHandler([In] int pNewFrameBuffer, [In] int NewFrameSize, [In] int pBitmapInfo);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnRButtonDblClkEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnRButtonDownEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnRButtonUpEventHandler([In] int wParam, [In] int lParam);

    [ComVisible(false)]
    public delegate void _ICamControlEvents_OnSearchDeviceEventHandler([In] int EventType, [In] int Param);

    /// <summary>
    /// The coclass interface: `new CamControl()` makes a CamControlClass.
    /// </summary>
    [Guid("6A02BE52-1E2D-425D-9DBA-2B2E386FF504")]
    [CoClass(typeof(CamControlClass))]
    [ComImport]
    public interface CamControl : ICamControl, _ICamControlEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events. The runtime hands every add and remove of them to the
    /// provider that ComEventInterface names.
    /// </summary>
    [ComEventInterface(typeof(_ICamControlEvents), typeof(_ICamControlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _ICamControlEvents_Event
    {
        /// <summary>
        /// Each of the ten events pairs by name and delegate signature with one of the ten
        /// _ICamControlEvents methods. Adding or removing a handler goes through the provider
        /// rather than through the control's own interface.
        /// </summary>
        event _ICamControlEvents_OnCameraEventEventHandler OnCameraEvent;
        event _ICamControlEvents_OnNewVideoFrameEventHandler OnNewVideoFrame;
        event _ICamControlEvents_OnNewAudioSampleEventHandler OnNewAudioSample;
        event _ICamControlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk;
        event _ICamControlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk;
        event _ICamControlEvents_OnLButtonDownEventHandler OnLButtonDown;
        event _ICamControlEvents_OnRButtonDownEventHandler OnRButtonDown;
        event _ICamControlEvents_OnLButtonUpEventHandler OnLButtonUp;
        event _ICamControlEvents_OnRButtonUpEventHandler OnRButtonUp;
        event _ICamControlEvents_OnSearchDeviceEventHandler OnSearchDevice;
    }
}
