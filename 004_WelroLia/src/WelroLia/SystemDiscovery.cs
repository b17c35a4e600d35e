/*
 * Runs the startup tool load: Initialize passes every tool held by the director to the discovery's
 * LoadToolsAndDependencies and returns itself, unless a launcher settings service reports
 * TestsToRun.
 */
using Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System.Reflection.PortableExecutable;
using System.Text.Json;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class SystemDiscovery : ISystemDiscovery, IInitialize<ISystemDiscovery>
    {
        IDirector _director;
        IDiscovery _discovery;
        IServiceProvider _serviceProvider;


        public SystemDiscovery(IDiscovery discovery, IDirector director, IServiceProvider ServiceProvider)
        {
            _discovery = discovery;
            _director = director;
            _serviceProvider = ServiceProvider;
        }

        public async Task<ISystemDiscovery> Initialize()
        {
            // Either settings service may be unregistered, and an unregistered one is skipped.
            // ILauncherSettings is checked first. With neither registered, the load always runs.
            var settings = _serviceProvider.GetService<ILauncherSettings>();
            if (settings != null)
            {
                if (settings.TestsToRun == true) { return this; }
            }

            var launcherAppSettings = _serviceProvider.GetService<ZALRIRA.SharedLib.General.IAppSettings>();
            if (launcherAppSettings != null)
            {
                if (launcherAppSettings.TestsToRun == true) { return this; }
            }

            await _discovery.LoadToolsAndDependencies(_director.Tools.Select(x => x.Tool).ToList()).ConfigureAwait(false);

            return this;
        }
    }
}
