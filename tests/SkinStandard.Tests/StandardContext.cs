using System.Runtime.CompilerServices;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Skins.Tests;
using ToolFrameworkPackage;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer.Extensions;
using ZALRIRA.StandardComponents.CardComponents;

namespace SkinStandard.Tests;

/// <summary>
/// A bunit context with the UI services as the host program registers them (shared texts, state,
/// shared UI services, interaction tracking, related products); the host's own services and the
/// machine behind them are doubles. Components that receive parameters under names held in a
/// string table whose data is not in the repo are stubs.
/// </summary>
public abstract class StandardContext : BunitContext
{
    private sealed class MemoryPreferences : IUserPreferencesService
    {
        public Task<UserPreferences> GetUserPreferencesAsync() => Task.FromResult<UserPreferences>(null!);
        public Task UpdateUserPreferencesAsync(UserPreferences userPreferences) => Task.CompletedTask;
    }

    protected readonly SystemLocalizer Language = new(null!);

    protected StandardContext()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        ComponentFactories.AddStub<Card>(ps => Children(ps));
        ComponentFactories.AddStub<CardHeader>(ps => Children(ps));
        ComponentFactories.AddStub<CardBody>(ps => Children(ps));
        ComponentFactories.AddStub<CardText>(ps => Children(ps));
        ComponentFactories.AddStub<CardFooter>(ps => Children(ps));
        ComponentFactories.AddStub<ZALRIRA.StandardComponents.IconComponents.Icon>();
        ComponentFactories.AddStub<Microsoft.AspNetCore.Components.Web.PageTitle>();

        Services.AddSingleton<ILocalizeContext>(Language);
        Services.AddSharedLocalizerContext();
        Services.AddStateManagement();
        Services.AddSharedUiServices();
        Services.AddInteractionTrackingService(_ => { });
        Services.AddSingleton<IRelatedProductsService, ZALRIRA.SharedLib.Services.RelatedProductsService>();
        Services.AddSingleton<IUserPreferencesService>(new MemoryPreferences());
        AddFake<ISystemInformation>();
        AddFake<ISystemInfo>();
        AddFake<IToolFramework>();
        AddFake<IDirector>();
        AddFake<IDiscovery>();
        AddFake<ITrace>();
        AddFake<IPlatform>();
        AddFake<IToastService>();
        AddFake<IHpPrivacySettings>();
        AddFake<ICommandLine>();
        AddFake<IImageCacheService>();
        AddFake<IMethoneClient>();
        AddFake<ILoginState<IMethoneClient>>();
        AddFake<Mastiff.Api.Models.Abstract.IMastiffClient>();
        AddFake<Interfaces.IMainWindow>();
        AddFake<Interfaces.IClipboard>();
        AddFake<Interfaces.ILocalizer>();
        AddFake<IWarrantyGenerator>();
        AddFake<Interfaces.IWindowsRegistry>();
        AddFake<Interfaces.IFrameworkController>();
        AddFake<Interfaces.IUefiService>();
        AddFake<Interfaces.IUpdateService>();
        AddFake<Interfaces.IHTMLLogger>();
        AddFake<Interfaces.ITestLogService>();
        Services.AddSingleton(new BackgroundInit<Interfaces.IBiosFirmwareUpdater>(Auto<Interfaces.IBiosFirmwareUpdater>.Create()));
        Services.AddSingleton(new BackgroundInit<Interfaces.IMonitorsController>(Auto<Interfaces.IMonitorsController>.Create()));
        Services.AddSingleton(new BackgroundInit<IHistory>(Auto<IHistory>.Create()));
        Services.AddSingleton(new BackgroundInit<Interfaces.ISettings>(Auto<Interfaces.ISettings>.Create()));
        var appSettings = new ZALRIRA.SharedLib.General.AppSettings();
        Services.AddSingleton(appSettings);
        Services.AddSingleton<ZALRIRA.SharedLib.General.IAppSettings>(appSettings);
        // The hardware scan and the internet watch of the machine do not run here: instances that
        // never started.
        Services.AddSingleton((DeviceDiscoveryManager)RuntimeHelpers.GetUninitializedObject(typeof(DeviceDiscoveryManager)));
        Services.AddSingleton((ToolFrameworkPackage.ManagedWifi.NetworkReady)RuntimeHelpers.GetUninitializedObject(typeof(ToolFrameworkPackage.ManagedWifi.NetworkReady)));
        Services.AddSingleton<TelemetryLogger>();
        Services.GetRequiredService<IPreferencesState>().InitializeAsync().GetAwaiter().GetResult();
    }

    protected IUiState UiState => Services.GetRequiredService<IUiState>();

    private static RenderFragment Children<T>(Bunit.TestDoubles.CapturedParameterView<T> ps) where T : IComponent =>
        b => b.AddContent(0, ps.TryGetValue("ChildContent", out var content) ? content as RenderFragment : null);

    protected void AddFake<T>() where T : class => Services.AddSingleton(Auto<T>.Create());
}
