using Xunit;

namespace ReDraw.Tests.Device
{
    public class PhoneSmokeTests : DeviceTestBase
    {
        [Fact]
        public void StartsOnTheMainPageAndGoesToThePacksAndBack()
        {
            Assert.StartsWith("== MainActivity", Start());
            Assert.StartsWith("== PacksActivity", Run("tap PlayButton"));
            Assert.StartsWith("== MainActivity", Run("back"));
        }
    }
}
