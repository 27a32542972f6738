/*
 * Declares the managed view of a COM camera control's outgoing events. It has a dispatch-only sink
 * interface with nine methods, one delegate type per method, a coclass interface and a .NET event
 * interface. The ComEventInterface attribute ties the event interface to the sink interface, so
 * handlers added to an event on a CamControl receive the calls the control makes through
 * _ICamControlEvents. Sink methods, delegates and events are matched by name and parameter list.
 * Changing one of the three without the other two breaks the link between what the control fires
 * and what a handler gets.
 */
namespace CameraControlLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    ///This interface provides the list of events that the camera control fires to notify the client
    ///</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.GuidAttribute("6DE7DA05-D95F-4A65-88D8-6742BE80E886")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ICamControlEvents
    {
        /// <summary>
        /// The interface is IDispatch-only, so the control reaches this method by DispId 1, not by
        /// its position in the declaration. The DispIds 1 to 9 must match the control's source
        /// interface, or events go to the wrong method or nowhere. InternalCall marks that the
        /// runtime supplies the body, so the method has no managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnCameraEvent(
                    [System.Runtime.InteropServices.InAttribute()] int param1, 
                    [System.Runtime.InteropServices.InAttribute()] int param2);
        
        /// <summary>
        /// DispId 2. All three arguments arrive as plain Int32 values. No pointer or array type is
        /// declared, so marshaling copies only the three numbers and no frame data.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNewVideoFrame(
                    [System.Runtime.InteropServices.InAttribute()] int pNewFrameBuffer, 
                    [System.Runtime.InteropServices.InAttribute()] int NewFrameSize, 
                    [System.Runtime.InteropServices.InAttribute()] int pBitmapInfo);
        
        /// <summary>
        /// DispId 3. The four Int32 values form two pairs: a buffer value with its size, then an
        /// info value with its size. Nothing in the signature links a size to its buffer, so a
        /// handler pairs them by position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnNewAudioSample(
                    [System.Runtime.InteropServices.InAttribute()] int pNewAudioSampleBuffer, 
                    [System.Runtime.InteropServices.InAttribute()] int NewAudioSampleSize, 
                    [System.Runtime.InteropServices.InAttribute()] int pNewAudioInfoBuffer, 
                    [System.Runtime.InteropServices.InAttribute()] int NewAudioInfoSize);
        
        /// <summary>
        /// DispId 4, the first of six mouse events. Each one takes the same wParam and lParam pair
        /// of Int32 values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLButtonDblClk(
                    [System.Runtime.InteropServices.InAttribute()] int wParam, 
                    [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// DispId 5, the right-button counterpart of OnLButtonDblClk, with the same two-parameter
        /// shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRButtonDblClk(
                    [System.Runtime.InteropServices.InAttribute()] int wParam, 
                    [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// DispId 6. From here the DispIds alternate left and right for button down and button up,
        /// ending with 9.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLButtonDown(
                    [System.Runtime.InteropServices.InAttribute()] int wParam, 
                    [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// DispId 7, the right-button press, paired with OnLButtonDown at DispId 6.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRButtonDown(
                    [System.Runtime.InteropServices.InAttribute()] int wParam, 
                    [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// DispId 8, the left-button release. Its parameter names and types are the same as those
        /// of the press and double-click methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnLButtonUp(
                    [System.Runtime.InteropServices.InAttribute()] int wParam, 
                    [System.Runtime.InteropServices.InAttribute()] int lParam);
        
        /// <summary>
        /// DispId 9, the highest DispId in the interface and the last sink method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnRButtonUp(
                    [System.Runtime.InteropServices.InAttribute()] int wParam, 
                    [System.Runtime.InteropServices.InAttribute()] int lParam);
    }
    
    /// <summary>
    /// Handler type for OnCameraEvent, matching its two Int32 parameters in order.
    /// ComVisible(false) keeps the delegate off the COM side, and the CA1006 suppression only
    /// silences an analyzer rule. The delegates are declared in alphabetical order, not DispId
    /// order, and declaration order has no effect on them.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnCameraEventEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 param1, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 param2);
    
    /// <summary>
    /// Handler type for OnLButtonDblClk. Its parameter list must stay identical to the sink method
    /// of the same name.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnLButtonDblClkEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 wParam, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 lParam);
    
    /// <summary>
    /// Handler type for OnLButtonDown, with the same wParam and lParam pair as the other mouse
    /// delegates.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnLButtonDownEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 wParam, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 lParam);
    
    /// <summary>
    /// Handler type for OnLButtonUp. It differs from the other mouse delegates only in which event
    /// it serves.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnLButtonUpEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 wParam, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 lParam);
    
    /// <summary>
    /// Handler type for OnNewAudioSample and the only four-parameter delegate. The order must be
    /// buffer, size, info, info size, as in the sink method.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnNewAudioSampleEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 pNewAudioSampleBuffer, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 NewAudioSampleSize, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 pNewAudioInfoBuffer, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 NewAudioInfoSize);
    
    /// <summary>
    /// Handler type for OnNewVideoFrame, with buffer, size and bitmap-info values in the order the
    /// sink method declares them.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnNewVideoFrameEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 pNewFrameBuffer, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 NewFrameSize, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 pBitmapInfo);
    
    /// <summary>
    /// Handler type for OnRButtonDblClk, matching the sink method's two Int32 parameters.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnRButtonDblClkEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 wParam, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 lParam);
    
    /// <summary>
    /// Handler type for OnRButtonDown, matching the sink method at DispId 7.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnRButtonDownEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 wParam, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 lParam);
    
    /// <summary>
    /// Handler type for OnRButtonUp, matching the sink method at DispId 9.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures", Justification="This is an automatic generated file")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICamControlEvents_OnRButtonUpEventHandler(
                [System.Runtime.InteropServices.InAttribute()] System.Int32 wParam, 
                [System.Runtime.InteropServices.InAttribute()] System.Int32 lParam);
    
    /// <summary>
    /// The coclass interface: `new CamControl()` makes a CamControlClass.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6A02BE52-1E2D-425D-9DBA-2B2E386FF504")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(CamControlClass))]
    [System.Runtime.InteropServices.ComImport()]
    public interface CamControl : ICamControl, _ICamControlEvents_Event
    {
    }
    
    /// <summary>
    /// The control's events as .NET events. The runtime hands every add and remove of them to the
    /// provider that ComEventInterface names.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_ICamControlEvents), typeof(_ICamControlEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _ICamControlEvents_Event
    {
        /// <summary>
        /// Each event name matches a sink method, and the event is typed by the delegate whose
        /// parameters mirror that method. These declarations follow the sink interface's DispId
        /// order.
        /// </summary>
        event _ICamControlEvents_OnCameraEventEventHandler OnCameraEvent;
        /// <summary>
        /// The event for DispId 2. Its handlers receive the three frame values as Int32.
        /// </summary>
        event _ICamControlEvents_OnNewVideoFrameEventHandler OnNewVideoFrame;
        /// <summary>
        /// The event for DispId 3. Its handlers receive four Int32 values in buffer, size, info,
        /// info size order.
        /// </summary>
        event _ICamControlEvents_OnNewAudioSampleEventHandler OnNewAudioSample;
        /// <summary>
        /// The first of the mouse events. Each one passes the wParam and lParam pair through to its
        /// handler.
        /// </summary>
        event _ICamControlEvents_OnLButtonDblClkEventHandler OnLButtonDblClk;
        /// <summary>
        /// The event for DispId 5, the right-button double-click.
        /// </summary>
        event _ICamControlEvents_OnRButtonDblClkEventHandler OnRButtonDblClk;
        /// <summary>
        /// The event for DispId 6, the left-button press.
        /// </summary>
        event _ICamControlEvents_OnLButtonDownEventHandler OnLButtonDown;
        /// <summary>
        /// The event for DispId 7, the right-button press.
        /// </summary>
        event _ICamControlEvents_OnRButtonDownEventHandler OnRButtonDown;
        /// <summary>
        /// The event for DispId 8, the left-button release.
        /// </summary>
        event _ICamControlEvents_OnLButtonUpEventHandler OnLButtonUp;
        /// <summary>
        /// The event for DispId 9, the last of the nine events, matching the last sink method.
        /// </summary>
        event _ICamControlEvents_OnRButtonUpEventHandler OnRButtonUp;
    }
}
