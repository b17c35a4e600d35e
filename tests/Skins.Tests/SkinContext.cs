using System.Runtime.CompilerServices;
using Bunit;
using Microsoft.AspNetCore.Components;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLocalizer.Extensions;

namespace Skins.Tests;

/// <summary>
/// A bunit context with the UI services as the host program registers them (shared texts, state,
/// shared UI services, interaction tracking, related products); the host's own services and the
/// machine behind them are fakes.
/// </summary>
public abstract class SkinContext : BunitContext
{
    private sealed class MemoryPreferences : IUserPreferencesService
    {
        public Task<UserPreferences> GetUserPreferencesAsync() => Task.FromResult<UserPreferences>(null!);
        public Task UpdateUserPreferencesAsync(UserPreferences userPreferences) => Task.CompletedTask;
    }

    protected readonly SystemLocalizer Language = new(null!);
    protected readonly IHistory History = Auto<IHistory>.Create();

    protected SkinContext()
    {
        JSInterop.Mode = JSRuntimeMode.Loose;
        // The standard cards draw their frame from a string table whose data is not in the repo;
        // the stubs show what the card is given.
        ComponentFactories.AddStub<Card>(ps => Children(ps));
        ComponentFactories.AddStub<CardHeader>(ps => Children(ps));
        ComponentFactories.AddStub<CardBody>(ps => Children(ps));
        ComponentFactories.AddStub<CardText>(ps => Children(ps));
        ComponentFactories.AddStub<CardFooter>(ps => Children(ps));
        ComponentFactories.AddStub<ZALRIRA.StandardComponents.SideDrawerComponents.SideDrawer>();
        ComponentFactories.AddStub<ZALRIRA.StandardComponents.LoaderComponents.Loader>();
        ComponentFactories.AddStub<ZALRIRA.StandardComponents.ButtonComponents.LinkButton>(ps => Children(ps));
        ComponentFactories.AddStub<ZALRIRA.StandardComponents.IconComponents.Icon>();
        // These receive parameters whose names are in the skin's hidden string table.
        ComponentFactories.AddStub<Microsoft.AspNetCore.Components.Web.PageTitle>();
        ComponentFactories.AddStub<ZALRIRA.CommercialSkin.Components.RelatedProductsComponents.OffersCard>();
        ComponentFactories.AddStub<ZALRIRA.CommercialSkin.Components.SystemTestPageComponents.SystemExtensiveTestCard>();
        ComponentFactories.AddStub<ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents.DisplaySettingsRefreshHelper>();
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
        AddFake<Interfaces.IWindowsRegistry>();
        AddFake<Interfaces.IFrameworkController>();
        AddFake<Interfaces.IMainWindow>();
        AddFake<Interfaces.IClipboard>();
        AddFake<Interfaces.IUefiService>();
        AddFake<Interfaces.IUpdateService>();
        AddFake<Interfaces.IHTMLLogger>();
        AddFake<Interfaces.ITestLogService>();
        AddFake<IWarrantyGenerator>();
        Services.AddSingleton(new BackgroundInit<IHistory>(History));
        Services.AddSingleton(new BackgroundInit<Interfaces.ISettings>(Auto<Interfaces.ISettings>.Create()));
        // The host binds AppSettings from its configuration (IOptions); the test uses the defaults.
        var appSettings = new ZALRIRA.SharedLib.General.AppSettings();
        Services.AddSingleton(appSettings);
        Services.AddSingleton<ZALRIRA.SharedLib.General.IAppSettings>(appSettings);
        Services.AddSingleton(new BackgroundInit<Interfaces.IBiosFirmwareUpdater>(Auto<Interfaces.IBiosFirmwareUpdater>.Create()));
        Services.AddSingleton(new BackgroundInit<Interfaces.IMonitorsController>(Auto<Interfaces.IMonitorsController>.Create()));
        // The discovery manager stands for the machine's hardware scan, which does not run here:
        // an instance whose initial discovery has not completed.
        Services.AddSingleton((DeviceDiscoveryManager)RuntimeHelpers.GetUninitializedObject(typeof(DeviceDiscoveryManager)));
        Services.AddSingleton<TelemetryLogger>();
        Services.AddSingleton<ZALRIRA.ApiClients.BelraRo.Localizations.BelraRoLocalizerContext>();
        // Watches the internet connection of the machine; here an instance that never started.
        Services.AddSingleton((ToolFrameworkPackage.ManagedWifi.NetworkReady)RuntimeHelpers.GetUninitializedObject(typeof(ToolFrameworkPackage.ManagedWifi.NetworkReady)));
    }

    /// <summary>
    /// The layout loads the saved preferences before any page renders; the tests do the same.
    /// </summary>
    protected void LoadPreferences() =>
        Services.GetRequiredService<ZALRIRA.SharedLib.Interfaces.State.IPreferencesState>().InitializeAsync().GetAwaiter().GetResult();

    private static RenderFragment Children<T>(Bunit.TestDoubles.CapturedParameterView<T> ps) where T : IComponent =>
        b => b.AddContent(0, ps.TryGetValue("ChildContent", out var content) ? content as RenderFragment : null);

    protected void AddFake<T>() where T : class => Services.AddSingleton(Auto<T>.Create());
}
