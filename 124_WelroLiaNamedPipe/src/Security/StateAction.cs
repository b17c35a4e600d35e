/*
 * State action values for WINTRUST_DATA, numbered zero to four in order, so Verify is one.
 */
namespace WelroLia.NamedPipe.Security
{
    internal enum StateAction
    {
        Ignore,
        Verify,
        Close,
        AutoCache,
        AutoCacheFlush
    };
}
