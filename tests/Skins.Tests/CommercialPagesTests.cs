using Bunit;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZALRIRA.CommercialSkin.Pages;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;

namespace Skins.Tests;

/// <summary>
/// The Commercial skin's routed pages. Most of their element and parameter names sit in the skin's
/// string table, whose data is not in the repo; children that would receive such a hidden name are
/// stubs (see SkinContext).
/// </summary>
public class CommercialPagesTests : SkinContext
{
    public CommercialPagesTests() => LoadPreferences();

    [Fact]
    public void Feedback_page_hosts_the_feedback_form()
    {
        var cut = Render<Feedback>();

        Assert.Equal(2, cut.FindAll(".feedback-resolved .resolved-option").Count);
        Assert.Single(cut.FindAll("form textarea"));
    }

    [Fact]
    public void Language_page_lists_the_supported_languages_and_switches_on_click()
    {
        var cut = Render<Language>();
        var german = SharedLocalizerContext.SupportedLanguages["de"].Value;

        Assert.Equal(Services.GetRequiredService<IPreferencesState>().Languages.Count(), cut.FindAll("li.language-item").Count);
        cut.FindAll("li.language-item").Single(i => i.TextContent == german).Click();

        Assert.Equal(german, Services.GetRequiredService<IPreferencesState>().ActiveLanguage);
    }

    [Fact]
    public void Support_page_shows_the_support_resources()
    {
        var cut = Render<Support>();

        Assert.NotEmpty(cut.FindAll(".support-resources button"));
    }

    [Fact]
    public void Component_tests_page_waits_for_the_device_groups_of_the_test_state()
    {
        // No discovery has run, so the test state has no groups yet and the page shows its loader row.
        Assert.Null(Services.GetRequiredService<ITestState>().DeviceTestGroups);

        var cut = Render<ComponentTests>();

        Assert.Single(cut.FindAll(".row.justify-content-center"));
    }

    [Fact]
    public void Other_tools_page_renders_its_tool_cards()
    {
        ComponentFactories.AddStub<ZALRIRA.StandardComponents.NetworkComponents.NetworkRequired>();

        var cut = Render<OtherTools>();

        Assert.NotEmpty(cut.Markup);
    }

    [Theory]
    [InlineData(typeof(AutomatedScans))]
    [InlineData(typeof(Settings))]
    [InlineData(typeof(TestLogs))]
    [InlineData(typeof(RelatedProducts))]
    [InlineData(typeof(SystemTests))]
    public void Pages_drawn_from_the_hidden_table_render(Type page)
    {
        ComponentFactories.AddStub<ZALRIRA.CommercialSkin.Components.SystemTestPageComponents.SystemFastTestCard>();

        var cut = Render(b => { b.OpenComponent(0, page); b.CloseComponent(); });

        Assert.NotNull(cut.Markup);
    }

    [Fact]
    public void Home_page_shows_the_system_information_cards()
    {
        // The cards receive their parameters under names from the skin's hidden table.
        ComponentFactories.AddStub<ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents.MainSystemInformationComponents>();

        var cut = Render<SystemInformation>();

        Assert.Single(cut.FindComponents<Bunit.TestDoubles.Stub<ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents.MainSystemInformationComponents>>());
    }

    [Fact]
    public void Nav_menu_shows_the_specs_of_the_active_device()
    {
        ComponentFactories.AddStub<ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents.WarrantyStatusCard>();

        var cut = Render<ZALRIRA.CommercialSkin.Shared.NavMenu>();

        Assert.Contains("nav-bar nav-bar-collapsed", cut.Markup);
        Assert.Contains("Serial Number", cut.Markup);
        Assert.Contains("Product ID", cut.Markup);
    }

    [Fact]
    public void Router_finds_every_page_of_the_skin()
    {
        var routes = typeof(ZALRIRA.CommercialSkin.App).Assembly.GetTypes()
            .SelectMany(t => t.GetCustomAttributes(typeof(Microsoft.AspNetCore.Components.RouteAttribute), false))
            .Cast<Microsoft.AspNetCore.Components.RouteAttribute>()
            .Select(r => r.Template)
            .ToList();

        Assert.Equal(["/", "/auto-scans", "/comp-tests", "/feedback", "/language", "/logs", "/other-tools", "/relatedproducts", "/settings", "/support", "/sys-tests"], routes.Order());
    }
}
