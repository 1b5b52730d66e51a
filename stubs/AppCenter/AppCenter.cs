// Stand-in for App Center's entry point: the start is printed by the device.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
            Device.DeviceOutput.Print("App Center started: " + string.Join(", ", services.Select(s => s.Name)));
        }
    }
}
