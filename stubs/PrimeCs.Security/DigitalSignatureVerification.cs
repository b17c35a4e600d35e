// Stand-in for the vendor library PrimeCs.Security (Authenticode check of a file's embedded
// signature through the Windows trust provider). No trust provider can be reached here, so no
// file counts as verified.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PrimeCs.Security
{
    public static class DigitalSignatureVerification
    {
        /// <summary>True only when the file exists and its embedded signature is verified.</summary>
        public static bool VerifyEmbeddedSignature(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            // Only the Windows trust provider can verify the signature; elsewhere it stays unverified.
            return false;
        }
    }
}
