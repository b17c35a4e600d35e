/*
 * UI choice values for WINTRUST_DATA start at one, so NoUI equals two.
 */
namespace WelroLia.NamedPipe.Security
{
    internal enum UiChoice
    {
        All = 1,
        NoUI,
        NoBad,
        NoGood,
    }
}
