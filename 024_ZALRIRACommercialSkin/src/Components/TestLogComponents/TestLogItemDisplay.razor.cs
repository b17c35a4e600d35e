/*
 * Shows one test-history entry as an expandable card. The card has a header with the localized
 * test type, start date, status and an optional offer link, a body with the full result details,
 * and a footer button that opens the details in a side drawer. On initialization the component
 * subscribes to property changes on PreferencesState and UiState. It marks the entry active if it
 * arrives already selected, and looks up an offer only for the latest failing test. Dispose
 * removes both subscriptions. While subscribed, a TimeFormat or ClockType change triggers a
 * re-render.
 */
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Extensions;
using ZALRIRA.SharedLib.Helpers;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.IconComponents;
using ToolFrameworkPackage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Drawing;
using Icon = ZALRIRA.StandardComponents.IconComponents.Icon;
using System.Threading;
using Localization;
using static ZALRIRA.SharedComponents.ApplicationSpecific.TestViewComponents.TestResultOfferLink;

namespace ZALRIRA.CommercialSkin.Components.TestLogComponents;
public class TestLogItemDisplay : ComponentBase, IDisposable
{

    #region Public Properties

    /// <summary>
    /// Injected services. All of them are resolved before OnInitialized runs, so the subscriptions
    /// and the offer lookup there can use them directly.
    /// </summary>
    [Inject]
    private IPreferencesState PreferencesState { get; set; } = default!;

    [Inject]
    private ITestState TestState { get; set; } = default!;
    [Inject]
    private IUiState UiState { get; set; } = default!;
    [Inject]
    private IRelatedProductsService _relatedProductsService { get; set; } = default!;
    [Inject]
    private SharedLocalizerContext SharedLocalizerService { get; set; } = default!;
    [Inject]
    private ILocalizeContext LocalizeContext { get; set; } = default!;
    [Inject]
    private IInteractionTrackerService EventTrackerService { get; set; } = default!;

    [Parameter]
    public TestResultItem? TestResultItem { get; set; }
        
    #endregion

    #region Computed Properties
        
    private DateTime StartTime => DateTimeHelpers.FromGregoriaCalendarDate(TestResultItem!.StartTime, PreferencesState.SystemCalendar);

    /// <summary>
    /// Set at most once, in OnInitialized. While it stays null, the render skips the offer block
    /// entirely.
    /// </summary>
    private Mastiff.Api.Models.MastiffOffer? Offer { get; set; }
    #endregion

    /// <summary>
        /// The id of the accordion item.
        /// </summary>
    private readonly string _id = Guid.NewGuid().ToString();

    #region Public Methods
    /// <summary>
    /// OnInitialized runs once per component instance. If a different TestResultItem is passed in
    /// later, the subscriptions stay in place but the selection and the offer are not re-evaluated.
    /// </summary>
    protected override void OnInitialized()
    {
        PreferencesState.PropertyChanged += OnStatePropertyChanged;
        UiState.PropertyChanged += OnStatePropertyChanged;
        // The null-conditional with "?? false" means a null item counts as not selected, so
        // SetActive is never reached with a null item.
        if (TestResultItem?.Selected ?? false)
        {
            SetActive();
        }
        // The order matters because of short-circuiting. The null check guards the service calls,
        // and GetOfferByTestResultItem is only called when the item is the latest failure and the
        // service reports that it contains offers.
        if (TestResultItem != null && 
            _relatedProductsService.IsLatestTestFailure(TestResultItem) && 
            _relatedProductsService.ContainsOffers())
        {
            Offer = _relatedProductsService.GetOfferByTestResultItem(TestResultItem);
        }
    }

    /// <summary>
    /// The handler is async void because event handler signatures must return void. InvokeAsync
    /// moves StateHasChanged onto the renderer's dispatcher, since a PropertyChanged event may be
    /// raised off that context. Both state objects feed this handler, so any event whose property
    /// name matches either name triggers a render.
    /// </summary>
    private async void OnStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == nameof(IPreferencesState.TimeFormat) || e.PropertyName == nameof(IPreferencesState.ClockType))
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Used at initialization and as the card's callback. It relies on TestResultItem being
    /// non-null.
    /// </summary>
    private void SetActive()
    {
        TestState.SetActiveHistoryItem(TestResultItem!);
    }

    /// <summary>
    /// Returns without doing anything while navigation is blocked or the entry has no history
    /// record. Otherwise it makes the entry active, if it isn't already, before opening the drawer,
    /// so the drawer and the active history item refer to the same result.
    /// </summary>
    private async Task ShowDetails()
    {
        if (UiState.PreventNav || TestResultItem!.HistoryRecord == null)
        {
            return;
        }

        if (!TestResultItem.Selected)
        {
            TestState.SetActiveHistoryItem(TestResultItem);
        }

        // Now show the drawer
        await UiState.OpenSideDrawerAsync(side => 
        {
            // Sequence numbers inside this fragment start again at 0, so the values here are 0 and
            // 1. They are local to the drawer's own render tree.
            int index = 0;
            side.OpenComponent<TestResultDetailsSideDrawer>(index++);
            side.AddAttribute(index++, nameof(TestResultDetailsSideDrawer.TestResult), TestResultItem);
            side.CloseComponent();
        });
    }

    /// <summary>
    /// Unsubscribing must use the same handler as the subscription in OnInitialized. Without this,
    /// the long-lived state objects would keep the disposed component reachable and keep invoking
    /// its handler.
    /// </summary>
    public void Dispose()
    {
        // On dispose, unsubscribe from the state change notifications
        PreferencesState.PropertyChanged -= OnStatePropertyChanged;
        UiState.PropertyChanged -= OnStatePropertyChanged;
    }
    #endregion

    /// <summary>
    /// The sequence numbers are fixed literals, so the renderer can diff consistently across
    /// renders. Keep each value tied to its call when editing. The card receives three
    /// RenderFragment attributes, filled by the three lambdas below.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, StringTable.CachedText10());
        __builder.AddAttribute(1, "class", StringTable.CachedText225());
        __builder.AddAttribute(2, StringTable.CachedText226());
        __builder.OpenComponent<ExpandableCard>(3);
        __builder.AddComponentParameter(4, StringTable.CachedText227(), StringTable.CachedText228());
        __builder.AddComponentParameter(5, StringTable.CachedText229(), UiState.PreventNav);
        // The factory binds the callback to this component, so invoking it also re-renders this
        // component. The bool the card passes is ignored, because SetActive takes no arguments.
        __builder.AddComponentParameter(6, StringTable.CachedText161(), EventCallback.Factory.Create<bool>(this, SetActive));
        __builder.AddAttribute(7, StringTable.CachedText230(), (RenderFragment)((b) => {
            b.OpenElement(8, StringTable.CachedText10());
            // Appending the per-instance _id keeps this attribute value unique when several
            // entries are on the page at once.
            b.AddAttribute(9, StringTable.CachedText65(), StringTable.CachedText234() + _id);
            b.AddAttribute(10, "class", StringTable.CachedText235());
            b.AddAttribute(11, StringTable.CachedText226());
            b.OpenElement(12, StringTable.CachedText10());
            b.AddAttribute(13, "class", StringTable.CachedText236());
            b.AddAttribute(14, StringTable.CachedText226());
            b.AddContent(15, SharedLocalizerService[TestResultItem!.TestType]);
            b.CloseElement();
            b.AddMarkupContent(16, StringTable.CachedText80());
            b.OpenElement(17, StringTable.CachedText10());
            b.AddAttribute(18, "class", StringTable.CachedText237());
            // Which of the two values is used depends on whether the current thread culture is
            // written right to left.
            b.AddAttribute(19, StringTable.CachedText100(), Thread.CurrentThread.CurrentCulture.TextInfo.IsRightToLeft ? StringTable.CachedText238() : StringTable.CachedText101());
            b.AddAttribute(20, StringTable.CachedText226());
            b.AddContent(21, DateTimeHelpers.ToLocalizedShortDate(TestResultItem.StartTime, null, null, true));
            b.CloseElement();
            b.CloseElement();
            b.AddMarkupContent(22, StringTable.CachedText58());
            b.OpenElement(23, StringTable.CachedText10());
            // The class string is built from up to three parts. There is an extra segment only
            // when LocalizeContext reports right-to-left, and the status-specific CSS class always
            // comes last.
            b.AddAttribute(24, "class", StringTable.CachedText239() + (LocalizeContext.IsRTL ? StringTable.CachedText7() : string.Empty) + StringTable.CachedText240() + TestResultStatusExtensions.GetCssClass(TestResultItem.ResultStatus));
            b.AddAttribute(25, StringTable.CachedText226());
            b.AddContent(26, EnumHelpers.GetDisplayName(TestResultItem.ResultStatus, SharedLocalizerService, false));
            // Pass and fail results get an icon and background derived from their status. A
            // warning gets a fixed warning icon with an explicit color. Any other status renders
            // its text with no icon.
            if (TestResultStatusExtensions.IsPassOrFail(TestResultItem.ResultStatus))
            {
                b.OpenComponent<Icon>(27);
                b.AddComponentParameter(28, StringTable.CachedText53(), TestResultStatusExtensions.GetIcon(TestResultItem.ResultStatus));
                b.AddComponentParameter(29, "BackgroundStyle", StringTable.CachedText241() + TestResultStatusExtensions.GetCssClass(TestResultItem.ResultStatus));
                b.CloseComponent();
            }
            else if (TestResultItem.ResultStatus == TestResultStatus.Warning)
            {
                b.OpenComponent<Icon>(30);
                b.AddComponentParameter(31, StringTable.CachedText53(), IconName.Warning);
                b.AddComponentParameter(32, "BackgroundStyle", StringTable.CachedText55());
                b.AddComponentParameter(33, StringTable.CachedText242(), (Color?)Color.FromArgb(255, 238, 210, 2));
                b.CloseComponent();
            }
            b.CloseElement();
            // Offer is non-null only when OnInitialized found an offer for the latest failing
            // test.
            if (Offer != null)
            {
                b.OpenElement(34, StringTable.CachedText10());
                b.AddAttribute(35, "class", StringTable.CachedText243());
                b.AddAttribute(36, StringTable.CachedText226());
                b.OpenComponent<TestResultOfferLink>(37);
                b.AddComponentParameter(38, StringTable.CachedText244(), Offer);
                b.AddComponentParameter(39, StringTable.CachedText245(), true);
                b.AddComponentParameter(40, StringTable.CachedText246(), true);
                b.CloseComponent();
                b.CloseElement();
            }
        }
        )
        );
        __builder.AddAttribute(41, StringTable.CachedText231(), (RenderFragment)((b) => {
            b.OpenComponent<TestResultDetails>(42);
            b.AddComponentParameter(43, nameof(TestResultDetails.TestResult), TestResultItem);
            b.CloseComponent();
        }
        )
        );
        __builder.AddAttribute(44, StringTable.CachedText232(), (RenderFragment)((b) => {
            // The button appears only when the history record has non-blank log data. In that case
            // HistoryRecord is non-null, so the early return in ShowDetails on a missing record
            // cannot trigger from this button.
            if (!string.IsNullOrWhiteSpace(TestResultItem!.HistoryRecord?.LogData))
            {
                b.OpenComponent<Button>(45);
                b.AddComponentParameter(46, StringTable.CachedText65(), StringTable.CachedText247() + _id);
                b.AddComponentParameter(47, StringTable.CachedText102(), ButtonStyle.Secondary);
                b.AddComponentParameter(48, StringTable.CachedText209(), StringTable.CachedText210());
                b.AddComponentParameter(49, StringTable.CachedText12(), EventCallback.Factory.Create<MouseEventArgs>(this, ShowDetails));
                // The cast to int? matches the button parameter's nullable type.
                b.AddComponentParameter(50, StringTable.CachedText211(), (int?)UiState.TabIndexToUse);
                // Both parts combine the prefixes with _id, so the composed value stays unique per
                // card instance.
                b.AddComponentParameter(51, StringTable.CachedText248(), StringTable.CachedText247() + _id + StringTable.CachedText249() + _id);
                b.AddAttribute(52, "ChildContent", (RenderFragment)((b) => {
                    b.AddContent(53, SharedLocalizerService.Localized.ShowFullDetails);
                }
                )
                );
                b.CloseComponent();
            }
        }
        )
        );
        // Elements close in the reverse order of opening: first the card component, then the outer
        // element.
        __builder.CloseComponent();
        __builder.CloseElement();
    }
}
