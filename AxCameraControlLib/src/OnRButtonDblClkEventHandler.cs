namespace AxCameraControlLib {
    
    /// <summary>
    ///Delegate declaration.
    ///</summary>
    public delegate void _ICamControlEvents_OnRButtonDblClkEventHandler(object sender, _ICamControlEvents_OnRButtonDblClkEvent e);
}
