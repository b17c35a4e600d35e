/*
 * Contract for GetSetting<T>: PropertyName names the query, and Populate fills the object from its
 * output.
 */
namespace IXVEVO.ClientManagement
{
    interface IClientManagementSetting
    {
        string PropertyName { get; }
        IClientManagementSetting Populate(string clientManagementResult);
    }
}
