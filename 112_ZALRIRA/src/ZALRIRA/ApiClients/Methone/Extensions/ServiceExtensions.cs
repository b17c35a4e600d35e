using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.ApiClients.BelraRo.Models.State;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace ZALRIRA.ApiClients.Methone.Extensions;

/// <summary>
/// Extension methods that register the client with the container; every overload ends in the same
/// singleton registrations, so one shared client instance serves all of its interfaces.
/// </summary>
public static class ServiceExtensions
{
    /// <summary>
    /// Registers the ApiClient and the Interface on the IServiceCollection.
    /// </summary>
    /// <param name="services">IServiceCollection</param>
    /// <returns>IServiceCollection</returns>
    public static IServiceCollection AddMethoneApiClient(this IServiceCollection services)
    {
        // No settings or login state are registered here, so the container must be able to build
        // MethoneClient from whatever other registrations the application has made.
        return services
            .AddSingleton<BelraRoLocalizerContext>()
            .AddSingleton<MethoneClient>()
            .AddSingleton<IApiClient>(c => c.GetRequiredService<MethoneClient>())
            .AddSingleton<IMethoneClient>(c => c.GetRequiredService<MethoneClient>());
    }

    /// <summary>
    /// Registers the ApiClient and the Interface on the IServiceCollection.
    /// </summary>
    /// <param name="services">IServiceCollection</param>
    /// <param name="methoneSettings">The settings for the client.</param>
    /// <returns>IServiceCollection</returns>
    public static IServiceCollection AddMethoneApiClient(
        this IServiceCollection services,
        ApiClientSettings<IApiClient> methoneSettings)
    {
        // The client and the IApiClientSettings registration share the settings instance passed
        // in.
        return services
            .AddSingleton<BelraRoLocalizerContext>()
            .AddSingleton(typeof(ILoginState<>), typeof(LoginState<>))
            .AddSingleton<IApiClientSettings<IApiClient>>(methoneSettings)
            .AddSingleton<MethoneClient>(b => 
                new MethoneClient(methoneSettings, b.GetRequiredService<BelraRoLocalizerContext>()))
            .AddSingleton<IApiClient>(c => c.GetRequiredService<MethoneClient>())
            .AddSingleton<IMethoneClient>(c => c.GetRequiredService<MethoneClient>());
    }
    
    /// <summary>
    /// Registers the ApiClient and the Interface on the IServiceCollection.
    /// </summary>
    /// <param name="services">IServiceCollection</param>
    /// <param name="options">The settings action for the client.</param>
    /// <returns>IServiceCollection</returns>
    public static IServiceCollection AddMethoneApiClient(
        this IServiceCollection services,
        Action<ApiClientSettings<IApiClient>> options)
    {
        // The callback runs once, right away, during registration; values it sets later or reads
        // from the container are not seen.
        var methoneSettings = new ApiClientSettings<IApiClient>();
        options.Invoke(methoneSettings);

        return services.AddMethoneApiClient(methoneSettings);
    }
    
    /// <summary>
    /// Registers the ApiClient and the Interface on the IServiceCollection.
    /// </summary>
    /// <param name="services">IServiceCollection</param>
    /// <param name="configure">The settings action for the client.</param>
    /// <returns>IServiceCollection</returns>
    public static IServiceCollection AddMethoneApiClient(
        this IServiceCollection services,
        Action<IOptions<ApiClientSettings<IApiClient>>> configure)
    {
        // The options wrapper is used only to hand the callback something to configure; only its
        // Value is passed on, so nothing of IOptions is registered.
        var methoneSettings = Options.Create(new ApiClientSettings<IApiClient>());
        configure(methoneSettings);

        return services.AddMethoneApiClient(methoneSettings.Value);
    }
}
