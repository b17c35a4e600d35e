/*
 * Renders a card with a process count and a footer button, and keeps a value passed to that button
 * in step with UiState.ShowSideDrawer. OnInitialized subscribes to UiState.PropertyChanged and
 * Dispose removes the handler; until Dispose runs, the event keeps a reference to the card. When
 * ShowSideDrawer changes, the handler asks for a re-render through InvokeAsync, and RenderFooter
 * then recomputes the button's value. A click on the button runs OpenTaskManager, which reports
 * the click to the interaction tracker.
 */
using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLib;
using Localization;

#pragma warning disable CS8765

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.ComputerHealthTab;

public class ProcessesCard : ComponentBase, IDisposable
{
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }


    [Inject]
    private IUiState UiState { get; set; }

    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }

    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    /// <summary>
    /// Count shown in the body; nothing in this class changes it, so every render shows 14.
    /// </summary>
    private Int32 _numProcs = 14;

    /// <summary>
    /// The handler is async void because it must match the PropertyChanged handler signature, so
    /// whoever raises the event cannot await it.
    /// </summary>
    private async void HandlePropertyChangedAsync(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Only a change to ShowSideDrawer starts a re-render; the handler ignores every other
        // property name.
        if (e.PropertyName == nameof(UiState.ShowSideDrawer))
        {
            // PropertyChanged may be raised off the renderer's synchronization context, so
            // StateHasChanged is sent through InvokeAsync instead of being called directly.
            await InvokeAsync(StateHasChanged);
        }
    }

    protected override void OnInitialized()
    {
        // Adding the same method group here that Dispose removes is what lets the removal match; a
        // lambda here could not be unsubscribed.
        UiState.PropertyChanged += HandlePropertyChangedAsync;
    }

    /// <summary>
    /// Runs through the EventCallback built in RenderFooter; because this card is the callback's
    /// receiver, Blazor re-renders it once the returned task completes.
    /// </summary>
    private async Task OpenTaskManager()
    {
        // Track additional click of task manager button
        await EventTrackerService.TrackButtonClickAsync(
            ApplicationArea.SideDrawer,
            new[] { "TaskManager" },
            "OpenTaskManager");
    }

    public void Dispose()
    {
        // Without this removal the event keeps calling StateHasChanged on a component the renderer
        // has already disposed.
        UiState.PropertyChanged -= HandlePropertyChangedAsync;
    }

    /// <summary>
    /// Sequence numbers are literal and unique across all render methods here (0 to 40); keep them
    /// fixed so Blazor's diff matches frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Card>(0);
        builder.AddComponentParameter(1, StringTable.StringEntry57(), StringTable.StringEntry420());
        builder.AddAttribute(2, StringTable.StringEntry2(), (RenderFragment)RenderCardContent);
        builder.CloseComponent();
    }

    private void RenderCardContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardHeader>(3);
        builder.AddAttribute(4, StringTable.StringEntry2(), (RenderFragment)RenderHeader);
        builder.CloseComponent();
        builder.AddMarkupContent(7, StringTable.StringEntry59());
        builder.OpenComponent<CardBody>(8);
        builder.AddAttribute(9, StringTable.StringEntry2(), (RenderFragment)RenderBody);
        builder.CloseComponent();
        // Numbers 10–30 belong to the body's nested fragments and 32–40 to the footer and its
        // button.
        builder.AddMarkupContent(31, StringTable.StringEntry59());
        builder.OpenComponent<CardFooter>(32);
        builder.AddAttribute(33, StringTable.StringEntry2(), (RenderFragment)RenderFooter);
        builder.CloseComponent();
    }

    private void RenderHeader(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, StringTable.StringEntry234());
        builder.AddContent(6, SharedLocalizerService.Localized.Processes);
        builder.CloseElement();
    }

    private void RenderBody(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CardText>(10);
        builder.AddComponentParameter(11, StringTable.StringEntry57(), StringTable.StringEntry310());
        builder.AddAttribute(12, StringTable.StringEntry2(), (RenderFragment)RenderStatus);
        builder.CloseComponent();
        builder.AddMarkupContent(20, StringTable.StringEntry70());
        builder.OpenComponent<CardText>(21);
        builder.AddComponentParameter(22, StringTable.StringEntry57(), StringTable.StringEntry236());
        builder.AddAttribute(23, StringTable.StringEntry2(), (RenderFragment)RenderProcessCount);
        builder.CloseComponent();
    }

    private void RenderStatus(RenderTreeBuilder builder)
    {
        builder.OpenElement(13, StringTable.StringEntry75());
        builder.AddAttribute(14, StringTable.StringEntry14(), StringTable.StringEntry313());
        builder.AddContent(15, SharedLocalizerService.Localized.StatusLabelText);
        builder.CloseElement();
        builder.AddMarkupContent(16, StringTable.StringEntry19());
        builder.OpenComponent<Icon>(17);
        builder.AddComponentParameter(18, StringTable.StringEntry56(), IconName.StatusGood);
        builder.AddComponentParameter(19, StringTable.StringEntry57(), StringTable.StringEntry315());
        builder.CloseComponent();
    }

    private void RenderProcessCount(RenderTreeBuilder builder)
    {
        builder.OpenElement(24, StringTable.StringEntry13());
        builder.AddAttribute(25, StringTable.StringEntry14(), StringTable.StringEntry421());
        builder.AddContent(26, _numProcs);
        builder.CloseElement();
        builder.AddMarkupContent(27, StringTable.StringEntry19());
        builder.OpenElement(28, StringTable.StringEntry13());
        builder.AddAttribute(29, StringTable.StringEntry14(), StringTable.StringEntry418());
        builder.AddContent(30, SharedLocalizerService.Localized.ApplicationsRunningMessage);
        builder.CloseElement();
    }

    private void RenderFooter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Button>(34);
        builder.AddComponentParameter(35, StringTable.StringEntry90(), ButtonStyle.Secondary);
        builder.AddComponentParameter(36, StringTable.StringEntry93(), StringTable.StringEntry238());
        // Passing this as receiver makes Blazor call StateHasChanged on this card after
        // OpenTaskManager's task finishes; the Func<Task> overload discards the MouseEventArgs.
        builder.AddComponentParameter(37, StringTable.StringEntry16(), EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(OpenTaskManager)));
        // The value is -1 while UiState.ShowSideDrawer is true and UiState.TabIndexToUse
        // otherwise; e.g. with the drawer shown it is -1 whatever TabIndexToUse holds, and the
        // handler above re-renders the card each time ShowSideDrawer changes so the expression is
        // evaluated again.
        builder.AddComponentParameter(38, StringTable.StringEntry96(), (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        // This content lambda captures the component so that it reads the localized button label
        // on each render.
        builder.AddAttribute(39, StringTable.StringEntry2(), (RenderFragment)(buttonContent => buttonContent.AddContent(40, SharedLocalizerService.Localized.OpenTaskManager)));
        builder.CloseComponent();
    }
}
