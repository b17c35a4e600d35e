/*
 * Driver test that reports discovered drivers whose class begins with the webcam prefix. It uses a
 * localized tool name and a GUID looked up by class name.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if WebCam Controller Driver updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    [SecuritySafeCritical]
    public class WebcamDriverUpdate : DriverTest
    {
        public WebcamDriverUpdate(IToolGuids guids, BackgroundInit<DriverDiscovery> backgroundInit) : base(guids, backgroundInit)
        {
            // The GUID key is the runtime type name, so renaming or subclassing this type changes
            // which identifier is fetched.
            id = guids.GetGuid(GetType().Name);
        }

        private readonly Guid id;
        public override Guid Id => id;

        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
            => DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(DriverTestStrings.WEBCAM));
        public override string ToolName => GetLocalizedString(DriverTestStrings.WebcamDriverUpdateTool);
        
    }
}
