using System.Collections.Generic;
using System.Threading.Tasks;
using ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents;

namespace A;

/// <summary>
/// Tells the listeners of the system profile that one hardware entry was accepted, with the
/// values it had before (null when it had none).
/// </summary>
internal static class D
{
    public static Task A(string section, int instanceIndex, Dictionary<string, string> originalValues)
        => SystemProfileChangeNotifier.NotifyAsync([(section, instanceIndex, originalValues)]);
}
