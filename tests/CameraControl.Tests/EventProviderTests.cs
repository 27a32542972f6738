using CameraControlLib;
using CameraControlStub;
using Xunit;

namespace CameraControl.Tests
{
    public class EventProviderTests : EventTestsBase
    {
        [Fact]
        public void EachEventReachesOnlyItsHandlersWithArgumentsUnchanged()
        {
            using (var standIn = new CamControlStandIn())
            {
                CamControl control = standIn;
                control.OnCameraEvent += (a, b) => Record("OnCameraEvent", a, b);
                control.OnNewVideoFrame += (a, b, c) => Record("OnNewVideoFrame", a, b, c);
                control.OnNewAudioSample += (a, b, c, d) => Record("OnNewAudioSample", a, b, c, d);
                control.OnLButtonDblClk += (a, b) => Record("OnLButtonDblClk", a, b);
                control.OnRButtonDblClk += (a, b) => Record("OnRButtonDblClk", a, b);
                control.OnLButtonDown += (a, b) => Record("OnLButtonDown", a, b);
                control.OnRButtonDown += (a, b) => Record("OnRButtonDown", a, b);
                control.OnLButtonUp += (a, b) => Record("OnLButtonUp", a, b);
                control.OnRButtonUp += (a, b) => Record("OnRButtonUp", a, b);
                control.OnSearchDevice += (a, b) => Record("OnSearchDevice", a, b);
                // Each handler gets its own sink, so ten handlers on ten events make ten sinks.
                Assert.Equal(10, standIn.Sinks.Count);

                AssertEachEventReachesOnlyItsHandler(standIn.Sinks);
            }
        }

        [Fact]
        public void HandlerAddedTwiceIsCalledTwice()
        {
            using (var standIn = new CamControlStandIn())
            {
                CamControl control = standIn;
                _ICamControlEvents_OnLButtonDownEventHandler handler = (a, b) => Record("down", a, b);
                control.OnLButtonDown += handler;
                // The same delegate added twice advises two sinks, not one.
                control.OnLButtonDown += handler;

                // Fire calls OnLButtonDown on both sinks, so the single handler records "down 1,2"
                // twice.
                Fire(standIn.Sinks, "OnLButtonDown", 1, 2);
                Assert.Equal(new[] { "down 1,2", "down 1,2" }, calls);
            }
        }

        [Fact]
        public void RemoveUnadvisesOnlyThatHandlersSink()
        {
            using (var standIn = new CamControlStandIn())
            {
                CamControl control = standIn;
                _ICamControlEvents_OnCameraEventEventHandler first = (a, b) => Record("first", a, b);
                _ICamControlEvents_OnCameraEventEventHandler second = (a, b) => Record("second", a, b);
                control.OnCameraEvent -= first; // before any add: nothing happens
                control.OnCameraEvent += first;
                control.OnCameraEvent += first;
                control.OnCameraEvent += second;
                // Removing a delegate that was never added leaves the count unchanged, whether or
                // not that event has sinks.
                control.OnCameraEvent -= (a, b) => Record("never added", a, b);
                control.OnNewVideoFrame -= (a, b, c) => Record("never added", a, b, c);
                // Three sinks: two for first and one for second.
                Assert.Equal(3, standIn.Sinks.Count);

                control.OnCameraEvent -= first; // one remove takes one of its two sinks
                Assert.Equal(2, standIn.Sinks.Count);
                Fire(standIn.Sinks, "OnCameraEvent", 4, 5);
                // first's remaining sink has a lower cookie than second's, and Sinks lists sinks
                // in cookie order, so first records before second.
                Assert.Equal(new[] { "first 4,5", "second 4,5" }, calls);

                calls.Clear();
                // This second remove takes first's last sink, leaving only second.
                control.OnCameraEvent -= first;
                Fire(standIn.Sinks, "OnCameraEvent", 6, 7);
                Assert.Equal(new[] { "second 6,7" }, calls);
            }
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            // Disposed explicitly rather than in a using block, so that Sinks can still be read
            // after disposal.
            var standIn = new CamControlStandIn();
            CamControl control = standIn;
            control.OnCameraEvent += (a, b) => Record("camera", a, b);
            control.OnSearchDevice += (a, b) => Record("search", a, b);

            standIn.Dispose();
            Assert.Empty(standIn.Sinks);
        }
    }
}
