using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace ZALRIRA.SharedLocalizer.Extensions
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the shared texts once for the app; they follow the registered ILocalizeContext.
        /// </summary>
        public static IServiceCollection AddSharedLocalizerContext(this IServiceCollection services)
        {
            services.AddSingleton<SharedLocalizerContext>();
            services.AddSingleton<global::Interfaces.ILocalizer>(provider => provider.GetRequiredService<SharedLocalizerContext>());
            services.AddSingleton(provider => provider.GetRequiredService<SharedLocalizerContext>().Localized);
            services.AddSingleton(SharedLocalizerContext.SupportedLanguages);
            return services;
        }
    }
}
