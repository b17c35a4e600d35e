/*
 * Shows a system information card that waits for background-loaded settings and re-renders itself
 * when their RepairMode value changes. The settings instance is kept in a field so that Dispose
 * can later remove the handler that initialization added to it.
 */
using System;
using System.ComponentModel;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Interfaces;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public partial class SystemCard : SystemInformationCardBase, IDisposable
{
    private ISettings? _settings;

    [Inject] private BackgroundInit<ISettings> SettingsBgInit { get; [param: AllowNull] set; } = null!;
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private ISystemInformation SystemInformation { get; set; } = null!;

    protected override async Task OnInitializedAsync()
    {
        // Initialization pauses here until the background-loaded settings are ready. The base
        // initialization runs only after that.
        _settings = await SettingsBgInit.Instance;
        // This subscription is removed in Dispose when the card leaves the page.
        _settings.PropertyChanged += SettingsOnPropertyChanged;
        await base.OnInitializedAsync();
    }

    private async void SettingsOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to any other property are ignored. InvokeAsync runs StateHasChanged on the
        // component's dispatcher because the event may be raised from another thread.
        if (e.PropertyName == nameof(ISettings.RepairMode))
            await InvokeAsync(StateHasChanged);
    }

    public void Dispose()
    {
        // _settings stays null until the awaited settings arrive, so there may be no subscription
        // to remove yet.
        if (_settings != null)
            _settings.PropertyChanged -= SettingsOnPropertyChanged;
    }
}
