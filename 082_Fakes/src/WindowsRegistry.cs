/*
 * Keeps the privacy agreement flag only in memory; it starts false.
 */
using Interfaces;

namespace Fakes
{
    public class WindowsRegistry : IWindowsRegistry
    {
        public bool UserAgreedToPrivacyStatement { get; set; }
    }
}
