using ZALRIRA.StandardComponents.IconComponents;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Resources;
namespace ZALRIRA.StandardComponents.CarouselComponents
{

    /// <summary>
    /// Navigation directions. Values start at -3 and count up, so Next is -2, Last is -1 and First
    /// is 0. Only Prev and Next move the active item. Any other value maps to a step of 0 in
    /// Navigate and keeps the current index.
    /// </summary>
    public class Carousel : ComponentBase
    {
        public enum NavDirection
        {
            Prev = -3,
            /// <summary>
            /// Implicitly -2, following Prev = -3.
            /// </summary>
            Next,
            Last,
            First,
            Previous = Prev,
            PreviousPage = Prev,
            NextPage = Next
        }
        /// <summary>
        /// String used for title property on button which moves to previous item.
        /// </summary>
        [Parameter] public string PreviousDeviceButtonTitleText { get; set; } = "Previous item.";
        /// <summary>
        /// String used for title property on button which moves to next item.
        /// </summary>
        [Parameter] public string NextDeviceButtonTitleText { get; set; } = "Next item.";
        /// <summary>
        /// Css classes added to the div that contains the carousel.
        /// </summary>
        [Parameter] public string? AdditionalContainerCssClasses { get; set; }
        /// <summary>
        /// Disables the bottom selector buttons and hides the Prev and Next buttons. They no longer have tab focusability.
        /// </summary>
        [Parameter] public bool DisableSelectors { get; set; }
        /// <summary>
        /// Unmatched attributes passed to the outmost most div element.
        /// </summary>
        [Parameter(CaptureUnmatchedValues = true)] public Dictionary<string, object>? AdditionalAttributes { get; set; }
        /// <summary>
        /// Place your Carousel Items here
        /// </summary>
        [Parameter] public RenderFragment ChildContent { get; set; }
        /// <summary>
        /// Event callback for when the active item changes.
        /// </summary>
        [Parameter] public EventCallback<int> OnActiveItemChanged { get; set; }
        /// <summary>
        /// Event callback for when the previous or next button is clicked.
        /// </summary>
        [Parameter] public EventCallback<NavDirection> OnNavigationButtonClicked { get; set; }
        /// <summary>
        /// Event callback for when the item selector buttons are clicked.
        /// </summary>
        [Parameter] public EventCallback<int> OnItemSelectorClicked { get; set; }
        /// <summary>
        /// The same callbacks under the names the Standard skin passes them with.
        /// </summary>
        [Parameter] public EventCallback<NavDirection> OnClick { get => OnNavigationButtonClicked; set => OnNavigationButtonClicked = value; }
        [Parameter] public EventCallback<int> OnIndexChanged { get => OnActiveItemChanged; set => OnActiveItemChanged = value; }
        /// <summary>
        /// Randomly generted carousel id, which is used to generate unique keys for your items.
        /// </summary>
        public string Id { get; } = generator.GenerateGuid(16);
        /// <summary>
        /// Holds items added to the carousel component.
        /// </summary>
        private readonly List<CarouselItem> _items = [];
        /// <summary>
        /// Number of items inside the carousel.
        /// </summary>
        private int ItemCount => _items.Count;
        /// <summary>
        /// The index of the active item.
        /// </summary>
        private int ActiveIndex => _items.SingleOrDefault(item => item.Active)?.ItemIndex ?? 0;
        /// <summary>
        /// Tab index to be added to the previous and next buttons.
        /// </summary>
        private short TabIndexToUse => (DisableSelectors) ? (short)-1 : (short)0;
        /// <summary>
        /// Adds the item to the list of items and sets it to active, if the itemIndex is 0 (first item).
        /// </summary>
        /// <param name="item"></param>
        public void AddItem(CarouselItem item)
        {
            // Ignores an item that is already registered, so a re-registering child does not get a
            // second index.
            if (_items.Contains(item))
                return;

            // The index is the count before adding, so items are numbered 0, 1, 2 in registration
            // order. The first item becomes active so ActiveIndex starts on a real item.
            item.ItemIndex = ItemCount;
            if (item.ItemIndex == 0)
                item.Active = true;

            _items.Add(item);
            StateHasChanged();
        }
        /// <summary>
        /// Internal method for calculating the next or last item in the carousel.
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        private async Task Navigate(NavDirection direction)
        {
            if (!DisableSelectors && _items.Any())
            {
                // The navigation callback runs before the new index is computed. A handler that
                // changes the active item therefore shifts the step's starting point.
                if (OnNavigationButtonClicked.HasDelegate)
                    await OnNavigationButtonClicked.InvokeAsync(direction);
                var index = ActiveIndex;
                var calcDirection = direction switch
                {
                    NavDirection.Prev => -1,
                    NavDirection.Next => 1,
                    _ => 0
                };
                // Wraps around at both ends. With 3 items, Prev from 0 gives -1 and becomes 2, and
                // Next from 2 gives 3 and becomes 0.
                index += calcDirection;
                if (index < 0)
                    index = ItemCount - 1;
                else if (index >= ItemCount)
                    index = 0;

                await SetActiveItem(index);
            }
        }
        /// <summary>
        /// Invokes callbacks and updates UI when an item is selected.
        /// </summary>
        /// <param name="index"></param>
        private async Task OnSelectorClicked(int index)
        {
            // The selector callback is suppressed while disabled or empty, so it never fires
            // without a matching activation attempt.
            if (DisableSelectors || !_items.Any())
                return;

            if(OnItemSelectorClicked.HasDelegate)
                await OnItemSelectorClicked.InvokeAsync(index);
            await SetActiveItem(index);
        }
        /// <summary>
        /// Sets the active item to the index given unless it fails to find the item.
        /// If that is the case it falls back to the first item in the list.
        /// </summary>
        /// <param name="index"></param>
        public async Task SetActiveItem(int index)
        {
            // This also blocks programmatic calls while DisableSelectors is set.
            if (DisableSelectors || !_items.Any())
                return;
            
            // An index with no matching item, such as 5 with 3 items, falls back to the first
            // item.
            var item = _items.SingleOrDefault(x => x.ItemIndex == index);
            if (item is null)
            {
                index = 0;
                item = _items.First();
            }

            // Re-selecting the current item returns here, so OnActiveItemChanged fires only on a
            // real change.
            if (item.Active)
                return;

            // All flags are cleared first to keep the single-active invariant that ActiveIndex
            // depends on.
            _items.ForEach(i => i.Active = false);
            item.Active = true;
            // InvokeAsync marshals the re-render onto the renderer's dispatcher, because this
            // public method may be called from outside it.
            await InvokeAsync(StateHasChanged);
            if (OnActiveItemChanged.HasDelegate)
                await OnActiveItemChanged.InvokeAsync(item.ItemIndex);
        }


        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            // Cascades this instance to the child content, so items can find their parent and call
            // AddItem.
            __builder.OpenComponent<CascadingValue<Carousel>>(0);
            __builder.AddComponentParameter(1, "Value", this);
            __builder.AddComponentParameter(2, "Name", StringResources.GetString271());
            __builder.AddComponentParameter(3, "ChildContent", (RenderFragment)RenderContent);
            __builder.CloseComponent();
        }

        /// <summary>
        /// Renders the child content, the navigation buttons, the item selectors and the carousel items.
        /// </summary>
        /// <param name="builder"></param>
        private void RenderContent(RenderTreeBuilder builder)
        {
            // ChildContent is rendered first so items can register before the lists below are
            // built from _items.
            builder.AddContent(4, ChildContent);
            builder.AddMarkupContent(5, StringResources.GetString274());
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "tw-relative " + (string.IsNullOrWhiteSpace(AdditionalContainerCssClasses) ? string.Empty : " " + AdditionalContainerCssClasses));
            builder.AddMultipleAttributes(8, AdditionalAttributes);
            builder.AddAttribute(9, StringResources.GetString17(), StringResources.GetString276());
            builder.AddAttribute(10, StringResources.GetString275());

            // navigation buttons
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", StringResources.GetString278());
            builder.AddAttribute(13, StringResources.GetString275());

            builder.OpenElement(14, "button");
            builder.AddAttribute(15, "type", "button");
            builder.AddAttribute(16, "title", PreviousDeviceButtonTitleText);
            builder.AddAttribute(17, "aria-label", PreviousDeviceButtonTitleText);
            builder.AddAttribute(18, "disabled", DisableSelectors);
            builder.AddAttribute(19, "tabindex", TabIndexToUse);
            builder.AddAttribute(20, StringResources.GetString17(), "button");
            builder.AddAttribute(21, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => Navigate(NavDirection.Prev)));
            builder.AddAttribute(22, StringResources.GetString275());
            builder.OpenComponent<Icon>(23);
            builder.AddComponentParameter(24, "Name", IconName.ChevronLeft);
            builder.AddComponentParameter(25, "NoWrapper", StringResources.GetString281());
            builder.CloseComponent();
            builder.CloseElement();

            builder.AddMarkupContent(26, StringResources.GetString282());

            builder.OpenElement(27, "button");
            builder.AddAttribute(28, "type", "button");
            builder.AddAttribute(29, "title", NextDeviceButtonTitleText);
            builder.AddAttribute(30, "aria-label", NextDeviceButtonTitleText);
            builder.AddAttribute(31, "disabled", DisableSelectors);
            builder.AddAttribute(32, "tabindex", TabIndexToUse);
            builder.AddAttribute(33, StringResources.GetString17(), "button");
            builder.AddAttribute(34, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => Navigate(NavDirection.Next)));
            builder.AddAttribute(35, StringResources.GetString275());
            builder.OpenComponent<Icon>(36);
            builder.AddComponentParameter(37, "Name", IconName.ChevronRight);
            builder.AddComponentParameter(38, "NoWrapper", StringResources.GetString281());
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // indicators
            builder.AddMarkupContent(39, StringResources.GetString9());
            builder.OpenElement(40, "div");
            builder.AddAttribute(41, "class", StringResources.GetString283());
            builder.AddAttribute(42, StringResources.GetString17(), StringResources.GetString284());
            builder.AddAttribute(43, StringResources.GetString275());
            foreach (var curItem in _items)
            {
                // Marks the neighbours of the active item with wrap-around. With 4 items and
                // active 0, item 3 gets the first marker and item 1 the second. With only 2 items,
                // the other item meets the first condition, and the else-if keeps it from getting
                // both markers.
                if ((ActiveIndex == 0 && curItem.ItemIndex == ItemCount - 1) || curItem.ItemIndex == ActiveIndex - 1)
                {
                    builder.AddMarkupContent(44, StringResources.GetString285());
                }
                else if ((ActiveIndex == ItemCount - 1 && curItem.ItemIndex == 0) || curItem.ItemIndex == ActiveIndex + 1)
                {
                    builder.AddMarkupContent(45, StringResources.GetString286());
                }

                // Indicator content is rendered by each item. ActiveIndex is re-evaluated for
                // every item in the loop.
                builder.AddContent(46, curItem.Render);
            }
            builder.CloseElement();

            // carousel wrapper
            builder.AddMarkupContent(47, StringResources.GetString9());
            builder.OpenElement(48, "div");
            builder.AddAttribute(49, "class", "tw-relative tw-w-full tw-overflow-hidden after:tw-clear-both after:tw-block");
            builder.AddAttribute(50, StringResources.GetString17(), StringResources.GetString288());
            builder.AddAttribute(51, StringResources.GetString275());
            foreach (var curItem in _items)
            {
                builder.OpenElement(52, StringResources.GetString31());
                // Element ids combine the carousel Id with the item index, such as Id + "-2". They
                // stay unique across several carousels on one page.
                builder.AddAttribute(53, "id", Id + "-" + curItem.ItemIndex.ToString());
                // Only the active item gets tw-block.
                builder.AddAttribute(54, "class", "tw-carousel-item tw-top-0 tw-w-full tw-float-left -tw-mr-[100%] tw-transition-transform tw-duration-[600ms] tw-ease-in-out motion-reduce:tw-transition-none rtl:tw-float-right " + (curItem.Active ? " tw-block" : string.Empty));
                // Clicking an item goes through the selector path, including the DisableSelectors
                // check and OnItemSelectorClicked.
                builder.AddAttribute(55, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => OnSelectorClicked(curItem.ItemIndex)));
                builder.AddAttribute(56, "tabindex", TabIndexToUse);
                builder.AddAttribute(57, StringResources.GetString17(), StringResources.GetString292());
                builder.AddAttribute(58, StringResources.GetString275());
                builder.AddContent(59, StringResources.GetString293());
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.CloseElement();
        }

    }
}
