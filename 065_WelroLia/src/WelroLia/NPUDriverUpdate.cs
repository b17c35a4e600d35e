/*
 * Driver test that reports discovered drivers whose class contains the NPU marker. It uses a
 * localized tool name and an identifier looked up by class name.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if NPU Driver updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    [SecuritySafeCritical]
    public class NPUDriverUpdate : DriverTest
    {
        private readonly Guid id;
        public override Guid Id => id;

        public NPUDriverUpdate(IToolGuids guids, BackgroundInit<DriverDiscovery> backgroundInit) : base(guids, backgroundInit)
        {
            id = guids.GetGuid(GetType().Name);
        }

        /// <summary>
        /// Lowercases the class and looks for the marker anywhere in it, not only as a prefix, so
        /// matching ignores case when the marker is lowercase.
        /// </summary>
        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
            => DiscoveredDrivers.Values.Where(d => d.DriverClass.ToLower().Contains(DriverTestStrings.NPU));
 	
        public override string ToolName => GetLocalizedString(DriverTestStrings.NPUDriverUpdate);
        
    }
}
