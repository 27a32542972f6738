/*
 * Checks AxCamControl without a real ActiveX control. An AxCamControlEventMulticaster stands in
 * for the control's callbacks and should raise the matching .NET event, with the AxCamControl as
 * sender. Members used before an ActiveX control is attached should throw, naming the member and
 * the kind of access.
 */
using System.Windows.Forms;
using AxCameraControlLib;
using Xunit;

namespace CameraControl.Tests
{
    public class AxCamControlTests
    {
        [Fact]
        public void ControlCallbackRaisesMatchingEventWithControlAsSender()
        {
            using (var control = new AxCamControl())
            {
                // Calling this sink directly plays the part of the control firing an event.
                var sink = new AxCamControlEventMulticaster(control);
                object searchSender = null, upSender = null;
                _ICamControlEvents_OnSearchDeviceEvent search = null;
                _ICamControlEvents_OnRButtonUpEvent up = null;
                control.OnSearchDevice += (s, e) => { searchSender = s; search = e; };
                control.OnRButtonUp += (s, e) => { upSender = s; up = e; };

                // 3 and 7 differ, so swapping eventType and param would fail the asserts below.
                sink.OnSearchDevice(3, 7);
                Assert.Same(control, searchSender);
                Assert.Equal(3, search.eventType);
                Assert.Equal(7, search.param);
                // Firing one event must not raise a handler on another.
                Assert.Null(up);

                sink.OnRButtonUp(5, 9);
                Assert.Same(control, upSender);
                Assert.Equal(5, up.wParam);
                Assert.Equal(9, up.lParam);

                // no handler on OnCameraEvent: dropped without error
                sink.OnCameraEvent(1, 2);
            }
        }

        [Fact]
        public void MembersThrowForTheirNameAndKindBeforeAnActiveXIsAttached()
        {
            using (var control = new AxCamControl())
            {
                string host;
                // Property gets, property sets and method calls all throw when no ActiveX control
                // is attached.
                var get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => host = control.RemoteHost);
                var set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.RemotePort = 80);
                var invoke = Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.SearchDevice());
                // Mono's text for the exception is "kind:member", a method's kind written "Invoke"
                Assert.Equal("PropertyGet:RemoteHost", get.ToString());
                Assert.Equal("PropertySet:RemotePort", set.ToString());
                Assert.Equal("Invoke:SearchDevice", invoke.ToString());
            }
        }
    }
}
