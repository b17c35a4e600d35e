/*
 * Code-behind for a Blazor modal shown while tests run. It re-renders whenever preference or test
 * state raises PropertyChanged, and it cancels running tests on request unless a CPU or NPU stress
 * test is executing. It subscribes to both events in OnInitialized and removes the handlers in
 * Dispose.
 */
using ZALRIRA.ApiClients.Models;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents;

public partial class RunningTestsModal : ComponentBase, IDisposable
{
	[Inject] SharedLocalizerContext SharedLocalizerService { get; set; }
	[Inject] IUiState UiState { get; set; }
	[Inject] IPreferencesState PreferencesState { get; set; }
	[Inject] ILocalizeContext LocalizeContext { get; set; }
	[Inject] IInteractionTrackerService EventTrackerService { get; set; }
	[Inject] ITestState TestState { get; set; }
	/// <summary>
	/// If no tool is executing, each null-conditional comparison yields false, so cancelling stays
	/// allowed.
	/// </summary>
	private bool IsCpuStressTestRunning => TestState.CurrentExecutingTool?.Tool.Id == FastCpuStressTestId || TestState.CurrentExecutingTool?.Tool.Id == CpuStressTestId || TestState.CurrentExecutingTool?.Tool.Id == ExtNpuStressTestId;
	private static readonly Guid FastCpuStressTestId = Guid.Parse(TestIdConstants.FastCpuStressTestId);
	private static readonly Guid CpuStressTestId = Guid.Parse(TestIdConstants.CpuStressTestId);
	private static readonly Guid ExtNpuStressTestId = Guid.Parse(TestIdConstants.ExtNpuStressTestId);

	protected override void OnInitialized()
	{
		PreferencesState.PropertyChanged += HandlePreferencesChanged;
		// Both sources share one handler, so Dispose must detach it from each of them.
		TestState.PropertyChanged += HandlePreferencesChanged;
	}

	private async void HandlePreferencesChanged(object sender, PropertyChangedEventArgs e)
	{
		// InvokeAsync moves the re-render onto the renderer's context, because state events can be
		// raised from other threads.
		await InvokeAsync(StateHasChanged);
	}

	private async Task CancelTestingButtonClick()
	{
		// While a stress test runs, the click does nothing and is not tracked.
		if (!IsCpuStressTestRunning)
		{
			await TestState.CancelRunningTestsAsync();

			// The click is tracked only after cancellation has been awaited.
			await EventTrackerService.TrackButtonClickAsync(ApplicationArea.TestManager, ["TestingView"], ApplicationArea.TestManager.CamelCaseToString());
		}
	}

	public void Dispose()
	{
		PreferencesState.PropertyChanged -= HandlePreferencesChanged;
		TestState.PropertyChanged -= HandlePreferencesChanged;
	}
}
