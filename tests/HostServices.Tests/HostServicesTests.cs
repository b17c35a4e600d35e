using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using HPCDXSupportWrapper;
using WelroLia;
using Xunit;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLocalizer.Extensions;

namespace HostServices.Tests;

/// <summary>
/// The host's services as 093 ServiceBuilder.Build composes them (the part that is not WPF):
/// settings, event logger, the 004 StaticMethods registrations and the shared texts.
/// </summary>
public class HostServicesTests
{
    private static ServiceProvider BuildServices()
    {
        var services = new ServiceCollection();
        AppSettings.BuildAppSettings(services, () => { });
        services.AddSingleton<IEventLogger, EventLogger>();
        services.AddSingleton<IServiceProvider>(s => s);
        StaticMethods.BuildDiscoveryServices(services);
        StaticMethods.BuildTestServices(services);
        StaticMethods.BuildSurecheckServices(services);
        StaticMethods.BuildViewModelServices(services);
        services.AddSharedLocalizerContext();
        // The tool Ids come from an encoded table whose data is not here (ToolGuids cannot be
        // built); each tool gets an Id made from its name instead.
        services.AddSingleton<IToolGuids, NameGuids>();
        return services.BuildServiceProvider();
    }

    private class NameGuids : IToolGuids
    {
        public Dictionary<string, Guid> Guids { get; } = new();

        public Guid GetGuid(string name) => new(MD5.HashData(Encoding.UTF8.GetBytes(name)));
    }

    [Fact]
    public void TheToolFactoryRebuildsTheWiredGroupsTools()
    {
        using var services = BuildServices();

        Assert.NotNull(services.GetRequiredService<IToolFramework>());
        var factory = services.GetRequiredService<IToolFactory>();
        ITool[] wired =
        {
            services.GetRequiredService<NetworkingDriverUpdate>(),
            services.GetRequiredService<CDXWiredPingTest>(),
            services.GetRequiredService<CDXWiredROMTest>()
        };

        Assert.All(wired, tool => Assert.IsType(tool.GetType(), factory.Create(tool)));
    }

    [Fact]
    public void TheDirectorLocksTheRegisteredStressAndStorageTools()
    {
        using var services = BuildServices();

        var director = services.GetRequiredService<IDirector>();

        Assert.IsType<Director>(director);
        Assert.Equal(LockNames.LockName_STRESS_AND_TEMPERATURE, director.ToolLockName(services.GetRequiredService<CDXFastCPUStressTest>()));
        Assert.Equal(LockNames.LockName_STORAGE, director.ToolLockName(services.GetRequiredService<CDXStorageHealthMonitorTest>()));
        Assert.Equal(LockNames.LockName_NONE, director.ToolLockName(services.GetRequiredService<CDXDiskReadVerifyTest>()));
    }

    [Fact]
    public async Task SystemDiscoveryLoadsTheDirectorsToolsAtStart()
    {
        using var services = BuildServices();

        var systemDiscovery = await services.GetRequiredService<BackgroundInit<ISystemDiscovery>>().Instance.WaitAsync(TimeSpan.FromSeconds(30));

        Assert.IsType<SystemDiscovery>(systemDiscovery);
    }

    [Fact]
    public async Task TheStartsCDXSupportCheckRunsThroughTheToolFramework()
    {
        using var services = BuildServices();

        var result = await services.GetRequiredService<Task<HPCDXSupportTaskResult>>().WaitAsync(TimeSpan.FromSeconds(30));

        Assert.NotNull(result);
        Assert.False(result.IsCDXSupported);
    }

    [Fact]
    public void ADriverUpdateForAPresentDeviceCarriesThatDevicesDriverVersion()
    {
        dynamic update = new ExpandoObject();
        update.Title = "Intel Corporation - Display - 31.0.101.5000";
        update.Description = update.DriverModel = update.DriverClass = update.DriverManufacturer = update.UninstallationNotes = update.SupportUrl = "";
        update.Type = 1;
        update.IsPresent = true;
        update.IsDownloaded = update.IsInstalled = update.RebootRequired = false;
        update.WindowsDriverUpdateEntries = new List<object>();
        update.DriverHardwareID = @"PCI\VEN_8086&DEV_A7A1";

        DriverInformation driver = new DriverInformation(update);

        Assert.Equal("31.0.101.4502", driver.CurrentVersion);
    }

    private sealed class FixedLanguage : ILocalizeContext
    {
        public FixedLanguage(string language) => Language = language;

        public string Language { get; set; }

        public bool IsRTL => false;

        public event System.ComponentModel.PropertyChangedEventHandler LanguageChanged { add { } remove { } }
    }

    [Theory]
    [InlineData("finnish")]
    [InlineData("russian")]
    public void DisplayTestAsksAfterEachColourScreenInFinnishAndRussian(string language)
    {
        var content = new DisplayTest.LocalizedContent(new FixedLanguage(language));

        Assert.False(string.IsNullOrEmpty(content.WereAllPixelsRed));
        Assert.False(string.IsNullOrEmpty(content.WereAllPixelsWhite));
    }

    [Fact]
    public void VideoPaletteResultPrintsWhenThePayloadLacksTheActualNumbers()
    {
        var meta = new VideoPaletteResultMetaData { UiData = "{\"Result\":false,\"ExpectedNumbers\":[1,2,3]}" };

        Assert.Null(Record.Exception(() => meta.ToString()));
    }
}
