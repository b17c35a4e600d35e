using System;
using System.Security.Principal;

namespace IXVEVO.Vision.Utils.CDXClientInterface.AdditionalOperations
{
    /// <summary>
    /// The other half of WindowsAdminCheck: the account the process runs as.
    /// </summary>
    partial class WindowsAdminCheck
    {
        private static string GetCurrentUserName()
        {
            return OperatingSystem.IsWindows() ? WindowsIdentity.GetCurrent().Name : Environment.UserName;
        }
    }
}
