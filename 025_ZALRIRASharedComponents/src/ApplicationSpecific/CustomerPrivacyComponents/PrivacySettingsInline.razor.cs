/*
 * Declares the injected localizer, UI-state and interaction-tracking services for the inline
 * privacy settings component; this part adds no logic or lifecycle handling.
 */
using ZALRIRA.SharedComponents.ApplicationSpecific.DisplaySettingsComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.CustomerPrivacyComponents;

public partial class PrivacySettingsInline
{
    /// <summary>
    /// Set by injection before use.
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
}
