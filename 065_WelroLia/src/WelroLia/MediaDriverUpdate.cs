using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if Graphics Driver ( Added for RM19572 -  DirectX )updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    [SecuritySafeCritical]
    public class MediaDriverUpdate : DriverTest
    {
        public MediaDriverUpdate(IToolGuids guids, BackgroundInit<DriverDiscovery> backgroundInit) : base(guids, backgroundInit)
        {
            id = guids.GetGuid(GetType().Name);
        }

        /// <summary>
        /// Only entries whose class starts with the media prefix are included; firmware entries
        /// are left to the firmware check.
        /// </summary>
        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
            => DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(DriverTestStrings.MEDIA));

        private readonly Guid id;
        public override Guid Id => id;
        public override string ToolName => GetLocalizedString(DriverTestStrings.MediaDriverUpdate);
    }
}
