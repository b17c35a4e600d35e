using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.LanguageComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLib.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.CardComponents;

namespace UiSharedComponents.Tests;

public class LanguageSelectionCardTests : BunitContext
{
    private sealed class MemoryPreferences : IUserPreferencesService
    {
        public Task<UserPreferences> GetUserPreferencesAsync() => Task.FromResult<UserPreferences>(null!);
        public Task UpdateUserPreferencesAsync(UserPreferences userPreferences) => Task.CompletedTask;
    }

    private static RenderFragment Children(RenderFragment? content) => b => b.AddContent(0, content);

    public LanguageSelectionCardTests()
    {
        // The standard cards draw their frame from a string table whose data is not in the repo;
        // the stubs show what the card is given.
        ComponentFactories.AddStub<Card>(ps => Children(ps.Get(c => c.ChildContent)));
        ComponentFactories.AddStub<CardHeader>(ps => Children(ps.Get(c => c.ChildContent)));
        ComponentFactories.AddStub<CardBody>(ps => Children(ps.Get(c => c.ChildContent)));
    }

    [Fact]
    public void Lists_the_languages_marks_the_active_one_and_a_click_switches_the_language()
    {
        var language = new SystemLocalizer(null!);
        var shared = new SharedLocalizerContext(language);
        var preferences = new PreferencesState(new MemoryPreferences(), language, shared.Localized, SharedLocalizerContext.SupportedLanguages, Fake<ISystemInformation>.Create());
        Services.AddSingleton<IPreferencesState>(preferences);
        Services.AddSingleton(shared);
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<ITestState>.Create());
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());

        var cut = Render<LanguageSelectionCard>();
        var german = SharedLocalizerContext.SupportedLanguages["de"].Value;

        var items = cut.FindAll("li.language-item");
        Assert.Equal(preferences.Languages.Count(), items.Count);

        cut.FindAll("li.language-item").Single(i => i.TextContent == german).Click();

        Assert.Equal(german, language.Language);
        Assert.Equal(german, preferences.ActiveLanguage);
        cut.WaitForAssertion(() => Assert.Equal(german, cut.Find("li.language-item.active").TextContent));
    }
}
