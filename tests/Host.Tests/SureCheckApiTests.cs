using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using SureCheckApi.Controllers;
using SureCheckApi.Packets;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.General;
using Xunit;

namespace Host.Tests
{
    public class SureCheckApiTests
    {
        private sealed class UnmanagedPrivacy : IHpPrivacySettings
        {
            public bool HPPrivacySettingsAppKeyExists => false;
            public bool IsManaged => false;
            public bool AllowMarketing => false;
            public bool AllowSupport => false;
            public bool AllowProductEnhancement => false;
            public bool IsPrivacySettingsAppInstalled => false;
            public Version Version => null;
            public event EventHandler PrivacySettingsChanged { add { } remove { } }
            public Task<bool> TryWingetPrivacySettingsAppInstall() => Task.FromResult(false);
        }

        [Fact]
        public void MonitorTasksOfToolsThatAreNotLoadedAreNotOffered()
        {
            var monitors = new MonitorsController(null, new UnmanagedPrivacy());

            Assert.Null(monitors.GetTaskBatteryStatusTest());
            Assert.Null(monitors.GetTaskSmartCheckTest());
        }

        private static FrameworkController NewController()
        {
            var information = new Fakes.SystemInformation();
            var handler = new WmiHandler();
            var system = new SystemInfo(information, handler, new Smbios(handler), new Fakes.Trace());
            return new FrameworkController(null, system, information, new AppSettings());
        }

        [Fact]
        public void WarrantyCodeIsTheWarrantyLinkForAValidFailureId()
        {
            var url = NewController().GetWarrantyCode("abc123-def456-ghi789-jkl012", null);

            Assert.StartsWith("https://", url);
            Assert.Contains("failureId=ABC123-DEF456-GHI789-JKL012", url);
            Assert.Contains("productNo=3810F801A009", url);
            Assert.Contains("OSversion=10.0.22000", url);
        }

        [Theory]
        [InlineData("ABC123-DEF456-GHI789")]
        [InlineData("ABC12-DEF456-GHI789-JKL012")]
        [InlineData("ABC123_DEF456_GHI789_JKL012")]
        public void MalformedFailureIdGetsNoWarrantyLinkOrQrCode(string failureId)
        {
            var controller = NewController();

            Assert.Null(controller.GetWarrantyCode(failureId, null));
            Assert.False(controller.SubmitWarrantyCode(failureId, null));
            Assert.Equal(string.Empty, controller.GetFailureIdQrCode(failureId, "some-test"));
        }

        [Fact]
        public void EmptyTestIdGetsNoPassId()
        {
            Assert.Null(NewController().GetPassId(Guid.Empty));
        }

        [Fact]
        public async Task SettingsAreLoadedFromTheirFile()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, JsonConvert.SerializeObject(new { CSO = "retail", ZoomLevel = 3, SearchPaths = new[] { "tools" } }));
                var settings = new Settings(new Platform(new Fakes.Trace())) { FileName = file };

                var loaded = (Settings)await settings.Initialize();

                Assert.NotSame(settings, loaded);
                Assert.Equal("retail", loaded.CSO);
                Assert.Equal(3, loaded.ZoomLevel);
                Assert.Equal(new[] { "tools" }, loaded.SearchPaths);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public async Task MissingSettingsFileKeepsTheDefaults()
        {
            var settings = new Settings(new Platform(new Fakes.Trace())) { FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json") };

            Assert.Same(settings, await settings.Initialize());
            Assert.Equal(768, settings.WindowHeight);
        }
    }
}
