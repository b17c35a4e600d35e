using Bunit;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.DialogComponents;
using ZALRIRA.SharedLib.General;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;

namespace UiSharedComponents.Tests;

public class HelpTests : BunitContext
{
    [Fact]
    public void Opens_and_closes_through_its_close_button()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<IHpProductFamily>.Create());
        Services.AddSingleton(ListTestsTests.With<IUserPreferencesService>.Create(new()
        {
            ["GetUserPreferencesAsync"] = Task.FromResult<UserPreferences>(null!),
        }));
        Services.AddSingleton(new AppSettings());
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        var closed = false;

        var cut = Render<Help>(p => p.Add(c => c.CloseDialog, () => closed = true));
        cut.Find("button.help-close").Click();

        Assert.True(closed);
    }
}
