/*
 * Selects which union member WINTRUST_DATA points at: File is one and Catalog is two.
 */
namespace WelroLia.NamedPipe.Security
{
    internal enum UnionChoice
    {
        File = 1,
        Catalog,
        Blob,
        Signer,
        Cert
    }
}
