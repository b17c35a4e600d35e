using Mastiff.Api;
using Mastiff.Api.Models.Abstract;
using Microsoft.Extensions.DependencyInjection;
using ZALRIRA.ApiClients.BelraRo.Models;
using ZALRIRA.ApiClients.BelraRo.Models.State;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;

namespace Mastiff.Api.Extensions
{
    public static class ServiceExtensions
    {
        /// <summary>
        /// Registers one shared MastiffClient for the whole container lifetime. Returns services so
        /// calls can be chained.
        /// </summary>
        public static IServiceCollection AddMastiffApiClient(this IServiceCollection services)
        {
            services.AddSingleton<IMastiffClient, MastiffClient>();
            return services;
        }

        /// <summary>
        /// Also registers the sign-in client settings the options fill in (ClientId, RedirectToUrl,
        /// ...) and the login state; the Methone client registered after this takes both from the
        /// container.
        /// </summary>
        public static IServiceCollection AddMastiffApiClient(this IServiceCollection services, Action<ApiClientSettings<IApiClient>> options)
        {
            var settings = new ApiClientSettings<IApiClient>();
            options.Invoke(settings);

            services.AddSingleton(settings);
            services.AddSingleton<IApiClientSettings<IApiClient>>(settings);
            services.AddSingleton(typeof(ILoginState<>), typeof(LoginState<>));
            return services.AddMastiffApiClient();
        }
    }
}
