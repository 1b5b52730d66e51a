using System;
using System.IO;
using Device;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Xunit;

namespace ReDraw.Tests.Device
{
    [Collection("Device")]
    public class PhoneSmokeTests
    {
        [Fact]
        public void StartsOnTheMainPageAndGoesToThePacksAndBack()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "redraw-device-" + Guid.NewGuid().ToString("N")));
            SimpleIoc.Default.Reset();
            Messenger.Reset();
            ReDraw.Shared.Navigation.Pages.PageKeys.Clear();
            DeviceOutput.Echo = false;

            var phone = Phone.Start(typeof(ReDraw.Droid.AndroidApp).Assembly);
            try
            {
                Assert.StartsWith("== MainActivity", phone.Screen());
                Assert.StartsWith("== PacksActivity", phone.Run("tap PlayButton"));
                Assert.StartsWith("== MainActivity", phone.Run("back"));
                Assert.Empty(phone.Errors);
            }
            finally
            {
                phone.Quit();
            }
        }
    }
}
