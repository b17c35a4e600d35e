/*
 * Renders the side-drawer content that checks for a BIOS firmware update and applies it, tracking
 * progress through a set of private flags. Loading awaits the updater that is initialized in the
 * background, then records whether an update is possible and whether one is needed. It runs once
 * on init and again each time the drawer expands. The user must tick an acknowledgement checkbox
 * before any status or action is shown, and collapsing or closing the drawer clears that tick.
 * Starting the update flashes the latest BIOS, shows the outcome, and asks the platform to reboot
 * after five seconds when the result says a restart is needed.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.LoaderComponents;
using ZALRIRA.StandardComponents.SideDrawerComponents;
using Interfaces;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// BIOS firmware update component inside the side drawer.
/// </summary>
public class BiosFirmwareUpdateSideDrawer : SideDrawerContentBase
{
    /// <summary>
    /// Localizes text in the shared assembly.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    /// <summary>
    /// The BIOS firmware updater, initialized in the background.
    /// </summary>
    [Inject]
    private BackgroundInit<IBiosFirmwareUpdater> BiosFirmwareUpdater { get; set; } = null!;

    /// <summary>
    /// The UI state.
    /// </summary>
    [Inject]
    private IUiState UiState { get; set; } = null!;

    /// <summary>
    /// Used only to request the reboot after a flash reports that a restart is needed.
    /// </summary>
    [Inject]
    private IPlatform Platform { get; set; } = null!;

    /// <summary>
    /// The .NET localize context.
    /// </summary>
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = null!;

    /// <summary>
    /// Tracks interactions in application for diagnostic purposes.
    /// </summary>
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = null!;

    /// <summary>
    /// Supplies the installed BIOS version and release date shown in the header, independent of the
    /// updater's result.
    /// </summary>
    [Inject]
    private ISystemInfo SystemInfo {get; set;} = null!;

    /// <summary>
    /// Init event handler.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        // Each subscription made here is removed in Dispose; the handlers touch component state,
        // so leaving them attached would keep calling into a disposed component.
        UiState.PropertyChanged += UiStateOnPropertyChanged;
        // Collapsing only resets the acknowledgement, so the user must tick the checkbox again
        // each time the drawer is reopened.
        SideDrawer.Collapsed += ClosingBiosFirmwareUpdateSideDrawer;

        // The first check runs before the component finishes initializing; if awaiting the updater
        // throws, the remaining steps do not run, the Expanded handler is never attached and the
        // waiting flag stays set.
        await ComponentLoading();
        // Subscribing only after the first load completes means an Expanded event raised during
        // that await cannot start a second, overlapping load.
        SideDrawer.Expanded += SideDrawerExpanding;
    }

    private Task SideDrawerExpanding()
    {
        // Re-runs the full check so that a drawer reopened later shows fresh CanUpdate and
        // NeedsUpdate values instead of the ones from the previous opening.
        return ComponentLoading();
    }

    private Task ClosingBiosFirmwareUpdateSideDrawer()
    {
        // Only the acknowledgement is cleared; the check and flash flags keep their values until
        // the next load overwrites them.
        _userAcknowledged = false;
        return Task.CompletedTask;
    }

    private Task CloseSideDrawer()
    {
        // Clears the acknowledgement before closing, matching the collapse handler, so the next
        // opening starts at the acknowledgement prompt.
        _userAcknowledged = false;
        return UiState.CloseSideDrawerAsync(true);
    }

    /// <summary>
    /// An async void signature is needed to match the PropertyChanged delegate, so exceptions from
    /// the awaited render are not returned to the caller that raised the event.
    /// </summary>
    private async void UiStateOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes to any other UiState property are ignored. InvokeAsync moves the re-render onto
        // the renderer's context, because the event may be raised from another thread.
        if (e.PropertyName == nameof(IUiState.Global))
            await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Async loading of component.
    /// </summary>
    private async Task ComponentLoading()
    {
        // Setting this first makes CanCloseAsync refuse to close the drawer and shows the Loader,
        // while the updater instance is awaited below.
        _isWaitingOnUpdates = true;
        // Waits until the background initialization has produced the updater; later loads get the
        // same awaited instance.
        _biosUpdater = await BiosFirmwareUpdater.Instance;
        // Marked as checked even when the updater reports it cannot update, so the error branch
        // rather than the check button is chosen in rendering.
        _isChecked = true;
        // A previous error clears the flashing flag. For example, after a failed flash both
        // _isError and _isFlashing are true; on re-expand this resets _isFlashing, so the generic
        // error text or the update button is shown instead of the old flash message.
        if (_isError) _isFlashing = false;
        // Both results are taken straight from the updater: CanUpdate false becomes an error,
        // NeedsUpdate false becomes up to date.
        _isError = !_biosUpdater.CanUpdate;
        _isUpToDate = !_biosUpdater.NeedsUpdate;
        _isWaitingOnUpdates = false;
        // Needed because this also runs from the Expanded handler, which is not a component event
        // callback and so would not trigger a render by itself.
        await InvokeAsync(StateHasChanged);
    }

    /// <inheritdoc />
    public override Task<bool> CanCloseAsync()
    {
        // Closing is refused only while a check is running without an error: waiting true and
        // error false gives false; any error, or no check running, gives true.
        return Task.FromResult(!_isWaitingOnUpdates || _isError);
    }

    /// <inheritdoc />
    public override void Dispose()
    {
        // Handlers are detached after the base disposal, using the same delegate targets that were
        // attached in OnInitializedAsync.
        base.Dispose();
        UiState.PropertyChanged -= UiStateOnPropertyChanged;
        SideDrawer.Collapsed -= ClosingBiosFirmwareUpdateSideDrawer;
        SideDrawer.Expanded -= SideDrawerExpanding;
    }

    /// <inheritdoc />
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Each sequence number passed to the builder must stay unique and in the same place,
        // because Blazor diffs renders by these numbers; new output needs fresh numbers that are
        // not reused elsewhere.
        builder.OpenElement(0, pa.yy.F());
        builder.AddAttribute(1, pa.yy.CA(), pa.yy.GN());
        builder.AddAttribute(2, pa.yy.f(), pa.yy.gC());
        builder.AddAttribute(3, pa.yy.gc());

        builder.OpenElement(4, pa.yy.F());
        builder.AddAttribute(5, pa.yy.CA(), pa.yy.GP());
        builder.AddAttribute(6, pa.yy.f(), pa.yy.Gp());
        builder.AddAttribute(7, pa.yy.gc());
        {
            builder.OpenElement(8, pa.yy.F());
            builder.AddAttribute(9, pa.yy.CA(), pa.yy.GQ());
            builder.AddAttribute(10, pa.yy.f(), pa.yy.Gq());
            builder.AddAttribute(11, pa.yy.cJ(), pa.yy.ee());
            builder.AddAttribute(12, pa.yy.Ce(), pa.yy.GQ());
            // When the drawer is shown this attribute gets 0; when it is hidden the null value
            // makes Blazor omit the attribute entirely.
            builder.AddAttribute(13, pa.yy.H(), SideDrawer.Show ? (object)0 : null);
            builder.AddAttribute(14, pa.yy.gc());
            builder.AddContent(15, SharedLocalizerService.Localized.BiosUpdate);
            builder.CloseElement();

            builder.AddMarkupContent(16, pa.yy.L());

            builder.OpenElement(17, pa.yy.F());
            builder.AddAttribute(18, pa.yy.CA(), pa.yy.GS());
            builder.AddAttribute(19, pa.yy.f(), pa.yy.Gs());
            builder.AddAttribute(20, pa.yy.cJ(), pa.yy.aP());
            builder.AddAttribute(21, pa.yy.gc());

            builder.OpenElement(22, pa.yy.bA());
            builder.AddAttribute(23, pa.yy.CA(), pa.yy.gD());
            builder.AddAttribute(24, pa.yy.f(), pa.yy.gd());
            builder.AddAttribute(25, pa.yy.cJ(), pa.yy.di());
            builder.AddAttribute(26, pa.yy.gc());
            builder.AddContent(27, SharedLocalizerService.Localized.CurrentBiosFirmware);
            builder.AddContent(28, pa.yy.gE());
            builder.CloseElement();

            builder.AddMarkupContent(29, pa.yy.bw());

            builder.OpenElement(30, pa.yy.bA());
            builder.AddAttribute(31, pa.yy.CA(), pa.yy.ge());
            builder.AddAttribute(32, pa.yy.f(), pa.yy.gF());
            builder.AddAttribute(33, pa.yy.gc());
            // The current version and date come from SystemInfo, so they are shown even before the
            // updater has finished loading.
            builder.AddContent(34, SystemInfo.BiosVersion);
            builder.AddContent(35, pa.yy.bo());
            builder.AddContent(36, SystemInfo.BiosReleaseDate);
            builder.CloseElement();

            builder.CloseElement();
        }
        builder.CloseElement();

        builder.AddMarkupContent(37, pa.yy.@as());

        builder.OpenElement(38, pa.yy.F());
        builder.AddAttribute(39, pa.yy.CA(), pa.yy.gf());
        builder.AddAttribute(40, pa.yy.f(), pa.yy.gG());
        builder.AddAttribute(41, pa.yy.cJ(), pa.yy.aP());
        builder.AddAttribute(42, pa.yy.gc());
        builder.AddContent(43, SharedLocalizerService.Localized.BiosUpdateInternetConnection);
        builder.AddMarkupContent(44, pa.yy.L());
        builder.AddContent(45, SharedLocalizerService.Localized.BiosUpdateCheckForBiosUpdateOption);
        builder.AddMarkupContent(46, pa.yy.L());
        builder.AddContent(47, SharedLocalizerService.Localized.BiosUpdateUpdateAndRebootOption);
        builder.CloseElement();

        builder.AddMarkupContent(48, pa.yy.@as());

        builder.OpenElement(49, pa.yy.F());
        builder.AddAttribute(50, pa.yy.CA(), pa.yy.gg());
        builder.AddAttribute(51, pa.yy.f(), pa.yy.GU());
        builder.AddAttribute(52, pa.yy.cJ(), pa.yy.dp());
        builder.AddAttribute(53, pa.yy.gc());

        // Until the checkbox below is ticked, only the acknowledgement prompt is rendered; none of
        // the status blocks or buttons appear.
        if (!_userAcknowledged)
        {
            builder.OpenElement(54, pa.yy.Cf());
            builder.AddAttribute(55, pa.yy.CA(), pa.yy.gH());
            builder.AddAttribute(56, pa.yy.f(), pa.yy.gh());
            builder.AddAttribute(57, pa.yy.gc());
            builder.AddContent(58, SharedLocalizerService.Localized.BiosUpdateNeedAcknowledgement);
            builder.CloseElement();
        }
        else
        {
            // The conditions inside this branch are separate if statements, not else-if, so any
            // block whose condition holds is rendered together with the others.
            if (_isError)
            {
                // A load error with no flash in progress shows the generic localized error; an
                // error during a flash shows the text UpdateBios stored in _flashError.
                if (!_isFlashing)
                {
                    builder.OpenElement(59, pa.yy.Cf());
                    builder.AddAttribute(60, pa.yy.CA(), pa.yy.gI());
                    builder.AddAttribute(61, pa.yy.gc());
                    builder.OpenElement(62, pa.yy.gi());
                    builder.AddAttribute(63, pa.yy.gc());
                    builder.AddContent(64, SharedLocalizerService.Localized.BiosUpdateError);
                    builder.CloseElement();
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(65, pa.yy.Cf());
                    builder.AddAttribute(66, pa.yy.CA(), pa.yy.gJ());
                    builder.AddAttribute(67, pa.yy.gc());
                    builder.OpenElement(68, pa.yy.gi());
                    builder.AddAttribute(69, pa.yy.gc());
                    builder.AddContent(70, _flashError);
                    builder.CloseElement();
                    builder.CloseElement();
                }
            }

            // The manual check button appears only when the user has acknowledged, no check has
            // completed, there is no error and no check is running; clicking it runs the same
            // ComponentLoading used on init.
            if (_userAcknowledged && !_isChecked && !_isError && !_isWaitingOnUpdates)
            {
                builder.OpenElement(71, pa.yy.Cf());
                builder.AddAttribute(72, pa.yy.CA(), pa.yy.gj());
                builder.AddAttribute(73, pa.yy.f(), pa.yy.CU());
                builder.AddAttribute(74, pa.yy.gc());
                builder.OpenComponent<Button>(75);
                builder.AddComponentParameter(76, pa.yy.CA(), pa.yy.gK());
                builder.AddComponentParameter(77, pa.yy.bv(), pa.yy.gk());
                builder.AddComponentParameter(78, pa.yy.ar(), EventCallback.Factory.Create<MouseEventArgs>(this, ComponentLoading));
                // A hidden drawer passes -1 to the button; a shown drawer passes null.
                builder.AddComponentParameter(79, pa.yy.bX(), SideDrawer.Show ? (int?)null : -1);
                builder.AddAttribute(80, pa.yy.B(), (RenderFragment)(content => content.AddContent(81, SharedLocalizerService.Localized.CheckForBiosUpdate)));
                builder.CloseComponent();
                builder.CloseElement();
            }

            // The Loader is rendered while ComponentLoading awaits the updater, unless an earlier
            // error is still set.
            if (_isWaitingOnUpdates && !_isError)
            {
                builder.OpenComponent<Loader>(82);
                builder.AddComponentParameter(83, pa.yy.O(), default(LoaderType));
                builder.AddComponentParameter(84, pa.yy.j(), pa.yy.gL());
                builder.AddComponentParameter(85, pa.yy.gl(), pa.yy.gM());
                builder.CloseComponent();
            }

            // The up-to-date case offers only an OK button, which closes the drawer through
            // CloseSideDrawer and so also clears the acknowledgement.
            if (!_isError && _isChecked && _isUpToDate)
            {
                builder.OpenElement(86, pa.yy.Cf());
                builder.AddAttribute(87, pa.yy.CA(), pa.yy.gm());
                builder.AddAttribute(88, pa.yy.gc());
                builder.AddContent(89, SharedLocalizerService.Localized.BiosUpdateNotNeeded);
                builder.CloseElement();

                builder.AddMarkupContent(90, pa.yy.aG());

                builder.OpenElement(91, pa.yy.Cf());
                builder.AddAttribute(92, pa.yy.CA(), pa.yy.gN());
                builder.AddAttribute(93, pa.yy.f(), pa.yy.CU());
                builder.AddAttribute(94, pa.yy.gc());
                builder.OpenComponent<Button>(95);
                builder.AddComponentParameter(96, pa.yy.CA(), pa.yy.gn());
                builder.AddComponentParameter(97, pa.yy.bv(), pa.yy.gO());
                builder.AddComponentParameter(98, pa.yy.ar(), EventCallback.Factory.Create<MouseEventArgs>(this, CloseSideDrawer));
                builder.AddComponentParameter(99, pa.yy.bX(), SideDrawer.Show ? (int?)null : -1);
                builder.AddAttribute(100, pa.yy.B(), (RenderFragment)(content => content.AddContent(101, SharedLocalizerService.Localized.Ok)));
                builder.CloseComponent();
                builder.CloseElement();
            }

            // The update offer needs a completed check, no error, an available update and no flash
            // already started; setting _isFlashing in UpdateBios hides this block and its button.
            if (!_isError && _isChecked && !_isUpToDate && !_isFlashing)
            {
                builder.OpenElement(102, pa.yy.Cf());
                builder.AddAttribute(103, pa.yy.CA(), pa.yy.go());
                builder.AddAttribute(104, pa.yy.cJ(), pa.yy.aP());
                builder.AddAttribute(105, pa.yy.gc());

                builder.OpenElement(106, pa.yy.bA());
                builder.AddAttribute(107, pa.yy.CA(), pa.yy.gP());
                builder.AddAttribute(108, pa.yy.gc());
                builder.AddContent(109, SharedLocalizerService.Localized.BiosLatestInformationMessage);
                builder.AddContent(110, pa.yy.gE());
                builder.CloseElement();

                builder.AddMarkupContent(111, pa.yy.ap());

                builder.OpenElement(112, pa.yy.bA());
                builder.AddAttribute(113, pa.yy.CA(), pa.yy.gp());
                builder.AddAttribute(114, pa.yy.f(), pa.yy.gQ());
                builder.AddAttribute(115, pa.yy.gc());
                // The null-conditional covers the case where no updater has been loaded;
                // LatestBios itself is dereferenced without a check.
                builder.AddContent(116, _biosUpdater?.LatestBios.Ver);
                builder.AddContent(117, pa.yy.bo());
                builder.AddContent(118, _biosUpdater?.LatestBios.Date);
                builder.CloseElement();

                builder.CloseElement();

                builder.AddMarkupContent(119, pa.yy.aG());

                builder.OpenElement(120, pa.yy.Cf());
                builder.AddAttribute(121, pa.yy.CA(), pa.yy.gq());
                builder.AddAttribute(122, pa.yy.f(), pa.yy.CU());
                builder.AddAttribute(123, pa.yy.gc());
                builder.OpenComponent<Button>(124);
                builder.AddComponentParameter(125, pa.yy.CA(), pa.yy.gR());
                builder.AddComponentParameter(126, pa.yy.bv(), pa.yy.gk());
                builder.AddComponentParameter(127, pa.yy.CK(), pa.yy.Ck());
                // The click is wrapped as an EventCallback, so Blazor re-renders once the
                // synchronous part of UpdateBios yields and again when its task completes.
                builder.AddComponentParameter(128, pa.yy.ar(), EventCallback.Factory.Create<MouseEventArgs>(this, UpdateBios));
                builder.AddComponentParameter(129, pa.yy.bX(), SideDrawer.Show ? (int?)null : -1);
                builder.AddAttribute(130, pa.yy.B(), (RenderFragment)(content => content.AddContent(131, SharedLocalizerService.Localized.UpdateAndRestartSystem)));
                builder.CloseComponent();
                builder.CloseElement();
            }

            // Shown while the flash is running, and also after a successful flash that needs no
            // restart, since nothing clears _isFlashing in that case.
            if (!_isError && _isFlashing && !_needRestart)
            {
                builder.OpenElement(132, pa.yy.Cf());
                builder.AddAttribute(133, pa.yy.CA(), pa.yy.gr());
                builder.AddAttribute(134, pa.yy.gc());

                builder.OpenElement(135, pa.yy.gi());
                builder.AddAttribute(136, pa.yy.gc());
                builder.AddContent(137, pa.yy.gS());
                builder.AddContent(138, _biosUpdater?.LatestBios.Ver);
                builder.AddContent(139, pa.yy.bo());
                builder.AddContent(140, _biosUpdater?.LatestBios.Date);
                builder.CloseElement();

                builder.AddMarkupContent(141, pa.yy.gs());

                builder.OpenElement(142, pa.yy.bA());
                builder.AddAttribute(143, pa.yy.CA(), pa.yy.gT());
                builder.AddAttribute(144, pa.yy.f(), pa.yy.gt());
                builder.AddAttribute(145, pa.yy.gc());
                builder.AddContent(146, SharedLocalizerService.Localized.BiosUpdateFlashInProgress);
                builder.CloseElement();

                builder.CloseElement();
            }

            // After a successful flash that requires a restart, the deployed and reboot notice is
            // shown with a Loader while the reboot countdown runs.
            if (!_isError && _isFlashing && _needRestart)
            {
                builder.OpenElement(147, pa.yy.Cf());
                builder.AddAttribute(148, pa.yy.CA(), pa.yy.gU());
                builder.AddAttribute(149, pa.yy.gc());

                builder.OpenElement(150, pa.yy.gi());
                builder.AddAttribute(151, pa.yy.gc());
                builder.AddContent(152, SharedLocalizerService.Localized.BiosDeployed);
                builder.AddContent(153, pa.yy.bo());
                builder.AddContent(154, SharedLocalizerService.Localized.BiosUpdateRequiresReboot);
                builder.CloseElement();

                builder.AddMarkupContent(155, pa.yy.gs());

                builder.OpenComponent<Loader>(156);
                builder.AddComponentParameter(157, pa.yy.O(), default(LoaderType));
                builder.CloseComponent();

                builder.CloseElement();
            }
        }

        builder.CloseElement();

        builder.AddMarkupContent(158, pa.yy.CQ());

        builder.OpenElement(159, pa.yy.F());
        builder.AddAttribute(160, pa.yy.CA(), pa.yy.GW());
        builder.AddAttribute(161, pa.yy.f(), pa.yy.ES());
        builder.AddAttribute(162, pa.yy.gc());

        builder.OpenElement(163, pa.yy.Dp());
        builder.AddAttribute(164, pa.yy.f(), pa.yy.dr());
        builder.AddAttribute(165, pa.yy.cJ(), pa.yy.aP());
        builder.AddAttribute(166, pa.yy.gc());

        builder.OpenElement(167, pa.yy.dB());
        builder.AddAttribute(168, pa.yy.db(), pa.yy.dC());
        builder.AddAttribute(169, pa.yy.CA(), pa.yy.gu());
        builder.AddAttribute(170, pa.yy.dc(), _userAcknowledged);
        // This is the inverse of the heading attribute: null, so omitted, while the drawer is
        // shown, and -1 while it is hidden.
        builder.AddAttribute(171, pa.yy.H(), SideDrawer.Show ? null : (object)(-1));
        builder.AddAttribute(172, pa.yy.dD(), BindConverter.FormatValue(_userAcknowledged));
        // Two-way binding: the binder writes the checkbox value into _userAcknowledged, and the
        // event callback then re-renders, which switches the content area between the prompt and
        // the status blocks.
        builder.AddAttribute<ChangeEventArgs>(173, pa.yy.ec(),
            EventCallback.Factory.CreateBinder(this, (bool value) => _userAcknowledged = value, _userAcknowledged));
        // Tells the renderer which attribute the change event updates, so the value it holds stays
        // in sync with _userAcknowledged without a full attribute rewrite.
        builder.SetUpdatesAttributeName(pa.yy.dD());
        builder.AddAttribute(174, pa.yy.gc());
        builder.CloseElement();

        builder.AddMarkupContent(175, pa.yy.bw());

        builder.OpenElement(176, pa.yy.Dp());
        builder.AddAttribute(177, pa.yy.CA(), pa.yy.gV());
        builder.AddAttribute(178, pa.yy.EE(), pa.yy.gu());
        builder.AddAttribute(179, pa.yy.gc());
        builder.AddContent(180, SharedLocalizerService.Localized.BiosUpdateDisclaimer);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    #region Bios Update

    /// <summary>
    /// Null until ComponentLoading has awaited the background instance; UpdateBios and the version
    /// displays check for null before using it.
    /// </summary>
    private IBiosFirmwareUpdater? _biosUpdater;
    private bool _isChecked; // Is done checking for updates
    private bool _isFlashing; // Did begin flash bios update
    private bool _isError; // Is error, don't continue plz
    private bool _isUpToDate; // Is up to date, don't update plz
    private bool _isWaitingOnUpdates; // In checking stage
    private bool _userAcknowledged; // User has acknowledged what this feature does.
    /// <summary>
    /// Holds the message for the error-during-flash branch; UpdateBios sets it on both outcomes,
    /// but only the error case displays it.
    /// </summary>
    private string? _flashError;
    private bool _needRestart; // True if a restart is required after flashing.

    private async Task UpdateBios()
    {
        // Set before the await so the render that happens while the flash runs hides the update
        // button and shows the in-progress block.
        _isFlashing = true;

        // Without a loaded updater the result is null and is treated as a failure; the updater is
        // passed to its own FlashLatest method.
        var result = _biosUpdater is not null ? await _biosUpdater.FlashLatest(_biosUpdater) : null;
        // A null result or one reporting CanUpdate false sets the error. For example, CanUpdate
        // false gives _isError true, _flashError set to BiosUpdateError, and the error branch
        // showing that text because _isFlashing is true.
        _isError = result is null || !result.CanUpdate;
        if (_isError) _flashError = SharedLocalizerService.Localized.BiosUpdateError;
        else _flashError = SharedLocalizerService.Localized.BiosNeedRestart;
        // A null result counts as no restart needed, so a failed or missing flash never triggers
        // the reboot below.
        _needRestart = result?.NeedRestart ?? false;
        // The outcome is rendered before any reboot is requested, so the deployed and reboot
        // notice is displayed during the five-second delay.
        await InvokeAsync(StateHasChanged);

        if (_needRestart)
            Platform.Reboot(TimeSpan.FromSeconds(5));
    }

    #endregion
}
