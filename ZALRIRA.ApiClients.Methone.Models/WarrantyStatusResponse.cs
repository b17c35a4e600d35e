using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using ZALRIRA.ApiClients.Methone.Models.Enums;

namespace ZALRIRA.ApiClients.Methone.Models;

/// <summary>
/// Answer of the warranty endpoints: one entry per device asked for.
/// </summary>
public class WarrantyStatusResponse : ResponseModelBase
{
    public List<WarrantyDevice> Devices { get; set; } = [];
}

/// <summary>
/// Warranty summary of one device; Entitlements holds every warranty/care pack behind it.
/// </summary>
public class WarrantyDevice : System.ICloneable
{
    public string? SerialNumber { get; set; }
    public string? ProductNumber { get; set; }
    public string? Status { get; set; }
    public string? State { get; set; }
    public string? StatusDetail { get; set; }
    public ObligationStatusCode StatusCode { get; set; }
    /// <summary>
    /// Status text in the service's invariant (English) form, not localized.
    /// </summary>
    public string? StatusInvariant { get; set; }
    public string? StatusTextKey { get; set; }
    public string? Caption { get; set; }
    public long? WarrantyType { get; set; }
    public string? WarrantyTypeDescription { get; set; }
    [JsonConverter(typeof(DateTimeJsonConverter))]
    public System.DateTime? WarrantyStartDate { get; set; }
    [JsonConverter(typeof(DateTimeJsonConverter))]
    public System.DateTime? WarrantyEndDate { get; set; }
    public ProductType? ProductType { get; set; }
    /// <summary>
    /// UTC time the warranty was last looked up.
    /// </summary>
    [JsonConverter(typeof(DateTimeJsonConverter))]
    public System.DateTime? LastCheck { get; set; }
    public List<Entitlement>? Entitlements { get; set; }

    /// <summary>
    /// Copy with its own list of entitlement copies.
    /// </summary>
    public object Clone()
    {
        var clone = (WarrantyDevice)MemberwiseClone();
        clone.Entitlements = Entitlements?.Select(e => (Entitlement)e.Clone()).ToList();
        return clone;
    }
}
