using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;
using CIMV2;
using IXVEVO.Telemetry;
using HPCDXSupportWrapper;
using WelroLia.ViewModels;
using ZALRIRA.SharedLib.General;
using Interfaces;
using ToolFrameworkPackage.ManagedWifi;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using ToolFrameworkPackage.HardwareDiscovery;
using SureCheck;
using SureCheckApi.Packets;

namespace WelroLia
{
    public static class StaticMethods
    {
        /// <summary>
        /// Startup step run before any test: unstages the tool framework, then runs storage drive
        /// discovery and publishes its task on StorageDSTDiscoveryAdapter.
        /// </summary>
        public static async Task ExecuteToolDependency(IServiceProvider serviceProvider)
        {
            TextLogging.Info("SureCheck ExecuteToolDependency entry.", null);

            var toolFramework = serviceProvider.GetRequiredService<IToolFramework>();
            toolFramework.UnStage();
            // The drive discovery gets at most one minute through the tool framework; its task is
            // handed to the adapter so tests that need drives can await the same result.
            var hddTask = toolFramework.ExecuteDependentAsync<IInstanceDictionary<IHdd>>(serviceProvider.GetRequiredService<DSTStorageDiscovery>(), TimeSpan.FromMinutes(1));
            var hddDisc = serviceProvider.GetRequiredService<StorageDSTDiscoveryAdapter>();
            // A null task from the framework is replaced by a completed task holding an empty
            // dictionary, so anyone awaiting HardDriveTask never sees null.
            hddDisc.HardDriveTask = hddTask ?? Task.FromResult<IInstanceDictionary<IHdd>>(new InstanceDictionary<IHdd>(null, null));

            // Awaiting here makes startup wait until drives are known (or the one-minute limit
            // ends) before tests run; ConfigureAwait(false) keeps the continuation off the
            // caller's context.
            await hddDisc.HardDriveTask.ConfigureAwait(false);
        }

        private static async Task<HPCDXSupportTaskResult> GetHPCDXSupportTaskResult(IServiceProvider c)
        {
            var toolFramework = c.GetRequiredService<IToolFramework>();
            toolFramework.UnStage();
            // The null check comes after UnStage has already been called on the same reference,
            // and GetRequiredService does not return null.
            return await (toolFramework == null
                ? Task.FromResult(new HPCDXSupportTaskResult(false, null, null))
                : toolFramework.ExecuteDependentAsync<HPCDXSupportTaskResult>(c.GetRequiredService<HPCDXSupportTask>(), default)).ConfigureAwait(false);
        }

        /// <summary>
        /// Blocks the resolving thread until the shared support task completes; because the task is
        /// a singleton, the work runs once and every later resolve gets the same result.
        /// </summary>
        private static HPCDXSupportTaskResult GetHPCDXSupportTaskResultValue(IServiceProvider c) =>
            c.GetRequiredService<Task<HPCDXSupportTaskResult>>().GetAwaiter().GetResult();

        /// <summary>
        /// Fills the options instance with runtime services before handing it out. IOptions.Value
        /// is a single cached instance, so these assignments change the object every
        /// IOptions&lt;AppSettings&gt; consumer sees.
        /// </summary>
        private static AppSettings GetAppSettings(IServiceProvider c)
        {
            var settings = c.GetRequiredService<IOptions<AppSettings>>().Value;
            settings.Director = c.GetRequiredService<IDirector>();
            settings.Framework = c.GetRequiredService<IToolFramework>();
            // Resolving IServiceProvider from a provider returns the provider for the current
            // scope; for this singleton that is the root provider.
            settings.ServiceProvider = c.GetRequiredService<IServiceProvider>();
            settings.ToolGuids = c.GetRequiredService<IToolGuids>();
            return settings;
        }

        private static ILocalizeContext GetLocalizeContext(IServiceProvider c) =>
            c.GetRequiredService<Localizer>();

        private static ISystemInfo GetSystemInfo(IServiceProvider c) =>
            c.GetRequiredService<SystemInfo>();

        /// <summary>
        /// IPower is served by the same SystemInfo singleton as ISystemInfo, so both interfaces
        /// share one object's state.
        /// </summary>
        private static IPower GetPwer(IServiceProvider c) =>
            c.GetRequiredService<SystemInfo>();

        private static ICDXInfo GetCdxInfo(IServiceProvider c) =>
            CachedCDXInfo.Init(c.GetRequiredService<ILocalizeContext>());

        private static IHTMLLogger GetIHTMLLogger(IServiceProvider c) =>
            new HTMLLoggerWrapper(c.GetRequiredService<HTMLLogger>());

        /// <summary>
        /// Every logger in this list is the same singleton that is resolved directly elsewhere, so
        /// messages go to each writer once per list entry.
        /// </summary>
        private static List<ILogWriter> GetLoggers(IServiceProvider c) =>
            new List<ILogWriter>
            {
                c.GetRequiredService<HTMLLogger>(),
                c.GetRequiredService<CEEmentLogger>(),
                c.GetRequiredService<TelemetryLogger>(),
                c.GetRequiredService<RecordLogger>(),
                c.GetRequiredService<TextLogger>()
            };

        private static IHpProductFamily GetHpProductFamily(IServiceProvider c) =>
            c.GetRequiredService<SystemInformation>().HpProductFamily;

        private static IHpProductFamily GetSystemInfoHpProductFamily(IServiceProvider c) =>
            c.GetRequiredService<SystemInfo>().SystemInformation.HpProductFamily;

        /// <summary>
        /// The USB ports found by USB discovery; Discovery rebuilds them in a fresh provider and
        /// swaps the contents in (Replace) when hardware changes.
        /// </summary>
        private static IInstanceDictionary<BlazorDeviceEventPort> GetUsbPorts(IServiceProvider c) =>
            c.GetRequiredService<USBDiscovery>().Initialize().GetAwaiter().GetResult().Discovered;

        public static void BuildHPCDXSupportServices(this IServiceCollection services)
        {
            services.AddWrapper<HPCDXSupportTask>();
            // Registers the running task itself as a singleton, so the dependent work starts on
            // first resolve and is shared by all consumers.
            services.AddSingleton(GetHPCDXSupportTaskResult);
            // Registers the finished result as a separate singleton; resolving it waits on the
            // task registered just above.
            services.AddSingleton(GetHPCDXSupportTaskResultValue);
        }

        public static void BuildDiscoveryServices(this IServiceCollection services)
        {
            // Driver discovery is started by background initialisation rather than on first
            // resolve.
            services.AddBackgroundInit<DriverDiscovery>();
            services.AddSingleton<HardwareData<IBattery>>();
            services.AddSingleton<HardwareData<NetworkDevice>>();
            services.AddSingleton<HardwareData<ToolFrameworkPackage.NativeWifi.WlanClient.WlanInterface>>();
            services.AddSingleton<HardwareData<IHdd>>();
            services.AddSingleton<HardwareData<Win32_VideoController>>();
            services.AddSingleton<HardwareData<WebcamEventArgs>>();
            services.AddSingleton<HardwareData<IMemoryDimm>>();
            services.AddSingleton<HardwareData<DeviceEventPort>>();
            services.AddSingleton<HardwareData<Win32_Processor>>();
            services.AddSingleton<HardwareData<INpu>>();
            services.AddSingleton<HardwareData<SensorEventArgs>>();
            // The adapter is a singleton so the HardDriveTask set at startup is seen by every test
            // that resolves it.
            services.AddSingleton<StorageDSTDiscoveryAdapter>();
            services.AddSingleton<DSTStorageDiscovery>();
            services.AddSingleton<BatteryDiscovery>();
            services.AddSingleton<NetworkAdapterDiscovery>();
            services.AddSingleton<ToolFrameworkPackage.HardwareDiscovery.StorageDiscovery>();
            services.AddSingleton<VideoDiscovery>();
            services.AddSingleton<WebcamDiscovery>();
            services.AddSingleton<MemoryDiscovery>();
            services.AddSingleton<ProcessorDiscovery>();
            services.AddSingleton<ToolFrameworkPackage.HardwareDiscovery.WirelessDiscovery>();
            services.AddSingleton<ToolFrameworkPackage.HardwareDiscovery.USBDiscovery>();
            services.AddSingleton<ToolFrameworkPackage.HardwareDiscovery.NPUDiscovery>();
            services.AddSingleton<SensorDiscovery>();
            services.AddSingleton<DeviceDiscoveryManager>();
            services.AddSingleton<USBDiscovery>();
            services.AddSingleton(GetUsbPorts);
            services.AddSingleton<IDiscovery, Discovery>();
            services.AddBackgroundInit<ISystemDiscovery, SystemDiscovery>();
            // Discovery setup also registers the support task and its result, so callers of
            // BuildDiscoveryServices get both without a separate call.
            services.BuildHPCDXSupportServices();
        }

        public static void BuildSurecheckServices(this IServiceCollection services)
        {
            services.AddSingleton(GetAppSettings);
        }

        public static void BuildViewModelServices(this IServiceCollection services)
        {
            // View models are transient: each resolve builds a fresh instance, so no view state
            // carries over between test runs.
            services.AddTransient<CDXWirelessStressTestViewModel>();
            services.AddTransient<CDXBatteryLogicTestViewModel>();
            services.AddTransient<MouseWheelTestViewModel>();
            services.AddTransient<PointerTestViewModel>();
            services.AddTransient<CDXWirelessModuleTestViewModel>();
            services.AddTransient<CDXWiredPingTestViewModel>();
            services.AddTransient<CDXACAdapterTestViewModel>();
            services.AddTransient<CDXMediaStressTestViewModel>();
        }

        public static void BuildTestServices(this IServiceCollection services)
        {
            services.AddSingleton<IToolGuids, ToolGuids>();
            services.AddSingleton<IServiceInstallerHelper, ServiceInstallerHelper>();
            services.AddSingleton<IToastService, ToastService>();
            services.AddSingleton<NetworkReady>();
            services.AddSingleton<IWarrantyGenerator, WarrantyGeneratorFactory>();
            services.AddSingleton<ILocalizedSystemInfo, LocalizedSystemInfo>();
            services.AddSingleton<Localizer>();
            services.AddSingleton<ILocalizeContext>(GetLocalizeContext);
            services.AddSingleton<IToolFactory, ToolFactory>();
            services.AddSingleton<WmiHandler>();
            // Smbios is registered as a singleton and also for background initialisation, so the
            // background start and normal consumers are meant to reach the same instance.
            services.AddSingleton<Smbios>();
            services.AddBackgroundInit<Smbios>();
            services.AddSingleton<IAlneTo, ToolFrameworkPackage.AlneTo.AlneTo>();
            services.AddSingleton<IPowerMonitor, CybeZoPowerMonitor>();
            services.AddSingleton<IBiosNumericSensorMonitor, BiosNumericSensorMonitor>();
            services.AddSingleton<IProcessorLoadMonitor, PerformanceCounterCpuLoadMonitor>();
            services.AddSingleton<IThermalMonitor, CybeZoThermalMonitor>();
            services.AddSingleton<ITrace, Trace>();
            services.AddSingleton<IPlatform, Platform>();
            services.AddSingleton<ISystemInformation, SystemInformation>();
            services.AddSingleton<SystemInfo>();
            // Interface registrations forward to the concrete singleton instead of creating a
            // second instance.
            services.AddSingleton<ISystemInfo>(GetSystemInfo);
            services.AddSingleton<IPower>(GetPwer);
            services.AddSingleton<IPlatformInfo, PlatformInfo>();
            services.AddSingleton(GetCdxInfo);
            services.AddSingleton<IToolFramework, ToolFramework>();
            services.AddSingleton<IDirector, Director>();
            services.AddSingleton<IStorageEnvironment, StorageEnvironment>();
            // The wrapper registered here wraps the HTMLLogger singleton registered on the next
            // line; registration order does not matter because resolution is deferred.
            services.AddSingleton(GetIHTMLLogger);
            services.AddSingleton<HTMLLogger>();
            services.AddSingleton<CEEmentLogger>();
            services.AddSingleton<ICommandLine, CommandLine>();
            services.AddSingleton<TelemetryLogger>();
            services.AddSingleton<RecordLogger>();
            services.AddSingleton<TextLogger>();
            services.AddSingleton(GetLoggers);
            // IHpProductFamily is registered twice. With Microsoft DI a single resolve returns the
            // last one (from SystemInfo.SystemInformation), while IEnumerable<IHpProductFamily>
            // yields both.
            services.AddSingleton<IHpProductFamily>(GetHpProductFamily);
            services.AddBackgroundInit<IHistory, History2>();
            services.AddBackgroundInit<DiagnosticsManager>();
            services.AddSingleton<IThermalZones, NvidiaThermalZone>();
            services.AddSingleton<IHpProductFamily>(GetSystemInfoHpProductFamily);
            services.AddSingleton<IPerformanceCounterService<FakeThermalZone>, PerformanceCounterService<FakeThermalZone>>();
            // View models are registered together with the test services, so one call gives tests
            // their UI models.
            services.BuildViewModelServices();

            services.AddWrapper<AudioToneTest>();
            services.AddWrapper<AudioInputOutputTest>();
            services.AddWrapper<AudioDriverUpdate>();
            services.AddWrapper<AllDriverUpdate>();
#if WINDOWS
            services.AddWrapper<WebcamTest>();
#endif
            services.AddWrapper<WebcamDriverUpdate>();
            services.AddWrapper<MediaDriverUpdate>();
            services.AddWrapper<DisplayTest>();
            services.AddWrapper<VideoShortMemoryTest>();
            services.AddWrapper<VideoExtendedMemoryTest>();
            services.AddWrapper<VideoPaletteTest>();

            services.AddWrapper<CDXGPUStressTest>();
            services.AddWrapper<VideoDriverUpdate>();
            services.AddWrapper<CDXNPUStressTest>();
            services.AddWrapper<BatteryDischargeTest>();
            services.AddWrapper<LongKeyboardTest>();
            services.AddWrapper<DragAndDropTest>();
            services.AddWrapper<PointerTest>();
            services.AddWrapper<BlazorPointerTest>();
            services.AddWrapper<MouseWheelTest>();
            services.AddWrapper<NetworkingDriverUpdate>();
            services.AddWrapper<WirelessDriverUpdate>();
            services.AddWrapper<CDXCPUStressTest>();
            services.AddWrapper<CDXFastCPUStressTest>();
            services.AddWrapper<UefiThermalTest>();
            services.AddWrapper<UefiMemoryTest>();
            services.AddWrapper<FirmwareDriverUpdate>();
            services.AddWrapper<CDXBatteryHealthMonitorTest>();
            services.AddWrapper<CDXStorageHealthMonitorTest>();

            services.AddWrapper<NPUDriverUpdate>();
            services.AddWrapper<ThermalProfileCheckOCC>();
            services.AddWrapper<PowerShellTool>();
            services.AddWrapper<SensorTest>();
            services.AddWrapper<VelroTo>();
            services.AddWrapper<PSATest>();
            services.AddWrapper<VideoIOTest>();
            services.AddWrapper<CDXBatteryLogicTest>();
            services.AddWrapper<CDXACAdapterTest>();
            services.AddWrapper<CDXMouseWheelTest>();
            services.AddWrapper<CDXPointerTest>();
            services.AddWrapper<CDXMediaStressTest>();
            services.AddWrapper<CDXDiskReadVerifyTest>();
            services.AddWrapper<CDXShortDSTTest>();
            services.AddWrapper<CDXExtendedDSTTest>();
            // CDXWiredPingTest is added again further down; how a repeated AddWrapper behaves
            // depends on that extension.
            services.AddWrapper<CDXWiredPingTest>();
            services.AddWrapper<CDXWirelessModuleTest>();
            services.AddWrapper<CDXWirelessStressTest>();
            services.AddWrapper<CDXWiredROMTest>();
            services.AddWrapper<CDXWirelessROMTest>();
            services.AddWrapper<CDXWiredPingTest>();
        }
    }
}
