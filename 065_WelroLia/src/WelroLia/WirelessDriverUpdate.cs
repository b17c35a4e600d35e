using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Text;
using Diagnostics;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.NativeWifi.WlanClient;
using Windows.Devices.Geolocation;

namespace WelroLia
{
    /// <summary>
    /// This class provides functionality to check if Wireless Driver updates are available
    /// </summary>
    [DebuggerDisplay("{" + nameof(Type) + "}")]
    [ExcludeFromCodeCoverage]
    public class WirelessDriverUpdate : DriverTest
    {
        private readonly HardwareData<WlanInterface> interfaces;
        private readonly HardwareData<NetworkDevice> _networkDevices;

        private readonly Guid id;
        public override Guid Id => id;

        public WirelessDriverUpdate(IToolGuids guids, HardwareData<WlanInterface> interfaces, BackgroundInit<DriverDiscovery> backgroundInit, HardwareData<NetworkDevice> networkDevices) : base(guids, backgroundInit)
        {
            this.interfaces = interfaces;
            _networkDevices = networkDevices;
            id = guids.GetGuid(GetType().Name);
        }

        /// <summary>
        /// Pre-install runs only when at least one network device reports itself as a Wi-Fi
        /// adapter.
        /// </summary>
        public override bool ExPreInstall() => _networkDevices.Data.Where(d => d.IsWifiAdapter).Any();

        /// <summary>
        /// Uses the same networking prefix as the networking check, so wired and wireless adapters
        /// with that class appear in both.
        /// </summary>
        internal override IEnumerable<DriverInformation> GetDiscoveredDriverInfos()
            => DiscoveredDrivers.Values.Where(d => d.DriverClass.StartsWith(DriverTestStrings.NETWORKING));
        public override string ToolName => GetLocalizedString(DriverTestStrings.WirelessDriverUpdateTool);
        /// <summary>
        /// The location request is awaited but its status is not used; the result depends only on
        /// whether any wireless interface is listed.
        /// </summary>
        internal async Task<bool> HasWifiAccess()
        {
            var status = await Geolocator.RequestAccessAsync();
            return interfaces.Data.Any();
        }
        /// <summary>
        /// This function requests location access and checks whether any wireless interface is available.
        /// If none is available, the test is reported as not supported and the user's result is awaited.
        /// Otherwise the driver update check is executed.
        /// </summary>
        /// <param name="duration"></param>
        /// <param name="framework"></param>
        /// <param name="instance"></param>
        /// <param name="commandLineArgs"></param>
        /// <returns>the test result</returns>
        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework,string instance = null, string commandLineArgs = null)
        {
            // With no wireless interface the driver check is skipped and the user is shown a
            // not-supported report instead.
            if (!await HasWifiAccess())
            {
                StringBuilder errorMessage = new StringBuilder();
                errorMessage.AppendLine(DriverTestStrings.NotSupportedMessage);
                // The not-supported report is fired before the test is initialised, so the
                // framework has the message before the user prompt appears.
                FrameworkContext.FireTestDataReceived(new DriverReport { description = DriverTestStrings.NOTSUPPORTED });
                InitializeTest(instance);
                // Blocks until the user answers the prompt; the returned result comes from that
                // answer, not from any driver comparison.
                await WaitForUserResult();
                CleanupTest();
                Log(errorMessage.ToString());
                var metaData = ResultMetaData;
                // Metadata may be null, in which case nothing is appended to the framework log.
                FrameworkContext.LogData += metaData?.ToString();
                return new BoolTestResult(promptResult.Evaluate(), ToString(), metaData);
            }
            return await base.ExExecute(duration, framework,instance, commandLineArgs);
        }
    }
}
