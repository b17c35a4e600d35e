/*
 * Names five network diagnostic operations, each valued as a distinct power of two.
 */
namespace Diagnostics.Common
{
    enum NetworkOperation
    {
        DiagnoseIncident = 2,
        GetRootCauseInfo = 4,
        GetRepairInfo = 8,
        RepairIncident = 16,
        CloseAndCleanupIncident = 32,
    }
}
