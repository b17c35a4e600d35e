using System.Diagnostics;
using System.Threading.Channels;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ZALRIRA.LegacySkin.Shared;

namespace Skins.Tests;

/// <summary>
/// The Legacy skin's pages also need its own services (run state, messages, view model) and the
/// host's launcher plumbing.
/// </summary>
public abstract class LegacyContext : SkinContext
{
    protected LegacyContext()
    {
        Services.AddSingleton<TestService>();
        Services.AddSingleton<MessageService>();
        Services.AddSingleton<ViewModel>();
        AddFake<IPlatformInfo>();
        AddFake<HPThermal.IThermal>();
        AddFake<IEventLogger>();
        AddFake<Interfaces.ILauncherSettings>();
        Services.AddSingleton(new BackgroundInit<ISystemDiscovery>(Auto<ISystemDiscovery>.Create()));
        Services.AddSingleton(Channel.CreateUnbounded<string>());
        Services.AddSingleton(new FileSystemWatcher());
        Services.AddSingleton(new Stopwatch());
    }

}
