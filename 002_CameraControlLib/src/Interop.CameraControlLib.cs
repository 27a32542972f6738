using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CameraControlLib
{
    /// <summary>
    /// COM interop view of the camera control's dual interface; calls bind by the DispId values, so
    /// changing an id sends the call to a different control member.
    /// </summary>
    [Guid("6A02BE52-1E2D-425D-9DBA-2B2E386FF504")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICamControl
    {
        /// <summary>
        /// InternalCall with ComImport means the runtime forwards the call to the COM object; no
        /// managed body exists or may be added.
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
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConfig();
        /// <summary>
        /// All three arguments go out as BSTRs; numeric settings must be passed as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int SetCameraParameter([In][MarshalAs(UnmanagedType.BStr)] string GroupName, [In][MarshalAs(UnmanagedType.BStr)] string ParameterName, [In][MarshalAs(UnmanagedType.BStr)] string ParameterValue);
        /// <summary>
        /// The result comes back as a BSTR converted to a managed string, so each call allocates a
        /// new string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCameraParameter([In][MarshalAs(UnmanagedType.BStr)] string GroupName, [In][MarshalAs(UnmanagedType.BStr)] string ParameterName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        int SearchDevice();
        /// <summary>
        /// Meant to be read after SearchDevice has run, with iDevice indexing the devices it found.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceInfo([In] int iDevice, [In] FoundDeviceInfo iInfo);
        /// <summary>
        /// The command is passed as a raw int with no checking on the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        int PTCommand([In] int cmd);
    }

    /// <summary>
    /// Source interface for the control's events, dispatched through IDispatch only, so handlers
    /// are matched by DispId rather than by vtable order.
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
        /// The buffer and bitmap-info arguments arrive as 32-bit ints, so they hold pointers only
        /// in a 32-bit process; a 64-bit host would cut them short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnNewVideoFrame([In] int pNewFrameBuffer, [In] int NewFrameSize, [In] int pBitmapInfo);
        /// <summary>
        /// Sizes give the byte counts of the sample and info buffers; reading past them goes beyond
        /// the memory the control handed over.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnNewAudioSample([In] int pNewAudioSampleBuffer, [In] int NewAudioSampleSize, [In] int pNewAudioInfoBuffer, [In] int NewAudioInfoSize);
        /// <summary>
        /// wParam and lParam carry the raw window-message values for the mouse event.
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void OnSearchDevice([In] int EventType, [In] int Param);
    }

    /// <summary>
    /// Delegates for the event sink; each signature must match its event method above or the call
    /// cannot be bound.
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
}
