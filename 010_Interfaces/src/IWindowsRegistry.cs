/*
 * Reads and writes whether the user agreed to the privacy statement.
 */
namespace Interfaces
{
    public interface IWindowsRegistry
    {
        bool UserAgreedToPrivacyStatement { get; set; }
    }
}
