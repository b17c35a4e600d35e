using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public interface IDirector
    {
        /// <summary>
        /// Decides whether a candidate may be launched given the tools already staged, so it can
        /// block pairs that must not run together.
        /// </summary>
        bool IsLaunchable(IEnumerable<ITool> staged, ITool candidate);

        /// <summary>
        /// Returns the name of the lock a tool runs under; tools sharing a name are expected to run
        /// one at a time.
        /// </summary>
        string ToolLockName(ITool tool);

        void ClearToolInstallBatch();

        /// <summary>
        /// Returns the groups for a single group enumerator value.
        /// </summary>
        IEnumerable<IToolGroup> ToolGroups(ToolGroupEnumerator toolGroup);

        /// <summary>
        /// For ToolGroups that can only be initialized one time, 
        /// this will create the initialization list for a given session.
        /// </summary>
        List<ToolGroupEnumerator> ToolGroupsSingleInitialization();

        /// <summary>
        /// Only groups already loaded are returned, as opposed to every group that could be
        /// configured.
        /// </summary>
        IEnumerable<IToolGroup> GetLoadedToolGroups();

        /// <summary>
        /// The groups loaded so far (the older form, without a group enumerator).
        /// </summary>
        IEnumerable<IToolGroup> ToolGroups() => GetLoadedToolGroups();

        /// <summary>
        /// The tools of the groups the director holds.
        /// </summary>
        IEnumerable<IToolLoadContext> Tools => GetLoadedToolGroups().SelectMany(g => g.Tools);

        /// <summary>
        /// Each list property below names the tools making up one predefined test run.
        /// </summary>
        string FastSystemTestList { get; }
        string ExtendedSystemTestList { get; }
        string UpdateDriverList { get; }
        string BatteryTestList { get;}
        string ShortDstTestList { get;}
        string LongDSTTestList { get;}
        string WirelessROMTestList { get; }
        string WiredROMTestList { get; }
        string SmartCheckTestList { get; }

        string MonitorTestList { get;}
        string BatteryStatusTestList { get;}
        string FastCPUStressTestList { get;}
        string ExtendedCPUStressTestList { get;}
        string ACAdapterTestList {get; }
        string SensorTestList { get; }
        string DiskReadVerifyTestList { get; }
        string WiredPingTestList { get;}
        string HPCDXSupportTestList { get;}
        string PSATestList { get;}
        /// <summary>
        /// Asynchronous; callers should await it before relying on the hardware configuration
        /// having been logged.
        /// </summary>
        Task LogHardwareConfiguration();
    }
}
