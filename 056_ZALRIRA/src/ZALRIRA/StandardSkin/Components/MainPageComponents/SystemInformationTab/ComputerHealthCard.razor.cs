/*
 * Renders a card showing the computer's health status, the time it was last checked, a learn-more
 * link and a button that opens the computer vitals diagnostics tab. On initialization the
 * component waits a random delay, records the current time in _lastUpdated and then subscribes to
 * preference and UI state changes; until that time is set, the status and date areas render
 * skeleton loaders. The render tree is split into nested RenderFragment methods, each owning its
 * own fixed range of sequence numbers. Dispose marks the component disposed and detaches both
 * event handlers, and the initializer checks that flag after its delay.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.LearnMoreLinkComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Globalization;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.SystemInformationTab;

public class ComputerHealthCard : ComponentBase, IDisposable
{
    [Inject]
    SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    IUiState UiState { get; set; } = null!;

    [Inject]
    IPreferencesState PreferencesState { get; set; } = null!;

    [Inject]
    ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    IInteractionTrackerService EventTrackerService { get; set; } = null!;

    [Inject]
    NavigationManager NavigationManager { get; set; } = null!;

    /// <summary>
    /// Falls back to "en-US" when either the preferences object or its language is null.
    /// </summary>
    string ActiveLanguage => PreferencesState.UserPreferences?.ActiveLanguage ?? "en-US";

    /// <summary>
    /// Null until initialization finishes its delay; every render method that shows status or date
    /// switches from a loader to real content based only on HasValue.
    /// </summary>
    DateTime? _lastUpdated;

    /// <summary>
    /// Set by Dispose so the initializer can tell, after its await, that the component was removed
    /// while it was waiting.
    /// </summary>
    bool _disposed;


    protected override async Task OnInitializedAsync()
    {
        // Random.Next has an exclusive upper bound, so the wait is between 1000 and 2999
        // milliseconds.
        await Task.Delay(Random.Shared.Next(1000, 3000)); // Simulate an async operation
        // Dispose may already have run during the delay; subscribing afterwards would attach
        // handlers that nothing detaches.
        if (_disposed)
            return;
        _lastUpdated = DateTime.Now;

        // Both sources share one handler, which filters by property name.
        PreferencesState.PropertyChanged += HandleStatePropChange;
        UiState.PropertyChanged += HandleStatePropChange;
    }

    private async void HandleStatePropChange(object? sender, PropertyChangedEventArgs e)
    {
        // Only these two property names trigger a re-render; any other change on either state
        // object is ignored.
        if (e.PropertyName == nameof(IPreferencesState.UserPreferences) || e.PropertyName == nameof(IUiState.AppReady))
        {
            // InvokeAsync runs StateHasChanged on the renderer's synchronization context, because
            // the event can be raised outside it.
            await InvokeAsync(StateHasChanged);
        }
    }

    Task HandleLearnMoreClick()
    {
        // When navigation is blocked, the click is not tracked and the method completes at once.
        if (UiState.PreventNav)
        {
            return Task.CompletedTask;
        }

        // Returns the tracking task directly rather than awaiting it, so the caller's
        // EventCallback awaits the tracking.
        return EventTrackerService.TrackLinkClickAsync(ApplicationArea.DeviceHealthStatus, ["Learn More Link"], "Device Health Status Learn More Link");
    }

    async Task NavigateToDiagTab()
    {
        if (UiState.PreventNav)
            return;

        // Tracking is awaited before navigating, so an exception from tracking stops the
        // navigation.
        await EventTrackerService.TrackButtonClickAsync(ApplicationArea.DeviceHealthStatus, ["See vitals button"], "See vitals button clicked");
        // Interpolating the enum writes its member name into the tab query value.
        NavigationManager.NavigateTo($"diagnostics/tabs?tab={DiagnosticsTab.ComputerVitals}");
    }
    public void Dispose()
    {
        _disposed = true;
        PreferencesState.PropertyChanged -= HandleStatePropChange;
        UiState.PropertyChanged -= HandleStatePropChange;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers are fixed per source position and unique across all nested fragments
        // (header 3–7, body 11–47, footer 49–57), which lets the diff match elements between
        // renders; they must not be renumbered at runtime.
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry307());
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeaderContent);
        builder.CloseComponent();
        builder.AddMarkupContent(8, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(9);
        builder.AddAttribute(10, StringTable.StringEntry2(), (RenderFragment)RenderBodyContent);
        builder.CloseComponent();
        builder.AddMarkupContent(48, StringTable.StringEntry59());
        builder.OpenComponent<CardFooter>(49);
        builder.AddAttribute(50, StringTable.StringEntry2(), (RenderFragment)RenderFooterContent);
        builder.CloseComponent();
    }

    void RenderHeaderContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry152());
        builder.AddAttribute(6, StringTable.StringEntry122(), StringTable.StringEntry308());
        builder.AddContent(7, SharedLocalizerService.Localized.ComputerHealth);
        builder.CloseElement();
    }

    void RenderBodyContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(11);
        builder.AddComponentParameter(12, StringTable.StringEntry57(), StringTable.StringEntry309());
        builder.AddAttribute(13, StringTable.StringEntry2(), (RenderFragment)RenderIcon);
        builder.CloseComponent();
        builder.AddMarkupContent(17, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(18);
        builder.AddComponentParameter(19, StringTable.StringEntry57(), StringTable.StringEntry310());
        builder.AddAttribute(20, StringTable.StringEntry2(), (RenderFragment)RenderHealthStatus);
        builder.CloseComponent();
        builder.AddMarkupContent(31, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(32);
        builder.AddComponentParameter(33, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(34, StringTable.StringEntry2(), (RenderFragment)RenderLastChecked);
        builder.CloseComponent();
        builder.AddMarkupContent(44, StringTable.StringEntry70());
        builder.OpenComponent<LearnMoreCardLink>(45);
        builder.AddComponentParameter(46, StringTable.StringEntry311(), EventCallback.Factory.Create(this, HandleLearnMoreClick));
        // With the side drawer open the link gets -1; otherwise it gets the shared tab index from
        // UiState. The cast to int? matches the parameter's nullable type.
        builder.AddComponentParameter(47, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.CloseComponent();
    }

    /// <summary>
    /// Static because it reads no instance state; the icon never changes.
    /// </summary>
    static void RenderIcon(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(14);
        builder.AddComponentParameter(15, StringTable.StringEntry56(), IconName.Heart);
        builder.AddComponentParameter(16, StringTable.StringEntry57(), StringTable.StringEntry169());
        builder.CloseComponent();
    }

    /// <summary>
    /// The status shown after loading is always the localized Normal text with a check icon;
    /// nothing is measured, only whether _lastUpdated has been set.
    /// </summary>
    void RenderHealthStatus(RenderTreeBuilder builder)
    {
        if (!_lastUpdated.HasValue)
        {
            builder.OpenComponent<Loader>(21);
            builder.AddComponentParameter(22, StringTable.StringEntry158(), LoaderType.Skeleton);
            builder.AddComponentParameter(23, StringTable.StringEntry312(), StringTable.StringEntry313());
            builder.CloseComponent();
            return;
        }

        builder.OpenElement(24, StringTable.StringEntry75());
        builder.AddAttribute(25, StringTable.StringEntry14(), StringTable.StringEntry314());
        builder.AddContent(26, SharedLocalizerService.Localized.Normal);
        builder.CloseElement();
        builder.AddMarkupContent(27, StringTable.StringEntry195());
        builder.OpenComponent<Icon>(28);
        builder.AddComponentParameter(29, StringTable.StringEntry56(), IconName.CheckCircle);
        builder.AddComponentParameter(30, StringTable.StringEntry57(), StringTable.StringEntry315());
        builder.CloseComponent();
    }

    /// <summary>
    /// The label renders in both states; only the date value is replaced by a loader while
    /// _lastUpdated is null.
    /// </summary>
    void RenderLastChecked(RenderTreeBuilder builder)
    {
        builder.OpenElement(35, StringTable.StringEntry75());
        builder.AddAttribute(36, StringTable.StringEntry14(), StringTable.StringEntry316());
        builder.AddContent(37, SharedLocalizerService.Localized.LastCheckedLabelText);
        builder.CloseElement();

        if (!_lastUpdated.HasValue)
        {
            builder.OpenComponent<Loader>(38);
            builder.AddComponentParameter(39, StringTable.StringEntry158(), LoaderType.Skeleton);
            builder.CloseComponent();
            return;
        }

        builder.OpenElement(40, StringTable.StringEntry75());
        builder.AddAttribute(41, StringTable.StringEntry14(), StringTable.StringEntry317());
        // The direction value follows the current thread's culture, so a right-to-left culture
        // gets the first string and any other culture the second.
        builder.AddAttribute(42, StringTable.StringEntry296(), Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ? StringTable.StringEntry298() : StringTable.StringEntry297());
        // Formats the stored local time as a long date, passing null for both the format and the
        // calendar and false for the final flag.
        builder.AddContent(43, DateTimeHelpers.ToLocalizedLongDate(_lastUpdated.Value, (string?)null, (Calendar?)null, false));
        builder.CloseElement();
    }

    void RenderFooterContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(51);
        builder.AddComponentParameter(52, StringTable.StringEntry90(), ButtonStyle.Secondary);
        builder.AddComponentParameter(53, StringTable.StringEntry93(), StringTable.StringEntry238());
        // The click handler discards the MouseEventArgs and runs NavigateToDiagTab, which does
        // nothing while UiState.PreventNav is true.
        builder.AddComponentParameter(54, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, NavigateToDiagTab));
        // Uses the same side-drawer rule as the learn-more link, so both controls leave the tab
        // order together.
        builder.AddComponentParameter(55, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(56, StringTable.StringEntry2(), (RenderFragment)RenderButtonContent);
        builder.CloseComponent();
    }

    void RenderButtonContent(RenderTreeBuilder builder)
    {
        builder.AddContent(57, SharedLocalizerService.Localized.SeeVitals);
    }
}
