/*
 * Reports whether any drive listed by the WMI handler has the type "IDE", compared
 * case-insensitively. The constructor rejects a null handler.
 */
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    public class StorageEnvironment(WmiHandler wmi) : IStorageEnvironment
    {
        private readonly WmiHandler _wmi = wmi ?? throw new ArgumentNullException(nameof(wmi));

        public bool HasIdeDrive()
        {
            return _wmi.HardDrive.Any(b => string.Equals(b.Type, "IDE", StringComparison.InvariantCultureIgnoreCase));
        }

    }
}
