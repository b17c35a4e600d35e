/*
 * Shows the power supply entries from the inherited SystemInfo, with localization, UI state and
 * interaction-tracking services injected but not read in this code-behind. Initialization decides
 * once whether a group header is needed.
 */
using System;
using System.Linq;

using Microsoft.AspNetCore.Components;

using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;

using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents
{
    /// <summary>
    /// Displays power supply information.
    /// </summary>
    public partial class PowerSupplyCard : SystemInformationCardBase
    {
        /// <summary>
        /// True only when there are two or more power supplies to group.
        /// </summary>
        private bool _showGroupHeader;

        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

        [Inject]
        private IUiState UiState { get; set; } = default!;

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; } = default!;

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; } = default!;

        /// <inheritdoc />
        protected override void OnInitialized()
        {
            // Evaluated once per component instance, so later changes to the sequence do not
            // update it; one supply gives false, two give true.
            _showGroupHeader = SystemInfo.PowerSupply.Count() > 1;
        }
    }
}
