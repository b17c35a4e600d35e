/*
 * Code-behind for a prompt dialog whose content comes from TestState.PromptOptions. It re-renders
 * when the prompt or modal parameters change, and it refreshes its right-to-left flag when the
 * language changes. It lets the user show or hide a password input and passes a yes or no answer
 * back to TestState. Handlers attach in OnInitialized and detach in Dispose.
 */
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.CustomTestModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.DeviceCheckComponents;

public partial class TestPromptComponent : ComponentBase, IDisposable
{
	[Inject] SharedLocalizerContext SharedLocalizerService { get; set; }
	[Inject] IUiState UiState { get; set; }
	[Inject] ILocalizeContext LocalizeContext { get; set; }
	/// <summary>
	/// Cached copy of LocalizeContext.IsRTL, refreshed by HandleLanguageChanged.
	/// </summary>
	private bool _rtl = false;
	[Inject] IInteractionTrackerService EventTrackerService { get; set; }
	[Inject] ITestState TestState { get; set; }
	private PromptOptions PromptOptions => TestState.PromptOptions;
	/// <summary>
	/// The class is "password" only when an input option exists and its type is Password; otherwise
	/// it is empty.
	/// </summary>
	private string CssClass => PromptOptions?.InputHtmlOption is null ? string.Empty : PromptOptions.InputHtmlOption.Type == HtmlInputTypes.Password ? "password" : string.Empty;

	protected override void OnInitialized()
	{
		TestState.PropertyChanged += HandleTestStateChanged;
		LocalizeContext.LanguageChanged += HandleLanguageChanged;
		_rtl = LocalizeContext.IsRTL;
	}

	private async void HandleTestStateChanged(object sender, PropertyChangedEventArgs e)
	{
		// Other property changes are ignored, which avoids needless re-renders.
		if (e.PropertyName == nameof(ITestState.PromptOptions) || e.PropertyName == nameof(ITestState.ModalParameters))
		{
			await InvokeAsync(StateHasChanged);
		}
	}

	private async void HandleLanguageChanged(object sender, PropertyChangedEventArgs e)
	{
		_rtl = LocalizeContext.IsRTL;
		await InvokeAsync(StateHasChanged);
	}

	public void ShowOrHidePassword()
	{
		if (PromptOptions?.InputHtmlOption is null)
		{
			return;
		}

		// This changes the shared PromptOptions object in place: Text becomes Password, and any
		// other type becomes Text.
		PromptOptions.InputHtmlOption.Type = PromptOptions.InputHtmlOption.Type == HtmlInputTypes.Text ? HtmlInputTypes.Password : HtmlInputTypes.Text;
	}

	public void Dispose()
	{
		TestState.PropertyChanged -= HandleTestStateChanged;
		LocalizeContext.LanguageChanged -= HandleLanguageChanged;
	}

	/// <summary>
	/// Both buttons report the answer through the same TestState call, passing false for no and
	/// true for yes.
	/// </summary>
	private async Task NoClick(MouseEventArgs e) => await TestState.TestPromptResultClick(false);

	private async Task YesClick(MouseEventArgs e) => await TestState.TestPromptResultClick(true);
}
