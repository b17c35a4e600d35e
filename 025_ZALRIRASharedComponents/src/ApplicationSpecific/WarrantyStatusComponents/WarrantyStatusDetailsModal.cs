/*
 * Renders one device's warranty coverage details inside a Modal, building the whole tree by hand
 * with RenderTreeBuilder instead of Razor markup. Visibility follows Show (also reachable as
 * IsOpen) and is two-way bound to the parent through ShowChanged, so the Modal's Hide and
 * ShowChanged callbacks both feed back to the parent. The body stacks a coverage status row, a
 * support button, a device summary whose image falls back to an icon when loading fails, an
 * entitlements section chosen by login state and the loaded device list, and a disclaimer. The
 * sign-in button's busy state comes from _signInClicked: OpenSignOnScreen sets it and starts a
 * one-shot timer, the Elapsed handler registered in OnInitializedAsync clears it and re-renders,
 * and Dispose stops the timer.
 */
using ErrorEventArgs = Microsoft.AspNetCore.Components.Web.ErrorEventArgs;
using Timer = System.Timers.Timer;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Methone.Models.Enums;
using ZALRIRA.ApiClients.Models.Abstract.StateInterfaces;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLocalizer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.WarrantyStatusComponents;

/// <summary>
/// Reads members it does not declare, such as _deviceToUse, _warrantyDevices, _cssClass,
/// RenderStatusIcon and RenderStatusText, from WarrantyStatusDisplayBase, so every value shown here
/// comes from state held in that base type.
/// </summary>
public class WarrantyStatusDetailsModal : WarrantyStatusDisplayBase
{
    #region Services

    /// <summary>
    /// Supplies the localized label strings read through Localized.* throughout BuildRenderTree.
    /// </summary>
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; }

    /// <summary>
    /// ShowUnimplementedElements is read together with _isDeveloperBuild to decide whether the
    /// CarePack offer link is rendered.
    /// </summary>
    [Inject]
    private SharedLib.Interfaces.State.IUiState UiState { get; set; }

    [Inject]
    private ToolFrameworkPackage.ILocalizeContext LocalizeContext { get; set; }

    /// <summary>
    /// Records the sign-in link click in OpenSignOnScreen, running in parallel with the sign-in
    /// call.
    /// </summary>
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; }

    #endregion

    #region Backing Fields

    /// <summary>
    /// A flag that indicates if the development build is currently running.
    /// </summary>
    private static readonly bool _isDeveloperBuild;

    /// <summary>
    /// Is true from a sign-in click until the timer fires five seconds later or the component is
    /// disposed, and is passed as Busy to the sign-in button so repeated clicks during that window
    /// show a busy state.
    /// </summary>
    private bool _signInClicked;

    /// <summary>
    /// A timer object that is used to clear the sign in clicked flag after a specified time.
    /// </summary>
    private readonly Timer _clearSignInClickedTimer = new()
    {
        AutoReset = false,
        Enabled = false,
        Interval = TimeSpan.FromSeconds(5).TotalMilliseconds,
    };

    #endregion

    #region Params

    /// <summary>
    ///     Determines if the control should be rendered.
    /// </summary>
    [Parameter] public bool Show { get; set; }

    /// <summary>
    ///     Is invoked when the button on the modal to acknowledge closing
    ///     is hit so that the parent component can set Show to false
    /// </summary>
    [Parameter] public EventCallback<bool> ShowChanged { get; set; }

    // The same parameters under the names the Commercial layout passes them with.
    [Parameter] public bool IsOpen { get => Show; set => Show = value; }
    /// <summary>
    /// Reading or assigning IsOpenChanged goes straight to ShowChanged, so a parent binding either
    /// name is notified by the same ShowChanged.InvokeAsync calls below.
    /// </summary>
    [Parameter] public EventCallback<bool> IsOpenChanged { get => ShowChanged; set => ShowChanged = value; }

    #endregion

    #region Service Injections

    /// <summary>
    /// LoggedIn selects which entitlements branch renders, and DoSignInAsync starts sign-in from
    /// the button.
    /// </summary>
    [Inject]
    private ILoginState<IMethoneClient> LoginState { get; set; } = null!;

    [Inject]
    private IMethoneClient MethoneClient { get; set; } = null!;

    #endregion

    #region Lifecycle

    /// <summary>
    /// Asynchronously performs initialization tasks for the component.
    /// </summary>
    /// <returns> A task that represents the asynchronous initialization operation.</returns>
    protected override Task OnInitializedAsync()
    {
        // Registers once per instance. System.Timers.Timer raises Elapsed on a thread-pool thread,
        // so the re-render goes through InvokeAsync to run on the renderer's dispatcher instead of
        // calling StateHasChanged directly.
        _clearSignInClickedTimer.Elapsed += async (_, _) =>
        {
            // With AutoReset false the timer already fires only once. Stopping it here leaves it
            // disabled, so the next Start in OpenSignOnScreen begins a fresh five-second wait.
            _clearSignInClickedTimer.Stop();
            _signInClicked = false;
            // Without this render the button would keep showing Busy until some other change
            // caused a render.
            await InvokeAsync(StateHasChanged);
        };

        // The Elapsed wiring above does not depend on the base result, so the base initialization
        // task is returned unchanged.
        return base.OnInitializedAsync();
    }

    #endregion

    #region Method

    /// <summary>
    /// Opens the sign-on screen and tracks the link click.
    /// </summary>
    /// <returns>A <see cref="Task"/> representing the asynchronous open sign-on screen operation.</returns>
    private Task OpenSignOnScreen()
    {
        // Setting the flag before any awaiting means the render the EventCallback triggers while
        // the handler is still pending already shows the button as Busy. For example, a click at
        // t=0 shows Busy, and at t=5 s the timer clears it even if sign-in has not finished.
        _signInClicked = true;
        _clearSignInClickedTimer.Start();
        // Tracking and sign-in run at the same time; the returned task completes when both finish,
        // and a fault from either is surfaced through it to the click EventCallback.
        return Task.WhenAll(
            EventTrackerService.TrackLinkClickAsync(
                ApplicationArea.WarrantyStatusRequiredSignIn,
                ["About"],
                "empty Sign-On"),
            LoginState.DoSignInAsync());
    }

    /// <summary>
    /// Handles a click on the CarePack offer link.
    /// </summary>
    /// <returns> A <see cref="Task"/> representing the asynchronous operation.</returns>
    private Task OpenPurchaseCarePack()
    {
        // Takes the text before the first '#'. For example, "AB12#XYZ" gives "AB12"; an id with no
        // '#' is returned whole, and a null device or ProductId gives null.
        var productNo = _deviceToUse?.ProductId?.Split('#').FirstOrDefault();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Sets the <c>Show</c> property to false.
    /// </summary>
    /// <returns> A <see cref="Task"/> representing the result of the asynchronous operation.</returns>
    private Task CloseWarrantyStatusDisplay()
    {
        // Setting the local value first means the next render hits the early return in
        // BuildRenderTree, even before the parent responds.
        Show = false;
        // When a parent is bound, it is told the new value and its re-render passes Show=false
        // back down. Without a binding, the component re-renders itself so the modal disappears
        // from its own tree.
        return ShowChanged.HasDelegate
            ? ShowChanged.InvokeAsync(false)
            : InvokeAsync(StateHasChanged);
    }

    /// <summary>
    ///     Sets the value of <see cref="_deviceToUse.ImageSrc" /> to null, forcing the image to not render
    ///     in the <br /> next state has changed
    /// </summary>
    private void ClearImage()
    {
        // Without a device there is nothing to clear and no re-render is requested.
        if (_deviceToUse is null) return;
        // Clearing ImageSrc makes string.IsNullOrWhiteSpace true on the next render, which
        // switches the device column from the broken img to the Icon branch. The device object is
        // changed in place.
        _deviceToUse.ImageSrc = null;
        _deviceToUse.DeviceImage = null;
        // Requests a render right away so the fallback icon replaces the failed image.
        StateHasChanged();
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Disposes the <see cref="WarrantyStatusDisplayBase" /> component.
    /// </summary>
    /// <remarks>
    /// This method stops the <see cref="_clearSignInClickedTimer" /> and sets the <see cref="_signInClicked" /> flag to <see langword="false"/>.
    /// </remarks>
    public override void Dispose()
    {
        // Stopping keeps a pending Elapsed from firing after disposal and calling InvokeAsync on a
        // component the renderer has already released.
        _clearSignInClickedTimer.Stop();
        _signInClicked = false;

        // The base type's cleanup runs after the timer work.
        base.Dispose();
    }

    /// <summary>
    ///  Builds the render tree for the <see cref="WarrantyStatusDisplayBase" /> component.
    /// </summary>
    /// <param name="builder">The <see cref="RenderTreeBuilder" /> used to construct the render tree.</param>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // When hidden, nothing is emitted at all, not even the Modal, so closing removes the Modal
        // and its content from the tree instead of just hiding it.
        if (!Show) return;

        // Every builder call uses a fixed literal sequence number so the renderer's diff can match
        // frames between renders. Any added or reordered calls should keep the numbers increasing
        // in source order; the repeated numbers inside the loops further down are expected for
        // repeated siblings.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex justify-content-md-center justify-content-lg-end align-items-center");
        // The one-argument AddAttribute emits a value-less attribute. Repeating it on each element
        // lets styles keyed to that attribute match these elements.
        builder.AddAttribute(2, "b-wsdetails");

        builder.OpenComponent<ZALRIRA.StandardComponents.ModalComponents.Modal>(3);
        // The Modal's Hide callback runs the same close path as the component's own close,
        // updating the local flag and notifying the parent.
        builder.AddComponentParameter(4, "Hide", EventCallback.Factory.Create(this, CloseWarrantyStatusDisplay));
        builder.AddComponentParameter(5, "Show", Show);
        // Changes that come from the Modal itself update the local Show and are passed on to the
        // parent's ShowChanged.
        builder.AddComponentParameter(6, "ShowChanged", EventCallback.Factory.Create<bool>(this, async newValue =>
        {
            // No explicit render is needed here because an EventCallback created with this as
            // receiver re-renders this component after the handler completes.
            Show = newValue;
            if (ShowChanged.HasDelegate) await ShowChanged.InvokeAsync(newValue);
        }));

        // On an open component, AddAttribute sets a parameter, so the title fragment and the body
        // fragment below reach the Modal as its Title and Body parameters.
        builder.AddAttribute(7, "Title", (RenderFragment)(titleBuilder =>
        {
            titleBuilder.OpenElement(8, "span");
            titleBuilder.AddAttribute(9, "b-wsdetails");
            // The label comes from the localizer, so the title follows the current UI language on
            // each render.
            titleBuilder.AddContent(10, SharedLocalizerService.Localized.CoverageDetails);
            titleBuilder.CloseElement();
        }));

        // The whole body is one fragment that the Modal renders. Every element opened inside it
        // must be closed inside it, and the CloseElement counts below are matched to that.
        builder.AddAttribute(11, "Body", (RenderFragment)(bodyBuilder =>
        {
            #region Coverage Status

            bodyBuilder.OpenElement(12, "div");
            // _cssClass is appended after a space. For example, a value of "ok" gives "row py-1
            // status-section ok".
            bodyBuilder.AddAttribute(13, "class", "row py-1 status-section " + _cssClass);
            bodyBuilder.AddAttribute(14, "b-wsdetails");

            // Title
            bodyBuilder.OpenElement(15, "h3");
            bodyBuilder.AddAttribute(16, "b-wsdetails");
            bodyBuilder.AddContent(17, SharedLocalizerService.Localized.CoverageStatus);
            bodyBuilder.CloseElement();

            // Status Icon & Text
            bodyBuilder.AddMarkupContent(18, @"&nbsp;");
            // The status icon and text are RenderFragments that are rendered inline between the
            // non-breaking spaces.
            bodyBuilder.AddContent(19, RenderStatusIcon);
            bodyBuilder.AddMarkupContent(20, @"&nbsp;");
            bodyBuilder.AddContent(21, RenderStatusText);
            bodyBuilder.AddMarkupContent(22, @"&nbsp;");

            // Subtitle
            bodyBuilder.OpenElement(23, "small");
            bodyBuilder.AddAttribute(24, "class", "text-align: center");
            bodyBuilder.AddAttribute(25, "b-wsdetails");
            // A null device or status information renders empty text instead of throwing, because
            // of the null-conditional chain.
            bodyBuilder.AddContent(26, _deviceToUse?.WarrantyStatusInformation?.WarrantyTypeDescription);
            bodyBuilder.CloseElement();

            bodyBuilder.CloseElement(); // Closes .row
            #endregion

            // A line break separates the status row from the support button row.
            bodyBuilder.AddMarkupContent(27, @"<br />");


            #region Call Warranty

            bodyBuilder.OpenElement(28, "div");
            bodyBuilder.AddAttribute(29, "class", "row");
            bodyBuilder.AddAttribute(30, "b-wsdetails");

            // The CarePack column is emitted only when both flags are true; otherwise the support
            // button is the row's only column.
            if (_isDeveloperBuild && UiState.ShowUnimplementedElements)
            {
                // CarePack Offer
                bodyBuilder.OpenElement(31, "div");
                bodyBuilder.AddAttribute(32, "class", "col text-end");
                bodyBuilder.AddAttribute(33, "b-wsdetails");

                bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.ButtonComponents.LinkButton>(34);
                // The click is routed to OpenPurchaseCarePack; the mouse event arguments are not
                // passed on.
                bodyBuilder.AddComponentParameter(35, "OnClick",
                    EventCallback.Factory.Create<MouseEventArgs>(this, OpenPurchaseCarePack));
                bodyBuilder.AddAttribute(36, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.AddContent(37, SharedLocalizerService.Localized.CarePackOffer);
                }));
                bodyBuilder.CloseComponent();

                bodyBuilder.CloseElement(); // Closes .col
            }

            // Open Support Website
            bodyBuilder.OpenElement(38, "div");
            bodyBuilder.AddAttribute(39, "class", "col text-end");
            bodyBuilder.AddAttribute(40, "b-wsdetails");

            bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.ButtonComponents.Button>(41);
            
            bodyBuilder.AddComponentParameter(42, "Size", ZALRIRA.StandardComponents.ButtonComponents.ButtonSize.Small);
            // The event argument is ignored, and each click asks UrlHelper to open the support
            // page.
            bodyBuilder.AddComponentParameter(43, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ev => UrlHelper.PopWarrantyStatusSupportPage()));
            // Sets the button's Class parameter; Size above is passed as a separate parameter.
            bodyBuilder.AddComponentParameter(44, "Class", "small");
            bodyBuilder.AddAttribute(45, "ChildContent", (RenderFragment)(contentBuilder =>
            {
                contentBuilder.AddContent(46, SharedLocalizerService.Localized.OpenSupportWebsite);
            }));
            bodyBuilder.CloseComponent();

            bodyBuilder.CloseElement(); // Closes .col

            bodyBuilder.CloseElement();
            #endregion

            // A line break separates the support button row from the device summary.
            bodyBuilder.AddMarkupContent(47, @"<br />");

            #region Device Summary

            // Device Summary Row
            bodyBuilder.OpenElement(48, "div");
            bodyBuilder.AddAttribute(49, "class", "row");
            bodyBuilder.AddAttribute(50, "b-wsdetails");

            #region Device Image

            bodyBuilder.OpenElement(51, "div");
            bodyBuilder.AddAttribute(52, "class", "col-2");
            bodyBuilder.AddAttribute(53, "b-wsdetails");

            // A null device also lands here, since the null-conditional yields null. That is why
            // the else branch can read _deviceToUse.ImageSrc without a null check.
            if (string.IsNullOrWhiteSpace(_deviceToUse?.ImageSrc))
            {
                bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.IconComponents.Icon>(54);
                // Falls back to the Question icon when there is no device or the device has no
                // Icon.
                bodyBuilder.AddComponentParameter(55, "Name",
                    _deviceToUse?.Icon ?? ZALRIRA.StandardComponents.IconComponents.IconName.Question);
                bodyBuilder.AddComponentParameter(56, "Size", "Large");
                // ImageDescription is used as the icon's tooltip here and as the img alt text in
                // the other branch.
                bodyBuilder.AddComponentParameter(57, "TooltipText", _deviceToUse?.ImageDescription);
                bodyBuilder.CloseComponent();
            }
            else
            {
                bodyBuilder.OpenElement(58, "img");
                bodyBuilder.AddAttribute(59, "class", "col-2");
                bodyBuilder.AddAttribute(60, "src", _deviceToUse.ImageSrc);
                bodyBuilder.AddAttribute(61, "alt", _deviceToUse.ImageDescription);
                // A failed image load raises onerror, which runs ClearImage. That switches this
                // column to the Icon branch on the next render, so a broken picture is shown at
                // most once.
                bodyBuilder.AddAttribute(62, "onerror", EventCallback.Factory.Create<ErrorEventArgs>(this, ClearImage));
                bodyBuilder.AddAttribute(63, "b-wsdetails");
                bodyBuilder.CloseElement();
            }

            bodyBuilder.CloseElement(); // Closes .col
            #endregion

            // A non-breaking space separates the image column from the info column.
            bodyBuilder.AddMarkupContent(64, "&nbsp;");
            #region Device Info

            bodyBuilder.OpenElement(65, "div");
            bodyBuilder.AddAttribute(66, "class", "col-3");
            bodyBuilder.AddAttribute(67, "b-wsdetails");
            // The device name sits in its own row above the serial number and product number rows.
            bodyBuilder.OpenElement(68, "div");
            bodyBuilder.AddAttribute(69, "class", "row");
            bodyBuilder.AddAttribute(70, "b-wsdetails");

            bodyBuilder.OpenElement(71, "small");
            bodyBuilder.AddAttribute(72, "b-wsdetails");
            // A null device renders empty text, as elsewhere in this summary.
            bodyBuilder.AddContent(73, _deviceToUse?.DeviceName);
            bodyBuilder.CloseElement();

            bodyBuilder.CloseElement(); // Closes .row

            bodyBuilder.AddMarkupContent(74, @"<br />");

            bodyBuilder.OpenElement(75, "div");
            bodyBuilder.AddAttribute(76, "class", "row");
            bodyBuilder.AddAttribute(77, "b-wsdetails");

            // This inner row pairs the bold label with its value, separated by two non-breaking
            // spaces; the product number row below repeats the pattern.
            bodyBuilder.OpenElement(78, "div");
            bodyBuilder.AddAttribute(79, "class", "row");
            bodyBuilder.AddAttribute(80, "b-wsdetails");

            bodyBuilder.OpenElement(81, "small");
            bodyBuilder.AddAttribute(82, "class", "fw-bold");
            bodyBuilder.AddAttribute(83, "b-wsdetails");
            bodyBuilder.AddContent(84, SharedLocalizerService.Localized.SerialNumber);
            bodyBuilder.CloseElement();
            bodyBuilder.AddMarkupContent(85, @"&nbsp;&nbsp;");
            bodyBuilder.OpenElement(86, "small");
            bodyBuilder.AddAttribute(87, "class", "");
            bodyBuilder.AddAttribute(88, "b-wsdetails");
            // A null device or serial number leaves the value empty while the label still shows.
            bodyBuilder.AddContent(89, _deviceToUse?.SerialNumber);
            bodyBuilder.CloseElement();

            bodyBuilder.CloseElement(); // Closes .row

            bodyBuilder.AddMarkupContent(90, @"<br />");

            bodyBuilder.OpenElement(91, "div");
            bodyBuilder.AddAttribute(92, "class", "row");
            bodyBuilder.AddAttribute(93, "b-wsdetails");

            bodyBuilder.OpenElement(94, "small");
            bodyBuilder.AddAttribute(95, "class", "fw-bold");
            bodyBuilder.AddAttribute(96, "b-wsdetails");
            bodyBuilder.AddContent(97, SharedLocalizerService.Localized.ProductNumber);
            bodyBuilder.CloseElement();
            bodyBuilder.AddMarkupContent(98, @"&nbsp;&nbsp;");
            bodyBuilder.OpenElement(99, "small");
            bodyBuilder.AddAttribute(100, "class", "");
            bodyBuilder.AddAttribute(101, "b-wsdetails");
            // The full ProductId is shown here, including any part after '#'.
            bodyBuilder.AddContent(102, _deviceToUse?.ProductId);
            bodyBuilder.CloseElement();

            bodyBuilder.CloseElement(); // Closes .row

            // This close and the next match the col-3 div and the outer row opened for the serial
            // and product rows. Their order mirrors the nesting of the Open calls.
            bodyBuilder.CloseElement();

            bodyBuilder.CloseElement();

            #endregion

            // Closes the device summary row opened before the image column.
            bodyBuilder.CloseElement(); // Closes .row

            #endregion
            bodyBuilder.AddMarkupContent(103, @"<br />");

            #region Entitlements Summary
            // All four entitlement cases render inside this row. For example, logged out gives the
            // basic summary plus the sign-in button; logged in with a null list gives the summary
            // plus four skeleton loaders; logged in with an empty list gives the summary plus a
            // message; logged in with devices gives only the per-entitlement blocks.
            bodyBuilder.OpenElement(104, "div");
            bodyBuilder.AddAttribute(105, "class", "row");
            bodyBuilder.AddAttribute(106, "b-wsdetails");

            // Show the basic warranty summary when not logged in
            // or when no entitlements are available
            if (LoginState.LoggedIn == false 
                || _warrantyDevices == null 
                || _warrantyDevices.Count == 0)
            {
                
                // The basic summary uses the device-level warranty information, not the
                // per-entitlement data.
                bodyBuilder.OpenElement(107, "div");
                bodyBuilder.AddAttribute(108, "class", "col text-end");
                bodyBuilder.AddAttribute(109, "b-wsdetails");
                
                // All three columns sit inside the summary element, so they stay visible even
                // while the details element is collapsed.
                bodyBuilder.OpenElement(110, "details");
                bodyBuilder.AddAttribute(111, "b-wsdetails");
                bodyBuilder.OpenElement(112, "summary");
                bodyBuilder.AddAttribute(113, "b-wsdetails");
                bodyBuilder.OpenElement(114, "div");
                bodyBuilder.AddAttribute(115, "class", "col-4");
                bodyBuilder.AddAttribute(116, "b-wsdetails");
                bodyBuilder.OpenElement(117, "div");
                bodyBuilder.AddAttribute(118, "class", "row");
                bodyBuilder.AddAttribute(119, "b-wsdetails");
                bodyBuilder.AddContent(120, SharedLocalizerService.Localized.Status);
                bodyBuilder.CloseElement();
                bodyBuilder.AddMarkupContent(121, " ");
                bodyBuilder.OpenElement(122, "div");
                bodyBuilder.AddAttribute(123, "class", "row");
                bodyBuilder.AddAttribute(124, "b-wsdetails");
                // Status is the warranty status of the selected device, not of any single
                // entitlement.
                bodyBuilder.AddContent(125, _deviceToUse?.WarrantyStatusInformation?.Status);
                bodyBuilder.CloseElement();
                bodyBuilder.CloseElement();
                bodyBuilder.AddMarkupContent(126, " ");
                bodyBuilder.OpenElement(127, "div");
                bodyBuilder.AddAttribute(128, "class", "col-4");
                bodyBuilder.AddAttribute(129, "b-wsdetails");
                bodyBuilder.OpenElement(130, "div");
                bodyBuilder.AddAttribute(131, "class", "row");
                bodyBuilder.AddAttribute(132, "b-wsdetails");
                bodyBuilder.AddContent(133, SharedLocalizerService.Localized.StartDate);
                bodyBuilder.CloseElement();
                bodyBuilder.AddMarkupContent(134, " ");
                bodyBuilder.OpenElement(135, "div");
                bodyBuilder.AddAttribute(136, "class", "row");
                bodyBuilder.AddAttribute(137, "b-wsdetails");
                // A missing start date makes the whole expression null, and the cell renders
                // empty.
                bodyBuilder.AddContent(138,
                    _deviceToUse?.WarrantyStatusInformation?.WarrantyStartDate?.ToLocalizedLongDate());
                bodyBuilder.CloseElement();
                bodyBuilder.CloseElement();
                bodyBuilder.AddMarkupContent(139, " ");
                bodyBuilder.OpenElement(140, "div");
                bodyBuilder.AddAttribute(141, "class", "col-4");
                bodyBuilder.AddAttribute(142, "b-wsdetails");
                bodyBuilder.OpenElement(143, "div");
                bodyBuilder.AddAttribute(144, "class", "row");
                bodyBuilder.AddAttribute(145, "b-wsdetails");
                // Strips every colon from the localized label, so "End date:" becomes "End date"
                // and matches the other column headings.
                bodyBuilder.AddContent(146, SharedLocalizerService.Localized.EndDate.Replace(":", ""));
                bodyBuilder.CloseElement();
                bodyBuilder.AddMarkupContent(147, " ");
                bodyBuilder.OpenElement(148, "div");
                bodyBuilder.AddAttribute(149, "class", "row");
                bodyBuilder.AddAttribute(150, "b-wsdetails");
                bodyBuilder.AddContent(151, _deviceToUse?.WarrantyStatusInformation?.WarrantyEndDate?.ToLocalizedLongDate());
                bodyBuilder.CloseElement();
                bodyBuilder.CloseElement();
                // These three closes end the summary, the details element and the col div, in that
                // order.
                bodyBuilder.CloseElement();
                bodyBuilder.CloseElement();
                bodyBuilder.CloseElement();
            }
            

            // The login check is made again, separately from the one above, so a logged-out user
            // always gets the sign-in button below the basic summary.
            if (LoginState.LoggedIn == false)
            {
                bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.ButtonComponents.Button>(152);
                bodyBuilder.AddComponentParameter(153, "OnClick",
                    EventCallback.Factory.Create<MouseEventArgs>(this, OpenSignOnScreen));
                // Busy follows _signInClicked, which the five-second timer resets.
                bodyBuilder.AddComponentParameter(154, "Busy", _signInClicked);
                bodyBuilder.AddAttribute(155, "ChildContent", (RenderFragment)(contentBuilder =>
                {
                    contentBuilder.AddContent(156, SharedLocalizerService.Localized.SignInForMoreOptions);
                }));
                bodyBuilder.CloseComponent();
            }
            else
            {
                // A null list renders four skeleton placeholders, while an empty list renders the
                // message in the next branch.
                if (_warrantyDevices == null)
                {
                    bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.LoaderComponents.Loader>(157);
                    bodyBuilder.AddComponentParameter(158, "LoaderType",
                        ZALRIRA.StandardComponents.LoaderComponents.LoaderType.Skeleton);
                    bodyBuilder.AddComponentParameter(159, "Class", "m-2");
                    bodyBuilder.CloseComponent();

                    bodyBuilder.AddMarkupContent(160, @"<br />");

                    bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.LoaderComponents.Loader>(161);
                    bodyBuilder.AddComponentParameter(162, "LoaderType",
                        ZALRIRA.StandardComponents.LoaderComponents.LoaderType.Skeleton);
                    bodyBuilder.AddComponentParameter(163, "Class", "m-2");
                    bodyBuilder.CloseComponent();

                    bodyBuilder.AddMarkupContent(164, @"<br />");

                    bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.LoaderComponents.Loader>(165);
                    bodyBuilder.AddComponentParameter(166, "LoaderType", ZALRIRA.StandardComponents.LoaderComponents.LoaderType.Skeleton);
                    bodyBuilder.AddComponentParameter(167, "Class", "m-2");
                    bodyBuilder.CloseComponent();
                    
                    bodyBuilder.AddMarkupContent(168, @"<br />");

                    bodyBuilder.OpenComponent<ZALRIRA.StandardComponents.LoaderComponents.Loader>(169);
                    bodyBuilder.AddComponentParameter(170, "LoaderType",
                        ZALRIRA.StandardComponents.LoaderComponents.LoaderType.Skeleton);
                    bodyBuilder.AddComponentParameter(171, "Class", "m-2");
                    bodyBuilder.CloseComponent();
                }
                else if (_warrantyDevices.Count == 0)
                {
                    bodyBuilder.OpenElement(172, "p");
                    bodyBuilder.AddAttribute(173, "b-wsdetails");

                    // Shown when logged in and the list is empty, under the basic summary rendered
                    // above.
                    bodyBuilder.AddContent(174, SharedLocalizerService.Localized.NoAdditionalWarrantyInformationMessage);
                    bodyBuilder.CloseElement();
                }
                else
                {
                    // Flattens the entitlements of every device into one sequence, treating a null
                    // Entitlements as empty. For example, two devices holding 2 and null
                    // entitlements yield 2 blocks.
                    foreach (var warrantyEntitlement in _warrantyDevices.SelectMany(mwDevice =>
                                 mwDevice.Entitlements ?? []))
                    {
                        var state = warrantyEntitlement.StatusCode.ToWarrantyState();

                        // Each entitlement gets its own col, details and summary wrapper; the
                        // three closes at the end of the loop body match these opens.
                        bodyBuilder.OpenElement(175, "div");
                        bodyBuilder.AddAttribute(176, "class", "col text-end");
                        bodyBuilder.AddAttribute(177, "b-wsdetails");
                        bodyBuilder.OpenElement(178, "details");
                        bodyBuilder.AddAttribute(179, "b-wsdetails");
                        bodyBuilder.OpenElement(180, "summary");
                        bodyBuilder.AddAttribute(181, "b-wsdetails");
                        bodyBuilder.OpenElement(182, "div");
                        bodyBuilder.AddAttribute(183, "class", "col-4");
                        bodyBuilder.AddAttribute(184, "b-wsdetails");
                        bodyBuilder.OpenElement(185, "div");
                        bodyBuilder.AddAttribute(186, "class", "row");
                        bodyBuilder.AddAttribute(187, "b-wsdetails");
                        bodyBuilder.AddContent(188, SharedLocalizerService.Localized.CoverageType);
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(189, " ");
                        bodyBuilder.OpenElement(190, "div");
                        bodyBuilder.AddAttribute(191, "class", "row");
                        bodyBuilder.AddAttribute(192, "b-wsdetails");
                        // The entitlement's own description is used here, unlike the device-level
                        // description in the status section above.
                        bodyBuilder.AddContent(193, warrantyEntitlement.WarrantyTypeDescription);
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(194, " ");
                        bodyBuilder.OpenElement(195, "div");
                        bodyBuilder.AddAttribute(196, "class", "col-4");
                        bodyBuilder.AddAttribute(197, "b-wsdetails");
                        bodyBuilder.OpenElement(198, "div");
                        bodyBuilder.AddAttribute(199, "class", "row");
                        bodyBuilder.AddAttribute(200, "b-wsdetails");
                        bodyBuilder.AddContent(201, SharedLocalizerService.Localized.ServiceType);
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(202, " ");
                        bodyBuilder.OpenElement(203, "div");
                        bodyBuilder.AddAttribute(204, "class", "row");
                        bodyBuilder.AddAttribute(205, "b-wsdetails");
                        bodyBuilder.AddContent(206, warrantyEntitlement.ServiceType);
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(207, " ");
                        bodyBuilder.OpenElement(208, "div");
                        bodyBuilder.AddAttribute(209, "class", "col-4");
                        bodyBuilder.AddAttribute(210, "b-wsdetails");
                        bodyBuilder.OpenElement(211, "div");
                        bodyBuilder.AddAttribute(212, "class", "row");
                        bodyBuilder.AddAttribute(213, "b-wsdetails");
                        bodyBuilder.AddContent(214, SharedLocalizerService.Localized.Status);
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(215, " ");
                        bodyBuilder.OpenElement(216, "div");
                        bodyBuilder.AddAttribute(217, "class", "row");
                        bodyBuilder.AddAttribute(218, "b-wsdetails");
                        bodyBuilder.AddContent(219, warrantyEntitlement.Status);
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(220, " ");
                        bodyBuilder.OpenElement(221, "div");
                        bodyBuilder.AddAttribute(222, "class", "col-4");
                        bodyBuilder.AddAttribute(223, "b-wsdetails");
                        bodyBuilder.OpenElement(224, "div");
                        bodyBuilder.AddAttribute(225, "class", "row");
                        bodyBuilder.AddAttribute(226, "b-wsdetails");
                        bodyBuilder.AddContent(227, SharedLocalizerService.Localized.StartDate);
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(228, " ");
                        bodyBuilder.OpenElement(229, "div");
                        bodyBuilder.AddAttribute(230, "class", "row");
                        bodyBuilder.AddAttribute(231, "b-wsdetails");
                        bodyBuilder.AddContent(232,
                            warrantyEntitlement.WarrantyStartDate?.ToLocalizedLongDate());
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(233, " ");
                        bodyBuilder.OpenElement(234, "div");
                        bodyBuilder.AddAttribute(235, "class", "col-4");
                        bodyBuilder.AddAttribute(236, "b-wsdetails");
                        bodyBuilder.OpenElement(237, "div");
                        bodyBuilder.AddAttribute(238, "class", "row");
                        bodyBuilder.AddAttribute(239, "b-wsdetails");
                        bodyBuilder.AddContent(240, SharedLocalizerService.Localized.TimeRemaining);
                        bodyBuilder.CloseElement();
                        bodyBuilder.AddMarkupContent(241, " ");
                        bodyBuilder.OpenElement(242, "div");
                        bodyBuilder.AddAttribute(243, "class", "row");
                        bodyBuilder.AddAttribute(244, "b-wsdetails");
                        // The Caption of the entitlement is shown under the Time Remaining
                        // heading.
                        bodyBuilder.AddContent(245, warrantyEntitlement.Caption);
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement();

                        // A null ServiceLevel makes the lifted comparison false, so the block is
                        // skipped for both null and empty.
                        if (warrantyEntitlement.ServiceLevel?.Count > 0)
                        {
                            bodyBuilder.OpenElement(246, "div");
                            bodyBuilder.AddAttribute(247, "class", "col-4");
                            bodyBuilder.AddAttribute(248, "b-wsdetails");
                            bodyBuilder.OpenElement(249, "div");
                            bodyBuilder.AddAttribute(250, "class", "row");
                            bodyBuilder.AddAttribute(251, "b-wsdetails");
                            bodyBuilder.AddContent(252, SharedLocalizerService.Localized.ServiceLevel);
                            bodyBuilder.CloseElement();
                            bodyBuilder.AddMarkupContent(253, @"<br />");
                            bodyBuilder.OpenElement(254, "div");
                            bodyBuilder.AddAttribute(255, "class", "row");
                            bodyBuilder.AddAttribute(256, "b-wsdetails");
                            bodyBuilder.OpenElement(257, "ul");
                            bodyBuilder.AddAttribute(258, "class", "list-unstyled");
                            bodyBuilder.AddAttribute(259, "b-wsdetails");
                            
                            // Only each entry's value is rendered; the keys are not shown.
                            foreach (KeyValuePair<string, string> item in warrantyEntitlement.ServiceLevel)
                            {
                                bodyBuilder.OpenElement(260, "li");
                                bodyBuilder.AddAttribute(261, "b-wsdetails");
                                bodyBuilder.AddContent(262, item.Value);
                                bodyBuilder.CloseElement();
                            }

                            // These three closes end the ul, the row and the col-4 opened for the
                            // service level block.
                            bodyBuilder.CloseElement();
                            bodyBuilder.CloseElement();
                            bodyBuilder.CloseElement();
                        }

                        // Skipped for a null or empty Deliverables collection, like the service
                        // level block above.
                        if (warrantyEntitlement.Deliverables?.Count > 0)
                        {
                            bodyBuilder.OpenElement(263, "div");
                            bodyBuilder.AddAttribute(264, "class", "col-4");
                            bodyBuilder.AddAttribute(265, "b-wsdetails");
                            bodyBuilder.OpenElement(266, "div");
                            bodyBuilder.AddAttribute(267, "class", "row");
                            bodyBuilder.AddAttribute(268, "b-wsdetails");
                            bodyBuilder.AddContent(269, SharedLocalizerService.Localized.Deliverables);
                            bodyBuilder.CloseElement();
                            bodyBuilder.AddMarkupContent(270, @"<br />");
                            bodyBuilder.OpenElement(271, "div");
                            bodyBuilder.AddAttribute(272, "class", "row");
                            bodyBuilder.AddAttribute(273, "b-wsdetails");
                            bodyBuilder.OpenElement(274, "ul");
                            bodyBuilder.AddAttribute(275, "b-wsdetails");
                            // As with service levels, only the values are listed, in the order the
                            // collection enumerates them.
                            foreach (KeyValuePair<string, string> item in warrantyEntitlement.Deliverables)
                            {
                                bodyBuilder.OpenElement(276, "li");
                                bodyBuilder.AddAttribute(277, "b-wsdetails");
                                bodyBuilder.AddContent(278, item.Value);
                                bodyBuilder.CloseElement();
                            }
                            bodyBuilder.CloseElement();
                            bodyBuilder.CloseElement();
                            bodyBuilder.CloseElement();
                        }

                        // Ends the summary, the details and the col wrapper of this entitlement,
                        // so the next iteration starts at the row level again.
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement();
                        bodyBuilder.CloseElement(); // For Each
                    }
                }
            }
            
            // Closes the entitlements row opened before the login branches; every branch above
            // must leave the nesting balanced for this to match.
            bodyBuilder.CloseElement(); // Closes .row
            #endregion
            
            bodyBuilder.AddMarkupContent(279, @"<br />");

            #region Disclaimer

            bodyBuilder.OpenElement(280, "div");
            bodyBuilder.AddAttribute(281, "class", "disclaimer-container");
            bodyBuilder.AddAttribute(282, "b-wsdetails");

            bodyBuilder.OpenElement(283, "small");
            bodyBuilder.AddAttribute(284, "class", "disclaimer");
            bodyBuilder.AddAttribute(285, "b-wsdetails");
            // The disclaimer renders in every state, after the entitlements section.
            bodyBuilder.AddContent(286, SharedLocalizerService.Localized.WarrantyLookupDisclaimer);
            bodyBuilder.CloseElement();

            bodyBuilder.CloseElement();

            #endregion

        }));

        // Ends the Modal component and then the outer flex div, in reverse order of opening.
        builder.CloseComponent();

        builder.CloseElement();
    }

    #endregion
}
