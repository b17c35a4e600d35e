/*
 * Code-behind for a warranty status card that takes a wrapper CSS class and an expandable flag as
 * parameters, opens the warranty status support page when clicked, and re-renders when its
 * expanded state changes.
 */
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;

public partial class WarrantyStatusCardFixed : ComponentBase
{
    protected string _cssClass = string.Empty;

    [Parameter]
    public string? AdditionalWrapperCssClass { get; set; }

    [Parameter]
    public bool Expandable { get; set; }

    /// <summary>
    /// Current expansion state, starting false; OnExpandedChanged compares new values against it.
    /// </summary>
    private bool _expanded;

    [Inject]
    private ZALRIRA.SharedLocalizer.SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.State.IUiState UiState { get; set; } = null!;
    
    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; } = null!;

    [Inject]
    private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; } = null!;
    
    [Inject]
    private UrlHelper _urlHelper { get; set; } = null!;

    private Task WarrantyStatus_OnClick()
    {
        _urlHelper.PopWarrantyStatusSupportPage();
        return Task.CompletedTask;
    }

    private Task OnExpandedChanged(bool e)
    {
        // An unchanged value, such as true arriving while already expanded, returns early without
        // re-rendering.
        if (e == _expanded)
        {
            return Task.CompletedTask;
        }

        _expanded = e;
        // InvokeAsync runs StateHasChanged on the renderer's synchronization context.
        return InvokeAsync(StateHasChanged);
    }
}
