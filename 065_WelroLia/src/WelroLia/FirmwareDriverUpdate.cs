using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if BIOS updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    [SecuritySafeCritical]
    public class FirmwareDriverUpdate : DriverTest
    {
        private ISystemInfo _systemInfo;
        private IHpProductFamily hpFamily;
        
        private readonly Guid id;
        public override Guid Id => id;

        /// <summary>
        /// Skipped before install only when the product family reports both an IXVEVO BIOS and a
        /// business product; any other combination runs the pre-install step.
        /// </summary>
        public override bool ExPreInstall() => !(hpFamily.IsCybeZo && hpFamily.IsBusinessProduct);

        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
        {
            // Both BIOS and BIOSCAP prefixes are matched, so a capsule entry and a plain BIOS
            // entry can both be reported.
            var drivers = DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(DriverTestStrings.BIOS) || d.DriverClass.StartsWith(DriverTestStrings.BIOSCAP));
            foreach (var driver in drivers)
            {
                // Every matched entry is given the running BIOS version, so the comparison is
                // against what is installed rather than what discovery recorded.
                driver.CurrentVersion = _systemInfo.BiosVersion;
            }
            return drivers;
        }

        public override string ToolName => GetLocalizedString(DriverTestStrings.FirmwareDriverUpdate);
        public override string Type { get; } = DriverTestStrings.FirmwareDriverUpdateType;

        public FirmwareDriverUpdate(IToolGuids guids, BackgroundInit<DriverDiscovery> backgroundInit, IHpProductFamily hpFamily, ISystemInfo systemInfo) : base(guids, backgroundInit)
        {
            id = guids.GetGuid(GetType().Name);
            this.hpFamily = hpFamily;
            _systemInfo = systemInfo;
        }
    }
}
