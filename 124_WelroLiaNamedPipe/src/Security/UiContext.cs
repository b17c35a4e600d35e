/*
 * UI context values for WINTRUST_DATA; Execute, which is zero, is the one its constructor sets.
 */
namespace WelroLia.NamedPipe.Security
{
    internal enum UIContext
    {
        Execute,
        Install
    }
}
