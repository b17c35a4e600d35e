/*
 * Registers the shared library's UI services and state objects with dependency injection. Each is
 * a singleton, so one instance is shared by everything that resolves it. The interaction tracker
 * is built by a factory that resolves its platform and trace dependencies on first request.
 */
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Services;
using ZALRIRA.SharedLib.State;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Extensions
{
    public static class ServiceExtensions
    {
        public static IServiceCollection AddInteractionTrackingService(this IServiceCollection services, Action<InteractionTrackingOptions>? options = null)
        {
            // The callback runs immediately at registration, not at resolve time. A null callback
            // leaves the defaults unchanged.
            var trackingOptions = new InteractionTrackingOptions();
            options?.Invoke(trackingOptions);
            // GetRequiredService throws if IPlatform or ITrace has not been registered by the time
            // the tracker is first resolved.
            return services.AddSingleton<IInteractionTrackerService>(serviceProvider =>
                new InteractionTrackerService(serviceProvider.GetRequiredService<IPlatform>(), trackingOptions, serviceProvider.GetRequiredService<ITrace>()));
        }
        public static IServiceCollection AddSharedUiServices(this IServiceCollection services)
        {
            return services
                .AddSingleton<IDeviceInformationService, DeviceInformationService>()
                .AddSingleton<ISharedInvokeService, SharedInvokeService>()
                .AddSingleton<ITestService, TestService>()
                .AddSingleton<UrlHelper>()
                ;
        }

        public static IServiceCollection AddStateManagement(this IServiceCollection services)
        {
            return services
                .AddSingleton<IFeedbackState, FeedbackState>()
                .AddSingleton<IPreferencesState, PreferencesState>()
                .AddSingleton<IScheduledScanState, ScheduledScanState>()
                .AddSingleton<ITestState, TestState>()
                .AddSingleton<IUiState, UiState>()
                ;
        }
    }
}
