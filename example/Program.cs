// Example: uses both libraries as an application would, with the stand-in (stubs/) where
// `new CamControl()` would make the camera's COM control. Each argument is one device for the
// stand-in's search to find: its fields in the order of FoundDeviceInfo, separated by commas.
using System;
using System.Windows.Forms;
using AxCameraControlLib;
using CameraControlLib;
using CameraControlStub;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var standIn = new CamControlStandIn(Array.ConvertAll(args, arg => arg.Split(','))))
            {
                CamControl camera = standIn;
                camera.OnSearchDevice += (eventType, index) =>
                {
                    Console.WriteLine("Found device " + index + ":");
                    foreach (FoundDeviceInfo field in Enum.GetValues(typeof(FoundDeviceInfo)))
                    {
                        Console.WriteLine("  " + field + ": " + camera.GetDeviceInfo(index, field));
                    }
                };

                camera.RemoteHost = "localhost";
                camera.RemotePort = 8080;
                camera.UserName = "viewer";
                camera.SetCameraParameter("Video", "Brightness", "60");
                Console.WriteLine("Connection: " + camera.UserName + "@" + camera.RemoteHost + ":" + camera.RemotePort);
                Console.WriteLine("Video.Brightness: " + camera.GetCameraParameter("Video", "Brightness"));

                camera.StartReceiveVideo();
                camera.StartRecord();
                camera.Snapshot("snapshot.jpg");
                camera.PTCommand(1);
                Console.Write("Config:\n" + camera.GetConfig());
                camera.SearchDevice();
            }

            using (var control = new AxCamControl())
            {
                control.OnSearchDevice += (sender, e) => Console.WriteLine(
                    "AxCamControl.OnSearchDevice: eventType " + e.eventType + ", param " + e.param
                    + ", sender is the AxCamControl: " + (sender == control));
                try
                {
                    control.SearchDevice();
                }
                catch (AxHost.InvalidActiveXStateException e)
                {
                    Console.WriteLine("AxCamControl.SearchDevice without an ActiveX: " + e.GetType().Name + " " + e);
                }
                // The control's part: its callback into the sink that AxCamControl makes for it.
                new AxCamControlEventMulticaster(control).OnSearchDevice(CamControlStandIn.DeviceFound, 0);
            }
        }
    }
}
