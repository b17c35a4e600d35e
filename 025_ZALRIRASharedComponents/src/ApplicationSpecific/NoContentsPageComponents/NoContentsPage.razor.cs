/*
 * Renders a full-size placeholder that shows a loading indicator for five seconds after
 * initialization and then stays empty. A one-shot System.Timers.Timer sets _waiting to false when
 * it fires. Its Elapsed event runs off the renderer's thread, so the handler re-renders through
 * InvokeAsync. While waiting, LoadingSkinMask is shown once the UI state reports the initial UI
 * loaded, otherwise ElroNia.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;
using ZALRIRA.SharedComponents.StyleHelperComponents;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Interfaces.Services;
using System;
using System.Timers;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.NoContentsPageComponents;

public class NoContentsPage : ComponentBase, IDisposable
{
    /// <summary>
    /// AutoReset false makes it fire once, and Interval is in milliseconds, so 5000 means five
    /// seconds. Enabled true starts the countdown at construction, before any handler is attached.
    /// </summary>
    private readonly      System.Timers.Timer _waitingTimeoutTimer = new() { AutoReset = false, Interval = 5000, Enabled = true };
    private               bool              _waiting             = true;
    [Inject] private      SharedLocalizerContext          SharedLocalizerService { get; set; } = default!;
    [Inject] private      IUiState                        UiState                { get; set; } = default!;
    [Inject] private      ILocalizeContext                LocalizeContext        { get; set; } = default!;
    [Inject] private      IInteractionTrackerService                          EventTrackerService { get; set; } = default!;

    protected override void OnInitialized()
    {
        _waitingTimeoutTimer.Elapsed += OnWaitingTimeout;
        // Stop followed by Start restarts the countdown, so the five seconds run from
        // initialization instead of from construction.
        _waitingTimeoutTimer.Stop();
        _waitingTimeoutTimer.Start();
    }

    private async void OnWaitingTimeout(object? sender, ElapsedEventArgs e)
    {
        _waitingTimeoutTimer.Stop();
        _waiting = false;
        await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        // Stops the countdown and detaches the handler so the component no longer reacts to the
        // timer after disposal.
        _waitingTimeoutTimer.Stop();
        _waitingTimeoutTimer.Elapsed -= OnWaitingTimeout;
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "w-100 h-100 mt-3");
        // Once the timeout has passed, only the empty container is rendered.
        if (_waiting)
        {
            if (UiState.InitialUiLoaded)
            {
                builder.OpenComponent<LoadingSkinMask>(2);
                builder.CloseComponent();
            }
            else
            {
                builder.OpenComponent<ElroNia>(3);
                builder.CloseComponent();
            }
        }
        builder.CloseElement();
    }
}
