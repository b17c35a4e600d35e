/*
 * Contract for a named setting populated from a client-management result string.
 */
namespace IXVEVO.ClientManagement
{
    interface IClientManagementSetting
    {
        string PropertyName { get; }
        IClientManagementSetting Populate(string clientManagementResult);
    }
}
