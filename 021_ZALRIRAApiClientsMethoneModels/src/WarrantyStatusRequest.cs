using System.Linq;

namespace ZALRIRA.ApiClients.Methone.Models;

/// <summary>
/// Describes the request for the obligation status of devices
/// </summary>
public class WarrantyStatusRequest
{
    /// <summary>A unique value to identify the customer</summary>
    public string ClientId { get; set; } = string.Empty;

    /// <summary>An array of objects containing serial numbers and optional product numbers</summary>
    public WarrantyStatusRequestDevice[] Devices { get; set; } = Enumerable.Empty<WarrantyStatusRequestDevice>().ToArray();
}

/// <summary>
/// One device entry in the request; only the serial number must be supplied.
/// </summary>
public class WarrantyStatusRequestDevice
{
    /// <summary>A unique serial number</summary>
    public required string SerialNumber { get; set; }

    /// <summary>The model or part number. This is optional</summary>
    public string? ProductNumber { get; set; }
}
