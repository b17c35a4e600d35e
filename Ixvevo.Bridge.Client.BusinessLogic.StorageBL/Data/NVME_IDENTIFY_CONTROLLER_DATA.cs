namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /// <summary>
    /// NVMe IDENTIFY CONTROLLER data of a drive, as the storage library returns it. Nothing in
    /// this program reads its fields.
    /// </summary>
    public class NVME_IDENTIFY_CONTROLLER_DATA
    {
    }
}
