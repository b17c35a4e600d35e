/*
 * Exposes the tool id, instance and sequence read-only; only Duration is settable.
 */
using System;

namespace ToolFrameworkPackage
{
    public interface IStagedKey
    {
        string Instance { get; }
        int Sequence { get; }
        TimeSpan Duration { get; set; }
        Guid Id { get; }
    }
}
