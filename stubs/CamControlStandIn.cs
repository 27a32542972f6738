// STAND-IN, not the real thing: what `new CamControl()` gives on Windows, the camera's ActiveX control
// and its device, which this host cannot have (there is no COM here). Device behaviour is plain:
// properties and camera parameters keep what is set and GetConfig reports them, start/stop calls keep
// their state, and SearchDevice reports the devices that the caller gave the stand-in, one
// OnSearchDevice to every advised sink per device with its index as the second argument.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using CameraControlLib;

namespace CameraControlStub
{
    public class CamControlStandIn : ConnectionPoint<_ICamControlEvents, _ICamControlEvents_Event>, CamControl
    {
        /// <summary>
        /// The EventType of the OnSearchDevice that reports a found device.
        /// </summary>
        public const int DeviceFound = 0;

        private readonly List<string[]> devices;
        private readonly HashSet<string> running = new HashSet<string>();
        private readonly SortedDictionary<string, string> parameters = new SortedDictionary<string, string>();
        private readonly SortedDictionary<string, string> commands = new SortedDictionary<string, string>();

        /// <summary>
        /// Each device is its fields in the order of FoundDeviceInfo.
        /// </summary>
        public CamControlStandIn(params string[][] devices)
        {
            this.devices = new List<string[]>(devices);
        }

        public string RemoteHost { get; set; }
        public int RemotePort { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int VideoConnectionType { get; set; }
        public int RecordFileSize { get; set; }
        public string RecordFileName { get; set; }
        public bool CopyNewFrame { get; set; }
        public bool DisplayImage { get; set; }
        public int ScaleWidth { get; set; }
        public int ScaleHeight { get; set; }
        public bool CopyNewAudioSample { get; set; }
        public int CtlBackColor { get; set; }
        public int NewVideoFrameEventType { get; set; }

        public int StartReceiveVideo() { running.Add("ReceiveVideo"); return 0; }
        public void StopReceiveVideo() { running.Remove("ReceiveVideo"); }
        public int StartReceiveAudio() { running.Add("ReceiveAudio"); return 0; }
        public void StopReceiveAudio() { running.Remove("ReceiveAudio"); }
        public int StartTransmitAudio() { running.Add("TransmitAudio"); return 0; }
        public void StopTransmitAudio() { running.Remove("TransmitAudio"); }
        public void StartRecord() { running.Add("Record"); }
        public void StopRecord() { running.Remove("Record"); }
        public void Snapshot(string FileName) { commands["Snapshot"] = FileName; }
        public int PTCommand(int cmd) { commands["PTCommand"] = cmd.ToString(); return 0; }
        public int FactoryDefault() { parameters.Clear(); return 0; }
        public int Restart() { running.Clear(); return 0; }

        public int SetCameraParameter(string GroupName, string ParameterName, string ParameterValue)
        {
            parameters[GroupName + "." + ParameterName] = ParameterValue;
            return 0;
        }

        public string GetCameraParameter(string GroupName, string ParameterName)
        {
            string value;
            parameters.TryGetValue(GroupName + "." + ParameterName, out value);
            return value;
        }

        /// <summary>
        /// One name=value line per property, camera parameter (group.name) and last command, then the
        /// running streams.
        /// </summary>
        public string GetConfig()
        {
            var config = new StringBuilder();
            foreach (PropertyInfo property in typeof(ICamControl).GetProperties())
            {
                config.AppendLine(property.Name + "=" + property.GetValue(this));
            }
            foreach (var entry in parameters)
            {
                config.AppendLine(entry.Key + "=" + entry.Value);
            }
            foreach (var entry in commands)
            {
                config.AppendLine(entry.Key + "=" + entry.Value);
            }
            config.AppendLine("Running=" + string.Join(",", running));
            return config.ToString();
        }

        public int SearchDevice()
        {
            for (int i = 0; i < devices.Count; i++)
            {
                foreach (_ICamControlEvents sink in Sinks)
                {
                    sink.OnSearchDevice(DeviceFound, i);
                }
            }
            return 0;
        }

        public string GetDeviceInfo(int iDevice, FoundDeviceInfo iInfo)
        {
            return devices[iDevice][(int)iInfo];
        }

        public event _ICamControlEvents_OnCameraEventEventHandler OnCameraEvent
        {
            add { Events.OnCameraEvent += value; }
            remove { Events.OnCameraEvent -= value; }
        }

        public event _ICamControlEvents_OnNewVideoFrameEventHandler OnNewVideoFrame
        {
            add { Events.OnNewVideoFrame += value; }
            remove { Events.OnNewVideoFrame -= value; }
        }

        public event _ICamControlEvents_OnNewAudioSampleEventHandler OnNewAudioSample
        {
            add { Events.OnNewAudioSample += value; }
            remove { Events.OnNewAudioSample -= value; }
        }

        public event _ICamControlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk
        {
            add { Events.OnLButtonDblClk += value; }
            remove { Events.OnLButtonDblClk -= value; }
        }

        public event _ICamControlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk
        {
            add { Events.OnRButtonDblClk += value; }
            remove { Events.OnRButtonDblClk -= value; }
        }

        public event _ICamControlEvents_OnLButtonDownEventHandler OnLButtonDown
        {
            add { Events.OnLButtonDown += value; }
            remove { Events.OnLButtonDown -= value; }
        }

        public event _ICamControlEvents_OnRButtonDownEventHandler OnRButtonDown
        {
            add { Events.OnRButtonDown += value; }
            remove { Events.OnRButtonDown -= value; }
        }

        public event _ICamControlEvents_OnLButtonUpEventHandler OnLButtonUp
        {
            add { Events.OnLButtonUp += value; }
            remove { Events.OnLButtonUp -= value; }
        }

        public event _ICamControlEvents_OnRButtonUpEventHandler OnRButtonUp
        {
            add { Events.OnRButtonUp += value; }
            remove { Events.OnRButtonUp -= value; }
        }

        public event _ICamControlEvents_OnSearchDeviceEventHandler OnSearchDevice
        {
            add { Events.OnSearchDevice += value; }
            remove { Events.OnSearchDevice -= value; }
        }
    }
}
