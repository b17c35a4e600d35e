/*
 * Maps obligation status codes to WarrantyState display records and to a short summary text.
 * ToWarrantyState reads a fixed lookup table and falls back to a blank record that carries only
 * the code. GetSimplifiedStatusText ignores that table and checks two separate code arrays
 * instead. Because the table and the arrays are kept apart, a new code must be added to each one
 * that should recognize it.
 */
using System;
using System.Collections.Generic;
using ZALRIRA.ApiClients.Methone.Models;

namespace ZALRIRA.ApiClients.Methone.Models.Enums;

public static class ObligationStatusCodeExtensions
{
    /// <summary>
    /// Codes summarized as "Active"; these four are exactly the table entries whose StateTextKey is
    /// "Active", so the summary and the table agree for them.
    /// </summary>
    private static readonly ObligationStatusCode[] _activeStatuses =
    [
        ObligationStatusCode.ExtendedCoverage,
        ObligationStatusCode.UnderCoverage,
        ObligationStatusCode.CoverageExpiring,
        ObligationStatusCode.ActiveSubscription,
    ];

    /// <summary>
    /// Only CoverageExpired summarizes as "Expired", matching the single table entry whose
    /// StateTextKey is "Expired".
    /// </summary>
    private static readonly ObligationStatusCode[] _expiredStatuses =
    [
        ObligationStatusCode.CoverageExpired,
    ];

    /// <summary>
    /// Holds thirteen entries, each keyed by the same code stored in its StatusCode property. The
    /// values mix plain display text with dotted key strings. StateTextKey is empty except on the
    /// active, expired and two sign-in entries. A duplicate key in this initializer would throw
    /// when the class is first used, which makes every method here unusable. The same instances are
    /// handed out on every call, and this sharing is only possible because WarrantyState has
    /// init-only properties that callers cannot change in place.
    /// </summary>
    private static IReadOnlyDictionary<ObligationStatusCode, WarrantyState> _stateLookup = new Dictionary<ObligationStatusCode, WarrantyState>()
    {
        {
            ObligationStatusCode.ExtendedCoverage,
            new WarrantyState
            {
                StateTextKey = "Active",
                State = "Active",
                Status = "Extended",
                StatusDetail = "warranty.detail.state.2",
                StatusCode = ObligationStatusCode.ExtendedCoverage,
                Caption = "Extended",
            }
        },
        {
            ObligationStatusCode.UnderCoverage,
            new WarrantyState
            {
                StateTextKey = "Active",
                State = "Active",
                Status = "Active",
                StatusDetail = "warranty.detail.state.1",
                StatusCode = ObligationStatusCode.UnderCoverage,
                Caption = "Active",
            }
        },
        {
            ObligationStatusCode.CoverageExpiring,
            new WarrantyState
            {
                StateTextKey = "Active",
                State = "warranty.text.",
                Status = "Active",
                StatusDetail = "warranty.detail.state.3",
                StatusCode = ObligationStatusCode.CoverageExpiring,
                Caption = "Active",
            }
        },
        {
            ObligationStatusCode.WarrantyUnknown,
            new WarrantyState
            {
                StateTextKey = string.Empty,
                State = "warranty.text.",
                Status = "warranty.text.",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.WarrantyUnknown,
                Caption = "warranty.text.",
            }
        },
        {
            ObligationStatusCode.CoverageExpired,
            new WarrantyState
            {
                StateTextKey = "Expired",
                State = "Expired",
                Status = "Expired",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.CoverageExpired,
                Caption = "Expired",
            }
        },
        {
            ObligationStatusCode.MissingInformation,
            new WarrantyState
            {
                StateTextKey = string.Empty,
                State = "Missing Information",
                Status = "Missing Information",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.MissingInformation,
                Caption = "Missing Information",
            }
        },
        {
            ObligationStatusCode.WarrantyRemoved,
            new WarrantyState
            {
                StateTextKey = string.Empty,
                State = "warranty.text.removed",
                Status = "warranty.text.removed",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.WarrantyRemoved,
                Caption = "Removed",
            }
        },
        {
            ObligationStatusCode.CountryMismatch,
            new WarrantyState
            {
                StateTextKey = string.Empty,
                State = "warranty.text.regionMismatch",
                Status = "hp.support.unavailable",
                StatusDetail = "regionMismatch",
                StatusCode = ObligationStatusCode.CountryMismatch,
                Caption = "regionMismatch",
            }
        },
        {
            ObligationStatusCode.NoSerialNumber,
            new WarrantyState
            {
                StateTextKey = string.Empty,
                State = "View Case",
                Status = "view.case",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.NoSerialNumber,
                Caption = "No Serial Number",
            }
        },
        {
            ObligationStatusCode.ActiveSubscription,
            new WarrantyState
            {
                StateTextKey = "Active",
                State = "Active",
                Status = "Active",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.ActiveSubscription,
                Caption = "Active",
            }
        },
        {
            ObligationStatusCode.PendingSubscription,
            new WarrantyState
            {
                StateTextKey = string.Empty,
                State = "Renewal Pending",
                Status = "Renewal Pending",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.PendingSubscription,
                Caption = "Renewal Pending",
            }
        },
        {
            ObligationStatusCode.SignInRequired,
            new WarrantyState
            {
                StateTextKey = "hp.account.none",
                State = "Sign In",
                Status = "sign.in.required",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.SignInRequired,
                Caption = "Sign In",
            }
        },
        {
            ObligationStatusCode.SignedInToWrongAccount,
            new WarrantyState
            {
                StateTextKey = "hp.account.none",
                State = "Switch Account",
                Status = "switch.acct.required",
                StatusDetail = "not.available",
                StatusCode = ObligationStatusCode.SignedInToWrongAccount,
                Caption = "Switch Account",
            }
        },
    };

    /// <summary>
    /// Looks the code up in the shared table and returns the stored record itself rather than a
    /// copy. Any code without an entry, such as a value cast from an integer outside the table,
    /// falls through to the blank record below.
    /// </summary>
    public static WarrantyState ToWarrantyState(this ObligationStatusCode code)
    {
        if (_stateLookup.TryGetValue(code, out var state))
        {
            return state;
        }

        // Every text property is empty, but StatusCode keeps the input so callers can still tell
        // which code was unmapped; a new record is built on each such call.
        return new WarrantyState
        {
            StateTextKey = string.Empty,
            State = string.Empty,
            Status = string.Empty,
            StatusDetail = string.Empty,
            StatusCode = code,
            Caption = string.Empty,
        };
    }

    /// <summary>
    /// Scans the two small arrays in order: for example, UnderCoverage returns "Active" and
    /// CoverageExpired returns "Expired". PendingSubscription is in neither array and returns an
    /// empty string, even though its table entry shows "Renewal Pending". Since the arrays share no
    /// codes, checking the active list first does not change any result.
    /// </summary>
    public static string GetSimplifiedStatusText(this ObligationStatusCode code)
    {
        if (_activeStatuses.Contains(code))
        {
            return "Active";
        }

        if (_expiredStatuses.Contains(code))
        {
            return "Expired";
        }

        // The empty string covers every code that is in neither array, including those that have a
        // table entry.
        return string.Empty;
    }
}
