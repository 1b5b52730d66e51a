using Android.App;
using Android.OS;
using ReDraw.Shared.Models;
using ReDraw.Shared.Services;

namespace ReDraw.Droid.Services
{
    public class DeviceTypeService : IDeviceTypeService
    {
        public DevicePlatform DevicePlatform => DevicePlatform.Android;

        public DeviceInformation DeviceInfo { get; } = new DeviceInformation
        {
            SystemManufacturer = Build.Manufacturer,
            SystemProductName = Build.Model
        };

        /// <summary>
        /// Tablet from a smallest width of 600 dp, as Android's own layouts split them.
        /// </summary>
        public string GetDeviceType()
        {
            return Application.Context.Resources.Configuration.SmallestScreenWidthDp >= 600 ? "Tablet" : "Phone";
        }
    }
}
