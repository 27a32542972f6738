namespace AxCameraControlLib {
    
    /// <summary>
    ///Delegate declaration.
    ///</summary>
    public delegate void _ICamControlEvents_OnRButtonDownEventHandler(object sender, _ICamControlEvents_OnRButtonDownEvent e);
}
