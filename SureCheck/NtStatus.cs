// Part of the SureCheck host (093): the status WinVerifyTrust returns for a trusted file
// (SureCheck.Security.WinTrust.IsTrusted).
namespace SureCheck.Security
{
    internal enum NtStatus : uint
    {
        STATUS_SUCCESS = 0x00000000
    }
}
