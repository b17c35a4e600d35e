/*
 * Registers the BelraRo API client in a dependency injection container as one singleton that is
 * also resolved through IApiClient and IBelraRoClient. Settings can be passed as an object, as an
 * Action that fills a new settings object, or as an Action on an IOptions wrapper. The two Action
 * overloads build the settings at registration time and then call the overload that takes the
 * object.
 */
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.ApiClients.BelraRo;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.ApiClients.BelraRo.Models.Abstract;
using ZALRIRA.ApiClients.BelraRo.Models.State;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace ApiClients.BelraRo.Extensions;

public static class ServiceExtensions
{
    extension(IServiceCollection services)
    {
        // Registers without settings. BelraRoClient is built by the container from its own
        // constructor.
        public IServiceCollection AddBelraRoApiClient()
        {
            return services
                .AddSingleton<BelraRoLocalizerContext>()
                .AddSingleton<BelraRoClient>()
                .AddSingleton<IApiClient>(static option => option.GetRequiredService<BelraRoClient>())
                .AddSingleton<IBelraRoClient>(static option => option.GetRequiredService<BelraRoClient>());
        }

        public IServiceCollection AddBelraRoApiClient(ApiClientSettings<IApiClient> belraRoSettings)
        {
            // The factory captures belraRoSettings and builds the client once, on first resolve.
            // The two interface registrations resolve BelraRoClient, so they return that same
            // instance.
            return services
                .AddSingleton<BelraRoLocalizerContext>()
                .AddSingleton(typeof(ILoginState<>), typeof(LoginState<>))
                .AddSingleton<IApiClientSettings<BelraRoClient>, ApiClientSettings<BelraRoClient>>()
                .AddSingleton
                (
                    provider => new BelraRoClient(belraRoSettings,
                        provider.GetRequiredService<BelraRoLocalizerContext>())
                )
                .AddSingleton<IApiClient>(static option => option.GetRequiredService<BelraRoClient>())
                .AddSingleton<IBelraRoClient>(static option => option.GetRequiredService<BelraRoClient>());
        }

        public IServiceCollection AddBelraRoApiClient(Action<ApiClientSettings<IApiClient>> options)
        {
            var option = new ApiClientSettings<IApiClient>();
            // The Action runs once, here during registration, not each time the client is
            // resolved.
            options.Invoke(option);

            return services.AddBelraRoApiClient(option);
        }

        public IServiceCollection AddBelraRoApiClient(Action<IOptions<ApiClientSettings<IApiClient>>> configure)
        {
            // configure changes this fresh settings object through its properties, and opts.Value
            // is what gets registered.
            var opts = Options.Create(new ApiClientSettings<IApiClient>());

            configure.Invoke(opts);

            return services.AddBelraRoApiClient(opts.Value);
        }
    }
}
