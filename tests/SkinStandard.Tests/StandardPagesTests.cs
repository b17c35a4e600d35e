using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using ZALRIRA.SharedComponents.ApplicationSpecific.FeedbackComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.LanguageComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SupportOptionsComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.StandardSkin.Components.CustomerSupportComponents;
using ZALRIRA.StandardSkin.Components.MainPageComponents;
using ZALRIRA.StandardSkin.Components.RelatedProductsComponents;
using ZALRIRA.StandardSkin.Pages;

namespace SkinStandard.Tests;

/// <summary>
/// The Standard skin's routed pages. Most of their element and parameter names sit in the skin's
/// string table, whose data is not in the repo; children that would receive such a hidden name are
/// stubs, so each test checks which children a page hosts and what it tells the UI state.
/// </summary>
public class StandardPagesTests : StandardContext
{
    public StandardPagesTests()
    {
        ComponentFactories.AddStub<ChatCard>();
        ComponentFactories.AddStub<GuidedTroubleshootingCard>();
        ComponentFactories.Add(new TabsFactory());
    }

    [Fact]
    public void Feedback_page_hosts_the_feedback_card_and_marks_its_area()
    {
        ComponentFactories.AddStub<CustomerFeedbackCard>();
        var cut = Render<Feedback>();

        Assert.Single(cut.FindComponents<Stub<CustomerFeedbackCard>>());
        Assert.Equal(ApplicationArea.CustomerFeedback, UiState.ActivePage);
    }

    [Fact]
    public void Language_page_hosts_the_language_selection_and_marks_its_area()
    {
        ComponentFactories.AddStub<LanguageSelectionCard>();
        ComponentFactories.AddStub<WarrantyStatusCard>();
        var cut = Render<Language>();

        Assert.Single(cut.FindComponents<Stub<LanguageSelectionCard>>());
        Assert.Equal(ApplicationArea.Language, UiState.ActivePage);
    }

    [Fact]
    public void Profile_page_hosts_the_profile_content_and_marks_its_area()
    {
        ComponentFactories.AddStub<ProfilePageContent>();
        var cut = Render<Profile>();

        Assert.Single(cut.FindComponents<Stub<ProfilePageContent>>());
        Assert.Equal(ApplicationArea.Profile, UiState.ActivePage);
    }

    [Fact]
    public void Related_products_page_shows_the_four_offer_tabs_and_the_no_offers_text()
    {
        var cut = Render<RelatedProducts>();

        Assert.Equal(4, cut.FindComponents<ZALRIRA.StandardSkin.Components.NavTabsComponents.TabItem>().Count);
        Assert.Empty(cut.FindComponents<Offers>());
        Assert.Equal(ApplicationArea.RelatedProducts, UiState.ActivePage);
    }

    [Theory]
    [InlineData(nameof(DiagnosticsTab.TEST_RESULT), typeof(TestResults))]
    [InlineData(nameof(DiagnosticsTab.AUTOMATED_SCANS), typeof(AutomatedScans))]
    [InlineData("unknown", typeof(SystemInformation))]
    public void Main_page_shows_the_tab_named_in_the_address(string tab, Type shown)
    {
        foreach (var content in new[] { typeof(SystemInformation), typeof(ComputerHealth), typeof(ComputerTests), typeof(DeviceCheck), typeof(TestResults), typeof(AutomatedScans), typeof(RelatedProducts) })
            ComponentFactories.Add(new StubFactory(content));
        var cut = Render<Main>(p => p.Add(m => m.ActiveTab, tab));

        Assert.Single(cut.FindAll($"[data-shown='{shown.Name}']"));
        Assert.True(UiState.OnHome);
    }

    /// <summary>
    /// The tab bar cascades itself to its tabs under a name held in the hidden string table; this
    /// one cascades under the name the tabs ask for ("Parent") and leaves out the bar's own markup.
    /// </summary>
    private sealed class TabsWithoutHiddenNames : ZALRIRA.StandardSkin.Components.NavTabsComponents.NavTabs
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<ZALRIRA.StandardSkin.Components.NavTabsComponents.NavTabs>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "Name", "Parent");
            builder.AddComponentParameter(3, "ChildContent", ChildContent);
            builder.CloseComponent();
        }
    }

    private sealed class TabsFactory : IComponentFactory
    {
        public bool CanCreate(Type componentType) => componentType == typeof(ZALRIRA.StandardSkin.Components.NavTabsComponents.NavTabs);
        public IComponent Create(Type componentType) => new TabsWithoutHiddenNames();
    }

    /// <summary>
    /// Replaces a tab's content with a marker naming it.
    /// </summary>
    private sealed class StubFactory(Type type) : IComponentFactory
    {
        public bool CanCreate(Type componentType) => componentType == type;
        public IComponent Create(Type componentType) => new Marker(type.Name);
    }

    private sealed class Marker(string name) : ComponentBase
    {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "data-shown", name);
            builder.CloseElement();
        }
    }
}

/// <summary>
/// The troubleshooting card itself, on a page that listens for its visibility.
/// </summary>
public class GuidedTroubleshootingCardTests : StandardContext
{
    [Fact]
    public void Switching_from_an_allowed_to_a_not_allowed_language_tells_the_page_the_card_is_hidden()
    {
        var preferences = Services.GetRequiredService<ZALRIRA.SharedLib.Interfaces.State.IPreferencesState>();
        preferences.SetSelectedLanguageItem(ZALRIRA.SharedLocalizer.SharedLocalizerContext.SupportedLanguages["th"].Value);
        var shown = new List<bool>();
        var cut = Render<GuidedTroubleshootingCard>(p => p.Add(c => c.OnShouldShowChanged, (bool value) => shown.Add(value)));
        Assert.True(cut.Instance.ShouldShow);

        cut.InvokeAsync(() => preferences.SetSelectedLanguageItem(ZALRIRA.SharedLocalizer.SharedLocalizerContext.SupportedLanguages["sv"].Value)).Wait();

        cut.WaitForAssertion(() => Assert.Equal(new[] { false }, shown));
    }
}
