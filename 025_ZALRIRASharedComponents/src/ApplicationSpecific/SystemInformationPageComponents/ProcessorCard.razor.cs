/*
 * Shows processor and NPU details taken from two injected hardware discovery sources, alongside
 * localization, UI state and interaction-tracking services that this code-behind does not read.
 * Whether to show a group header is worked out on every read from the combined device counts, and
 * the initialization and disposal hooks do nothing.
 */
using System;
using System.Linq;

using Microsoft.AspNetCore.Components;

using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;

using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents
{
    /// <summary>
    /// Displays processor and NPU information.
    /// </summary>
    public partial class ProcessorCard : SystemInformationCardBase, IDisposable
    {
        [Inject]
        private HardwareData<INpu> NpuDiscovery { get; set; } = default!;

        [Inject]
        private HardwareData<Win32_Processor> CpuDiscovery { get; set; } = default!;

        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

        [Inject]
        private IUiState UiState { get; set; } = default!;

        [Inject]
        private ILocalizeContext LocalizeContext { get; set; } = default!;

        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; } = default!;

        /// <summary>
        /// Lifted nullable arithmetic makes the sum null, and the comparison false, if either
        /// discovery service or the NPU Data is null; one CPU plus one NPU gives 2 &gt; 1, so the
        /// header shows, while one CPU with null NPU data hides it.
        /// </summary>
        private bool ShowGroupHeader =>
            CpuDiscovery?.Data.Count() + NpuDiscovery?.Data?.Count() > 1;

        /// <inheritdoc />
        protected override void OnInitialized()
        {
        }

        /// <inheritdoc />
        public void Dispose()
        {
        }
    }
}
