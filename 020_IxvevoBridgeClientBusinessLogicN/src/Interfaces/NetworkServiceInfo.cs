/*
 * Plain data holder for one network service: its names, whether it runs, its startup type and
 * whether it is configured correctly.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces
{
    public class NetworkServiceInfo
    {
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public bool IsRunning { get; set; }
        public string StartupType { get; set; }
        public bool IsConfiguredCorrectly { get; set; }
    }
}
