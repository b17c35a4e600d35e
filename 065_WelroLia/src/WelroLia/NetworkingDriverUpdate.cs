/*
 * Driver test that reports discovered drivers whose class begins with the networking prefix. It is
 * named by a localized string and identified by a GUID looked up with the class name.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if Network Controller Driver updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    [SecuritySafeCritical]
    public class NetworkingDriverUpdate : DriverTest
    {
        public NetworkingDriverUpdate(IToolGuids guids, BackgroundInit<DriverDiscovery> backgroundInit) : base(guids, backgroundInit)
        {
            id = guids.GetGuid(GetType().Name);
        }

        private readonly Guid id;
        public override Guid Id => id;

        /// <summary>
        /// Uses the same prefix filter as the wireless test, so both report the same networking
        /// entries. The match is case-sensitive.
        /// </summary>
        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
            => DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(DriverTestStrings.NETWORKING));
        public override string ToolName => GetLocalizedString(DriverTestStrings.NetworkingDriverUpdate);
        
    }
}
