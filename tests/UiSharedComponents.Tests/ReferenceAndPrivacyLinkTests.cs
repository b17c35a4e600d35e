using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using ToolFrameworkPackage;
using UiShared.Tests;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.AdditionalReferencesComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TroubleshooterComponents;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.IconComponents;

namespace UiSharedComponents.Tests;

public class ReferenceAndPrivacyLinkTests : BunitContext
{
    public ReferenceAndPrivacyLinkTests()
    {
        var language = new SystemLocalizer(null!);
        Services.AddSingleton(new SharedLocalizerContext(language));
        Services.AddSingleton<ILocalizeContext>(language);
        Services.AddSingleton(Fake<IUiState>.Create());
        Services.AddSingleton(Fake<ITestState>.Create());
        Services.AddSingleton(Fake<IHpPrivacySettings>.Create());
        Services.AddSingleton(Fake<IInteractionTrackerService>.Create());
        Services.AddSingleton(new UrlHelper());
        JSInterop.Mode = JSRuntimeMode.Loose;
        // Icons draw from a string table whose data is not in the repo.
        ComponentFactories.AddStub<Icon>();
    }

    [Fact]
    public void Privacy_settings_link_on_a_page_is_in_the_tab_order_while_the_side_drawer_is_closed()
    {
        var cut = Render<PrivacySettingsApplicationLinkButton>();

        Assert.Null(cut.Find("button").GetAttribute("tabindex"));
    }

    [Fact]
    public void Reference_link_inside_the_references_block_is_listed_as_a_document()
    {
        var cut = Render<AdditionalReferences>(ps => ps.AddChildContent<ReferenceLink>(link => link
            .Add(l => l.OnLinkClicked, (MouseEventArgs _) => { })
            .AddChildContent("Webcam help")));

        Assert.Contains("Webcam help", cut.Find(".documents").TextContent);
    }

    [Fact]
    public void Webcam_troubleshooter_wires_its_reference_link_when_online()
    {
        var cut = Render<WebcamTroubleshooter>(ps => ps.Add(t => t.HasInternetConnection, true));

        Assert.True(cut.FindComponent<ReferenceLink>().Instance.OnLinkClicked.HasDelegate);
    }
}
