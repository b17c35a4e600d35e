/*
 * Builds the page's render tree and handles its interactions. The tree starts with a cascading
 * PreventInteraction value. When ShowSystemProfileButton is set, it then adds the System Profile
 * card, with a warning icon in the header when changes were detected, an error text in the body,
 * and either an open-drawer or a Retry button in the footer. Eight hardware cards follow, and only
 * one of them can be expanded at a time. The handlers record card toggles, re-run change detection
 * when the side drawer closes, and reset the shared detection state on Retry.
 */
extern alias zsys;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using SystemProfileService = zsys::ZALRIRA.System.Services.SystemProfileService;
using Icon = ZALRIRA.StandardComponents.IconComponents.Icon;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents;

public partial class MainSystemInformationComponents
{
    /// <summary>
    /// Ignores a collapse from a card that is not the expanded one, so it cannot close a different
    /// card. Example: with Memory open, Storage expanding replaces _expandedCard, so Memory renders
    /// collapsed.
    /// </summary>
    private async Task OnCardExpandedChangedAsync(CardEnum which, bool expanded)
    {
        if (!expanded && _expandedCard != which)
            return;
        _expandedCard = expanded ? which : null;
        // Each accepted toggle is recorded with the card name and its new state before the
        // re-render.
        await EventTrackerService.TrackGeneralClick(ApplicationArea.SystemInformationPage, [$"{which} card expanded={expanded}"], "SystemInformationPage_CardToggle");
        await InvokeAsync(StateHasChanged);
    }

    private Task OnSystemProfileExpandedChangedAsync(bool expanded)
    {
        // Ignored while interaction is prevented or when the state is unchanged, which avoids a
        // redundant render.
        if (PreventInteraction || expanded == _systemProfileExpanded) return Task.CompletedTask;
        _systemProfileExpanded = expanded;
        return InvokeAsync(StateHasChanged);
    }

    private Task OnSystemProfileCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.System, v);
    private Task OnProcessorCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.Processor, v);
    private Task OnMemoryCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.Memory, v);
    private Task OnStorageCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.Storage, v);
    private Task OnOpticalCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.Optical, v);
    private Task OnBatteryCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.Battery, v);
    private Task OnPowerSupplyCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.PowerSupply, v);
    private Task OnThermalCardExpandedChangedAsync(bool v) => OnCardExpandedChangedAsync(CardEnum.Thermal, v);

    /// <summary>
    /// Re-renders only when PreventInteraction changes; other parameter updates return without a
    /// render.
    /// </summary>
    protected override Task OnParametersSetAsync()
    {
        if (_prevPreventInteraction == PreventInteraction) return Task.CompletedTask;
        _prevPreventInteraction = PreventInteraction;
        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Shared handler for UI-state and language changes. When the drawer goes from shown to hidden
    /// while the service is ready, it re-runs the comparison instead, and that path ends in its own
    /// re-render.
    /// </summary>
    private async void HandleUiStateChanged(object? _sender, PropertyChangedEventArgs e)
    {
        if (ShowSystemProfileButton)
        {
            bool nowShowingSideDrawer = UiState.ShowSideDrawer;
            if (_prevShowSideDrawer && !nowShowingSideDrawer && SystemProfileService.IsReady)
            {
                _prevShowSideDrawer = nowShowingSideDrawer;
                await RefreshChangesAsync();
                return;
            }
            _prevShowSideDrawer = nowShowingSideDrawer;
        }
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Does nothing while navigation is blocked outside the drawer, or before the service is ready.
    /// It refreshes the copies so the scan copy is current when the drawer opens; the comparison is
    /// re-run when the drawer closes.
    /// </summary>
    private async Task ClickSystemProfile()
    {
        if (!InSideDrawer && UiState.PreventNav) return;
        if (!SystemProfileService.IsReady) return;
        SeedBaselineFromConfigDir();
        CopyLatestDiaVariant();
        CopyLatestSystemScan();
        await UiState.OpenSideDrawerAsync(SystemProfileContent);
    }

    /// <summary>
    /// Clears all shared detection state, including the latch, so the next ready notification runs
    /// change detection again. The footer shows the open button as soon as s_hasFailed is false.
    /// </summary>
    private async Task RetryAsync()
    {
        s_hasFailed = false;
        s_baselineGenerated = false;
        s_changesDetected = null;
        SystemProfileService.Invalidate();
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Sequence numbers are fixed constants across all the fragments, because Blazor's diffing
    /// matches frames by sequence between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CascadingValue<bool>>(0);
        builder.AddComponentParameter(1, "Name", "PreventInteraction");
        builder.AddComponentParameter(2, "Value", PreventInteraction);
        builder.AddComponentParameter(3, "ChildContent", (RenderFragment)BuildCards);
        builder.CloseComponent();
    }

    private void BuildCards(RenderTreeBuilder builder)
    {
        if (ShowSystemProfileButton)
        {
            builder.OpenComponent<ExpandableCard>(4);
            builder.AddComponentParameter(5, "Id", "system-profile-card");
            builder.AddComponentParameter(6, "Expanded", _systemProfileExpanded);
            builder.AddComponentParameter(7, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, OnSystemProfileExpandedChangedAsync));
            builder.AddComponentParameter(8, "PreventInteraction", PreventInteraction);
            // A tab index of -1 keeps the card out of keyboard focus when it sits in a drawer that
            // is hidden; null leaves the default.
            builder.AddComponentParameter(9, "TabIndex", InSideDrawer && !UiState.ShowSideDrawer ? -1 : (int?)null);
            builder.AddAttribute(10, "Header", (RenderFragment)BuildSystemProfileHeader);
            builder.AddAttribute(26, "Body", (RenderFragment)BuildSystemProfileBody);
            builder.AddAttribute(38, "Footer", (RenderFragment)BuildSystemProfileFooter);
            builder.CloseComponent();
        }
        // AddCard uses sequence through sequence+3, so the cards step by 5 with a newline in
        // between. Example: Memory uses 70–73 and its newline uses 74.
        AddCard<SystemCard>(builder, 60, CardEnum.System, OnSystemProfileCardExpandedChangedAsync);
        builder.AddMarkupContent(64, "\r\n");
        AddCard<ProcessorCard>(builder, 65, CardEnum.Processor, OnProcessorCardExpandedChangedAsync);
        builder.AddMarkupContent(69, "\r\n");
        AddCard<MemoryCard>(builder, 70, CardEnum.Memory, OnMemoryCardExpandedChangedAsync);
        builder.AddMarkupContent(74, "\r\n");
        AddCard<StorageCard>(builder, 75, CardEnum.Storage, OnStorageCardExpandedChangedAsync);
        builder.AddMarkupContent(79, "\r\n");
        AddCard<OpticalCard>(builder, 80, CardEnum.Optical, OnOpticalCardExpandedChangedAsync);
        builder.AddMarkupContent(84, "\r\n");
        AddCard<BatteryCard>(builder, 85, CardEnum.Battery, OnBatteryCardExpandedChangedAsync);
        builder.AddMarkupContent(89, "\r\n");
        AddCard<PowerSupplyCard>(builder, 90, CardEnum.PowerSupply, OnPowerSupplyCardExpandedChangedAsync);
        builder.AddMarkupContent(94, "\r\n");
        AddCard<ThermalCard>(builder, 95, CardEnum.Thermal, OnThermalCardExpandedChangedAsync);
    }

    private void AddCard<TCard>(RenderTreeBuilder builder, int sequence, CardEnum card, Func<bool, Task> expandedChanged)
        where TCard : Microsoft.AspNetCore.Components.IComponent
    {
        builder.OpenComponent<TCard>(sequence);
        builder.AddComponentParameter(sequence + 1, "Expanded", _expandedCard == card);
        builder.AddComponentParameter(sequence + 2, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, expandedChanged));
        builder.AddComponentParameter(sequence + 3, "TabIndex", InSideDrawer && !UiState.ShowSideDrawer ? -1 : (int?)null);
        builder.CloseComponent();
    }

    private void BuildSystemProfileHeader(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(11);
        builder.AddComponentParameter(12, "IconName", IconName.Computer);
        builder.AddComponentParameter(13, "Class", "system-profile-icon");
        builder.CloseComponent();
        builder.AddMarkupContent(14, "\n");
        builder.OpenElement(15, "span");
        builder.AddAttribute(16, "id", "system-profile-title");
        builder.AddAttribute(17, "class", "title");
        builder.AddContent(19, SharedLocalizerService.Localized.SystemProfile);
        builder.CloseElement();
        // Only a completed check that found changes shows the icon; null (still running) and false
        // hide it.
        if (_changesDetected == true)
        {
            builder.OpenComponent<Icon>(20);
            builder.AddComponentParameter(21, "IconName", IconName.Warning);
            builder.AddComponentParameter(22, "Size", "16");
            builder.AddComponentParameter(23, "Color", (Color?)Color.FromArgb(255, 230, 200, 80));
            builder.AddComponentParameter(24, "Class", "changes-detected-icon");
            builder.AddComponentParameter(25, "title", SharedLocalizerService.Localized.ChangesDetected);
            builder.CloseComponent();
        }
    }

    private void BuildSystemProfileBody(RenderTreeBuilder builder)
    {
        builder.OpenElement(27, "p");
        builder.AddContent(29, SharedLocalizerService.Localized.SystemProfileDescription);
        builder.CloseElement();
        // The error text appears whenever the latest check or the service failed, and stays until
        // Retry clears it.
        if (_hasFailed)
        {
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "system-profile-error");
            builder.OpenElement(33, "span");
            builder.AddAttribute(34, "class", "error-text");
            builder.AddAttribute(35, "role", "alert");
            builder.AddContent(37, SharedLocalizerService.Localized.UnableToLoadSystemProfile);
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    private void BuildSystemProfileFooter(RenderTreeBuilder builder)
    {
        if (_hasFailed)
        {
            builder.OpenComponent<Button>(39);
            builder.AddComponentParameter(40, "ButtonStyle", ButtonStyle.Secondary);
            builder.AddComponentParameter(41, "ButtonSize", ButtonSize.Medium);
            builder.AddComponentParameter(42, "TestId", "retry-system-profile");
            builder.AddComponentParameter(43, "Disabled", PreventInteraction);
            builder.AddComponentParameter(44, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, RetryAsync));
            // The button is taken out of the tab order while a side drawer is open, so focus stays
            // within the drawer.
            builder.AddComponentParameter(45, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
            builder.AddAttribute(46, "ChildContent", (RenderFragment)BuildRetryContent);
            builder.CloseComponent();
            return;
        }
        builder.OpenComponent<Button>(52);
        builder.AddComponentParameter(53, "ButtonStyle", ButtonStyle.Secondary);
        builder.AddComponentParameter(54, "ButtonSize", ButtonSize.Medium);
        // The button stays disabled until the service is ready, so ClickSystemProfile cannot run
        // before then.
        builder.AddComponentParameter(55, "Disabled", !_isSystemProfileReady || PreventInteraction);
        builder.AddComponentParameter(56, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ClickSystemProfile));
        builder.AddComponentParameter(57, "TabIndex", (int?)(UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse));
        builder.AddAttribute(58, "ChildContent", (RenderFragment)BuildSystemProfileButtonContent);
        builder.CloseComponent();
    }

    private void BuildRetryContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Icon>(47);
        builder.AddComponentParameter(48, "IconName", IconName.Refresh);
        builder.AddComponentParameter(49, "Size", "14");
        builder.CloseComponent();
        builder.AddMarkupContent(50, " ");
        builder.AddContent(51, SharedLocalizerService.Localized.Retry);
    }

    private void BuildSystemProfileButtonContent(RenderTreeBuilder builder)
    {
        builder.AddContent(59, SharedLocalizerService.Localized.SystemProfile);
    }
}
