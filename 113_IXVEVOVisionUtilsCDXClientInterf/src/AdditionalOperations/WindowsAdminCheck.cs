/*
 * Decides whether the current process counts as running with local administrator rights for a
 * given handler type, logging each step through the shared CDXCmnData logger. It reads the current
 * user name first. It refuses a fixed set of account names when they are paired with a fixed set
 * of handler class names. Only after that does it ask Windows whether the current identity holds
 * the built-in Administrators role. Any exception along the way is logged and answered with false.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using System.Security.Principal;


namespace IXVEVO.Vision.Utils.CDXClientInterface.AdditionalOperations
{
    partial class WindowsAdminCheck
    {
        public static bool IsLocalWindowsAdmin(Type revertListHandlerType)
        {
            CDXCmnData.GetInstance().LogOut.Normal(0, $"[CDXClientInterface] Is windows admin check for type: {revertListHandlerType.Name}.", 0);
            try
            {
                string userName = GetCurrentUserName();
                CDXCmnData.GetInstance().LogOut.Normal(0, $"[CDXClientInterface] Username for acl condition: {userName}. Type Name: {revertListHandlerType.Name}", 0);
                // A null or empty user name returns false before any role lookup is made.
                if (string.IsNullOrEmpty(userName))
                {
                    return false;
                }

                var usersToBlock = new HashSet<string> { "SYSTEM", "NT AUTHORITY\\SYSTEM", "admin", "Users", "Everyone" };
                var classesToBlock = new HashSet<string> { "HPCDXDeviceDetection", "HPCDXLogIntoBitlocker", "HPCDXDestroySecurityMaterial" };
                // Both sets must match: one of the listed accounts running one of the three listed
                // handler names is refused, while the same account with any other type name goes
                // on to the role check. Matching is case-sensitive, because the sets use the
                // default string comparer.
                if (usersToBlock.Contains(userName) && classesToBlock.Contains(revertListHandlerType.Name))
                {
                    CDXCmnData.GetInstance().LogOut.Normal(0, $"[CDXClientInterface] Blocked privileged execution for user '{userName}' on class '{revertListHandlerType.Name}'.", 0);
                    return false;
                }

                // WindowsIdentity is disposable, so the using block releases it once the role
                // check returns.
                using (var identity = WindowsIdentity.GetCurrent())
                {
                    return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error(555714, $"[CDXClientInterface] IsLocalWindowsAdmin issue for type {revertListHandlerType.Name}: {e.Message}", 0);
                return false;
            }
        }
    }
}
