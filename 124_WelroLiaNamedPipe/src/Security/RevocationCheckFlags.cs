/*
 * Revocation setting stored in WINTRUST_DATA: None is zero and WholeChain is one.
 */
namespace WelroLia.NamedPipe.Security
{
    internal enum RevocationCheckFlags
    {
        None,
        WholeChain
    };
}
