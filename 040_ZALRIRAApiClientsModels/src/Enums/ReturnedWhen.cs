/*
 * Rules that ReturnRuleAttribute attaches to profile attributes; Unknown marks a missing rule.
 */
using System.ComponentModel.DataAnnotations;

namespace ZALRIRA.ApiClients.Models.Enums;

public enum ReturnedWhen
{
    Default,
    Request,
    Always,
    Never,
    Unknown,
}
