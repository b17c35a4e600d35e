/*
 * Loading mask whose CSS class gains a gaming modifier when the active app theme is a gaming one
 * or the color theme is high contrast. On initialization it asks the preferences state to announce
 * the active theme, then rerenders.
 */
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.LoaderComponents;
using Microsoft.AspNetCore.Components;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;

namespace ZALRIRA.SharedComponents.StyleHelperComponents;

public partial class LoadingSkinMask : ComponentBase
{
	[Inject] private IPreferencesState PreferencesState { get; [param: AllowNull] set; }

	/// <summary>
	/// With high contrast, for example, this yields "loading-mask loading-mask--gaming"; otherwise
	/// it is just "loading-mask".
	/// </summary>
	private string CssClass => $"loading-mask{(PreferencesState.ActiveAppTheme.IsGaming() || PreferencesState.ActiveColorTheme == ColorTheme.HighContrast ? " loading-mask--gaming" : string.Empty)}";

	protected override async Task OnInitializedAsync()
	{
		await base.OnInitializedAsync();
		PreferencesState.NotifyActiveThemeChanged();
		await InvokeAsync(StateHasChanged);
	}
}
