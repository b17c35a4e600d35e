using System;
using System.Linq;
using System.Threading.Tasks;
using Interfaces;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using Xunit;

namespace Host.Tests
{
    public class FakesTests
    {
        /// <summary>
        /// Registers the fakes for the host contracts the way the host's ServiceBuilder registers
        /// the real services, and uses each one through its interface.
        /// </summary>
        [Fact]
        public async Task FakesStandInForTheHostServicesThroughDependencyInjection()
        {
            var services = new ServiceCollection();
            services.AddSingleton<IMainWindow, Fakes.MainWindow>();
            services.AddSingleton<IClipboard, Fakes.Clipboard>();
            services.AddSingleton<IPassId, Fakes.PassId>();
            services.AddSingleton<IWindowsRegistry, Fakes.WindowsRegistry>();
            services.AddSingleton<IUefiService, Fakes.UEFIService>();
            services.AddSingleton<IUpdateService, Fakes.UpdateService>();
            services.AddSingleton<IHTMLLogger, Fakes.HtmlLogger>();
            services.AddTransient<Fakes.MonitorsController>();
            services.AddSingleton(f => new BackgroundInit<IMonitorsController>(f.GetRequiredService<Fakes.MonitorsController>(), Task.CompletedTask));
            services.AddTransient<Fakes.BiosFirmwareUpdater>();
            services.AddSingleton(f => new BackgroundInit<IBiosFirmwareUpdater>(f.GetRequiredService<Fakes.BiosFirmwareUpdater>(), Task.CompletedTask));
            using var provider = services.BuildServiceProvider();

            var registry = provider.GetRequiredService<IWindowsRegistry>();
            registry.UserAgreedToPrivacyStatement = true;
            Assert.True(provider.GetRequiredService<IWindowsRegistry>().UserAgreedToPrivacyStatement);

            var uefi = provider.GetRequiredService<IUefiService>();
            Assert.True(uefi.UefiIsInstalled && uefi.UefiCanBeLaunched);
            uefi.LaunchUefiDiagnostics();

            await provider.GetRequiredService<IMainWindow>().ExportLogs();
            Assert.True(provider.GetRequiredService<IUpdateService>().SmartHealthServiceIsRunning());
            Assert.Equal("", provider.GetRequiredService<IHTMLLogger>().GetLogAsStandalone(Enumerable.Empty<HistoryRecord>()));

            var monitors = await provider.GetRequiredService<BackgroundInit<IMonitorsController>>().Instance;
            var tasks = monitors.GetTaskDataList();
            Assert.True(tasks.FastSystemTests.Enabled && tasks.SmartCheckTest.Enabled && tasks.BatteryStatusTest.Enabled);

            var bios = await provider.GetRequiredService<BackgroundInit<IBiosFirmwareUpdater>>().Instance;
            Assert.Same(bios, await bios.FlashLatest(bios));
            Assert.Equal("1.1", bios.LatestBios.Ver);
        }
    }
}
