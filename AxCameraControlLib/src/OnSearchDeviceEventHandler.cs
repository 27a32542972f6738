namespace AxCameraControlLib {
    
    /// <summary>
    ///Delegate declaration.
    ///</summary>
    public delegate void _ICamControlEvents_OnSearchDeviceEventHandler(object sender, _ICamControlEvents_OnSearchDeviceEvent e);
}
