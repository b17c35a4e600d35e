using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;

namespace UiSharedComponents.Tests;

public class DisplaySettingsTests : BunitContext
{
    [Fact]
    public void Renders_a_saved_custom_font_family_when_no_system_font_is_known()
    {
        var language = new SystemLocalizer(null!);
        var preferences = new UserPreferences();
        preferences.DisplayOptions.FontFamily = ApplicationFontFamily.Custom;
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(ListTestsTests.With<IPreferencesState>.Create(new() { ["UserPreferences"] = preferences }));
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        ComponentFactories.AddStub<DisplaySettingsRefreshHelper>();

        var cut = Render<DisplaySettings>(p => p.Add(c => c.ShowDebugControls, true));

        Assert.Single(cut.FindAll("#font-family-select"));
        Assert.Empty(cut.Find("#system-font-setting").Children);
    }
}
