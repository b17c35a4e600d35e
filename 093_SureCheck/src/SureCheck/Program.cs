using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using ZALRIRA.ApiClients.Methone.Extensions;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Services;
using ZALRIRA.SharedLocalizer.Extensions;
using Mastiff.Api.Extensions;
using PcbApiClient;
using Microsoft.Extensions.DependencyInjection;

namespace SureCheck
{
    /// <summary>
    /// Lets the framework obtain the provider through IInitialize. The build runs synchronously and
    /// is returned as an already completed task.
    /// </summary>
    public class BackgroundServiceBuilder : ToolFrameworkPackage.IInitialize<IServiceProvider>
    {
        public System.Threading.Tasks.Task<IServiceProvider> Initialize()
        {
            return System.Threading.Tasks.Task.FromResult(ServiceBuilder.Build());
        }
    }

    public static class ServiceBuilder
    {
        /// <summary>
        /// Static and only ever OR-ed to true, so once set it stays set for the process, even if
        /// Build runs again.
        /// </summary>
        private static bool _commandLineError = false;

        public static bool HasCommandLineError
        {
            get { return _commandLineError; }
        }

        public static IServiceProvider Build()
        {
            // Initialize the service collection that will hold all
            // services used in the application and return the built catalog
            var serviceCollection = new ServiceCollection();

            // create a monitor to time how long the app takes to start
            Stopwatch stopwatch = new Stopwatch();
            // Started before any registration, so the elapsed time covers building the services.
            // It is registered as an instance, so every consumer reads this same running clock.
            stopwatch.Start();

            // Stopwatch is a squishy for timing things
            serviceCollection.AddSingleton(stopwatch);

            // Register the FileSystemWatcher service needed for Battery History Import
            serviceCollection.AddSingleton<FileSystemWatcher>();

            // Configure the Settings to read from the Environment variables and provide an error
            // action to take in the event that there were errors reading the command line or
            // environment variables.  The "noCommandLine" variable allows a summary description
            // of the errors to be displayed.
            AppSettings.BuildAppSettings(serviceCollection, () => { bool noCommandLine = true; _commandLineError |= noCommandLine; });

            // SureCheck needs to cleanup the Diagnostics folder when it starts under certain
            // conditions.  This registers the service to use in that cleanup.
            serviceCollection.AddSingleton<CleanupDiagnosticsFolder>();

            // This must stay after BuildAppSettings, because its error callback is what sets the
            // flag.
            if (_commandLineError) // Use simpler error handling when command line or environment variables fail.
            {
                // When the build fails, the code cannot execute the conditional build stuff below or tie
                // interfaces to classes.  It must return before that step takes place.  What this does instead,
                // is initialize the minimum services over with the knowledge that the framework is never
                // running anyway.
                serviceCollection.AddSingleton<ToolFrameworkPackage.ICommandLine>(new SureCheckApi.Packets.CommandLine());
                serviceCollection.AddSingleton<IxtaRixEventLogger>();
                serviceCollection.AddSingleton<ToolFrameworkPackage.IEventLogger, ToolFrameworkPackage.EventLogger>();

                // This provider has only the stopwatch, watcher, settings, cleanup, command line
                // and loggers. Code on this path must not resolve anything registered below.
                return serviceCollection.BuildServiceProvider();
            }

            serviceCollection.AddSingleton<IxtaRixEventLogger>();
            serviceCollection.AddSingleton<ToolFrameworkPackage.IEventLogger, ToolFrameworkPackage.EventLogger>();

            // Register privacy settings service for DataCollectAndUse checks
            serviceCollection.AddSingleton<ToolFrameworkPackage.IHpPrivacySettings, HpPrivacySettings>();

            // Register RelatedProductsService singleton
            serviceCollection.AddSingleton<IRelatedProductsService, RelatedProductsService>();

            // Docks and displays promotion
            serviceCollection.AddTransient<IDocksAndDisplaysPromotionService, DocksAndDisplaysPromotionService>();

            // The factory returns the provider doing the resolving, so consumers asking for
            // IServiceProvider get that provider.
            serviceCollection.AddSingleton<IServiceProvider>(s => s);

            // Add application specific services (see SureCheckApi.csproj file, this loads DLL's that have services)
            WelroLia.StaticMethods.BuildDiscoveryServices(serviceCollection);
            WelroLia.StaticMethods.BuildTestServices(serviceCollection);
            WelroLia.StaticMethods.BuildSurecheckServices(serviceCollection);

            serviceCollection.AddWpfBlazorWebView();

            serviceCollection.AddSingleton<Interfaces.IClipboard, ClipboardWrapper>();
            serviceCollection.AddSingleton<Interfaces.IPassId, PassId>();

            serviceCollection.AddSingleton<Interfaces.IMainWindow, Main.MainWindow>();

            serviceCollection.AddSingleton<Interfaces.ITestLogService, TestLogService>();

            serviceCollection.AddSingleton<Interfaces.IFrameworkController, SureCheckApi.Controllers.FrameworkController>();

            serviceCollection.AddSingleton<Interfaces.IWindowsRegistry, SureCheckComServer.Packets.WindowsRegistry>();

            ToolFrameworkPackage.TextLogging.Info("ServiceBuilder AddSingleton IUiState.GetJSRuntime");

            // The factory defers GetJSRuntime until first resolve. The log lines around it time
            // only the registration, not the call.
            serviceCollection.AddSingleton(s => ZALRIRA.SharedLib.Interfaces.State.IUiState.GetJSRuntime());

            ToolFrameworkPackage.TextLogging.Info("ServiceBuilder AddSingleton IUiState.GetJSRuntime Complete");

            // Create web socket signaling interface
            serviceCollection.AddSingleton<SureCheckApi.Packets.MonitoringProcessor>();

            // Create interface for sharing information with the UI
            serviceCollection.AddSingleton<Interfaces.IUserInterface, UserInterface>();

            // Create UEFI Interface
            serviceCollection.AddSingleton<Interfaces.IUefiService, UEFIService>();

            serviceCollection.AddSingleton<IXVEVO.ClientManagement.BatteryHealthUpdater>();

            // Singletons, so each resolve returns the same window instance for the life of the
            // provider.
            serviceCollection.AddSingleton<BatteryStatusNotificationWindow>();
            serviceCollection.AddSingleton<SmartCheckNotificationWindow>();
            serviceCollection.AddSingleton<BatteryStatusLargeAlertWindow>();

            // Register Battery Care services for SureCheck battery diagnostics
            serviceCollection.AddSingleton<ManageMyBatteryCharging>();
            serviceCollection.AddSingleton<MaximizeMyBatteryCharging>();
            serviceCollection.AddSingleton<AdaptiveBatteryOptimizer>();
            serviceCollection.AddSingleton<BatteryCareFunction>();

            // Register telemetry popup window for healing mode (Windows Error Reporting)
            serviceCollection.AddSingleton<TelemetryPopupWindow>();

            // add a Service to participate in updates
            serviceCollection.AddSingleton<Interfaces.IUpdateService, SureCheckApi.UpdateService>();

            // Services initialized in the background
            WelroLia.ServiceHelper.AddBackgroundInit<Interfaces.ISettings, SureCheckApi.Packets.Settings>(serviceCollection);
            WelroLia.ServiceHelper.AddBackgroundInitAfter<Interfaces.IBiosFirmwareUpdater, IXVEVO.ClientManagement.BiosFirmwareUpdater, Interfaces.ISettings>(serviceCollection);
            WelroLia.ServiceHelper.AddBackgroundInit<Interfaces.IMonitorsController, SureCheckApi.Controllers.MonitorsController>(serviceCollection);

            // Add and configure interaction tracking
            serviceCollection.AddInteractionTrackingService(options =>
            {
                options.LogName = "HP Diagnostics";
                options.MinimumLogLevel = Microsoft.Extensions.Logging.LogLevel.Information;
            });

            serviceCollection.AddSharedLocalizerContext();

            serviceCollection.AddStateManagement();

            //This will build the SharedLibrary version of a SuperSpeed services.
            serviceCollection.AddSharedUiServices();

            serviceCollection.AddSureCheckUiServices();

            serviceCollection.AddMastiffApiClient(options =>
            {
                // Configure OAuth settings for belraro integration
                options.ClientId = "YOUR_CLIENT_ID";
                options.RedirectToUrl = "http://localhost:{0}/authcallback";
            });
            serviceCollection.AddMethoneApiClient();
            serviceCollection.AddPcbApiClient();

            // This provider is built only to read the version. Singletons it creates are not
            // shared with the provider returned at the end. SystemInfo must already be registered,
            // or GetRequiredService throws.
            var serviceProvider = serviceCollection.BuildServiceProvider();
            var systemInfo = serviceProvider.GetRequiredService<ToolFrameworkPackage.SystemInfo>();
            bool isDebug = systemInfo.ApplicationVersion.Revision != 0;
            if (isDebug)
            {
                // Allow for debugging in hybird app.
                serviceCollection.AddBlazorWebViewDeveloperTools();
            }

            // Registrations after the first build still take effect, because the final provider is
            // built from this same collection.
            serviceCollection.AddSingleton<Commands>();

            // Runs on first resolve and sets Director on the cached IOptions value. IAppSettings
            // and IOptions<AppSettings>.Value are therefore the same object.
            serviceCollection.AddSingleton<IAppSettings>(s =>
            {
                var appSettings = s.GetRequiredService<Microsoft.Extensions.Options.IOptions<AppSettings>>().Value;
                appSettings.Director = s.GetRequiredService<ToolFrameworkPackage.IDirector>();
                return appSettings;
            });

            return serviceCollection.BuildServiceProvider();
        }
    }
}
