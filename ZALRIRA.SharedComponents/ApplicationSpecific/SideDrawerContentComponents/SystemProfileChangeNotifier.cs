using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

/// <summary>
/// Tells whoever listens that a batch of system-profile changes was saved or reverted by a tab.
/// </summary>
public static class SystemProfileChangeNotifier
{
    public static event Func<IReadOnlyList<(string SectionName, int InstanceIndex, Dictionary<string, string> OriginalValues)>, Task>? Changed;

    public static Task NotifyAsync(List<(string SectionName, int InstanceIndex, Dictionary<string, string> OriginalValues)> batch)
    {
        var handlers = Changed;
        if (handlers == null) return Task.CompletedTask;
        return Task.WhenAll(handlers.GetInvocationList()
            .Cast<Func<IReadOnlyList<(string SectionName, int InstanceIndex, Dictionary<string, string> OriginalValues)>, Task>>()
            .Select(handler => handler(batch)));
    }
}
