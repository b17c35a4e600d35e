/*
 * Code-behind for a row that shows one TestGroup. It forwards row and checkbox clicks to the
 * parent through event callbacks. It re-renders when TestGroup or UiState raise PropertyChanged
 * for TestsRunning or PreventNav. Handlers subscribed in OnInitialized are removed in Dispose, and
 * PreventNav together with TestState decides whether the row can take keyboard focus.
 */
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.StandardComponents.ProgressIndicatorComponents;
using Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents
{
    public partial class DeviceCheckGroupRow : ComponentBase,
        IDisposable
    {
        [Inject]
        private ILocalizer ToolLocalizer { get; set; }
        [Inject]
        private ITestState TestState { get; set; }

        [Parameter]
        public TestGroup TestGroup { get; set; }
        [Parameter]
        public EventCallback<TestGroup> OnRowClicked { get; set; }
        [Parameter]
        public EventCallback<TestGroup> OnCheckboxClicked { get; set; }

        /// <summary>
        /// Null when DeviceTestGroups is null or no group is Selected; otherwise the first selected
        /// group.
        /// </summary>
        private TestGroup? ActiveTestGroup => TestState.DeviceTestGroups?
            .FirstOrDefault(g => g.Selected);
        private ToolGroupEnumerator GroupEnum => TestGroup.ToolGroup.GroupEnum;
        private bool GroupIsGalrirex => GroupEnum == ToolGroupEnumerator.HPImageAssistant;
        /// <summary>
        /// Gives 0 to keep the row in tab order and -1 to remove it. With PreventNav false the
        /// result is 0. With PreventNav true it is 0 only while tests run and neither the custom
        /// test view nor the summary is shown, so running with the summary open gives -1.
        /// </summary>
        private int TabIndexToUse
        {
            get
            {
                return !UiState.PreventNav ||
                    (TestState.TestsRunning && !TestState.ShowCustomTestViewComponent &&
                    !TestState.ShowTestSummaryComponent) ? 0 : -1;
            }
        }

        protected override void OnInitialized()
        {
            TestGroup.PropertyChanged += DeviceCheckGroupRow_PropertyChanged;
            UiState.PropertyChanged += DeviceCheckGroupRow_PropertyChanged;
        }

        private async void DeviceCheckGroupRow_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Both sources share this handler, and other property names are ignored. InvokeAsync
            // moves the re-render onto the component's dispatcher.
            if (e.PropertyName != nameof(ITestState.TestsRunning) && e.PropertyName != nameof(IUiState.PreventNav))
                return;
            await InvokeAsync(StateHasChanged);
        }

        public void Dispose()
        {
            TestGroup.PropertyChanged -= DeviceCheckGroupRow_PropertyChanged;
            UiState.PropertyChanged -= DeviceCheckGroupRow_PropertyChanged;
        }

        private Task HandleRowClick(MouseEventArgs args)
        {
            if (!OnRowClicked.HasDelegate)
                return Task.CompletedTask;

            return OnRowClicked.InvokeAsync(TestGroup);
        }

        private Task OnCheckClick(MouseEventArgs args)
        {
            // While PreventNav is set, checkbox clicks are dropped even if a callback is bound.
            if (UiState.PreventNav || !OnCheckboxClicked.HasDelegate)
                return Task.CompletedTask;

            return OnCheckboxClicked.InvokeAsync(TestGroup);
        }

    }
}
