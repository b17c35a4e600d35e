using System;

namespace WelroLia.NamedPipe.Security
{
    /// <summary>
    /// Bit values combined with OR into dwProvFlags; WINTRUST_DATA sets only Safer (0x100).
    /// </summary>
    [Flags]
    internal enum TrustProviderFlags
    {
        UseIE4Trust = 1, // 0x1
        NoIE4Chain = 2, // 0x2
        NoPolicyUsage = 4, // 0x4
        RevocationCheckNone = 16, // 0x10
        RevocationCheckEndCert = 32, // 0x20
        RevocationCheckChain = 64, // 0x40
        RecovationCheckChainExcludeRoot = 128, // 0x80
        Safer = 256, // 0x100
        HashOnly = 512, // 0x200
        UseDefaultOSVerCheck = 1024, // 0x400
        LifetimeSigning = 2048, // 0x800
    }
}
