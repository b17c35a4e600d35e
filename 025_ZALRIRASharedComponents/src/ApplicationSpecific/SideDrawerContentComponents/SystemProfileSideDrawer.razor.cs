/*
 * Hosts a FeatureCompare child that compares the current system profile against a default, offers
 * a footer button to mark selected items as default, and blocks closing while the child reports
 * pending changes. The child reports selection, pending-change and original-mode state back
 * through callbacks, and these flags drive the rendered markup. When closing is refused, a Yes/No
 * prompt appears. No reverts the child's edits and closes. Yes saves them, writes one History
 * reading chosen by which warning codes show changes, then closes. All flags reset when the drawer
 * goes from shown to hidden.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// The drawer content component; its markup is built by hand in BuildRenderTree rather than from a
/// Razor template.
/// </summary>
public class SystemProfileSideDrawer : SideDrawerContentBase
{
    /// <summary>
    /// Written to ToolNameInvariant next to the localized tool name, so every reading from this
    /// drawer carries the same fixed name whatever the UI language.
    /// </summary>
    private const string ScanCompareToolName = "System Profile";
    // Dedicated GUID for the History records written by this drawer
    private static readonly Guid ScanCompareTestId = Guid.Parse("B5C6D7E8-F9A0-1B2C-3D4E-5F6A7B8C9D00");

    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject]
    private BackgroundInit<ISettings> SettingsBgInit { get; set; }
    [Inject]
    private IUiState UiState { get; set; }
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; }
    [Inject]
    private IToolFramework Framework { get; set; }
    [Inject]
    private ISystemInfo SystemInfo { get; set; }
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    /// <summary>
    /// Read from settings on every parameter update and passed to FeatureCompare as IsRepairMode;
    /// false whenever settings are missing or fail to load.
    /// </summary>
    private bool _isRepairMode = false;
    /// <summary>
    /// The Show value seen on the previous parameter update, kept only to detect the
    /// shown-to-hidden transition.
    /// </summary>
    private bool _prevShow = false;
    /// <summary>
    /// Mirrors the child's selection state; it enables the Mark as default button and guards
    /// MarkAsDefaultForSelected.
    /// </summary>
    private bool _hasAnySelections = false;
    private bool _hasPendingChanges = false;
    private bool _isMarkingAsDefault = false;
    /// <summary>
    /// When true, the unsaved-changes overlay is rendered after the drawer body.
    /// </summary>
    private bool _showUnsavedChangesPrompt = false;
    /// <summary>
    /// When true, the footer with the Mark as default button is not rendered.
    /// </summary>
    private bool _isOriginalMode = false;

    // FeatureCompare child component ref
    private FeatureCompare? _featureCompare;

    /// <summary>
    /// Runs on every parameter update. Example: previous Show true and current Show false gives
    /// justClosed true, so all flags reset. Going from false to true resets nothing.
    /// </summary>
    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();

        // Реализуем правило "reset on close": когда drawer закрывается и открывается заново,
        // выходим из режима просмотра оригинала.
        var justClosed = _prevShow && !SideDrawer.Show;

        // Must be updated after justClosed is computed, otherwise the comparison would always see
        // two equal values.
        _prevShow = SideDrawer.Show;

        if (justClosed)
        {
            _hasAnySelections = false;
            _isMarkingAsDefault = false;
            _showUnsavedChangesPrompt = false;
            _hasPendingChanges = false;
            _isOriginalMode = false;
        }

        // Awaited on every update; any exception or a null settings object leaves repair mode off,
        // so the drawer still renders.
        try
        {
            var settings = await SettingsBgInit.Instance;
            _isRepairMode = settings?.RepairMode ?? false;
        }
        catch
        {
            _isRepairMode = false;
        }
    }

    /// <summary>
    /// Asks the child directly instead of using the mirrored flag. Returning false vetoes the close
    /// and raises the prompt. The re-render is queued through InvokeAsync and not awaited, so the
    /// result returns before the prompt appears.
    /// </summary>
    public override Task<bool> CanCloseAsync()
    {
        if (_featureCompare is not null && _featureCompare.HasPendingChanges)
        {
            _showUnsavedChangesPrompt = true;
            InvokeAsync(StateHasChanged);
            return Task.FromResult(false);
        }

        return Task.FromResult(true);
    }

    private async Task MarkAsDefaultForSelected()
    {
        // Matches the button's Disabled condition and also stops a second run while one is still
        // in progress.
        if (_featureCompare is null || !_hasAnySelections || _isMarkingAsDefault)
            return;

        // Set and rendered before the await, so the button is disabled and shows the spinner for
        // the whole call.
        _isMarkingAsDefault = true;
        await InvokeAsync(StateHasChanged);

        try
        {
            await _featureCompare.MarkAsDefaultForSelectedAsync();
        }
        catch (Exception)
        {
            // ignore, drawer stays open so the user can retry
        }
        finally
        {
            // Runs on both success and failure, so the button always comes back enabled.
            _isMarkingAsDefault = false;
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Callback from FeatureCompare; this value enables or disables the Mark as default button.
    /// </summary>
    private void OnHasAnySelectionsChanged(bool hasAnySelections)
    {
        _hasAnySelections = hasAnySelections;
        StateHasChanged();
    }

    private void OnHasPendingChangesChanged(bool hasPendingChanges)
    {
        _hasPendingChanges = hasPendingChanges;
        StateHasChanged();
    }

    /// <summary>
    /// Callback from FeatureCompare; while true, the footer is hidden.
    /// </summary>
    private void OnIsOriginalModeChanged(bool value)
    {
        _isOriginalMode = value;
        StateHasChanged();
    }

    /// <summary>
    /// Handles the No button and clicks on the overlay backdrop. It hides the prompt first, reverts
    /// the child's pending edits, then asks the parent to hide the drawer.
    /// </summary>
    private async Task CloseWithoutSaving()
    {
        _showUnsavedChangesPrompt = false;
        await InvokeAsync(StateHasChanged);

        if (_featureCompare is not null)
        {
            await _featureCompare.RevertPendingChangesAsync();
        }

        // Without a bound ShowChanged handler the drawer simply stays open after the revert.
        if (SideDrawer.ShowChanged.HasDelegate)
        {
            await SideDrawer.ShowChanged.InvokeAsync(false);
        }
    }

    /// <summary>
    /// Handles the Yes button. It saves, then writes at most one reading chosen from the warning
    /// codes read after the save. Hardware and software both changed gives a combined reading, only
    /// one of them gives its own reading, and neither gives no reading.
    /// </summary>
    private async Task SaveAndClose()
    {
        _showUnsavedChangesPrompt = false;
        await InvokeAsync(StateHasChanged);

        if (_featureCompare is not null)
        {
            await _featureCompare.SavePendingChangesAsync();

            var hasHardware = SystemProfileWarningCode.HasAnyHardwareChanges(_featureCompare.GetHardwareWarningCode());
            var hasSoftware = SystemProfileWarningCode.HasAnySoftwareChanges(_featureCompare.GetSoftwareWarningCode());

            if (hasHardware && hasSoftware)
            {
                await RegisterReadingAsync();
            }
            else if (hasHardware)
            {
                await RegisterHardwareChangeAsync();
            }
            else if (hasSoftware)
            {
                await RegisterSoftwareChangeAsync();
            }
        }

        // The close request comes after the History write. The writers swallow their own
        // exceptions, so a failed write does not stop the close.
        if (SideDrawer.ShowChanged.HasDelegate)
        {
            await SideDrawer.ShowChanged.InvokeAsync(false);
        }
    }

    /// <summary>
    /// Writes a History record when the user accepts responsibility for both
    /// hardware and software changes.
    /// Trigger condition: hasHardware &amp;&amp; hasSoftware in FeatureCompare's pending log.
    /// </summary>
    private async Task RegisterReadingAsync()
    {
        // With no History service available, no reading is written and nothing is reported.
        if (Framework.History is null)
            return;

        try
        {
            var history = await Framework.History.Instance;
            var now = DateTime.Now;

            // The description and code are taken before ClearCachedWarningCode runs. When the
            // child is null, the description is empty and the code is combined from two nulls.
            var changeDescription = _featureCompare?.GetCombinedChangeDescription()
                ?? string.Empty;

            var warningCode = _featureCompare?.GetCombinedWarningCode()
                ?? SystemProfileWarningCode.CombineWarningCodes(null, null);

            // Reset cached values so next open re-evaluates current system vs default.
            _featureCompare?.ClearCachedWarningCode();

            // A passing result with a fixed Id and equal start and end times, marked
            // AcceptResponsibility. Its metadata comes from AcceptedResponsibilityMetaData.
            var testResult = new BoolTestResult(true, null, new AcceptedResponsibilityMetaData())
            {
                Id = ScanCompareTestId,
                ToolName = SharedLocalizerService.Localized.SystemProfile,
                ToolNameInvariant = ScanCompareToolName,
                ToolVersion = SystemInfo.ApplicationVersion?.ToString() ?? string.Empty,
                StartTime = now,
                EndTime = now,
                LogData = BuildReadingLogData(changeDescription, warningCode),
                Instance = string.Empty,
                ExecutionState = State.AcceptResponsibility,
                WarningCode = warningCode
            };

            // Logged as a one-element batch.
            await history.LogReading(new[] { testResult });
        }
        catch (Exception)
        {
            // ignore - History write failure must not break UI flow
        }
    }

    /// <summary>
    /// Writes History record for hardware-only acceptance.
    /// Uses the hardware code as the primary WarningCode.
    /// </summary>
    private async Task RegisterHardwareChangeAsync()
    {
        // Same flow as RegisterReadingAsync, but only the hardware code and description are used.
        if (Framework.History is null)
            return;

        try
        {
            var history = await Framework.History.Instance;
            var now = DateTime.Now;

            // Falls back to an empty hardware code when the child is null.
            var warningCode = _featureCompare?.GetHardwareWarningCode()
                ?? SystemProfileWarningCode.BuildEmptyHardwareCode();

            var changeDescription = _featureCompare?.GetHardwareChangeDescription()
                ?? string.Empty;

            // Reset cached values so next open re-evaluates current system vs default.
            _featureCompare?.ClearCachedWarningCode();

            var testResult = new BoolTestResult(true, null, new AcceptedResponsibilityMetaData())
            {
                Id = ScanCompareTestId,
                ToolName = SharedLocalizerService.Localized.SystemProfile,
                ToolNameInvariant = ScanCompareToolName,
                ToolVersion = SystemInfo.ApplicationVersion?.ToString() ?? string.Empty,
                StartTime = now,
                EndTime = now,
                LogData = BuildReadingLogData(changeDescription, warningCode),
                Instance = string.Empty,
                ExecutionState = State.AcceptResponsibility,
                WarningCode = warningCode
            };

            await history.LogReading(new[] { testResult });
        }
        catch (Exception)
        {
            // ignore - History write failure must not break UI flow
        }
    }

    /// <summary>
    /// Writes History record for software-only acceptance.
    /// Uses the software code as the primary WarningCode.
    /// </summary>
    private async Task RegisterSoftwareChangeAsync()
    {
        // Same flow as RegisterReadingAsync, but only the software code and description are used.
        if (Framework.History is null)
            return;

        try
        {
            var history = await Framework.History.Instance;
            var now = DateTime.Now;

            // Falls back to an empty software code when the child is null.
            var warningCode = _featureCompare?.GetSoftwareWarningCode()
                ?? SystemProfileWarningCode.BuildEmptySoftwareCode();

            var changeDescription = _featureCompare?.GetSoftwareChangeDescription()
                ?? string.Empty;

            // Reset cached values so next open re-evaluates current system vs default.
            _featureCompare?.ClearCachedWarningCode();

            var testResult = new BoolTestResult(true, null, new AcceptedResponsibilityMetaData())
            {
                Id = ScanCompareTestId,
                ToolName = SharedLocalizerService.Localized.SystemProfile,
                ToolNameInvariant = ScanCompareToolName,
                ToolVersion = SystemInfo.ApplicationVersion?.ToString() ?? string.Empty,
                StartTime = now,
                EndTime = now,
                LogData = BuildReadingLogData(changeDescription, warningCode),
                Instance = string.Empty,
                ExecutionState = State.AcceptResponsibility,
                WarningCode = warningCode
            };

            await history.LogReading(new[] { testResult });
        }
        catch (Exception)
        {
            // ignore - History write failure must not break UI flow
        }
    }

    /// <summary>
    /// Builds the LogData string for a reading: first line is the human-readable
    /// description, followed by the code, the rest of the description and the legend.
    /// </summary>
    private static string BuildReadingLogData(string changeDescription, string? warningCode)
    {
        // Splits at the first newline and drops a trailing carriage return. Example: "CPU
        // changed\r\nRAM changed" gives firstLine "CPU changed" and rest "RAM changed".
        var firstLine = changeDescription.Contains('\n')
            ? changeDescription[..changeDescription.IndexOf('\n')].TrimEnd('\r')
            : changeDescription;

        var rest = changeDescription.Contains('\n')
            ? changeDescription[(changeDescription.IndexOf('\n') + 1)..]
            : string.Empty;

        // That example yields "CPU changed\n{code}\nRAM changed\n{legend}". A single-line "GPU
        // changed" yields "GPU changed\n{code}\n{legend}". An empty description starts with a bare
        // newline, and a null code interpolates as nothing.
        return changeDescription.Contains('\n')
            ? $"{firstLine}\n{warningCode}\n{rest}\n{SystemProfileWarningCode.GetLegend()}"
            : $"{changeDescription}\n{warningCode}\n{SystemProfileWarningCode.GetLegend()}";
    }

    /// <summary>
    /// Reference-capture callback for the only captured component, the FeatureCompare instance.
    /// </summary>
    private void OnFeatureCompareRef(object featureCompareRef)
    {
        _featureCompare = (FeatureCompare)featureCompareRef;
    }

    /// <summary>
    /// Sequence numbers are fixed literals so the renderer can match elements between renders. The
    /// header, content and footer sit inside the outer div. The prompt is a sibling rendered after
    /// the outer div closes.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(2, "class", "system-profile-drawer");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "system-profile-drawer-header");
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "system-profile-drawer-title");
        // A null attribute value omits tabindex, so the title is focusable only while the drawer
        // is shown.
        builder.AddAttribute(11, "tabindex", SideDrawer.Show ? (object)0 : null);
        builder.AddContent(13, SharedLocalizerService.Localized.SystemProfile);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "system-profile-drawer-content");
        builder.OpenComponent<FeatureCompare>(18);
        // Passes the drawer's visibility to the child, along with the fixed Standard mode and the
        // current repair flag.
        builder.AddComponentParameter(19, "IsVisible", SideDrawer.Show);
        builder.AddComponentParameter(20, "Mode", CompareMode.Standard);
        builder.AddComponentParameter(21, "IsRepairMode", _isRepairMode);
        builder.AddComponentParameter(22, "HasAnySelectionsChanged", EventCallback.Factory.Create<bool>(this, OnHasAnySelectionsChanged));
        builder.AddComponentParameter(23, "HasPendingChangesChanged", EventCallback.Factory.Create<bool>(this, OnHasPendingChangesChanged));
        builder.AddComponentParameter(24, "IsOriginalModeChanged", EventCallback.Factory.Create<bool>(this, OnIsOriginalModeChanged));
        // Stores the created FeatureCompare in _featureCompare after rendering.
        builder.AddComponentReferenceCapture(25, OnFeatureCompareRef);
        builder.CloseComponent();
        builder.CloseElement();

        // The footer exists only while the child is not in original mode.
        if (!_isOriginalMode)
        {
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "system-profile-drawer-footer");
            builder.OpenComponent<Button>(30);
            builder.AddComponentParameter(31, "Type", ButtonType.Button);
            builder.AddComponentParameter(32, "Style", ButtonStyle.Secondary);
            builder.AddComponentParameter(33, "Size", ButtonSize.Medium);
            // Disabled when nothing is selected or while a mark-as-default call is running.
            builder.AddComponentParameter(34, "Disabled", !_hasAnySelections || _isMarkingAsDefault);
            builder.AddComponentParameter(35, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, MarkAsDefaultForSelected));
            builder.AddAttribute(36, "ChildContent", (RenderFragment)(content =>
            {
                // While marking, a spinner replaces the button label.
                if (_isMarkingAsDefault)
                {
                    content.AddMarkupContent(37, "<span class=\"spinner\"></span>");
                    return;
                }

                content.OpenElement(38, "span");
                content.AddContent(40, SharedLocalizerService.Localized.MarkAsDefault);
                content.CloseElement();
            }));
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();

        // Shown after CanCloseAsync vetoes a close.
        if (_showUnsavedChangesPrompt)
        {
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "system-profile-prompt-overlay");
            // Clicking the backdrop counts as choosing No.
            builder.AddAttribute<MouseEventArgs>(43, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseWithoutSaving));
            builder.OpenElement(45, "div");
            builder.AddAttribute(46, "class", "system-profile-prompt");
            // Stops clicks inside the dialog from bubbling to the backdrop, which would otherwise
            // discard the changes.
            builder.AddEventStopPropagationAttribute(47, "onclick", true);
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "system-profile-prompt-title");
            builder.AddContent(52, SharedLocalizerService.Localized.ChangesDetected);
            builder.CloseElement();
            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "system-profile-prompt-text");
            builder.AddContent(57, SharedLocalizerService.Localized.SystemProfileSavePrompt);
            builder.CloseElement();
            builder.OpenElement(59, "div");
            builder.AddAttribute(60, "class", "system-profile-prompt-buttons");

            builder.OpenComponent<Button>(62);
            builder.AddComponentParameter(63, "Type", ButtonType.Button);
            builder.AddComponentParameter(64, "Style", ButtonStyle.Secondary);
            builder.AddComponentParameter(65, "Size", ButtonSize.Medium);
            builder.AddComponentParameter(66, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, CloseWithoutSaving));
            builder.AddAttribute(67, "ChildContent", (RenderFragment)(content =>
                content.AddContent(68, SharedLocalizerService.Localized.No)));
            builder.CloseComponent();

            builder.OpenComponent<Button>(70);
            builder.AddComponentParameter(71, "Type", ButtonType.Button);
            builder.AddComponentParameter(72, "Style", ButtonStyle.Primary);
            builder.AddComponentParameter(73, "Size", ButtonSize.Medium);
            // The primary Yes button saves, writes History and closes.
            builder.AddComponentParameter(74, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveAndClose));
            builder.AddAttribute(75, "ChildContent", (RenderFragment)(content =>
                content.AddContent(76, SharedLocalizerService.Localized.Yes)));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }
    }

    /// <summary>
    /// IResultMetaData-style flags used by the three reading-writers above.
    /// </summary>
    private sealed class AcceptedResponsibilityMetaData : ResultMetaData
    {
        /// <summary>
        /// Fixed flags that every reading written by this drawer carries: no tool error, reported
        /// as a warning, and ForceCancelToPass set.
        /// </summary>
        public override int ToolError => 0;
        public override bool IsWarning { get; set; } = true;
        public override bool ForceCancelToPass { get; set; } = true;
    }
}
