/*
 * Lists four installer states; an unassigned value defaults to FAILED_TO_INSTALL, the zero member.
 */
namespace WelroLia.Services
{
    public enum FenvaDexRecoveryInstallerState
    {
        FAILED_TO_INSTALL,
        FAILED_TO_UNINSTALL,
        UNINSTALLED,
        INSTALLED
    }
}
