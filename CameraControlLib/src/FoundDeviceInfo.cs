/*
 * Picks, by its int value, which string GetDeviceInfo returns for a device.
 */
namespace CameraControlLib
{
    public enum FoundDeviceInfo : int
    {
        IPAddress = 0,
        MACAddress = 1,
        HttpPort = 2,
        CameraName = 3,
        CameraLocation = 4,
    }
}
