/*
 * Driver test that reports discovered drivers whose class begins with either the display or the
 * video prefix. It uses a localized tool name and a GUID looked up by class name.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if Graphics Driver updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    [SecuritySafeCritical]
    public class VideoDriverUpdate : DriverTest
    {
        public VideoDriverUpdate(IToolGuids guids, BackgroundInit<DriverDiscovery> backgroundInit) : base(guids, backgroundInit)
        {
            id = guids.GetGuid(GetType().Name);
        }

        private readonly Guid id;
        public override Guid Id => id;

        /// <summary>
        /// An entry matching both prefixes is yielded once, since Where tests each value a single
        /// time.
        /// </summary>
        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
            => DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(DriverTestStrings.DISPLAY) || d.DriverClass.StartsWith(DriverTestStrings.VIDEO));
        public override string ToolName => GetLocalizedString(DriverTestStrings.VideoDriverUpdateTool);
        
    }
}
