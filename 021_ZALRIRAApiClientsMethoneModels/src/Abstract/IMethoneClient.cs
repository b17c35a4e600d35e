using ZALRIRA.ApiClients.Models.Abstract;
using CancellationToken = System.Threading.CancellationToken;

namespace ZALRIRA.ApiClients.Methone.Models.Abstract;

public interface IMethoneClient : IApiClient
{
    /// <summary>
    /// Takes no device or account argument, so the scope of the returned list comes from the
    /// implementing client.
    /// </summary>
    Task<DevicesResponse> GetRegisteredDevices(CancellationToken ct = default);

    /// <summary>
    /// Queries the warranty endpoint to get warranty details - "Obligation Details" and AssociationDetails("cst")
    /// </summary>
    Task<WarrantyStatusResponse> GetWarrantyStatus(
        long deviceId,
        string? countryCode = null,
        bool forceRefresh = false,
        CancellationToken ct = default);
    /// <summary>
    /// This overload is selected when a string serial number is passed; a long argument goes to the
    /// deviceId overload instead. clientId is "EAS" unless a caller overrides it.
    /// </summary>
    Task<WarrantyStatusResponse> GetWarrantyStatus(
        string serialNumber,
        string? productNumber = null,
        string? countryCode = null,
        string? locale = null,
        string? utcOffset = null,
        string clientId = "EAS",
        CancellationToken ct = default);

    /// <summary>
    /// Queries the device information endpoint
    /// </summary>
    Task<DeviceInfoResponse> GetDeviceInformation(
        string productNumber,
        string? locale = null,
        string clientId = "EAS",
        CancellationToken ct = default);


    /// <summary>
    /// This endpoint's response gets checked like an XML packet despite being JSON
    /// 
    /// C#'s JSON serializer throws an exception, and the way the calling code is structured
    /// makes it difficult to debug network calls with the debugger, so regardless of the fact that
    /// the network call returns a useless result, it'll throw an exception and throw off the logic, so for now we send the request and ignore the response. 
    /// </summary>
    Task RegisterAProduct(ProductRegistrationRequest deviceInfo, CancellationToken ct);
}
