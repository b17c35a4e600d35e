/*
 * Renders the test-log page, with a header card whose button exports logs, an optional offers
 * card, and a newest-first history list shown ten records at a time with Previous/Next buttons and
 * a range summary. OnInitializedAsync subscribes to change events on the test state, UI state,
 * privacy settings and related-products service, then asks the test state to refresh its history.
 * Each event handler only queues a re-render, so every view is computed on the fly from
 * TestState.TestHistory and the single paging offset. Dispose removes the same four handlers that
 * initialization added.
 */
using ZALRIRA.CommercialSkin.Components.RelatedProductsComponents;
using ZALRIRA.CommercialSkin.Components.TestLogComponents;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CarouselComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ZALRIRA.SharedLocalizer;
using Localization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System;
using System.Linq;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ToolFrameworkPackage;

namespace ZALRIRA.CommercialSkin.Pages;

/// <summary>
/// Routable page component; it implements IDisposable so the framework calls Dispose when the page
/// is torn down, which detaches the event handlers added during initialization.
/// </summary>
[Route("/logs")]
public class TestLogs : ComponentBase, IDisposable
{
    [Inject] private IJSRuntime JsRuntime { get; set; }
    [Inject] private ITestService TestService { get; set; }
    [Inject] private ITestState TestState { get; set; }
    [Inject] private IUiState UiState { get; set; }
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; }
    [Inject] private ILocalizeContext LocalizeContext { get; set; }
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IInteractionTrackerService EventTrackerService { get; set; }
    [Inject] private ZALRIRA.SharedLib.Interfaces.Services.IRelatedProductsService _relatedProductsService { get; set; }
    [Inject] private ToolFrameworkPackage.IHpPrivacySettings _hpPrivacySettings { get; set; }

    /// <summary>
    /// Records per page; both the paging slice and the range numbers in RecDisplayCountText use it.
    /// </summary>
    private const int _pageSize = 10;
    /// <summary>
    /// Zero-based offset of the first shown record in the newest-first order. Only NavigateCarousel
    /// changes it, always in steps of _pageSize from 0, so it stays a multiple of ten.
    /// </summary>
    private int _startRecNum = 0;

    /// <summary>
    /// Reads the state's live list on every access, with no copy. The render code treats a null
    /// list as history still loading.
    /// </summary>
    private System.Collections.Generic.List<TestResultItem> TestHistoryItems => TestState.TestHistory;
    /// <summary>
    /// Re-sorted and re-sliced on each access, newest StartTime first. For example, with 25 records
    /// and _startRecNum 10 it yields the 11th to 20th newest. It yields null, not an empty
    /// sequence, when TestHistory is null.
    /// </summary>
    private System.Collections.Generic.IEnumerable<TestResultItem> PagedHistoryItems => TestState.TestHistory?.OrderByDescending(x => x.HistoryRecord.StartTime).Skip(_startRecNum).Take(_pageSize);

    protected override async Task OnInitializedAsync()
    {
        // Subscribing before the awaited refresh means any state change raised during the refresh
        // already triggers a re-render.
        TestState.PropertyChanged += OnPageStateChanged;
        UiState.PropertyChanged += OnPageStateChanged;

        await TestState.RefreshTestHistoryAsync(false);

        // Privacy changes must re-render because IsManaged decides whether the offers card is
        // built.
        _hpPrivacySettings.PrivacySettingsChanged += OnTestChateredCall;
        _relatedProductsService.OffersChanged += OnOfferChanged;
    }

    /// <summary>
    /// Events may be raised off the renderer's context, so InvokeAsync marshals StateHasChanged
    /// back onto it. The two handlers below work the same way.
    /// </summary>
    private async void OnPageStateChanged(object sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    private async void OnTestChateredCall(object sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    private async void OnOfferChanged(object sender, EventArgs e)
    {
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Both buttons and the paging are ignored while UiState.PreventNav is set, and the returned
    /// task then completes at once.
    /// </summary>
    private Task DownLoadLogs()
    {
        if (UiState.PreventNav)
            return Task.CompletedTask;

        // Click tracking and the log export run at the same time; the task completes only when
        // both finish, and a failure in either shows up in it.
        return Task.WhenAll(
            EventTrackerService.TrackButtonClickAsync(ApplicationArea.AssistedServices, "DownLoadLogs", "TestLogs"),
            TestService.ExportLogsAsync(JsRuntime));
    }

    /// <summary>
    /// Moves the paging offset by one page and records the click. The re-render after an
    /// EventCallback handler shows the new page.
    /// </summary>
    private async Task NavigateCarousel(Carousel.NavDirection direction)
    {
        if (UiState.PreventNav)
            return;

        // With no history, only a click ending in "_None" is tracked and the offset stays as it
        // is.
        if (TestHistoryItems?.Any() != true)
        {
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.AssistedServices, $"CarouselNav_{direction}_None", "TestLogs");
        }
        else
        {
            await EventTrackerService.TrackButtonClickAsync(ApplicationArea.AssistedServices, $"CarouselNav_{direction}", "TestLogs");
            switch (direction)
            {
                case Carousel.NavDirection.Previous:
                    // Clamped at zero, so Previous on the first page keeps the offset at 0.
                    _startRecNum = Math.Max(0, _startRecNum - _pageSize);
                    break;

                case Carousel.NavDirection.Next:
                    var startAfterNext = _startRecNum + _pageSize;
                    // Advances only if the new offset still points at an existing record. With 25
                    // records and offset 10, the next offset 20 is at most 24, so it moves. From
                    // 20 the next offset is 30, which is past the end, so Next stays on the last
                    // page.
                    if (startAfterNext <= TestHistoryItems.Count - 1)
                        _startRecNum = startAfterNext;
                    break;
            }
        }
    }

    /// <summary>
    /// Range summary shown above the list. For example, offset 10 and 25 records give the template
    /// arguments 11, 20 and 25. The upper bound is capped at the count, so offset 20 gives 21, 25
    /// and 25.
    /// </summary>
    private string RecDisplayCountText
    {
        get
        {
            var hasItems = TestHistoryItems?.Any() == true;
            // A single record uses its own fixed message instead of the range template, and an
            // empty or null history uses NoItems.
            var message = !hasItems
                ? SharedLocalizerService.Localized.NoItems
                : TestHistoryItems.Count == 1
                    ? SharedLocalizerService.Localized.TotalResultCountMessage
                    : string.Format(
                        SharedLocalizerService.Localized.TotalResultsCountTemplate,
                        _startRecNum + 1,
                        Math.Min(_startRecNum + _pageSize, TestHistoryItems.Count),
                        TestHistoryItems.Count);

            // A missing localized string shows as empty text instead of null.
            return message ?? string.Empty;
        }
    }

    /// <summary>
    /// Hand-written render tree. Sequence numbers are fixed per call site so the framework's diff
    /// can match frames between renders, so keep them constant and unique when editing.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PageTitle>(0);
        // The page title joins the TestLogs text, a fixed separator and the application title.
        builder.AddAttribute(1, StringTable.CachedText29(), (RenderFragment)(titleBuilder =>
        {
            titleBuilder.AddContent(2, SharedLocalizerService.Localized.TestLogs);
            titleBuilder.AddContent(3, StringTable.CachedText134());
            titleBuilder.AddContent(4, SharedLocalizerService.Localized.AppTitle);
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(5, StringTable.CachedText0());
        builder.OpenElement(6, StringTable.CachedText125());
        builder.AddAttribute(7, StringTable.CachedText11(), StringTable.CachedText203());
        builder.AddAttribute(8, StringTable.CachedText204());

        builder.OpenComponent<Card>(9);
        builder.AddComponentParameter(10, StringTable.CachedText54(), StringTable.CachedText205());
        builder.AddAttribute(11, StringTable.CachedText29(), (RenderFragment)(cardBuilder =>
        {
            cardBuilder.OpenComponent<CardHeader>(12);
            cardBuilder.AddAttribute(13, StringTable.CachedText29(), (RenderFragment)(headerBuilder =>
            {
                headerBuilder.OpenElement(14, StringTable.CachedText135());
                headerBuilder.AddAttribute(15, StringTable.CachedText11(), StringTable.CachedText136());
                headerBuilder.AddAttribute(16, StringTable.CachedText91(), StringTable.CachedText137());
                headerBuilder.AddAttribute(17, StringTable.CachedText204());
                headerBuilder.AddContent(18, SharedLocalizerService.Localized.TestLogs);
                headerBuilder.CloseElement();
                headerBuilder.AddMarkupContent(19, StringTable.CachedText58());
                headerBuilder.OpenComponent<Button>(20);
                headerBuilder.AddComponentParameter(21, StringTable.CachedText102(), ButtonStyle.Secondary);
                headerBuilder.AddComponentParameter(22, StringTable.CachedText103(), ButtonSize.Small);
                headerBuilder.AddComponentParameter(23, StringTable.CachedText209(), StringTable.CachedText210());
                // Wires the header button to DownLoadLogs. Its tab index follows
                // UiState.TabIndexToUse, as do the paging buttons below.
                headerBuilder.AddComponentParameter(24, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, DownLoadLogs));
                headerBuilder.AddComponentParameter(25, StringTable.CachedText211(), (int?)UiState.TabIndexToUse);
                headerBuilder.AddAttribute(26, StringTable.CachedText29(), (RenderFragment)(buttonBuilder =>
                {
                    buttonBuilder.AddContent(27, SharedLocalizerService.Localized.SaveLogs);
                }));
                headerBuilder.CloseComponent();
            }));
            cardBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        // The offers card is built only when the privacy settings are not managed.
        if (!_hpPrivacySettings.IsManaged)
        {
            builder.OpenComponent<OffersCard>(28);
            builder.AddComponentParameter(29, StringTable.CachedText129(), false);
            builder.AddComponentParameter(30, StringTable.CachedText130(), SharedLocalizerService.Localized.ExploreHPOffers);
            builder.AddComponentParameter(31, StringTable.CachedText131(), StringTable.CachedText206());
            builder.AddComponentParameter(32, StringTable.CachedText133(), IconName.Gift);
            builder.CloseComponent();
        }

        // The paging controls and the range summary appear only when the current page has at least
        // one record. They are hidden both while loading and when the history is empty.
        if (PagedHistoryItems?.Any() == true)
        {
            builder.OpenElement(33, StringTable.CachedText10());
            builder.AddAttribute(34, StringTable.CachedText11(), StringTable.CachedText207());
            builder.AddAttribute(35, StringTable.CachedText204());
            builder.OpenElement(36, StringTable.CachedText10());
            builder.AddAttribute(37, StringTable.CachedText11(), StringTable.CachedText208());
            builder.AddAttribute(38, StringTable.CachedText204());

            builder.OpenComponent<Button>(39);
            builder.AddComponentParameter(40, StringTable.CachedText102(), ButtonStyle.Secondary);
            builder.AddComponentParameter(41, StringTable.CachedText103(), ButtonSize.Small);
            builder.AddComponentParameter(42, StringTable.CachedText209(), StringTable.CachedText210());
            // Each click calls NavigateCarousel with a fixed direction.
            builder.AddComponentParameter(43, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, _ => NavigateCarousel(Carousel.NavDirection.Previous)));
            builder.AddComponentParameter(44, StringTable.CachedText48(), SharedLocalizerService.Localized.Previous);
            builder.AddComponentParameter(45, StringTable.CachedText63(), SharedLocalizerService.Localized.Previous);
            builder.AddComponentParameter(46, StringTable.CachedText211(), (int?)UiState.TabIndexToUse);
            builder.AddAttribute(47, StringTable.CachedText29(), (RenderFragment)(iconBuilder =>
            {
                iconBuilder.OpenComponent<Icon>(48);
                // In right-to-left layouts the chevrons swap, so "Previous" still points toward
                // the start of the reading direction. The Next button mirrors this.
                iconBuilder.AddComponentParameter(49, StringTable.CachedText53(), LocalizeContext.IsRTL ? IconName.ChevronRight : IconName.ChevronLeft);
                iconBuilder.AddComponentParameter(50, StringTable.CachedText54(), StringTable.CachedText55());
                iconBuilder.CloseComponent();
            }));
            builder.CloseComponent();

            builder.AddMarkupContent(51, StringTable.CachedText80());

            builder.OpenComponent<Button>(52);
            builder.AddComponentParameter(53, StringTable.CachedText102(), ButtonStyle.Secondary);
            builder.AddComponentParameter(54, StringTable.CachedText103(), ButtonSize.Small);
            builder.AddComponentParameter(55, StringTable.CachedText209(), StringTable.CachedText210());
            builder.AddComponentParameter(56, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, _ => NavigateCarousel(Carousel.NavDirection.Next)));
            builder.AddComponentParameter(57, StringTable.CachedText48(), SharedLocalizerService.Localized.Next);
            builder.AddComponentParameter(58, StringTable.CachedText63(), SharedLocalizerService.Localized.Next);
            builder.AddComponentParameter(59, StringTable.CachedText211(), (int?)UiState.TabIndexToUse);
            builder.AddAttribute(60, StringTable.CachedText29(), (RenderFragment)(iconBuilder =>
            {
                iconBuilder.OpenComponent<Icon>(61);
                iconBuilder.AddComponentParameter(62, StringTable.CachedText53(), LocalizeContext.IsRTL ? IconName.ChevronLeft : IconName.ChevronRight);
                iconBuilder.AddComponentParameter(63, StringTable.CachedText54(), StringTable.CachedText55());
                iconBuilder.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(64, StringTable.CachedText58());
            builder.OpenElement(65, StringTable.CachedText10());
            builder.AddAttribute(66, StringTable.CachedText11(), StringTable.CachedText212());
            builder.AddAttribute(67, StringTable.CachedText204());
            builder.OpenElement(68, StringTable.CachedText74());
            builder.AddAttribute(69, StringTable.CachedText11(), StringTable.CachedText213());
            builder.AddAttribute(70, StringTable.CachedText204());
            // Reads the summary at render time, so it always matches the offset that was current
            // when the list was sliced.
            builder.AddContent(71, RecDisplayCountText);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.OpenElement(72, StringTable.CachedText10());
        builder.AddAttribute(73, StringTable.CachedText11(), StringTable.CachedText214());
        builder.AddAttribute(74, StringTable.CachedText204());
        // Null means TestHistory has not been set, so a loading message is shown. An empty page
        // instead shows the NoTestsRun text.
        if (PagedHistoryItems == null)
        {
            builder.OpenElement(75, StringTable.CachedText10());
            builder.AddAttribute(76, StringTable.CachedText204());
            builder.OpenElement(77, StringTable.CachedText148());
            builder.AddAttribute(78, StringTable.CachedText204());
            builder.AddContent(79, SharedLocalizerService.Localized.LoadingHistoryMessage);
            builder.CloseElement();
            builder.CloseElement();
        }
        else if (!PagedHistoryItems.Any())
        {
            builder.OpenElement(80, StringTable.CachedText10());
            builder.AddAttribute(81, StringTable.CachedText204());
            builder.OpenElement(82, StringTable.CachedText148());
            builder.AddAttribute(83, StringTable.CachedText204());
            builder.AddContent(84, SharedLocalizerService.Localized.NoTestsRun);
            builder.CloseElement();
            builder.CloseElement();
        }
        else
        {
            // One TestLogItemDisplay per record on the current page, each given its TestResultItem
            // as a parameter.
            foreach (var item in PagedHistoryItems)
            {
                builder.OpenComponent<TestLogItemDisplay>(85);
                builder.AddComponentParameter(86, StringTable.CachedText215(), item);
                builder.CloseComponent();
            }
        }
        builder.CloseElement();
        builder.CloseElement();
    }

    #region IDisposable Support

    /// <summary>
    /// Detaches exactly the four handlers attached in OnInitializedAsync, so the longer-lived state
    /// objects no longer refer to this page after disposal.
    /// </summary>
    public void Dispose()
    {
        TestState.PropertyChanged -= OnPageStateChanged;
        UiState.PropertyChanged -= OnPageStateChanged;
        _hpPrivacySettings.PrivacySettingsChanged -= OnTestChateredCall;
        _relatedProductsService.OffersChanged -= OnOfferChanged;
    }

    #endregion IDisposable Support
}
