using System.Collections.Generic;
using System.Reflection;
using CameraControlLib;
using Xunit;

namespace CameraControl.Tests
{
    /// <summary>
    /// Shared by the event tests of both interops: this file is compiled into each test project,
    /// against that project's own CameraControlLib.
    /// </summary>
    public abstract class EventTestsBase
    {
        protected readonly List<string> calls = new List<string>();

        protected void Record(string name, params int[] args)
        {
            calls.Add(name + " " + string.Join(",", args));
        }

        /// <summary>
        /// Plays the control's part: calls the event on every advised sink.
        /// </summary>
        protected static void Fire(List<_ICamControlEvents> sinks, string name, params object[] args)
        {
            MethodInfo method = typeof(_ICamControlEvents).GetMethod(name);
            foreach (_ICamControlEvents sink in sinks)
            {
                method.Invoke(sink, args);
            }
        }

        /// <summary>
        /// Fires each event of _ICamControlEvents with arguments of its own and expects only the
        /// handler recorded under that event's name, with those arguments.
        /// </summary>
        protected void AssertEachEventReachesOnlyItsHandler(List<_ICamControlEvents> sinks)
        {
            int value = 0;
            foreach (MethodInfo method in typeof(_ICamControlEvents).GetMethods())
            {
                var args = new object[method.GetParameters().Length];
                var expected = new int[args.Length];
                for (int i = 0; i < args.Length; i++)
                {
                    args[i] = expected[i] = ++value;
                }
                calls.Clear();
                Fire(sinks, method.Name, args);
                Assert.Equal(new[] { method.Name + " " + string.Join(",", expected) }, calls);
            }
        }
    }
}
