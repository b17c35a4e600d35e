using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLib.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;

namespace UiSharedComponents.Tests;

public class PrivacyOptionCardTests : BunitContext
{
    private sealed class MemoryPreferences : IUserPreferencesService
    {
        public Task<UserPreferences> GetUserPreferencesAsync() => Task.FromResult<UserPreferences>(null!);
        public Task UpdateUserPreferencesAsync(UserPreferences userPreferences) => Task.CompletedTask;
    }

    private static RenderFragment Children(RenderFragment? content) => b => b.AddContent(0, content);

    [Fact]
    public void Takes_the_consent_from_the_registry_when_the_preferences_are_not_loaded_yet()
    {
        var language = new SystemLocalizer(null!);
        var shared = new SharedLocalizerContext(language);
        var preferences = new PreferencesState(new MemoryPreferences(), language, shared.Localized, SharedLocalizerContext.SupportedLanguages, Fake<ISystemInformation>.Create());
        Services.AddSingleton<IPreferencesState>(preferences);
        Services.AddSingleton(shared);
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(ListTestsTests.With<global::Interfaces.IWindowsRegistry>.Create(new() { ["UserAgreedToPrivacyStatement"] = true }));
        Services.AddSingleton(new UrlHelper());
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        JSInterop.Mode = JSRuntimeMode.Loose;
        // The standard cards draw their frame from a string table whose data is not in the repo;
        // the stubs show what the card is given.
        ComponentFactories.AddStub<Card>(ps => Children(ps.Get(c => c.ChildContent)));
        ComponentFactories.AddStub<CardHeader>(ps => Children(ps.Get(c => c.ChildContent)));
        ComponentFactories.AddStub<CardBody>(ps => Children(ps.Get(c => c.ChildContent)));
        ComponentFactories.AddStub<CardText>(ps => Children(ps.Get(c => c.ChildContent)));
        ComponentFactories.AddStub<CardFooter>(ps => Children(ps.Get(c => c.ChildContent)));

        Render<PrivacyOptionCard>();

        Assert.True(preferences.UserPreferences!.PrivacyOptedIn);
    }
}
