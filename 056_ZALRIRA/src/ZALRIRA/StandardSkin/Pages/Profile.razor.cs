/*
 * Blazor page at /profile that marks the profile area active in the shared UI state on init, moves
 * focus through JS interop after its first render unless navigation is blocked, and renders a
 * localized page title followed by the profile content component.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.ProfileComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using static ZALRIRA.SharedLib.JsInterop.WinDiagsJsFunctions;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace ZALRIRA.StandardSkin.Pages;

[Route("/profile")]
public class Profile : ComponentBase
{
    [Inject] private IJSRuntime JsRuntime { get; set; }
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    protected override void OnInitialized()
    {
        UiState.ActivePage = ApplicationArea.Profile;
    }

    /// <summary>
    /// Acts only on the first render, so later re-renders do not move focus again; while
    /// UiState.PreventNav is set the focus call is skipped entirely.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender && !UiState.PreventNav)
        {
            await JsRuntime.Focus(FocusBeforeToolSelectedType);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)BuildPageTitle);
        builder.CloseComponent();
        builder.AddMarkupContent(5, "\n    ");
        builder.OpenComponent<ProfilePageContent>(6);
        builder.CloseComponent();
    }

    /// <summary>
    /// Child content for PageTitle, giving "&lt;YourProfile&gt; :: &lt;AppTitle&gt;"; its sequence
    /// numbers 2–4 fill the gap between the parent's 1 and 5.
    /// </summary>
    private void BuildPageTitle(RenderTreeBuilder builder)
    {
        builder.AddContent(2, SharedLocalizerService.Localized.YourProfile);
        builder.AddContent(3, " :: ");
        builder.AddContent(4, SharedLocalizerService.Localized.AppTitle);
    }
}
