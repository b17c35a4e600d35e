// Missing start of the SureCheckServer web API (the 117 controllers): ASP.NET Core serving this
// assembly's REST routes (api/..., the Home page by the default route) at the local base address
// BaseUriFactory picks (127.0.0.1, the first free port from 49152), with the services the host
// gives the controllers.
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;

namespace WelroLia
{
    public static class WebServer
    {
        /// <summary>
        /// Builds the web API; baseUri defaults to BaseUriFactory.BaseUri. Run it with StartAsync.
        /// </summary>
        public static WebApplication Create(Action<IServiceCollection> addServices, string baseUri = null)
        {
            var builder = WebApplication.CreateBuilder();
            builder.WebHost.UseUrls(baseUri ?? BaseUriFactory.BaseUri);
            builder.Services.AddControllers().AddApplicationPart(typeof(WebServer).Assembly);
            addServices(builder.Services);

            var app = builder.Build();
            app.MapControllers();
            app.MapDefaultControllerRoute();
            return app;
        }
    }
}
