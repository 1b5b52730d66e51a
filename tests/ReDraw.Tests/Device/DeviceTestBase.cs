using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Device;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Plugin.InAppBilling;
using ReDraw.Shared.Navigation;
using ReDraw.Shared.Strings;
using Xunit;

namespace ReDraw.Tests.Device
{
    /// <summary>
    /// Starts the app on the device with a fresh data folder, as a player starts it; Restart keeps the folder.
    /// </summary>
    [Collection("Device")]
    public abstract class DeviceTestBase : IDisposable
    {
        protected readonly string DataHome = Path.Combine(Path.GetTempPath(), "redraw-device-" + Guid.NewGuid().ToString("N"));
        protected Phone Phone;

        protected DeviceTestBase()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            CrossInAppBilling.ResetForTests();
            DeviceOutput.Echo = false;
        }

        /// <summary>Starts the app (again); owned products and launch extras are set by the test before.</summary>
        protected string Start(IDictionary<string, string> extras = null)
        {
            if (Phone != null)
                Assert.Empty(Phone.Errors);
            Phone?.Quit();
            SimpleIoc.Default.Reset();
            Messenger.Reset();
            Pages.PageKeys.Clear();
            StringsBase.Initialize("en");
            DeviceOutput.Clear();
            Phone = Phone.Start(typeof(ReDraw.Droid.AndroidApp).Assembly, extras);
            return Phone.Screen();
        }

        protected string Run(params string[] commands)
        {
            string screen = null;
            foreach (var command in commands)
                screen = Phone.Run(command);
            return screen;
        }

        /// <summary>What the device printed besides the screen since the app started.</summary>
        protected IReadOnlyList<string> Output => DeviceOutput.Lines;

        public void Dispose()
        {
            var errors = Phone?.Errors.ToList();
            Phone?.Quit();
            if (Directory.Exists(DataHome)) Directory.Delete(DataHome, true);
            Assert.Empty(errors ?? new List<Exception>());
        }
    }
}
