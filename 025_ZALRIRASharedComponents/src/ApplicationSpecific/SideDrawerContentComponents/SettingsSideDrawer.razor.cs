/*
 * Settings drawer content that re-renders whenever the injected preferences state raises
 * PropertyChanged, always permits closing, and unsubscribes from that event on disposal.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.State;
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

public partial class SettingsSideDrawer
{
    [Inject]
    private IPreferencesState PreferencesState { get; set; } = default!;

    protected override void OnInitialized()
    {
        PreferencesState.PropertyChanged += OnPreferencesChanged;
    }

    private async void OnPreferencesChanged(object? sender, PropertyChangedEventArgs e)
    {
        // InvokeAsync runs StateHasChanged on the component's dispatcher, since the event may be
        // raised off the render thread.
        await InvokeAsync(StateHasChanged);
    }

    public bool CanClose() => true;

    public override Task<bool> CanCloseAsync() => Task.FromResult(true);

    public override void Dispose()
    {
        base.Dispose();
        // Unsubscribing stops the preferences state from calling back into a disposed component.
        PreferencesState.PropertyChanged -= OnPreferencesChanged;
    }
}
