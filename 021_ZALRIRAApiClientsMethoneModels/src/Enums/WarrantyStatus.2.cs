/*
 * Warranty states, mapped to and from JSON by the title-case converter factory.
 */
using ZALRIRA.ApiClients.Models;

using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.Methone.Models.Enums;

[JsonConverter<WarrantyStatus, TitleCaseConverterFactory>]
public enum WarrantyStatus
{
    UnknownWarranty,
    UnderWarranty,
    WarrantyExpiring,
    WarrantyExpired,
    ExtendedWarranty
}
