using ToolFrameworkPackage;
using Xunit;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLib.State;
using ZALRIRA.SharedLocalizer;

namespace UiShared.Tests;

public class PreferencesStateTests
{
    private sealed class MemoryPreferences : IUserPreferencesService
    {
        public UserPreferences? Stored;
        public string? SavedLanguage;

        public Task<UserPreferences> GetUserPreferencesAsync() => Task.FromResult(Stored!);

        public Task UpdateUserPreferencesAsync(UserPreferences userPreferences)
        {
            SavedLanguage = userPreferences.ActiveLanguage;
            return Task.CompletedTask;
        }
    }

    private static (PreferencesState State, SharedLocalizerContext Shared, MemoryPreferences Store) Build()
    {
        var language = new SystemLocalizer(null!);
        var shared = new SharedLocalizerContext(language);
        var store = new MemoryPreferences();
        var state = new PreferencesState(store, language, shared.Localized, SharedLocalizerContext.SupportedLanguages, Fake<ISystemInformation>.Create());
        return (state, shared, store);
    }

    [Fact]
    public async Task Choosing_a_language_switches_the_texts_and_is_saved()
    {
        var (state, shared, store) = Build();
        await state.InitializeAsync();
        var german = SharedLocalizerContext.SupportedLanguages["de"].Value;
        var before = shared.Localized.Battery;

        state.SetSelectedLanguageItem(german);

        Assert.Equal(german, state.ActiveLanguage);
        Assert.Equal("de", state.ActiveLanguageCode);
        Assert.NotEqual(before, shared.Localized.Battery);
        for (var i = 0; i < 100 && store.SavedLanguage != german; i++)
        {
            await Task.Delay(20);
        }
        Assert.Equal(german, store.SavedLanguage);
    }

    [Fact]
    public void Before_the_preferences_are_loaded_a_language_choice_is_ignored_and_the_code_falls_back()
    {
        var (state, _, _) = Build();

        state.SetSelectedLanguageItem(SharedLocalizerContext.SupportedLanguages["fr"].Value);

        Assert.Null(state.UserPreferences);
        Assert.Equal("en", state.ActiveLanguageCode);
    }
}
