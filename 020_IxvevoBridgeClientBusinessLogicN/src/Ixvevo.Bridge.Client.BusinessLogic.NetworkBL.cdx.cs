using ReturnCodeMapping;
using CDXCore.Exceptions;
using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.DataTypes;
using IXVEVO.Vision.Utils.Logging;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    /// <summary>
    /// Picks how a network solution is applied. Undefined is 0, so a default-initialized field
    /// reads as Undefined rather than Automatic.
    /// </summary>
    public enum NetworkSolutionType
    {
        Undefined = 0,
        /// <summary>
        /// Automatic is 1, HelpPage is 2 and UserInput is 3. Stored or compared values depend on
        /// this declaration order.
        /// </summary>
        Automatic,
        HelpPage,
        UserInput
    }
    /// <summary>
    /// Undefined is -1, so the real solutions are numbered from 0: ConnectivitySolution is 0 and
    /// WebSolution is 3. A default-initialized field therefore holds ConnectivitySolution, not
    /// Undefined.
    /// </summary>
    public enum NetworkSolutionID
    {
        Undefined = -1,
        ConnectivitySolution,
        DnsSolution,
        SharingSolution,
        WebSolution
    }
    /// <summary>
    /// Every value is set explicitly, so these numbers stay fixed if members are reordered. Results
    /// reported as integers depend on them.
    /// </summary>
    public enum NetworkStatusId
    {
        /// <summary>
        /// Shares -1 with NetworkConstants.DiagnosticCancelledReturnCode. A raw -1 cannot tell "not
        /// run" from "cancelled" unless the caller knows which set it came from.
        /// </summary>
        Undefined = -1, // For solutions that haven't been run yet
        NoIssuesDetected = 0, // For solutions being used as diagnostics
        IssueDetected = 1, // For solutions being used as diagnostics
        IssueFixed = 2, // For solutions being used in automated or semi-automated mode
        IssueNotFixed = 3, // For solutions being used in automated or semi-automated mode
        FixNotRun = 4, // For automated solutions that encountered issues running the solution. Resulted in no attempt to fix the problem.
        /// <summary>
        /// Status value 5, kept separate from the -1 cancellation return code in NetworkConstants.
        /// </summary>
        Cancelled = 5
    }
}
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces
{
    /// <summary>
    /// Adds a numeric id to IDiagnostic so network diagnostics can be told apart by number.
    /// </summary>
    public interface INetworkDiagnostic : IDiagnostic
    {
        /// <summary>
        /// The int type lets implementations return codes from enums such as TestId without this
        /// interface depending on them.
        /// </summary>
        int NetworkDiagnosticId { get; }
    }
}
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces
{
    /// <summary>
    /// Interface for checking DNS stale entries and configuration
    /// </summary>
    public interface IDNSChecker
    {
        /// <summary>
        /// Checks if there are stale DNS entries in the DNS cache
        /// </summary>
        /// <returns>True if stale DNS entries are detected, false otherwise</returns>
        bool HasStaleDNSEntries();

        /// <summary>
        /// Gets the configured DNS servers
        /// </summary>
        /// <returns>List of DNS server IP addresses</returns>
        List<string> GetConfiguredDNSServers();

        /// <summary>
        /// Tests DNS resolution for a specific domain
        /// </summary>
        /// <param name="testDomain">Domain to test DNS resolution for</param>
        /// <returns>True if DNS resolution succeeds, false otherwise</returns>
        bool TestDNSResolution(string testDomain = "www.diagnostics.example");
    }

    /// <summary>
    /// Interface for flushing the DNS cache
    /// </summary>
    public interface IDNSCacheFlusher
    {
        /// <summary>
        /// Flushes the DNS cache
        /// </summary>
        /// <returns>True if cache flush is successful, false otherwise</returns>
        bool FlushDNSCache();
    }

    /// <summary>
    /// Interface for checking IP address status
    /// </summary>
    public interface IIPAddressChecker
    {
        /// <summary>
        /// Checks if there are stale IP address entries
        /// </summary>
        /// <returns>True if stale IP addresses are detected, false otherwise</returns>
        bool HasStaleIPAddress();

        /// <summary>
        /// Gets network adapters with APIPA (Automatic Private IP Addressing)
        /// </summary>
        /// <returns>List of adapter names with APIPA addresses</returns>
        List<string> GetAdaptersWithAPIPA();

        /// <summary>
        /// Checks if network adapters have valid IP configuration
        /// </summary>
        /// <returns>True if all adapters have valid configuration, false otherwise</returns>
        bool HasValidIPConfiguration();
    }

    /// <summary>
    /// Interface for renewing IP address
    /// </summary>
    public interface IIPAddressRenewer
    {
        /// <summary>
        /// Renews the IP address for network adapters
        /// </summary>
        /// <returns>True if IP address renewal is successful, false otherwise</returns>
        bool RenewIPAddress();

        /// <summary>
        /// Releases current IP address
        /// </summary>
        /// <returns>True if IP address release is successful, false otherwise</returns>
        bool ReleaseIPAddress();
    }

    /// <summary>
    /// Interface for checking VPN filters
    /// </summary>
    public interface IVPNFilterChecker
    {
        /// <summary>
        /// Gets a list of currently active VPN filters
        /// </summary>
        /// <returns>List of active VPN filter names</returns>
        List<string> GetActiveVPNFilters();
    }

    /// <summary>
    /// Interface for managing VPN filters
    /// </summary>
    public interface IVPNFilterDisabler
    {
        /// <summary>
        /// Disables specific VPN filters by name
        /// </summary>
        /// <param name="vpnFilterNames">List of VPN filter names to disable</param>
        /// <returns>List of successfully disabled VPN filter names</returns>
        List<string> DisableVPNFilters(List<string> vpnFilterNames);

        /// <summary>
        /// Disables all active VPN filters
        /// </summary>
        /// <returns>List of successfully disabled VPN filter names</returns>
        List<string> DisableAllActiveVPNFilters();
    }

    /// <summary>
    /// Interface for checking network service status
    /// </summary>
    public interface INetworkServiceChecker
    {
        /// <summary>
        /// Checks if network services are running properly
        /// </summary>
        /// <returns>True if network services are healthy, false otherwise</returns>
        bool AreNetworkServicesHealthy();

        /// <summary>
        /// Gets the status of all network services
        /// </summary>
        /// <returns>List of network services with their status</returns>
        List<NetworkServiceInfo> GetNetworkServiceStatus();

        /// <summary>
        /// Gets network services that are not running
        /// </summary>
        /// <returns>List of network services that are stopped</returns>
        List<NetworkServiceInfo> GetProblematicServices();
    }

    /// <summary>
    /// Interface for restarting network services
    /// </summary>
    public interface INetworkServiceRestarter
    {
        /// <summary>
        /// Restarts all network services
        /// </summary>
        /// <returns>List of service names that were successfully restarted</returns>
        List<string> RestartNetworkServices();

        /// <summary>
        /// Restarts specific network services
        /// </summary>
        /// <param name="serviceNames">List of service names to restart</param>
        /// <returns>List of service names that were successfully restarted</returns>
        List<string> RestartSpecificServices(List<string> serviceNames);

        /// <summary>
        /// Starts stopped network services
        /// </summary>
        /// <param name="problematicServices">List of services that are not running</param>
        /// <returns>List of service names that were successfully started</returns>
        List<string> StartStoppedServices(List<NetworkServiceInfo> problematicServices);
    }

    /// <summary>
    /// Interface for checking network adapter power settings
    /// </summary>
    public interface IPowerAdapterSettingsChecker
    {
        /// <summary>
        /// Checks if network adapters have problematic power settings
        /// </summary>
        /// <returns>True if adapters have power settings that may cause connectivity issues, false otherwise</returns>
        bool HasProblematicPowerSettings();

        /// <summary>
        /// Gets detailed power settings for all network adapters
        /// </summary>
        /// <returns>List of network adapters with their power management settings</returns>
        List<NetworkAdapterPowerSettings> GetNetworkAdapterPowerSettings();

        /// <summary>
        /// Identifies network adapters with problematic power settings
        /// </summary>
        /// <returns>List of network adapters that may have power-related connectivity issues</returns>
        List<NetworkAdapterPowerSettings> GetAdaptersWithPowerIssues();
    }

    /// <summary>
    /// Interface for disabling power settings on network adapters
    /// </summary>
    public interface IPowerSettingsDisabler
    {
        /// <summary>
        /// Disables power saving features on network adapters
        /// </summary>
        /// <returns>List of adapter names that were successfully configured</returns>
        List<string> DisablePowerSavingOnAdapters();

        /// <summary>
        /// Disables power saving on specific network adapters
        /// </summary>
        /// <param name="adapterNames">List of adapter names to configure</param>
        /// <returns>List of adapter names that were successfully configured</returns>
        List<string> DisablePowerSavingOnSpecificAdapters(List<string> adapterNames);
    }

    /// <summary>
    /// Interface for running network solutions
    /// </summary>
    public interface INetworkSolution : ISolution
    {
        /// <summary>
        /// Executes the network solution asynchronously
        /// </summary>
        /// <returns>Task containing the solution execution result</returns>
        Task<int> RunSolutionAsync(out int networkSolutionResult);
    }
}
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    /// <summary>
    /// Has the same signature as INICWMTaskFactory. The two are separate types so each can be bound
    /// to its own implementation.
    /// </summary>
    public interface INICWSTaskFactory
    {
        /// <summary>
        /// Builds a wireless NIC test task for the given device. The task takes
        /// NICWirelessTestInput and returns a plain ITaskResponse.
        /// </summary>
        public ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo nicTaskInput);
    }
    public interface INICWMTaskFactory
    {
        /// <summary>
        /// Same task shape as INICWSTaskFactory.GetTask; only the interface type tells the two
        /// apart.
        /// </summary>
        public ICDXTask<NICWirelessTestInput, ITaskResponse, ITaskMetaData> GetTask(ILogger logger, NICDeviceInfo nicTaskInput);
    }
}
namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public interface INICIRQTaskFactory
    {
        /// <summary>
        /// The task input is typed object, and the result is the specific IRQTaskResponse rather
        /// than ITaskResponse.
        /// </summary>
        ICDXTask<object, IRQTaskResponse, ITaskMetaData> GetTask(IXVEVO.Vision.Utils.Logging.ILogger logger, NICDeviceInfo NICIRQTaskInput);
    }

    public interface INICPingTaskFactory
    {
        /// <summary>
        /// Ping task for a wired or wireless NIC, driven by PingTestInput.
        /// </summary>
        ICDXTask<PingTestInput, ITaskResponse, ITaskMetaData> GetTask(IXVEVO.Vision.Utils.Logging.ILogger logger, NICDeviceInfo NICPingTaskInput);
    }

    public interface INICROMTaskFactory
    {
        /// <summary>
        /// Unlike the wireless factories, this returns a ROM-specific response type.
        /// </summary>
        public ICDXTask<ROMTestInput, ROMTaskResponse, ITaskMetaData> GetTask(IXVEVO.Vision.Utils.Logging.ILogger logger, NICDeviceInfo romTaskInput);
    }
}
