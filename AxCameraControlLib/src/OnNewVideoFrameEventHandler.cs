namespace AxCameraControlLib {
    
    /// <summary>
    ///Delegate declaration.
    ///</summary>
    public delegate void _ICamControlEvents_OnNewVideoFrameEventHandler(object sender, _ICamControlEvents_OnNewVideoFrameEvent e);
}
