/*
 * Reports the current platform, the device manufacturer and model details, and a device-type
 * string.
 */
using ReDraw.Shared.Models;

namespace ReDraw.Shared.Services
{
    public interface IDeviceTypeService
    {
        DevicePlatform DevicePlatform { get; }
        DeviceInformation DeviceInfo { get; }

        string GetDeviceType();
    }
}
