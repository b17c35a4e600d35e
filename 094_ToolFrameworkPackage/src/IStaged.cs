/*
 * Describes one staged run by its sequence, instance, duration and IToolContext.
 */
using System;

namespace ToolFrameworkPackage;

public interface IStaged
{
    int Sequence { get; }

    string Instance { get; }

    TimeSpan Duration { get; }

    IToolContext ToolContext { get; }
}
