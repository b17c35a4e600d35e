/*
 * Carries one network adapter's name, description and power-management flags plus a HasIssue flag,
 * as a plain data holder with no behaviour.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces
{
    public class NetworkAdapterPowerSettings
    {
        public string AdapterName { get; set; }
        public string AdapterDescription { get; set; }
        public bool AllowComputerToTurnOffDevice { get; set; }
        public bool AllowDeviceToWakeComputer { get; set; }
        public bool PowerSavingModeEnabled { get; set; }
        public bool HasIssue { get; set; }
    }
}
