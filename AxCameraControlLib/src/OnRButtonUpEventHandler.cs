namespace AxCameraControlLib {
    
    /// <summary>
    ///Delegate declaration.
    ///</summary>
    public delegate void _ICamControlEvents_OnRButtonUpEventHandler(object sender, _ICamControlEvents_OnRButtonUpEvent e);
}
