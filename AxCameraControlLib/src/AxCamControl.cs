/*
 * Wraps a COM camera control, reached through the CameraControlLib.ICamControl interface, as a
 * Windows Forms control hosted by AxHost. Once AxHost has created the COM object, AttachInterfaces
 * stores its interface in ocx. Every property and method then checks ocx and forwards the call,
 * throwing InvalidActiveXStateException while ocx is null. CreateSink connects an
 * AxCamControlEventMulticaster built around this control to the _ICamControlEvents connection
 * point, and DetachSink disconnects it. The public events store subscribers in per-event delegate
 * fields, and the internal RaiseOn methods invoke those fields with the event data objects
 * declared further down.
 */
namespace AxCameraControlLib
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    /// <summary>
    /// DefaultEvent makes OnCameraEvent the event the forms designer picks by default, and
    /// DesignTimeVisible lets the control appear in the designer. The ClsidAttribute carries the
    /// same identifier that the constructor passes to AxHost.
    /// </summary>
    [DefaultEvent("OnCameraEvent")]
    [DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{c265a2fd-23f2-41ef-800f-abeaff287671}")]
	public class AxCamControl : AxHost
	{
		// declared local class and event handler list as private members
		private CameraControlLib.ICamControl ocx = null;
		/// <summary>
		/// Created in CreateSink around this control and kept for the life of the control; it is
		/// the sink object handed to the connection point.
		/// </summary>
		private AxCamControlEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Set in CreateSink, and DetachSink calls Disconnect on it. If CreateSink fails it stays
		/// null, and the NullReferenceException that DetachSink then hits is caught there.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie = null;
        /// <summary>
        /// There is one delegate field per event. The public event accessors combine handlers into
        /// these fields and remove them, and the matching RaiseOn method invokes them. A null field
        /// means the event has no subscriber.
        /// </summary>
        private _ICamControlEvents_OnCameraEventEventHandler _ICamControlEvents_OnCameraEventEvent_Handler = null;
        private _ICamControlEvents_OnNewVideoFrameEventHandler _ICamControlEvents_OnNewVideoFrameEvent_Handler = null;
        private _ICamControlEvents_OnNewAudioSampleEventHandler _ICamControlEvents_OnNewAudioSampleEvent_Handler = null;
        private _ICamControlEvents_OnLButtonDblClkEventHandler _ICamControlEvents_OnLButtonDblClkEvent_Handler = null;
        private _ICamControlEvents_OnRButtonDblClkEventHandler _ICamControlEvents_OnRButtonDblClkEvent_Handler = null;
        private _ICamControlEvents_OnLButtonDownEventHandler _ICamControlEvents_OnLButtonDownEvent_Handler = null;
        private _ICamControlEvents_OnRButtonDownEventHandler _ICamControlEvents_OnRButtonDownEvent_Handler = null;
        private _ICamControlEvents_OnLButtonUpEventHandler _ICamControlEvents_OnLButtonUpEvent_Handler = null;
        private _ICamControlEvents_OnRButtonUpEventHandler _ICamControlEvents_OnRButtonUpEvent_Handler = null;
        private _ICamControlEvents_OnSearchDeviceEventHandler _ICamControlEvents_OnSearchDeviceEvent_Handler = null;

		/// <summary>
		/// AxHost uses this identifier to create the COM object. The constructor makes no call on
		/// ocx, so ocx stays null until AttachInterfaces runs.
		/// </summary>
		public AxCamControl() : base("c265a2fd-23f2-41ef-800f-abeaff287671")
		{
		}

        /// <summary>
        /// Every property follows this pattern. While ocx is null, the getter and setter throw
        /// InvalidActiveXStateException naming the property and PropertyGet or PropertySet.
        /// Otherwise they pass straight through, with no validation or caching. DispId gives the
        /// dispatch identifier. Hidden keeps generated designer code from reading or setting the
        /// value, so that code never reaches these throwing accessors.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String RemoteHost
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RemoteHost", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RemoteHost;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RemoteHost", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RemoteHost = value;
			}
		}
        
        /// <summary>
        /// The port is forwarded exactly as given. Nothing on the .NET side checks its range, so a
        /// negative or very large number reaches the COM control unchanged.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 RemotePort
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RemotePort", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RemotePort;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RemotePort", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RemotePort = value;
			}
		}


        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String UserName
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.UserName;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.UserName = value;
			}
		}


        /// <summary>
        /// As with every property here, the value lives only in the COM control. This wrapper keeps
        /// no field holding it.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String Password
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Password;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Password = value;
			}
		}


        /// <summary>
        /// The integer is passed through unchanged. No set of allowed values is checked on this
        /// side.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 VideoConnectionType
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VideoConnectionType", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VideoConnectionType;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VideoConnectionType", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.VideoConnectionType = value;
			}
		}


        /// <summary>
        /// StartRecord and StopRecord take no arguments, so in this wrapper recording options can
        /// only be given through RecordFileSize and RecordFileName.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 RecordFileSize
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RecordFileSize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RecordFileSize;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RecordFileSize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RecordFileSize = value;
			}
		}


        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String RecordFileName
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RecordFileName", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RecordFileName;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("RecordFileName", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RecordFileName = value;
			}
		}


        /// <summary>
        /// CopyNewFrame and CopyNewAudioSample are plain booleans forwarded to the control. This
        /// wrapper does not link them to OnNewVideoFrame or OnNewAudioSample itself.
        /// </summary>
        [DispId(21)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean CopyNewFrame
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CopyNewFrame", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CopyNewFrame;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CopyNewFrame", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CopyNewFrame = value;
			}
		}


        /// <summary>
        /// Forwarded as a single COM property call, like the others. Nothing here redraws or
        /// invalidates the hosting control when it changes.
        /// </summary>
        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean DisplayImage
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DisplayImage", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DisplayImage;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DisplayImage", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DisplayImage = value;
			}
		}

        /// <summary>
        /// ScaleWidth and ScaleHeight are set separately, each in its own COM call. Nothing here
        /// keeps them consistent with each other or with the control's Size.
        /// </summary>
        [DispId(23)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ScaleWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ScaleWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ScaleWidth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ScaleWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ScaleWidth = value;
			}
		}

        [DispId(24)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 ScaleHeight
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ScaleHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ScaleHeight;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ScaleHeight", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ScaleHeight = value;
			}
		}


        [DispId(25)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean CopyNewAudioSample
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CopyNewAudioSample", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CopyNewAudioSample;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CopyNewAudioSample", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CopyNewAudioSample = value;
			}
		}


        /// <summary>
        /// An Int32 forwarded as is, with no conversion to or from System.Drawing.Color. In this
        /// code it is not linked to the BackColor property inherited from Control.
        /// </summary>
        [DispId(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 CtlBackColor
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CtlBackColor;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CtlBackColor = value;
			}
		}


        /// <summary>
        /// The value is not inspected here. Raising OnNewVideoFrame through RaiseOnOnNewVideoFrame
        /// does not consult it.
        /// </summary>
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Int32 NewVideoFrameEventType
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("NewVideoFrameEventType", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NewVideoFrameEventType;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("NewVideoFrameEventType", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.NewVideoFrameEventType = value;
			}
		}

        /// <summary>
        /// Synchronized makes each accessor lock on this instance, so every add and remove across
        /// all events shares one lock, and concurrent subscriptions cannot lose a handler.
        /// Delegates are immutable: += builds a new combined delegate, and -= with a handler that
        /// was never added leaves the field unchanged.
        /// </summary>
        public event _ICamControlEvents_OnCameraEventEventHandler OnCameraEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _ICamControlEvents_OnCameraEventEvent_Handler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _ICamControlEvents_OnCameraEventEvent_Handler -= value; }
		}

        /// <summary>
        /// Handlers run synchronously when RaiseOnOnNewVideoFrame is called, so a slow handler
        /// delays whichever caller raised the frame event.
        /// </summary>
        public event _ICamControlEvents_OnNewVideoFrameEventHandler OnNewVideoFrame
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnNewVideoFrameEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnNewVideoFrameEvent_Handler -= value; }
        }

        /// <summary>
        /// The audio event works the same way; its handlers receive the four integers of
        /// _ICamControlEvents_OnNewAudioSampleEvent.
        /// </summary>
        public event _ICamControlEvents_OnNewAudioSampleEventHandler OnNewAudioSample
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnNewAudioSampleEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnNewAudioSampleEvent_Handler -= value; }
        }

        /// <summary>
        /// Each of the mouse events below has its own delegate type, so a handler method written
        /// for one button event cannot be attached to another.
        /// </summary>
        public event _ICamControlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnLButtonDblClkEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnLButtonDblClkEvent_Handler -= value; }
        }

        public event _ICamControlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnRButtonDblClkEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnRButtonDblClkEvent_Handler -= value; }
        }

        public event _ICamControlEvents_OnLButtonDownEventHandler OnLButtonDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnLButtonDownEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnLButtonDownEvent_Handler -= value; }
        }

        public event _ICamControlEvents_OnRButtonDownEventHandler OnRButtonDown
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnRButtonDownEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnRButtonDownEvent_Handler -= value; }
        }

        public event _ICamControlEvents_OnLButtonUpEventHandler OnLButtonUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnLButtonUpEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnLButtonUpEvent_Handler -= value; }
        }

        public event _ICamControlEvents_OnRButtonUpEventHandler OnRButtonUp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnRButtonUpEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnRButtonUpEvent_Handler -= value; }
        }

        /// <summary>
        /// Works with SearchDevice; handlers receive an _ICamControlEvents_OnSearchDeviceEvent
        /// carrying eventType and param as raised.
        /// </summary>
        public event _ICamControlEvents_OnSearchDeviceEventHandler OnSearchDevice
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _ICamControlEvents_OnSearchDeviceEvent_Handler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _ICamControlEvents_OnSearchDeviceEvent_Handler -= value; }
        }

		/// <summary>
		/// Every method below shares the property pattern. While ocx is null, it throws
		/// InvalidActiveXStateException with MethodInvoke. Otherwise it makes exactly one call on
		/// ocx and returns its result unchanged. Integer results are not interpreted or turned into
		/// exceptions here.
		/// </summary>
		public virtual System.Int32 StartReceiveVideo()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StartReceiveVideo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.StartReceiveVideo();
		}

		/// <summary>
		/// None of these methods catch exceptions. A COMException raised by a failing HRESULT from
		/// the control goes straight to the caller.
		/// </summary>
		public virtual void StopReceiveVideo()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StopReceiveVideo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.StopReceiveVideo();
		}

		public virtual System.Int32 StartReceiveAudio()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StartReceiveAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.StartReceiveAudio();
		}

		public virtual void StopReceiveAudio()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StopReceiveAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.StopReceiveAudio();
		}

		public virtual System.Int32 StartTransmitAudio()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StartTransmitAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.StartTransmitAudio();
		}

		public virtual void StopTransmitAudio()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StopTransmitAudio", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.StopTransmitAudio();
		}

		/// <summary>
		/// fileName is passed as given, including null or an empty string. No path is built or
		/// checked on this side.
		/// </summary>
		public virtual void Snapshot(System.String fileName)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Snapshot", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Snapshot(fileName);
		}

		/// <summary>
		/// StartRecord uses whatever RecordFileName and RecordFileSize the control currently holds.
		/// This wrapper passes nothing itself.
		/// </summary>
		public virtual void StartRecord()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StartRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.StartRecord();
		}

		public virtual void StopRecord()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("StopRecord", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.StopRecord();
		}

		/// <summary>
		/// FactoryDefault and Restart hand back the control's integer result directly. Callers must
		/// check it themselves, since no result value becomes an exception here.
		/// </summary>
		public virtual System.Int32 FactoryDefault()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("FactoryDefault", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.FactoryDefault();
		}

		public virtual System.Int32 Restart()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Restart", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Restart();
		}

		/// <summary>
		/// The returned string is passed back as is; this wrapper does not parse its contents.
		/// </summary>
		public virtual System.String GetConfig()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetConfig", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetConfig();
		}

		/// <summary>
		/// All three strings, including null ones, go through unchanged, and the integer result is
		/// returned without checks.
		/// </summary>
		public virtual System.Int32 SetCameraParameter(System.String groupName, System.String parameterName, System.String parameterValue)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetCameraParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetCameraParameter(groupName, parameterName, parameterValue);
		}

		/// <summary>
		/// Takes the same group and parameter names as SetCameraParameter, without a value, and
		/// returns the control's string unchanged.
		/// </summary>
		public virtual System.String GetCameraParameter(System.String groupName, System.String parameterName)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCameraParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetCameraParameter(groupName, parameterName);
		}

		/// <summary>
		/// Starts a device search; the devices found arrive through OnSearchDevice.
		/// </summary>
		public virtual System.Int32 SearchDevice()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SearchDevice", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SearchDevice();
		}

		/// <summary>
		/// iDevice is not range-checked here. It is passed to the control together with iInfo, and
		/// the string result is returned as is.
		/// </summary>
		public virtual System.String GetDeviceInfo(System.Int32 iDevice, CameraControlLib.FoundDeviceInfo iInfo)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetDeviceInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetDeviceInfo(iDevice, iInfo);
		}

		/// <summary>
		/// cmd goes to the control unchanged. No set of command values is enforced on this side.
		/// </summary>
		public virtual System.Int32 PTCommand(System.Int32 cmd)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("PTCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.PTCommand(cmd);
		}
		// handle attaching control sink (event handling)

		protected override void CreateSink()
		{
			// The multicaster is built first so it exists before the connection is made. The
			// connection point for _ICamControlEvents is looked up on ocx, so this step depends on
			// AttachInterfaces having set ocx. Any exception is caught, which leaves the events
			// unconnected: subscribers then receive nothing, and no error reaches the caller.
			try
			{
				eventMulticaster = new AxCamControlEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(CameraControlLib._ICamControlEvents));
			}
			catch (Exception)
			{
			}
		}
		// handle detaching control sink (event handling)

		protected override void DetachSink()
		{
			// Disconnect ends the connection made in CreateSink. The catch also absorbs the
			// failure when cookie was never set.
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}
		// retrieve interface pointer to the activex component

		protected override void AttachInterfaces()
		{
			// GetOcx returns the COM object AxHost created, and the cast fails if that object does
			// not implement ICamControl. Such an exception is caught and ocx stays null. Every
			// property and method afterwards throws InvalidActiveXStateException rather than the
			// cast error.
			try
			{
				ocx = (CameraControlLib.ICamControl)GetOcx();
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// The RaiseOn methods are internal, so only code in this assembly can fire the events.
        /// Each one checks its handler field and, if it is set, invokes it synchronously on the
        /// calling thread, passing sender and the event object through. All subscribers receive the
        /// same event object, so a change one handler makes to its public fields is seen by the
        /// handlers called after it.
        /// </summary>
        internal void RaiseOnOnCameraEvent(object sender, _ICamControlEvents_OnCameraEventEvent e)
		{
			if (_ICamControlEvents_OnCameraEventEvent_Handler != null)
			{
				_ICamControlEvents_OnCameraEventEvent_Handler(sender, e);
			}
		}

        /// <summary>
        /// The frame event object is passed unchanged; this method neither copies nor checks
        /// newFrameSize against anything.
        /// </summary>
        internal void RaiseOnOnNewVideoFrame(object sender, _ICamControlEvents_OnNewVideoFrameEvent e)
        {
            if (_ICamControlEvents_OnNewVideoFrameEvent_Handler != null)
            {
                _ICamControlEvents_OnNewVideoFrameEvent_Handler(sender, e);
            }
        }

        /// <summary>
        /// Same as the video case: the four audio integers reach every handler exactly as given.
        /// </summary>
        internal void RaiseOnOnNewAudioSample(object sender, _ICamControlEvents_OnNewAudioSampleEvent e)
        {
            if (_ICamControlEvents_OnNewAudioSampleEvent_Handler != null)
            {
                _ICamControlEvents_OnNewAudioSampleEvent_Handler(sender, e);
            }
        }

        /// <summary>
        /// The four button-event and two double-click raise methods differ only in the handler
        /// field and event type they use.
        /// </summary>
        internal void RaiseOnOnLButtonDblClk(object sender, _ICamControlEvents_OnLButtonDblClkEvent e)
        {
            if (_ICamControlEvents_OnLButtonDblClkEvent_Handler != null)
            {
                _ICamControlEvents_OnLButtonDblClkEvent_Handler(sender, e);
            }
        }

        internal void RaiseOnOnRButtonDblClk(object sender, _ICamControlEvents_OnRButtonDblClkEvent e)
        {
            if (_ICamControlEvents_OnRButtonDblClkEvent_Handler != null)
            {
                _ICamControlEvents_OnRButtonDblClkEvent_Handler(sender, e);
            }
        }

        internal void RaiseOnOnLButtonDown(object sender, _ICamControlEvents_OnLButtonDownEvent e)
        {
            if (_ICamControlEvents_OnLButtonDownEvent_Handler != null)
            {
                _ICamControlEvents_OnLButtonDownEvent_Handler(sender, e);
            }
        }

        internal void RaiseOnOnRButtonDown(object sender, _ICamControlEvents_OnRButtonDownEvent e)
        {
            if (_ICamControlEvents_OnRButtonDownEvent_Handler != null)
            {
                _ICamControlEvents_OnRButtonDownEvent_Handler(sender, e);
            }
        }

        internal void RaiseOnOnLButtonUp(object sender, _ICamControlEvents_OnLButtonUpEvent e)
        {
            if (_ICamControlEvents_OnLButtonUpEvent_Handler != null)
            {
                _ICamControlEvents_OnLButtonUpEvent_Handler(sender, e);
            }
        }

        internal void RaiseOnOnRButtonUp(object sender, _ICamControlEvents_OnRButtonUpEvent e)
        {
            if (_ICamControlEvents_OnRButtonUpEvent_Handler != null)
            {
                _ICamControlEvents_OnRButtonUpEvent_Handler(sender, e);
            }
        }

        /// <summary>
        /// With no subscriber the search event is dropped silently; nothing is queued for handlers
        /// that attach later.
        /// </summary>
        internal void RaiseOnOnSearchDevice(object sender, _ICamControlEvents_OnSearchDeviceEvent e)
        {
            if (_ICamControlEvents_OnSearchDeviceEvent_Handler != null)
            {
                _ICamControlEvents_OnSearchDeviceEvent_Handler(sender, e);
            }
        }

	}

	// Event data for _ICamControlEvents.OnCameraEvent
    public class _ICamControlEvents_OnCameraEventEvent
	{
		
        /// <summary>
        /// The event data classes hold public, mutable fields that their constructors set once.
        /// They do not derive from EventArgs, and no field is validated or converted.
        /// </summary>
        public int param1;
        public int param2;
        public _ICamControlEvents_OnCameraEventEvent(int param1, int param2)
		{
			this.param1 = param1;
			this.param2 = param2;
		}
	}

	// Event data for _ICamControlEvents.OnNewVideoFrame
	public class _ICamControlEvents_OnNewVideoFrameEvent
	{
		
		/// <summary>
		/// pNewFrameBuffer, newFrameSize and pBitmapInfo are plain ints copied as given. This class
		/// does no marshaling or memory access with them.
		/// </summary>
		public int pNewFrameBuffer;
		public int newFrameSize;
		public int pBitmapInfo;

		public _ICamControlEvents_OnNewVideoFrameEvent(int pNewFrameBuffer, int newFrameSize, int pBitmapInfo)
		{
			this.pNewFrameBuffer = pNewFrameBuffer;
			this.newFrameSize = newFrameSize;
			this.pBitmapInfo = pBitmapInfo;
		}
	}

	// Event data for _ICamControlEvents.OnNewAudioSample
	public class _ICamControlEvents_OnNewAudioSampleEvent
	{
		
		/// <summary>
		/// The four audio fields are plain ints copied as given, with no check that a size matches
		/// its buffer.
		/// </summary>
		public int pNewAudioSampleBuffer;
		public int newAudioSampleSize;
		public int pNewAudioInfoBuffer;
		public int newAudioInfoSize;

		public _ICamControlEvents_OnNewAudioSampleEvent(int pNewAudioSampleBuffer, int newAudioSampleSize, int pNewAudioInfoBuffer, int newAudioInfoSize)
		{
			this.pNewAudioSampleBuffer = pNewAudioSampleBuffer;
			this.newAudioSampleSize = newAudioSampleSize;
			this.pNewAudioInfoBuffer = pNewAudioInfoBuffer;
			this.newAudioInfoSize = newAudioInfoSize;
		}
	}

    public class _ICamControlEvents_OnLButtonDblClkEvent
	{
		
        /// <summary>
        /// wParam and lParam are stored exactly as passed, with no unpacking of coordinates or key
        /// flags.
        /// </summary>
        public int wParam;
        public int lParam;
        public _ICamControlEvents_OnLButtonDblClkEvent(int wParam, int lParam)
		{
			this.wParam = wParam;
			this.lParam = lParam;
		}
	}

    public class _ICamControlEvents_OnRButtonDblClkEvent
	{
		
        public int wParam;
        public int lParam;
        public _ICamControlEvents_OnRButtonDblClkEvent(int wParam, int lParam)
		{
			this.wParam = wParam;
			this.lParam = lParam;
		}
	}
    public class _ICamControlEvents_OnLButtonDownEvent
    {

        public int wParam;
        public int lParam;
        public _ICamControlEvents_OnLButtonDownEvent(int wParam, int lParam)
        {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }

    public class _ICamControlEvents_OnRButtonDownEvent
    {

        public int wParam;
        public int lParam;
        public _ICamControlEvents_OnRButtonDownEvent(int wParam, int lParam)
        {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }

    public class _ICamControlEvents_OnLButtonUpEvent
    {

        public int wParam;
        public int lParam;
        public _ICamControlEvents_OnLButtonUpEvent(int wParam, int lParam)
        {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }

    public class _ICamControlEvents_OnRButtonUpEvent
    {

        public int wParam;
        public int lParam;
        public _ICamControlEvents_OnRButtonUpEvent(int wParam, int lParam)
        {
            this.wParam = wParam;
            this.lParam = lParam;
        }
    }

    // Event data for _ICamControlEvents.OnSearchDevice
    public class _ICamControlEvents_OnSearchDeviceEvent
    {

        /// <summary>
        /// eventType and param are stored as passed; this class attaches no meaning to either
        /// value.
        /// </summary>
        public int eventType;
        public int param;
        public _ICamControlEvents_OnSearchDeviceEvent(int eventType, int param)
        {
            this.eventType = eventType;
            this.param = param;
        }
    }

    /// <summary>
    /// Each delegate takes a sender and its matching event data class. The sender is whatever
    /// object is handed to the RaiseOn method, not necessarily this control.
    /// </summary>
    public delegate void _ICamControlEvents_OnCameraEventEventHandler(object sender, _ICamControlEvents_OnCameraEventEvent e);

    public delegate void _ICamControlEvents_OnLButtonDblClkEventHandler(object sender, _ICamControlEvents_OnLButtonDblClkEvent e);

    public delegate void _ICamControlEvents_OnLButtonDownEventHandler(object sender, _ICamControlEvents_OnLButtonDownEvent e);

    public delegate void _ICamControlEvents_OnLButtonUpEventHandler(object sender, _ICamControlEvents_OnLButtonUpEvent e);

    public delegate void _ICamControlEvents_OnNewAudioSampleEventHandler(object sender, _ICamControlEvents_OnNewAudioSampleEvent e);

}
