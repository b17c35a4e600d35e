// Missing constants of the driver update tests (065): the driver class prefixes the tests filter
// discovered drivers by (DriverInformation.DriverClass), the GUI report descriptions and the keys
// of their localized names. Each value is its own name; the texts behind the keys are in the
// encoded string table, which is not in the repo.
namespace WelroLia
{
    internal static class DriverTestStrings
    {
        internal const string BIOS = nameof(BIOS);
        internal const string BIOSCAP = nameof(BIOSCAP);
        internal const string DISPLAY = nameof(DISPLAY);
        internal const string VIDEO = nameof(VIDEO);
        internal const string MEDIA = nameof(MEDIA);
        internal const string NETWORKING = nameof(NETWORKING);
        internal const string NPU = nameof(NPU);
        internal const string WEBCAM = nameof(WEBCAM);
        internal const string NOTSUPPORTED = nameof(NOTSUPPORTED);
        internal const string NotSupportedMessage = nameof(NotSupportedMessage);
        internal const string FirmwareDriverUpdateType = nameof(FirmwareDriverUpdateType);
        internal const string FirmwareDriverUpdate = nameof(FirmwareDriverUpdate);
        internal const string MediaDriverUpdate = nameof(MediaDriverUpdate);
        internal const string NetworkingDriverUpdate = nameof(NetworkingDriverUpdate);
        internal const string NPUDriverUpdate = nameof(NPUDriverUpdate);
        internal const string VideoDriverUpdateTool = nameof(VideoDriverUpdateTool);
        internal const string WebcamDriverUpdateTool = nameof(WebcamDriverUpdateTool);
        internal const string WirelessDriverUpdateTool = nameof(WirelessDriverUpdateTool);
    }

    /// <summary>
    /// Event log source and message of the driver discovery summary (DriverDiscovery).
    /// </summary>
    internal static class Events
    {
        internal const string DriverDiscoverySource = nameof(DriverDiscovery);
        internal const string DriverDiscoverySummary = nameof(DriverDiscoverySummary);
    }
}
