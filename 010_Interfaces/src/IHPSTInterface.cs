/*
 * Saves and restores non-volatile storage, and reports whether it exists.
 */
namespace Interfaces
{
    public interface IHPSTInterface
    {
        void SaveNonVolatileStorage();
        bool NonVolatileStorageExists { get; }
        void RestoreNonVolatileStorage();
    }
}
