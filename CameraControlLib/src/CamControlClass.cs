/*
 * Wraps a COM control whose properties, methods and events are all extern, so no logic runs in C#.
 * The runtime activates the COM object registered under the class Guid and forwards each call to
 * it. A failing HRESULT from the control comes back to the caller as an exception rather than as a
 * return value. Strings cross as BSTRs, ints pass by value and bools as VARIANT_BOOLs, and the
 * DispIds number the members for late-bound callers. The source interface named in
 * ComSourceInterfaces is the _ICamControlEvents interface that the sink helper implements,
 * forwarding each callback to a stored delegate.
 */
using System;

namespace CameraControlLib
{
    /// <summary>
    /// With ComImport and no managed bodies, new CamControlClass() asks COM to create the class
    /// with this Guid, and construction throws a COMException if that class is not registered on
    /// the machine. ClassInterface None means no class interface is generated, so COM sees the
    /// object only through the interfaces it lists. The TypeLibType flags mark the entry as
    /// creatable and as a control. The ComSourceInterfaces string is a null-separated list ended by
    /// the double null.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.Guid("C265A2FD-23F2-41EF-800F-ABEAFF287671")]
    [System.Runtime.InteropServices.ComSourceInterfaces("CameraControlLib._ICamControlEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CamControlClass : ICamControl, CamControl, _ICamControlEvents_Event
    {
        /// <summary>
        /// The getter and setter are separate InternalCall accessors. The marshaller allocates a
        /// BSTR for the value going in, and converts and frees the BSTR coming back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern string RemoteHost
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// A 32-bit int passes with no conversion and no range check here, so 0, 70000 or a
        /// negative number all reach the control unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern int RemotePort
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Uses the same BSTR round trip as RemoteHost, and the control decides how the value is
        /// used.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern string UserName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The value is held by the COM object, not by this class, and reading it returns whatever
        /// string the control reports.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern string Password
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Start returns an int from the control while the matching stop returns void, so only
        /// starting reports a result, and the control defines the number's meaning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern int StartReceiveVideo();
        /// <summary>
        /// Takes no arguments and returns nothing; an error HRESULT from the control would still
        /// surface as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void StopReceiveVideo();
        /// <summary>
        /// Audio receive has the same shape as video: an int result on start and nothing on stop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern int StartReceiveAudio();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void StopReceiveAudio();
        /// <summary>
        /// This pair also gives an int result only from the start call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern int StartTransmitAudio();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void StopTransmitAudio();
        /// <summary>
        /// A plain int with no enum in this library to bound it, so the control alone decides which
        /// values it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern int VideoConnectionType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// The file name goes in as a BSTR and nothing comes back, so a failure shows only as an
        /// exception turned from an error HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void Snapshot([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Unlike the receive starts, this returns void and takes no file name; RecordFileName and
        /// RecordFileSize are set separately as properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern void StartRecord();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void StopRecord();
        /// <summary>
        /// Being an int, it holds at most 2147483647, and the control sets the unit.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern int RecordFileSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// A BSTR string property that is readable and writable independently of StartRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern string RecordFileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Takes no arguments and returns an int, and any change it makes happens inside the
        /// control, not in this wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern int FactoryDefault();
        /// <summary>
        /// Has the same shape as FactoryDefault: no arguments and an int result defined by the
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern int Restart();
        /// <summary>
        /// The marshaller converts the returned BSTR to a managed string and frees it, and a null
        /// BSTR arrives as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetConfig();
        /// <summary>
        /// With no MarshalAs, a bool on a COM member crosses as a VARIANT_BOOL, where true is -1
        /// and false is 0.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        public virtual extern bool CopyNewFrame
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Uses the same VARIANT_BOOL marshaling as CopyNewFrame.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern bool DisplayImage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Width and height are separate int properties, so setting this one leaves ScaleHeight as
        /// the control had it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        public virtual extern int ScaleWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        [System.Runtime.InteropServices.DispId(24)]
        public virtual extern int ScaleHeight
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Another VARIANT_BOOL property with the same marshaling as CopyNewFrame.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern bool CopyNewAudioSample
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// All three arguments are [In] BSTRs, so nothing the control does to them is copied back.
        /// The value is always sent as text, whatever its type, and the int result comes from the
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern int SetCameraParameter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string GroupName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParameterName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParameterValue);
        /// <summary>
        /// Takes the same group and parameter names as SetCameraParameter and returns the value as
        /// text, which the marshaller converts from a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCameraParameter([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string GroupName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ParameterName);
        /// <summary>
        /// A plain int whose encoding is defined by the control, not by this class.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        public virtual extern int CtlBackColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// A plain int with no enum here, so any value is passed to the control unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        public virtual extern int NewVideoFrameEventType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        /// <summary>
        /// Takes no arguments and returns an int from the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        public virtual extern int SearchDevice();
        /// <summary>
        /// iInfo marshals as its underlying int, so FoundDeviceInfo.HttpPort goes across as 2, and
        /// the result comes back as a string even for a port. This class does not check iDevice
        /// against any count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetDeviceInfo([System.Runtime.InteropServices.In] int iDevice, [System.Runtime.InteropServices.In] FoundDeviceInfo iInfo);
        /// <summary>
        /// cmd is passed unchecked as an int, and no enum in this library names the codes it
        /// accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(32)]
        public virtual extern int PTCommand([System.Runtime.InteropServices.In] int cmd);
        /// <summary>
        /// The runtime sends each add and remove of these events to the event provider.
        /// </summary>
        public virtual extern event _ICamControlEvents_OnCameraEventEventHandler OnCameraEvent;
        /// <summary>
        /// Each event's handler type is the same delegate type the sink helper keeps in a field, so
        /// a handler added here has the signature the matching sink method invokes.
        /// </summary>
        public virtual extern event _ICamControlEvents_OnNewVideoFrameEventHandler OnNewVideoFrame;
        public virtual extern event _ICamControlEvents_OnNewAudioSampleEventHandler OnNewAudioSample;
        public virtual extern event _ICamControlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk;
        public virtual extern event _ICamControlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk;
        public virtual extern event _ICamControlEvents_OnLButtonDownEventHandler OnLButtonDown;
        public virtual extern event _ICamControlEvents_OnRButtonDownEventHandler OnRButtonDown;
        public virtual extern event _ICamControlEvents_OnLButtonUpEventHandler OnLButtonUp;
        public virtual extern event _ICamControlEvents_OnRButtonUpEventHandler OnRButtonUp;
        public virtual extern event _ICamControlEvents_OnSearchDeviceEventHandler OnSearchDevice;
    }
}
