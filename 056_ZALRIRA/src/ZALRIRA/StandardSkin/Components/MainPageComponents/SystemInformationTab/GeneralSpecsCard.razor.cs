/*
 * Renders a card that summarises the active device: a title, the device name, an image or icon (a
 * carousel when there are several devices), a driver-updates link, the summary specification rows
 * with optional copy buttons, and a footer button that opens a specifications side drawer. On
 * initialization the component makes sure the device list and the active device's image are
 * loaded, and it fetches warranty status when the privacy settings allow support. It then
 * subscribes to property-change events on the UI and preferences state and to privacy-setting
 * changes, and it re-renders when any of these fire. Carousel and button callbacks record
 * interactions through the tracking service, and only the carousel index update changes the active
 * device. Dispose detaches the three handlers that initialization attaches.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;
using ZALRIRA.SharedComponents.ApplicationSpecific.DriverUpdateComponents;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.DeviceModels;
using ZALRIRA.SharedLib.Models.SystemModels;
using ZALRIRA.SharedLocalizer;
using ZALRIRA.StandardComponents.ButtonComponents;
using ZALRIRA.StandardComponents.CardComponents;
using ZALRIRA.StandardComponents.CarouselComponents;
using ZALRIRA.StandardComponents.IconComponents;
using static ZALRIRA.StandardComponents.CarouselComponents.Carousel;
using StringTable = Localization.StringTable;

namespace ZALRIRA.StandardSkin.Components.MainPageComponents.SystemInformationTab;

/// <summary>
/// Implements IDisposable so the handlers attached in OnInitializedAsync can be removed. The state
/// services hold a reference to each subscribed handler, so a handler left attached would keep this
/// instance alive and rendering after it leaves the page.
/// </summary>
public class GeneralSpecsCard : ComponentBase, IDisposable
{
    /// <summary>
    /// The injected services are set by the framework before OnInitializedAsync runs. The
    /// null-forgiving initializers only silence nullable warnings.
    /// </summary>
    [Inject] private SharedLocalizerContext SharedLocalizerService { get; set; } = null!;
    [Inject] private IUiState UiState { get; set; } = null!;
    [Inject] private ILocalizeContext LocalizeContext { get; set; } = null!;
    [Inject] private IPreferencesState PreferencesState { get; set; } = null!;
    [Inject] private IInteractionTrackerService EventTrackerService { get; set; } = null!;
    [Inject] private global::Interfaces.IClipboard _clipboard { get; set; } = null!;
    [Inject] private IHpPrivacySettings _hpPrivacySettings { get; set; } = null!;

    /// <summary>
    /// With Device, the card shows the ComputerHealth title and hides the friendly-name row, the
    /// carousel and the specification list. Any other value shows the full card. The value is also
    /// passed to every tracking call.
    /// </summary>
    [Parameter] public ApplicationArea ParentArea { get; set; } = ApplicationArea.Computer;

    [Parameter] public bool ForComputerHealthTab { get; set; }

    /// <summary>
    /// Property names that trigger a re-render in OnStatePropertyChanged, checked for events from
    /// both UiState and PreferencesState. The array is static, so it is built once per type, and
    /// one of its entries also triggers RefreshMainSystemAsync.
    /// </summary>
    private static readonly string[] _refreshProperties = new[]
    {
        StringTable.StringEntry326(),
        StringTable.StringEntry327(),
        StringTable.StringEntry99(),
        StringTable.StringEntry102(),
        StringTable.StringEntry328(),
        StringTable.StringEntry329(),
        StringTable.StringEntry330()
    };

    /// <summary>
    /// For example, ParentArea Device gives ComputerHealth, and Computer or any other area gives
    /// GeneralSpecifications.
    /// </summary>
    private string CardTitle => ParentArea == ApplicationArea.Device 
        ? SharedLocalizerService.Localized.ComputerHealth 
        : SharedLocalizerService.Localized.GeneralSpecifications;

    protected override async Task OnInitializedAsync()
    {
        // The else-if means at most one refresh runs. With no devices or no active device the
        // whole list is reloaded; otherwise only the system image is fetched, and only when the
        // active device has none.
        if (!UiState.Devices.Any() || UiState.ActiveDevice == null)
        {
            await UiState.RefreshDevicesListAsync();
        }
        else if (string.IsNullOrWhiteSpace(UiState.ActiveDevice?.ImageSrc))
        {
           await UiState.RefreshSystemImageAsync();
        }

        // Warranty status is fetched only when support is allowed. OnPrivacySettingsChanged
        // repeats this check whenever the settings change.
        if(_hpPrivacySettings.AllowSupport)
        {
            await UiState.UpdateActiveDeviceWarrantyStatusAsync(false);
        }


        // Handlers are attached only after the awaited refreshes. Blazor renders again once
        // OnInitializedAsync completes, so state changed during those awaits still appears.
        PreferencesState.PropertyChanged += OnStatePropertyChanged;
        UiState.PropertyChanged += OnStatePropertyChanged;
        _hpPrivacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
    }

    /// <summary>
    /// Sequence numbers are fixed per source position, not counters. Inside the loops the same
    /// number repeats for each item, and Blazor diffs on them, so they must stay unique and
    /// unchanged per position when this tree is edited.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Card>(0);
        __builder.AddComponentParameter(1, "HelperText", StringTable.StringEntry325());
        __builder.AddAttribute(2, "ChildContent", (RenderFragment)(__builder2 => {
            __builder2.OpenComponent<CardHeader>(3);
            __builder2.AddComponentParameter(4, "HelperText", StringTable.StringEntry154());
            __builder2.AddComponentParameter(5, "HelperTestLabel", StringTable.StringEntry333());
            __builder2.AddComponentParameter(6, StringTable.StringEntry73(), StringTable.StringEntry155());
            __builder2.AddComponentParameter(7, "HelperTestBody", StringTable.StringEntry157());
            __builder2.AddAttribute(8, "ChildContent", (RenderFragment)(__builder3 => {
                __builder3.OpenElement(9, "h2");
                __builder3.AddAttribute(10, "id", StringTable.StringEntry334());
                // The h2 shows CardTitle and the h3 the active device name. With no active device
                // the h3 is emitted with no text.
                __builder3.AddContent(11, CardTitle);
                __builder3.CloseElement();
                __builder3.AddMarkupContent(12, "\n    ");
                __builder3.OpenElement(13, "h3");
                __builder3.AddAttribute(14, "id", "device-name-spec-card");
                __builder3.AddAttribute(15, "class", "bds-c-heading bds-c-heading--6 bds-u-margin-bottom--4");
                __builder3.AddContent(16, UiState.ActiveDevice?.DeviceName);
                __builder3.CloseElement();
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(17, "\n");
            __builder2.OpenComponent<CardBody>(18);
            __builder2.AddAttribute(19, "ChildContent", (RenderFragment)(__builder3 => {
                // The friendly-name CardText is emitted for every area other than Device, but its
                // content appears only when ShowUnimplementedElements is set.
                if (ParentArea != ApplicationArea.Device)
                {
                    __builder3.OpenComponent<CardText>(20);
                    __builder3.AddComponentParameter(21, "HelperText", StringTable.StringEntry337());
                    __builder3.AddAttribute(22, "ChildContent", (RenderFragment)(__builder4 => {
                        if (UiState.ShowUnimplementedElements)
                        {
                            __builder4.OpenElement(23, "div");
                            __builder4.AddAttribute(24, "class", "tw-mb-4");
                            __builder4.OpenElement(25, StringTable.StringEntry75());
                            __builder4.AddAttribute(26, "class", "tw-mr-2");
                            // Falls back to the localized NotNamed text when there is no active
                            // device or its FriendlyName is null.
                            __builder4.AddContent(27, UiState.ActiveDevice?.FriendlyName ?? SharedLocalizerService.Localized.NotNamed);
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(28, StringTable.StringEntry74());
                            __builder4.OpenComponent<Icon>(29);
                            __builder4.AddComponentParameter(30, "Icon", IconName.Question);
                            __builder4.AddComponentParameter(31, "HelperText", StringTable.StringEntry174());
                            __builder4.AddComponentParameter(32, "TabIndex", UiState.TabIndexToUse);
                            __builder4.CloseComponent();
                            __builder4.CloseElement();
                        }
                    }));
                    __builder3.CloseComponent();
                }
                __builder3.OpenComponent<CardText>(33);
                __builder3.AddComponentParameter(34, "HelperText", StringTable.StringEntry338());
                __builder3.AddAttribute(35, "ChildContent", (RenderFragment)(__builder4 => {
                    // A carousel is used only outside the Device area and only with two or more
                    // devices. For example, with one device the else branch renders that device's
                    // image with id custom-device-image-0.
                    if (ParentArea != ApplicationArea.Device && UiState.Devices.Count > 1)
                    {
                        // deviceIndex advances once per device, and curDevIndex copies it so each
                        // image id gets its own number, giving 0, 1 and 2 for three devices.
                        var deviceIndex = 0;
                        __builder4.OpenComponent<Carousel>(36);
                        // Only CarouselIndexUpdated changes the active device. OnNavigate and
                        // CarouselIndexChanging only record tracking events.
                        __builder4.AddComponentParameter(37, "CarouselIndexUpdated", EventCallback.Factory.Create<int>(this, OnCarouselIndexUpdated));
                        __builder4.AddComponentParameter(38, "OnNavigate", EventCallback.Factory.Create<NavDirection>(this, TrackNavigationAsync));
                        __builder4.AddComponentParameter(39, "CarouselIndexChanging", EventCallback.Factory.Create<int>(this, TrackCarouselIndexChangingAsync));
                        // PreventNav is passed to the carousel, and each handler below also
                        // returns early when it is set.
                        __builder4.AddComponentParameter(40, "PreventNav", UiState.PreventNav);
                        // Text direction follows the current localization context, so
                        // right-to-left languages reverse the carousel.
                        __builder4.AddComponentParameter(41, "Dir", LocalizeContext.IsRTL? "rtl" : "ltr");
                        __builder4.AddAttribute(42, "ChildContent", (RenderFragment)(__builder5 => {
                            foreach (var curDevice in UiState.Devices)
                            {
                                var curDevIndex = deviceIndex++;
                                __builder5.OpenComponent<CarouselItem>(43);
                                __builder5.AddComponentParameter(44, "CarouselItemLoaded", EventCallback.Factory.Create<CarouselItem>(this, TrackCarouselItemLoadedAsync));
                                // While the side drawer is open, tab index -1 takes the carousel
                                // items out of keyboard tab order behind the drawer.
                                __builder5.AddComponentParameter(45, "TabIndex", UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse);
                                __builder5.AddAttribute(46, "ChildContent", (RenderFragment)(__builder6 => {
                                    // A device without a usable image source gets its Icon, with
                                    // the image description as a parameter, instead of an img
                                    // element.
                                    if (string.IsNullOrWhiteSpace(curDevice.ImageSrc))
                                    {
                                        __builder6.OpenComponent<Icon>(47);
                                        __builder6.AddComponentParameter(48, "Icon", curDevice.Icon);
                                        __builder6.AddComponentParameter(49, "HelperText", StringTable.StringEntry346());
                                        __builder6.AddComponentParameter(50, StringTable.StringEntry22(), curDevice.ImageDescription);
                                        __builder6.CloseComponent();
                                    }
                                    else
                                    {
                                        __builder6.OpenElement(51, "img");
                                        __builder6.AddAttribute(52, "id", "custom-device-image-" + curDevIndex);
                                        __builder6.AddAttribute(53, "class", "tw-max-h-[90%] carousel-img");
                                        __builder6.AddAttribute(54, "src", curDevice.ImageSrc);
                                        __builder6.AddAttribute(55, "title", curDevice.ImageDescription);
                                        // If the image fails to load, ClearDeviceImage nulls the
                                        // device's image fields and re-renders. The blank-ImageSrc
                                        // branch above then shows the icon, and the image is not
                                        // retried until ImageSrc is set again.
                                        __builder6.AddAttribute(56, "onerror", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.ErrorEventArgs>(this, () => ClearDeviceImage(curDevice)));
                                        __builder6.CloseElement();
                                    }
                                }));
                                __builder5.CloseComponent();
                            }
                        }));
                        __builder4.CloseComponent();
                    }
                    else
                    {
                        // Single-image path, used in the Device area or with fewer than two
                        // devices. With no active device the icon defaults to Laptop.
                        if (string.IsNullOrWhiteSpace(UiState.ActiveDevice?.ImageSrc))
                        {
                            __builder4.OpenComponent<Icon>(57);
                            __builder4.AddComponentParameter(58, "Icon", UiState.ActiveDevice?.Icon ?? IconName.Laptop);
                            __builder4.AddComponentParameter(59, "HelperText", StringTable.StringEntry346());
                            __builder4.AddComponentParameter(60, StringTable.StringEntry22(), UiState.ActiveDevice?.ImageDescription);
                            __builder4.CloseComponent();
                        }
                        else
                        {
                            __builder4.OpenElement(61, "img");
                            __builder4.AddAttribute(62, "id", "custom-device-image-0");
                            __builder4.AddAttribute(63, "class", "tw-max-h-[90%] carousel-img");
                            __builder4.AddAttribute(64, "src", UiState.ActiveDevice?.ImageSrc);
                            __builder4.AddAttribute(65, "title", UiState.ActiveDevice?.ImageDescription);
                            // The lambda reads UiState.ActiveDevice when the error fires, not when
                            // the element was rendered, so it clears whichever device is active at
                            // that moment.
                            __builder4.AddAttribute(66, "onerror", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.ErrorEventArgs>(this, () => ClearDeviceImage(UiState.ActiveDevice)));
                            __builder4.CloseElement();
                        }
                    }
                }));
                __builder3.CloseComponent();
                __builder3.AddMarkupContent(67, StringTable.StringEntry31());
                __builder3.OpenComponent<CardText>(68);
                __builder3.AddAttribute(69, "ChildContent", (RenderFragment)(__builder4 => {
                    __builder4.OpenElement(70, "div");
                    // The driver-updates link takes no parameters and is rendered in every area.
                    __builder4.OpenComponent<DriverUpdatesLink>(71);
                    __builder4.CloseComponent();
                    __builder4.CloseElement();
                }));
                __builder3.CloseComponent();
                // The specification list, including the warranty row, is shown only outside the
                // Device area.
                if (ParentArea != ApplicationArea.Device)
                {
                    // infoIndex starts at 1 and is shared by the specification rows and the
                    // warranty row, so their ids never collide. For example, three summary rows
                    // get 1, 2 and 3, and the warranty row gets 4.
                    var infoIndex = 1;
                    __builder3.OpenComponent<CardText>(72);
                    __builder3.AddComponentParameter(73, "HelperText", StringTable.StringEntry339());
                    __builder3.AddAttribute(74, "ChildContent", (RenderFragment)(__builder4 => {
                        // Only items with ShowInSummary are listed, in their stored order. With no
                        // active device the loop runs over an empty sequence and no rows render.
                        foreach (var curSpec in UiState.ActiveDevice?.SpecificationItems.Where(f => f.ShowInSummary).ToList() ?? Enumerable.Empty<SpecificationItem>())
                        {
                            // The copy decision depends on the active device's serial number and
                            // product id; see ShowCopyButton.
                            var showCopyButton = ShowCopyButton(curSpec);
                            var thisInfo = infoIndex++;
                            __builder4.OpenElement(75, "div");
                            __builder4.AddAttribute(76, "class", StringTable.StringEntry522());
                            __builder4.AddAttribute(77, StringTable.StringEntry73(), StringTable.StringEntry190());
                            // The row-level attribute combines the label id and the value id built
                            // from the same thisInfo number. The inner label and value elements
                            // are aria-hidden.
                            __builder4.AddAttribute(78, StringTable.StringEntry523(), $"{StringTable.StringEntry524()}{thisInfo}{StringTable.StringEntry525()}{thisInfo}");
                            __builder4.OpenElement(79, "div");
                            __builder4.OpenElement(80, StringTable.StringEntry142());
                            __builder4.AddAttribute(81, "id", $"{StringTable.StringEntry524()}{thisInfo}");
                            __builder4.AddAttribute(82, "aria-hidden", "true");
                            __builder4.AddContent(83, curSpec.LabelText);
                            __builder4.AddContent(84, StringTable.StringEntry526());
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(85, StringTable.StringEntry272());
                            __builder4.OpenElement(86, StringTable.StringEntry75());
                            __builder4.AddAttribute(87, "id", $"{StringTable.StringEntry527()}{thisInfo}");
                            __builder4.AddAttribute(88, "aria-hidden", "true");
                            // Only the memory size row gets an explicit left-to-right direction. A
                            // null value makes Blazor omit the attribute for every other row.
                            __builder4.AddAttribute(89, "Dir", curSpec.LabelText == SharedLocalizerService.Localized.MemorySize ? "ltr" : null);
                            // ShortDescription is preferred over Description. The MarkupString
                            // cast renders the text as raw HTML rather than encoded text.
                            __builder4.AddContent(90, (MarkupString)(curSpec.ShortDescription ?? curSpec.Description));
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                            if (showCopyButton)
                            {
                                __builder4.OpenComponent<Button>(91);
                                __builder4.AddComponentParameter(92, "ButtonStyle", ButtonStyle.TertiaryNoColor);
                                __builder4.AddComponentParameter(93, "Size", ButtonSize.Small);
                                // The button copies exactly the text shown in the row. The lambda
                                // captures curSpec, so each button copies its own row.
                                __builder4.AddComponentParameter(94, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => CopyToClipboardAsync(curSpec.ShortDescription ?? curSpec.Description)));
                                __builder4.AddComponentParameter(95, "ScreenReaderText", SharedLocalizerService.Localized.CopyToClipboard);
                                __builder4.AddComponentParameter(96, StringTable.StringEntry22(), SharedLocalizerService.Localized.CopyToClipboard);
                                __builder4.AddAttribute(97, "ChildContent", (RenderFragment)(__builder5 => {
                                    __builder5.AddMarkupContent(98, "<span aria-hidden=\"true\" class=\"bds-c-button__icon bds-c-button__icon--tertiary-no-color bds-u-margin-none\"><svg height=\"800px\" width=\"800px\" version=\"1.1\" id=\"Layer_1\" xmlns=\"http://www.w3.org/2000/svg\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" viewBox=\"0 0 504.123 504.123\" fill=\"currentColor\" xml:space=\"preserve\"><g id=\"SVGRepo_bgCarrier\" stroke-width=\"0\"></g><g id=\"SVGRepo_tracerCarrier\" stroke-linecap=\"round\" stroke-linejoin=\"round\"></g><g id=\"SVGRepo_iconCarrier\"> <path d=\"M184.396,201.411l-67.81,20.013l24.083,81.62l-24.07,81.577l67.796,19.999c8.449,2.379,17.107-2.468,19.486-10.889 l60.67-206.403C200.978,212.422,192.832,203.79,184.396,201.411z\"></path> <path d=\"M309.47,83.324c-8.449-2.407-17.107,2.454-19.472,10.889l-14.267,48.626h35.58l25.776-87.54L309.47,83.324z\"></path> <path d=\"M465.396,100.097h-129.4l-25.762,94.118H222.464l-5.324,18.177c-9.525,32.579-12.639,65.03-9.079,96.34h-99.64 c-11.227,0-20.373,9.146-20.373,20.387v148.178c0,11.227,9.146,20.373,20.373,20.373h243.332c4.597,42.027,18.555,71.014,19.23,72.45 c3.23,6.764,9.998,10.938,17.333,10.938c10.95,0,21.115-9.453,21.115-21.368v-82.112h64.364c9.266,0,18.316-3.33,25.516-9.49 c7.2-6.161,12.021-14.696,13.576-24.047l16.68-101.142c2.006-12.005-1.155-24.306-8.575-33.868S479.028,100.139,465.396,100.097z M126.822,207.625l-18.861,64.379l18.861,64.306l-19.725,5.719c-12.753-43.385-5.587-88.279-1.042-113.101L126.822,207.625z M408.592,436.691c-9.424-20.102-9.917-18.203-9.993-18.872c-0.007-38.672-16.417-64.624-50.435-79.933l38.393-83.46 c15.519-33.749-12.214-50.211-33.127-50.373h-4.868h-115.7h-17.125c-3.359-27.928-0.169-55.98,8.189-84.285 c0.718-2.438,7.041-23.466,7.041-23.466h142.218l-28.707,105c-2.924,12.357,5.602,24.341,18.177,24.424h118.218 c2.232,0,9.607,0.225,17.389,10.501c7.782,10.275,5.56,18.091,4.875,22.022l-16.68,101.155c-1.014,6.033-6.18,10.469-12.3,10.469 h-99.301c-6.735,0-12.196,5.452-12.196,12.2c0,2.584,0,55.812,0,92.323C417.71,454.71,409.518,441.666,408.592,436.691z\"></path> </g></svg></span>");
                                }));
                                __builder4.CloseComponent();
                            }
                            __builder4.CloseElement();
                        }
                        // The warranty row needs both ShowUnimplementedElements and a non-blank
                        // warranty status. It takes the next infoIndex after the specification
                        // rows.
                        if (UiState.ShowUnimplementedElements && !string.IsNullOrWhiteSpace(UiState.ActiveDevice?.WarrantyStatusInformation?.Status))
                        {
                            var thisInfo = infoIndex++;
                            __builder4.OpenElement(99, "div");
                            __builder4.AddAttribute(100, "class", StringTable.StringEntry528());
                            __builder4.AddAttribute(101, StringTable.StringEntry73(), StringTable.StringEntry190());
                            __builder4.AddAttribute(102, StringTable.StringEntry523(), $"{StringTable.StringEntry524()}{thisInfo}{StringTable.StringEntry525()}{thisInfo}");
                            __builder4.OpenElement(103, StringTable.StringEntry142());
                            __builder4.AddAttribute(104, "id", $"{StringTable.StringEntry524()}{thisInfo}");
                            __builder4.AddAttribute(105, "aria-hidden", "true");
                            __builder4.AddContent(106, SharedLocalizerService.Localized.WarrantyStatus);
                            __builder4.AddContent(107, StringTable.StringEntry526());
                            __builder4.CloseElement();
                            __builder4.AddMarkupContent(108, StringTable.StringEntry74());
                            __builder4.OpenElement(109, StringTable.StringEntry75());
                            __builder4.AddAttribute(110, "id", $"{StringTable.StringEntry527()}{thisInfo}");
                            __builder4.AddAttribute(111, "aria-hidden", "true");
                            // The status is rendered as raw markup, with an empty string when
                            // there is no active device.
                            __builder4.AddContent(112, (MarkupString)(UiState.ActiveDevice?.WarrantyStatusInformation.Status ?? string.Empty));
                            __builder4.CloseElement();
                            __builder4.CloseElement();
                        }
                    }));
                    __builder3.CloseComponent();
                }
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(113, "\n");
            __builder2.OpenComponent<CardFooter>(114);
            __builder2.AddAttribute(115, "ChildContent", (RenderFragment)(__builder3 => {
                // The footer button opens the specifications side drawer through
                // OpenSpecificationsAsync.
                __builder3.OpenComponent<Button>(116);
                __builder3.AddComponentParameter(117, "ButtonStyle", ButtonStyle.Secondary);
                __builder3.AddComponentParameter(118, StringTable.StringEntry93(), StringTable.StringEntry238());
                __builder3.AddComponentParameter(119, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenSpecificationsAsync));
                // As with the carousel items, the button leaves the tab order while the side
                // drawer is open.
                __builder3.AddComponentParameter(120, StringTable.StringEntry96(), UiState.ShowSideDrawer ? -1 : UiState.TabIndexToUse);
                __builder3.AddAttribute(121, "ChildContent", (RenderFragment)(__builder4 => {
                    __builder4.AddContent(122, SharedLocalizerService.Localized.SeeSystemSpecifications);
                }));
                __builder3.CloseComponent();
            }));
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
    }

    /// <summary>
    /// Body of the fragment returned by DeviceSpecificationContent. It passes UiState.ActiveDevice
    /// as read when the drawer renders, so the drawer shows the device that is active then.
    /// </summary>
    private void RenderSpecificationsSideDrawer(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder)
    {
        var sequence = 0;
        builder.OpenComponent<DeviceSpecificationsSideDrawer>(sequence++);
        builder.AddAttribute(sequence++, StringTable.StringEntry331(), UiState.ActiveDevice);
        builder.CloseComponent();
    }

    /// <summary>
    /// Null or whitespace values are not copied, but the component re-renders either way.
    /// InvokeAsync keeps the render on the renderer's dispatcher.
    /// </summary>
    private Task CopyToClipboardAsync(string value)
    {
        if (!string.IsNullOrWhiteSpace(value))
        {
            _clipboard.SetText(value);
        }

        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Nothing is refreshed when the main system already has an image source. Otherwise the whole
    /// device list is reloaded, not just the image.
    /// </summary>
    private Task RefreshMainSystemAsync()
    {
        if (UiState.MainSystem != null && !string.IsNullOrWhiteSpace(UiState.MainSystem.ImageSrc))
        {
            return Task.CompletedTask;
        }

        return UiState.RefreshDevicesListAsync();
    }

    /// <summary>
    /// Returns true when the displayed value, trimmed and lower-cased, appears inside the active
    /// device's serial number or product id. For example, a row showing "ABC123" matches serial
    /// "abc123". It returns false for a null item, a null label or no active device.
    /// </summary>
    private bool ShowCopyButton(SpecificationItem specification)
    {
        if (specification == null || specification.LabelText == null || UiState.ActiveDevice == null)
        {
            return false;
        }

        string description = (specification.ShortDescription ?? specification.Description).Trim().ToLower();
        string serialNumber = UiState.ActiveDevice.SerialNumber?.ToLower().Trim();
        string modelName = UiState.ActiveDevice.ProductId?.ToLower().Trim();

        bool showCopyButton = false;

        // The two checks are independent, so a match on either the serial number or the product id
        // is enough.
        if (!string.IsNullOrWhiteSpace(serialNumber) && serialNumber.Contains(description))
        {
            showCopyButton = true;
        }

        if (!string.IsNullOrWhiteSpace(modelName) && modelName.Contains(description))
        {
            showCopyButton = true;
        }

        return showCopyButton;
    }

    /// <summary>
    /// Clearing both ImageSrc and DeviceImage makes the renderer fall back to the icon branch on
    /// the next render, which StateHasChanged requests at once.
    /// </summary>
    private void ClearDeviceImage(DeviceInformation device)
    {
        if (device == null) return;

        device.ImageSrc = null;
        device.DeviceImage = null;
        StateHasChanged();
    }

    /// <summary>
    /// Returns early while navigation is blocked or the list is empty, so the lookup below never
    /// indexes an empty list.
    /// </summary>
    private async Task TrackCarouselIndexChangingAsync(int index)
    {
        if (UiState.PreventNav || UiState.Devices.Count == 0)
            return;

        // An out-of-range index is replaced by 0. For example, with three devices an index of 5
        // records device 0's name.
        if (index < 0 || index >= UiState.Devices.Count)
            index = 0;

        // Track device navigation in carousel
        await EventTrackerService.TrackButtonClickAsync(
            ParentArea, 
            new[] { string.Format(StringTable.StringEntry318(), index, UiState.Devices[index].DeviceName) }, 
            StringTable.StringEntry319());
    }

    /// <summary>
    /// Only records which arrow direction was used; the carousel itself moves the index.
    /// </summary>
    private async Task TrackNavigationAsync(NavDirection direction)
    {
        if (UiState.PreventNav)
            return;

        // Track navigation arrow clicks
        await EventTrackerService.TrackButtonClickAsync(
            ParentArea,
            new[] { $"{StringTable.StringEntry320()}{direction}{StringTable.StringEntry321()}" },
            StringTable.StringEntry322());
    }

    /// <summary>
    /// PreventNav blocks both steps. Otherwise the click is recorded before the drawer opens.
    /// </summary>
    private async Task OpenSpecificationsAsync()
    {
        if (UiState.PreventNav) return;

        await EventTrackerService.TrackButtonClickAsync(
            ParentArea,
            new[] { string.Format(StringTable.StringEntry529(), UiState.ActiveDevice?.DeviceName) },
            StringTable.StringEntry478());

        // The drawer receives a fresh fragment bound to RenderSpecificationsSideDrawer.
        await UiState.OpenSideDrawerAsync(DeviceSpecificationContent);
    }

    /// <summary>
    /// Looks up the loaded item's device by its ItemIndex in UiState.Devices and records it as a
    /// link click rather than a button click.
    /// </summary>
    private async Task TrackCarouselItemLoadedAsync(CarouselItem item)
    {
        if (UiState.PreventNav) return;
        
        await EventTrackerService.TrackLinkClickAsync(
            ParentArea,
            new[] { string.Format(StringTable.StringEntry323(), UiState.Devices[item.ItemIndex].DeviceName) },
            StringTable.StringEntry324());
    }

    /// <summary>
    /// The only handler here that changes the active device. StateHasChanged re-renders the heading
    /// and specifications for the newly selected device.
    /// </summary>
    private void OnCarouselIndexUpdated(int index)
    {
        if (UiState.PreventNav) return;

        UiState.SetActiveDevice(index);
        StateHasChanged();
    }

    /// <summary>
    /// Each read creates a new RenderFragment delegate bound to this instance.
    /// </summary>
    private RenderFragment DeviceSpecificationContent =>
        new(this.RenderSpecificationsSideDrawer);

    /// <summary>
    /// async void because it must match the event's handler signature. It re-renders through
    /// InvokeAsync, since the event may be raised outside the renderer's dispatcher, and it does so
    /// even when support is not allowed.
    /// </summary>
    private async void OnPrivacySettingsChanged(object sender, System.EventArgs e)
    {
        if (_hpPrivacySettings.AllowSupport)
        {
            await UiState.UpdateActiveDeviceWarrantyStatusAsync(false);
        }
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Events whose property name is not in _refreshProperties are ignored. For one listed name the
    /// main system is refreshed before the re-render, so the render sees the reloaded list.
    /// </summary>
    private async void OnStatePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (_refreshProperties.Contains(e.PropertyName!))
        {
            if (e.PropertyName  == StringTable.StringEntry327())
            {
                await RefreshMainSystemAsync();
            }

            await InvokeAsync(StateHasChanged);
        }
    }

    /// <summary>
    /// Detaches the three handlers attached in OnInitializedAsync, using the same delegate targets.
    /// </summary>
    public void Dispose()
    {
        PreferencesState.PropertyChanged -= OnStatePropertyChanged;
        UiState.PropertyChanged -= OnStatePropertyChanged;
        _hpPrivacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
    }
}
