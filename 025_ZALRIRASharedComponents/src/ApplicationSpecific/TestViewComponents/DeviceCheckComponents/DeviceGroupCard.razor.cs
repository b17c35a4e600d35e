/*
 * Code-behind for a card that shows one device test group and keeps its expanded state matched to
 * the group's Selected flag, reporting each change to the parent. On initialization it subscribes
 * to property-change events on the test state and the UI state, and Dispose removes those same
 * handlers. Expanding the card scrolls it into view. The run and cancel actions hand off to the
 * shared test state and then record a button click with the group's enum in the tracking detail.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents
{
    public partial class DeviceGroupCard : ComponentBase, IDisposable
    {
        /// <summary>
        /// Unique per component instance; this is the id passed to ScrollElementIntoView when the
        /// card expands.
        /// </summary>
        readonly string _id = Guid.NewGuid().ToString();

        [Inject]
        SharedLocalizerContext SharedLocalizerService { get; set; } = null!;

        [Inject]
        IUiState UiState { get; set; } = null!;

        [Inject]
        ILocalizeContext LocalizeContext { get; set; } = null!;

        [Inject]
        IInteractionTrackerService EventTrackerService { get; set; } = null!;

        [Inject]
        IJSRuntime JsRuntime { get; set; } = null!;

        [Inject]
        ITestState TestState { get; set; } = null!;

        [Parameter]
        public bool Expanded { get; set; }

        [Parameter]
        public TestGroup DeviceCheckGroup { get; set; } = null!;

        [Parameter]
        public EventCallback<TestGroup> ExpandedChanged { get; set; }

        protected override void OnInitialized()
        {
            TestState.PropertyChanged += OnTestStateChanged;
            UiState.PropertyChanged += OnUiStateChanged;

            // Overrides the Expanded parameter once at startup, so the card opens as it was when
            // the group was last selected.
            Expanded = DeviceCheckGroup.Selected;
        }

        private async void OnTestStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            await Task.CompletedTask;
        }

        private async void OnUiStateChanged(object? sender, PropertyChangedEventArgs e)
        {
            _ = e.PropertyName == nameof(UiState.TabIndexToUse);
        }

        private async Task ExpandedChangedAsync(bool expanded)
        {
            // Setting the same value again does nothing, so there is no repeated callback,
            // re-render or scroll.
            if (expanded != Expanded)
            {
                Expanded = expanded;
                // Writes the new state back to the shared group object, which the parent receives
                // through ExpandedChanged.
                DeviceCheckGroup.Selected = Expanded;

                if (ExpandedChanged.HasDelegate)
                    await ExpandedChanged.InvokeAsync(DeviceCheckGroup);

                if (Expanded)
                {
                    // The card re-renders, then waits 20 ms, so the scroll call runs after the
                    // expanded content has been rendered.
                    await InvokeAsync(StateHasChanged);
                    await Task.Delay(20);
                    await JsRuntime.ScrollElementIntoView(_id);
                }
            }
        }

        private async Task RunSingleComponentTestAsync()
        {
            // The click is tracked only after the awaited test run returns.
            await TestState.RunComponentTestsAsync(JsRuntime, SummaryDisplayOptions.ShowTestCompletedModal, true);
            await EventTrackerService.TrackButtonClickAsync(
                    ApplicationArea.ComputerTests,
                    new[] { $"Device-grouping: '{DeviceCheckGroup.ToolGroup.GroupEnum}" },
                    "Run Selected Test.");
        }

        private async Task CancelRunningTestsAsync()
        {
            await TestState.CancelRunningTestsAsync();
            await EventTrackerService.TrackButtonClickAsync(
                    ApplicationArea.ComputerTests,
                    new[] { $"Device-grouping: '{DeviceCheckGroup.ToolGroup.GroupEnum}" },
                    "Cancel Tests.");
        }

        /// <summary>
        /// Detaches both handlers so the longer-lived state objects stop holding references to this
        /// component after it is removed.
        /// </summary>
        public void Dispose()
        {
            TestState.PropertyChanged -= OnTestStateChanged;
            UiState.PropertyChanged -= OnUiStateChanged;
        }
    }
}
