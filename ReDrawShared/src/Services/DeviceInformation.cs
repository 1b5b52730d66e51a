/*
 * Holds the device's manufacturer and product name as plain strings.
 */
namespace ReDraw.Shared.Services
{
    public class DeviceInformation
    {
        public string SystemManufacturer { get; set; }
        public string SystemProductName { get; set; }
    }
}
