/*
 * Enums for warranty and support responses, each bound by attribute to a snake-case, title-case or
 * kebab-case JSON converter factory.
 */
using ZALRIRA.ApiClients.Models;

using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.Methone.Models.Enums;

[JsonConverter<Target, SnakeCaseConverterFactory>]
public enum Target
{
    LocalProcess,
    NPCRedirector,
    CPCRedirector,
    ViewerContent,
    VirtualAgent,
}

/// <summary>
/// The tens digit groups the offering and the units digit gives its state (0 unknown, 1 active, 2
/// pending, 3 cancelled), so 62 is InstantInk_Pending; no member has the value 0.
/// </summary>
[JsonConverter<SupportCode, TitleCaseConverterFactory>]
public enum SupportCode
{
    InstantInkPlatinum_Unknown = 10,
    InstantInkPlatinum_Active = 11,
    InstantInkPlatinum_Pending = 12,
    InstantInkPlatinum_Cancelled = 13,
    HPOneSubscription_Unknown = 20,
    HPOneSubscription_Active = 21,
    HPOneSubscription_Pending = 22,
    HPOneTransactional_Unknown = 30,
    HPOneTransactional_Active = 31,
    HPActiveCare_Active = 41,
    HPPlus_Unknown = 50,
    HPPlus_Active = 51,
    InstantInk_Unknown = 60,
    InstantInk_Active = 61,
    InstantInk_Pending = 62,
    InstantInk_Cancelled = 63,
    RMAEnabled_Active = 71,
}

[JsonConverter<SubscriptionStatusCode, KebabCaseConverterFactory>]
public enum SubscriptionStatusCode
{
    NotSpecified,
    Active,
    Cancelled,
    OnHold,
}

/// <summary>
/// Members up to NoSerialNumber take 0 through 13, the next four are set explicitly, and
/// No_warranty follows 25, so its value is 26.
/// </summary>
[JsonConverter<ObligationStatusCode, KebabCaseConverterFactory>]
public enum ObligationStatusCode
{
    NotSpecified,
    ExtendedCoverage,
    UnderCoverage,
    CoverageExpiring,
    WarrantyUnknown,
    CoverageExpired,
    MissingInformation,
    WarrantyRemoved,
    WarrantyWithdrawn,
    SoldWithoutWarranty,
    SoldByReseller,
    RefurbishedProduct,
    CountryMismatch,
    NoSerialNumber,
    ActiveSubscription = 21,
    PendingSubscription  = 22,
    SignInRequired = 24,
    SignedInToWrongAccount = 25,
    No_warranty,
}
