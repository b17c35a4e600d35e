/*
 * Plain enums for address roles and kinds, product categories, profile kinds and relationship
 * codes; none carries its own JSON converter attribute here.
 */
using System.Text.Json.Serialization;

using ZALRIRA.ApiClients.Models;

namespace ZALRIRA.ApiClients.Methone.Models.Enums;

public enum AddressRole
{
    Shipping,
    Billing,
    Mailing,
}

public enum AddressType
{
    Home,
    Business,
    Other
}

/// <summary>
/// Numbering starts at 1, so a default-initialized value of 0 matches no named member.
/// </summary>
public enum ProductType
{
    PrintersAndMultifunction = 1,
    LaptopsAndHybrids = 2,
    Tablets = 3,
    HandheldsAndCalculators = 4,
    DesktopsAndWorkstations = 5,
    Monitors = 6,
    ScannersCopiersFaxes = 7,
    HandheldsAndCalculators2 = 8,
    KeyboardsMiceAndInputDevices = 9
}

public enum ProfileType
{
    Consumer,
    Commercial,
    Partner
}

public enum RelationshipCode
{
    None,
    Registered,
    Owns,
    Claimed,
    Unknown
}
