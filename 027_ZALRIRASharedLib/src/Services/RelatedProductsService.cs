/*
 * Fetches product offers from an offers client and keeps the latest response for UI sections to
 * query. Each request is built from privacy consent, UI language, system country, a platform
 * string, device and warranty details, and recent failed diagnostic tests. Loads run through
 * LoadOffersAsync or LoadOffersFullRefreshAsync, called directly or from subscribed events: a
 * privacy settings change, an active language change, or a closed test summary that contains a
 * failure. Every load calls InitializeOfferRequest before SetOfferRequestParameters, so the second
 * step always fills a fresh request. OfferRequest and OfferResponse are shared state read by the
 * query methods, and OffersChanged tells listeners when they change.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using ZALRIRA.SharedLib.Enums;
using ZALRIRA.SharedLib.Interfaces.Services;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.ComputerTestModels;
using Mastiff.Api.Models;
using Mastiff.Api.Models.Abstract;
using Microsoft.Win32;
using ToolFrameworkPackage;

namespace ZALRIRA.SharedLib.Services;
public class RelatedProductsService : IRelatedProductsService, IDisposable
{
        protected readonly IHpPrivacySettings _privacySettings;
        protected readonly IMastiffClient _mastiffClient;
        protected readonly IUiState _uiState;
        protected readonly ITestState _testState;
        protected readonly ISystemInfo _systemInfo;
        
        /// <summary>
        /// Raised with empty args when a load reaches its end, whether the client call succeeded or
        /// threw, when managed privacy clears the offers, and from NotifyOffersChanged.
        /// </summary>
        public event EventHandler OffersChanged;
        /// <summary>
        /// Null before the first load and after a managed-privacy load; full loads replace it,
        /// while test-results loads may merge new offers into it.
        /// </summary>
        public GetOfferResponse OfferResponse { get; set; }
        public GetOfferRequest OfferRequest { get; set; }
        /// <summary>
        /// Starts as "US" and is overwritten with the system region on each load that passes the
        /// managed-privacy check.
        /// </summary>
        public string CountryCode { get; set; } = "US";
        /// <summary>
        /// Empty until the first load; each load generates a new value, while SessionGuid stays the
        /// same for the life of the instance.
        /// </summary>
        private string RequestGuid { get; set; } = string.Empty;
        private string SessionGuid { get; set; } = string.Empty;
        /// <summary>
        /// Remembered so that a privacy settings change reloads in the same mode as the last
        /// LoadOffersAsync call.
        /// </summary>
        private bool IsForTestResults { get; set; }
        public bool IsLoadingOffers { get; set; }


        /// <summary>
        /// Win32 call that writes the user's region name into the buffer and returns the character
        /// count including the terminating null, or 0 on failure.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetUserDefaultGeoName(char[] geoId, int size);


        public RelatedProductsService(IUiState uiState,
        ITestState testState,
        IHpPrivacySettings privacySettings,
        IMastiffClient mastiffClient,  ISystemInfo systemInfo)
    {
        _uiState = uiState;
        _testState = testState;
        _privacySettings = privacySettings;
        _mastiffClient = mastiffClient;
        _systemInfo = systemInfo;

        // These three subscriptions are removed in Dispose; without it the event sources keep this
        // instance alive and keep triggering reloads.
        _privacySettings.PrivacySettingsChanged += OnPrivacySettingsChanged;
        _uiState.PropertyChanged += OnUiStatePropertyChanged;
        _testState.OnTestSummaryClosed += OnTestSummaryClosedEvent;

        // Created once per instance and sent with every request from this service.
        SessionGuid = GenerateSessionId();
    }

        private string GenerateSessionId()
        {
            // Removing the dashes leaves the GUID's 32 hex digits.
            return Guid.NewGuid().ToString().Replace("-", String.Empty);
        }

        private string GenerateRequestId()
        {
            // The four-character prefix plus 32 hex digits gives a 36-character id that is new for
            // every load.
            return "REQ-" + Guid.NewGuid().ToString().Replace("-", String.Empty);
        }

        private string GetUserPlatform()
        {
            try
            {
                // Reads the name of the first processor; a missing key or value yields "Unknown
                // CPU" instead of throwing.
                using var key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
                string cpuInfo = key?.GetValue("ProcessorNameString")?.ToString() ?? "Unknown CPU";
                string appVersion = _systemInfo.ApplicationVersion?.ToString() ?? "Unknown";
                return "x-one-dx;" + cpuInfo + "; IXVEVO ONE " + appVersion;
            }
            catch
            {
                // If the registry read throws, the same string layout is returned with the CPU
                // part marked unknown.
                return "x-one-dx;Unknown CPU; IXVEVO ONE " + (_systemInfo.ApplicationVersion?.ToString() ?? "Unknown");
            }
        }

        private string GetSystemCountryCode()
        {
            try
            {
                // Three characters hold a two-letter region plus its null; a longer name does not
                // fit, the call returns 0, and the method falls back to "US".
                var sb = new char[3];
                int length = GetUserDefaultGeoName(sb, sb.Length);

                if (length > 0)
                {
                    // Drops the terminating null: for "US" the call returns 3, and the string is
                    // built from the first 2 characters.
                    return new string(sb, 0, length - 1);
                }
            }
            catch
            {
            }

            return "US";
        }

        private void InitializeOfferRequest()
        {
            // Replaces any earlier request, so values from a previous load never carry over;
            // consent, locale and language here are defaults that SetOfferRequestParameters
            // overwrites.
            this.OfferRequest = new GetOfferRequest
            {
                RequestId = RequestGuid,
                Consent = "NFI", // decide by realtime consent
                Product = new Product
                {
                    Warranty = new Warranty()
                },
                User = new User
                {
                    SessionId = SessionGuid,
                    PageId = "RecommendOffers",
                    CallerId = "RecommendOffers",
                    Locale = "en-US",
                    CountryCode = GetSystemCountryCode(),
                    Language = "en-US",
                    CustomerType = "COM",
                    Platform = GetUserPlatform()
                }
            };
        }

        private async Task SetOfferRequestParameters(bool isForTestResults)
        {
            // With managed privacy or no request, the request keeps the defaults from
            // InitializeOfferRequest.
            if (_privacySettings.IsManaged || OfferRequest == null)
            {
                return;
            }

            // TestHistory may not be loaded yet during the initial offers load.
            if (_testState.TestHistory == null)
            {
                // Without loaded history, GetAllCurrentTestResult would return an empty list and
                // no failed tests would be sent.
                await _testState.RefreshTestHistoryAsync();
            }

        // The test results page sends failures from the tests just run; other pages send the
        // latest failures from history.
        if (isForTestResults)
            {
                OfferRequest.User.PageId = "DiagnosticsScreen";
                OfferRequest.User.ActiveHealth = GetAllTestResultJson();
            }
            else
            {
                OfferRequest.User.PageId = "RecommendOffers";
                OfferRequest.User.ActiveHealth = GetActiveHealthTestResultJson();
            }
            

            // A fresh Product ensures device and warranty data appear only when the marketing
            // branch below fills them.
            OfferRequest.Product = new Product();
            OfferRequest.Product.Warranty = new Warranty();

            var culture = _uiState.ActiveLanguageCode;
            // ActiveLanguageCode must not be null; "fr-CA" gives Language "fr" and Locale "fr-CA",
            // and "DE" gives Language "de".
            OfferRequest.User.Language = culture.Contains('-')
                ? culture.Split('-')[0].ToLower()
                : culture.ToLower();

            OfferRequest.User.Locale = culture;
            CountryCode = GetSystemCountryCode();
            OfferRequest.User.CountryCode = CountryCode;

            // Only with marketing allowed does the request carry consent "FI" and the device and
            // warranty details; otherwise it carries "NFI" and an empty Product.
            if (_privacySettings.AllowMarketing)
            {
                OfferRequest.Consent = "FI";
                if (_uiState?.MainSystem != null)
                {
                    OfferRequest.Product.ModelNumber = _uiState.MainSystem.ProductIdWithoutRegionCode;
                    OfferRequest.Product.ProductName = _uiState.MainSystem.DeviceName;
                    if (_uiState?.MainSystem?.WarrantyStatusInformation != null)
                    {
                        OfferRequest.Product.Warranty.WarrantyState = _uiState.MainSystem.WarrantyStatusInformation.State;
                        OfferRequest.Product.Warranty.WarrantyStatus = _uiState.MainSystem.WarrantyStatusInformation.Status;
                        OfferRequest.Product.Warranty.WarrantyStatusDetail = _uiState.MainSystem.WarrantyStatusInformation.StatusDetail;
                        // The status code, warranty type and product type are sent as their
                        // ToString text.
                        OfferRequest.Product.Warranty.WarrantyStatusCode = _uiState.MainSystem.WarrantyStatusInformation.StatusCode.ToString();
                        OfferRequest.Product.Warranty.WarrantyCaption = _uiState.MainSystem.WarrantyStatusInformation.Caption;
                        OfferRequest.Product.Warranty.WarrantyTypeCode = _uiState.MainSystem.WarrantyStatusInformation.WarrantyType.ToString();
                        OfferRequest.Product.Warranty.WarrantyProductTypeCode = _uiState.MainSystem.WarrantyStatusInformation.ProductType.ToString();

                        // Dates are sent only when both are known, formatted without leading zeros
                        // and with a two-digit year.
                        if (_uiState?.MainSystem?.WarrantyStatusInformation?.WarrantyStartDate != null &&
                            _uiState?.MainSystem?.WarrantyStatusInformation?.WarrantyEndDate != null)
                        {
                            OfferRequest.Product.Warranty.WarrantyStartdate =
                                _uiState.MainSystem.WarrantyStatusInformation.WarrantyStartDate.Value.Date.ToString("M/d/yy");
                            OfferRequest.Product.Warranty.WarrantyEnddate =
                                _uiState.MainSystem.WarrantyStatusInformation.WarrantyEndDate.Value.Date.ToString("M/d/yy");
                        }
                    }
                }
            }
            else
            {
                OfferRequest.Consent = "NFI";
            }
        }

        public bool ContainsOffers()
        {
            // True only when a response exists and its offer list holds at least one entry.
            return OfferResponse != null && OfferResponse.Offers?.Offer != null && OfferResponse.Offers.Offer.Count() > 0;
    }

        /// <summary>
        /// Reuses the last built request, tagging it with an acceptance level and the offer name;
        /// the response is ignored and any exception is swallowed.
        /// </summary>
        public async Task SendOfferAcceptedRequestAsync(string offerName)
        {
            if (OfferRequest == null)
            {
                return;
            }

            try
            {
                OfferRequest.AcceptanceLevel = "IPSA";
                OfferRequest.OfferName = offerName;
                await _mastiffClient.GetOffers(OfferRequest);

                // Clearing these keeps later sends of the same request from carrying the
                // acceptance; if the call threw, they stay set until the next load rebuilds the
                // request.
                OfferRequest.AcceptanceLevel = null;
                OfferRequest.OfferName = null;
            }
            catch
            {

            }
        }

        public async Task<GetOfferResponse> LoadOffersAsync(bool isForTestResults)
        {
                // Skip loading offers when privacy settings are managed
                if (_privacySettings.IsManaged)
                {
                    // Under managed privacy the client is never called: the request returns to its
                    // defaults, offers are cleared, listeners are told, and null is returned.
                    InitializeOfferRequest();
                    OfferResponse = null;
                    OffersChanged?.Invoke(this, EventArgs.Empty);
                    return null;
                }

                IsLoadingOffers = true;

                // Trigger a hardware/device info refresh so MainSystem is populated before
                // computing the active health string.
                if (_uiState.MainSystem == null)
                {
                    // MainSystem supplies the model number, device name and warranty data used by
                    // SetOfferRequestParameters.
                    await _uiState.RefreshDevicesListAsync();
                }

                RequestGuid = GenerateRequestId();

                IsForTestResults = isForTestResults;

                InitializeOfferRequest();
                await SetOfferRequestParameters(isForTestResults);

                try
                {
                    var newResponse = await _mastiffClient.GetOffers(OfferRequest);
                    // Merge offers for test results page
                    if (isForTestResults && OfferResponse?.Offers?.Offer != null && newResponse?.Offers?.Offer != null)
                    {
                            var mergedOffers = OfferResponse.Offers.Offer.ToList();
                            foreach (var newOffer in newResponse.Offers.Offer)
                            {
                                var index = mergedOffers.FindIndex(offer => !string.IsNullOrWhiteSpace(offer.Category) &&
                                                                            !string.IsNullOrWhiteSpace(newOffer.Category) &&
                                                                            offer.Category.Equals(newOffer.Category, StringComparison.OrdinalIgnoreCase));

                                if (index >= 0)
                                {
                                    mergedOffers[index] = newOffer;
                                }
                                else
                                {
                                    mergedOffers.Add(newOffer);
                                }

                            }
                            OfferResponse.Offers.Offer = mergedOffers.ToArray();
                    }
                    else
                    {
                        // Every other case replaces the response outright, including with a null
                        // result.
                        OfferResponse = newResponse;
                    }

                }
                catch
                {

                }


                // Notifies even when the call threw; in that case OfferResponse still holds its
                // previous value.
                OffersChanged?.Invoke(this, EventArgs.Empty);

                IsLoadingOffers = false;
                return OfferResponse;
        } 


    /// <summary>
    /// Unlike LoadOffersAsync it never merges, and it sends failures combined from history and the
    /// current run.
    /// </summary>
    public async Task<GetOfferResponse> LoadOffersFullRefreshAsync()
    {
            // Skip loading offers when privacy settings are managed
            if (_privacySettings.IsManaged)
            {
                InitializeOfferRequest();
                OfferResponse = null;
                OffersChanged?.Invoke(this, EventArgs.Empty);
                return null;
            }

            IsLoadingOffers = true;

            // Trigger a hardware/device info refresh so MainSystem is populated before
            // computing the active health string.
            if (_uiState.MainSystem == null)
            {
                await _uiState.RefreshDevicesListAsync();
            }

            RequestGuid = GenerateRequestId();

            IsForTestResults = false;

            InitializeOfferRequest();
            await SetOfferRequestParameters(false);

            // Overrides the ActiveHealth that SetOfferRequestParameters set for non-test-results
            // mode with the combined failure list.
            if (OfferRequest != null)
            {
                OfferRequest.User.PageId = "RecommendOffers";
                OfferRequest.User.ActiveHealth = GetFailureTestResultJson();
            }

            try
            {
                var newResponse = await _mastiffClient.GetOffers(OfferRequest);
                OfferResponse = newResponse;

            }
            
            catch
            {

            }

            OffersChanged?.Invoke(this, EventArgs.Empty);

            IsLoadingOffers = false;
            return OfferResponse;
    }

        private async void OnPrivacySettingsChanged(object sender, EventArgs e)
        {
            // Reloads in the mode of the last LoadOffersAsync call, so a page showing test results
            // keeps merging.
            await LoadOffersAsync(IsForTestResults);
    }

    private async void OnUiStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only a change of the active language triggers a reload, and that reload always uses the
        // non-test-results mode.
        if (e.PropertyName == nameof(IUiState.ActiveLanguageCode))
        {
            await LoadOffersAsync(false);
        }
    }

        /// <summary>
        /// Get the latest failed test result of each test from history
        ///  </summary>
        /// <returns></returns>
        private List<TestResultItem> GetAllCurrentTestResult()
        {
            if (_testState.TestHistory == null)
            {
                return new List<TestResultItem>();
            }

            // Get all test history items, then filter to only latest test for each TestId
            var allTestResults = _testState.TestHistory
                .GroupBy(r => r.TestId)
                .Select(g => g.OrderByDescending(r => r.HistoryRecord.StopTime).First())
                .Where(result => result.ResultStatus == TestResultStatus.Failed)
                .ToList();

            return allTestResults;
        }

        /// <summary>
        /// Get the latest failed test result of each test from the tests currently run
        ///  </summary>
        /// <returns></returns>
        private List<TestResultItem> GetAllCurrentTestResultForTestResults()
        {
            if (_testState.CurrentTestsRan == null)
            {
                return new List<TestResultItem>();
            }

            // Get all current test items, then filter to only latest test for each TestId
            var allTestResults = _testState.CurrentTestsRan
                .Where(result => result.TestResultItem != null)
                .Select(result => result.TestResultItem)
                .GroupBy(r => r.TestId)
                .Select(g => g.OrderByDescending(r => r?.HistoryRecord?.StopTime).First())
                .Where(result => result.ResultStatus == TestResultStatus.Failed)
                .ToList();

            return allTestResults;
        }

        /// <summary>
        /// Gets all failed tests from history, then replaces with failed tests from current test results
        /// </summary>
        private List<TestResultItem> GetAllCurrentTestResultForActiveHealth()
        {
            var historyTests = GetAllCurrentTestResult(); // From history (stale)
            var currentTests = GetAllCurrentTestResultForTestResults(); // From current ran

            // Combine and get latest for each TestId
            var combined = historyTests.Concat(currentTests)
                .GroupBy(r => r.TestId)
                .Select(g => g.OrderByDescending(r => r.HistoryRecord?.StopTime).First())
                .ToList();

            return combined;
        }

        private string GetActiveHealthTestResultJson()
        {
            var failedTestResults = GetAllCurrentTestResult();
            return BuildTestResultJson(failedTestResults);
        }

        private string GetAllTestResultJson()
        {
            var failedTestResults = GetAllCurrentTestResultForTestResults();
            return BuildTestResultJson(failedTestResults);
        }

        private string GetFailureTestResultJson()
        {
            var failedTestResults = GetAllCurrentTestResultForActiveHealth();
            return BuildTestResultJson(failedTestResults);
        }

        private string BuildTestResultJson(List<TestResultItem> testResults)
        {
            // Only results started within 14 days of local now are sent, and entries without a
            // HistoryRecord are dropped.
            var twoWeeksAgo = DateTime.Now.AddDays(-14);
            // Each result gives "id;status;errorcode", joined with ";", so two results yield six
            // fields; an empty list yields an empty string.
            return string.Join(";", testResults.Where(r => r.HistoryRecord != null && r.HistoryRecord.StartTime >= twoWeeksAgo).Select(r => $"{r.HistoryRecord.Id};{r.ResultStatus.ToString()};{r.HistoryRecord.ErrorCode}"));
        }
        public bool IsLatestTestFailure(TestResultItem testResultItem)
        {
            if (testResultItem == null || _testState?.TestHistory == null)
            {
                return false;
            }

            // Finds the latest history entry for the same TestId; the item counts only if it is
            // that entry, compared with ==, and it failed.
            var latestTestResult = _testState.TestHistory
                .Where(result => result.TestId == testResultItem.TestId)
                .OrderByDescending(r => r.HistoryRecord.StopTime)
                .FirstOrDefault();

            return latestTestResult != null &&
                   latestTestResult == testResultItem &&
                   testResultItem.ResultStatus == TestResultStatus.Failed;
        }

        public List<MastiffOffer> GetOffersBySectionName(string sectionName)
        {
            if (!ContainsOffers())
            {
                return null;
            }

            // Dashes are removed from Category and it is trimmed before the prefix check, but not
            // from sectionName: Category "Hard-Drive:Promo" matches sectionName "harddrive".
            return OfferResponse?.Offers.Offer
                    .Where(offer => offer.Category != null &&
                                  offer.Category.Replace("-", string.Empty).Trim().StartsWith(sectionName + ":", StringComparison.OrdinalIgnoreCase))
                    .ToList();
        }

    public List<MastiffOffer> GetCardOffersBySectionName(string sectionName)
    {
        var offers = GetOffersBySectionName(sectionName);
        // Card offers need a title, an image URL and a button URL; null is returned when there are
        // no offers at all.
        return offers?.Where(
                offer => !string.IsNullOrWhiteSpace(offer.DisplayTitle) &&
                         !string.IsNullOrWhiteSpace(offer.ImageURL) &&
                         !string.IsNullOrWhiteSpace(offer.DisplayButtonURL))
            .ToList();
    }

    public MastiffOffer GetOfferByTestResultItem(TestResultItem testResultItem)
    {
        if (testResultItem == null || !ContainsOffers())
        {
            return null;
        }
        
        // HistoryRecord must not be null. The id is trimmed, its dashes removed and upper-cased,
        // so "ab-12" matches a Category starting "AB12:" or "ab-12:"; the first match wins.
        var testId = testResultItem.HistoryRecord.Id.ToString().Trim().Replace("-", string.Empty).ToUpper();
        return OfferResponse?.Offers.Offer.Where(offer => !string.IsNullOrWhiteSpace(offer.Category))
            .FirstOrDefault(offer =>
                offer.Category.Replace("-", string.Empty)
                    .ToUpper()
                    .StartsWith(testId + ":", StringComparison.OrdinalIgnoreCase));
    }

    public void Dispose()
        {
            _privacySettings.PrivacySettingsChanged -= OnPrivacySettingsChanged;
            _uiState.PropertyChanged -= OnUiStatePropertyChanged;
            _testState.OnTestSummaryClosed -= OnTestSummaryClosedEvent;
        }

        private async Task OnTestSummaryClosedEvent(List<TestResultItem> testResults)
        {
            // Only a closed summary with at least one failure triggers a full refresh; a null or
            // all-passed list does nothing.
            if (testResults != null && testResults.Any(r => r.ResultStatus == TestResultStatus.Failed))
            {
                await LoadOffersFullRefreshAsync();
            }
        }

        public void NotifyOffersChanged()
        {
            // Lets other code prompt listeners to re-read the current offers without starting a
            // load.
            OffersChanged?.Invoke(this, EventArgs.Empty);
        }
    }
