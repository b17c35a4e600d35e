/*
 * Wraps a card link so that a mouse click or the Enter key is forwarded to OnClick, unless
 * Disabled is set. Disabled also adds a disabled CSS class after any extra classes. A re-render is
 * queued each time the parent supplies parameters.
 */
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.SharedLib.Interfaces.State;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Enums;
using System.Diagnostics.CodeAnalysis;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.LearnMoreLinkComponents;

/// <summary>
/// Renders a card link with a localized learn more label and a direction-aware arrow icon.
/// </summary>
public partial class LearnMoreCardLink : ComponentBase
{
    [Parameter]
    public EventCallback OnClick { get; set; }

    [Parameter]
    public int? TabIndex { get; set; }

    [Parameter]
    public bool Disabled { get; set; }

    [Parameter]
    public string? AdditionalCssClass { get; set; }

    [Parameter]
    public string? Id { get; set; }

    [Parameter(CaptureUnmatchedValues = true)]
    public Dictionary<string, object>? AdditionalAttributes { get; set; }

    protected override Task OnParametersSetAsync()
    {
        // Queues an extra render through the component's dispatcher each time parameters are set,
        // in addition to the render ComponentBase performs after this method.
        return InvokeAsync(StateHasChanged);
    }

    private Task DoKeyDown(KeyboardEventArgs e)
    {
        if (!Disabled)
        {
            // Both sides are lowercased, so "Enter" matches in any casing; other keys, or a
            // missing handler, return a completed task and do nothing.
            if (OnClick.HasDelegate
                && e.Key.ToLower() == "Enter".ToLower())
            {
                return OnClick.InvokeAsync();
            }
        }
        return Task.CompletedTask;
    }

    private Task DoClick()
    {
        if (!Disabled)
        {
            if (OnClick.HasDelegate)
            {
                return OnClick.InvokeAsync();
            }
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// With Disabled true and AdditionalCssClass "wide" this returns "wide disabled", and with a
    /// blank or null extra class it returns "disabled"; when enabled, AdditionalCssClass is
    /// returned as given, which may be null.
    /// </summary>
    private string? GetCssClass()
    {
        if (Disabled)
        {
            if (!string.IsNullOrWhiteSpace(AdditionalCssClass))
            {
                return AdditionalCssClass + " disabled";
            }
            return "disabled";
        }
        return AdditionalCssClass;
    }
}
