/*
 * Runs the same event checks against the older interop. Here a bare ConnectionPoint serves as both
 * container and connection point, and its Events property builds the provider. Handlers are added
 * through the _ICamControlEvents_Event interface.
 */
using CameraControlLib;
using CameraControlStub;
using Xunit;

namespace CameraControl.Tests
{
    public class OlderEventProviderTests : EventTestsBase
    {
        [Fact]
        public void EachEventReachesOnlyItsHandlersWithArgumentsUnchanged()
        {
            // There is no CamControlStandIn here: the ConnectionPoint alone serves, and reading
            // its Events creates the provider with this object as container.
            using (var control = new ConnectionPoint<_ICamControlEvents, _ICamControlEvents_Event>())
            {
                _ICamControlEvents_Event events = control.Events;
                events.OnCameraEvent += (a, b) => Record("OnCameraEvent", a, b);
                events.OnNewVideoFrame += (a, b, c) => Record("OnNewVideoFrame", a, b, c);
                events.OnNewAudioSample += (a, b, c, d) => Record("OnNewAudioSample", a, b, c, d);
                events.OnLButtonDblClk += (a, b) => Record("OnLButtonDblClk", a, b);
                events.OnRButtonDblClk += (a, b) => Record("OnRButtonDblClk", a, b);
                events.OnLButtonDown += (a, b) => Record("OnLButtonDown", a, b);
                events.OnRButtonDown += (a, b) => Record("OnRButtonDown", a, b);
                events.OnLButtonUp += (a, b) => Record("OnLButtonUp", a, b);
                events.OnRButtonUp += (a, b) => Record("OnRButtonUp", a, b);
                // One handler per event gives one sink each, nine in all.
                Assert.Equal(9, control.Sinks.Count);

                // Every method of this project's _ICamControlEvents is fired, so the assert passes
                // only if each has a handler recorded under its own name.
                AssertEachEventReachesOnlyItsHandler(control.Sinks);
            }
        }

        [Fact]
        public void RemoveUnadvisesOnlyThatHandlersSink()
        {
            using (var control = new ConnectionPoint<_ICamControlEvents, _ICamControlEvents_Event>())
            {
                _ICamControlEvents_Event events = control.Events;
                _ICamControlEvents_OnRButtonDownEventHandler first = (a, b) => Record("first", a, b);
                _ICamControlEvents_OnRButtonDownEventHandler second = (a, b) => Record("second", a, b);
                events.OnRButtonDown -= first; // before any add: nothing happens
                events.OnRButtonDown += first;
                events.OnRButtonDown += second;
                // Removing a delegate that was never added leaves both sinks in place.
                events.OnRButtonDown -= (a, b) => Record("never added", a, b);
                Assert.Equal(2, control.Sinks.Count);

                // first had a single sink, so one remove leaves only second's.
                events.OnRButtonDown -= first;
                Fire(control.Sinks, "OnRButtonDown", 3, 4);
                Assert.Equal(new[] { "second 3,4" }, calls);
            }
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            // Not in a using block, so that Sinks can be checked after Dispose.
            var control = new ConnectionPoint<_ICamControlEvents, _ICamControlEvents_Event>();
            control.Events.OnCameraEvent += (a, b) => Record("camera", a, b);
            control.Events.OnRButtonUp += (a, b) => Record("up", a, b);

            control.Dispose();
            Assert.Empty(control.Sinks);
        }
    }
}
