/*
 * Renders a collapsible storage card that lists each drive's model, firmware, serial number,
 * capacity, SMART support, sector size, drive letter and volume label from the injected drive
 * data. Initialization reads the drive data once. If that read throws, a one-second repeating
 * timer keeps calling the same load step through InvokeAsync until a read succeeds and the timer
 * is stopped. Two flags set by the load step drive rendering: while _loading is set the card shows
 * placeholder rows, and afterwards it shows one block of rows per drive, with a heading per block
 * when there is more than one drive. Dispose stops the timer and detaches its handler.
 */
using Timer = System.Timers.Timer;
using System;
using System.Linq;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using ToolFrameworkPackage;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using System.Timers;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SystemInformationPageComponents
{
    /// <summary>
    /// Blazor calls Dispose when the component leaves the render tree, which stops the retry timer
    /// from firing into a removed component.
    /// </summary>
    public class StorageCard : SystemInformationCardBase, IDisposable
    {
        /// <summary>
        /// Injected drives service
        /// </summary>
        [Inject]
        private HardwareData<IHdd> Drives { get; set; } = default!;

        /// <summary>
        /// Injected shared localizer
        /// </summary>
        [Inject]
        private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;

        /// <summary>
        /// Injected UI state
        /// </summary>
        [Inject]
        private IUiState UiState { get; set; } = default!;

        /// <summary>
        /// Injected localize context
        /// </summary>
        [Inject]
        private ILocalizeContext LocalizeContext { get; set; } = default!;

        /// <summary>
        /// Injected interaction tracker
        /// </summary>
        [Inject]
        private IInteractionTrackerService EventTrackerService { get; set; } = default!;

        /// <summary>
        /// Flag to control showing the group header
        /// </summary>
        private bool _showGroupHeader;

        /// <summary>
        /// Flag to control showing the loading placeholder
        /// </summary>
        private bool _loading = true;

        /// <summary>
        /// Timer for retrying to load data
        /// </summary>
        private readonly Timer _retryTimer = new Timer {
            AutoReset = true,
            Enabled = true,
            Interval = 1000 // 1 second
        };

        /// <summary>
        /// Initialize the component and load data
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            // Base initialization runs first, before the timer handler is attached and the first
            // load is attempted.
            await base.OnInitializedAsync(); // Ensure the base initialization is done
            // The timer field starts enabled, so any tick before this line has no handler and does
            // nothing; from here on each tick calls TryLoadData until LoadData stops the timer.
            _retryTimer.Elapsed += TryLoadData;
            // No StateHasChanged is needed here because Blazor renders the component again once
            // OnInitializedAsync completes.
            await LoadData(); // Try to load data initially
        }

        /// <summary>
        /// Attempt to load data with retry mechanism
        /// </summary>
        private async void TryLoadData(object sender, ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, so the load and the re-render are queued
            // onto the renderer's dispatcher; calling StateHasChanged from the timer thread
            // directly would throw because that thread is not the dispatcher's.
            await InvokeAsync(async () =>
            {
                await LoadData();
                // A timer tick does not cause a render by itself, so this call is what replaces
                // the placeholder with drive rows once a retry succeeds.
                StateHasChanged();
            });
        }

        /// <summary>
        /// Load HDD data
        /// </summary>
        private Task LoadData()
        {
            // The timer is paused before every attempt and restarted only in the catch block, so a
            // successful read ends the retries.
            _retryTimer.Stop();
            // Count() enumerates the whole drive sequence, so any exception while producing it
            // lands in the catch. A null Drives makes the lifted comparison null > 1 false, so
            // loading still finishes with no header. For example, 3 drives give true and 1 drive
            // gives false.
            try
            {
                // Show group header if there are multiple HDDs
                _showGroupHeader = Drives?.Data.Count() > 1;
                // This is cleared only after the count succeeds, so a failed read keeps the
                // placeholder on screen.
                _loading = false;
            }
            catch (Exception)
            {
                // With AutoReset set, the restarted timer fires every second, and each tick
                // repeats this same attempt.
                _retryTimer.Start();
            }
            // The work is synchronous, so a completed task is returned so that callers can await
            // it.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Clean up resources
        /// </summary>
        public void Dispose()
        {
            // Stopping first keeps further ticks from starting a load on a disposed component;
            // removing the handler drops the timer's reference to this instance.
            _retryTimer.Stop();
            _retryTimer.Elapsed -= TryLoadData;
        }

        /// <summary>
        /// Render the card
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // While loading, the short-circuit skips Drives.Data entirely and the card shows its
            // placeholder. After loading, an empty drive list renders nothing at all, not even the
            // card frame.
            if (_loading || Drives.Data.Any())
            {
                // Sequence numbers are fixed per call site and continue through BuildHeader and
                // BuildContent, so Blazor's diff can match each frame to the same source location
                // between renders.
                __builder.OpenComponent<ExpandableCard>(0);
                __builder.AddComponentParameter(1, pa.yy.bP(), pa.yy.Nx());
                // Expanded, PreventInteraction and TabIndex come from the base class. Creating the
                // callback with this as its receiver makes Blazor re-render this component after
                // HandleExpandedChanged runs.
                __builder.AddComponentParameter(2, pa.yy.bq(), Expanded);
                __builder.AddComponentParameter(3, pa.yy.bR(), EventCallback.Factory.Create<bool>(this, HandleExpandedChanged));
                __builder.AddComponentParameter(4, pa.yy.Ep(), PreventInteraction);
                __builder.AddComponentParameter(5, pa.yy.bX(), TabIndex);
                // Header and content are passed as render fragments, so they are built when the
                // card renders them, and they read _loading and _showGroupHeader at that moment.
                __builder.AddAttribute(6, pa.yy.br(), new RenderFragment(BuildHeader));
                __builder.AddAttribute(14, pa.yy.bS(), new RenderFragment(BuildContent));
                __builder.CloseComponent();
            }
        }

        /// <summary>
        /// Render the card header
        /// </summary>
        private void BuildHeader(RenderTreeBuilder builder)
        {
            // The header is a storage icon, a fixed markup separator, then an element holding the
            // localized Storage title.
            builder.OpenComponent<Icon>(7);
            builder.AddComponentParameter(8, pa.yy.J(), IconName.Storage);
            builder.AddComponentParameter(9, pa.yy.j(), pa.yy.fX());
            builder.CloseComponent();
            builder.AddMarkupContent(10, pa.yy.bw());
            builder.OpenElement(11, pa.yy.bA());
            builder.AddAttribute(12, pa.yy.f(), pa.yy.g());
            builder.AddContent(13, SharedLocalizerService.Localized.Storage);
            builder.CloseElement();
        }

        /// <summary>
        /// Render the card content
        /// </summary>
        private void BuildContent(RenderTreeBuilder builder)
        {
            // The placeholder mirrors the loaded layout with a heading and the same eight labels,
            // each passing the extra boolean parameter as true and no value, so the card keeps its
            // shape until data arrives.
            if (_loading)
            {
                builder.OpenElement(15, pa.yy.F());
                builder.AddAttribute(16, pa.yy.f(), pa.yy.nI());
                builder.AddContent(17, SharedLocalizerService.Localized.LoadingWithEllipsis);
                builder.CloseElement();
                builder.AddMarkupContent(18, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(19);
                builder.AddComponentParameter(20, pa.yy.Ny(), SharedLocalizerService.Localized.Model);
                builder.AddComponentParameter(21, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(22, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(23);
                builder.AddComponentParameter(24, pa.yy.Ny(), SharedLocalizerService.Localized.FirmwareVersion);
                builder.AddComponentParameter(25, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(26, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(27);
                builder.AddComponentParameter(28, pa.yy.Ny(), SharedLocalizerService.Localized.SerialNumber);
                builder.AddComponentParameter(29, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(30, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(31);
                builder.AddComponentParameter(32, pa.yy.Ny(), SharedLocalizerService.Localized.Capacity);
                builder.AddComponentParameter(33, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(34, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(35);
                builder.AddComponentParameter(36, pa.yy.Ny(), SharedLocalizerService.Localized.SmartSupport);
                builder.AddComponentParameter(37, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(38, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(39);
                builder.AddComponentParameter(40, pa.yy.Ny(), SharedLocalizerService.Localized.BytesPerSector);
                builder.AddComponentParameter(41, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(42, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(43);
                builder.AddComponentParameter(44, pa.yy.Ny(), SharedLocalizerService.Localized.DriveLetter);
                builder.AddComponentParameter(45, pa.yy.ni(), true);
                builder.CloseComponent();
                builder.AddMarkupContent(46, pa.yy.aG());
                builder.OpenComponent<SystemInformationItem>(47);
                builder.AddComponentParameter(48, pa.yy.Ny(), SharedLocalizerService.Localized.VolumeLabel);
                builder.AddComponentParameter(49, pa.yy.ni(), true);
                builder.CloseComponent();
                // Returning here keeps the drive loop from running while data is still
                // unavailable.
                return;
            }

            // When Drives is null, the content is left empty after loading.
            if (Drives != null)
            {
                // Drives are shown in UiGroupElementIndex order, so indexes 2, 0, 1 render as 0,
                // 1, 2. Every drive reuses the same sequence numbers, so the diff pairs drive
                // blocks by their position in this sorted list.
                foreach (var (drive, index) in Drives.Data.OrderBy(hdd => hdd.UiGroupElementIndex).Select((hdd, i) => (hdd, i)))
                {
                    // With a single drive no heading is drawn; with two or more, every drive block
                    // starts with the same localized Storage heading.
                    if (_showGroupHeader)
                    {
                        builder.OpenElement(50, pa.yy.F());
                        builder.AddAttribute(51, pa.yy.f(), pa.yy.nI());
                        builder.AddContent(52, SharedLocalizerService.Localized.Storage);
                        builder.CloseElement();
                    }
                    // Each row passes a localized label and the drive's value, and rows are
                    // separated by a fixed markup string.
                    builder.OpenComponent<SystemInformationItem>(53);
                    builder.AddComponentParameter(54, pa.yy.Ny(), SharedLocalizerService.Localized.Model);
                    builder.AddComponentParameter(55, pa.yy.NZ(), drive.Model);
                    builder.CloseComponent();
                    builder.AddMarkupContent(56, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(57);
                    builder.AddComponentParameter(58, pa.yy.Ny(), SharedLocalizerService.Localized.FirmwareVersion);
                    builder.AddComponentParameter(59, pa.yy.NZ(), drive.FirmwareVersion);
                    builder.CloseComponent();
                    builder.AddMarkupContent(60, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(61);
                    builder.AddComponentParameter(62, pa.yy.Ny(), SharedLocalizerService.Localized.SerialNumber);
                    builder.AddComponentParameter(63, pa.yy.NZ(), drive.SerialNumberDisplayed);
                    builder.CloseComponent();
                    builder.AddMarkupContent(64, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(65);
                    builder.AddComponentParameter(66, pa.yy.Ny(), SharedLocalizerService.Localized.Capacity);
                    // Capacity is shown as its default text followed by a fixed suffix. This row
                    // and the drive letter row pass one extra parameter pair that the other rows
                    // don't.
                    builder.AddComponentParameter(67, pa.yy.NZ(), $"{drive.Capacity}{pa.yy.JY()}");
                    builder.AddComponentParameter(68, pa.yy.Nz(), pa.yy.nA());
                    builder.CloseComponent();
                    builder.AddMarkupContent(69, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(70);
                    builder.AddComponentParameter(71, pa.yy.Ny(), SharedLocalizerService.Localized.SmartSupport);
                    // SMART support and bytes per sector are turned into text with ToString, so
                    // they appear in their default string form.
                    builder.AddComponentParameter(72, pa.yy.NZ(), drive.SMARTSupport.ToString());
                    builder.CloseComponent();
                    builder.AddMarkupContent(73, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(74);
                    builder.AddComponentParameter(75, pa.yy.Ny(), SharedLocalizerService.Localized.BytesPerSector);
                    builder.AddComponentParameter(76, pa.yy.NZ(), drive.BytesPerSector.ToString());
                    builder.CloseComponent();
                    builder.AddMarkupContent(77, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(78);
                    builder.AddComponentParameter(79, pa.yy.Ny(), SharedLocalizerService.Localized.DriveLetter);
                    builder.AddComponentParameter(80, pa.yy.NZ(), drive.DriveLetter);
                    builder.AddComponentParameter(81, pa.yy.Nz(), pa.yy.nA());
                    builder.CloseComponent();
                    builder.AddMarkupContent(82, pa.yy.ap());
                    builder.OpenComponent<SystemInformationItem>(83);
                    builder.AddComponentParameter(84, pa.yy.Ny(), SharedLocalizerService.Localized.VolumeLabel);
                    builder.AddComponentParameter(85, pa.yy.NZ(), drive.VolumeLabel);
                    builder.CloseComponent();
                }
            }
        }
    }
}
