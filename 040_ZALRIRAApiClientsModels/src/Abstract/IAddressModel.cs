// ReSharper disable InconsistentNaming

namespace ZALRIRA.ApiClients.Models.Abstract;

/// <summary>
/// Contract for one address record: address lines, locality, region, postal and country strings,
/// labels, and Primary and HppFlag switches. It carries no behaviour, so rules such as a single
/// primary entry are up to implementers.
/// </summary>
public interface IAddressModel
{
    string Id { get; set; }

    string AddressBookAlias { get; set; }

    string Country { get; set; }

    string District { get; set; }

    string FullName { get; set; }

    bool HppFlag { get; set; }

    string HppTimezone { get; set; }

    string Line1 { get; set; }

    string Line2 { get; set; }

    string Line3 { get; set; }

    string Locality { get; set; }

    string PostalCode { get; set; }

    bool Primary { get; set; }

    string Region { get; set; }

    string Role { get; set; }

    string Type { get; set; }
}
