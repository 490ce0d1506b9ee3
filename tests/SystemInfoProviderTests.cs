using UnityEngine;
using UnityEngine.Cloud;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Device report and form factor; these set the stand-in's screen and platform, so they sit in
    /// one class and never run at once.
    /// </summary>
    public class SystemInfoProviderTests
    {
        [Fact]
        public void Provide_ReportsTheDeviceAndFollowsTheScreen()
        {
            // The platform is set here because another test in this class sets it to iPhone.
            Application.platform = RuntimePlatform.LinuxPlayer;
            Screen.width = 1536;
            Screen.height = 2048;
            // 1536 by 2048 pixels is a 2560-pixel diagonal, which at 264 dpi is about 9.7 inches.
            Screen.dpi = 264;

            var data = new SystemInfoProvider().Provide();

            // Assert.Equal on the sequence also checks the order of the keys.
            Assert.Equal(new[] { "make", "model", "display_class", "device_unique_id", "processor_type", "unity_engine", "memory_megabytes", "operating_system" }, data.Keys);
            Assert.Equal("LinuxPlayer", data["make"]);
            Assert.Equal("Tablet", data["display_class"]);
        }

        [Fact]
        public void Provide_OnIPhone_ReadsTheAdvertisingFields()
        {
            Application.platform = RuntimePlatform.IPhonePlayer;

            var data = new SystemInfoProvider().Provide();

            Assert.Equal(iPhone.advertisingIdentifier, data["as_advertising_id"]);
            Assert.Equal("False", data["as_advertising_tracking_enabled"]);
            Assert.Equal(iPhone.vendorIdentifier, data["vendor_id"]);
            Assert.False(data.ContainsKey("iphone_reflection_error"));
        }

        [Fact]
        public void CalculateFormFactor_IsTabletFromSixInches()
        {
            Screen.width = 1080;
            Screen.height = 1920;

            // 1080 by 1920 pixels is about a 2203-pixel diagonal, so 400 dpi gives about 5.5
            // inches and 367 dpi gives 6.0.
            Assert.Equal(FormFactor.Phone, SystemInfoProvider.CalculateFormFactor(400));
            Assert.Equal(FormFactor.Tablet, SystemInfoProvider.CalculateFormFactor(367));
        }

        [Fact]
        public void CalculateFormFactor_ZeroTakesTheScreenDpi()
        {
            Screen.width = 1080;
            Screen.height = 1920;
            Screen.dpi = 300;
            // At 300 dpi the same diagonal is about 7.3 inches.
            Assert.Equal(FormFactor.Tablet, SystemInfoProvider.CalculateFormFactor(0));

            Screen.dpi = 0;
            Assert.Equal(FormFactor.Phone, SystemInfoProvider.CalculateFormFactor(0));
        }
    }
}
