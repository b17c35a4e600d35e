/*
 * Shows a topmost alert window for a failed battery check, built from a correlated battery event,
 * or redirects to the battery status notification window when no event was supplied. A caller sets
 * the event with SetBatteryEventInfo before showing the window. The Loaded handler then builds
 * localized texts, chooses description lines by error code and creates a QR image. It binds all of
 * these as an anonymous data context. It then asks an offer client for a matching offer and, if
 * one is found, rebinds the context with a visible offer card. Closing hides the window instead of
 * destroying it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Interfaces;
using ToolFrameworkPackage;
using Mastiff.Api.Models.Abstract;
using Mastiff.Api.Models;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using BatteryEventCorrelator = SureCheck.BatteryEventCorrelator;

namespace SureCheck;

public partial class LargeAlertWindow : ThemedWindow
{
    /// <summary>
    /// Set only through SetBatteryEventInfo; while it is null, every event field shows the
    /// localized "Unknown" text and no offer is requested.
    /// </summary>
    private BatteryEventCorrelator.BatteryEventInfo? _batteryEventInfo;
    private readonly bool _isBatteryAlert;
    /// <summary>
    /// Set by SetBatteryEventInfo and checked on Loaded. It is cleared after the offer load, so a
    /// later Loaded without a fresh call redirects to the notification window.
    /// </summary>
    private bool _hasExternalBatteryEventInfo;
    private readonly IServiceProvider _services;
    private readonly ILocalizer _localizer;
    /// <summary>
    /// Holds whichever anonymous context is bound last: the initial one without an offer, or the
    /// replacement with an offer.
    /// </summary>
    private object? _dataContextObject;
    /// <summary>
    /// Resolved from the service provider on every access and null when no such service is
    /// registered, hence the null-conditional chains wherever it is read.
    /// </summary>
    private ZALRIRA.SharedLib.Interfaces.State.IUiState? UiState => _services?.GetService(typeof(ZALRIRA.SharedLib.Interfaces.State.IUiState)) as ZALRIRA.SharedLib.Interfaces.State.IUiState;

    public LargeAlertWindow(
        ILocalizer localizer, 
        string textKey1, 
        string textKey2, 
        string textKey3, 
        string textKey4, 
        IServiceProvider services,
        bool isBatteryAlert = false) : base(services)
    {
        _services = services;
        _localizer = localizer;
        _isBatteryAlert = isBatteryAlert;
        var frameworkController = services.GetService(typeof(Interfaces.IFrameworkController)) as Interfaces.IFrameworkController;

        // Texts are built here rather than in the constructor, so event info set after
        // construction but before the window loads is still used.
        Loaded += async (sender, e) =>
        {
            // A battery alert with no event info never binds a data context; it hides itself and
            // shows the notification window modally, if one is registered.
            if (_isBatteryAlert && !_hasExternalBatteryEventInfo)
            {
                Hide();
                if ((_services.GetService(typeof(BatteryStatusNotificationWindow)) as Window) is { } notificationWindow)
                {
                    notificationWindow.ShowDialog();
                }

                return;
            }

            var description1Text = localizer.GetLocalizedString(textKey2);
            // Defaults for the second and third body lines; the error-code switch below may
            // replace them.
            var description2Text = GetLocalizedOrFallback(
                localizer,
                "BatteryIssueDetectedBodyLine",
                "Contoso PC Hardware Diagnostics Windows has detected an issue with your battery.");
            var description3Text = GetLocalizedOrFallback(
                localizer,
                "BatteryWeakCapacityPrefaceBodyLine",
                "Weak battery: The current maximum charge capacity is less than fifty percent of the original design capacity. The battery may need to be replaced.");
            var failedResultText = localizer.GetLocalizedString("ResultLabelText") + " " + localizer.GetLocalizedString("Failed");
            var unknown = localizer.GetLocalizedString("Unknown");
            // The localized tool name is the fallback when the event has no tool name.
            var toolName = _batteryEventInfo?.ToolName ?? localizer.GetLocalizedString("BatteryHealthMonitor");
            var testVersion = localizer.GetLocalizedString("TestVersionLabelText") + " " + (_batteryEventInfo?.ToolVersion ?? unknown);
            var testId = localizer.GetLocalizedString("TestIdLabelText") + " " + (_batteryEventInfo?.TestId ?? unknown);
            var instance = localizer.GetLocalizedString("Instance") + ": " + (_batteryEventInfo?.Instance ?? unknown);
            var startTime = localizer.GetLocalizedString("StartTime") + ": " + (_batteryEventInfo?.FormattedStartTime ?? unknown);
            var executionDuration = localizer.GetLocalizedString("ExecutionDurationLabelText") + " " + (_batteryEventInfo?.ExecutionDuration ?? unknown);
            var result = failedResultText;
            var errorCode = localizer.GetLocalizedString("ErrorCodeLabelText") + " " + (_batteryEventInfo?.ErrorCode ?? unknown);
            var failId = localizer.GetLocalizedString("FailIdLabelText") + " " + (_batteryEventInfo?.FailureId ?? unknown);
            var logHeading = "Log Data";
            // Prefers LogData, then BatteryData, then "Unknown".
            var logData = _batteryEventInfo?.LogData ?? _batteryEventInfo?.BatteryData ?? unknown;
            var openSupportWebsite = localizer.GetLocalizedString("OpenSupportWebsite");
            var supportUrl = "https://support.contoso.example/eas/failureid?openCLC=true";
            // Built once per load; a missing controller or failure id gives the static QR image
            // instead.
            var qrCodeImageSource = CreateQrCodeImageSource(frameworkController, _batteryEventInfo?.FailureId);

            // Only a non-empty error code can change the lines. For example, "625" swaps the third
            // line for the very-weak text, and "622" keeps the weak text. Any other code keeps
            // both defaults.
            if (_batteryEventInfo != null && !string.IsNullOrEmpty(_batteryEventInfo.ErrorCode))
            {
                var errorCode2 = _batteryEventInfo.ErrorCode;
                description2Text = errorCode2 switch
                {
                    "625" => GetLocalizedOrFallback(
                        localizer,
                        "BatteryIssueDetectedBodyLine",
                        "Contoso PC Hardware Diagnostics Windows has detected an issue with your battery."),
                    "622" => GetLocalizedOrFallback(
                        localizer,
                        "BatteryIssueDetectedBodyLine",
                        "Contoso PC Hardware Diagnostics Windows has detected an issue with your battery."),
                    _ => description2Text
                };
                description3Text = errorCode2 switch
                {
                    "625" => GetLocalizedOrFallback(
                        localizer,
                        "BatteryVeryWeakCapacityPrefaceBodyLine",
                        "Very weak battery: The current maximum charge capacity is less than twenty-five percent of the original design capacity. The battery may need to be replaced."),
                    _ => description3Text
                };
            }

            // One property list serves both data contexts: without an offer here, and with the
            // matching offer once LoadOffersAsync finds one, as an anonymous object is read-only.
            object DataContextWithOffer(Visibility offerCardVisibility, string offerType, string offerButtonText, string offerButtonUrl, string offerName) => new
            {
                Description1Text = description1Text,
                Description2Text = description2Text,
                Description3Text = description3Text,
                ToolName = toolName,
                ToolVersion = testVersion,
                TestId = testId,
                Instance = instance,
                StartTime = startTime,
                ExecutionDuration = executionDuration,
                ResultValue = result,
                ErrorCode = errorCode,
                FailIdText = failId,
                LogHeading = logHeading,
                LogData = logData,
                QrCodeSource = qrCodeImageSource,
                OpenSupportText = openSupportWebsite,
                SupportUrl = supportUrl,
                YesText = localizer.GetLocalizedString("Yes"),
                OkText = localizer.GetLocalizedString("Ok"),
                OfferCardVisibility = offerCardVisibility,
                OfferType = offerType,
                OfferButtonText = offerButtonText,
                OfferButtonUrl = offerButtonUrl,
                OfferName = offerName
            };
            // Starts with the offer card collapsed and empty offer strings, so the bindings have
            // values before any network call returns.
            _dataContextObject = DataContextWithOffer(Visibility.Collapsed, "", "", "", "");
            DataContext = _dataContextObject;
            // Offers load only after the data context is set, because LoadOffersAsync replaces it
            // with one that shows the offer.
            await LoadOffersAsync(DataContextWithOffer);
            // Consumes the supplied event info, so the next load needs another SetBatteryEventInfo
            // call.
            _hasExternalBatteryEventInfo = false;
        };

        // Runs after the Loaded subscription; the handler fires later, when the window is first
        // shown.
        InitializeComponent();
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Topmost = true;
    }

    /// <summary>
    /// Must be called before the window loads for the battery alert to show details rather than
    /// redirect.
    /// </summary>
    public void SetBatteryEventInfo(BatteryEventCorrelator.BatteryEventInfo batteryEventInfo)
    {
        _batteryEventInfo = batteryEventInfo;
        _hasExternalBatteryEventInfo = true;
    }

    /// <summary>
    /// Treats a blank result, or one equal to the key when case is ignored, as untranslated. For
    /// example, "BatteryIssueDetectedBodyLine" coming back unchanged yields the English fallback. A
    /// throwing localizer also yields the fallback.
    /// </summary>
    private static string GetLocalizedOrFallback(ILocalizer localizer, string key, string fallback)
    {
        try
        {
            var localized = localizer.GetLocalizedString(key);
            return string.IsNullOrWhiteSpace(localized) || string.Equals(localized, key, StringComparison.OrdinalIgnoreCase)
                ? fallback
                : localized;
        }
        catch
        {
            return fallback;
        }
    }

    /// <summary>
    /// Has three outcomes: the decoded image, null when the controller returns a blank value (no QR
    /// is bound), or the static image when inputs are missing or decoding fails.
    /// </summary>
    private static BitmapImage? CreateQrCodeImageSource(Interfaces.IFrameworkController? frameworkController, string? failureId)
    {
        if (frameworkController == null || string.IsNullOrWhiteSpace(failureId))
        {
            return CreateStaticQrFallback();
        }

        var qrCodeValue = frameworkController.GetFailureIdQrCode(failureId, null);
        if (string.IsNullOrWhiteSpace(qrCodeValue))
        {
            return null;
        }

        // Accepts either a GIF data URI or bare base64. For example, "data:image/gif;base64,R0lG…"
        // is cut to "R0lG…", and any other string is decoded whole.
        const string gifPrefix = "data:image/gif;base64,";
        var base64Value = qrCodeValue.StartsWith(gifPrefix, StringComparison.OrdinalIgnoreCase)
            ? qrCodeValue[gifPrefix.Length..]
            : qrCodeValue;

        try
        {
            var bytes = Convert.FromBase64String(base64Value);
            using var stream = new System.IO.MemoryStream(bytes);
            BitmapImage bitmap = new();
            bitmap.BeginInit();
            // OnLoad reads the whole stream during EndInit, so the using declaration can dispose
            // the stream safely. Freeze then lets the bitmap be used from any thread.
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = stream;
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }
        catch
        {
            // Invalid base64 or image data lands here and shows the static image instead of no
            // image.
            return CreateStaticQrFallback();
        }
    }

    /// <summary>
    /// Loads a packaged image through a pack URI; the same file is shown whenever a generated QR is
    /// unavailable.
    /// </summary>
    private static BitmapImage CreateStaticQrFallback()
    {
        BitmapImage bitmap = new();
        bitmap.BeginInit();
        bitmap.UriSource = new Uri("pack://application:,,,/Resources/BHMQR.png", UriKind.Absolute);
        bitmap.CacheOption = BitmapCacheOption.OnLoad;
        bitmap.EndInit();
        bitmap.Freeze();
        return bitmap;
    }

    /// <summary>
    /// Hides first, so the window disappears even when Window_Closing cancels the close.
    /// </summary>
    private void OkClick(object sender, RoutedEventArgs e)
    {
        Hide();
        Close();
    }

    /// <summary>
    /// Opens the link through the shell so the default browser handles it. Launch errors are
    /// swallowed, and Handled stops the hyperlink's own navigation.
    /// </summary>
    private void SupportLink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
    {
        try
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = e.Uri.AbsoluteUri,
                UseShellExecute = true
            });
        }
        catch
        {
            // Ignore browser launch failures for the prompt action.
        }

        e.Handled = true;
    }

    /// <summary>
    /// When attached to Closing, it turns every close into a hide, so the same instance can be
    /// shown again.
    /// </summary>
    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        e.Cancel = true;
        Hide();
    }

    /// <summary>
    /// Receives the local function from the Loaded handler, so the offer context reuses the texts
    /// already computed. Any exception leaves the offer-less context in place.
    /// </summary>
    private async Task LoadOffersAsync(Func<Visibility, string, string, string, string, object> dataContextWithOffer)
    {
        try
        {
            var mastiffClient = _services?.GetService(typeof(IMastiffClient)) as IMastiffClient;
            var privacySettings = _services?.GetService(typeof(ToolFrameworkPackage.IHpPrivacySettings)) as ToolFrameworkPackage.IHpPrivacySettings;

            // Without the offer client, privacy settings or event info, no request is sent.
            if (mastiffClient == null || privacySettings == null || _batteryEventInfo == null)
            {
                return;
            }

            // Managed devices never request offers.
            if (privacySettings.IsManaged)
            {
                return;
            }

            // Consent depends on AllowMarketing: true sends "marketing:1|analytics:1", false sends
            // "marketing:0|analytics:1". Warranty fields stay null when the UI state or warranty
            // data is missing. Dates are sent as yyyy-MM-dd.
            var offerRequest = new GetOfferRequest
            {
                RequestId = Guid.NewGuid().ToString(),
                OfferName = "*",
                AcceptanceLevel = "",
                Consent = privacySettings.AllowMarketing ? "marketing:1|analytics:1" : "marketing:0|analytics:1",
                AgentId = "YOUR_AGENT_ID",
                Product = new Product
                {
                    ModelNumber = UiState?.MainSystem?.ProductIdWithoutRegionCode ?? "",
                    ProductName = UiState?.MainSystem?.DeviceName ?? "",
                    Warranty = new Warranty
                    {
                        WarrantyState = UiState?.MainSystem?.WarrantyStatusInformation?.State,
                        WarrantyStatus = UiState?.MainSystem?.WarrantyStatusInformation?.Status,
                        WarrantyStatusDetail = UiState?.MainSystem?.WarrantyStatusInformation?.StatusDetail,
                        WarrantyStatusCode = UiState?.MainSystem?.WarrantyStatusInformation?.StatusCode.ToString(),
                        WarrantyCaption = UiState?.MainSystem?.WarrantyStatusInformation?.Caption,
                        WarrantyTypeCode = UiState?.MainSystem?.WarrantyStatusInformation?.WarrantyType.ToString(),
                        WarrantyProductTypeCode = UiState?.MainSystem?.WarrantyStatusInformation?.ProductType.ToString(),
                        WarrantyStartdate = UiState?.MainSystem?.WarrantyStatusInformation?.WarrantyStartDate?.Date.ToString("yyyy-MM-dd"),
                        WarrantyEnddate = UiState?.MainSystem?.WarrantyStatusInformation?.WarrantyEndDate?.Date.ToString("yyyy-MM-dd")
                    }
                },
                User = new User
                {
                    CallerId = "YOUR_CALLER_ID",
                    SessionId = Guid.NewGuid().ToString(),
                    PageId = "batteryalert",
                    ActiveHealth = BuildActiveHealth(),
                    Language = GetLanguageCode(),
                    Locale = GetLocale(),
                    CountryCode = GetCountryCode()
                }
            };

            // Only a non-empty offer array is searched; a null response leaves the context
            // unchanged.
            var response = await mastiffClient.GetOffers(offerRequest);
            if (response?.Offers?.Offer != null && response.Offers.Offer.Length > 0)
            {
                // Takes the first offer whose category passes CategoryMatchesFailureId; later
                // matches are ignored.
                var matchingOffer = response.Offers.Offer.FirstOrDefault(o => CategoryMatchesFailureId(o.Category, _batteryEventInfo?.FailureId));
                if (matchingOffer != null)
                {
                    // Dispatcher.Invoke replaces the DataContext on the window's thread, whichever
                    // thread the await resumes on.
                    Dispatcher.Invoke(() =>
                    {
                        // Missing offer fields get defaults: "Special Offer", then ButtonText or
                        // PrimaryButtonText or "Learn More", then ButtonURL or StoreURL or a
                        // default site.
                        _dataContextObject = dataContextWithOffer(
                            Visibility.Visible,
                            matchingOffer.OfferType ?? "Special Offer",
                            matchingOffer.ButtonText ?? matchingOffer.PrimaryButtonText ?? "Learn More",
                            matchingOffer.ButtonURL ?? matchingOffer.StoreURL ?? "https://www.contoso.example",
                            matchingOffer.Name ?? "");
                        DataContext = _dataContextObject;
                    });
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Keeps the part before the first hyphen, in lower case. For example, "en-US" gives "en", "FR"
    /// gives "fr", and a missing UI state gives "en".
    /// </summary>
    private string GetLanguageCode()
    {
        try
        {
            var locale = UiState?.ActiveLanguageCode ?? "en-US";
            return locale.Contains('-') ? locale.Split('-')[0].ToLower() : locale.ToLower();
        }
        catch
        {
            return "en";
        }
    }

    /// <summary>
    /// Returns the full language code unchanged, such as "en-US", which is also the default.
    /// </summary>
    private string GetLocale()
    {
        try
        {
            return UiState?.ActiveLanguageCode ?? "en-US";
        }
        catch
        {
            return "en-US";
        }
    }

    /// <summary>
    /// Both values must be non-empty. After that, a category matches if it contains the failure id
    /// or "FusBattery", ignoring case. So "fusbattery-x" matches any failure id, but a null failure
    /// id matches nothing.
    /// </summary>
    private bool CategoryMatchesFailureId(string? category, string? failureId)
    {
        if (string.IsNullOrEmpty(category) || string.IsNullOrEmpty(failureId))
        {
            return false;
        }

        return category.Contains(failureId, StringComparison.OrdinalIgnoreCase) || 
               category.Contains("FusBattery", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// For example, FailureId "ABC" with ErrorCode "625" gives "ABC:Failed:625". A missing event or
    /// an empty failure id gives "".
    /// </summary>
    private string BuildActiveHealth()
    {
        if (_batteryEventInfo == null)
        {
            return "";
        }

        var activeHealth = "";
        if (!string.IsNullOrEmpty(_batteryEventInfo.FailureId))
        {
            activeHealth = _batteryEventInfo.FailureId + ":Failed:" + _batteryEventInfo.ErrorCode;
        }

        return activeHealth;
    }

    /// <summary>
    /// Uses a six-character buffer. A positive return from the native call means a name was
    /// written, and TrimEnd drops the trailing null characters. A zero return or an exception falls
    /// back to "US".
    /// </summary>
    private string GetCountryCode()
    {
        try
        {
            var countryCode = new char[6];
            if (NativeMethods.GetUserDefaultGeoName(countryCode, countryCode.Length) > 0)
            {
                return new string(countryCode).TrimEnd('\0');
            }
        }
        catch
        {
        }
        return "US";
    }

    /// <summary>
    /// Reads the URL from whichever anonymous context is bound, through dynamic. A null URL falls
    /// back to the default site. Only absolute http or https URIs are opened, and any failure,
    /// including a context without that property, is swallowed.
    /// </summary>
    private void OfferButton_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            string url = ((dynamic)DataContext).OfferButtonUrl ?? "https://www.contoso.example";
            if (!Uri.TryCreate(url, UriKind.Absolute, out var offerUri) ||
                (offerUri.Scheme != Uri.UriSchemeHttps && offerUri.Scheme != Uri.UriSchemeHttp))
            {
                return;
            }

            Process.Start(new ProcessStartInfo
            {
                FileName = offerUri.AbsoluteUri,
                UseShellExecute = true
            });
        }
        catch
        {
        }
    }

    /// <summary>
    /// Writes one informational event-log entry, choosing the ShowUi or LaunchUi instance id
    /// depending on whether the monitors controller reports the UI as running.
    /// </summary>
    private static void ShowUI()
    {
        if (SureCheckApi.Controllers.MonitorsController.UIisRunning())
        {
            new EventLogger("HP Diagnostics").InformationAsync("Notification", EventLoggerInstanceId.ShowUi, new[]
            {
                "Show UI"
            });
        }
        else
        {
            new EventLogger("HP Diagnostics").InformationAsync("Notification", EventLoggerInstanceId.LaunchUi, new[]
            {
                "Launch UI"
            });
        }
    }
}
