using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text;
using ZALRIRA.ApiClients.Methone.Models;
using ZALRIRA.ApiClients.Methone.Models.Abstract;
using ZALRIRA.ApiClients.Models;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Enums;
using ZALRIRA.ApiClients.BelraRo;
using ZALRIRA.ApiClients.BelraRo.Localizations;
using ZALRIRA.ApiClients.BelraRo.Models;

namespace ZALRIRA.ApiClients.Methone;

/// <summary>
/// Provides methods to interact with the Methone API for device registration, warranty lookup,
/// and device information retrieval. Supports both public anonymous access and authenticated access.
/// </summary>
public class MethoneClient : BelraRoClient, IMethoneClient
{
    private const string _defaultMethoneBaseAddress = "https://api2-methone.example";
    /// <summary>
    /// The settings' ApiBaseAddress, else the built-in address.
    /// </summary>
    private readonly string _methoneBaseAddress;
    private const string _methoneApiEndpoint = "v4/";

    private readonly BelraRoLocalizerContext _localizerContext;
    private readonly HttpClient _methonePublicClient;
    private HttpClient? _methoneAuthedClient;
    /// <summary>
    /// nameof on a namespace yields only its last segment, so this is "Methone".
    /// </summary>
    private string _appClientId = nameof(ZALRIRA.ApiClients.Methone);

    /// <summary>
    /// Initializes a new instance of the <see cref="MethoneClient"/> class
    /// with the specified settings.
    /// </summary>
    /// <param name="belraRoSettings">The settings to use for the client
    /// configuration.</param>
    public MethoneClient(
        ApiClientSettings<IApiClient> belraRoSettings
        ,BelraRoLocalizerContext localizerContext) : base(belraRoSettings, localizerContext)
    {
        _methoneBaseAddress = string.IsNullOrWhiteSpace(belraRoSettings.ApiBaseAddress) ? _defaultMethoneBaseAddress : belraRoSettings.ApiBaseAddress;
        _methonePublicClient = new() { BaseAddress = new Uri(_methoneBaseAddress) };
        // The public client carries only the client ID header, with no authorization, for the
        // anonymous lookups.
        _methonePublicClient.DefaultRequestHeaders.Add("X-HP-ClientID", _appClientId);
        OnAuthenticationTokenChanged += HandleOnAuthenticationTokenChanged;
        _localizerContext = localizerContext;
    }

    private Task HandleOnAuthenticationTokenChanged(IAuthenticationResponse authResponse)
    {
        // A blank token drops the authenticated client, so the guarded methods throw until a new
        // token arrives.
        if (string.IsNullOrWhiteSpace(authResponse?.AccessToken))
        {
            _methoneAuthedClient = null;
            return Task.CompletedTask;
        }

        // Each new token builds a fresh client carrying both the client ID and the authorization
        // header. TokenType falls back to "Bearer" when absent.
        _methoneAuthedClient = new HttpClient
        {
            BaseAddress = new Uri(_methoneBaseAddress)
        };
        _methoneAuthedClient.DefaultRequestHeaders.Add("X-HP-ClientID", _appClientId);
        _methoneAuthedClient.DefaultRequestHeaders.Authorization =
            new AuthenticationHeaderValue(authResponse.TokenType ?? "Bearer", authResponse.AccessToken);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Retrieves a collection of devices registered to the currently authenticated user.
    /// </summary>
    /// <returns>A <see cref="Task{DevicesResponse}"/>.</returns>
    /// <exception cref="NullReferenceException">
    /// Thrown when <see cref="_methoneAuthedClient"/> is not initialized.
    /// </exception>
    public async Task<DevicesResponse?> GetRegisteredDevices(
        CancellationToken ct = default)
    {
        // The authenticated client exists only after a token-changed event delivered a non-blank
        // access token.
        if(_methoneAuthedClient is null)
        {
            throw new NullReferenceException("Please authenticate to access this feature.");
        }

        try
        {
            // The field is read again after this await, so if the refresh raises the token-changed
            // handler, the rebuilt client is the one used.
            var refreshToken = await RefreshTokenIfNeeded();

            // Refresh outcomes other than these two end the call with null instead of an
            // exception.
            if (refreshToken != RefreshStatus.Success
                && refreshToken != RefreshStatus.NoOperationNeeded)
            {
                return default;
            }

            var response = await _methoneAuthedClient
                .GetAsync(_methoneApiEndpoint + "devices/registered", ct);

            return await response.Content.ReadFromJsonAsync<DevicesResponse>(ct);

        }
        catch (Exception ex)
        {
            throw;
        }

    }

    /// <summary>
    /// Registers a product using the provided device information.
    /// </summary>
    public async Task RegisterAProduct(ProductRegistrationRequest deviceInfo, CancellationToken ct)
    {
        if (_methoneAuthedClient is null)
        {
            throw new NullReferenceException("Please authenticate to access this feature.");
        }

        try
        {
            var refreshToken = await RefreshTokenIfNeeded();

            if (refreshToken != RefreshStatus.Success
                && refreshToken != RefreshStatus.NoOperationNeeded)
            {
                return;
            }

            await _methoneAuthedClient
                .PostAsJsonAsync("products/register", deviceInfo, ct);

            throw new NotImplementedException(
                "Need a successful registration response to get out/response structure "
                + "to tie into model and eventually widen the signature to capture that.");
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// Retrieves the warranty status for a specified device.
    /// </summary>
    /// <param name="deviceId">The unique numeric device identifier.</param>
    /// <param name="countryCode">
    /// Optional two-letter country code (e.g. "US").
    /// </param>
    /// <param name="forceRefresh">
    /// When <see langword="true"/> appends <c>reset=TRUE</c>, ignoring the 30-day warranty cache.
    /// </param>
    /// <returns>A <see cref="WarrantyStatusResponse"/></returns>
    /// <exception cref="NullReferenceException">
    /// Thrown when <see cref="_methoneAuthedClient"/> is <see langword="null"/>.
    /// </exception>
    public async Task<WarrantyStatusResponse?> GetWarrantyStatus(
        long deviceId,
        string? countryCode = default,
        bool forceRefresh = false,
        CancellationToken ct = default)
    {
        if (_methoneAuthedClient is null)
        {
            throw new NullReferenceException("Please authenticate to access this feature.");
        }

        var uriBuilder = new UriBuilder(new Uri(_methoneAuthedClient.BaseAddress!, _methoneApiEndpoint + "warranty/" + deviceId));

        if (!string.IsNullOrWhiteSpace(countryCode))
        {
            uriBuilder.Query = $"country={countryCode}";
        }

        if (forceRefresh)
        {
            // The Query getter already includes the leading '?', so the existing query is
            // extended. For example, country=US gives "?country=US&reset=TRUE". When there is no
            // query, the null concatenates as empty and only "reset=TRUE" is set.
            uriBuilder.Query +=
                (string.IsNullOrWhiteSpace(uriBuilder.Query) ? null! : "&") + "reset=TRUE";
        }

        try
        {
            var refreshToken = await RefreshTokenIfNeeded();

            if (refreshToken != RefreshStatus.Success
                && refreshToken != RefreshStatus.NoOperationNeeded)
            {
                return default;
            }

            var response = await _methoneAuthedClient.GetAsync(
                    uriBuilder.Uri,
                    ct);

            return await response.Content.ReadFromJsonAsync<WarrantyStatusResponse>(ct);
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// Retrieves warranty information for a device using an anonymous (unauthenticated) request.
    /// </summary>
    /// <param name="serialNumber">The serial number of the device.</param>
    /// <param name="productNumber">Optional product number of the device.</param>
    /// <param name="countryCode">
    /// Optional two-letter country code (e.g., "US"); not included in the request.
    /// </param>
    /// <param name="locale">
    /// Optional locale in <c>*language_REGION*.encoding@variant</c> format
    /// (e.g., "en_CA", "fr_CA", "dev"); not included in the request.
    /// </param>
    /// <param name="utcOffset">
    /// Optional UTC offset in <c>+hh:mm</c> or <c>-hh:mm</c> format. Defaults to device's local offset when null.
    /// </param>
    /// <param name="clientId">Caller's allocated client identifier.</param>
    /// <returns>A <see cref="Task{WarrantyStatusResponse}"/>    
    /// </returns>
    public async Task<WarrantyStatusResponse?> GetWarrantyStatus(
        string serialNumber,
        string? productNumber = null,
        string? countryCode = null,
        string? locale = null,
        string? utcOffset = null,
        string clientId = "EAS",
        CancellationToken ct = default)
    {
        // The path has no leading slash, so it resolves against the base address root.
        var requestUri = "v4/warranty";

        if (utcOffset is null)
        {
            // TimeSpan.ToString() gives "hh:mm:ss" with a leading '-' only when negative, so
            // keeping the first two parts yields "05:30" or "-05:00". Positive offsets carry no
            // '+'.
            utcOffset = string.Join(":", TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).ToString().Split(':')[..2]);
        }

        // A caller who passes an empty or blank string skips utcOffset entirely; only null falls
        // back to the local offset.
        if (!string.IsNullOrWhiteSpace(utcOffset))
        {
            // An offset with no sign counts as positive. The sign goes out percent-encoded ("%2b"
            // is '+', "%2d" is '-') because a bare '+' in a query string can be read as a space.
            // For example, "05:30" becomes "%2b05:30" and "-05:00" becomes "%2d05:00".
            if (utcOffset.Contains('+') || !utcOffset.Contains('-'))
            {
                utcOffset = utcOffset.Replace("+", string.Empty);
                utcOffset = utcOffset.Insert(0, "%2b");
            }
            else
            {
                utcOffset = utcOffset.Replace("-", string.Empty);
                utcOffset = utcOffset.Insert(0, "%2d");
            }

            requestUri += $"?utcOffset={utcOffset}";
        }

        try
        {
            var response = await _methonePublicClient
                .PostAsJsonAsync(
                    requestUri,
                    new WarrantyStatusRequest
                    {
                        ClientId = clientId,
                        Devices = new WarrantyStatusRequestDevice[] { new() { SerialNumber = serialNumber, ProductNumber = productNumber} },
                    },
                    ct);

            var warrantyLookup = await response.Content.ReadFromJsonAsync<WarrantyStatusResponse>(ct);

            // A null or empty result is replaced by a single no-warranty device, so callers always
            // get at least one device entry.
            if (warrantyLookup is null || !warrantyLookup.Devices.Any())
            {
                //assume no warranty and replace anything that's noticed.
                warrantyLookup = new()
                {
                    Devices = [new() { Status = "NO Warranty", State = "NOAPPLICABLE", StatusDetail="NO Warranty",  StatusCode = Models.Enums.ObligationStatusCode.No_warranty }]
                };
            }

            return warrantyLookup;
        }
        catch (Exception ex)
        {
            // Only these two exception types get a fault entry; any other exception leaves the
            // list empty but still returns the no-warranty device. TaskCanceledException derives
            // from OperationCanceledException, so timeouts land under "Canceled".
            var faultItemList = new List<FaultItem>();

            switch (ex)
            {
                case HttpRequestException:

                    faultItemList = [new() { StatusText = "Inaccessible endpoint" }];
                    break;

                case OperationCanceledException:

                    faultItemList = [new() { StatusText = "Canceled" }];
                    break;
            }

            var faultResponse = new WarrantyStatusResponse();
            ((ResponseModelBase)faultResponse).FaultItemList = faultItemList;
            faultResponse.Devices = [new() { Status = "NO Warranty", State = "NOAPPLICABLE", StatusDetail = "NO Warranty", StatusCode = Models.Enums.ObligationStatusCode.No_warranty }];

            return faultResponse;
        }
    }

    /// <summary>
    /// Retrieves detailed information about a device by product number.
    /// </summary>
    /// <param name="productNumber">The unique product number of the device.</param>
    /// <param name="locale">
    /// Optional locale string in the format conforming to
    /// *language_REGION*.encoding@variant spec (e.g. "en_CA", "fr_CA", "dev").
    /// Parts of the format are optional.
    /// </param>
    /// <param name="clientId">
    /// Caller's allocated client identifier. Defaults to "EAS" when not provided.
    /// </param>
    /// <returns>A task representing the asynchronous operation. The task result
    /// contains the <see cref="DeviceInfoResponse"/>.</returns>
    public async Task<DeviceInfoResponse?> GetDeviceInformation(
        string productNumber,
        string? locale = null,
        string clientId = "EAS",
        CancellationToken ct = default)
    {
        var queryStringBuilder = new StringBuilder();

        if (!string.IsNullOrWhiteSpace(locale))
        {
            queryStringBuilder.Append($"locale={Uri.EscapeDataString(locale)}");
        }

        if (!string.IsNullOrWhiteSpace(productNumber))
        {
            // Locale always comes before prodNum. For example, "en_CA" and "X1" give
            // "?locale=en_CA&prodNum=X1".
            if (queryStringBuilder.Length > 0)
            {
                queryStringBuilder.Append('&');
            }

            queryStringBuilder.Append($"prodNum={Uri.EscapeDataString(productNumber)}");
        }

        // The '?' is added only when at least one parameter was written; with neither, the bare
        // path is requested.
        if (queryStringBuilder.Length > 0)
        {
            queryStringBuilder.Insert(0, '?');
        }

        var relativeEndpoint = "v4/devices/info" + queryStringBuilder;

        try
        {
            var response = await _methonePublicClient
                .GetAsync(relativeEndpoint, ct);

            return await response.Content.ReadFromJsonAsync<DeviceInfoResponse>(ct);

        }
        catch (Exception ex)
        {
            var faultItemList = new List<FaultItem>();

            switch (ex)
            {
                case HttpRequestException:

                    faultItemList.Add(new()
                    {
                        StatusText = "Inaccessible endpoint"
                    });
                    break;

                case OperationCanceledException:

                    faultItemList.Add(new()
                    {
                        StatusText = "Canceled",
                    });
                    break;
            }

        }

        // Reached only after an exception, so every failure of this lookup yields null.
        return default;
    }

    public override void Dispose()
    {
        // Unsubscribing first stops token changes raised after disposal from building a new
        // authenticated client.
        OnAuthenticationTokenChanged -= HandleOnAuthenticationTokenChanged;

        _methoneAuthedClient?.CancelPendingRequests();

        base.Dispose();
    }
}
