/*
 * Enumerates test categories, such as fast or extended system test membership.
 */
namespace Interfaces
{
    public enum TestProperties
    {
        Generic,
        IncludedInFastSystemTest,
        IncludedInExtendedSystemTest,
        Stressor,
        Interactive
    }
}
