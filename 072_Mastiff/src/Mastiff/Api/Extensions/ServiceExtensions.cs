using Mastiff.Api;
using Mastiff.Api.Models.Abstract;
using Microsoft.Extensions.DependencyInjection;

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
    }
}
