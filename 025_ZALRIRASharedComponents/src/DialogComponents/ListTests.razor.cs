/*
 * Loads the test list from application settings during initialization, clears the busy flag and
 * requests a rerender, then logs the list as JSON. After the first render it tells IUiState that
 * the JS runtime is ready.
 */
using ZALRIRA.Interfaces;
using ZALRIRA.SharedLib.General;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.State;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.DialogComponents;

public partial class ListTests : ComponentBase
{
	[Inject] private IJSRuntime JSRuntime { get; set; }
	[Inject] private IEventLogger EventLogger { get; set; }
	[Inject] private AppSettings Settings { get; set; }

	private List<ToolInfo> tests = new();

	/// <summary>
	/// Starts true because Blazor renders once while the awaited fetch is still pending, so that
	/// first render sees the busy state.
	/// </summary>
	private bool busy = true;

	/// <summary>
	/// Returns its task to the renderer, so a failure fetching the list reaches the renderer.
	/// </summary>
	protected override async Task OnInitializedAsync()
	{
		this.tests = await this.Settings.GetTestList();
		this.busy = false;
		this.StateHasChanged();
		var msg = JsonConvert.SerializeObject(this.tests);
		// Waits synchronously for the log write, so initialization only finishes once it
		// completes; the whole list goes in as one serialized string argument.
		this.EventLogger.InformationAsync("Tests List:{@msg}", (EventLoggerInstanceId)153, new object[] { msg }).GetAwaiter().GetResult();
	}

	protected override Task OnAfterRenderAsync(bool firstRender)
	{
		if (firstRender)
			IUiState.SetJsRuntimeReady(this.JSRuntime);
		return Task.CompletedTask;
	}
}
