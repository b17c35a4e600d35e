using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System;
using System.Threading.Tasks;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.NetworkComponents;
using ToolFrameworkPackage.ManagedWifi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CommunityComponents;

/// <summary>
/// Card linking to the support YouTube channel.
/// </summary>
public class HpSupportYouTubeCard : ComponentBase, IDisposable
{
    /// <summary>
    /// Shared localizer service.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    /// <summary>
    /// The UI state service.
    /// </summary>
    [Inject]
    private SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;

    /// <summary>
    /// Tool framework localization context.
    /// </summary>
    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;

    /// <summary>
    /// Event tracker service.
    /// </summary>
    [Inject]
    private SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// The network ready service.
    /// </summary>
    [Inject]
    private NetworkReady _networkReady { get; set; } = null!;

    /// <summary>
    /// Determines application area.
    /// </summary>
    [Parameter]
    public ApplicationArea ParentArea { get; set; }

    /// <summary>
    /// Determines whether the event icon should be hidden.
    /// </summary>
    [Parameter]
    public bool HideIcon { get; set; }

    /// <summary>
    /// State initialization hook.
    /// </summary>
    protected override void OnInitialized()
    {
        UiState.PropertyChanged += HandleUiStatePropertyChanged;
        // The subscription is to a static event on NetworkReady, not to the injected instance, so
        // it outlives this component; Dispose must remove it or the handler keeps the component
        // alive and rerenders it after removal.
        NetworkReady.InternetConnectionUpdated += HandleNetworkConnected;
    }

    /// <summary>
    /// Handles ui state changed events.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    private async void HandleUiStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only connectivity, side drawer and tab index changes affect this card, since the footer
        // tooltip and the button's Disabled and TabIndex state depend on them; other UiState
        // properties are ignored to avoid needless renders.
        if (e.PropertyName == nameof(UiState.ConnectedToInternet)
            || e.PropertyName == nameof(UiState.ShowSideDrawer)
            || e.PropertyName == nameof(UiState.TabIndexToUse))
        {
            // The event can be raised off the renderer's synchronization context, so the rerender
            // is marshalled through InvokeAsync; async void is needed to match the event handler
            // signature.
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Tracks the click on the YouTube channel launch button.
    /// </summary>
    /// <returns>A task representing the tracking operation.</returns>
    private Task LaunchYouTubeSupportChannelAsync()
    {
        // While UiState.PreventNav is set the click is not recorded; the button still carries its
        // Href, so this only decides whether tracking happens.
        return UiState.PreventNav
            ? Task.CompletedTask
            : EventTrackerService.TrackButtonClickAsync(
                ParentArea,
                new[] { "LaunchHpSupportYouTubeChannel" },
                "YouTubePresentation"
            );
    }

    /// <summary>
    /// Handles network connected events.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="isConnected">Network connection status.</param>
    private async void HandleNetworkConnected(object? sender, bool isConnected)
    {
        // The isConnected argument is unused; rendering reads NetworkReady.InternetConnected
        // again, so a rerender is all that is needed.
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Disposes the component.
    /// </summary>
    public void Dispose()
    {
        UiState.PropertyChanged -= HandleUiStatePropertyChanged;
        // Unsubscribe with the same handler instances added in OnInitialized; both events come
        // from objects that live longer than the card.
        NetworkReady.InternetConnectionUpdated -= HandleNetworkConnected;
    }

    /// <summary>
    /// Builds the card markup.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Sequence numbers 0 to 36 are unique across this method and all the nested fragments, and
        // must stay fixed per call site so the diff can match frames between renders.
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, "Class", "support-youtube-card");
        builder.AddAttribute(2, "ChildContent", (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders header, body and footer of the card.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)RenderHeader);
        builder.CloseComponent();
        // Plain newline markup between header, body and footer, as in Razor-generated output.
        builder.AddMarkupContent(8, "\n");
        builder.OpenComponent<CardBody>(9);
        builder.AddAttribute(10, "ChildContent", (RenderFragment)RenderBody);
        builder.CloseComponent();
        builder.AddMarkupContent(22, "\n");
        builder.OpenComponent<CardFooter>(23);
        builder.AddAttribute(24, "ChildContent", (RenderFragment)RenderFooter);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the card title.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, "h5");
        builder.AddAttribute(6, "class", "card-title");
        builder.AddContent(7, SharedLocalizerService.Localized.HpSupportYouTubeChannel);
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the optional icon and the description.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderBody(RenderTreeBuilder builder)
    {
        // With HideIcon set, sequence numbers 11 to 16 are skipped; the numbers of the description
        // that follows stay unchanged, so the diff treats them as the same frames.
        if (!HideIcon)
        {
            builder.OpenComponent<CardText>(11);
            builder.AddComponentParameter(12, "Class", "card-icon");
            builder.AddAttribute(13, "ChildContent", (RenderFragment)RenderIcon);
            builder.CloseComponent();
        }

        builder.OpenComponent<CardText>(17);
        builder.AddComponentParameter(18, "Class", "card-text");
        builder.AddAttribute(19, "ChildContent", (RenderFragment)RenderBodyText);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the YouTube icon.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private static void RenderIcon(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(14);
        builder.AddComponentParameter(15, "Name", IconName.YouTube);
        builder.AddComponentParameter(16, "Class", "youtube-icon");
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the description text.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderBodyText(RenderTreeBuilder builder)
    {
        builder.OpenElement(20, "p");
        // The localized text is wrapped in MarkupString, so it is inserted as raw HTML, not
        // escaped; the resource string must hold markup fit to be rendered as is.
        builder.AddContent(21, new MarkupString(SharedLocalizerService.Localized.SupportYouTubeBodyContentHtml));
        builder.CloseElement();
    }

    /// <summary>
    /// Renders the network aware footer.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<NetworkRequired>(25);
        // The tooltip is shown exactly when the button below is disabled, so both read the same
        // static NetworkReady.InternetConnected flag; keep the two conditions in step.
        builder.AddComponentParameter(26, "ShowTooltip", !NetworkReady.InternetConnected);
        builder.AddComponentParameter(27, "Tooltip", SharedLocalizerService.Localized.NetworkRequiredTooltip);
        builder.AddAttribute(28, "ChildContent", (RenderFragment)RenderLaunchButton);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the launch button.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderLaunchButton(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(29);
        builder.AddComponentParameter(30, "Style", ButtonStyle.Secondary);
        builder.AddComponentParameter(31, "Href", "https://www.youtube.com/");
        builder.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LaunchYouTubeSupportChannelAsync));
        builder.AddComponentParameter(33, "Disabled", !NetworkReady.InternetConnected);
        // When the side drawer is open the button gets tab index -1, taking it out of keyboard tab
        // order so focus stays in the drawer; otherwise the shared UiState.TabIndexToUse applies.
        builder.AddComponentParameter(34, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(35, "ChildContent", (RenderFragment)RenderButtonText);
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders the launch button text.
    /// </summary>
    /// <param name="builder">Render tree builder.</param>
    private void RenderButtonText(RenderTreeBuilder builder)
    {
        builder.AddContent(36, SharedLocalizerService.Localized.LaunchYouTube);
    }
}
