/*
 * Channel kinds, read and written as JSON through a snake-case converter factory.
 */
using ZALRIRA.ApiClients.Models;

using System.Text.Json.Serialization;

namespace ZALRIRA.ApiClients.Methone.Models.Enums;

[JsonConverter<Capabilities, SnakeCaseConverterFactory>]
public enum Capabilities
{
    SMS,
    Voice,
    Fax
}
