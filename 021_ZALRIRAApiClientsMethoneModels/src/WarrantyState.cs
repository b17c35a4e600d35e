/*
 * Immutable description of one obligation status: every property must be set at creation and
 * cannot change afterward.
 */
using ZALRIRA.ApiClients.Methone.Models.Enums;

namespace ZALRIRA.ApiClients.Methone.Models;

public record WarrantyState
{
    public required string StateTextKey { get; init; }
    public required string State { get; init; }
    public required string Status { get; init; }
    public required string StatusDetail { get; init; }
    public required ObligationStatusCode StatusCode { get; init; }
    public required string Caption { get; init; }
}
