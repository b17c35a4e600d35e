/*
 * Base class for the system information cards. It supplies the shared system info service, the tab
 * order and a two-way bindable Expanded flag, and re-renders when the cascaded PreventInteraction
 * value flips.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public abstract class SystemInformationCardBase : ComponentBase
{
    [Inject] protected ISystemInfo SystemInfo { get; set; } = null!;
    [Parameter] public int? TabIndex { get; set; }
    [Parameter] public bool Expanded { get; set; }
    [Parameter] public EventCallback<bool> ExpandedChanged { get; set; }

    [CascadingParameter(Name = "PreventInteraction")]
    public bool PreventInteraction { get; set; }

    #region Overrides
    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Holds the last PreventInteraction value seen, so a re-render is requested only when the
    /// value actually changes, for example from false to true.
    /// </summary>
    private bool _prevPreventInteraction;
    protected override Task OnParametersSetAsync()
    {
        if (_prevPreventInteraction != PreventInteraction)
        {
            _prevPreventInteraction = PreventInteraction;
            return InvokeAsync(StateHasChanged);
        }

        return Task.CompletedTask;
    }
    #endregion Overrides

    #region Protected Methods
    protected virtual Task HandleExpandedChanged(bool expanded)
    {
        // A request is dropped while interaction is blocked or when it matches the current value.
        // Because of this, a binding that echoes the value back does not raise the callback again.
        // Expanded is set locally before the parent is notified.
        if (PreventInteraction || expanded == Expanded) return Task.CompletedTask;
        Expanded = expanded;
        if (ExpandedChanged.HasDelegate)
            return ExpandedChanged.InvokeAsync(expanded);

        return Task.CompletedTask;
    }
    #endregion Protected Methods
}
