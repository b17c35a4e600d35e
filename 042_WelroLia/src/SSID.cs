/*
 * A WirelessNetwork entry that adds flags for security, an ongoing connection and location
 * capability.
 */
using ToolFrameworkPackage;
using System.Security;

namespace WelroLia
{
    class SSID : WirelessNetwork
    {
        public bool SecurityEnabled { get; set; }
        public bool IsConnecting { get; set; }
        public bool IsLocationCapabilityEnabled { set; get; }
    }
}
