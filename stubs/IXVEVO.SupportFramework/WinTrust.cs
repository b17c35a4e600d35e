// Stand-in for the vendor support-framework SDK (IXVEVO.SupportFramework.Common.Security.WinTrust):
// checks that a file carries the vendor's code signature. Only the Windows trust provider can
// verify it; here no file counts as signed.
using System.IO;

namespace IXVEVO.SupportFramework.Common.Security
{
    public static class WinTrust
    {
        public static bool VerifyHPSignature(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            return false;
        }
    }
}
