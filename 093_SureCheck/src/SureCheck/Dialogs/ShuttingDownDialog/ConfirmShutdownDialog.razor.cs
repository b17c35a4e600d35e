/*
 * Blazor content for the shutdown confirmation. On first render it applies the RTL, theme and
 * dark-mode body classes through a lazily imported JS module. It then measures its elements and
 * reports the content size to the host. Language changes re-render the view, and theme changes
 * re-apply the classes. A button response is sent first to the awaited EventCallback and then to
 * the CLR event. Dispose removes the subscriptions made in OnInitialized and cancels pending JS
 * work.
 */
using ZALRIRA.SharedComponents.DialogComponents;
using ZALRIRA.SharedComponents.JsInterop;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.JsInterop;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using ToolFrameworkPackage;
using ZALRIRA.StandardComponents.ButtonComponents;
using Interfaces;
using ZALRIRA.SharedLib.Extensions;

namespace SureCheck.Dialogs.ShuttingDownDialog;
[Layout(typeof(BlankLayout))]

public partial class ConfirmShutdownDialogContent : IDisposable
{
	[Inject]
	SharedLocalizerContext SharedLocalizerService { get; set; }

	[Inject]
	ILocalizeContext LocalizeContext { get; set; }

	[Inject]
	ILocalizer Localizer { get; [param: AllowNull] set; }

	[Inject]
	IPreferencesState PreferencesState { get; [param: AllowNull] set; }

	[Inject]
	IJSRuntime JsRuntime { get; [param: AllowNull] set; }

	[Parameter]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public EventCallback<bool> OnResponseClicked { get; set; }

    /// <summary>
    /// Raised after OnResponseClicked has been awaited.
    /// </summary>
    public event Action<bool>? ResponseClicked;

	[Parameter]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public EventCallback<Size> OnContentSizeChanged { get; set; }

	/// <summary>
	/// Cancelled in Dispose, which stops the theme and dark-mode JS calls and makes
	/// UpdateBodyClassesAsync skip its wait.
	/// </summary>
	private readonly CancellationTokenSource _cts = new();

	private Task<IJSObjectReference>? _module;
	

	/// <summary>
	/// The import is started only on first use, and its task is cached, so every later call shares
	/// the same module.
	/// </summary>
	private Task<IJSObjectReference> Module => _module ??= JsRuntime.InvokeAsync<IJSObjectReference>(
		"import",
		"/_content/ZALRIRA.SharedComponents/js/MainLayoutFuncs.js")
		.AsTask();

	/// <summary>
	/// Falls back to a new default UserPreferences object when the state has none loaded.
	/// </summary>
	private UserPreferences UserPreferences => PreferencesState.UserPreferences ?? new UserPreferences();
	private DisplayOptions DisplayOptions => UserPreferences.DisplayOptions;

	protected override async Task OnAfterRenderAsync(bool firstRender)
	{
		if (firstRender)
		{
			// Classes are applied before measuring, so the sizes reflect the final theme and text
			// direction.
			await UpdateBodyClassesAsync();
			await SetWindowSize();
		}

		await Task.CompletedTask;
	}

	private async Task SetWindowSize()
	{
		var sizeSpan = await WinDiagsJsFunctions.GetBoundingClientRect(JsRuntime, "shutdownText");
		var sizeButtons = await WinDiagsJsFunctions.GetBoundingClientRect(JsRuntime, "responseButtons");
		var wrapper = await WinDiagsJsFunctions.GetBoundingClientRect(JsRuntime, "confirmWrapper");
		// The height is the text block plus the button row, and the width comes from the wrapper.
		// For example, text of 40 and buttons of 32 give a height of 72.
		decimal height = sizeSpan.Height + sizeButtons.Height;
		decimal width = wrapper.Width;

		// The size is reported only when the host has bound a handler.
		if(OnContentSizeChanged.HasDelegate)
		{
			await OnContentSizeChanged.InvokeAsync(new Size((double)width, (double)height));
		}

	}

	private async Task UpdateBodyClassesAsync()
	{
		try
		{
			var module = await Module;

			// All three JS calls start at once and are awaited together below.
			var tasks = new List<Task>
				{
					MainLayoutHelpers.SetRtl(module ,LocalizeContext.IsRTL).AsTask(),
					MainLayoutHelpers.SetThemeClass(module, DisplayOptions.ApplicationTheme.CssClass(),_cts.Token).AsTask(),
					MainLayoutHelpers.SetDarkMode(module, DisplayOptions.DarkModeEnabled, _cts.Token).AsTask(),
				};
			if (_cts.IsCancellationRequested)
				return;

			await Task.WhenAll(tasks);
		}
		catch (Exception ex) when (ex is TaskCanceledException or OperationCanceledException)
		{
			// expected on shutdown: component/module disposed while we were awaiting.
		}
		// Runs even when the JS calls were cancelled, so the component still re-renders.
		await InvokeAsync(StateHasChanged);
	}

	private async Task HandleResponseClicked(bool confirmed)
	{
		// Prefer EventCallback (awaited)
		if (OnResponseClicked.HasDelegate)
		{
			// Awaited, so the host finishes handling the response before the CLR event fires.
			await OnResponseClicked.InvokeAsync(confirmed);
		}

		// Also raise CLR event for any in-process subscribers (optional)
		ResponseClicked?.Invoke(confirmed);
	}

	protected override void OnInitialized()
	{
		LocalizeContext.LanguageChanged += OnLanguageChanged;
		PreferencesState.PropertyChanged += OnPreferencesStateChanged;
    }

    private void OnPreferencesStateChanged(object sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // Only theme changes need the body classes re-applied; other property changes are
            // ignored.
            case nameof(PreferencesState.ApplicationTheme):
            case nameof(PreferencesState.ColorTheme):
                // Marshalled onto the renderer's context and not awaited, because this handler is
                // synchronous.
                _ = InvokeAsync(UpdateBodyClassesAsync);
                break;
            
        }
    }

    private void OnLanguageChanged(object sender, PropertyChangedEventArgs e)
	{
		// Re-renders so localized text picks up the new language.
		InvokeAsync(StateHasChanged);
	}

	public void Dispose()
	{
		LocalizeContext.LanguageChanged -= OnLanguageChanged;
		PreferencesState.PropertyChanged -= OnPreferencesStateChanged;
		// Cancels any in-flight class updates before the component goes away.
		_cts.Cancel();

		_module?.Dispose();
		_module = null;
	}
}
